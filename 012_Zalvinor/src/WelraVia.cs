/*
 * Appends log lines to one file per application per day and deletes old log files, doing each job
 * on a newly started thread. WriteLoginfo starts a thread that runs WriteLog. WriteLog builds the
 * file path from the log folder, the application name and the date, has SetLogpath create the
 * folder if needed, and appends one formatted line while holding a static lock. DeleteLogFile
 * starts a thread that runs LogDelete over the same folder. Exceptions are caught and sent to
 * Trace rather than passed to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Zalvinor
{
    public class WelraVia
    {
        #region Properties
        /// <summary>
        /// Static, so writer threads from every instance share one lock and never append to the
        /// same file at once.
        /// </summary>
        private static readonly object WriteLock = new object();
        // Mono on Linux has no drive C:, so there the folder sits at the root of the file system.
        private string Logpath = Path.DirectorySeparatorChar == '\\' ? "C:\\Zalvinor\\Quamevel\\Log\\" : "/Zalvinor/Quamevel/Log/";
        private string LogExtention = ".log";
        private string StrLog { get; set; }
        private Level Loglevel { get; set; }
        private Application Apptype { get; set; }
        #endregion

        #region public Methods

        /// <summary>
        /// Returns as soon as the thread starts, so the caller never learns whether any file was
        /// deleted; failures inside the thread are caught in LogDelete.
        /// </summary>
        public void DeleteLogFile() 
        {
            try
            {
                System.Threading.Thread threadDelFile = new System.Threading.Thread(new System.Threading.ThreadStart(LogDelete));
                threadDelFile.Start();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("[MelraliaLog] :" + e.ToString());
            }
        }

        public void WriteLoginfo(Application application, Level loglevel, string strLog)
        {
            try
            {
                // The thread below uses the lambda's captured arguments, not these properties, so
                // a later call that overwrites them cannot change the line an earlier thread
                // writes.
                this.Apptype = application;
                this.Loglevel = loglevel;
                this.StrLog = strLog;

                System.Threading.Thread threadFileINFO = new System.Threading.Thread(new System.Threading.ThreadStart(() => WriteLog(application, loglevel, strLog)));
                threadFileINFO.Start();
            }
            catch(Exception e)
            {
                System.Diagnostics.Trace.WriteLine("[MelraliaLog] :" + e.ToString());
            }
        }

        #endregion

        #region privateMethods

        private void WriteLog(Application apptype, Level loglevel, string log)
        {
            try
            {
                // 파일생성여부, 경로, 이어쓰기
                DateTime time = System.DateTime.Now;
                string strDateTime = time.ToString("yyyyMMdd");

                // For SMARTAPRINT on Windows this gives C:\Zalvinor\Quamevel\Log\SMARTAPRINT, then
                // the eight-digit date, then .log, so each application gets a new file each day.
                string path = string.Format("{0}{1}{2}{3}", this.Logpath, this.GetApptype(apptype), strDateTime, this.LogExtention);

                lock (WriteLock)
                {
                    // The folder has to exist before AppendText, which opens or creates only the
                    // file, not missing folders.
                    this.SetLogpath(this.GetApptype(apptype));
                    StreamWriter writer = File.AppendText(path);
                    // Produces lines such as "[INFO][SMARTAPRINT][time]:message".
                    string strLog = string.Format("[{0}][{1}][{2}]:{3}", GetLevel(loglevel), this.GetApptype(apptype), time.ToString("yyyy/MM/hh:mm:ss"), log);
                    writer.WriteLine(strLog);
                    // Closing flushes the text and releases the file before the lock is let go, so
                    // the next writer can open it.
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("[MelraliaLog:WriteLog] :" + e.ToString());
            }
        }

        private bool SetLogpath(string strApplication) 
        {
            bool bResult = true;
            try
            {
                // Logpath ends with a separator, so GetDirectoryName returns the Log folder
                // itself.
                string strDir = System.IO.Path.GetDirectoryName(Logpath);
                DirectoryInfo dir = new DirectoryInfo(strDir);
                if (!dir.Exists) 
                {
                    dir.Create();
                    // 폴더 숨기기
                    dir = new DirectoryInfo(strDir);
                    // Assigning ReadOnly replaces all of the folder's attributes; Hidden is then
                    // added with OR so that both stay set.
                    dir.Attributes = FileAttributes.ReadOnly;
                    if ((dir.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                    {
                        dir.Attributes = dir.Attributes | FileAttributes.Hidden;
                    }
                }   
            }
            catch (Exception e)
            {
                Trace.WriteLine("[MelraliaLog:SetLogpath] :" + e.ToString());
                // WriteLog ignores this result and still calls AppendText, and its own catch
                // traces any failure from that.
                return false;
            }
            return bResult;
        }

        private string GetLevel(Level Level) 
        {
            string strLevel = string.Empty;
            try
            {
                switch (Level)
                {
                    case Level.STATE: strLevel = "STATE"; break;
                    case Level.ERROR: strLevel = "ERROR"; break;
                    // PATH is written as WARN; a value not listed here leaves the empty string.
                    case Level.PATH: strLevel = "WARN"; break;
                    case Level.INFO: strLevel = "INFO"; break;
                    case Level.DEBUG: strLevel = "DEBUG"; break;
                }
            }
            catch(Exception e)
            {
                System.Diagnostics.Trace.WriteLine("[MelraliaLog:GetLevel] :" + e.ToString());
                return "MelraliaLogError";
            }
            return strLevel;
        }

        private string GetApptype(Application app) 
        {
            string strApptype = string.Empty;
            try
            {
                switch (app)
                {
                    // A value not listed leaves the empty string, so the file name would start
                    // directly with the date.
                    case Application.SMARTAPRINT: strApptype = "SMARTAPRINT"; break;
                    case Application.BILL365PRINT: strApptype = "BILL365PRINT"; break;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("[MelraliaLog:GetApptype] :" + e.ToString());
                return "MelraliaLogError";
            }
            return strApptype;
        }

        /// <summary>
        /// If the folder does not exist, GetFiles throws; the catch below traces the error and
        /// deletes nothing.
        /// </summary>
        private void LogDelete() 
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(Logpath);
                FileInfo[] files = dir.GetFiles();

                foreach (FileInfo logfiles in files)
                {
                    // The extension must match ".log" exactly, case included.
                    if (logfiles.Extension != ".log") continue;
                    // Deletes files created more than seven days before the current time.
                    if (logfiles.CreationTime < DateTime.Now.AddDays(-7))
                    {
                        logfiles.Delete();
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("[MelraliaLog:LogDelete] :" + e.ToString());
            }
        }

        #endregion

        #region Enum
        /// <summary>
        /// GetApptype turns these values into file-name prefixes and the name tag in each line.
        /// </summary>
        public enum Application
        {
            SMARTAPRINT,
            BILL365PRINT
        }

        /// <summary>
        /// GetLevel turns these values into the level tag written at the start of each line.
        /// </summary>
        public enum Level
        {
            STATE,
            ERROR,
            PATH,
            INFO,
            DEBUG
        }
        #endregion

    }
}
