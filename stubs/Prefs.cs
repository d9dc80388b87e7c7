// Stand-in for the Unity engine's PlayerPrefs (UnityEngine): values kept across runs in a small text file
// ($MEGADAN_PREFS, else PlayerPrefs.txt in the current directory). Written for this project; not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Each line: type (I, F or S) TAB key TAB value; key and value escape \, tab, CR and LF.
        private static Dictionary<string, KeyValuePair<char, string>> values;

        private static string FilePath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("MEGADAN_PREFS");
                return string.IsNullOrEmpty(p) ? Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.txt") : p;
            }
        }

        private static Dictionary<string, KeyValuePair<char, string>> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, KeyValuePair<char, string>>();
                string path = FilePath;
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        string[] f = line.Split('\t');
                        if (f.Length == 3 && f[0].Length == 1) values[Unescape(f[1])] = new KeyValuePair<char, string>(f[0][0], Unescape(f[2]));
                    }
                return values;
            }
        }

        private static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, KeyValuePair<char, string>> e in Values)
                sb.Append(e.Value.Key).Append('\t').Append(Escape(e.Key)).Append('\t').Append(Escape(e.Value.Value)).Append('\n');
            string path = FilePath;
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            string tmp = path + ".tmp";
            File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
            File.Move(tmp, path, true);
        }

        private static void Set(string key, char type, string value)
        {
            Values[key] = new KeyValuePair<char, string>(type, value);
            // Unlike Unity, which writes prefs to disk on PlayerPrefs.Save or at quit, every set
            // or delete here rewrites the whole file at once, through a temporary file moved over
            // the old one.
            Save();
        }

        private static string Get(string key, char type)
        {
            KeyValuePair<char, string> v;
            return Values.TryGetValue(key, out v) && v.Key == type ? v.Value : null;
        }

        public static void SetInt(string key, int value) { Set(key, 'I', value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, 'F', value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, 'S', value ?? ""); }

        public static int GetInt(string key)
        {
            int r; string s = Get(key, 'I');
            return s != null && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : 0;
        }

        public static float GetFloat(string key)
        {
            float r; string s = Get(key, 'F');
            return s != null && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out r) ? r : 0f;
        }

        public static string GetString(string key) { return Get(key, 'S') ?? ""; }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            Save();
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'r' ? '\r' : n == 'n' ? '\n' : n);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
