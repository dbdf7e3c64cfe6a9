namespace Melralia.BravoVex.SmartA.ExpansionPack.IO
{
    /// <summary>INI 파일 읽기/쓰기. 일은 Melralia.Application.ExpansionPack.IO.INIFileManager가 합니다.</summary>
    public static class INIFileManager
    {
        public static string Read(string fileName, string section, string key)
        {
            return Melralia.Application.ExpansionPack.IO.INIFileManager.Read(fileName, section, key);
        }

        public static long Write(string fileName, string section, string key, string value)
        {
            return Melralia.Application.ExpansionPack.IO.INIFileManager.Write(fileName, section, key, value);
        }
    }
}
