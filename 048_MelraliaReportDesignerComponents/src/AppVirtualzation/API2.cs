// Plain stand-in for the remote-desktop application-virtualisation client API: there is no remote
// client here, so paths map to themselves and files are started on this machine.
using System.Diagnostics;
using System.IO;

namespace Melralia.BravoVex.AppVirtualzation
{
    public class API2
    {
        /// <summary>The client's path for a server path; without a client, the path itself.</summary>
        public string GetLocalPath(string path)
        {
            return path;
        }

        /// <summary>
        /// Starts filePath with the program named by program (a program path), or with the program
        /// the system associates with the file when program is only an extension.
        /// </summary>
        public void ExecuteFile(string program, string filePath, string arguments)
        {
            ProcessStartInfo info;
            if (!string.IsNullOrEmpty(program) && File.Exists(program))
                info = new ProcessStartInfo(program, ("\"" + filePath + "\" " + arguments).Trim()) { UseShellExecute = false };
            else
                info = new ProcessStartInfo(filePath) { UseShellExecute = true };
            Process.Start(info);
        }

        public void ExecuteFileWithoutRedirection(string program, string filePath, string arguments)
        {
            ExecuteFile(program, filePath, arguments);
        }
    }
}
