using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Melralia.SOLNONEX.SmartA
{
    /**
     * @brief 실행 로그 - 운영환경
     * @version 1.0
     * @date 2021-08-13
     **/
    class Logger
    {
        /**
         * @brief 로그 파일 경로
         **/
        public static string LOG_FILE_PATH = string.Empty;

        /**
         * @brief 데이터 체크 파일 경로
         **/
        public static string DATA_CHECK_FILE_PATH = string.Empty;

        /**
         * @brief 에러 로그 파일 경로
         **/
        public static string ERROR_LOG_FILE_PATH = string.Empty;

        /**
         * @brief 에러 로그 포맷
         **/
        private static string EXCEPTION_FORMAT = "{0}\r\n*********[예외내용]**********\r\n{1}";

        /**
        * @brief 로그 파일 경로 세팅
        * @param startupPath 실행 경로
        * @param cno 회사 코드
        * @date 2021-08-31
        */
        public static void MakeLogFile(string startupPath, string cno)
        {
            // The day is fixed into the names when this runs. Later days keep writing to the same
            // files until MakeLogFile is called again.
            LOG_FILE_PATH = Path.Combine(startupPath, "Log", string.Format(@"Melralia.SOLNONEX.SmartA_{0}_{1}.log",
                DateTime.Now.ToString("yyyyMMdd"), cno));

            ERROR_LOG_FILE_PATH = Path.Combine(startupPath, "Log", string.Format(@"Melralia.SOLNONEX.SmartA_Error_{0}_{1}.log",
                DateTime.Now.ToString("yyyyMMdd"), cno));

            DATA_CHECK_FILE_PATH = Path.Combine(startupPath, "Log", string.Format(@"Melralia.SOLNONEX.SmartA_DataCheck_{0}.log",
                DateTime.Now.ToString("yyyyMMdd_hhmmss"), cno));

            // All three files share the Log folder under startupPath, so the error path is used to
            // locate it.
            SafetyIO.CreateDirectory(Path.GetDirectoryName(ERROR_LOG_FILE_PATH)); // Log 디렉토리 없을시 생성
            string[] files = Directory.GetFiles(Path.GetDirectoryName(ERROR_LOG_FILE_PATH));
            // Every file in Log created more than seven days ago is deleted, not only files this
            // class names.
            DateTime week = DateTime.Now.AddDays(-7);
            foreach (string fileName in files)
            {
                FileInfo file = new FileInfo(fileName);
                if (file.Exists && DateTime.Compare(week, file.CreationTime) > 0)
                {
                    try
                    {
                        // A file that cannot be deleted, for example because it is still open, is
                        // left for a later run.
                        file.Delete();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /**
        * @brief 디버그 로그
        * @param message 로그 메시지
        * @date 2021-08-13
        * @version 1.0
        **/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Debug(string message)
        {
            
            // Unlike Info(message), this overload always prints the caller's type and method name.
            WriteLog(LOG_FILE_PATH, message, true);
        }

        /**
        * @brief 데이터 체크 로그
        * @param message 로그 메시지
        * @date 2021-10-25
        * @version 1.0
        **/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DataCheck(string message)
        {
            WriteLog(DATA_CHECK_FILE_PATH, message, false);
        }

        /**
        * @brief 디버그 로그
        * @param message 로그 메시지
        * @param printCallerMethod 호출 메소드 확인 여부
        * @date 2021-08-13
        * @version 1.0
        **/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Debug(string message, bool printCallerMethod)
        {
            WriteLog(LOG_FILE_PATH, message, printCallerMethod);
        }

        /**
        * @brief 인포 로그
        * @param message 로그 메시지
        * @date 2021-08-13
        * @version 1.0
        **/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Info(string message)
        {
            WriteLog(LOG_FILE_PATH, message, false);
        }

        /**
        * @brief 인포 로그
        * @param message 로그 메시지
        * @param printCallerMethod 호출 메소드 확인 여부
        * @date 2021-08-13
        * @version 1.0
        **/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Info(string message, bool printCallerMethod)
        {
            WriteLog(LOG_FILE_PATH, message, printCallerMethod);
        }

        /**
        * @brief 에러 로그
        * @param message 로그 메시지
        * @date 2021-08-13
        * @version 1.0
        **/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Error(string message)
        {
            WriteLog(ERROR_LOG_FILE_PATH, message, false);
        }

        /**
        * @brief 에러 로그
        * @param message 로그 메시지
        * @param exception 예외내용
        * @date 2021-08-13
        * @version 1.0
        **/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Error(string message, Exception exception)
        {

            // exception.ToString() is called directly, so exception must be non-null.
            // Fatal(message, exception) accepts null.
            WriteLog(ERROR_LOG_FILE_PATH, string.Format(EXCEPTION_FORMAT, message, exception.ToString()), false);
        }

        /**
        * @brief 에러 로그
        * @param message 로그 메시지
        * @date 2021-08-13
        * @version 1.0
        **/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fatal(string message)
        {
            WriteLog(ERROR_LOG_FILE_PATH, message, false);
        }

        /**
        * @brief 에러 로그
        * @param message 로그 메시지
        * @param exception 예외내용
        * @date 2021-08-13
        * @version 1.0
        **/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fatal(string message, Exception exception)
        {

            if (exception != null)
            {
                WriteLog(ERROR_LOG_FILE_PATH, string.Format(EXCEPTION_FORMAT, message, exception.ToString()), false);
            }
            else
            {
                WriteLog(ERROR_LOG_FILE_PATH, message, false);
            }
        }

        /**
       * @brief 외부 에러 로그
       * @param message 로그 메시지
       * @param exception 예외내용
       * @date 2021-08-27
       * @version 1.0
       **/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OuterError(string message, Exception exception)
        {
            // The relative path resolves against the current working directory, not startupPath.
            // It does not depend on MakeLogFile having set the other paths.
            string path = string.Format(@".\Log\Melralia.SOLNONEX.SmartA_Error_{0}.log",
                DateTime.Now.ToString("yyyyMMdd"));

            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                SafetyIO.CreateDirectory(Path.GetDirectoryName(path)); // Log 디렉토리 없을시 생성
            }
            WriteLog(Path.Combine(path), exception != null ? string.Format(EXCEPTION_FORMAT, message, exception.ToString()) : message, true);
        }

        /**
       * @brief 로그 파일쓰기, 동시 호출시 동기화 보장 
       * @param path: 로그 파일 경로
       * @param writeString 로그 메시지
       * @param printCallerMethod 호출 메소드 확인 여부
       * @date 2021-08-13
       * @version 1.0
       **/
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        private static void WriteLog(string path, string writeString, bool printCallerMethod)
        {
            // Frame 1 is the public Logger method that called in, e.g. "Debug", and frame 2 is its
            // caller. NoInlining on those methods keeps both frames present. Synchronized locks
            // the type, so concurrent calls do not interleave lines.
            StackFrame frame = new StackFrame(1, true);
            StreamWriter stream = null;

            try
            {
                // The file is opened in append mode and closed on every call, so it is never held
                // between writes. Any failure drops the message, and logging never throws to its
                // caller.
                stream = new StreamWriter(path, true);
                stream.Write(DateTime.Now.ToString("HH:mm:ss "));
                stream.Write("[{0}] ", frame.GetMethod().Name);
                if (printCallerMethod)
                {
                    frame = new StackFrame(2, true);
                    stream.Write("{0}.{1} ", frame.GetMethod().DeclaringType.Name, frame.GetMethod().Name);
                }
                stream.WriteLine(writeString);
            }
            catch
            {
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }
    }

    /**
     * @brief 파일/폴더 생성 재시도 로직 처리
     * @version 1.0
     * @date 2021-08-13
     **/
    static class SafetyIO
    {
        /// <summary>
        /// 50 retries with 500 ms sleeps bound the wait at about 25 seconds before an exception is
        /// thrown.
        /// </summary>
        static int MAX_RETRY = 50;

        internal static void CreateDirectory(string path)
        {
            int nRetry = 0;

            // Existence is re-checked after each attempt instead of trusting CreateDirectory to
            // have made the folder visible.
            while (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);

                Thread.Sleep(500);
                // The counter is checked after the sleep, so up to 51 attempts run before the
                // exception.
                if (++nRetry > MAX_RETRY)
                {
                    throw new Exception("폴더 생성에 실패하였습니다 - " + path);
                }
            }
        }

        internal static void DeleteDirectory(string path)
        {
            int nRetry = 0;

            while (Directory.Exists(path))
            {
                // Deletes recursively. An exception from Directory.Delete is not caught and ends
                // the retries at once.
                Directory.Delete(path, true);

                Thread.Sleep(500);
                if (++nRetry > MAX_RETRY)
                {
                    throw new Exception("폴더 삭제에 실패하였습니다 - " + path);
                }
            }
        }
    }
}
