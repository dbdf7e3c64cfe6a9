using System;
using System.IO;

namespace Melralia.DBMS.Provider
{
    internal class DzLog : IDisposable
    {
        private string         _filePath;
        private StreamWriter   _stream;
        private FileStream     _fs;
        private string         _logDirectory;
        private bool           isLog;

        /// <summary>
        /// Initializes a new instance of the <see cref="DzLog"/> class.
        /// </summary>
        /// <param name="fileName">The name of the file.</param>
        public DzLog(string fileName)
        {
            try
            {
                isLog         = true;
                _logDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SDBLog");

                // The date goes into the file name, so every day writes to a new file, for example
                // "name_2024-01-31.txt".
                string currentDate = DateTime.Now.ToString("yyyy-MM-dd");
                _filePath    = string.Format("{0}_{1}.txt", fileName, currentDate);

                _filePath    = Path.Combine(_logDirectory, _filePath);

                // The constructor only checks whether the directory exists; it is created only by
                // CreateLogDir, and only when LOG_ON is defined.
                if (!LogDirExists())
                { 
                }
            }
            catch
            {
                // Logging turns off quietly after the first failure and does not turn back on.
                isLog = false;
            }
        }

        /// <summary>
        /// Checks whether the given path refers to an existing directory or not.
        /// </summary>
        /// <returns><see cref="bool"/></returns>
        public bool LogDirExists()
        {
            try
            {
                return Directory.Exists(_logDirectory);
            }
            catch
            {
                isLog = false;      
            }

            return false;
        }

        /// <summary>
        /// 로그 디렉터리를 생성한다.
        /// </summary>
        [System.Diagnostics.Conditional("LOG_ON")]
        public void CreateLogDir()
        {
            try
            {
                Directory.CreateDirectory(_logDirectory);
            }
            catch
            {
                isLog = false;
            }
        }

        /// <summary>
        /// 로그 파일에 빈 줄을 쓴다.
        /// </summary>
        [System.Diagnostics.Conditional("LOG_ON")]
        public void TextWriteLine()
        {
            try
            {
                if (!isLog)
                    return;

                // Every call opens, writes and closes the file, so no handle stays open between
                // calls. An exception before Close leaves the stream to the finalizer.
                _fs     = new FileStream(_filePath, FileMode.Append, FileAccess.Write);
                _stream = new StreamWriter(_fs, System.Text.Encoding.UTF8);

                _stream.WriteLine();

                _stream.Close();
                _fs.Close();
            }
            catch
            {
                isLog = false;
            }
        }

        /// <summary>
        /// 로그 파일에 시간과 함께 문자열을 쓴다.
        /// </summary>
        /// <param name="text"></param>
        [System.Diagnostics.Conditional("LOG_ON")]
        public void TextWriteLine(string text)
        {
            try
            {
                if (!isLog)
                    return;

                _fs     = new FileStream(_filePath, FileMode.Append, FileAccess.Write);
                _stream = new StreamWriter(_fs, System.Text.Encoding.UTF8);

                _stream.WriteLine("{0} : {1}", DateTime.Now.ToString(), text);

                _stream.Close();
                _fs.Close();
            }
            catch
            {
                isLog = false;
            }
        }

        /// <summary>
        /// 로그 파일에 시간과 함께 형식화된 문자열을 쓴다.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="obj"></param>
        [System.Diagnostics.Conditional("LOG_ON")]
        public void TextWriteLine(string format, params object[] obj)
        {
            try
            {
                if (!isLog)
                    return;

                string msg = string.Empty;

                // If the format does not match the arguments, the FormatException lands in the
                // catch and turns logging off.
                msg = string.Format(format, obj);

                _fs = new FileStream(_filePath, FileMode.Append, FileAccess.Write);

                _stream = new StreamWriter(_fs, System.Text.Encoding.UTF8);

                _stream.WriteLine("{0} : {1}", DateTime.Now.ToString(), msg);

                _stream.Close();
                _fs.Close();
            }
            catch
            {
                isLog = false;
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used 
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="dispose">
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>To release both unmanaged resources</description>
        ///     </item>
        ///     <item>
        ///         <term>false</term>
        ///         <description>To releases only unmanaged resources</description>
        ///     </item>
        /// </list>
        /// </param>
        protected virtual void Dispose(bool dispose)
        {
            if (dispose)
            {
                // The fields are only set to null here; the streams were already closed after each
                // write.
                _stream = null;
                _fs = null;
                _logDirectory = null;
                _filePath = null;

                isLog = false;
            }
        }

        /// <summary> 
        /// Releases the unmanaged resources used or optionally release the managment resources
        /// </summary>
        public void Dispose()
        {
            try
            {
                Dispose(true);
            }
            finally
            {
                GC.SuppressFinalize(this); 
            }
        }

    }
}
