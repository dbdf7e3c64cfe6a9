using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Melralia.Application.ExpansionPack.IO
{
    /// <summary>
    /// INI 파일 읽기/쓰기(Windows의 GetPrivateProfileString/WritePrivateProfileString과 같은 동작을 관리 코드로):
    /// [섹션] 아래 키=값 줄, 섹션과 키는 대소문자를 가리지 않습니다.
    /// </summary>
    public partial class INIFileManager
    {
        private static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string value = def ?? string.Empty;
            if (File.Exists(filePath))
            {
                string current = null;
                foreach (string raw in File.ReadAllLines(filePath, Encoding.Default))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]")) { current = line.Substring(1, line.Length - 2).Trim(); continue; }
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        value = line.Substring(eq + 1).Trim();
                        break;
                    }
                }
            }
            if (value.Length > size - 1) value = value.Substring(0, Math.Max(0, size - 1));
            retVal.Clear().Append(value);
            return value.Length;
        }

        private static long WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || section == null) return 0;
            List<string> lines = File.Exists(filePath) ? new List<string>(File.ReadAllLines(filePath, Encoding.Default)) : new List<string>();
            int start = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
            if (start < 0)
            {
                if (key == null || val == null) return 1;
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + val);
            }
            else
            {
                int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
                if (end < 0) end = lines.Count;
                if (key == null)
                {
                    lines.RemoveRange(start, end - start);
                }
                else
                {
                    int at = lines.FindIndex(start + 1, end - start - 1, l => l.IndexOf('=') > 0 && string.Equals(l.Substring(0, l.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase));
                    if (at >= 0 && val == null) lines.RemoveAt(at);
                    else if (at >= 0) lines[at] = key + "=" + val;
                    else if (val != null) lines.Insert(end, key + "=" + val);
                }
            }
            File.WriteAllLines(filePath, lines.ToArray(), Encoding.Default);
            return 1;
        }
    }
}
