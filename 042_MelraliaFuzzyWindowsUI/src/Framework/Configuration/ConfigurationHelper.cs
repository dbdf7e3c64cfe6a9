using System;
using System.IO;
using Melralia.Digital.Diagnostics;

namespace Melralia.Framework.Configuration.Helper
{
    /// <summary>
    /// INI 파일 값 읽기와 쓰기(IniFile을 쓴다). 쓰면 바로 파일에 저장한다.
    /// </summary>
    public static class ConfigurationHelper
    {
        public static string ReadToIni(string path, string section, string key)
        {
            using (IniFile ini = IniFile.New(Path.GetDirectoryName(Path.GetFullPath(path)), Path.GetFileName(path), false))
                return ini[section, key] ?? string.Empty;
        }

        public static void WriteToIni(string path, string section, string key, string value)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);
            using (IniFile ini = IniFile.New(folder, Path.GetFileName(path), false))
                ini[section, key] = value;
        }
    }
}
