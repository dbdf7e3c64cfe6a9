/*
 * Holds one bookmark's report state: a global print info object, two report templates, a key/value
 * string table, a start page and a checked flag. Dispose releases the templates and the table once
 * and clears the references.
 */
using System;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Drawing;
using System.Windows.Forms;
using Melralia.ReportDesigner.FileManager;
using System.Data;

namespace Melralia.ReportViewer.Viewer
{
	public class BookMark : IDisposable
	{
		private bool _disposed;
		public Melralia.ReportDesigner.Components.Drawing.globalprintinfo GlobalInfo;
		public ReportTemplate ReportTemplate;
		public ReportTemplate ReportTemplateOrign;
		public DataTable DataFormatDic;
		public string AliasName;
		public int StartPage;
		public bool Checked;

		public BookMark()
		{
			// The table starts empty with two string columns, "key" and "value"; any rows added to
			// it must fit that shape.
			this.DataFormatDic = new DataTable();
			this.DataFormatDic.Columns.Add("key", typeof(string));
			this.DataFormatDic.Columns.Add("value", typeof(string));
		}

		private void Dispose(bool disposing)
		{
			// This flag makes any repeated Dispose call do nothing.
			if (!_disposed) {
				if (disposing) {
					// GlobalInfo is only dropped here, not disposed.
					GlobalInfo = null;
					if (ReportTemplate != null) {
						ReportTemplate.Dispose();
						ReportTemplate = null;
					}
					if (ReportTemplateOrign != null) {
						ReportTemplateOrign.Dispose();
						ReportTemplateOrign = null;
					}
					if (DataFormatDic != null) {
						DataFormatDic.Dispose();
						DataFormatDic = null;
					}
				}
				_disposed = true;
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
