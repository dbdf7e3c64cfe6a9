using System;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 트레이스 대기열에 들어가는 한 건의 기록입니다. 기록 시각은 생성될 때의 시각입니다.
    /// </summary>
    internal class TraceContext
    {
        public TraceContext(ITracer tracer, string strMessage, bool bWithEndLine, string strCallStack)
        {
            Tracer = tracer;
            Message = strMessage;
            WithEndLine = bWithEndLine;
            CallStack = strCallStack;
            DateTime = System.DateTime.Now;
        }

        public ITracer Tracer { get; private set; }

        public string Message { get; private set; }

        public bool WithEndLine { get; private set; }

        public string CallStack { get; private set; }

        public DateTime DateTime { get; private set; }
    }
}
