using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Melralia.Windows.Print.Dialog.Data.Win32
{
    /// <summary>
    /// The profile (INI) reads and paper sizes the virtual printer list needs, done in managed code
    /// so that they also run where kernel32 is not there.
    /// </summary>
    internal static class API
    {
        private static List<KeyValuePair<string, List<string>>> ReadSections(string fileName)
        {
            var sections = new List<KeyValuePair<string, List<string>>>();
            if (!File.Exists(fileName)) return sections;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                    sections.Add(new KeyValuePair<string, List<string>>(line.Substring(1, line.Length - 2), new List<string>()));
                else if (sections.Count > 0)
                    sections[sections.Count - 1].Value.Add(line);
            }
            return sections;
        }

        /// <summary>Writes the strings, each ending in '\0', plus a closing '\0'; returns the length without the closing one.</summary>
        private static UInt32 WriteList(IEnumerable<string> items, IntPtr buffer, UInt32 size)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string item in items) sb.Append(item).Append('\0');
            if (sb.Length == 0) return 0;
            if (sb.Length > size - 2) sb.Length = (int)size - 2;
            string text = sb.ToString() + "\0";
            byte[] bytes = Marshal.SystemDefaultCharSize == 2 ? Encoding.Unicode.GetBytes(text) : Encoding.UTF8.GetBytes(text);
            Marshal.Copy(bytes, 0, buffer, bytes.Length);
            return (UInt32)((bytes.Length / Marshal.SystemDefaultCharSize) - 1);
        }

        internal static UInt32 GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string fileName)
        {
            string value = def;
            foreach (var s in ReadSections(fileName))
            {
                if (!s.Key.Equals(section, StringComparison.OrdinalIgnoreCase)) continue;
                foreach (string line in s.Value)
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && line.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                        value = line.Substring(eq + 1).Trim();
                }
            }
            retVal.Length = 0;
            retVal.Append(value.Length >= size ? value.Substring(0, size - 1) : value);
            return (UInt32)retVal.Length;
        }

        internal static UInt32 GetPrivateProfileSectionNames(IntPtr buffer, UInt32 size, string fileName)
        {
            var names = new List<string>();
            foreach (var s in ReadSections(fileName)) names.Add(s.Key);
            return WriteList(names, buffer, size);
        }

        internal static UInt32 GetPrivateProfileSection(string section, IntPtr buffer, UInt32 size, string fileName)
        {
            foreach (var s in ReadSections(fileName))
                if (s.Key.Equals(section, StringComparison.OrdinalIgnoreCase))
                    return WriteList(s.Value, buffer, size);
            return 0;
        }

        /// <summary>Width and height, in 1/100 inch, of a standard paper kind; 0 for an unknown kind.</summary>
        internal static void GetPaperSize(int kind, ref int width, ref int height)
        {
            switch ((DMPAPER)kind)
            {
                case DMPAPER.LETTER: width = 850; height = 1100; break;
                case DMPAPER.LEGAL: width = 850; height = 1400; break;
                case DMPAPER.A3: width = 1169; height = 1654; break;
                case DMPAPER.A4: width = 827; height = 1169; break;
                case DMPAPER.A5: width = 583; height = 827; break;
                case DMPAPER.B4: width = 1012; height = 1433; break;
                case DMPAPER.B5: width = 717; height = 1012; break;
                default: width = 0; height = 0; break;
            }
        }
    }
}
