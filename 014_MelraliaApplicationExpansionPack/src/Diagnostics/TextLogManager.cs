using System;
using System.IO;


namespace Melralia.Application.ExpansionPack.Diagnostics
{
    /// <remarks>
    /// note   : 텍스트 로그파일을 관리한다.
    /// </remarks>
    public class TextLogManager : DebugView
    {
        string _FileName;
        /// <summary>
        /// 로그 전체 경로 Full Path
        /// </summary>
        public string FileName
        {
            set { _FileName = value; }
            get { return _FileName; }
        }
        /// <summary>
        /// 로그 파일명에 날짜별로 파일을 생성할 것인지 여부
        /// </summary>
        bool _날짜별로그파일생성여부;
        /// <summary>
        /// 로그 파일명에 날짜별로 파일을 생성할 것인지 여부
        /// </summary>
        public bool 날짜별로그파일생성여부
        {
            set { _날짜별로그파일생성여부 = value; }
            get { return _날짜별로그파일생성여부; }
        }
        /// <summary>
        /// Class 생성자
        /// </summary>
        public TextLogManager()
        {
        }
        /// <summary>
        /// Class 생성자
        /// </summary>
        /// <param name="fileName">로그 파일명</param>
        public TextLogManager(string fileName)
        {
            this.FileName = fileName;
        }
        private string GetFileName()
        {
            if (this.날짜별로그파일생성여부)
            {
                string sExt = Path.GetExtension(FileName);
                // A name without an extension gets the date appended at the end.
                if (string.IsNullOrEmpty(sExt))
                    return string.Format("{0}_{1}", FileName, DateTime.Now.ToString("yyyyMMdd"));
                // Inserts the date before the extension, so "app.log" becomes "app_yyyyMMdd.log".
                // The date is taken on each write, so a run that passes midnight moves to a new
                // file.
                string sFileName = FileName.Replace(sExt, sExt.Replace(".", string.Format("_{0}.", DateTime.Now.ToString("yyyyMMdd"))));
                return sFileName;
            }
            else
                return FileName;
        }
        /// <summary>
        /// 주어진 파일의 생성 폴더가 존재 하지 않는다면 생성한다.
        /// </summary>
        /// <param name="fileName"></param>
        void CheckDirectory(String fileName)
        {
            if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
        }
        /// <summary>
        /// Writes the text and the line terminator to the current file.
        /// </summary>
        /// <param name="exception">Error Object</param>
        public void WriteLine(Exception exception)
        {
            // exception must not be null; ToString writes its type, message and stack trace.
            WriteLine(exception.ToString());
        }
        public void WriteLine(TextLogIndent indent, String message)
        {
            // This is resolved outside the try, so a failure while building the dated name reaches
            // the caller instead of being ignored.
            string sFileName = GetFileName();

            try
            {                
                CheckDirectory(sFileName);

                // The file line is "[HH:mm:ss] " plus indent, message and CRLF; the debug copy
                // below carries no timestamp.
                string sWrite = String.Format("[{0}] {1}{2}\r\n", DateTime.Now.ToString("HH:mm:ss"), GetIndentSpace(indent), message);
                File.AppendAllText(sFileName, sWrite);

                sWrite = String.Format("{0}{1}", GetIndentSpace(indent), message);
                DebugWriteLine(sWrite);
            }
            catch (Exception ex)
            {
                // 로그파일 등록에 실패하면 무시한다.
            }
            finally { }
        }
        /// <summary>
        /// Writes the text and the line terminator to the current file.
        /// </summary>
        public void WriteLine(String message)
        {
            WriteLine(TextLogIndent.Zero, message);
        }
        private string GetIndentSpace(TextLogIndent indent)
        {
            // The enum's numeric value is the number of spaces, and zero or below yields none.
            int iLevel = (int)indent;
            if (iLevel == 0)
                return string.Empty;

            string sLevel = string.Empty;
            for (int i = 0; i < iLevel; i++)
                sLevel += " ";

            return sLevel;
        }
    }
}
