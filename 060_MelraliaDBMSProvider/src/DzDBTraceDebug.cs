using System.Diagnostics;
using System.Windows.Forms;

namespace Melralia.DBMS.Provider
{
    /// <summary>
    /// SDB의 추적 유틸리티 기능을 제공 한다.
    /// </summary>
    internal class DzDBTraceDebug
    {
        static DzDBTraceDebug()
        {
        }

        /// <summary>
        /// Title 문자열 정보를 추적한다.
        /// </summary>
        /// <param name="title">Title 문자열</param>
        [Conditional("TRACE_ON")]
        public static void Title(string title)
        {
            // Each call removes one indent level from the shared Trace output, so nesting set by
            // other callers is lost.
            Trace.Unindent();
            Trace.WriteLine("##### " + title + " #####", "SDB");
        }

        /// <summary>
        /// Message 문자열 정보를 출력한다.
        /// </summary>
        /// <param name="msg">추적할 문자열</param>
        [Conditional("TRACE_ON")]
        public static void Msg(string msg)
        {
            Trace.Unindent();
            Trace.WriteLine(msg, "SDB");
            // Flushing after every message costs I/O, but it keeps the output complete if the
            // process stops.
            Trace.Flush();
        }

        /// <summary>
        /// 공백 문자열을 출력한다.
        /// </summary>
        [Conditional("TRACE_ON")]
        public static void Line()
        {
            Trace.Unindent();
            Trace.WriteLine(string.Empty);
        }
    }
}
