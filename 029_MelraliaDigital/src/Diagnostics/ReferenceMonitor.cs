using System;
using System.Threading;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
	#region ReferenceMonitor

	/// <summary>
	/// 참조 모니터를 제공합니다.
	/// </summary>
	public static class ReferenceMonitor
	{
		#region private

		#region 멤버 필드

		/// <summary>
		/// Read once in the static constructor. When the AppDomain data is absent, AddTarget does
		/// nothing, but the form thread is still started.
		/// </summary>
		private static readonly bool m_bReferenceMonitor;
		private static readonly Thread m_Thread;
		private static ReferenceMonitorForm m_Form;
		private static AutoResetEvent m_FormCreatedEvent;
		private static readonly object m_SyncRoot = new object();

		#endregion

		#region 생성자 및 소멸자

		/// <summary>
		/// 모니터 폼을 초기화합니다.
		/// </summary>
		static ReferenceMonitor()
		{
			// Only whether a value is present is checked; the value itself is not used.
			m_bReferenceMonitor = AppDomain.CurrentDomain.GetData("03EF7BA2-D8D1-47C6-99EB-FFB9309E36DF_Reference") != null;

			m_FormCreatedEvent = new AutoResetEvent(false);

			// The form runs its own message loop on a dedicated background thread, so it does not
			// keep the process alive.
			m_Thread = new Thread(Do);
			m_Thread.Name = "Reference Monitor";
			m_Thread.IsBackground = true;
			m_Thread.Start();
		}

		#endregion

		#region 메소드

		private static void Do()
		{
			m_Form = new ReferenceMonitorForm();
			m_Form.Shown += new EventHandler(m_Form_Shown);
			// ShowDialog blocks this thread and serves as the form's message loop.
			m_Form.ShowDialog();
		}

		private static void m_Form_Shown(object sender, EventArgs e)
		{
			// The event is set on the first Shown, which releases any AddTarget calls waiting
			// before the form existed.
			if (m_FormCreatedEvent != null)
				m_FormCreatedEvent.Set();
		}

		#endregion

		#endregion

		#region public

		#region 메소드

		/// <summary>
		/// 모니터로 감시할 대상을 추가합니다.
		/// </summary>
		/// <param name="strName">이름</param>
		/// <param name="target">감시할 대상입니다.</param>
		public static void AddTarget(string strName, object target)
		{
			if (!m_bReferenceMonitor)
				return;

			lock (m_SyncRoot)
			{
				if (m_FormCreatedEvent != null)
				{
					// The first caller waits until the form has been shown, then closes the event.
					// Concurrent first callers are serialized by the lock.
					m_FormCreatedEvent.WaitOne(-1, true);
					m_FormCreatedEvent.Close();
					m_FormCreatedEvent = null;
				}
			}

			// m_Form is only guaranteed to be assigned once the wait above has completed.
			m_Form.AddTarget(strName, target);
		}

		/// <summary>
		/// 참조 모니터 폼을 표시합니다.
		/// </summary>
		public static void ShowForm()
		{
			try
			{
				if (m_Form == null)
					return;
				// The call is marshalled onto the form thread; the callback re-enters this method
				// there.
				if (m_Form.InvokeRequired)
				{
					ShowFormCallback callback = new ShowFormCallback(ShowForm);
					try
					{
						m_Form.Invoke(callback);
					}
					catch (ObjectDisposedException)
					{
					}
					return;
				}
				
				m_Form.Visible = true;
				m_Form.WindowState = FormWindowState.Normal;
				m_Form.Activate();
			}
			catch (InvalidOperationException)
			{
			}
		}

		/// <summary>
		/// 참조 모니터 폼을 닫습니다.
		/// </summary>
		public static void CloseForm()
		{
			try
			{
				if (m_Form == null)
					return;
				if (m_Form.InvokeRequired)
				{
					CloseFormCallback callback = new CloseFormCallback(CloseForm);
					try
					{
						m_Form.Invoke(callback);
					}
					catch (ObjectDisposedException)
					{
					}
					return;
				}

				m_Form.Close();
			}
			catch (InvalidOperationException)
			{
			}
		}

		#endregion

		#endregion

		#region private

		#region Delegates

		/// <summary>
		/// 폼을 띄우기 위한 콜백 델리게이트입니다.
		/// </summary>
		private delegate void ShowFormCallback();
		/// <summary>
		/// 폼을 닫기 위한 콜백 델리게이트입니다.
		/// </summary>
		private delegate void CloseFormCallback();

		#endregion

		#endregion

	}

	#endregion
}
