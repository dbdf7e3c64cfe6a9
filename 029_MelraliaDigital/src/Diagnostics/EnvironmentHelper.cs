using System;
using System.Windows.Forms;
using System.IO;
using Melralia.Digital.Diagnostics;

namespace Melralia.Digital.Diagnostics
{
    public static class EnvironmentHelper
    {
        /// <summary>
        /// 디지털 시스템 폴더
        /// </summary>
        private static readonly string m_strSystemFolderPath;

        /// <summary>
        /// 프로세스 파일 절대경로
        /// </summary>
        private static readonly string m_strProcessFilePath;

        /// <summary>
        /// 프로세스 파일명
        /// </summary>
        private static readonly string m_strProcessFileName;

        /// <summary>
        /// 프로세스 이름
        /// </summary>
        private static readonly string m_strProcessName;

        /// <summary>
        /// 프로세스 구동 인수
        /// </summary>
        private static readonly string m_strProcessArguments;

        /// <summary>
        /// All values are computed once per process; later changes to the command line or
        /// environment are not seen.
        /// </summary>
        static EnvironmentHelper()
        {
            // The folder sits on the root of the drive that holds the Windows system folder, e.g.
            // C:\Windows\System32 gives C:\Melralia\Digital\System.
            // Where there is no Windows system folder (Mono on Linux), the root of the file system
            // stands for that drive, giving /Melralia/Digital/System.
            string strSystemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
            m_strSystemFolderPath = Path.Combine(Path.GetPathRoot(strSystemFolder.Length > 0 ? strSystemFolder : Path.GetTempPath()), @"Melralia\Digital\System");

            // The arguments string comes back through the out parameter, separate from the program
            // path.
            m_strProcessFilePath = CommandLineHelper.Parse(Environment.CommandLine, out m_strProcessArguments);
            m_strProcessFileName = Path.GetFileName(m_strProcessFilePath);
            m_strProcessName = Path.GetFileNameWithoutExtension(m_strProcessFilePath);
        }

        public static string SystemFolderPath
        {
            get { return m_strSystemFolderPath; }
        }

        public static string ProcessFilePath
        {
            get { return m_strProcessFilePath; }
        }

        public static string ProcessFileName
        {
            get { return m_strProcessFileName; }
        }

        public static string ProcessName
        {
            get { return m_strProcessName; }
        }

        public static string ProcessArguments
        {
            get { return m_strProcessArguments; }
        }

        /// <summary>
        /// 기준 Path로 부터 대상 Path의 상대경로를 구한다.
        /// </summary>
        /// <param name="str기준Path">기준 Path</param>
        /// <param name="str대상Path">대상 Path</param>
        /// <returns>상대경로</returns>
        public static string GetRelativePath(string str기준Path, string str대상Path)
        {
            if (string.IsNullOrEmpty(str기준Path))
            {
                throw new ArgumentException("기준 경로가 지정되지 않았습니다.");
            }

            if (string.IsNullOrEmpty(str대상Path))
            {
                throw new ArgumentException("대상 경로가 지정되지 않았습니다.");
            }

            // Different roots cannot be expressed relatively, e.g. C:\a and D:\b.
            if (Path.GetPathRoot(str기준Path) != Path.GetPathRoot(str대상Path))
            {
                throw new ApplicationException("두 경로간의 루트가 다르므로 처리할 수 없습니다.");
            }

            if (Path.IsPathRooted(str기준Path) == false)
            {
                throw new ApplicationException("기준 경로가 절대 경로가 아닙니다.");
            }

            if (Path.IsPathRooted(str대상Path) == false)
            {
                throw new ApplicationException("대상 경로가 절대 경로가 아닙니다.");
            }

            str기준Path = str기준Path.Trim();
            str대상Path = str대상Path.Trim();

            // Uri treats a path without a trailing separator as a file, so existing directories
            // get one; otherwise their last segment is dropped when comparing.
            if (Directory.Exists(str기준Path + Path.DirectorySeparatorChar))
            {
                str기준Path += Path.DirectorySeparatorChar;
            }

            if (Directory.Exists(str대상Path + Path.DirectorySeparatorChar))
            {
                str대상Path += Path.DirectorySeparatorChar;
            }

            Uri uri기준 = new Uri(str기준Path);
            Uri uri대상 = new Uri(str대상Path);
            Uri uri상대 = uri기준.MakeRelativeUri(uri대상);
            // MakeRelativeUri escapes characters such as spaces and uses forward slashes; both are
            // undone here, e.g. C:\a\ and C:\a\b c\d.txt give b c\d.txt.
            string str상대경로 = Uri.UnescapeDataString(uri상대.ToString()).Replace('/', Path.DirectorySeparatorChar);

            return str상대경로;
        }
    }
}
