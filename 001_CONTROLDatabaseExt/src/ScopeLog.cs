/*
 * Times a scope used with using and, when logging is switched on, records how long it took. Each
 * constructor reads the WriteToFile item from the system repository. Only a value equal to TRUE in
 * any letter case enables logging, and a missing item leaves it off. Dispose then either writes
 * the elapsed line or, when logging is off, deletes the last ViewTime.txt.
 */
using System;
using System.IO;

namespace CONTROL.DatabaseExt
{
	public class ScopeLog : IDisposable
	{
		public string USER_MSG { get; set; }

		System.DateTime m_StartTime = new System.DateTime();
		System.DateTime m_FinishTime = new System.DateTime();

		string m_Title = "";
		string m_CLASS_ID = "";
		/// <summary>
		/// Starts as the current directory's Log folder; an enabled constructor appends TimeScope
		/// once, so the delete path and the write path in Dispose name the same ViewTime.txt.
		/// </summary>
		string FilePath = Path.Combine(Directory.GetCurrentDirectory(), "Log") + Path.DirectorySeparatorChar;
		int m_nStep = 0;

		string m_path = "Melralia/Digital/ScopeLog";
		string m_key = "WriteToFile";

		string m_WriteToFile = "";

		public ScopeLog(string ClassID, string Name, int nCase)
		{
			if (Melralia.Digital.SystemRepository.RepositoryManager.IsExistItem(m_path, m_key) == true)
			{
				m_WriteToFile = Melralia.Digital.SystemRepository.RepositoryManager.GetItemValue(m_path, m_key);
			}

			if (m_WriteToFile.ToUpper() != "TRUE") return;

			m_CLASS_ID = ClassID;
			m_Title = Name;
			m_StartTime = DateTime.Now;
			m_nStep = nCase;

			FilePath += "TimeScope" + Path.DirectorySeparatorChar;

			if (Directory.Exists(FilePath) == false)
			{
				Directory.CreateDirectory(FilePath);
			}


			string szCase = "";
			// nCase tabs are appended to the title here and prefixed again in Dispose, so nCase 2
			// wraps the line in two tabs on each side.
			for (int i = 0; i < m_nStep; i++)
				szCase += "\t";

			m_Title += szCase;

		}

		public ScopeLog(string ClassID, string Name)
		{
			if (Melralia.Digital.SystemRepository.RepositoryManager.IsExistItem(m_path, m_key) == true)
			{
				m_WriteToFile = Melralia.Digital.SystemRepository.RepositoryManager.GetItemValue(m_path, m_key);
			}

			if (m_WriteToFile.ToUpper() != "TRUE") return;

			m_CLASS_ID = ClassID;
			m_Title = Name;
			m_StartTime = DateTime.Now;

			FilePath += "TimeScope" + Path.DirectorySeparatorChar;

			if (Directory.Exists(FilePath) == false)
			{
				Directory.CreateDirectory(FilePath);
			}
		}

		public void Dispose()
		{
			if (m_WriteToFile.ToUpper() != "TRUE")
			{
				if (File.Exists(Path.Combine(FilePath, "TimeScope", "ViewTime.txt"))) File.Delete(Path.Combine(FilePath, "TimeScope", "ViewTime.txt"));
			}
			else
			{
				string strLogFileName = string.Format("{0}_Log.txt", m_CLASS_ID);

				m_FinishTime = DateTime.Now;

				TimeSpan spantime = new TimeSpan();
				spantime = m_FinishTime - m_StartTime;
				// A tick is 100 ns, so dividing by 10,000,000 gives seconds: 25,000,000 ticks
				// become 2.5, logged as "2.5 : Name" after rounding to two places.
				double dbResult = (double)spantime.Ticks / 10000000;

				string szCase = "";
				if (m_nStep != 0)
				{
					for (int i = 0; i < m_nStep; i++)
						szCase += "\t";
				}

				m_Title = szCase + Math.Round(Convert.ToDouble(dbResult.ToString()), 2).ToString() + " : " + m_Title;

				if (USER_MSG != null && USER_MSG!="")
					m_Title += " - USER_MSG:" + USER_MSG;

				// The per-class file name is relative to the current directory and grows with
				// every scope, while ViewTime.txt below is overwritten and keeps only the last
				// line.
				File.AppendAllText(strLogFileName, m_Title + "\r\n");

				File.WriteAllText(FilePath + "ViewTime.txt", m_Title);
			}
		}
	}
}
