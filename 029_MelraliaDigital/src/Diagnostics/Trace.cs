using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
namespace Melralia.Digital.Diagnostics
{
	/// <summary>
	/// 응용 프로그램의 동작 과정에서 발생하는 정보 및 오류를 기록하기 위한 시스템을 제공합니다.
	/// </summary>
	public static class Trace
	{
		#region 필드

		/// <summary>
		/// Every lookup and every Add take a lock on this dictionary.
		/// </summary>
		private static readonly Dictionary<string, ITracer> m_Tracers = new Dictionary<string, ITracer>();
		/// <summary>
		/// All queued trace writes go through this one queue, so entries reach the files in the
		/// order they were enqueued.
		/// </summary>
		private static readonly WaitingQueue<TraceContext> m_Queue = new WaitingQueue<TraceContext>(true);
		/// <summary>
		/// Set once the queue thread has exited; after that, TryWrite writes synchronously on the
		/// caller's thread.
		/// </summary>
		private static bool m_bThreadExited;

		#endregion

		#region 이벤트

		/// <summary>
		/// <see cref="Melralia.Digital.Diagnostics.Trace"/> 쓰레드가 종료될 때 발생합니다.
		/// 오류 수정 작업을 수행할 때 쓰레드 예외가 잘 캐치됐는지 확인를 위해 사용합니다.
		/// </summary>
		public static event EventHandler<EventArgs<Exception>> ThreadExit
		{
			// Subscribers attach straight to the queue's exit event, alongside the static handler
			// that sets m_bThreadExited.
			add { m_Queue.OnThreadExiting += value; }
			remove { m_Queue.OnThreadExiting -= value; }
		}
		#endregion

		#region 정적 생성자

		/// <summary>
		/// The queue thread is started the first time any Trace member is touched, so the first
		/// Create or Write also starts it.
		/// </summary>
		static Trace()
		{
			// 지연된 쓰기를 위한 쓰래드 초기화

			m_Queue.OnThreadStarting += new EventHandler(m_Queue_OnThreadStarting);
			m_Queue.OnDequeued += new EventHandler<DequeuedEventArgs<TraceContext>>(m_Queue_OnDequeued);
			m_Queue.OnThreadExiting += new EventHandler<EventArgs<Exception>>(m_Queue_ThreadExit);
			// The handlers are attached before Start, so the thread-name handler and the exit flag
			// are already in place when the thread begins.
			m_Queue.Start(true);
		}

		#endregion

		#region 비동기 트레이스 처리 쓰레드 이벤트 핸들러 메소드

		private static void m_Queue_OnThreadStarting(object sender, EventArgs e)
		{
			// Names the worker thread so it can be told apart in the debugger's thread list.
			Thread.CurrentThread.Name = "Trace Queue";
		}

		private static void m_Queue_OnDequeued(object sender, DequeuedEventArgs<TraceContext> e)
		{
			// Runs on the queue thread, so file I/O never blocks the caller of Write or WriteLine.
			_Write(e.Item);
		}

		private static void m_Queue_ThreadExit(object sender, EventArgs<Exception> e)
		{
			m_bThreadExited = true;
		}

		#endregion

		#region 트레이스 쓰기 메서드

		/// <summary>
		/// Formats one entry and appends it to the trace file, plus the call-stack file when the
		/// context carries a stack. The tracer is read as it is when the entry is dequeued, not
		/// when it was written.
		/// </summary>
		private static void _Write(TraceContext context)
		{
			ITracer tracer = context.Tracer;
			//
			// 출력 창에 Write
			//

			if (tracer.ToOutputWindow)
			{
				// This text is built but never sent anywhere, so ToOutputWindow produces no output
				// here.
				StringBuilder sb = new StringBuilder("[");
				sb.Append(tracer.Name);
				sb.Append("]");
				sb.Append(context.Message);
			}
			//
			// 파일에 Write
			//

			if (tracer.ToFile && !string.IsNullOrEmpty(tracer.FilePath))
			{
				// The full path is taken first so that the directory lookup and the mutex name do
				// not depend on the current directory.
				string strFullFilePath = System.IO.Path.GetFullPath(tracer.FilePath);
				string strCallStackFilePath = tracer.CallStackFilePath;

				string strFolderPath = System.IO.Path.GetDirectoryName(strFullFilePath);

				if (!System.IO.Directory.Exists(strFolderPath))
					System.IO.Directory.CreateDirectory(strFolderPath);

				// When the main log file is missing, the call-stack file is deleted too.
				// File.Delete does not throw when that file is absent, so only an existing stale
				// file is removed.
				if (!System.IO.File.Exists(strFullFilePath))
					System.IO.File.Delete(strCallStackFilePath);

				// Only entries with a non-empty stack produce a GUID and a call-stack block.
				bool bCallStack = !string.IsNullOrEmpty(context.CallStack);

				StringBuilder sb = new StringBuilder();

				// The same GUID is written in both headers, so a main-log entry can be matched to
				// its call-stack block.
				string strGuid = bCallStack ? Guid.NewGuid().ToString() : string.Empty;

				if (tracer.WithSeparator)
				{
					sb.AppendLine("————————————————————————————————");
				}
				if (tracer.WithDateTime)
				{
					// When there is no call stack, the GUID is empty and the header ends with a
					// trailing space.
					sb.AppendLine(string.Format("[{0}] {1}", context.DateTime.ToString(tracer.DateTimeFormat), strGuid));
				}
				if (context.WithEndLine)
				{
					sb.AppendLine(context.Message);
				}
				else
				{
					sb.Append(context.Message);
				}
				//
				// 호출 스택을 추가하여 Write
				//
				StringBuilder callSb = null;
				if (bCallStack)
				{
					callSb = new StringBuilder();
					callSb.AppendLine("————————————————————————————————");
					callSb.AppendLine(string.Format("[{0}] {1}", context.DateTime.ToString(tracer.DateTimeFormat), strGuid));
					// Empty entries are removed, so a CRLF pair does not leave blank lines between
					// frames.
					string[] arrayCallStack = context.CallStack.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
					// The first four non-empty lines are skipped; they are taken to be frames from
					// Environment.StackTrace and this class.
					for (int i = 4; i < arrayCallStack.Length; i++)
					{
						callSb.AppendLine(string.Format("{0}", arrayCallStack[i]));
					}
				}

				// Removing '\', ':' and '.' builds the mutex name from the path. For example,
				// C:\App\Log\a.log becomes CAppLogalog. Different paths can map to the same name,
				// in which case they share one lock.
				string strSafeFilePath
					= Melralia.Digital.Threading.Mutex.GetGlobalName(strFullFilePath.Replace("\\", null).Replace(":", null).Replace(".", null));
				// Appends are serialized with any other process or IniFile that derives the same
				// name from the same path.
				Melralia.Digital.Threading.Mutex mutex = new Melralia.Digital.Threading.Mutex(strSafeFilePath, -1, false);
				try
				{
					// Each append opens and closes the file, so nothing holds it open between
					// entries.
					System.IO.File.AppendAllText(strFullFilePath, sb.ToString());
					if (bCallStack)
						System.IO.File.AppendAllText(strCallStackFilePath, callSb.ToString());
				}
				finally
				{
					if (mutex != null)
					{
						mutex.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Entries are queued while the worker thread runs. After it exits, they are written
		/// directly so they are still recorded.
		/// </summary>
		private static void TryWrite(TraceContext context)
		{
			if (!m_bThreadExited)
			{
				if (m_Queue != null)
				{
					// 정상
					m_Queue.Enqueue(context);
				}
				// Once the thread is still marked alive, the entry is never written directly, even
				// if the queue is null.
				return;
			}

			// 쓰레드 종료됨
			_Write(context);
		}

		#endregion

		#region 정적 프로퍼티

		/// <summary>
		/// 지연된 Write 작업을 수행하는 쓰래드를 응용 프로그램의 주 쓰래드의 배경으로 설정할지의 여부를 가져오거나 설정합니다.
		/// </summary>
		public static bool Background { get { return m_Queue.Background; } set { m_Queue.Background = value; } }
		/// <summary>
		/// 트레이스 파일이 저장되는 기본 폴더를 가져옵니다.
		/// 기본 폴더는 응용 프로그램 실행 위치의 Log 폴더입니다.
		/// </summary>
		public static string DefaultFolderPath { get { return System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Log"); } }

		#endregion

		#region New

		/// <summary>
		/// 새로운 트레이스를 생성합니다. (기존 트레이스는 자동 삭제되지 않습니다.)
		/// </summary>
		/// <param name="strName">이름입니다.('[]' 문자와 'Delete', 'Reserved' 네임의 사용을 금지합니다.)</param>
		/// <param name="bToOutputWindow">출력 창 활용 여부입니다.</param>
		/// <param name="bToFile">파일 활용 여부입니다.</param>
		/// <returns>생성된 트레이스</returns>
		[Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 Create 메소드를 사용하십시오.")]
		public static ITracer New(string strName, bool bToOutputWindow, bool bToFile)
		{
			return Create(strName, bToOutputWindow, bToFile);
		}
		/// <summary>
		/// 새로운 트레이스를 생성합니다. (기존 트레이스는 자동 삭제되지 않습니다.)
		/// </summary>
		/// <param name="strName">이름입니다.('[]' 문자와 'Delete', 'Reserved' 네임의 사용을 금지합니다.)</param>
		/// <param name="bToOutputWindow">출력 창 활용 여부입니다.</param>
		/// <param name="bToFile">파일 활용 여부입니다.</param>
		/// <param name="strFilePath">파일 사용시 파일을 생성할 경로입니다.</param>
		/// <returns>생성된 트레이스</returns>
		[Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 Create 메소드를 사용하십시오.")]
		public static ITracer New(string strName, bool bToOutputWindow, bool bToFile, string strFilePath)
		{
			return Create(strName, bToOutputWindow, bToFile, strFilePath);
		}
		/// <summary>
		/// 새로운 트레이스를 생성합니다. (기존 트레이스는 자동 삭제되지 않습니다.)
		/// </summary>
		/// <param name="strName">이름입니다.('[]' 문자와 'Delete', 'Reserved' 네임의 사용을 금지합니다.)</param>
		/// <param name="bToOutputWindow">출력 창 활용 여부입니다.</param>
		/// <param name="bToFile">파일 활용 여부입니다.</param>
		/// <param name="strFilePath">파일 사용시 파일을 생성할 경로입니다.</param>
		/// <param name="bPerDate">일자별로 파일을 생성할지의 여부입니다.</param>
		/// <returns>생성된 트레이스입니다.</returns>
		[Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 Create 메소드를 사용하십시오.")]
		public static ITracer New(string strName, bool bToOutputWindow, bool bToFile, string strFilePath, bool bPerDate)
		{
			return Create(strName, bToOutputWindow, bToFile, strFilePath, bPerDate);
		}

		#endregion

		#region Create

		/// <summary>
		/// 트레이스를 생성합니다. (이름이 동일한 트레이스가 있을 경우 기존 트레이스를 반환합니다.)
		/// </summary>
		/// <param name="strName">이름입니다.('[]' 문자와 'Delete', 'Reserved' 네임의 사용을 금지합니다.)</param>
		/// <param name="bToOutputWindow">출력 창 활용 여부입니다.</param>
		/// <param name="bToFile">파일 활용 여부입니다.</param>
		/// <returns>생성된 트레이스</returns>
		public static ITracer Create(string strName, bool bToOutputWindow, bool bToFile)
		{
			ITracer tracer = null;
			// The first lookup holds the lock only for the read. The second lookup inside the lock stops two
			// callers from both adding the same name.
			if (!TryGet(strName, out tracer))
			{
				lock (m_Tracers)
				{
					if (!m_Tracers.TryGetValue(strName, out tracer))
					{
						// For example, a name of "App" gives <base directory>\Log\App.log.
						string filePath = System.IO.Path.Combine(DefaultFolderPath, strName + ".log");
						// The file path is passed only when bToFile is true; otherwise the tracer
						// gets an empty path and _Write skips the file.
						tracer = new Tracer(strName, bToOutputWindow, bToFile, bToFile ? filePath : string.Empty);
						m_Tracers.Add(strName, tracer);
					}
				}
			}
			return tracer;
		}
		/// <summary>
		/// 트레이스를 생성합니다. (이름이 동일한 트레이스가 있을 경우 기존 트레이스를 반환합니다.)
		/// </summary>
		/// <param name="strName">이름입니다.('[]' 문자와 'Delete', 'Reserved' 네임의 사용을 금지합니다.)</param>
		/// <param name="bToOutputWindow">출력 창 활용 여부입니다.</param>
		/// <param name="bToFile">파일 활용 여부입니다.</param>
		/// <param name="strFilePath">파일 사용시 파일을 생성할 경로입니다.</param>
		/// <returns>생성된 트레이스</returns>
		public static ITracer Create(string strName, bool bToOutputWindow, bool bToFile, string strFilePath)
		{
			ITracer tracer = null;
			if (!TryGet(strName, out tracer))
			{
				lock (m_Tracers)
				{
					if (!m_Tracers.TryGetValue(strName, out tracer))
					{
						// An existing tracer is returned unchanged, so the flags and path given
						// here are ignored for a name that is already registered.
						tracer = new Tracer(strName, bToOutputWindow, bToFile, bToFile && !string.IsNullOrEmpty(strFilePath) ? strFilePath : string.Empty);
						m_Tracers.Add(strName, tracer);
					}
				}
			}
			return tracer;
		}
		/// <summary>
		/// 트레이스를 생성합니다. (이름이 동일한 트레이스가 있을 경우 기존 트레이스를 반환합니다.)
		/// </summary>
		/// <param name="strName">이름입니다.('[]' 문자와 'Delete', 'Reserved' 네임의 사용을 금지합니다.)</param>
		/// <param name="bToOutputWindow">출력 창 활용 여부입니다.</param>
		/// <param name="bToFile">파일 활용 여부입니다.</param>
		/// <param name="strFilePath">파일 사용시 파일을 생성할 경로입니다.</param>
		/// <param name="bPerDate">일자별로 파일을 생성할지의 여부입니다.</param>
		/// <returns>생성된 트레이스입니다.</returns>
		public static ITracer Create(string strName, bool bToOutputWindow, bool bToFile, string strFilePath, bool bPerDate)
		{
			ITracer tracer = null;
			if (!TryGet(strName, out tracer))
			{
				lock (m_Tracers)
				{
					if (!m_Tracers.TryGetValue(strName, out tracer))
					{
						tracer = new Tracer(strName, bToOutputWindow, bToFile, bToFile && !string.IsNullOrEmpty(strFilePath) ? strFilePath : string.Empty, bPerDate);
						m_Tracers.Add(strName, tracer);
					}
				}
			}
			return tracer;
		}

		#endregion

		#region Get

		/// <summary>
		/// 이름을 기준으로 트레이스를 검색합니다.
		/// </summary>
		/// <param name="strName">사용자가 지정한 이름입니다.</param>
		/// <returns>검색된 트레이스</returns>
		public static ITracer Get(string strName)
		{
			// The indexer throws KeyNotFoundException for an unknown name; TryGet returns false
			// instead.
			lock (m_Tracers)
			{
				return m_Tracers[strName];
			}
		}

		/// <summary>
		/// 이름을 기준으로 트레이스를 검색합니다.
		/// </summary>
		/// <param name="strName">사용자가 지정한 이름입니다.</param>
		/// <param name="tracer">트레이스</param>
		/// <returns>검색 여부입니다.</returns>
		public static bool TryGet(string strName, out ITracer tracer)
		{
			lock (m_Tracers)
			{
				return m_Tracers.TryGetValue(strName, out tracer);
			}
		}

		/// <summary>
		/// 지정된 이름의 <see cref="Melralia.Digital.Diagnostics.ITracer"/>가 생성되어 있는지의 여부를 나타내는 값을 반환합니다.
		/// </summary>
		/// <param name="strName"><see cref="Melralia.Digital.Diagnostics.Tracer.Name"/> 프로퍼티 값</param>
		/// <returns>존재 여부</returns>
		public static bool Exists(string strName)
		{
			lock (m_Tracers)
			{
				return m_Tracers.ContainsKey(strName);
			}
		}

		#endregion

		#region Write

		/// <summary>
		/// 현재 트레이스에 라인 기록 없이 텍스트를 기록합니다.
		/// </summary>
		/// <param name="strName">트레이스 이름입니다.</param>
		/// <param name="strMessage">본문 텍스트입니다.</param>
		public static void Write(string strName, string strMessage)
		{
			ITracer tracer = null;
			// Writes to an unregistered name are dropped silently.
			if (!TryGet(strName, out tracer))
			{
				return;
			}

			// The stack is captured here on the caller's thread, because capturing it on the queue
			// thread would record the wrong frames.
			TryWrite(new TraceContext(tracer, strMessage, false, tracer.WithCallStack ? System.Environment.StackTrace : null));
		}
		/// <summary>
		/// 현재 트레이스에 라인 기록과 함께 텍스트를 기록합니다.
		/// </summary>
		/// <param name="strName">트레이스 이름입니다.</param>
		/// <param name="strMessage">본문입니다.</param>
		public static void WriteLine(string strName, string strMessage)
		{
			ITracer tracer = null;
			if (!TryGet(strName, out tracer))
			{
				return;
			}

			TryWrite(new TraceContext(tracer, strMessage, true, tracer.WithCallStack ? System.Environment.StackTrace : null));
		}
		/// <summary>
		/// 현재 트레이스에 라인 기록 없이 텍스트를 기록합니다.
		/// </summary>
		/// <param name="tracer"><see cref="Melralia.Digital.Diagnostics.ITracer" /> 인스턴스</param>
		/// <param name="strMessage">본문 텍스트입니다.</param>
		public static void Write(ITracer tracer, string strMessage)
		{
			if (tracer == null)
				return;

			TryWrite(new TraceContext(tracer, strMessage, false, tracer.WithCallStack ? System.Environment.StackTrace : null));
		}
		/// <summary>
		/// 현재 트레이스에 라인 기록과 함께 텍스트를 기록합니다.
		/// </summary>
		/// <param name="tracer"><see cref="Melralia.Digital.Diagnostics.ITracer" /> 인스턴스</param>
		/// <param name="strMessage">본문입니다.</param>
		public static void WriteLine(ITracer tracer, string strMessage)
		{
			if (tracer == null)
				return;

			TryWrite(new TraceContext(tracer, strMessage, true, tracer.WithCallStack ? System.Environment.StackTrace : null));
		}
		/// <summary>
		/// 현재 트레이스에 라인 기록 없이 텍스트를 기록합니다.
		/// </summary>
		/// <param name="tracer"><see cref="Melralia.Digital.Diagnostics.ITracer" /> 인스턴스</param>
		/// <param name="strMessage">본문 텍스트입니다.</param>
		/// <param name="bWithCallStack">호출 스택 기록 여부입니다.</param>
		public static void Write(ITracer tracer, string strMessage, bool bWithCallStack)
		{
			if (tracer == null)
				return;

			TryWrite(new TraceContext(tracer, strMessage, false, bWithCallStack ? System.Environment.StackTrace : null));
		}
		/// <summary>
		/// 현재 트레이스에 라인 기록 없이 텍스트를 기록합니다.
		/// </summary>
		/// <param name="tracer"><see cref="Melralia.Digital.Diagnostics.ITracer" /> 인스턴스</param>
		/// <param name="strMessage">본문 텍스트입니다.</param>
		/// <param name="bWithCallStack">호출 스택 기록 여부입니다.</param>
		/// <param name="strExceptionStackTrace">예외 스택입니다.</param>
		public static void Write(ITracer tracer, string strMessage, bool bWithCallStack, string strExceptionStackTrace)
		{
			if (tracer == null)
				return;

			// The exception stack is appended after the current stack under a divider, and it is
			// only recorded when bWithCallStack is true.
			TryWrite(new TraceContext(tracer, strMessage, false, bWithCallStack ? System.Environment.StackTrace + "\r\n--------- 예외 스택 ---------\r\n" + strExceptionStackTrace : null));
		}
		/// <summary>
		/// 현재 트레이스에 라인 기록과 함께 텍스트를 기록합니다.
		/// </summary>
		/// <param name="tracer"><see cref="Melralia.Digital.Diagnostics.ITracer" /> 인스턴스</param>
		/// <param name="strMessage">본문입니다.</param>
		/// <param name="bWithCallStack">호출 스택 기록 여부입니다.</param>
		public static void WriteLine(ITracer tracer, string strMessage, bool bWithCallStack)
		{
			if (tracer == null)
				return;

			TryWrite(new TraceContext(tracer, strMessage, true, bWithCallStack ? System.Environment.StackTrace : null));
		}
		/// <summary>
		/// 현재 트레이스에 라인 기록과 함께 텍스트를 기록합니다.
		/// </summary>
		/// <param name="tracer"><see cref="Melralia.Digital.Diagnostics.ITracer" /> 인스턴스</param>
		/// <param name="strMessage">본문입니다.</param>
		/// <param name="bWithCallStack">호출 스택 기록 여부입니다.</param>
		/// <param name="strExceptionStackTrace">예외 스택입니다.</param>
		public static void WriteLine(ITracer tracer, string strMessage, bool bWithCallStack, string strExceptionStackTrace)
		{
			if (tracer == null)
				return;

			TryWrite(new TraceContext(tracer, strMessage, true, bWithCallStack ? System.Environment.StackTrace + "\r\n--------- 예외 스택 ---------\r\n" + strExceptionStackTrace : null));
		}

		#endregion
	}
}
