/*
 * Drives a separate messenger program only through top-level window titles: the properties find
 * its window by exact title to tell whether it runs and whether it is online, and the send methods
 * pass a request by rewriting the online window's title. CreateProxyController returns one shared
 * instance.
 */
namespace Presentation.Interface
{
	using System;
	#region ==== USING - iPLUS ====
	using Melralia.Framework.Win32;
	#endregion

	public interface IProxyController
	{
		bool IsExecutedMessenger { get; }
		bool IsLoginedMessenger { get; }

		void ShowSendMessageDialog(string[] files);
		void ShowSendMessageDialogEx(string[] files, string messageType, string messageContents);
	}

	public class ProxyController : IProxyController
	{
		/// <summary>
		/// Filled on the first CreateProxyController call and reused after that.
		/// </summary>
		private static IProxyController _proxyController;
		#region ==== METHOD - CONSTRUCTOR ====
		public ProxyController()
		{
		}
		#endregion

		public bool IsExecutedMessenger
		{
			get
			{

				// FindWindow gives 0 when no window has exactly this title.
				int ipConnectHwnd = User32.FindWindow(null, "Neo-iPlus Messenger");
				//"메신저가 실행된 경우
				if (ipConnectHwnd > 0)
				{
					return true;

				}
				else
				{
					ipConnectHwnd = User32.FindWindow(null, "Neo-iPlus Messenger (Online)");
					if (ipConnectHwnd > 0)
					{
						return true;
					}
					return false;
				}
			}
		}

		public bool IsLoginedMessenger
		{
			get
			{

				int ipConnectHwnd = User32.FindWindow(null, "Neo-iPlus Messenger");
				//"메신저가 실행된 경우
				if (ipConnectHwnd > 0)
				{
					// A window with the plain title counts as running but not logged in, so false
					// is returned before the online title is checked.
					return false;

				}
				else
				{
					ipConnectHwnd = User32.FindWindow(null, "Neo-iPlus Messenger (Online)");
					if (ipConnectHwnd > 0)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
		}


		public void ShowSendMessageDialogEx(string[] files, string messageType, string messageContents)
		{
			int ipConnectHwnd = 0;

			#region ==== PROCESS - CHECK EXECUTED MESSENGER ====
			ipConnectHwnd = User32.FindWindow(null, "Neo-iPlus Messenger (Online)");
			if (ipConnectHwnd < 1)
			{
				throw new System.NullReferenceException("iPlus 메신져가 실행 중이거나 , 로그인 상태가 아닙니다.");
			}
			#endregion

			string sProcess = "Neo-iPlus Messenger (Online)";
			string sTetPath = "";
			foreach (string file in files)
			{
				// Joins paths with '|', e.g. {a, b} gives "a|b"; an empty array leaves an empty
				// string.
				if (sTetPath.Length > 0)
				{
					sTetPath = sTetPath + "|";
				}
				sTetPath = sTetPath + file;
			}
			// '|' separates the title's fields, so pipes inside the contents are escaped to keep
			// exactly four fields.
			messageContents = messageContents.Replace("|", "&124;");
			// Title becomes online-title|type|contents|paths, e.g. type "3", empty contents and
			// file x give "…(Online)|3||x".
			User32.SetWindowText((IntPtr)ipConnectHwnd, sProcess + "|" + messageType + "|" + messageContents + "|" + sTetPath);
		}

		public void ShowSendMessageDialog(string[] files)
		{
			this.ShowSendMessageDialogEx(files, "3", "");
		}

		public static IProxyController CreateProxyController()
		{
			if(ProxyController._proxyController == null)
				ProxyController._proxyController = new ProxyController();

			return ProxyController._proxyController;
		}
		
	}
}
