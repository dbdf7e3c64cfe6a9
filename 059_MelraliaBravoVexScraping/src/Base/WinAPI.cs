using System;
using System.IO;
using System.Text;

namespace Melralia.BravoVex.Scraping.Base
{
    /// <summary>
    /// 운영체제 플랫폼 (x64, NET64는 X64와 같은 값).
    /// </summary>
    public enum Platform
    {
        X86,
        X64,
        x64 = X64,
        NET64 = X64
    }

    /// <summary>
    /// 운영체제 관련 도구
    /// </summary>
    public static class WinAPI
    {
        public static Platform GetPlatform()
        {
            return Environment.Is64BitOperatingSystem ? Platform.X64 : Platform.X86;
        }

        /// <summary>
        /// INI 파일에서 [section] key 값을 읽는다 (kernel32 GetPrivateProfileString과 같은 형식, 관리 코드로 읽음).
        /// </summary>
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string value = def ?? "";
            if (File.Exists(filePath))
            {
                string current = null;
                foreach (string raw in File.ReadAllLines(filePath, Encoding.Default))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        current = line.Substring(1, line.Length - 2).Trim();
                    }
                    else if (current != null && string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && line.Contains("="))
                    {
                        if (string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        {
                            value = line.Substring(line.IndexOf('=') + 1).Trim();
                            break;
                        }
                    }
                }
            }
            if (value.Length > size - 1)
            {
                value = value.Substring(0, size - 1);
            }
            retVal.Length = 0;
            retVal.Append(value);
            return value.Length;
        }
    }
}
