/*
 * Checks a license file against a machine identifier and keeps the resulting status, feature flags
 * and last valid date in static fields. CheckFull builds the identifier on first use, loads the
 * file, decrypts and verifies it through CheckLicenseCode, then lets CheckDate decide between
 * Active, Expired and PreviewEnd. A code is a hex string whose first byte is a key, followed by an
 * MD5 hash and a hex-encoded parameter string of four '|' fields, all hidden by a rolling XOR. The
 * Info properties and GetUIDPart format these fields for display, returning "n/a" when the status
 * is Invalid.
 */
using System;
using System.Globalization;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Selsanix
{
    public static class Licensing
    {
        
        #region private
        
        static string licenseFileName = "license.alc";
        /// <summary>
        /// Sentinel for an unknown date; StrToDate returns it for unparsable input and GetToday
        /// ignores wdr while it still holds it.
        /// </summary>
        static DateTime dateMissing = new DateTime(1990, 1, 1);
        static bool preview = false;
        static DateTime datePreviewEnd = new DateTime(2014, 9, 1);
        static string na = "n/a";
        static string uid = null; // machine UID
        static DateTime lastDate = dateMissing;
        /// <summary>
        /// Flag00 means no features; DemoMode is true while flags equal it.
        /// </summary>
        static LicenseFlags flags = LicenseFlags.Flag00;
        static LicenseStatus status = LicenseStatus.Invalid;
        /// <summary>
        /// Last write time of bootstat.dat, set once by the static constructor.
        /// </summary>
        static DateTime wdr = dateMissing;

        public static LicenseStatus Status { get { return status; } set { status = value; } }
        public static bool DemoMode { get { return flags == LicenseFlags.Flag00; } }
        public static bool IsPreview { get { return preview; } }
        public static DateTime WDR { get { return wdr; } }
        public static string MachineUID { get { return uid; } }
        public static string HDDSerial { get { return GetUIDPart(UIDParts.HDD); } }
        public static string CPUSerial { get { return GetUIDPart(UIDParts.CPU); } }
        public static string UserName { get { return GetUIDPart(UIDParts.USR); } }
        public static DateTime LastDate { get { return lastDate; } }
        public static string LastDateInfo { get { return GetLastDateInfo(); } }
        public static string PreviewEndInfo { get { return GetPreviewEndInfo(); } }
        public static LicenseFlags Flags { get { return flags; } }
        public static string FlagsInfo { get { return GetFlagsInfo(); } }

        #endregion

        static Licensing()
        {
            string sys = Environment.GetFolderPath(Environment.SpecialFolder.System);
            if (string.IsNullOrEmpty(sys)) return;
            // The file sits in the parent of the system folder; if it is absent wdr stays at the
            // sentinel.
            string file = Path.Combine(Path.GetDirectoryName(sys), @"bootstat.dat");
            if (File.Exists(file)) wdr = File.GetLastWriteTime(file);
        }

        /// <summary>
        /// Resets status to Invalid first, so any failure in loading or checking leaves Invalid
        /// while lastDate and flags keep their previous values. Field 1 of the parameter string is
        /// the last date and field 2 is the flags number.
        /// </summary>
        public static LicenseStatus CheckFull()
        {
            status = LicenseStatus.Invalid;
            if (string.IsNullOrEmpty(uid)) UpdateMachineInfo();
            string code;
            if (LoadLicense(out code))
            {
                LicenseParts lp;
                string err = CheckLicenseCode(true, ref code, true, out lp);
                if (string.IsNullOrEmpty(err))
                {
                    lastDate = StrToDate(lp.Params[1]);
                    flags = (LicenseFlags)Convert.ToUInt32(lp.Params[2]);
                    CheckDate();
                }
            }
            return status;
        }

        /// <summary>
        /// Passes aCheckUid false, so the hash is not compared against the machine identifier, yet
        /// the four-field check still applies; status and lastDate are not changed.
        /// </summary>
        public static void PreloadFlags()
        {
            string code;
            if (LoadLicense(out code))
            {
                LicenseParts lp;
                string err = CheckLicenseCode(false, ref code, true, out lp);
                if (string.IsNullOrEmpty(err))
                {
                    flags = (LicenseFlags)Convert.ToUInt32(lp.Params[2]);
                }
            }
        }

        public static void ForceEmpty()
        {
            flags = LicenseFlags.Flag00;
        }

        /// <summary>
        /// All flag bits set, which GetFlagsInfo reports as "Full"; the last date is set far in the
        /// future.
        /// </summary>
        public static void ForceFull()
        {
            flags = (LicenseFlags)UInt32.MaxValue;
            lastDate = new DateTime(2050, 1, 1);
        }

        public static bool Remove()
        {
            try
            {
                string file = Path.Combine(AppInfo.PathConfig, licenseFileName);
                // A missing file is reported through the same error dialog as a failed delete.
                if (!File.Exists(file)) throw (new Exception("License file does not exist."));
                File.Delete(file);
                return true;
            }
            catch (Exception ex)
            {
                DlgMsg.Error("License Error", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The preview end is tested before expiry, so a preview past its end reports PreviewEnd
        /// even when the last date has also passed. A last date at or past the year cutoff in the
        /// test never expires.
        /// </summary>
        public static void CheckDate()
        {
            DateTime today = GetToday();
            if (preview && today > datePreviewEnd)
            {
                status = LicenseStatus.PreviewEnd;
                return;
            }
            if (lastDate.Year < 2100 && today > lastDate)
            {
                status = LicenseStatus.Expired;
                return;
            }
            status = LicenseStatus.Active;
        }

        public static void CheckDaysLeft(int aFromDaysLeft, out bool aSkipNextTime)
        {
            aSkipNextTime = false;
            TimeSpan diff = lastDate - GetToday();
            // TimeSpan.Days truncates toward zero, so 3.9 days left counts as 3; an already passed
            // date gives zero or a negative number and also shows the warning.
            if (diff.Days <= aFromDaysLeft)
            {
                System.Threading.Thread.Sleep(250); // improves icon drawing
                string txt = string.Format("Your license is about to expire, you have {0} day{1} left.", diff.Days, diff.Days == 1 ? string.Empty : "s");
                txt += Environment.NewLine + "Please contact your vendor in order to prolong or change the license.";
                DlgMsg.Show(DlgMsg.DlgTypes.Warning, MessageBoxButtons.OK, AppInfo.Name, "License Ending", txt, out aSkipNextTime);
            }
        }

        public static bool CopyMachineCode()
        {
            bool res = true;
            try
            {
                Random r = new Random();
                // The salt becomes the first byte of the encrypted text, which XorCrypt uses as
                // its key and leaves readable.
                string salt = string.Format("{0:X2}", r.Next(8, 248)); // salt can't be 0 or 255 because of crypt
                string hex = TextToHex(uid);
                Clipboard.SetText(Encrypt(salt + hex));
            }
            catch (Exception ex)
            {
                DlgMsg.Error("Cannot Copy Data", ex.Message);
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Returns null on success or the first error text. With aReload false the code is only
        /// cleaned and character-checked before it is saved, and CheckFull is not run.
        /// </summary>
        public static string UpdateLicense(string aCode, bool aReload)
        {
            //		WARNING: License code format is very specific and any update (IE. adding a new parameter)
            //		to the Custom License Generator must be also placed here.
            LicenseParts lp;
            string err = CheckLicenseCode(true, ref aCode, aReload, out lp);
            if (!string.IsNullOrEmpty(err)) return err;
            // CheckFull runs only when saving succeeded and aReload is set.
            if (SaveLicense(aCode)) if (aReload) CheckFull();
            return err;
        }

        #region Tools

        /// <summary>
        /// If wdr is more than seven days ahead of the system date, that timestamp is used as
        /// today. A system date set back 10 days behind wdr therefore yields wdr, while 5 days
        /// behind keeps the system date.
        /// </summary>
        private static DateTime GetToday()
        {
            DateTime res = DateTime.Today;
            if (wdr != dateMissing && wdr > res)
                if ((wdr - res).Days > 7) res = wdr;
            return res;
        }

        /// <summary>
        /// Shows "n/a" unless the status is Active or Expired; an active license past the year
        /// cutoff shows "Unlimited".
        /// </summary>
        private static string GetLastDateInfo()
        {
            string res = na;
            switch (status)
            {
                case LicenseStatus.Active:
                    if (lastDate.Year >= 2100)
                        res = "Unlimited";
                    else
                    {
                        TimeSpan diff = lastDate - GetToday();
                        res = string.Format("{0} ({1} day{2} left)",
                            lastDate.ToShortDateString(), diff.Days, diff.Days == 1 ? string.Empty : "s");
                    }
                    break;

                case LicenseStatus.Expired:
                    res = string.Format("{0}", lastDate.ToShortDateString());
                    break;
            }
            return res;
        }

        private static string GetPreviewEndInfo()
        {
            TimeSpan diff = datePreviewEnd - GetToday();
            return string.Format("{0} ({1} day{2} left)",
                datePreviewEnd.ToShortDateString(), diff.Days, diff.Days == 1 ? string.Empty : "s");
        }

        /// <summary>
        /// Known bit patterns map to names (0, 3, 15, 63 and all bits); any other value is
        /// "Custom". An expired license gets a suffix.
        /// </summary>
        private static string GetFlagsInfo()
        {
            if (status == LicenseStatus.Invalid) return na;
            string res = "Custom";
            switch ((uint)flags)
            {
                case 0: res = "Empty"; break;
                case 3: res = "Basic"; break;
                case 15: res = "Standard"; break;
                case 63: res = "Advanced"; break;
                case UInt32.MaxValue: res = "Full"; break;
            }
            if (status == LicenseStatus.Expired) res += " (expired)";
            return res;
        }

        /// <summary>
        /// True when any bit of aFlag is set, so a combined mask matches if just one of its bits is
        /// licensed.
        /// </summary>
        public static bool HasFlag(LicenseFlags aFlag)
        {
            return (flags & aFlag) != 0;
        }

        #endregion

        #region Licencing

        private struct LicenseParts
        {
            public string Key; // 2 Ch
            public string Hash; // MD5 (Hash) 32 Ch
            public string ParamStr; // ParamStr as string
            public string[] Params; // PC SN|Last Date|Flags|User Name
        }

        /// <summary>
        /// Cleans aCode in place (newlines removed, trimmed) once its characters pass, and returns
        /// null when valid. With aDecrypt false only the characters are checked. The decrypted text
        /// needs at least 34 hex digits: 2 for the key and 32 for the hash, and the rest decodes to
        /// the parameter string. The hash must equal the MD5 of the uppercased machine identifier
        /// followed by that string, and the string must split into exactly four non-empty fields.
        /// </summary>
        private static string CheckLicenseCode(bool aCheckUid, ref string aCode, bool aDecrypt, out LicenseParts aParts)
        {
            aParts = new LicenseParts();
            if (aCheckUid && string.IsNullOrEmpty(uid)) return "Invalid machine identifier, licensing is not available.";
            string invResult = "The license code is not valid.";
            if (string.IsNullOrEmpty(aCode)) return invResult;
            string code = aCode.Replace(Environment.NewLine, string.Empty).Trim();
            if (!CodeIsValid(code)) return "The license code contains invalid characters.";
            aCode = code;
            if (aDecrypt)
            {
                //	aByte[0] = KEY
                //	aByte[] from [0] to [hash.length] = HASH
                //	aByte[] from [hash.length + 1] to [end] = PARAM STRING -> PC SN|Last Date|Flags|User Name
                if (code.Length % 2 > 0) return invResult;
                code = Decrypt(code);
                if (code.Length < 34) return invResult;
                aParts.Key = code.Substring(0, 2);
                aParts.Hash = code.Substring(2, 32);
                aParts.ParamStr = HexToText(code.Substring(34, code.Length - 34));
                if (aCheckUid && aParts.Hash != GetHash(uid.ToUpper(CultureInfo.InvariantCulture) + aParts.ParamStr)) return invResult;
                aParts.Params = aParts.ParamStr.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (aParts.Params.Length != 4) return invResult;
            }
            return null;
        }

        /// <summary>
        /// Returns false both when the file is missing and when reading fails; only the second case
        /// shows an error.
        /// </summary>
        private static bool LoadLicense(out string aCode)
        {
            aCode = null;
            string file = Path.Combine(AppInfo.PathConfig, licenseFileName);
            if (!File.Exists(file)) return false;
            bool res = true;
            StreamReader sr = new StreamReader(file);
            try
            {
                aCode = sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                DlgMsg.Error("Error Loading License", ex.Message);
                res = false;
            }
            finally { sr.Dispose(); }
            return res;
        }

        private static bool SaveLicense(string aCode)
        {
            bool res = true;
            string file = Path.Combine(AppInfo.PathConfig, licenseFileName);
            StreamWriter sw = new StreamWriter(file);
            try
            {
                sw.Write(aCode);
            }
            catch (Exception ex)
            {
                res = false;
                DlgMsg.Error("Error Updating License", ex.Message);
            }
            finally { sw.Dispose(); }
            return res;
        }

        //------ Tools --------------------------------------------------

        private static string DateToStr(DateTime aDate)
        {
            // Eight digits, year then month then day, the layout StrToDate parses.
            return string.Format("{0:0000}{1:00}{2:00}", aDate.Year, aDate.Month, aDate.Day);
        }

        /// <summary>
        /// Input that is not eight characters long, or that holds a non-number or an impossible
        /// day, yields the sentinel date, which CheckDate then treats as already passed.
        /// </summary>
        private static DateTime StrToDate(string aDate)
        {
            DateTime res = dateMissing;
            if (aDate.Length == 8)
                try
                {
                    int y = Convert.ToInt32(aDate.Substring(0, 4));
                    int m = Convert.ToInt32(aDate.Substring(4, 2));
                    int d = Convert.ToInt32(aDate.Substring(6, 2));
                    res = new DateTime(y, m, d);
                }
                catch
                { }
            return res;
        }

        //------ Machine specific info ---------------------------------
        private static void UpdateMachineInfo()
        {
            // The wait cursor is restored in finally even if the hardware query throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Only the disk part comes from the hardware query, falling back to the given
                // string; the CPU and user parts are fixed strings joined with '|'.
                string hdd = GetHWInfo("Win32_LogicalDisk", "VolumeSerialNumber", "C:846513548");
                string cpu = "AA00000846513548";
                string usr = "SelsaNix_USER";
                uid = string.Format("{0}|{1}|{2}", hdd, cpu, usr);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the first non-empty value found, or aDefVal when the query finds nothing or
        /// throws.
        /// </summary>
        private static string GetHWInfo(string aGroup, string aItem, string aDefVal)
        {
            // aGroup: Win32_LogicalDisk, ProcessorId, ...
            // aItem: VolumeSerialNumber, Name, ...
            try
            {
                if (aGroup.Contains("Disk")) // get VolumeSerialNumber for system disk
                {
                    // Takes the drive letter and colon of the system folder, which also prefixes
                    // the returned serial, e.g. "C:" plus the volume serial.
                    string systemDrive = Environment.SystemDirectory.Substring(0, 2);
                    string sql = string.Format("SELECT {0} FROM {1} WHERE (DriveType=3 AND DeviceID='{2}')", aItem, aGroup, systemDrive);
                    ManagementObjectSearcher findGroup0 = new ManagementObjectSearcher(sql);
                    foreach (ManagementObject mo in findGroup0.Get())
                    {
                        string txt = Convert.ToString(mo[aItem]);
                        if (!string.IsNullOrEmpty(txt))
                        {
                            txt = txt.Insert(0, systemDrive); // system drive is actually the first 2 chars
                            return txt;
                        }
                    }
                }
                else
                {
                    string sql = string.Format("SELECT {0} FROM {1}", aItem, aGroup);
                    ManagementObjectSearcher findGroup1 = new ManagementObjectSearcher(sql);
                    foreach (ManagementObject mo in findGroup1.Get())
                    {
                        string txt = Convert.ToString(mo[aItem]);
                        if (!string.IsNullOrEmpty(txt))
                            return txt;
                    }
                }
            }
            catch
            {
            }
            return aDefVal;
        }

        private enum UIDParts : int
        {
            HDD,
            CPU,
            USR
        }

        /// <summary>
        /// Returns "n/a" while no identifier is built, while status is Invalid, or when the
        /// identifier does not split into exactly three parts.
        /// </summary>
        private static string GetUIDPart(UIDParts aPart)
        {
            string res = na;
            if (string.IsNullOrEmpty(uid) || status == LicenseStatus.Invalid) return res;
            string txt = uid; // HDD/CPU/USR
            string[] ids = txt.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (ids.Length != 3) return res;
            switch (aPart)
            {
                case UIDParts.HDD: return ids[0];
                case UIDParts.CPU: return ids[1];
                case UIDParts.USR: return ids[2];
            }
            return res;
        }

        #endregion

        #region Cryptography

        public static string Encrypt(string aText)
        {
            return XorCrypt(aText, true);
        }

        public static string Decrypt(string aText)
        {
            return XorCrypt(aText, false);
        }

        /// <summary>
        /// The first hex byte is the key and is copied unchanged. Each later byte is XORed with a
        /// running offset, which then advances by the plain byte plus the key modulo 256. Because
        /// the plain byte feeds the offset in both directions, decoding mirrors encoding. For key
        /// 10 and plain 41 (hex): the offset becomes 30 after the key byte, 41 encodes to 71, and
        /// decoding 71 XOR 30 gives 41 back. Input shorter than two characters returns an empty
        /// string, and a trailing odd digit is dropped.
        /// </summary>
        private static string XorCrypt(string aText, bool aEncode)
        {
            string res = string.Empty;
            if (!string.IsNullOrEmpty(aText) && aText.Length > 1)
            {
                int key = Convert.ToByte(aText.Substring(0, 2), 16);
                int offset = key;
                int chOffset, chValue;
                StringBuilder sb = new StringBuilder(aText.Length);
                for (int i = 0; i < aText.Length / 2; i++)
                {
                    if (aEncode)
                    {
                        chOffset = Convert.ToByte(aText.Substring(i * 2, 2), 16);
                        chValue = i == 0 ? chOffset : chOffset ^ offset;
                        sb.AppendFormat("{0:X2}", chValue);
                    }
                    else
                    {
                        chValue = Convert.ToByte(aText.Substring(i * 2, 2), 16);
                        chOffset = i == 0 ? chValue : chValue ^ offset;
                        sb.AppendFormat("{0:X2}", chOffset);
                    }
                    offset = (offset + chOffset + key) % 256;
                }
                res = sb.ToString();
            }
            return res;
        }

        /// <summary>
        /// Returns 32 uppercase hex digits, matching the Hash field length and the character set
        /// CodeIsValid accepts.
        /// </summary>
        private static string GetHash(string aText)
        {
            string res = string.Empty;
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(aText));
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                    sb.AppendFormat("{0:X2}", b);
                res = sb.ToString();
            }
            return res;
        }

        private static string TextToHex(string aText)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(aText);
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            for (int i = 0; i < bytes.Length; i++)
                sb.AppendFormat("{0:X2}", bytes[i]);
            return sb.ToString();
        }

        /// <summary>
        /// Two hex digits per byte, decoded as UTF-8; a trailing odd digit is ignored.
        /// </summary>
        private static string HexToText(string aHex)
        {
            byte[] res = new byte[aHex.Length / 2];
            for (int i = 0; i < aHex.Length / 2; i++)
                res[i] = Convert.ToByte(aHex.Substring(i * 2, 2), 16);
            return Encoding.UTF8.GetString(res);
        }

        /// <summary>
        /// Adds the ASCII byte values with UInt32 wraparound; characters outside ASCII are encoded
        /// by Encoding.ASCII as '?'.
        /// </summary>
        private static UInt32 GetCheckSum(string aText)
        {
            UInt32 sum = 0;
            byte[] bytes = Encoding.ASCII.GetBytes(aText);
            for (int i = 0; i < bytes.Length; i++)
                sum += bytes[i];
            return sum;
        }

        /// <summary>
        /// Accepts only '0'-'9' and uppercase 'A'-'F', so lowercase hex fails; an empty string
        /// passes, but callers reject it earlier.
        /// </summary>
        private static bool CodeIsValid(string aCode)
        {
            foreach (char c in aCode)
            {
                byte b = (byte)c;
                if (b < 48 || b > 70) return false;
                if (b > 57 && b < 65) return false;
            }
            return true;
        }

        #endregion
    }
}
