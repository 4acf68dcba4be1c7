/*
 * Reads product details and the version from the entry assembly's attributes, and builds the
 * program's folder and file paths, all once in the static constructor. The class is static and has
 * no setters, so every value is fixed for the life of the process. Paths are rooted at the startup
 * folder, except for the config folder, which sits under the user's local application data. The
 * version helpers format the assembly version in several styles and add a processor-architecture
 * tag to the long style.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Selsanix
{
  public static class AppInfo
  {
    private static string name;
    private static string title;
    private static string desc;
    private static string comp;
    private static string cpr;
    private static string workDir;
    private static string plugDir;
    private static string paramDir;
    private static string htmlDir;
    private static string tutorDir;
    private static string cfgDir;
    private static string fnHelp;
    private static string fnOptiPng;
    private static Assembly asm;
    private static Version asmver;

    public static Font MainFont { get { return SystemFonts.MenuFont; } }
    // Assembly properties
    public static string          Name { get { return name; } }
    public static string         Title { get { return title; } }
    public static string   Description { get { return desc; } }
    public static string       Company { get { return comp; } }
    public static string     Copyright { get { return cpr; } }
    // Paths
    public static string      PathWork { get { return workDir; } }
    public static string   PathPlugins { get { return plugDir; } }
    public static string PathParamsCommon { get { return paramDir; } }
    public static string       PathParams { get { return paramDir; } }
    public static string         PathHtml { get { return htmlDir; } }
    public static string     PathTutorials { get { return tutorDir; } }
    public static string       PathConfig { get { return cfgDir; } }
    // Files
    public static string         FileHelp { get { return fnHelp; } }
    public static string      FileOptiPng { get { return fnOptiPng; } }

    public static Version Version { get { return asmver; } }

    /// <summary>
    /// The order of steps matters: Company and Name are read back below to build the config path,
    /// so the attribute fields must be filled first.
    /// </summary>
    static AppInfo()
    {
      // Read main assembly attributes
      asm = Assembly.GetEntryAssembly();
      name  = GetAsmAttr(asm, typeof(AssemblyProductAttribute));
      title = GetAsmAttr(asm, typeof(AssemblyTitleAttribute));
      desc  = GetAsmAttr(asm, typeof(AssemblyDescriptionAttribute));
      comp  = GetAsmAttr(asm, typeof(AssemblyCompanyAttribute));
      cpr   = GetAsmAttr(asm, typeof(AssemblyCopyrightAttribute));
      asmver = asm.GetName().Version;
      // Work directory
      workDir = Application.StartupPath;
      // Plugins directory
      plugDir = Path.Combine(workDir, "Plugins");
      // Params directory
      paramDir = Path.Combine(workDir, "Definitions");
      // Html directory
      htmlDir = Path.Combine(workDir, "Html");
      // Tutorial directory 
      tutorDir = Path.Combine(workDir, "Tutorials");
      // Config directory
      cfgDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
      // Config folder is LocalApplicationData, then Company, then Name, so each product gets its
      // own settings folder per user.
      cfgDir = Path.Combine(cfgDir, Company);
      cfgDir = Path.Combine(cfgDir, Name);
      // Help file
      fnHelp = Path.Combine(workDir, "Selsanix.chm");
      // OptiPNG file
      fnOptiPng = Path.Combine(workDir, "optipng.exe");
    }

    public static string VersionText(VersionFormats aFormat)
    {
      return GetAsmVersion(asm, aFormat);
    }

    /// <summary>
    /// Returns the matching text of the first attribute of the given type, looking only at the
    /// assembly itself (inherit is false). Any other attribute type, no match, or any exception
    /// gives an empty string, so callers never get null from here.
    /// </summary>
    public static string GetAsmAttr(Assembly aAsm, Type aAttrType)
    {
      string val = String.Empty;

      try
      {
        object[] attribs = aAsm.GetCustomAttributes(aAttrType, false);
        if (attribs.Length > 0)
        {
          if (aAttrType == typeof(AssemblyProductAttribute))       val = ((AssemblyProductAttribute)attribs[0]).Product;
          if (aAttrType == typeof(AssemblyTitleAttribute))         val = ((AssemblyTitleAttribute)attribs[0]).Title;
          if (aAttrType == typeof(AssemblyDescriptionAttribute))   val = ((AssemblyDescriptionAttribute)attribs[0]).Description;
          if (aAttrType == typeof(AssemblyCompanyAttribute))       val = ((AssemblyCompanyAttribute)attribs[0]).Company;
          if (aAttrType == typeof(AssemblyCopyrightAttribute))     val = ((AssemblyCopyrightAttribute)attribs[0]).Copyright;
          if (aAttrType == typeof(AssemblyFileVersionAttribute))   val = ((AssemblyFileVersionAttribute)attribs[0]).Version;
        }
      }
      catch
      {
      }
      return val;
    }

    /// <summary>
    /// Maps IA64 and Amd64 to "64bit" and X86 to "32bit"; any other value, such as MSIL, gives an
    /// empty string.
    /// </summary>
    public static string GetAsmArchitecture(Assembly aAsm)
    {
      switch (aAsm.GetName().ProcessorArchitecture)
      {
        case ProcessorArchitecture.IA64:
        case ProcessorArchitecture.Amd64: return "64bit";
        case ProcessorArchitecture.X86:   return "32bit";
      }
      return String.Empty;
    }

    /// <summary>
    /// Builds a version string in the chosen format and always adds the suffix " alpha demo". For
    /// version 2.3.15 built for Amd64: Default and Short give "2.3 alpha demo", WithBuild gives
    /// "2.3.15 alpha demo", and Long gives "2.3.15 (64bit) alpha demo". A format not handled below
    /// leaves val empty, so only the suffix is returned.
    /// </summary>
    public static string GetAsmVersion(Assembly aAsm, VersionFormats aFormat)
    {
      string val = String.Empty;

      AssemblyName an = aAsm.GetName();
      string s = String.Empty;
      s = " alpha";
      s += " demo";

      switch (aFormat)
      {
        case VersionFormats.Default:
        case VersionFormats.WithBuild:
          val = String.Format("{0}.{1}", an.Version.Major, an.Version.Minor);
          if (aFormat == VersionFormats.WithBuild)
            val += String.Format(".{0}", an.Version.Build);
          break;
        case VersionFormats.Short:
          val = String.Format("{0}.{1}", an.Version.Major, an.Version.Minor);
          break;
        case VersionFormats.Long:
          val = String.Format("{0}.{1}.{2}", an.Version.Major, an.Version.Minor, an.Version.Build);
          // The tag and its brackets are added only when the architecture is known, so an MSIL
          // build shows no empty "()".
          string sArch = GetAsmArchitecture(aAsm);
          if (!String.IsNullOrEmpty(sArch))
            val += String.Format(" ({0})", sArch);
          break;
      }
      return val + s;
    }
  }
}
