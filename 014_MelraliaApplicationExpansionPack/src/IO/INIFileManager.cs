using System;
using System.Text;
using System.IO;

namespace Melralia.Application.ExpansionPack.IO
{
    /// <summary>
    ///  INI파일 매니져 
    /// </summary>
    public partial class INIFileManager
    {
        /// <summary>
        /// INI파일 데이타 읽기
        /// </summary>
        /// <param name="fileName">읽을 INI파일(프로그램과 동일한 디렉토리)</param>
        /// <param name="section">데이타의 섹션</param>
        /// <param name="key">섹션내의 데이타의 키</param>
        /// <returns>읽어온 INI데이타</returns>
        public static string Read(string fileName, string section, string key)
        {
            StringBuilder sbReturn = new StringBuilder(512);
 
            // Relative names resolve against the application's base directory. If fileName is
            // rooted, Path.Combine returns it unchanged.
            string filePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, fileName);

            // A missing file, section or key returns the empty default rather than throwing.
            GetPrivateProfileString(section, key, "", sbReturn, 255, filePath);

            return sbReturn.ToString().ToString();
        }

        /// <summary>
        /// INI파일 데이타 쓰기
        /// </summary>
        /// <param name="fileName">쓸 INI파일(프로그램과 동일한 디렉토리)</param>
        /// <param name="section">데이타의 섹션</param>
        /// <param name="key">섹션내의 데이타의 키</param>
        /// <param name="value">데이타</param>
        /// <returns>ini파일에 완전한 입력이 되었는지 여부, 0이 아니면 완전한 입력</returns>
        public static long Write(string fileName, string section, string key, string value)
        {
            // Same base-directory rule as Read. A null name is passed to the API as-is instead of
            // being combined.
            string filePath = fileName == null ? fileName : Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, fileName);

            // The result is nonzero when the write succeeded.
            return WritePrivateProfileString(section, key, value, filePath);
        }
    }
}
