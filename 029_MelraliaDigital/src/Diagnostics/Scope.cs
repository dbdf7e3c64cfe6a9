using System;
using System.Diagnostics;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 이름 있는 실행 구간입니다. 시작될 때 <see cref="OnEnter"/>(값: 매개변수 배열),
    /// 끝날 때 <see cref="OnLeave"/>(값: 이름과 소요 시간(초)을 가진 ScopeContext) 이벤트가 발생합니다.
    /// </summary>
    public sealed class Scope : IDisposable
    {
        private readonly string m_strName;
        private readonly Stopwatch m_Stopwatch;
        private bool m_bDisposed;

        /// <summary>구간이 시작될 때 발생합니다.</summary>
        public static event EventHandler<ScopeEventArgs> OnEnter;
        /// <summary>구간이 끝날 때 발생합니다.</summary>
        public static event EventHandler<ScopeEventArgs> OnLeave;

        private Scope(string strName, object[] parameters)
        {
            m_strName = strName;
            OnEnter?.Invoke(null, new ScopeEventArgs(new NameValue(strName, parameters)));
            m_Stopwatch = Stopwatch.StartNew();
        }

        /// <summary>새 구간을 시작합니다.</summary>
        public static Scope New(string strName)
        {
            return new Scope(strName, new object[0]);
        }

        /// <summary>매개변수를 가진 새 구간을 시작합니다.</summary>
        public static Scope NewWithParameters(string strName, object[] parameters)
        {
            return new Scope(strName, parameters);
        }

        /// <summary>구간을 끝냅니다. 두 번째 호출부터는 아무 것도 하지 않습니다.</summary>
        public void Dispose()
        {
            if (m_bDisposed)
                return;
            m_bDisposed = true;
            m_Stopwatch.Stop();
            OnLeave?.Invoke(null, new ScopeEventArgs(new NameValue(m_strName, new ScopeContext(m_strName, m_Stopwatch.Elapsed.TotalMilliseconds / 1000))));
        }
    }
}
