using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace Selsanix
{
    /// <summary>
    /// Classe per la gestione dei file INI
    /// </summary>
    public class IniFile {
        private struct IniKey {
            public string Section;
            public string Key;

            public IniKey(string aSection, string aKey) {
                Section = aSection;
                Key = aKey;
            }
        }

        /// <summary>
        /// Keys are stored by value pairs. A key can exist in this dictionary while its section is
        /// missing from the sections set; Save skips such keys.
        /// </summary>
        private Dictionary<IniKey,string> keys = new Dictionary<IniKey,string>();
        private HashSet<string> sections = new HashSet<string>();

        private string fileName = string.Empty;
        private Encoding encoding; 
        private string section = string.Empty;

        private char[] sepComma = new char[] {','};

        /// <summary>Inizializza l'oggetto</summary>
        /// <param name='aIniDir'>cartella del file</param>
        /// <param name='aIniName'>nome del file</param>
        /// <param name='aEncoding'>codifica del file</param>
        public IniFile(string aIniDir, string aIniName, Encoding aEncoding) {
            encoding = aEncoding;
            // If the directory cannot be created, a warning is shown and Load is skipped. In that
            // case fileName can still be empty, and a later Save would fail.
            try {
                if (!Directory.Exists(aIniDir))
                    Directory.CreateDirectory(aIniDir);
                fileName = Path.Combine(aIniDir, aIniName);
            }
            catch (Exception ex) {
                string msg = string.Format(
                    "Cannot create ini file as:{0}{1}{0}{0}{2}", Environment.NewLine, aIniDir + Path.DirectorySeparatorChar + aIniName, ex.Message);
                MessageBox.Show(msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Load();
        }

        /// <summary>Nome del file</summary>
        public string FileName {
            get { return fileName; }
        }

        /// <summary>Nome della sezione corrente</summary>
        public string Section {
            get { return section; }
            set { section = value; }
        }

        /// <summary>
        /// Carica il file in memoria
        /// </summary>
        public void Load() {
            keys.Clear();
            sections.Clear();
            // A missing file is not an error: it gives an empty store. Reading uses StreamReader's
            // default encoding detection, not the encoding passed to the constructor.
            if (File.Exists(fileName)) {
                // Lines that come before the first header are stored under "Root". Root is not
                // added to the sections set, so Save does not write those lines.
                string section = "Root";
                using (StreamReader reader = new StreamReader(fileName)) {
                    string line;
                    while ((line = reader.ReadLine()) != null) {
                        string content = line.Trim();
                        if (!string.IsNullOrEmpty(content)) {
                            if (content.StartsWith("[") && content.EndsWith("]")) {
                                // The name is cut from the trimmed line, so spaces around the
                                // header are ignored.
                                section = content.Substring(1,content.Length-2);
                                sections.Add(section);
                            }
                            else {
                                // The line is split only at the first '=', so the value may itself
                                // contain '='. Key and value are not trimmed, so "a = b" gives the
                                // key "a " and the value " b".
                                string[] pair = line.Split(new char[] {'='}, 2, StringSplitOptions.RemoveEmptyEntries);
                                string value = (pair.Length>1 ? pair[1] : string.Empty);
                                // If the same key appears twice in one section, the later value
                                // wins. A line without '=' is stored as a key whose value is empty.
                                keys[new IniKey(section,pair[0])] = value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Salva il file.
        /// </summary>
        public void Save() {
            StringBuilder builder = new StringBuilder(4096);
            // Sections are written in HashSet enumeration order. Every section rescans all keys,
            // and a blank line follows each section.
            foreach (string s in sections) {
                builder.AppendLine(string.Format("[{0}]",s));
                foreach (IniKey k in keys.Keys) {
                    if (k.Section==s) {
                        builder.AppendLine(string.Format("{0}={1}", k.Key, keys[k]));
                    }
                }
                builder.Append(Environment.NewLine);
            }
            // The file is overwritten completely with the encoding from the constructor.
            using (StreamWriter writer = new StreamWriter(fileName,false,encoding)) {
                writer.Write(builder.ToString());
            }
        }

        /// <summary>
        /// Aggiunge una nuova sezione
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        public void AddSection(string aSection) {
            if (!sections.Contains(aSection))
                sections.Add(aSection);
        }

        /// <summary>
        /// Elimina una sezione
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        public void RemoveSection(string aSection) {
            // Only the section name is removed. Its keys stay in memory and can still be read, but
            // Save will no longer write them.
            if (sections.Contains(aSection))
                sections.Remove(aSection);
        }

        /// <summary>
        /// Cancella tutte le chiavi e tutte le sezioni.
        /// </summary>
        public void Clear() {
            keys.Clear();
            sections.Clear();
        }

        /// <summary>
        /// When the key is absent, aValue is left unchanged. This is how every Get overload falls
        /// back to its default.
        /// </summary>
        private void GetItem(string aKey, ref string aValue) {
            if (string.IsNullOrEmpty(section))
                throw new Exception("IniFile.GetItem: No section selected, use the SelectSection() first.");
            IniKey key = new IniKey(section,aKey);
            if (keys.ContainsKey(key))
                aValue = keys[key];
        }

        private void SetItem(string aKey, string aValue) {
            if (string.IsNullOrEmpty(section))
                throw new Exception("IniFile.GetItem: No section selected, use the SelectSection() first.");
            // Writing a key also registers its section, so the key will be saved.
            AddSection(section);
            IniKey key = new IniKey(section,aKey);
            if (keys.ContainsKey(key))
                keys[key] = aValue;
            else
                keys.Add(key,aValue);
        }

        /// <summary>
        /// Restituisce un valore stringa
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public string Get(string aSection, string aKey, string aDefault) {
            // A null or empty section keeps the current one. That current section remains selected
            // for later calls that take no section argument.
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            string value = aDefault;
            GetItem(aKey, ref value);
            return value;
        }

        /// <summary>
        /// Restituisce un valore stringa dalla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public string Get(string aKey, string aDefault) {
            return Get(null,aKey,aDefault);
        }

        /// <summary>
        /// Imposta un valore stringa
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aSection, string aKey, string aValue) {
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            SetItem(aKey, aValue);
        }

        /// <summary>
        /// Imposta un valore stringa sulla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aKey, string aValue) {
            Set(null,aKey,aValue);
        }

        /// <summary>
        /// Restituisce un valore intero
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public int Get(string aSection, string aKey, int aDefault) {
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            // The default goes through text so that a single path handles both cases.
            // Convert.ToInt32 throws FormatException if the stored text is not an integer.
            string text = aDefault.ToString();
            GetItem(aKey, ref text);
            return Convert.ToInt32(text);
        }

        /// <summary>
        /// Restituisce un valore intero dalla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public int Get(string aKey, int aDefault) {
            return Get(null,aKey,aDefault);
        }

        /// <summary>
        /// Imposta un valore intero
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aSection, string aKey, int aValue) {
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            SetItem(aKey, aValue.ToString());
        }

        /// <summary>
        /// Imposta un valore intero sulla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aKey, int aValue) {
            Set(null,aKey,aValue);
        }

        /// <summary>
        /// Restituisce un valore booleano
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public bool Get(string aSection, string aKey, bool aDefault) {
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            // Only the exact text "1" reads as true. Any other stored text, such as "true" or "
            // 1", reads as false.
            string text = aDefault ? "1" : "0";
            GetItem(aKey, ref text);
            return (text=="1");
        }

        /// <summary>
        /// Restituisce un valore booleano dalla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public bool Get(string aKey, bool aDefault) {
            return Get(null,aKey,aDefault);
        }

        /// <summary>
        /// Imposta un valore booleano
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aSection, string aKey, bool aValue) {
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            SetItem(aKey, aValue ? "1" : "0");
        }

        /// <summary>
        /// Imposta un valore booleano sulla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aKey, bool aValue) {
            Set(null,aKey,aValue);
        }

        /// <summary>
        /// Restituisce un valore punto
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public Point Get(string aSection, string aKey, Point aDefault) {
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            // The stored form is "X,Y", for example "10,20". With fewer than two parts the default
            // is kept, and any parts after the second are ignored.
            string text = string.Format("{0},{1}",aDefault.X,aDefault.Y);
            GetItem(aKey, ref text);
            Point point = new Point(aDefault.X,aDefault.Y);
            string[] values = text.Split(sepComma);
            if (values.Length>=2) {
                point.X = Convert.ToInt32(values[0]);
                point.Y = Convert.ToInt32(values[1]);
            }
            return point;
        }

        /// <summary>
        /// Restituisce un valore punto dalla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public Point Get(string aKey, Point aDefault) {
            return Get(null,aKey,aDefault);
        }

        /// <summary>
        /// Imposta un valore punto
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aSection, string aKey, Point aValue) {
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            SetItem(aKey,string.Format("{0},{1}",aValue.X,aValue.Y));
        }

        /// <summary>
        /// Imposta un valore punto sulla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aKey, Point aValue) {
            Set(null,aKey,aValue);
        }

        /// <summary>
        /// Restituisce un valore rettangolo
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public Rectangle Get(string aSection, string aKey, Rectangle aDefault) {
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            // The stored form is "Left,Top,Width,Height", for example "0,0,640,480". With fewer
            // than four parts the default is kept.
            string text = string.Format("{0},{1},{2},{3}",aDefault.Left,aDefault.Top,aDefault.Width,aDefault.Height);
            GetItem(aKey, ref text);
            Rectangle rect = new Rectangle(aDefault.Left,aDefault.Top,aDefault.Width,aDefault.Height);
            string[] values = text.Split(sepComma);
            if (values.Length>=4) {
                rect.X = Convert.ToInt32(values[0]);
                rect.Y = Convert.ToInt32(values[1]);
                rect.Width = Convert.ToInt32(values[2]);
                rect.Height = Convert.ToInt32(values[3]);
            }
            return rect;
        }

        /// <summary>
        /// Restituisce un valore rettangolo dalla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public Rectangle Get(string aKey, Rectangle aDefault) {
            return Get(null,aKey,aDefault);
        }

        /// <summary>
        /// Imposta un valore rettangolo
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aSection, string aKey, Rectangle aValue) {
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            SetItem(aKey,string.Format("{0},{1},{2},{3}",aValue.Left,aValue.Top,aValue.Width,aValue.Height));
        }

        /// <summary>
        /// Imposta un valore rettangolo sulla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aKey, Rectangle aValue) {
            Set(null,aKey,aValue);
        }

        /// <summary>
        /// Restituisce un valore colore
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public Color Get(string aSection, string aKey, Color aDefault) {
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            // The alpha channel is dropped, so an ARGB value of (128,255,0,0) is stored and read
            // back as the opaque "#FF0000". FromHtml throws if the stored text is not a valid HTML
            // color.
            Color color = Color.FromArgb(aDefault.R,aDefault.G,aDefault.B);
            string text = ColorTranslator.ToHtml(color);
            GetItem(aKey, ref text);
            return ColorTranslator.FromHtml(text);
        }

        /// <summary>
        /// Restituisce un valore colore dalla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aDefault">valore di default</param>
        public Color Get(string aKey, Color aDefault) {
            return Get(null,aKey,aDefault);
        }

        /// <summary>
        /// Imposta un valore colore
        /// </summary>
        /// <param name="aSection">nome della sezione</param>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aSection, string aKey, Color aValue) {
            if (!string.IsNullOrEmpty(aSection))
                Section = aSection;
            // The alpha channel is dropped here too. The result is rebuilt from R, G and B, so it
            // is written in "#RRGGBB" form.
            Color color = Color.FromArgb(aValue.R,aValue.G,aValue.B);
            SetItem(aKey,ColorTranslator.ToHtml(color));
        }

        /// <summary>
        /// Imposta un valore colore sulla sezione corrente
        /// </summary>
        /// <param name="aKey">nome della chiave</param>
        /// <param name="aValue">nuovo valore</param>
        public void Set(string aKey, Color aValue) {
            Set(null,aKey,aValue);
        }
    }
}
