using System.Diagnostics;

namespace Melralia.ReportDesigner.Components.Environment
{
    /// <summary>
    /// Opens a written file with the program the system associates with it.
    /// </summary>
    public static class ProcessLaunchHelper
    {
        public static Process StartProcess(string fileName, bool waitForExit)
        {
            Process p = Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            if (waitForExit && p != null)
                p.WaitForExit();
            return p;
        }
    }
}
