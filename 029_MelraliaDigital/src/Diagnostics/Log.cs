using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 지정한 폴더에 일자별 로그 파일(&lt;이름&gt;_&lt;프로세스&gt;_&lt;일자&gt;_&lt;사용자&gt;.log)을 기록합니다.
    /// 호출 스택은 같은 이름의 .stack 파일에 기록됩니다. 실제 기록은 <see cref="Trace"/>가 수행합니다.
    /// </summary>
    public class Log
    {
        private readonly ITracer m_Tracer;

        /// <param name="strFolderPath">로그 파일이 저장될 폴더</param>
        /// <param name="strName">로그 파일 이름</param>
        public Log(string strFolderPath, string strName)
        {
            m_Tracer = Trace.Create(Path.Combine(strFolderPath, strName), false, true, Path.Combine(strFolderPath, strName + ".log"), true);
            m_Tracer.WithSeparator = true;
            m_Tracer.WithDateTime = true;
        }

        public void Write(string strMessage, bool bWithCallStack)
        {
            Trace.Write(m_Tracer, strMessage, bWithCallStack);
        }

        public void WriteLine(string strMessage)
        {
            WriteLine(strMessage, true);
        }

        public void WriteLine(string strMessage, bool bWithCallStack)
        {
            Trace.WriteLine(m_Tracer, strMessage, bWithCallStack);
        }

        /// <summary>예외와 내부 예외의 메시지를 기록하고, 예외 스택을 호출 스택과 함께 기록합니다.</summary>
        public void WriteLine(Exception exception)
        {
            WriteLine(exception, null);
        }

        /// <summary>예외와 함께 매개변수 목록을 '[이름]값' 줄로 기록합니다.</summary>
        public void WriteLine(Exception exception, IDictionary<string, object> parameters)
        {
            StringBuilder sb = new StringBuilder(Melralia.Exceptions.ExceptionHelper.GetAllExceptionMessage(exception));
            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> kvp in parameters)
                    sb.AppendLine().AppendFormat("[{0}]{1}", kvp.Key, kvp.Value);
            }
            Trace.WriteLine(m_Tracer, sb.ToString().Trim(), true, exception.ToString());
        }
    }
}
