/*
 * Collects the application's shared static helpers: number parsing, rounding and formatting,
 * reflection-based reading and writing of parameter fields with a bias and multiplier display
 * transform, message routing to open forms, dialog button layout, and many GDI+ painting routines
 * for gradients, frames, glyphs and text. A small amount of shared state is read by many methods,
 * including QuietMode, EnableCollapsedUpdate, Contrast and the number-format fields, so changing
 * one of them changes output everywhere. A field value travels from GetFieldValue through
 * TransformToDisplay (SumValues, then MultiplyValues) and can then be shown with ValueToText. On
 * the way back it goes through TextToDouble or ValidateValue, TransformToStore and SetFieldValue,
 * which undo the display steps in reverse order. Many drawing methods build on AdjustColor and
 * DrawGrad, and those that change a Graphics setting restore it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.IO;
using System.Media;
using System.Diagnostics;
using System.Windows.Forms;
using Selsanix.Properties;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;

namespace Selsanix
{
    public static class Tools
    {
        static int decimalsCount = 10;
        /// <summary>
        /// Read by GetNumberFormat: when true the decimals are padded with '0', so 1.5 with 3
        /// decimals prints as 1.500; when false '#' is used and trailing zeros drop, giving 1.5.
        /// </summary>
        static bool decimalsZeros = false;
        /// <summary>
        /// The same pattern GetNumberFormat(10) would build with decimalsZeros false: a group
        /// separator and up to ten optional decimals. ValueToText uses it when called with -1
        /// decimals, e.g. 1234.5 gives 1,234.5 in a culture that groups with commas.
        /// </summary>
        static string decimalsFmt = "{0:#,0.##########}";
        /// <summary>
        /// Limit on integer digits in ValueToText: a magnitude whose rounded integer text is longer
        /// than this switches to exponent notation.
        /// </summary>
        static int digitsCount = 10;
        /// <summary>
        /// When true, AddMsg drops Info messages; Warning and Error still get through.
        /// </summary>
        static bool quietMode = false;
        /// <summary>
        /// Gate checked by CollapsedListUpdate; while false, expand and collapse calls leave the
        /// list untouched. CollapsedListContains and CollapsedListRemoveId ignore it.
        /// </summary>
        static bool enableCollapsedUpdate = true;
        static Point[] ptTriangle = new Point[3];
        /// <summary>
        /// Used only as the parent control passed to Help.ShowHelp in ShowHelp.
        /// </summary>
        static Form formHelp = new Form();  //form for help file handling
        /// <summary>
        /// Created once when the class initializes and scanned on every CheckFontName call.
        /// </summary>
        static FontCollection fonts = new InstalledFontCollection();
        public static bool QuietMode
        {
            get { return quietMode; }
            set { quietMode = value; }
        }
        public static bool EnableCollapsedUpdate
        {
            get { return enableCollapsedUpdate; }
            set { enableCollapsedUpdate = value; }
        }
        public static int DecimalsCount
        {
            get { return decimalsCount; }
        }
        public static bool DecimalsZeros
        {
            get { return decimalsZeros; }
        }
        public static int DigitsCount
        {
            get { return digitsCount; }
        }
        /// <summary>
        /// Base brightness step for the drawing helpers: gradients span plus and minus Contrast,
        /// shadow lines darken by Contrast*3/2 (60 at the default 40), and DrawEmbossText uses
        /// Contrast*3 and Contrast/8 (120 and 5). It is public and mutable, so changing it restyles
        /// every caller.
        /// </summary>
        public static int Contrast = 40;
        /// <summary>
        /// Horizontal gap DrawDlgTitle leaves between the title icon and the text rectangle.
        /// </summary>
        public static int DlgMargin = 10;
        public static Color DlgTitleColor = Color.FromArgb(0, 51, 153);
        public static Color SerieColorR = Color.FromArgb(192, 0, 0);
        public static Color SerieColorG = Color.FromArgb(0, 160, 0);
        public static Color SerieColorB = Color.FromArgb(0, 0, 255);
        public static Color SerieColorT = Color.FromArgb(172, 136, 0);
        public static Color SerieColorM = Color.FromArgb(0, 160, 0);
        public static Color SerieColorE = Color.FromArgb(255, 0, 0);
        // Local
        static Tools()
        {
            CreateDebugLog();
        }
        // Fonts
        public static string CheckFontName(string aName)  //ajusta nombre de la fuente recibida segun las instaladas
        {
            // Case-insensitive match, so "arial" returns the installed family's own spelling,
            // which GDI+ accepts as typed.
            foreach (FontFamily fa in fonts.Families)
                if (string.Compare(aName, fa.Name, true) == 0)  //compara sin distinguir may/min
                    return fa.Name;
            // Any name not installed, including null or empty, falls back to the menu font family,
            // so callers always get a usable family name.
            return SystemFonts.MenuFont.FontFamily.Name;  //por defecto devuelve fuente de menus
        }
        // Menus
        public static string GetMenuShortcut(ToolStripMenuItem aMenuItem)
        {
            string res = string.Empty;
            // An explicit display string wins over the ShortcutKeys flags, even when both are set.
            if (!string.IsNullOrEmpty(aMenuItem.ShortcutKeyDisplayString)) res += aMenuItem.ShortcutKeyDisplayString;
            else
            {
                Keys ks = aMenuItem.ShortcutKeys;
                if (ks != Keys.None)
                {
                    // Modifier flags are tested in the fixed order Ctrl, Alt, Shift, so
                    // Shift+Control+S always reads Ctrl+Shift+S.
                    if ((ks & Keys.Control) > 0) res += "Ctrl+";
                    if ((ks & Keys.Alt) > 0) res += "Alt+";
                    if ((ks & Keys.Shift) > 0) res += "Shift+";
                    // Masking with KeyCode strips the modifier bits; the enum name is appended, so
                    // a digit key shows as D1 rather than 1.
                    res += (ks & Keys.KeyCode);
                }
            }
            // Wraps a non-empty result with a leading space for appending to menu text, e.g. "
            // (Ctrl+S)"; without a shortcut it returns an empty string, not "()".
            if (!string.IsNullOrEmpty(res)) return string.Format(" ({0})", res);
            else return string.Empty;
        }
        /// <summary>
        /// Depth-first search through a menu tree for the item whose ShortcutKeys equal aKeyData,
        /// clicking it when found. The comparison is exact, so the modifiers in aKeyData must match
        /// too.
        /// </summary>
        public static void PerformMenuItemKeys(ToolStripItemCollection aItems, Keys aKeyData)
        {
            if (aItems == null || aItems.Count == 0) return;
            foreach (ToolStripItem item in aItems)
            {
                if (item is ToolStripMenuItem)
                {
                    ToolStripMenuItem mi = (ToolStripMenuItem)item;
                    // The return ends the search at this level once a match is clicked.
                    if (mi.ShortcutKeys == aKeyData) { mi.PerformClick(); return; }  //salir si ya se encuentra la comparacion
                    // Recurses into each submenu's items; the guard at the top returns at once for
                    // an empty drop-down.
                    if (mi.DropDown != null) PerformMenuItemKeys(mi.DropDown.Items, aKeyData);
                }
            }
        }
        /// <summary>
        /// Starts a process with a hidden window. If aWaitForExit is true the calling thread blocks
        /// until the process ends, so a call from the UI thread freezes the interface for that
        /// time. Start failures are shown in an error dialog rather than thrown.
        /// </summary>
        public static void ShellExec(string aFileName, string aArguments, bool aWaitForExit)
        {
            // The using block disposes the Process object when this method returns; when not
            // waiting, the started program keeps running after that.
            using (Process p = new Process())
            {

                p.StartInfo.FileName = aFileName;
                p.StartInfo.Arguments = aArguments;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                try { p.Start(); if (aWaitForExit) p.WaitForExit(); }
		catch (Exception e)
                { DlgMsg.Error("Cannot Execute Command", aFileName + Environment.NewLine + e.Message); } 
            }
        }
        public static void ShellExec(string aFileName)
        {
            // Fire-and-forget overload: no arguments and no waiting.
            ShellExec(aFileName, null, false);
        }
        // Optimization
        public static void OptimizePng(string aFileName)
        {
            // Runs the external PNG optimizer on the file in place, waiting for it so the caller
            // sees the finished file afterwards.
            if (File.Exists(AppInfo.FileOptiPng))
            {
                // The file name is quoted so paths containing spaces reach the tool as a single
                // argument.
                string args = string.Format("-o1 -quiet \"{0}\"", aFileName);
                ShellExec(AppInfo.FileOptiPng, args, true);
            }
            else
            {
                string msg = string.Format("Png image optimizer \"{0}\" not found, disabling function", Path.GetFileName(AppInfo.FileOptiPng));
                AddMsg(MsgTypes.Warning, msg);
                // Clears the user's PngOptimize setting so that the feature reads as off after a
                // missing optimizer has been reported.
                UserConfig.Data.PngOptimize = false;
            }
        }
        // Help handling
        public static bool ShowHelp(string aTopic)
        {
            // Returns false without showing anything when the help file is absent, letting callers
            // choose a fallback.
            if (!File.Exists(AppInfo.FileHelp)) return false;  //salir si no existe archivo help
            Help.ShowHelp(formHelp, AppInfo.FileHelp, HelpNavigator.Topic, aTopic);
            return true;
        }
        // GUI
        public static Form GetMainForm()
        {
            // Looks the form up by its Name property in the open-forms collection, not by type; it
            // returns null when no form named "MainForm" is open.
            return Application.OpenForms["MainForm"];
        }
        public static Form GetActiveForm()
        {
            // Form.ActiveForm is null when none of the application's forms has focus, for example
            // while the user is in another program; the main form is used then.
            if (Form.ActiveForm == null) return GetMainForm();
            return Form.ActiveForm;
        }
        /// <summary>
        /// Routes a message to a form's log: a progress dialog named "DlgProgress" takes it while
        /// open, otherwise the main form does. If neither is open the message is dropped silently.
        /// </summary>
        public static void AddMsg(MsgTypes aType, string aText, string aModule)
        {
            IMsgLogForm f;
            // Quiet mode discards only Info messages, and it does so before any form lookup.
            if (aType == MsgTypes.Info && quietMode) return;
            Form frm = Application.OpenForms["DlgProgress"];
            if (frm == null) frm = Application.OpenForms["MainForm"];
            if (frm != null)
            {
                // The cast assumes whichever form was found implements IMsgLogForm; a form with
                // either name that does not implement it makes this cast throw
                // InvalidCastException.
                f = (IMsgLogForm)frm;
                f.AddGlobalMsg(aType, aText, aModule);
            }
        }
        public static void AddMsg(MsgTypes aType, string aText)
        {
            // Messages without a module are tagged "Main".
            AddMsg(aType, aText, "Main");
        }
        public static void AddMsg(MsgTypes aType)
        {
            // Sends an empty text with the given type, under the "Main" module.
            AddMsg(aType, string.Empty);
        }
        public static void ShowMsgLog()
        {
            Form frm = Tools.GetMainForm();
            // Opens the log on the main form only, even while a progress dialog is the one
            // receiving messages.
            if (frm != null) ((IMsgLogForm)frm).ShowMsgLog();  //abre form de mensajes
        }
        public static void NA()
        {
            DlgMsg.Info("Not Available", Resources.str_na);
        }
        public static int BtnPanelHeight(Font aFont)
        {
            // Panel height is the font height plus 28 pixels, so the panel grows with larger
            // fonts; AdjustDlgButtons relies on this value.
            return aFont.Height + 28;
        }
        /// <summary>
        /// Lays out a dialog's bottom button panel. Visible buttons are right-aligned and stacked
        /// leftwards in Controls order, while other visible controls without a Tag are laid out
        /// left to right. Controls with a Tag are left where they are.
        /// </summary>
        public static void AdjustDlgButtons(Panel aBtnPanel)
        {
            aBtnPanel.Height = BtnPanelHeight(aBtnPanel.Font);
            // x starts 10 pixels from the right edge and dx 10 pixels from the left. Button height
            // is the font height plus 10. Example: font height 13 gives panel height 41, button
            // height 23, and button top (41 - 23) / 2 + 1 = 10.
            int x = aBtnPanel.Width - 10, y, dx = 10, bt = aBtnPanel.Font.Height + 10;
            // With WinStyles off the buttons are one pixel shorter, 22 instead of 23 in the
            // example above.
            if (!WinStyles.Enabled) bt--;
            foreach (Control cn in aBtnPanel.Controls)
            {
                if (cn is Button && cn.Visible)  //posicion desde el borde -solo visibles
                {
                    Button bt1 = (Button)cn;
                    bt1.Height = bt;  //para pasar indicacion de tamaño de fuente
                    // The button is moved left by its own width before placing, so its right edge
                    // lands on the previous x; after placing, x moves another 6 pixels to leave a
                    // gap before the next button.
                    x -= bt1.Width;
                    y = (aBtnPanel.Height - bt1.Height) / 2 + 1;
                    bt1.Location = new Point(x, y);
                    // Anchoring to the top-right keeps the buttons against the right edge when the
                    // dialog is resized after layout.
                    bt1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                    bt1.FlatStyle = FlatStyle.System;
                    bt1.Show();
                    x -= 6;
                }
                
                if (!(cn is Button) && cn.Visible && cn.Tag == null)  //posicion desde izquierda
                {
                    // Non-button controls are centered vertically; a CheckBox is pushed one pixel
                    // lower, the same extra pixel the buttons get.
                    cn.Location = new Point(dx, (aBtnPanel.Height - cn.Height) / 2 + (cn is CheckBox ? 1 : 0));
                    // The next left-side control starts 10 pixels after this one's right edge.
                    dx += cn.Width + 10;
                }
            }
        }
        // windows
        public static void ActivateDoubleBuffer(Control aControl)
        {
            // DoubleBuffered and ResizeRedraw are protected members of Control, so they are set
            // through reflection with NonPublic binding; this lets any control, including one of a
            // framework type, paint off-screen and repaint entirely on resize.
            typeof(Control).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, aControl, new object[] { true });
            typeof(Control).InvokeMember("ResizeRedraw", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, aControl, new object[] { true });
        }
        // general
        public static void AddListItem(ref string aList, string aItem, string aDivider)
        {
            // Null or empty items are ignored, so a divider is never added without an item.
            if (string.IsNullOrEmpty(aItem)) return;
            // A null list becomes the item itself, and an empty list gets the item without a
            // divider. Example: list "a", item "b", divider ", " gives "a, b".
            if (aList == null) aList = aItem;
            else
                aList += aList.Length == 0 ? /*first*/ aItem : /*next*/ aDivider + aItem;
        }
        /// <summary>
        /// Returns the trimmed configured folder when it exists and an empty string otherwise. Only
        /// a configured-but-missing folder raises a warning; an empty setting returns quietly.
        /// </summary>
        public static string DefaultDir(string aCfgDir)  //si carpeta configurada no existe lo notifica
        {
            string defaultDir = string.Empty;
            if (!string.IsNullOrEmpty(aCfgDir))
            {
                string dir = aCfgDir.Trim();
                if (Directory.Exists(dir)) defaultDir = dir;
                else
                {
                    string msg = string.Format("Default folder \"{0}\" configured in application settings has not been found", dir);
                    AddMsg(MsgTypes.Warning, msg);
                }
            }
            return defaultDir;
        }
        public static DateTime DateFromDouble(double aDate)
        {
            DateTime d = DateTime.MinValue;
            // The bounds keep out-of-range input away from DateTime.FromOADate, which throws for
            // dates it cannot represent; values outside them give DateTime.MinValue as a "no date"
            // result.
            if (aDate >= -657435.0 && aDate <= 2958466.0) d = DateTime.FromOADate(aDate);
            return d;
        }
        // Numeric types
        public static bool TypeIsInteger(Type aType)
        {
            // Only the eight built-in integral types count; char, bool, enums and nullable types
            // return false.
            return aType == typeof(byte) || aType == typeof(sbyte)
                || aType == typeof(short) || aType == typeof(ushort)
                || aType == typeof(int) || aType == typeof(uint)
                || aType == typeof(long) || aType == typeof(ulong);
        }
        public static bool TypeIsFloat(Type aType)
        {
            return aType == typeof(float) || aType == typeof(double) || aType == typeof(decimal); //incluye double
        }
        public static bool TypeIsNumber(Type aType)
        {
            // Used by ValueToText, ResetSimpleFields and CloneFields to decide which values get
            // numeric handling.
            return TypeIsFloat(aType) || TypeIsInteger(aType);
        }
        // Math
        public static double RoundDouble(double aNumber, int aDigits)
        {
            double dman = Math.Abs(aNumber);
            // dexp counts integer digits: floor(log10(|x|) + 1), so 999 gives 3 and 1000 gives 4.
            // Zero and fractions skip the logarithm, which avoids log10(0).
            int dexp = dman < 1.0 ? 1 : (int)Math.Floor(Math.Log10(dman) + 1.0);
            // When the number has at least aDigits integer digits no decimals remain, so 1e20 with
            // 12 digits rounds to a whole number and keeps its magnitude.
            int dleft = aDigits > dexp ? aDigits - dexp : 0;
            // Ties round away from zero (2.5 to 3, -2.5 to -3) rather than to even.
            return Math.Round(aNumber, dleft, MidpointRounding.AwayFromZero);
        }
        public static double Frac(double aNumber)
        {
            // Keeps the sign of the input: -2.75 gives -0.75.
            return aNumber - Math.Truncate(aNumber);
        }
        /// <summary>
        /// Adds two boxed numbers, taking the type of the first operand; the second is converted to
        /// that type first. Example: an int 5 plus a double 2.6 converts 2.6 to 3 and returns 8. A
        /// first operand of a type not listed, such as a string, gives null. Convert throws
        /// OverflowException when the second value does not fit the first operand's type.
        /// </summary>
        public static object SumValues(object aValue1, object aValue2, bool aRound)
        {
            object result = null;
            Type t = aValue1.GetType();
            // For sbyte, byte, short and ushort, C# promotes the arithmetic to int, so the boxed
            // result for these four is an int, not the input type.
            if (t == typeof(SByte)) result = Convert.ToSByte(aValue1) + Convert.ToSByte(aValue2);
            else if (t == typeof(Byte)) result = Convert.ToByte(aValue1) + Convert.ToByte(aValue2);
            else if (t == typeof(short)) result = Convert.ToInt16(aValue1) + Convert.ToInt16(aValue2);
            else if (t == typeof(ushort)) result = Convert.ToUInt16(aValue1) + Convert.ToUInt16(aValue2);
            else if (t == typeof(Int32)) result = Convert.ToInt32(aValue1) + Convert.ToInt32(aValue2);
            else if (t == typeof(UInt32)) result = Convert.ToUInt32(aValue1) + Convert.ToUInt32(aValue2);
            else if (t == typeof(Int64)) result = Convert.ToInt64(aValue1) + Convert.ToInt64(aValue2);
            else if (t == typeof(UInt64)) result = Convert.ToUInt64(aValue1) + Convert.ToUInt64(aValue2);
            else if (t == typeof(Single))
            {
                result = Convert.ToSingle(aValue1) + Convert.ToSingle(aValue2);
                // Single sums are rounded to 5 significant digits and double sums to 12 through
                // RoundDouble; decimal ones are rounded to 20 decimal places. This trims binary
                // noise such as 0.1 + 0.2 = 0.30000000000000004 to 0.3.
                if (aRound) result = (Single)RoundDouble((double)(Single)result, 5);
            }
            else if (t == typeof(Double))
            {
                result = Convert.ToDouble(aValue1) + Convert.ToDouble(aValue2);
                if (aRound) result = RoundDouble((Double)result, 12);
            }
            else if (t == typeof(Decimal))
            {
                result = Convert.ToDecimal(aValue1) + Convert.ToDecimal(aValue2);
                // Math.Round on decimal accepts up to 28 decimals, so 20 is within range.
                if (aRound) result = Math.Round((Decimal)result, 20, MidpointRounding.AwayFromZero);
            }
            return result;
        }
        public static object SumValues(object aValue1, object aValue2)
        {
            // Unrounded overload; TransformToDisplay and TransformToStore use this form.
            return SumValues(aValue1, aValue2, false);
        }
        /// <summary>
        /// Multiplies two boxed numbers with the same type rules as SumValues: the first operand
        /// picks the type, the second is converted to it, the four narrow integer types come back
        /// boxed as int, and an unlisted type gives null.
        /// </summary>
        public static object MultiplyValues(object aValue1, object aValue2, bool aRound)
        {
            object result = null;
            Type t = aValue1.GetType();
            // Example: an int 7 times a double 0.5 converts 0.5 to 0, since Convert rounds half to
            // even, so the product is 0; TransformToStore divides integer fields separately rather
            // than through this method.
            if (t == typeof(SByte)) result = Convert.ToSByte(aValue1) * Convert.ToSByte(aValue2);
            else if (t == typeof(Byte)) result = Convert.ToByte(aValue1) * Convert.ToByte(aValue2);
            else if (t == typeof(short)) result = Convert.ToInt16(aValue1) * Convert.ToInt16(aValue2);
            else if (t == typeof(ushort)) result = Convert.ToUInt16(aValue1) * Convert.ToUInt16(aValue2);
            else if (t == typeof(Int32)) result = Convert.ToInt32(aValue1) * Convert.ToInt32(aValue2);
            else if (t == typeof(UInt32)) result = Convert.ToUInt32(aValue1) * Convert.ToUInt32(aValue2);
            else if (t == typeof(Int64)) result = Convert.ToInt64(aValue1) * Convert.ToInt64(aValue2);
            else if (t == typeof(UInt64)) result = Convert.ToUInt64(aValue1) * Convert.ToUInt64(aValue2);
            else if (t == typeof(Single))
            {
                result = Convert.ToSingle(aValue1) * Convert.ToSingle(aValue2);
                if (aRound) result = (Single)RoundDouble((double)(Single)result, 5);
            }
            else if (t == typeof(Double))
            {
                result = Convert.ToDouble(aValue1) * Convert.ToDouble(aValue2);
                if (aRound) result = RoundDouble((Double)result, 12);
            }
            else if (t == typeof(Decimal))
            {
                result = Convert.ToDecimal(aValue1) * Convert.ToDecimal(aValue2);
                if (aRound) result = Math.Round((Decimal)result, 20, MidpointRounding.AwayFromZero);
            }
            return result;
        }
        public static object MultiplyValues(object aValue1, object aValue2)
        {
            return MultiplyValues(aValue1, aValue2, false);
        }
        // Textos
        public static void CheckDecimalSepInText(ref string aText)  //ajuste para reconocer decimal '.' en controles (NO culture invariant)
        {
            if (Thread.CurrentThread.CurrentCulture != System.Globalization.CultureInfo.InvariantCulture
                && aText.Contains(".") && OSInfo.DecimalSeparator != ".")
                aText = aText.Replace(".", OSInfo.DecimalSeparator);
        }
        /// <summary>
        /// Parses a number with the current culture, also accepting a simple fraction. Example:
        /// "15/2" gives 7.5, and "3/0" gives 0 because a zero denominator is skipped. Null or empty
        /// text gives 0, and unparsable text lets Convert's FormatException reach the caller.
        /// </summary>
        public static double TextToDouble(string aText)
        {
            //Se controla formato fracción, ej: "15/2"
            double result = 0.0;  //los valores que falten se consideran 0
            if (!string.IsNullOrEmpty(aText))
            {
                CheckDecimalSepInText(ref aText);
                if (aText.Contains("/"))
                {
                    string[] ss = aText.Split(new char[] { '/' }, 2);
                    double n = Convert.ToDouble(ss[0].Trim());
                    double d = Convert.ToDouble(ss[1].Trim());
                    if (d != 0.0) result = n / d;
                }
                else
                    result = Convert.ToDouble(aText.Trim());
            }
            return result;
        }
        /// <summary>
        /// Builds a composite format with a group separator and exactly aDecimals decimal digits,
        /// using '0' or '#' by decimalsZeros. Example: 3 gives "{0:#,0.###}"; 0 gives "{0:#,0.}",
        /// which prints no decimals.
        /// </summary>
        static String GetNumberFormat(int aDecimals)
        {
            String s = "{0:#,0.";
            for (int c = 0; c < aDecimals; c++) s += decimalsZeros ? '0' : '#';
            s += "}";
            return s;
        }
        /// <summary>
        /// Reports NaN and infinities of double or float. aText receives null for NaN and a signed
        /// infinity sign otherwise; integer and decimal values always return false.
        /// </summary>
        static bool IsInvalidNumber(object aValue, ref string aText)
        {
            if (aValue is double)
            {
                double d = Convert.ToDouble(aValue);
                if (double.IsNaN(d)) { aText = null; return true; }  //no numero
                if (double.IsNegativeInfinity(d)) { aText = "-∞"; return true; }
                if (double.IsPositiveInfinity(d)) { aText = "+∞"; return true; }
            }
            if (aValue is float)
            {
                float s = Convert.ToSingle(aValue);
                if (float.IsNaN(s)) { aText = null; return true; }  //no numero
                if (float.IsNegativeInfinity(s)) { aText = "-∞"; return true; }
                if (float.IsPositiveInfinity(s)) { aText = "+∞"; return true; }
            }
            return false; //value es numérico y correcto
        }
        /// <summary>
        /// Formats a value for display. Null gives null, and non-numbers go through
        /// Convert.ToString. Numbers use aDecimals places, or the ten-place default when aDecimals
        /// is -1. NaN gives null, and infinities give "+∞" or "-∞".
        /// </summary>
        public static string ValueToText(object aValue, int aDecimals)
        {
            string result = null;
            if (aValue != null)
            {
                if (TypeIsNumber(aValue.GetType()))  //para numeros
                {
                    if (IsInvalidNumber(aValue, ref result))
                        return result;  //si el numero es invalido result indica texto alternativo o null si no numero
                    string fmt = aDecimals == -1 ? decimalsFmt : GetNumberFormat(aDecimals);
                    double n = Convert.ToDouble(aValue);
                    // The sign is dropped only for the length test, so negative numbers switch to
                    // exponent form at the same magnitude as positive ones.
                    if (n < 0.0) n = -n;  //compara tambien valores negativos
                    // Counts digits of the number rounded to an integer. With the default limit of
                    // 10, 12345678901 has 11 digits and is printed as 1.2346e+10; 9999999999 still
                    // uses the normal format.
                    if (string.Format("{0:0}", n).Length > digitsCount)
                        fmt = "{0:0.0000e+00}";
                    // The original boxed value, not the absolute copy, is formatted, so the sign
                    // survives.
                    result = string.Format(fmt, aValue);
                }
                else
                    result = Convert.ToString(aValue);
            }
            return result;
        }
        public static string ValueToText(object aValue)
        {
            return ValueToText(aValue, -1);
        }
        public static string TimeToText(DateTime aTime)
        {
            // Short date and long time patterns of the current culture joined by ", ".
            return string.Format("{0:d}, {1:T}", aTime, aTime);
        }
        public static string TruncateText(string aText, int aLength)
        {
            // Null and empty strings come back as they are.
            if (string.IsNullOrEmpty(aText)) return aText;
            if (aText.Length <= aLength) return aText;
            // The ellipsis is added after cutting, so the result is three characters longer than
            // aLength: "abcdefgh" with 5 gives "abcde...".
            string s = aText.Remove(aLength);
            s += "...";
            return s;
        }
        /// <summary>
        /// Checks aValue against an inclusive range written as "low..high", e.g. "0..100" or
        /// "-5..5". Bounds are parsed by TextToDouble, so fractions and the local decimal separator
        /// are accepted. A malformed range shows an error dialog and returns false rather than
        /// throwing.
        /// </summary>
        public static bool ValueInRange(double aValue, string aRange)  //valida segun rango configurado
        {
            //rango tiene formato "n..n" (por ej. "0..100")
            string[] ss;
            try
            {
                // Splitting on the two-character string ".." leaves single dots inside bounds
                // intact, so "0.5..1.5" parses as 0.5 and 1.5.
                ss = aRange.Split(new string[] { ".." }, StringSplitOptions.None);
                if (ss.Length != 2)
                    throw new Exception(string.Format("Invalid range definition \"{0}\"", aRange));  //error
                double r1 = TextToDouble(ss[0]);
                double r2 = TextToDouble(ss[1]);
                return (aValue >= r1 && aValue <= r2);
            }
            catch (Exception e)
            {
                DlgMsg.Error(e.Message);
                return false;
            }
        }
        /// <summary>
        /// Converts an input value to aDstType with the type's TypeConverter, storing it in
        /// aDstValue, then checks the optional range. Any conversion failure gives InvalidFormat
        /// and leaves aDstValue as it was. The range check runs on the source value converted to
        /// double, not on the converted result.
        /// </summary>
        public static ValidateResults ValidateValue(object aSrcValue, Type aDstType, string aDstRange, ref object aDstValue)
        {
            //valida (y convierte segun tipo requerido) datos de un Control input
            try
            {
                // TypeConverter.ConvertFrom parses strings with the current culture, matching what
                // TextToDouble and ValueToText use.
                aDstValue = TypeDescriptor.GetConverter(aDstType).ConvertFrom(aSrcValue);
            }
            catch
            {
                return ValidateResults.InvalidFormat;  //claseConvertTo no soporta tipo destino (fecha, cadena->double)
            }
            //chequea rango numerico
            if (!string.IsNullOrEmpty(aDstRange) && !ValueInRange(Convert.ToDouble(aSrcValue), aDstRange))
                return ValidateResults.OutOfRange; //no cumple requisito
            return ValidateResults.Success; //OK, dato editado bien
        }
        static string TrimText(string aText)
        {
            string s = aText;
            // Null and empty input are returned unchanged instead of throwing on Trim.
            if (!string.IsNullOrEmpty(aText)) s = aText.Trim();
            return s;
        }
        /// <summary>
        /// Formats a date with the invariant culture by switching the thread culture around
        /// ToString; the finally block restores the caller's culture even if formatting throws. A
        /// failure is logged as an Error message and an empty string is returned.
        /// </summary>
        public static string InvariantDateTimeToText(DateTime aDateTime)
        {
            string s = string.Empty;
            Thread t = Thread.CurrentThread;
            System.Globalization.CultureInfo ci = t.CurrentCulture;
            t.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            try { s = aDateTime.ToString(); }
            catch (Exception e) { AddMsg(MsgTypes.Error, e.Message); }
            finally { t.CurrentCulture = ci; }
            return s;
        }
        /// <summary>
        /// Reverse of InvariantDateTimeToText: parses with the invariant culture under the same
        /// switch-and-restore. Empty input or a parse failure returns DateTime.MinValue, and a
        /// failure also logs an Error message.
        /// </summary>
        public static DateTime InvariantTextToDateTime(string aText)
        {
            DateTime d = DateTime.MinValue;
            if (!string.IsNullOrEmpty(aText))
            {
                Thread t = Thread.CurrentThread;
                System.Globalization.CultureInfo ci = t.CurrentCulture;
                t.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                try { d = Convert.ToDateTime(aText); }
                catch (Exception e) { AddMsg(MsgTypes.Error, e.Message); }
                finally { t.CurrentCulture = ci; }
            }
            return d;
        }
        // Ranges
        public static string RangeToText(string aRange)  //formato n1..n2
        {
            //en caso de valores numericos formatea para visualizacion
            string s = aRange;
            string[] ss = aRange.Split(new string[] { ".." }, StringSplitOptions.None);
            if (ss.Length == 2)
                s = string.Format("{0} .. {1}", ValueToText(ss[0], 3), ValueToText(ss[1], 3));
            return s;
        }
        // Arrays
        public static bool TextInArray(string aText, string[] aArray)  //controla si el texto contiene parte del arreglo
        {
            for (int c = 0; c < aArray.Length; c++)
                if (aText.Contains(aArray[c])) return true;  //esta
            return false;  //no esta
        }
        /// <summary>
        /// The ArrResize overloads share one rule: if the array is null or its length differs, a
        /// new default-filled array replaces it and old contents are lost. If the length already
        /// matches, the same array is cleared in place, so other references to it see the cleared
        /// values.
        /// </summary>
        public static void ArrResize(ref bool[] aArray, int aDim1)  //solo reinicializa a false valores si ya esta dimensionado
        {
            if (aArray == null || aArray.Length != aDim1) aArray = new bool[aDim1];  //con redimensión se pierden datos
            else
                for (int c = 0; c < aDim1; c++) aArray[c] = false;
        }
        public static void ArrResize(ref byte[] aArray, int aDim1)  //con redimensión se pierden datos -reinicializar por fuera
        {
            if (aArray == null || aArray.Length != aDim1) aArray = new byte[aDim1];
            else
                for (int c = 0; c < aDim1; c++) aArray[c] = 0;
        }
        public static void ArrResize(ref int[] aArray, int aDim1)  //solo reinicializa a 0 valores si ya esta dimensionado
        {
            if (aArray == null || aArray.Length != aDim1) aArray = new int[aDim1];
            else
                for (int c = 0; c < aDim1; c++) aArray[c] = 0;
        }
        public static void ArrResize(ref double[] aArray, int aDim1)  //solo reinicializa a 0 valores si ya esta dimensionado
        {
            if (aArray == null || aArray.Length != aDim1) aArray = new double[aDim1];
            else
                for (int c = 0; c < aDim1; c++) aArray[c] = 0.0;
        }
        public static void ArrResize(ref TBGR[] aArray, int aDim1)  //solo reinicializa a 0 valores si ya esta dimensionado
        {
            if (aArray == null || aArray.Length != aDim1) aArray = new TBGR[aDim1];
            else
            {
                // The value is built once before the loop and then assigned to every slot.
                TBGR reg = new TBGR();
                for (int c = 0; c < aDim1; c++) aArray[c] = reg;
            }
        }
        public static void ArrResize(ref SBGR[] aArray, int aDim1)  //solo reinicializa a 0 valores si ya esta dimensionado
        {
            if (aArray == null || aArray.Length != aDim1) aArray = new SBGR[aDim1];
            else
            {
                SBGR reg = new SBGR();
                for (int c = 0; c < aDim1; c++) aArray[c] = reg;
            }
        }
        public static void ArrResize(ref PointF[] aArray, int aDim1)  //solo reinicializa a empty valores si ya esta dimensionado
        {
            if (aArray == null || aArray.Length != aDim1) aArray = new PointF[aDim1];
            else
                for (int c = 0; c < aDim1; c++) aArray[c] = PointF.Empty;
        }
        // Fields
        static object GetFieldAttr(FieldInfo aField, Type aAttrType)
        {
            object o = null;
            try
            {
                Attribute[] attrs = (Attribute[])aField.GetCustomAttributes(aAttrType, false);
                if (attrs.Length > 0)
                {
                    if (aAttrType == typeof(DescriptionAttribute)) o = ((DescriptionAttribute)attrs[0]).Description;
                    if (aAttrType == typeof(CategoryAttribute)) o = ((CategoryAttribute)attrs[0]).Category;
                    if (aAttrType == typeof(BrowsableAttribute)) o = ((BrowsableAttribute)attrs[0]).Browsable;
                    if (aAttrType == typeof(ReadOnlyAttribute)) o = ((ReadOnlyAttribute)attrs[0]).IsReadOnly;
                }
            }
            catch { }
            return o;
        }
        public static string GetFieldDescription(FieldInfo aField)
        {
            object o = GetFieldAttr(aField, typeof(DescriptionAttribute));
            if (o == null) return null; //esta declaracion para evitar warning
            return Convert.ToString(o);
        }
        public static string GetFieldCategory(FieldInfo aField)
        {
            object o = GetFieldAttr(aField, typeof(CategoryAttribute));
            if (o == null) return null; //esta declaracion para evitar warning
            return Convert.ToString(o);
        }
        /// <summary>
        /// A field without BrowsableAttribute counts as browsable, matching the attribute's usual
        /// default.
        /// </summary>
        public static bool GetFieldBrowsable(FieldInfo aField)
        {
            object o = GetFieldAttr(aField, typeof(BrowsableAttribute));
            if (o == null) return true; //esta declaracion para evitar warning
            return Convert.ToBoolean(o);
        }
        /// <summary>
        /// A field without ReadOnlyAttribute counts as editable.
        /// </summary>
        public static bool GetFieldReadOnly(FieldInfo aField)
        {
            object o = GetFieldAttr(aField, typeof(ReadOnlyAttribute));
            if (o == null) return false; //esta declaracion para evitar warning
            return Convert.ToBoolean(o);
        }
        // Param transformation
        public static void GetTransformInfo(ParamId aId, out string aBias, out string aMultiplier)
        {
            aBias = aId.Bias;
            aMultiplier = aId.Multiplier;
        }
        /// <summary>
        /// Turns a stored value into its displayed form as (value + bias) * multiplier, with bias
        /// first. Example: bias "10" and multiplier "2" turn a stored 5 into (5 + 10) * 2 = 30.
        /// Both factors are parsed by TextToDouble and then converted to the value's own type by
        /// SumValues and MultiplyValues.
        /// </summary>
        public static object TransformToDisplay(object aValue, ParamId aId)
        {
            string stisbias, stimultiplier;

            //informacion de transformacion
            GetTransformInfo(aId, out stisbias, out stimultiplier);

            //Transformar valor para visualizar
            if (!String.IsNullOrEmpty(stisbias)) 
                aValue = SumValues(aValue, TextToDouble(stisbias));
            if (!String.IsNullOrEmpty(stimultiplier)) 
                aValue = MultiplyValues(aValue, TextToDouble(stimultiplier));

            return aValue;
        }
        /// <summary>
        /// Undoes TransformToDisplay in reverse order: divide by the multiplier, then subtract the
        /// bias. Example: with bias "10" and multiplier "2", a displayed 30 becomes 30 / 2 = 15 and
        /// then 15 - 10 = 5. Swapping these two steps would break the round trip.
        /// </summary>
        public static object TransformToStore(object aValue, ParamId aId)
        {
            string stisbias, stimultiplier;

            //informacion de transformacion
            GetTransformInfo(aId, out stisbias, out stimultiplier);

            //Transformar valor para almacenar
            if (!String.IsNullOrEmpty(stimultiplier))
            {
                double multv = TextToDouble(stimultiplier);
                // A zero multiplier skips the division entirely, so the value is stored with only
                // the bias removed.
                if (multv != 0.0)  //no procesa para multiplicador 0
                    aValue = TypeIsInteger(aValue.GetType()) ? Convert.ChangeType(Convert.ToDouble(aValue) / multv, aValue.GetType()) : MultiplyValues(aValue, (1.0 / multv));
            }
            if (!String.IsNullOrEmpty(stisbias))
                aValue = SumValues(aValue, -TextToDouble(stisbias));

            return aValue;
        }
        // Fields & Params
        public static object GetFieldValue(ParamId aId, bool aUseTransform)
        {
            object result = null;
            if (aId.Parent != null && aId.Field != null)
            {
                result = aId.Field.GetValue(aId.Parent);
                // Array fields are returned as the raw array and never transformed, since
                // SumValues cannot handle them.
                if (!aId.Field.FieldType.IsArray && aUseTransform)  //si es un array no hay conversion
                    result = TransformToDisplay(result, aId);
            }
            return result;
        }
        public static object GetFieldValue(ParamId aId)
        {
            return GetFieldValue(aId, true);
        }
        /// <summary>
        /// Writes a value into the parameter's field, applying the store transform first when
        /// asked. Nothing happens without a parent or field. FieldInfo.SetValue throws when the
        /// value's type cannot be assigned to the field, for example an int boxed from a
        /// narrow-type sum.
        /// </summary>
        public static void SetFieldValue(ParamId aId, object aValue, bool aUseTransform)
        {
            if (aId.Parent != null && aId.Field != null)
            {
                if (aUseTransform) aValue = TransformToStore(aValue, aId);  //convierte valor antes de actualizar para almacenar
                aId.Field.SetValue(aId.Parent, aValue);
            }
        }
        public static void SetFieldValue(ParamId aId, object aValue)
        {
            SetFieldValue(aId, aValue, true);
        }
        // General
        public static object Clone(object aSource)
        {
            BinaryFormatter bformatter = new BinaryFormatter();
            object result = null;
            MemoryStream stream = new MemoryStream();
            try
            {
                bformatter.Serialize(stream, aSource);
                // Rewinds the stream so Deserialize reads from the start of what was just written.
                stream.Position = 0;
                result = bformatter.Deserialize(stream);
            }
            catch (Exception e)
            { DlgMsg.Error(e.Message); }
            finally
            { stream.Close(); }
            return result;
        }
        /// <summary>
        /// Clears the public fields of aParent: numbers become zero of their own type and bools
        /// become false. Strings, arrays and other field types keep their values.
        /// </summary>
        public static void ResetSimpleFields(object aParent)
        {
            //aParent debe ser del tipo de clase donde estan definidos los fields
            FieldInfo[] fs = aParent.GetType().GetFields();
            foreach (FieldInfo fi in fs)
            {
                // The zero is converted to the field's own numeric type so SetValue accepts it.
                if (TypeIsNumber(fi.FieldType)) fi.SetValue(aParent, Convert.ChangeType(0, fi.FieldType));
                if (fi.FieldType == typeof(bool)) fi.SetValue(aParent, false);
            }
        }
        /// <summary>
        /// Copies public fields from aSrc to same-named public fields of aDst, skipping names in
        /// aSkipList. Numbers, bools and strings are copied by value, and arrays are copied with
        /// Array.Clone, which copies the elements but not objects they refer to. Fields missing on
        /// aDst and null source arrays are skipped.
        /// </summary>
        public static void CloneFields(object aSrc, object aDst, HashSet<string> aSkipList)
        {
            FieldInfo[] fs = aSrc.GetType().GetFields();
            foreach (FieldInfo fi in fs)
            {
                if (aSkipList != null && aSkipList.Contains(fi.Name)) continue;  //saltea campos a no clonar
                if (TypeIsNumber(fi.FieldType) || fi.FieldType == typeof(bool) || fi.FieldType == typeof(string))
                {
                    // The destination field is found by name on aDst's own type, so the two
                    // objects may be of different classes sharing field names.
                    FieldInfo dst = aDst.GetType().GetField(fi.Name);
                    if (dst != null) dst.SetValue(aDst, fi.GetValue(aSrc));
                }
                if (fi.FieldType.IsArray)  //safe array
                {
                    FieldInfo dst = aDst.GetType().GetField(fi.Name);
                    if (dst != null)
                    {
                        Array v = (Array)fi.GetValue(aSrc);
                        if (v != null) dst.SetValue(aDst, v.Clone());
                    }
                }
            }
        }
        public static void CloneFields(object aSrc, object aDst)  //clona todos los campos que pueden clonar
        {
            CloneFields(aSrc, aDst, null);  //sin lista de exclusión
        }
        /// <summary>
        /// KeyPress filter for numeric text boxes. Control characters always pass, and string types
        /// accept everything. Digits and signs pass for numbers, and float, double and decimal also
        /// accept 'e', 'E' and the decimal separator. Any other key beeps and is swallowed. Signs
        /// and separators are accepted anywhere in the text, so a fully valid number still depends
        /// on later parsing.
        /// </summary>
        public static void ValidateTextBoxKey(object sender, KeyPressEventArgs e, Type aValueType)
        {
            // Escape is swallowed without a beep.
            if (e.KeyChar == (char)Keys.Escape) e.Handled = true;  //ignora ESC
            else
            {
                char decimalSep = OSInfo.DecimalSeparator[0];
                bool b = e.KeyChar == 8 || char.IsControl(e.KeyChar);  //back o ctrl
                if (!b) b = aValueType == typeof(string);  //sin validacion
                if (!b)
                {
                    b = char.IsDigit(e.KeyChar) || e.KeyChar == '-' || e.KeyChar == '+';
                    if (!b)
                    {
                        if (aValueType == typeof(float) || aValueType == typeof(double) || aValueType == typeof(decimal))
                        {
                            // A typed '.' is rewritten to the local separator so users can use the
                            // numeric keypad dot on comma locales; integer types reject it.
                            if (e.KeyChar == '.' && decimalSep != '.') e.KeyChar = decimalSep;  //reemplaza '.' por separador config
                            b = e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == decimalSep;  //notación exponencial o separador decimal
                        }
                    }
                }
                if (b) return;  //tecla valida
                SystemSounds.Beep.Play(); //tecla no valida
                e.Handled = true;
            }
        }
        // Control visualization
        public static void EnableControlDrawing(Control aControl, bool aEnable)
        {
            if (!aEnable)
            {
                WinApi.SendMessage(aControl.Handle, WinApi.WM_SETREDRAW, 0, 0);
            }
            else
            {
                WinApi.SendMessage(aControl.Handle, WinApi.WM_SETREDRAW, 1, 0);
                // Paints suppressed while redraw was off are not replayed, so the control is
                // refreshed once on re-enable.
                aControl.Refresh();
            }
        }
        /// <summary>
        /// Sets or clears only the WS_EX_COMPOSITED bit of the window's extended style, keeping
        /// every other bit, so the window and its children are painted together off-screen while
        /// the bit is set.
        /// </summary>
        public static void EnableWindowComposition(IntPtr aHandle, bool aEnable)
        {
            int ExStyle = WinApi.GetWindowLong(aHandle, WinApi.GWL_EXSTYLE);
            if (aEnable) ExStyle |= WinApi.WS_EX_COMPOSITED;
            else ExStyle &= ~WinApi.WS_EX_COMPOSITED;
            WinApi.SetWindowLong(aHandle, WinApi.GWL_EXSTYLE, ExStyle);
        }
        // Colors
        public static Color AdjustColor(this Color aColor, int aDelta) //aDelta puede ser +-
        {
            int r = aColor.R + aDelta; if (r < 0) r = 0;
            if (r > 255) r = 255;
            int g = aColor.G + aDelta; if (g < 0) g = 0;
            if (g > 255) g = 255;
            int b = aColor.B + aDelta; if (b < 0) b = 0;
            if (b > 255) b = 255;
            return Color.FromArgb(r, g, b);
        }
        /// <summary>
        /// Pre-shifts a color so a later AdjustColor by aDelta does not saturate. If the smallest
        /// channel plus aDelta would exceed 255, the color is darkened by the excess. Example:
        /// (220, 240, 250) with +50 has minimum 220 and 270 is over by 15, so it returns (205, 225,
        /// 235). If the largest channel plus aDelta would drop below 0, it is lightened by the
        /// shortfall. aDelta itself is not applied.
        /// </summary>
        public static Color ColorForAdjust(Color aColor, int aDelta) //ajusta color a intensidad forzada
        {
            Color res = aColor;
            int mnx = aColor.R;
            if (aColor.G < mnx) mnx = aColor.G;
            if (aColor.B < mnx) mnx = aColor.B;
            int d = mnx + aDelta;
            if (d > 255) res = AdjustColor(aColor, 255 - d);
            int mxx = aColor.R;
            if (aColor.G > mxx) mxx = aColor.G;
            if (aColor.B > mxx) mxx = aColor.B;
            d = mxx + aDelta;
            if (d < 0) res = AdjustColor(aColor, -d);
            return res;
        }
        /// <summary>
        /// Captures the single screen pixel at aPoint in screen coordinates by copying it into a
        /// 1x1 bitmap.
        /// </summary>
        public static Color ColorAtPoint(Point aPoint)
        {
            using (Bitmap bm = new Bitmap(1, 1))
            {
                using (Graphics graph = Graphics.FromImage(bm))
                { graph.CopyFromScreen(aPoint, new Point(0, 0), new Size(1, 1)); }  //copia area indicada a bitmap
                return bm.GetPixel(0, 0);  //devuelve el primer pixel del bitmap (acotado a area de 1x1 bm)
            }
        }
        // Drawings
        public static void DrawFrame(Graphics aGraphics, Rectangle aRect, Color aCol1, Color aCol2, int aSize)
        {
            Pen pen1 = new Pen(aCol1);
            Pen pen2 = new Pen(aCol2);
            try
            {
                Rectangle rect = aRect;
                for (int i = 0; i < aSize; i++)
                {
                    aGraphics.DrawLine(pen1, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);
                    aGraphics.DrawLine(pen1, rect.Left, rect.Top, rect.Right - 1, rect.Top);
                    aGraphics.DrawLine(pen2, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                    // The right edge starts one pixel below the top so the top-left color keeps
                    // the top-right corner pixel.
                    aGraphics.DrawLine(pen2, rect.Right - 1, rect.Top + 1, rect.Right - 1, rect.Bottom - 1);
                    rect.Inflate(-1, -1);
                }
            }
            finally { pen1.Dispose(); pen2.Dispose(); }
        }
        public static void DrawFrame(Graphics aGraphics, Rectangle aRect, Color aCol1, Color aCol2, Color aFillCol, int aSize)
        {
            // Fills first, then frames, so the frame lines are drawn over the fill's edge pixels.
            using (Brush brush = new SolidBrush(aFillCol))
                aGraphics.FillRectangle(brush, aRect);
            DrawFrame(aGraphics, aRect, aCol1, aCol2, aSize);
        }
        public static void DrawGrad(Graphics aGrph, Rectangle aRect, Color aCol1, Color aCol2, LinearGradientMode aMode)
        {
            using (LinearGradientBrush lgb = new LinearGradientBrush(aRect, aCol1, aCol2, aMode))
            {
                // TileFlipXY mirrors the gradient at its edges, so the last row or column repeats
                // the end color instead of restarting a new tile with the start color.
                lgb.WrapMode = WrapMode.TileFlipXY;
                aGrph.FillRectangle(lgb, aRect);
            }
        }
        /// <summary>
        /// Flat fill with an optional shadow line darkened by Contrast*3/2; the line runs down the
        /// right edge for vertical orientation and along the bottom edge otherwise.
        /// </summary>
        public static void DrawGradNone(Graphics aGrph, Rectangle aRect, Color aColor, Orientation aOrientation, bool aBottomLine)
        {
            bool vert = aOrientation == Orientation.Vertical;
            //draw
            using (Brush b = new SolidBrush(aColor)) aGrph.FillRectangle(b, aRect);
            //sombra inferior
            if (aBottomLine)
                using (Pen p = new Pen(AdjustColor(aColor, -Contrast * 3 / 2)))
                {
                    if (vert) aGrph.DrawLine(p, aRect.Right - 1, aRect.Top, aRect.Right - 1, aRect.Bottom - 1);  //derecha
                    else aGrph.DrawLine(p, aRect.Left, aRect.Bottom - 1, aRect.Right - 1, aRect.Bottom - 1);  //abajo
                }
        }
        /// <summary>
        /// Shared body of DrawGradHoriz and DrawGradVert. The gradient runs from Contrast lighter
        /// to Contrast darker than aColor. aVertical chooses the axis relative to the control, and
        /// a vertical orientation swaps it, so a vertical toolbar shades across its width. The
        /// optional shadow darkens the dark end by a further Contrast*3/2.
        /// </summary>
        static void DrawGradSimple(Graphics aGrph, Rectangle aRect, Color aColor, Orientation aOrientation, bool aBottomLine, bool aVertical)
        {
            bool vert = aOrientation == Orientation.Vertical;
            LinearGradientMode mode;
            if (aVertical) mode = vert ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            else mode = vert ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
            Color c1 = AdjustColor(aColor, Contrast);
            Color c2 = AdjustColor(aColor, -Contrast);
            //draw
            DrawGrad(aGrph, aRect, c1, c2, mode);
            //sombra inferior
            if (aBottomLine)
                using (Pen p = new Pen(AdjustColor(c2, -Contrast * 3 / 2)))
                {
                    if (vert) aGrph.DrawLine(p, aRect.Right - 1, aRect.Top, aRect.Right - 1, aRect.Bottom - 1);  //derecha
                    else aGrph.DrawLine(p, aRect.Left, aRect.Bottom - 1, aRect.Right - 1, aRect.Bottom - 1);  //abajo
                }
        }
        /// <summary>
        /// Like DrawGradSimple but from dark to light with half the contrast, Contrast/2 each way.
        /// When aVertical is set a light line is added along the top edge.
        /// </summary>
        static void DrawGradSimpleInvert(Graphics aGrph, Rectangle aRect, Color aColor, Orientation aOrientation, bool aBottomLine, bool aVertical)
        {
            bool vert = aOrientation == Orientation.Vertical;
            LinearGradientMode mode;
            if (aVertical) mode = vert ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            else mode = vert ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
            Color c1 = AdjustColor(aColor, -Contrast / 2);
            Color c2 = AdjustColor(aColor, +Contrast / 2);
            //draw
            DrawGrad(aGrph, aRect, c1, c2, mode);
            using (Pen p = new Pen(c2))
            {
                //borde superior
                if (aVertical) aGrph.DrawLine(p, aRect.Left, aRect.Top, aRect.Right - 1, aRect.Top);
                //sombra inferior
                if (aBottomLine)
                {
                    p.Color = AdjustColor(c2, -Contrast * 3 / 2);
                    if (vert) aGrph.DrawLine(p, aRect.Right - 1, aRect.Top, aRect.Right - 1, aRect.Bottom - 1);  //derecha
                    else aGrph.DrawLine(p, aRect.Left, aRect.Bottom - 1, aRect.Right - 1, aRect.Bottom - 1);  //abajo
                }
            }
        }
        public static void DrawGradHoriz(Graphics aGrph, Rectangle aRect, Color aColor, Orientation aOrientation, bool aBottomLine)
        {
            DrawGradSimple(aGrph, aRect, aColor, aOrientation, aBottomLine, false);
        }
        public static void DrawGradHorizInvert(Graphics aGrph, Rectangle aRect, Color aColor, Orientation aOrientation, bool aBottomLine)
        {
            DrawGradSimpleInvert(aGrph, aRect, aColor, aOrientation, aBottomLine, false);
        }
        public static void DrawGradVert(Graphics aGrph, Rectangle aRect, Color aColor, Orientation aOrientation, bool aBottomLine)
        {
            DrawGradSimple(aGrph, aRect, aColor, aOrientation, aBottomLine, true);
        }
        public static void DrawGradVertInvert(Graphics aGrph, Rectangle aRect, Color aColor, Orientation aOrientation, bool aBottomLine)
        {
            DrawGradSimpleInvert(aGrph, aRect, aColor, aOrientation, aBottomLine, true);
        }
        /// <summary>
        /// Two-band glass look: the first half of the rectangle goes from 48 lighter to the base
        /// color, and the second half from 8 to 32 darker. Halving uses integer division, so on odd
        /// sizes the second band stops one pixel short of the far edge.
        /// </summary>
        public static void DrawGradGlass(Graphics aGrph, Rectangle aRect, Color aColor, Orientation aOrientation, bool aBottomLine)
        {
            bool vert = aOrientation == Orientation.Vertical;
            LinearGradientMode mode;
            mode = vert ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            Color c1 = AdjustColor(aColor, 48);
            Color c2 = aColor;
            int w = vert ? aRect.Width / 2 : aRect.Width;
            int h = vert ? aRect.Height : aRect.Height / 2;
            Rectangle r = new Rectangle(aRect.Left, aRect.Top, w, h);
            //draw1
            DrawGrad(aGrph, r, c1, c2, mode);
            //rect2
            if (vert) r.Offset(r.Width, 0);
            else r.Offset(0, r.Height);
            //draw2
            c1 = AdjustColor(aColor, -8);
            c2 = AdjustColor(aColor, -32);
            DrawGrad(aGrph, r, c1, c2, mode);
            //sombra inferior
            if (aBottomLine)
                using (Pen p = new Pen(AdjustColor(c2, -Contrast * 3 / 2)))
                {
                    if (vert) aGrph.DrawLine(p, aRect.Right - 1, aRect.Top, aRect.Right - 1, aRect.Bottom - 1);  //derecha
                    else aGrph.DrawLine(p, aRect.Left, aRect.Bottom - 1, aRect.Right - 1, aRect.Bottom - 1);  //abajo
                }
        }
        /// <summary>
        /// Fills aRect, then overlays a 9-pixel white highlight fading from opaque to alpha 63 at
        /// the leading edge, and a 15-pixel white band growing from transparent to alpha 175 near
        /// the trailing edge. A frame with light top and left lines and a faint dark bottom line
        /// completes it; the right line is dark only in vertical orientation.
        /// </summary>
        public static void DrawGradVista(Graphics aGrph, Rectangle aRect, Color aColor, Orientation aOrientation)
        {
            bool vert = aOrientation == Orientation.Vertical;
            Rectangle r = aRect;
            Color c1 = Color.FromArgb(255, Color.White);
            Color c2 = Color.FromArgb(63, Color.White);
            //background
            using (Brush b = new SolidBrush(aColor)) aGrph.FillRectangle(b, aRect);
            //Border
            int d = 9;
            if (vert) r.Width = d;
            else r.Height = d;
            LinearGradientMode mode = vert ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            DrawGrad(aGrph, r, c1, c2, mode);
            c1 = Color.FromArgb(0, Color.White);
            c2 = Color.FromArgb(175, Color.White);
            d = 15;
            if (vert) r = new Rectangle(aRect.Left + aRect.Width - d - 1, aRect.Top, d, aRect.Height);
            else r = new Rectangle(aRect.Left, aRect.Top + aRect.Height - d - 1, aRect.Width, d);
            DrawGrad(aGrph, r, c1, c2, mode);
            c1 = Color.FromArgb(143, Color.White);
            c2 = Color.FromArgb(31, Color.Black);
            //frame
            int l = aRect.Left, r2 = aRect.Right - 1;
            int t = aRect.Top, b2 = aRect.Bottom - 1;
            using (Pen p = new Pen(c1))
            {
                aGrph.DrawLine(p, l, t, r2, t);
                aGrph.DrawLine(p, l, t, l, b2 - 1);
                p.Color = vert ? c2 : c1;
                aGrph.DrawLine(p, r2, t + 1, r2, b2 - 1);
                p.Color = c2;
                aGrph.DrawLine(p, l, b2, r2, b2);
            }
        }
        public static void DrawGradVistaGlass(Graphics aGrph, Rectangle aRect, Color aColor, Orientation aOrientation, bool aBottomLine)
        {
            bool vert = aOrientation == Orientation.Vertical;
            Rectangle r = aRect;
            Color c1, c2;
            //background
            using (Brush b = new SolidBrush(aColor)) aGrph.FillRectangle(b, aRect);
            c1 = Color.FromArgb(192, Color.White);
            c2 = Color.FromArgb(16, Color.White);
            if (vert) r.Width /= 2; else r.Height /= 2;
            LinearGradientMode mode = vert ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            DrawGrad(aGrph, r, c1, c2, mode);
            r.Offset(vert ? r.Width : 0, vert ? 0 : r.Height);
            c1 = Color.FromArgb(96, AdjustColor(aColor, -24));
            c2 = Color.FromArgb(16, AdjustColor(aColor, -24));
            DrawGrad(aGrph, r, c1, c2, mode);
            //Create Border
            using (Pen p = new Pen(AdjustColor(aColor, 24)))
            {
                aGrph.DrawLine(p, aRect.Left, aRect.Top + 1, aRect.Left, aRect.Bottom - 2);
                aGrph.DrawLine(p, aRect.Right - 1, aRect.Top + 1, aRect.Right - 1, aRect.Bottom - 2);
                p.Color = AdjustColor(aColor, 12);
                aGrph.DrawLine(p, aRect.Left, aRect.Bottom - 2, aRect.Right - 1, aRect.Bottom - 2);
                //sombra inferior
                if (aBottomLine)
                {
                    p.Color = AdjustColor(aColor, -Contrast * 3 / 2);
                    if (vert) aGrph.DrawLine(p, aRect.Right - 1, aRect.Top, aRect.Right - 1, aRect.Bottom - 1);  //derecha
                    else aGrph.DrawLine(p, aRect.Left, aRect.Bottom - 1, aRect.Right - 1, aRect.Bottom - 1);  //abajo
                }
            }
        }
        /// <summary>
        /// Outlines a rectangle whose corners are quarter arcs of radius aRadius, added clockwise
        /// from the top-left. The radius should not exceed half the width or height, or the arcs
        /// overlap.
        /// </summary>
        public static void DrawRoundRect(Graphics aGrph, Rectangle aRect, Pen aPen, int aRadius)
        {
            int x = aRect.Left, y = aRect.Top, w = aRect.Width, h = aRect.Height;
            using (GraphicsPath gp = new GraphicsPath())
            {
                int d = aRadius * 2;
                gp.AddArc(x, y, d, d, 180.0f, 90.0f);
                gp.AddArc(x + (w - d), y, d, d, 270.0f, 90.0f);
                gp.AddArc(x + (w - d), y + (h - d), d, d, 360.0f, 90.0f);
                gp.AddArc(x, y + (h - d), d, d, 90.0f, 90.0f);
                gp.CloseFigure();
                aGrph.DrawPath(aPen, gp);
            }
        }
        /// <summary>
        /// Fills a small fixed-size triangle near the center of aRect. Left and right arrows are 4
        /// pixels wide and 8 tall, and up and down arrows are 7 wide and 4 tall. Example: Right in
        /// (0, 0, 16, 16) gives l = 8 and t = (16 - 8) / 2 - 1 = 3, a triangle at (8, 3), (8, 11)
        /// and (12, 7).
        /// </summary>
        public static void DrawXPArrow(Graphics aGrph, Rectangle aRect, Color aColor, ArrowDirection aDirection)
        {
            int l = aRect.Left, t = aRect.Top;
            using (Brush b = new SolidBrush(aColor))
                using (GraphicsPath gp = new GraphicsPath())
                    switch (aDirection)
                    {
                        case ArrowDirection.Right:
                            l = l + aRect.Width / 2;
                            t = t + (aRect.Height - 8) / 2 - 1;
                            gp.AddLine(l, t, l, t + 8);
                            gp.AddLine(l, t + 8, l + 4, t + 4);
                            gp.AddLine(l + 4, t + 4, l, t);
                            gp.CloseFigure();
                            aGrph.FillPath(b, gp);
                            break;
                        case ArrowDirection.Left:
                            l = l + aRect.Width / 2;
                            t = t + (aRect.Height - 8) / 2 - 1;
                            gp.AddLine(l + 4, t, l + 4, t + 8);
                            gp.AddLine(l + 4, t + 8, l, t + 4);
                            gp.AddLine(l, t + 4, l + 4, t);
                            gp.CloseFigure();
                            aGrph.FillPath(b, gp);
                            break;
                        case ArrowDirection.Down:
                            l = l + aRect.Width / 2;
                            t = t + aRect.Height / 2 - 2;
                            gp.AddLine(l - 3, t, l + 4, t);
                            gp.AddLine(l + 4, t, l, t + 4);
                            gp.AddLine(l, t + 4, l - 3, t);
                            gp.CloseFigure();
                            aGrph.FillPath(b, gp);
                            break;
                        case ArrowDirection.Up:
                            l = l + aRect.Width / 2;
                            t = t + aRect.Height / 2 - 2;
                            gp.AddLine(l - 3, t + 4, l + 4, t + 4);
                            gp.AddLine(l + 4, t + 4, l, t);
                            gp.AddLine(l, t, l - 3, t + 4);
                            gp.CloseFigure();
                            aGrph.FillPath(b, gp);
                            break;
                    }
        }
        public static void DrawDoubleArrows(Graphics aGrph, Rectangle aRect, Color aColor, Orientation aOrientation)
        {
            switch (aOrientation)
            {
                case Orientation.Horizontal:
                    // The right arrow is drawn 10 pixels further right, so the pair sits side by
                    // side pointing away from each other.
                    DrawXPArrow(aGrph, aRect, aColor, ArrowDirection.Left);
                    aRect.Offset(10, 0);
                    DrawXPArrow(aGrph, aRect, aColor, ArrowDirection.Right);
                    break;
                case Orientation.Vertical:
                    break;
            }
        }
        /// <summary>
        /// Draws a 3-pixel-thick check mark centered in aRect by repeating its two strokes three
        /// times, one pixel higher each time. Example: in (0, 0, 16, 16), l and t are both 7, and
        /// the first strokes run (7, 11) to (5, 9) and (7, 11) to (11, 7).
        /// </summary>
        public static void DrawXPCheck(Graphics aGrph, Rectangle aRect, Color aColor)
        {
            int d = 9, x2 = 3;
            int l = aRect.Left + (aRect.Width - d) / 2 + x2 + 1;
            int t = aRect.Top + (aRect.Height - d) / 2 + x2 + 1;
            Pen pen = new Pen(aColor);
            try
            {
                for (int i = 0; i < x2; i++)
                {
                    aGrph.DrawLine(pen, l, t + 4 - i, l - 2, t + 2 - i);
                    aGrph.DrawLine(pen, l, t + 4 - i, l + 4, t - i);
                }
            }
            finally
            { if (pen != null) pen.Dispose(); }
        }
        /// <summary>
        /// Draws a 6-row bullet whose top and bottom rows are one pixel shorter on each side, so
        /// the square looks rounded.
        /// </summary>
        public static void DrawXPBullet(Graphics aGrph, Rectangle aRect, Color aColor)
        {
            int d = 5;
            int l = aRect.Left + (aRect.Width - d) / 2;
            int t = aRect.Top + (aRect.Height - d) / 2;

            using (Pen p = new Pen(aColor))
            {
                aGrph.DrawLine(p, l + 1, t, l + d - 1, t);       //#___
                for(int i = 0; i < d - 1; i++)
                    aGrph.DrawLine(p, l, t + 1 + i, l + d, t + 1 + i); //#___ (desde #+ a "+d")
                aGrph.DrawLine(p, l + 1, t + d, l + d - 1, t + d);   //#___
            }
        }
        /// <summary>
        /// Draws an X from three parallel diagonal pairs, each one pixel further left, which makes
        /// the strokes about 3 pixels thick.
        /// </summary>
        public static void DrawXPCross(Graphics aGrph, Rectangle aRect, Color aColor)
        {
            int d = 8;
            int l = aRect.Left + (aRect.Width - d) / 2 + 1;
            int t = aRect.Top + (aRect.Height - d) / 2;

            using (Pen p = new Pen(aColor))
            {
                for (int i = 0; i < 3; i++)
                {
                    aGrph.DrawLine(p, l - i, t, l + d - i, t + d);  //d=8
                    aGrph.DrawLine(p, l + d - i, t, l - i, t + d);  //d=8
                }
            }
        }
        /// <summary>
        /// Paints a toolbar button inside aRect inset by one pixel. The face is a faint gradient,
        /// 16 darker when pressed (SunkenOuter). Top and left lines are lighter for RaisedInner and
        /// darker otherwise. A dark outer rectangle sits on the original, uninset bounds.
        /// </summary>
        public static void DrawXPToolButton(Graphics aGrph, Rectangle aRect, Border3DStyle aBorder, Color aColor, Orientation aOrientation)
        {

            //face
            Color c1 = AdjustColor(aColor, -8);
            Color c2 = AdjustColor(aColor, 8);
            if (aBorder == Border3DStyle.SunkenOuter)
            {
                c1 = AdjustColor(c1, -16);
                c2 = AdjustColor(c2, -16);
            }
            LinearGradientMode mode = aOrientation == Orientation.Vertical ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            aRect.Inflate(-1, -1);
            using (LinearGradientBrush bg = new LinearGradientBrush(aRect, c1, c2, mode))
            {
               bg.WrapMode = WrapMode.TileFlipXY;
               aGrph.FillRectangle(bg, aRect);
            }

            //border superior
            Color clr = aBorder == Border3DStyle.RaisedInner ? AdjustColor(aColor, 24) : AdjustColor(aColor, -40);
            using (Pen pen = new Pen(clr))
            {
                aGrph.DrawLine(pen, aRect.Left, aRect.Top, aRect.Right - 1, aRect.Top);
                aGrph.DrawLine(pen, aRect.Left, aRect.Top, aRect.Left, aRect.Bottom - 1);
            }

            //border externo
            Rectangle r = new Rectangle(aRect.Left - 1, aRect.Top - 1, aRect.Width + 1, aRect.Height + 1);
            using (Pen pen = new Pen(AdjustColor(aColor, -64)))
                aGrph.DrawRectangle(pen, r);
        }
        /// <summary>
        /// Draws a 9-pixel antialiased circle with a diagonal slash centered in aRect, then
        /// restores the caller's smoothing mode even if drawing throws.
        /// </summary>
        public static void DrawDisabledCircle(Graphics aGrph, Rectangle aRect, Color aColor)
        {
            SmoothingMode m = aGrph.SmoothingMode;
            try
            {
                aGrph.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen p = new Pen(aColor))
                {
                    int mx = 9;
                    float cx = aRect.Left + aRect.Width / 2f, cy = aRect.Top + aRect.Height / 2f;
                    aGrph.DrawEllipse(p, cx - mx / 2f, cy - mx / 2f, mx, mx);
                    aGrph.DrawLine(p, cx - mx / 3f, cy - mx / 3f, cx + mx / 3f, cy + mx / 3f);
                }
            }
            finally
            { aGrph.SmoothingMode = m; }
        }

        /// <summary>
        /// A 3x3 framed dot filled 30 lighter than aColor; aInverted swaps the light and dark frame
        /// edges so the dot looks pressed instead of raised.
        /// </summary>
        static void GripDot(Graphics aGrph, int x, int y, Color aColor, bool aInverted)
        {
            Color cl = AdjustColor(aColor, aInverted ? 24 : -48);
            Color ch = AdjustColor(aColor, aInverted ? -48 : 24);
            Color fill = AdjustColor(aColor, 30);
            DrawFrame(aGrph, new Rectangle(x, y, 3, 3), cl, ch, fill, 1);
        }
        
        /// <summary>
        /// Draws a resize grip of six dots in a triangle at aRect's bottom-right. Column row sits
        /// at x = Right - 13 + row * 4 and holds row + 1 dots stacked upward from Bottom - 5, so
        /// the rightmost column is the tallest.
        /// </summary>
        public static void DrawXPGrip(Graphics aGrph, Rectangle aRect, Color aColor, bool aInverted)
        {
            int mx = 3;  //origin
            for (int row = 0; row < mx; row++)
            {
                for (int i = 0; i < row + 1; i++)
                {
                    int x = aRect.Right - ((3 * mx) + 4) + (row * 4);
                    int y = aRect.Bottom - 5 - (i * 4);
                    GripDot(aGrph, x, y, aColor, aInverted);
                }
            }
        }
        /// <summary>
        /// Fills a right-angled triangle one row at a time: row c is Height - c pixels wide, going
        /// up from Top when aUp is set and down otherwise. A row in aBackColor, one pixel wider, is
        /// then drawn just outside the base. Example: height 4 with aUp gives widths 4, 3, 2 and 1
        /// at Top through Top-3, plus a 5-pixel background row at Top+1.
        /// </summary>
        public static void DrawTriangleMark(Graphics aGrph, Rectangle aRect, bool aUp, Color aForeColor, Color aBackColor)
        {
            using (SolidBrush b = new SolidBrush(aForeColor))
            {
                for (int c = 0; c < aRect.Height; c++)
                    aGrph.FillRectangle(b, aRect.Left, aRect.Top + (aUp ? -c : c), aRect.Height - c, 1);
                b.Color = aBackColor;  //seteo adicional
                aGrph.FillRectangle(b, aRect.Left, aRect.Top + (aUp ? +1 : -1), aRect.Height + 1, 1);
            }
        }
        /// <summary>
        /// Fills a circular dot of diameter aSize around aCenter. With aBorder, a halo 2 pixels
        /// larger on each side is drawn first with alpha reduced by 192 but never below 10, so
        /// alpha 255 gives 63. The brush is changed temporarily and its original color is restored
        /// before return.
        /// </summary>
        public static void DrawDot(Graphics aGrph, PointF aCenter, SolidBrush aBrush, int aSize, bool aBorder)
        {
            Color c = aBrush.Color;
            RectangleF er = new RectangleF(aCenter.X - aSize / 2f, aCenter.Y - aSize / 2f, aSize, aSize);
            if (aBorder)
            {
                int a = aBrush.Color.A - 192; if (a < 10) a = 10;
                aBrush.Color = Color.FromArgb(a, c);
                er.Inflate(2, 2);
                aGrph.FillEllipse(aBrush, er);
                er.Inflate(-2, -2);
            }
            aBrush.Color = c;
            aGrph.FillEllipse(aBrush, er);
        }
        /// <summary>
        /// Fades a band at the dialog top from a tinted color to fully transparent. Raised uses a
        /// 6-pixel band Contrast lighter; Sunken uses a 12-pixel band starting one pixel lower,
        /// Contrast darker, and draws nothing when OSInfo.IsEight is set. Other types fade over the
        /// whole rectangle with the color unchanged.
        /// </summary>
        public static void DrawDlgTop(Graphics aGrph, Rectangle aRect, DlgTopTypes aType, Color aColor)
        {
            Rectangle r = aRect;
            Color c = aColor;
            switch (aType)
            {
                case DlgTopTypes.Raised:
                    r.Height = 6;
                    c = AdjustColor(c, Contrast);
                    break;
                case DlgTopTypes.Sunken:
                    if (OSInfo.IsEight) return; //no funciona en win8
                    r.Y += 1;
                    r.Height = 12;
                    c = AdjustColor(c, -Contrast);
                    break;
            }
            DrawGrad(aGrph, r, c, Color.FromArgb(0, c), LinearGradientMode.Vertical);
        }
        public static void DrawLogoCorner(Graphics aGrph, Rectangle aRect)
        {
            // The image is placed so roughly its right half lies past aRect's right edge and its
            // top half above the surface's top; the vertical position uses 0, not aRect.Top.
            using (Image img = Resources.img_big_mask)
                DrawImage(img, aGrph, aRect.Right - img.Width / 2 - 6, -img.Height / 2 + 3);
        }
        public static void DrawDlgTitle(Graphics aGrph, Rectangle aRect, Image aIcon, Font aFont, string aText)
        {

            //icono si aIcon no es null
            if (aIcon != null) DrawImage(aIcon, aGrph, aRect.Left - aIcon.Width - DlgMargin, aRect.Top);

            //ajustar texto e dibujar
            if (!String.IsNullOrEmpty(aText))
            {
                // Single line, no '&' mnemonic processing and no padding; titles too long for
                // aRect end with an ellipsis.
                TextFormatFlags form = TextFormatFlags.EndEllipsis
                                        | TextFormatFlags.NoPrefix
                                        | TextFormatFlags.SingleLine
                                        | TextFormatFlags.NoPadding;  //sin margenes
                TextRenderer.DrawText(aGrph, aText, aFont, aRect, DlgTitleColor, Color.Transparent, form);

            }

        }

        /// <summary>
        /// Paints the dividing line and fading bands at the top of a button panel. An empty
        /// rectangle returns at once, before any pen is made.
        /// </summary>
        public static void DrawBtnPanelShadow(Graphics aGrph, Rectangle aRect, Color aColor)
        {
            if (aRect.Width <= 0 || aRect.Height <= 0) return;
            // Color equality includes known-color identity, so this matches only the
            // SystemColors.Control value itself. That case uses the theme's dark control color,
            // and any other color is darkened by 64.
            Color c = aColor == SystemColors.Control ? SystemColors.ControlDark : AdjustColor(aColor, -64);
            using (Pen p = new Pen(c))
            {
                c = aColor;
                aGrph.DrawLine(p, aRect.Left, aRect.Top, aRect.Right, aRect.Top);    //border
                for (int i = 1; i <= 3; i++)
                {
                    // Three lines under the border, darkened by 24, 16 and 8, fade the shadow out
                    // downward.
                    p.Color = AdjustColor(c, -((4 - i) * 8));
                    aGrph.DrawLine(p, aRect.Left, aRect.Top + i, aRect.Right - 1, aRect.Top + i);
                    if (WinStyles.Enabled && !OSInfo.IsEight)  //no posee el segundo doble borde
                    {
                        p.Color = AdjustColor(c, -i * 7);
                        // When drawn, the bottom bands darken by 7, 14 and 21 toward the panel's
                        // lower edge.
                        aGrph.DrawLine(p, aRect.Left, aRect.Bottom - 4 + i, aRect.Right - 1, aRect.Bottom - 4 + i);  //shadow
                    }
                }
            }
        }
        public static void DrawLogoStrip(Graphics aGrph, Rectangle aRect, Font aFont, Image aImgLogo, bool aTextInfo)
        {
            // The strip is painted as two mirrored halves, light blue to white and back, each with
            // a darker one-pixel line along the bottom; the halves overlap by one pixel to avoid a
            // seam.
            Rectangle r = new Rectangle(0, 0, aRect.Width / 2 + 1, aRect.Height);
            Rectangle s = new Rectangle(0, aRect.Height - 1, aRect.Width / 2 + 1, 1);

            Color c1 = Color.FromArgb(160, 200, 255), c2 = Color.White;
            Color s1 = AdjustColor(c1, -24), s2 = AdjustColor(c1, -56);

            DrawGrad(aGrph, r, c1, c2, LinearGradientMode.Horizontal);
            DrawGrad(aGrph, s, s1, s2, LinearGradientMode.Horizontal);

            r.X = s.X = aRect.Width / 2;
            DrawGrad(aGrph, r, c2, c1, LinearGradientMode.Horizontal);
            DrawGrad(aGrph, s, s2, s1, LinearGradientMode.Horizontal);
            
            //logo
            int t = (aRect.Height - aImgLogo.Height) / 2;
            int l = (aRect.Width - aImgLogo.Width) / 2;
            // The logo is centered in the strip, measured from (0, 0) rather than aRect's
            // position.
            DrawImage(aImgLogo, aGrph, l, t);

            //nombre producto y version
            if (aTextInfo)
            {
                // Title and version are drawn at the bottom-left and bottom-right corners, 6
                // pixels in from the edges.
                aRect.Inflate(-6, -6);
                TextFormatFlags form = TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding; //sin margenes
                TextRenderer.DrawText(aGrph, AppInfo.Title, aFont, aRect, SystemColors.WindowText, Color.Transparent, form | TextFormatFlags.Bottom);
                TextRenderer.DrawText(aGrph, string.Format("Version: {0}", AppInfo.Version), aFont, aRect, SystemColors.WindowText, Color.Transparent, form | TextFormatFlags.Right | TextFormatFlags.Bottom);
            }
        }
        /// <summary>
        /// Draws the image at its own pixel size at (x, y) with high-quality compositing, then
        /// restores the caller's setting.
        /// </summary>
        public static void DrawImage(Image aImg, Graphics aGrph, int x, int y)
        {
            CompositingQuality c = aGrph.CompositingQuality;
            aGrph.CompositingQuality = CompositingQuality.HighQuality;
            try
            {
                aGrph.DrawImage(aImg, new Rectangle(x, y, aImg.Width, aImg.Height));
            }
            finally
            { aGrph.CompositingQuality = c; }
        }
        /// <summary>
        /// Scales the image to fill aRect with the same compositing switch and restore.
        /// </summary>
        public static void DrawImage(Image aImg, Graphics aGrph, Rectangle aRect)
        {
            CompositingQuality c = aGrph.CompositingQuality;
            aGrph.CompositingQuality = CompositingQuality.HighQuality;
            try
            { aGrph.DrawImage(aImg, aRect); }
            finally
            { aGrph.CompositingQuality = c; }
        }
        public static void DrawShadowText(Graphics aGrph, Rectangle aRect, string aText, Font aFont, Color aTextColor, TextFormatFlags aTextFormat)
        {
            // The shadow copy is drawn one pixel down and right in translucent black, then the
            // rectangle is moved back for the text on top.
            aRect.Offset(1, 1);
            TextRenderer.DrawText(aGrph, aText, aFont, aRect, Color.FromArgb(96, 0, 0, 0), Color.Transparent, aTextFormat);
            aRect.Offset(-1, -1);
            TextRenderer.DrawText(aGrph, aText, aFont, aRect, aTextColor, Color.Transparent, aTextFormat);
        }
        /// <summary>
        /// Three passes build the emboss: a highlight Contrast lighter at (-1, -1), a shadow
        /// Contrast*3 darker at (+1, +1), then the text itself at the original position, darkened
        /// slightly by Contrast/8. The later passes cover the earlier ones.
        /// </summary>
        public static void DrawEmbossText(Graphics aGrph, Rectangle aRect, string aText, Font aFont, Color aTextColor, TextFormatFlags aTextFormat)
        {
            aRect.Offset(-1, -1);
            TextRenderer.DrawText(aGrph, aText, aFont, aRect, AdjustColor(aTextColor, Contrast), Color.Transparent, aTextFormat);
            aRect.Offset(2, 2);
            TextRenderer.DrawText(aGrph, aText, aFont, aRect, AdjustColor(aTextColor, -Contrast * 3), Color.Transparent, aTextFormat);
            aRect.Offset(-1, -1);
            TextRenderer.DrawText(aGrph, aText, aFont, aRect, AdjustColor(aTextColor, -Contrast / 8), Color.Transparent, aTextFormat);
        }
        // Collapsed list
        public static void CollapsedListUpdate(ArrayList aCollapsedList, object aUniqueId, string aCategory, bool aExpanded)
        {
            if (enableCollapsedUpdate)  //solo si esta seteado actualizar lista
            {
                CollapsedInfo info = new CollapsedInfo(aUniqueId, aCategory);
                if (aExpanded && aCollapsedList.Contains(info)) aCollapsedList.Remove(info);
                if (!aExpanded && !aCollapsedList.Contains(info)) aCollapsedList.Add(info);
            }
        }
        /// <summary>
        /// Same Equals-based lookup; it is not affected by EnableCollapsedUpdate.
        /// </summary>
        public static bool CollapsedListContains(ArrayList aCollapsedList, object aUniqueId, string aCategory)
        {
            CollapsedInfo info = new CollapsedInfo(aUniqueId, aCategory);
            return aCollapsedList.Contains(info);
        }
        /// <summary>
        /// Removes every entry for an id whatever its category. A null id matches entries whose
        /// UniqueId is null.
        /// </summary>
        public static void CollapsedListRemoveId(ArrayList aCollapsedList, object aUniqueId)
        {
            // Walking backwards keeps indices of unvisited entries valid after RemoveAt shifts
            // later items down.
            for (int c = aCollapsedList.Count - 1; c >= 0; c--)
            {
                CollapsedInfo f = (CollapsedInfo)aCollapsedList[c];
                bool b = f.UniqueId == null ? aUniqueId == null : f.UniqueId.Equals(aUniqueId);
                if (b) aCollapsedList.RemoveAt(c);  //elimina elemento de lista con una categoria determinada
            }
        }
        // Spaces LAB-RGB (http://www.easyrgb.com/math.php?MATH=M2#text2)
        public static void RGBToXYZ(double R, double G, double B, out double X, out double Y, out double Z)
        {
            //converts R[0-255], G[0-255], B[0-255] to X[0-100], Y[0-100], Z[0-100]
            X = 0.478 * R + 0.299 * G + 0.175 * B;
            Y = 0.263 * R + 0.655 * G + 0.081 * B;
            Z = 0.020 * R + 0.160 * G + 0.908 * B;
        }
        public static void XYZToRGB(double X, double Y, double Z, out double R, out double G, out double B)
        {
            //converts X[0-100], Y[0-100], Z[0-100] to R[0-255], G[0-255], B[0-255]
            R = (2.739 * X - 1.143 * Y - 0.424 * Z) * 255.0 / 100.0;
            G = (-1.119 * X + 2.029 * Y + 0.033 * Z) * 255.0 / 100.0;
            B = (0.138 * X - 0.333 * Y + 1.105 * Z) * 255.0 / 100.0;
            // Results are capped at 255; values below 0 are returned as computed.
            if (R > 255) R = 255;
            if (G > 255) G = 255;
            if (B > 255) B = 255;
        }
        /// <summary>
        /// Raises N to Exp only for N in the open range 1e-10 to 1e30. Other values, including zero
        /// and negatives, are returned unchanged. Example: Root(1.0 / 3.0, 8) gives 2, and Root(1.0
        /// / 3.0, -8) gives -8.
        /// </summary>
        public static double Root(double Exp, double N)
        {
            double result = N;
            if (N > 1e-10 && N < 1e30) try { return Math.Pow(N, Exp); } catch { }
            return result;
        }
        public static double Hypot(double X, double Y)
        {
            double result = 0.0;
            // Zero for the origin, otherwise the Euclidean length computed directly, so extreme
            // inputs can overflow to infinity.
            if (X != 0.0 || Y != 0.0) result = Math.Sqrt(X * X + Y * Y);
            return result;
        }
        public static double Sqr(double X)
        {
            return X * X;
        }
        public static void RGBToLab(double R, double G, double B, out double L, out double a, out double b)
        {
            //converts R[0-255], G[0-255], B[0-255] to L[0-100], a[-100,+100], b[-100,+100]
            double X, Y, Z;

            //Constants de Iluminacion
            double Xn = 96.05, Yn = 100.00, Zn = 118.0;

            // XYZ comes back on a 0-255 scale and the division by 2.55 moves it to 0-100. For
            // white this gives Y about 99.9, and L = 116 * cbrt(0.999) - 16, about 99.96.
            RGBToXYZ(R, G, B, out X, out Y, out Z);  //get X, Y, Z
            X /= 2.55; Y /= 2.55; Z /= 2.55;
            L = 116 * Root(1.0 / 3.0, (Y / Yn)) - 16;
            a = 500 * (Root(1.0 / 3.0, (X / Xn)) - Root(1.0 / 3.0, (Y / Yn)));
            b = 200 * (Root(1.0 / 3.0, (Y / Yn)) - Root(1.0 / 3.0, (Z / Zn)));
        }
        public static void LabToRGB(double L, double a, double b, out double R, out double G, out double B)
        {
            //converts L[0-100], a[-100,+100], b[-100,+100] to R[0-255], G[0-255], B[0-255]
            double X, Y, Z;

            //Constants de Iluminacion
            double Xn = 96.05, Yn = 100.00, Zn = 118.0;

            // fy, fx and fz invert RGBToLab's cube-root terms. Example: L = 100 with a = b = 0
            // gives fy = fx = fz = 1, so XYZ equals the illuminant constants, and R works out to
            // about 252.
            double fy = (L + 16) / 116, fx = fy + a / 500, fz = fy - b / 200;
            // Root with exponent 3 cubes its argument, undoing the cube roots of RGBToLab;
            // fractions at or below 1e-10, including negatives, are passed through uncubed.
            X = Xn * (Root(3, fx));
            Y = Yn * (Root(3, fy));
            Z = Zn * (Root(3, fz));
            XYZToRGB(X, Y, Z, out R, out G, out B);
        }
        public static SBGR LabToSBGR(double L, double a, double b)
        {
            SBGR c = new SBGR();
            // The out arguments write straight into the new SBGR's R, G and B, which requires
            // those to be double fields.
            LabToRGB(L, a, b, out c.R, out c.G, out c.B);
            return c;
        }
        public static int LabToCol(double L, double a, double b)
        {
            double r, g, blue;
            LabToRGB(L, a, b, out r, out g, out blue);
            // Packs red into the low byte, green into the next and blue into the third; each
            // channel is truncated toward zero before shifting.
            return (int)(r) + (int)(g) * 256 + (int)(blue) * 65536;
        }
        /// <summary>
        /// Scales each of the three low bytes of a packed color by K, clamped to 0..1, and
        /// truncates each product; the top byte is dropped. Example: with K = 0.5, bytes 255, 128
        /// and 64 (high to low) become 127, 64 and 32.
        /// </summary>
        public static int Gamma(int V, double K)
        {
            if (K < 0.0) K = 0.0;
            if (K > 1.0) K = 1.0;
            return (int)((V & 0xFF) * K) + 0x100 * (int)(((V >> 8) & 0xFF) * K) + 0x10000 * (int)(((V >> 16) & 0xFF) * K);
        }
        public static void CreateDebugLog()
        {
            //creado para debug
        }
        public static void AddDebugMsg(string aText)
        {
            //usado para debug
        }
    }
}
