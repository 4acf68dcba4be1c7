/*
 * Detects the Windows version once in the static constructor and exposes it as flags and a
 * readable description, together with the decimal separator of the current culture at that moment.
 * AeroActive queries DWM composition on every read, but only when the Vista, 7 or 8 flag is set.
 * CheckNetVersion walks the .NET Framework setup registry key, collects a version string from each
 * "v" subkey or its Client/Full children, and reports whether any entry meets the requested major,
 * minor and service pack. NetMemoryInfo formats the process working set in megabytes.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Threading;

namespace Selsanix
  {
  /// <summary>
  /// Operating system information.
  /// </summary>
  public static class OSInfo
    {
    private static bool vista = false;
    private static bool xp = false;
    private static bool seven = false;
    private static bool eight = false;

    private static string desc;
    private static string decimalSep = ".";

    /// <summary>
    /// Windows XP.
    /// </summary>
    public static bool IsXP {
      get { return xp; }
      }

    /// <summary>
    /// Windows Vista.
    /// </summary>
    public static bool IsVista {
      get { return vista; }
      }

    /// <summary>
    /// Windows 7.
    /// </summary>
    public static bool IsSeven {
      get { return seven; }
      }

    /// <summary>
    /// Windows 8.
    /// </summary>
    public static bool IsEight {
      get { return eight; }
      }

    /// <summary>
    /// Windows Vista or Seven.
    /// </summary>
    public static bool IsVistaOrSeven {
      get { return vista || seven; }
      }

    /// <summary>
    /// Aero enabled.
    /// </summary>
    public static bool AeroActive {
      get {
        return CompositionEnabled();
        }
      }

    /// <summary>
    /// OS name and version.
    /// </summary>
    public static string Description {
      get { return desc; }
      }

    /// <summary>
    /// Decimal separator.
    /// </summary>
    public static string DecimalSeparator {
      get { return decimalSep; }
      }

    /// <summary>
    /// Constructor.
    /// </summary>
    static OSInfo()
      {
      OperatingSystem info = Environment.OSVersion;
      xp = (info.Version.Major == 5 && info.Version.Minor >= 1);
      vista = (info.Version.Major == 6 && info.Version.Minor == 0);
      seven = (info.Version.Major == 6 && info.Version.Minor == 1);
      // Versions 6.2 and 6.3 both set eight.
      eight = (info.Version.Major >= 6 && info.Version.Minor >= 2);

      desc = "(unknown OS)";
      Version v = info.Version;
      string ver = string.Empty;
      switch (v.Major) {
        // 5.0 gives "2000" and other 5.x give "XP"; 6.3 and above give "?"; other majors leave ver
        // empty so the "(unknown OS)" text stays. For example, 6.1 with "Service Pack 1" gives
        // "Windows 7 Service Pack 1".
        case 5: ver = v.Minor == 0 ? "2000" : "XP"; break;
        case 6:
          switch (v.Minor) {
            case 0: ver = "Vista"; break;
            case 1: ver = "7"; break;
            case 2: ver = "8"; break;
            default: ver = "?"; break;
            }
          break;
        }
      if (!string.IsNullOrEmpty(ver)) {
        desc = "Windows " + ver;
        if (!string.IsNullOrEmpty(info.ServicePack)) {
          desc += " " + info.ServicePack;
          }
        }

      try {
        // Read once from the thread that triggers static initialization; later culture changes are
        // not reflected.
        decimalSep = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }
      catch { decimalSep = "."; }
      }

    /// <summary>
    /// Aero enabled.
    /// </summary>
    static bool CompositionEnabled()
      {
      // Any exception from the DWM call leaves the result false.
      bool flag = false;
      try {
        if (vista || seven || eight) {
          flag = WinApi.DwmIsCompositionEnabled();
          }
        }
      catch { }
      return flag;
      }

    /// <summary>
    /// .Net version.
    /// </summary>
    static string NetVersion(
      RegistryKey aKey,
      out int aMajor,
      out int aMinor,
      out int aSP
      )
      {
      string ver = string.Empty;
      aMajor = aMinor = aSP = 0;

      // "4.0.30319" gives major 4, minor 0 and "4.0"; an SP value of 1 appends " SP1 " with
      // spaces. A missing Version or a single part returns an empty string and zeros, and a
      // non-numeric part throws into the caller.
      object o = aKey.GetValue("Version", null);
      if (o != null) {
        string fw = (string)o;
        string[] ss = fw.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
        if (ss.Length > 1) {
          aMajor = Convert.ToInt32(ss[0]);
          aMinor = Convert.ToInt32(ss[1]);
          ver += string.Format("{0}.{1}", aMajor, aMinor);

          o = aKey.GetValue("SP");
          if (o != null) {
            aSP = Convert.ToInt32(o);
            ver += string.Format(" SP{0} ", aSP);
            }
          }
        }
      return ver;
      }

    /// <summary>
    /// Check .NET Framework version installed.
    /// </summary>
    public static bool CheckNetVersion(
      int aMajor,
      int aMinor,
      int aSP,
      out string aInfo
      )
      {
      bool flag = false;
      aInfo = string.Empty;
      StringBuilder sb = new StringBuilder(256);
      List<string> ls = new List<string>();

      // Every exception is swallowed, and finally still returns whatever lines were gathered so
      // far.
      try {
        using (RegistryKey rk_v = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP")) {
          if (rk_v != null) {
            string[] ss = rk_v.GetSubKeyNames();

            int maj = 0, min = 0, sp = 0;
            foreach (string s in ss) {
              if (s.StartsWith("v")) {
                using (RegistryKey rk = rk_v.OpenSubKey(s)) {
                  // The check below uses the numbers from the last NetVersion call for this
                  // subkey, which in the Client/Full branch is the last child read.
                  string ver = NetVersion(rk, out maj, out min, out sp);
                  if (!string.IsNullOrEmpty(ver)) {
                    ls.Add(ver);
                    }
                  else {
                    string[] ch = rk.GetSubKeyNames();
                    foreach (string c in ch) {
                      if (c == "Client" || c == "Full") {
                        using (RegistryKey rc = rk.OpenSubKey(c)) {
                          ver = NetVersion(rc, out maj, out min, out sp);
                          if (!string.IsNullOrEmpty(ver)) {
                            ls.Add(ver + " " + c);
                            }
                          }
                        }
                      }
                    }
                  }

                if (!flag) {
                  // Once true, the flag stays true. Asking for 3,5,1 against a 3.5 entry with SP 0
                  // gives false; asking for 4,0,0 against 4.0 gives true.
                  flag = maj > aMajor || (maj == aMajor && (min > aMinor || (min == aMinor && sp >= aSP)));
                  }
                }
              }

            if (ls.Count > 0) {
              // Lines are sorted as strings, not by registry order.
              ls.Sort();
              foreach (string s in ls) {
                sb.AppendLine(s);
                }
              }
            }
          }
        }
      catch { }
      finally {
        aInfo = sb.ToString();
        }

      return flag;
      }

    /// <summary>
    /// Ouput memory consumption.
    /// </summary>
    public static string NetMemoryInfo()
      {
      double size = Environment.WorkingSet;
      // WorkingSet is in bytes; 52428800 bytes gives "Allocated memory: 50.00 MB".
      return string.Format("Allocated memory: {0:#,0.00} MB", size / 1024.0 / 1024.0);
      }
    }
  }
