/*
 * Writes timestamped lines through one lazily created shared instance, either to a per-day file in
 * a Log folder beside the assembly or to a file the caller names. Each public method builds its
 * text (calling frame, or exception details with one level of inner exception) and passes it to
 * Write, which appends it in UTF-8 and closes the file every time. The default path is rebuilt on
 * every call, so writes after midnight go to the next day's file. Failures while logging go to
 * Trace instead of to the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Reflection;

namespace Melralia.BravoVex.Scraping.Auth
{
    /// <summary>
    /// 싱글턴 로그 서비스
    /// </summary>
    public sealed class Logger
    {
        private static object _lockThis = new object();
        private static Logger _instance;

        /// <summary>
        /// Computed once for the constructor's folder check; the write methods rebuild it with the
        /// current date.
        /// </summary>
        private static string _LogFilePath = Path.Combine(StartAssemblyPath(), string.Format(@"Log\TALROVIO_{0}.log", DateTime.Now.ToString("yyyy-MM-dd")));

        private Logger()
        {
            // Creates the Log folder once; the methods taking an explicit path create their own
            // folders.
            string _path = Path.GetDirectoryName(_LogFilePath);
            if (Directory.Exists(_path) == false)
            {
                Directory.CreateDirectory(_path);
            }
        }

        /// <summary>
        /// 인스턴스 프로퍼티
        /// </summary>
        public static Logger Instance
        {
            get
            {
                // The lock makes concurrent first callers share one instance instead of each
                // creating its own.
                lock (_lockThis)
                {
                    if (_instance == null)
                    {
                        _instance = new Logger();
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// 최상위 어셈블리 주소 가져오기
        /// </summary>
        /// <returns></returns>
        public static string StartAssemblyPath()
        {
            // When called from Logger's own methods, the calling assembly is Logger's, so logs go
            // beside that assembly.
            return Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
        }

        #region Write
        #region 추가 write 기능
        /// <summary>
        /// 메시지를 파일에 수동 추가 로깅
        /// </summary>
        /// <param name="message">a message added to log file</param>
        /// <remarks>Stack Trace 정보도 함께 로깅</remarks>
        public void WriteLine(string message)
        {
            try
            {
                StackFrame method = null;
                StackTrace trace = new StackTrace(true);
                int frameCount = trace.FrameCount;

                // Frame 1 is the method that called WriteLine; without debug symbols GetFileName
                // returns null and that part of the entry is left blank.
                method = trace.GetFrame(1);

                _LogFilePath = Path.Combine(StartAssemblyPath(), string.Format(@"Log\TALROVIO_{0}.log", DateTime.Now.ToString("yyyy-MM-dd")));
                Write(_LogFilePath, string.Format("[SUBJECT: {0}] {1} \r\n{2}\r\n", method.GetMethod(), message, method.GetFileName()));
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 메시지를 지정한 파일에 수동 추가 로깅
        /// </summary>
        /// <param name="message">a message added to log file</param>
        public void WriteLine(string Path, string message)
        {
            try
            {
                StackFrame method = null;
                StackTrace trace = new StackTrace(true);
                int frameCount = trace.FrameCount;

                method = trace.GetFrame(1);

                // The parameter named Path hides System.IO.Path, which is why the full name is
                // used.
                var folderPath = System.IO.Path.GetDirectoryName(Path);
                if (!System.IO.Directory.Exists(folderPath))
                {
                    System.IO.Directory.CreateDirectory(folderPath);
                }

                // The message is written unchanged; Write adds only the timestamp.
                Write(Path, string.Format("{0}", message));
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 메시지와 Exception을 파일에 추가 로깅
        /// </summary>
        /// <param name="message">a message added to log file</param>
        /// <param name="ex">an exception added to log file</param>
        /// <remarks>Stack Trace 정보도 함께 로깅</remarks>
        public void WriteException(string message, System.Exception ex)
        {
            string messageDetail = string.Empty;

            try
            {
                // Only one level of inner exception is included; deeper ones show only inside
                // InnerException.ToString().
                if (ex.InnerException == null)
                {
                    messageDetail = ex.ToString() + ex.StackTrace;
                }
                else
                {
                    messageDetail = ex.ToString() + ex.StackTrace + "\r\n(InnerException)\r\n" + ex.InnerException.ToString()
                                    + ex.InnerException.StackTrace;
                }

                _LogFilePath = Path.Combine(StartAssemblyPath(), string.Format(@"Log\TALROVIO_{0}.log", DateTime.Now.ToString("yyyy-MM-dd")));
                Write(_LogFilePath, string.Format("[SUBJECT: {0}] {1}\r\n{2}\r\n", ex.Source, message, messageDetail));
            }
            catch (System.Exception ex2)
            {
                Trace.WriteLine(ex2.ToString());
            }
        }

        /// <summary>
        /// Exception을 파일에 추가 로깅
        /// </summary>
        /// <param name="ex">an exception added to log file</param>
        public void WriteException(System.Exception ex)
        {
            string message = string.Empty;

            try
            {
                // TargetSite is null for an exception that was never thrown, so ToString throws,
                // the error goes to Trace and nothing reaches the file.
                WriteException(ex.TargetSite.ToString(), ex);
            }
            catch (System.Exception ex2)
            {
                Trace.WriteLine(ex2.ToString());
            }
        }

        /// <summary>
        /// Exception을 특정 파일에 추가 로깅
        /// </summary>
        /// <param name="ex">an exception added to log file</param>
        public void WriteException(System.Exception ex, string path)
        {
            string message = string.Empty;

            try
            {
                if (ex.InnerException == null)
                {
                    message = ex.ToString() + ex.StackTrace;
                }
                else
                {
                    message = ex.ToString() + ex.StackTrace + "\r\n(InnerException)\r\n" + ex.InnerException.ToString()
                                    + ex.InnerException.StackTrace;
                }

                var folderPath = System.IO.Path.GetDirectoryName(path);
                if (!System.IO.Directory.Exists(folderPath))
                {
                    System.IO.Directory.CreateDirectory(folderPath);
                }

                Write(path, string.Format("[SUBJECT: {0}] {1}\r\n{2}\r\n", ex.Source, ex.TargetSite.ToString(), message));
            }
            catch (System.Exception ex2)
            {
                Trace.WriteLine(ex2.ToString());
            }
        }
        #endregion
        #region 기본 write
        private void Write(string filename, string msg)
        {
            Console.WriteLine("Base Log Path : " + filename);

            DateTime date = DateTime.Now;
            // Pads each part to two digits, so month 3 prints as 03 and 9 seconds as 09.
            string strDate = string.Format("{0}-{1:0#}-{2:0#} {3:0#}:{4:0#}:{5:0#}", date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

            TextWriter w = null;
            try
            {
                // Opens in append mode, creating the file if needed; finally closes it even when
                // the write fails.
                w = new StreamWriter(filename, true, Encoding.UTF8);
                w.WriteLine(string.Format("[{0}] {1}", strDate, msg));
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                if (w != null) w.Close();
            }
        }
        #endregion
        #endregion
    }
}
