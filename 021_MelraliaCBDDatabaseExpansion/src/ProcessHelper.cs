/*
 * Checks for and ends running processes by executable name. Both methods look up the name as given
 * first, then fall back to the name with ".exe" removed.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Melralia.CBD.Database.Expansion
{
    class ProcessHelper
    {
        public static bool CheckProcessRun(string strAppName)
        {
            // Lowercasing turns "SDB.EXE" into "sdb.exe" and then "sdb"; without it, Replace would
            // leave an uppercase extension in place.
            strAppName = strAppName.ToLower();
            //닷넷에서는 확장자를 제외한 이름으로만 찾을 수 있음.
            string strProcName = strAppName.Replace(".exe", "");

            Process[] procs = Process.GetProcessesByName(strAppName);
            if (procs == null || procs.Length == 0)
            {
                procs = Process.GetProcessesByName(strProcName);
            }

            if (procs != null && procs.Length > 0)
            {
                return true;
            }

            return false;
        }

        public static void KillProcess(string strProcName)
        {
            //닷넷에서는 확장자를 제외한 이름으로만 찾을 수 있음.
            string strProcName2 = strProcName.Replace(".exe", "");

            // Unlike CheckProcessRun, the name is not lowercased here, so "App.EXE" keeps its
            // suffix after Replace.
            Process[] procs = Process.GetProcessesByName(strProcName);
            if (procs == null || procs.Length == 0)
            {
                procs = Process.GetProcessesByName(strProcName2);
            }

            try
            {
                if (procs != null && procs.Length > 0)
                {
                    foreach (Process proc in procs)
                    {
                        // Only the first process whose name matches either form is killed and
                        // waited on. Any exception from Kill or WaitForExit is swallowed.
                        if (proc.ProcessName == strProcName || proc.ProcessName == strProcName2)
                        {
                            proc.Kill();
                            proc.WaitForExit();
                            break;
                        }
                    }
                }
            }
            catch 
            {
            }
            finally
            {
                procs = null;
            }
        }
    }
}
