using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components.ReportFrame
{
	/// <summary>
	/// Container for a group of reports.
	/// </summary>
	[XmlInclude(typeof(Melralia.ReportDesigner.Components.ReportFrame.Report))]
	[XmlRoot("ReportList")]
    public class ReportList : IEnumerable, System.IDisposable
	{
        bool _disposed;
		ArrayList _reportList;

	    /// <summary>
		/// Constructor
		/// </summary>
		public ReportList()
		{
			_reportList = new ArrayList();
		}

		/// <summary>
		/// Получает или задает список отчетов
		/// </summary>
		public ArrayList ReportObejct
		{
			// Exposes the storage list itself. Assigning it replaces what the indexer, Count and
			// enumeration use.
			get{return _reportList;}
			set{_reportList = value;}
		}

		/// <summary>
		/// 인덱서
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Report this[int index]
		{
			get
			{
				if(index < 0 || index >= _reportList.Count)
				{
					return null;
				}
				else
				{
					return (Report)_reportList[index];
				}
			}
		}

		/// <summary>
		/// 리포트 수
		/// </summary>
		public int Count
		{
			get {return _reportList.Count;}
		}

		/// <summary>
		/// Add a new report to the list
		/// </summary>
		public void Add(object obj)
		{
			ReportObejct.Add(obj);
		}

		/// <summary>
		/// 선택된 리포트 삭제
		/// </summary>
		public void DeleteSelection()
		{
			Report selectReport = null;
			
			// Bands are deleted in the active layer of every report up to and including the first
			// selected report. Only that one report can be removed.
			foreach(Report report in ReportObejct)
			{
				report.Layers.ActiveLayer.Bands.DeleteSelection();

				if(report.Selected)
				{
					selectReport = report;
					break;
				}
			}

			if(selectReport != null)
			{
				// The report is removed only after the user confirms with OK.
				if(MessageBox.Show(selectReport.Name + Localization.LocalizationResource.REPORTLIST_DELETEREPORT, Localization.LocalizationResource.WARNINGMSG_WARNING,
					System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.OK)
				{
                    // Undo history is discarded before the report leaves the list.
                    Environment.Common.UxReport.UndoManager.DeleteHistoryFolder();
					ReportObejct.Remove(selectReport);
				}
			}
		}
		
		/// <summary>
		/// 해당 이름이 레포트 리스트에 있는가 확인. 있으면 해당 인데스 반환 없으면 -1;
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public int ContainsKey(string name)
		{
			// Returns the index of the first exact, case-sensitive name match, or -1 when none.
			int key = -1;
			
			foreach(Report r in ReportObejct)
			{
				if(r.Name.Equals(name))
				{
					key = ReportObejct.IndexOf(r);
					break;
				}
			}
			
			return key;
		}

		/// <summary>
		/// Implementation of IEnumerable.GetEnumerator().
		/// Enumerates each Report in the list.
		/// </summary>
		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			// Implemented explicitly, so enumeration goes through IEnumerable.
			foreach(Report report in _reportList)
			{
				yield return report;
			}
		}

        #region 복제
        public object Clone()
        {
            ReportList reportList = new ReportList();
            foreach (Report report in _reportList)
            {
                // Each report is cloned, so the copy shares no Report instances.
                reportList.Add(report.Clone());
            }
            return reportList;
        }
        #endregion

        #region IDisposable 멤버
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    foreach (Report report in _reportList)
                    {
                        report.Dispose();
                    }

                    _reportList.Clear();
                    // After disposal the list is null, so the instance must not be used again.
                    _reportList = null;
                }
                this._disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
