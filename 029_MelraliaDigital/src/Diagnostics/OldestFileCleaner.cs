/*
 * Deletes expired files for the current user from a folder, but only when the dispatch queue
 * dequeues the request, not at the time it is made. CleanFolder just enqueues a tagged item, and
 * the handler hooked up in the static constructor picks up items with that tag. It scans the
 * folder and removes a file whose name carries a yyyyMMdd date more than seven days old.
 * TraceViewContext is a separate read-only holder of four strings set once in its constructor.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
	internal class TraceViewContext
	{
		public TraceViewContext(string strTime, string strType, string strName, string strText)
		{
			Time = strTime;
			Type = strType;
			Name = strName;
			Text = strText;
		}

		public String Time { get; private set; }

		public String Type { get; private set; }

		public String Name { get; private set; }

		public String Text { get; private set; }
	}
	
	
	/// <summary>
	/// 주어진 폴더내 7일 지난 파일을 삭제하는 클래스
	/// </summary>
	internal static class OldestFileCleaner
	{
		private const String ClassName = "C5E046A5-0695-4796-B41F-8FC969E39F45_오래된파일정리";
		
		static OldestFileCleaner()
		{
			// The subscription happens the first time the class is touched, which CleanFolder
			// guarantees before it enqueues.
			DispatchQueueManager.Queue.OnDequeued += DispatchQueue_OnDequeued;
		}
		
		private static void DispatchQueue_OnDequeued(Object sender, DequeuedEventArgs<NameValue> e)
		{
			// Items with any other name are left untouched and not marked handled.
			if (!ClassName.Equals(e.Item.Name))
			{
				return;
			}
			
			e.Handled = true;
			
			String strFolderPath = e.Item.Value as String;
			
			if (!Directory.Exists(strFolderPath))
			{
				return;
			}
			
			try
			{
				Char[] delimitor = new Char[] { '_' };
				// Only files whose names end with an underscore, the user name and an extension
				// are considered.
				foreach (String strFilePath in Directory.GetFiles(strFolderPath, "*_" + Environment.UserName + ".*"))
				{
					// Right-to-left matching finds the last 8-digit run between underscores.
					// Splitting it on '_' gives an empty string, the digits and another empty
					// string, hence index 1.
					Match match = Regex.Match(strFilePath, "_\\d{8}_", RegexOptions.RightToLeft);
					
					if (match.Success)
					{
						// Age is counted from today's midnight, so a file dated 8 days ago is
						// deleted and one dated exactly 7 days ago is kept. Digits that do not
						// form a valid date throw here, and the outer catch ends the whole scan.
						if ((DateTime.Today - DateTime.ParseExact(match.Value.Split(delimitor)[1], "yyyyMMdd", null)).TotalDays > 7)
						{
							try
							{
								DeleteFile(strFilePath);
							}
							catch (ThreadInterruptedException)
							{
								throw;
							}
							catch
							{
							}
							
							// The loop stops after the first expired file, whether or not its
							// delete succeeded, so one request removes at most one file.
							break;
						}
					}
				}
			}
			catch (ThreadInterruptedException)
			{
				// Thread interruption is passed on; every other failure is swallowed.
				throw;
			}
			catch
			{
			}
		}
		
		private static void DeleteFile(String strFilePath)
		{
			// Resetting the attributes clears read-only, which File.Delete would otherwise refuse.
			File.SetAttributes(strFilePath, FileAttributes.Normal);
			File.Delete(strFilePath);
		}
		
		
		#region Public Method

		/// <summary>
		/// 주어진 폴더내 7일 지난 파일을 삭제합니다.
		/// </summary>
		/// <param name="strFolderPath"></param>
		public static void CleanFolder(String strFolderPath)
		{
			DispatchQueueManager.Queue.Enqueue(new NameValue(ClassName, strFolderPath));
		}

		#endregion Public Method
	}
}
