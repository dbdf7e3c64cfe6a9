using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
	#region ProcessHelper

	/// <summary>
	/// 프로세스를 다루는 도우미를 제공합니다.
	/// </summary>
	public static class ProcessHelper
	{
		#region 멤버 필드

		private static Thread m_ProcessMonitorThread;

		#endregion

		#region 프로세스가 종료될 때까지 기다리고 종료되지 않을 경우 강제로 종료시키는 메소드

		/// <summary>
		/// 지연없이 프로세스가 종료될 때까지 기다립니다. 프로세스가 종료되지 않을 경우 강제로 종료시킵니다.
		/// </summary>
		/// <param name="process">프로세스</param>
		/// <returns>성공 여부</returns>
		public static bool WaitForExitAndKillFinally(Process process)
		{
			// -1 selects the interactive path, which shows a progress dialog and then waits
			// without a limit.
			return WaitForExitAndKillFinally(process, -1);
		}

		/// <summary>
		/// 지정한 시간까지 프로세스가 종료될 때까지 기다립니다. 프로세스가 종료되지 않을 경우 강제로 종료시킵니다.
		/// </summary>
		/// <param name="process">프로세스</param>
		/// <param name="nTimeout">지연 시간(밀리초, -1일 경우 무기한 지연)</param>
		/// <returns>성공 여부</returns>
		public static bool WaitForExitAndKillFinally(Process process, int nTimeout)
		{
			bool bExitted = false;

			try
			{
				if (nTimeout != -1)
					// 프로세스가 종료될 때까지 기다림
					bExitted = process.WaitForExit(nTimeout);
				else if (!(bExitted = process.WaitForExit(0)))
				{
					string strMessage = string.Format(
						"프로세스가 종료되기를 기다리고 있습니다.\r\n" +
						"- Process ID : {0}\r\n" +
						"- Process Name : {1}", process.Id, process.ProcessName);

					using (new Progress(null, "잠시만 기다려 주십시오...", strMessage, 1000, (int)ProgressTypeEnum.None))
					{
						// Progress가 끝났는데도 종료가 안 된 경우 10초 동안 대기
						bExitted = process.WaitForExit(10000);
					}
				}

				if (!bExitted)
				{
					try
					{
						// 창 닫기를 시도함 (메시지 박스가 닫힘)
						bool bResult = false;
						// CloseMainWindow returns false when the process has no main window or the
						// close message could not be posted; Kill is then used.
						try { bResult = process.CloseMainWindow(); }
						catch (InvalidOperationException)
						{
							// 프로세스가 이미 종료된 경우 InvalidOperationException 예외가 납니다.
							bResult = true;
						}

						if (!bResult || !process.WaitForExit(nTimeout != -1 ? nTimeout : 10000))
						{
							// 그래도 종료되지 않은 경우(메시지 박스 등) 강제로 종료시킴
							process.Kill();
						}
						// With a finite timeout, no further waiting happens after Kill, so a
						// process that is still exiting counts as not exited.
						if (nTimeout != -1)
							// 프로세스가 종료되었는지 확인
							bExitted = process.WaitForExit(0);
						else if (!(bExitted = process.WaitForExit(0)))
						{
							string strMessage = string.Format(
								"프로세스가 종료되기를 기다리고 있습니다.\r\n" +
								"- Process ID : {0}\r\n" +
								"- Process Name : {1}", process.Id, process.ProcessName);

							using (new Progress(null, "잠시만 기다려 주십시오...", strMessage, 1000, (int)ProgressTypeEnum.None))
							{
								// Progress가 끝났는데도 종료가 안 된 경우 무기한 대기
								bExitted = process.WaitForExit(-1);
							}
						}
					}
					catch (Win32Exception)
					{
						// 프로세스가 이미 종료된 경우 Win32Exception 예외가 납니다.
						bExitted = true;
					}
					catch (InvalidOperationException)
					{
						// 프로세스가 이미 종료된 경우 InvalidOperationException 예외가 납니다.
						bExitted = true;
					}
				}
			}
			catch (Win32Exception)
			{
				// 프로세스가 이미 종료된 경우 Win32Exception 예외가 납니다.
				bExitted = true;
			}
			catch (SystemException)
			{
				// 프로세스가 이미 종료된 경우 SystemException 예외가 납니다.
				bExitted = true;
			}
			finally
			{
				// One last poll, so a process that finished during exception handling is reported
				// correctly.
				if (!bExitted)
				{
					try
					{
						// 프로세스가 이미 종료되었는지 확인
						bExitted = process.WaitForExit(0);
					}
					catch (Win32Exception)
					{
						// 프로세스가 이미 종료된 경우 Win32Exception 예외가 납니다.
						bExitted = true;
					}
					catch (SystemException)
					{
						// 프로세스가 이미 종료된 경우 SystemException 예외가 납니다.
						bExitted = true;
					}
				}
			}
			return bExitted;
		}

		/// <summary>
		/// 현재 프로세스가 종료되지 않을 경우 프로세스를 계속 강제 종료시키는 쓰레드를 시작합니다.
		/// </summary>
		public static void StartProcessMonitorToKill()
		{
			// A second call is a no-op. The field is not locked, so concurrent first calls can
			// start two threads.
			if (m_ProcessMonitorThread != null)
				return;

			try
			{
				// This is a foreground thread, so it keeps the process alive until Kill takes
				// effect.
				Thread thrd = new Thread(MonitorProcess);
				thrd.Name = "Process Monitor";
				thrd.Start();
				m_ProcessMonitorThread = thrd;
			}
			catch
			{
			}
		}

		private static void MonitorProcess()
		{
			try
			{
				// 현재 프로세스 ID
				int nCurrentProcessId = Process.GetCurrentProcess().Id;
				// 현재 프로세스
				Process process = null;
				// 현재 프로세스 검색
				foreach (Process p in Process.GetProcesses())
				{
					if (p.Id == nCurrentProcessId)
					{
						process = p;
						break;
					}
				}
				if (process != null)
				{
					string strText =
						"▶ 프로세스 종료가 지연되고 있습니다 ◀\r\n" +
						"(프로세스 : [" + process.Id + "]" + process.ProcessName + ")\r\n\r\n" +
						"종료가 계속 지연되면 프로세스를 찾아 직접 종료시키십시오.";
					// This loops forever. It calls Kill once a second and shows a message box
					// every 30 tries, about every 30 seconds; the message box blocks the loop
					// until it is dismissed.
					for (int i = 1; true; i++)
					{
						if ((i % 30) == 0)
						{
							MessageBox.Show(strText, System.Windows.Forms.Application.ProductName);
						}
						// 프로세스 종료 시도
						process.Kill();
						// 1초 정도 지연
						Thread.Sleep(1000);
					}
				}
			}
			catch
			{
			}
		}

		#endregion
	}

	#endregion
}
