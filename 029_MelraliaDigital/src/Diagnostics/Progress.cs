using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 오래 걸리는 작업 동안 진행 창을 표시합니다. 작업이 최대 무시 시간(밀리초) 안에 끝나면(Dispose) 창은 표시되지 않습니다.
    /// 창은 전용 쓰레드에서 실행되므로, 작업 중인 쓰레드가 메시지를 처리하지 않아도 표시됩니다.
    /// </summary>
    public sealed class Progress : IDisposable
    {
        private static readonly object m_Lock = new object();
        private static ProgressForm m_Form;
        private static ProgressContext m_ShownContext;
        private static readonly List<Thread> m_ModalThreads = new List<Thread>();

        private readonly ProgressContext m_Context;
        private readonly System.Threading.Timer m_Timer;

        /// <param name="owner">진행 창을 요청한 폼 (없으면 null)</param>
        /// <param name="strDisplayMessage">표시할 메시지</param>
        /// <param name="strDetailMessage">Shift+Ctrl+더블 클릭 시 표시할 상세 메시지</param>
        /// <param name="n최대무시시간">창을 표시하기 전에 기다릴 시간(밀리초)</param>
        /// <param name="nProgressType"><see cref="ProgressTypeEnum"/> 값</param>
        public Progress(Form owner, string strDisplayMessage, string strDetailMessage, int n최대무시시간, int nProgressType)
        {
            ProgressTypeEnum type = (ProgressTypeEnum)nProgressType;
            bool bTopMost = type == ProgressTypeEnum.TopMost || (type == ProgressTypeEnum.Auto && owner != null && owner.TopMost);

            m_Context = new ProgressContext(owner, strDisplayMessage, strDetailMessage, n최대무시시간, 0, 0, bTopMost);
            m_Context.최대무시Stopwatch.Start();
            m_Timer = new System.Threading.Timer(Show, null, Math.Max(0, n최대무시시간), Timeout.Infinite);
        }

        /// <summary>1초 후에 메시지를 표시합니다. 소유 폼이 TopMost이면 진행 창도 TopMost입니다.</summary>
        public Progress(Form owner, string strDisplayMessage)
            : this(owner, strDisplayMessage, null, 1000, (int)ProgressTypeEnum.Auto)
        {
        }

        /// <summary>진행 창을 실행하는 쓰레드를 (처음 한 번) 시작하고 그 창을 반환합니다.</summary>
        private static ProgressForm GetForm()
        {
            if (m_Form == null)
            {
                using (ManualResetEvent created = new ManualResetEvent(false))
                {
                    Thread thread = new Thread(() =>
                    {
                        m_Form = new ProgressForm();
                        IntPtr handle = m_Form.Handle;
                        created.Set();
                        System.Windows.Forms.Application.Run();
                    });
                    thread.Name = "Progress";
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    created.WaitOne();
                }
            }
            return m_Form;
        }

        private void Show(object state)
        {
            lock (m_Lock)
            {
                if (m_Context.Ended)
                    return;

                ProgressForm form = GetForm();
                m_ShownContext = m_Context;
                form.Invoke(new MethodInvoker(() => form.ChangeContext(m_Context, false)));
                if (m_ModalThreads.Count > 0)
                    form.Activate(false);
            }
        }

        /// <summary>작업을 끝내고, 표시된 진행 창을 닫습니다.</summary>
        public void Dispose()
        {
            lock (m_Lock)
            {
                if (m_Context.Ended)
                    return;

                m_Context.End();
                m_Timer.Dispose();
                if (m_ShownContext == m_Context)
                {
                    m_ShownContext = null;
                    m_Form.Invoke(new MethodInvoker(() => m_Form.ChangeContext(m_Context, true)));
                }
            }
            m_Context.WaitEvent.WaitOne();
        }

        /// <summary>
        /// 지정한 쓰레드가 모달 창(메시지 상자 등)을 표시하기 시작했음을 알립니다.
        /// 진행 창은 사용자의 입력을 기다리고 있다는 안내를 표시합니다.
        /// </summary>
        public static void EnterThreadModal(Thread thread)
        {
            lock (m_Lock)
            {
                m_ModalThreads.Add(thread);
                if (m_ShownContext != null)
                    m_Form.Activate(false);
            }
        }

        /// <summary>지정한 쓰레드의 모달 창이 닫혔음을 알립니다. 모든 모달 창이 닫히면 안내가 사라집니다.</summary>
        public static void LeaveThreadModal(Thread thread)
        {
            lock (m_Lock)
            {
                m_ModalThreads.Remove(thread);
                if (m_ModalThreads.Count == 0 && m_Form != null)
                    m_Form.Activate(true);
            }
        }
    }
}
