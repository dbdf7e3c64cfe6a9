/*
 * Carries the settings and timing state for one progress display: an owner form, two messages,
 * three durations, a topmost flag, three stopwatches, a wait event and an end flag. Only Ended
 * changes after construction. The stopwatches and the event are created here but are never
 * started, reset or set by this class.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
	internal class ProgressContext
	{
		/// <summary>
		/// The three Int32 durations are stored exactly as given, with no range check.
		/// </summary>
		public ProgressContext(Form owner, String strDisplayMessage, String strDetailMessage, Int32 n최대무시시간, Int32 n최소대기시간, Int32 n추가대기시간, Boolean bTopMost)
		{
			m_Owner = owner;
			m_strDisplayMessage = strDisplayMessage;
			m_strDetailMessage = strDetailMessage;
			m_n최대무시시간 = n최대무시시간;
			m_n최소대기시간 = n최소대기시간;
			m_n추가대기시간 = n추가대기시간;
			m_bTopMost = bTopMost;
		}

		private readonly Form m_Owner;

		public Form Owner
		{
			get { return m_Owner; }
		}

		private readonly String m_strDisplayMessage;

		public String DisplayMessage
		{
			get { return m_strDisplayMessage; }
		}

		private readonly String m_strDetailMessage;

		public String DetailMessage
		{
			get { return m_strDetailMessage; }
		}

		private readonly Int32 m_n최대무시시간;

		public Int32 최대무시시간
		{
			get { return m_n최대무시시간; }
		}

		private readonly Int32 m_n최소대기시간;

		public Int32 최소대기시간
		{
			get { return m_n최소대기시간; }
		}

		private readonly Int32 m_n추가대기시간;

		public Int32 추가대기시간
		{
			get { return m_n추가대기시간; }
		}

		private readonly Boolean m_bTopMost;

		public Boolean TopMost
		{
			get { return m_bTopMost; }
		}

		private Boolean m_bEnd;

		public Boolean Ended
		{
			get { return m_bEnd; }
		}

		private readonly Stopwatch m_최대무시Stopwatch = new Stopwatch();

		public Stopwatch 최대무시Stopwatch
		{
			get { return m_최대무시Stopwatch; }
		}

		private readonly Stopwatch m_최소대기Stopwatch = new Stopwatch();

		public Stopwatch 최소대기Stopwatch
		{
			get { return m_최소대기Stopwatch; }
		}

		private readonly Stopwatch m_추가대기Stopwatch = new Stopwatch();

		public Stopwatch 추가대기Stopwatch
		{
			get { return m_추가대기Stopwatch; }
		}

		/// <summary>
		/// The event is created signaled, so a wait on it returns at once until it is reset.
		/// </summary>
		private readonly ManualResetEvent m_WaitEvent = new ManualResetEvent(true);

		internal ManualResetEvent WaitEvent
		{
			get { return m_WaitEvent; }
		}

		/// <summary>
		/// End only ever moves Ended from false to true; repeated calls do nothing.
		/// </summary>
		public void End()
		{
			if (m_bEnd)
			{
				return;
			}
			
			m_bEnd = true;
		}
	}
}
