// Plain stand-in for the remote-desktop application virtualization layer (file paths through \\tsclient and
// starting files on the client machine); on this machine the client is the local machine.
using System.Diagnostics;

namespace Melralia.BravoVex.AppVirtualzation.IO
{
    public static class FileSystem
    {
        /// <summary>클라이언트 경로(\\tsclient\...)에 해당하는 서버 쪽 경로. 로컬에서는 같은 경로입니다.</summary>
        public static string GetServerPath(string clientPath) { return clientPath; }

        /// <summary>가상화(격리) 실행에서 쓰는 경로. 로컬에서는 같은 경로입니다.</summary>
        public static string GetIsolationPath(string path) { return path; }
    }
}

namespace Melralia.BravoVex.AppVirtualzation
{
    public static class API
    {
        /// <summary>파일을 (클라이언트에서) 엽니다.</summary>
        public static void ExecuteFile(string path, string arguments, string workingDirectory)
        {
            ProcessStartInfo psi = new ProcessStartInfo(path, arguments ?? string.Empty) { UseShellExecute = true };
            if (!string.IsNullOrEmpty(workingDirectory)) psi.WorkingDirectory = workingDirectory;
            Process.Start(psi);
        }

        /// <summary>주소를 (클라이언트의) 기본 브라우저로 엽니다.</summary>
        public static void ExecuteUrl(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
