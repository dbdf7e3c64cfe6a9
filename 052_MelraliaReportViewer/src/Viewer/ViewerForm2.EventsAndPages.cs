using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportViewer.Viewer.Dialog;

namespace Melralia.ReportViewer.Viewer
{
	/// <summary>
	/// The public events, page update and layout of the page grid, zoom, the export print loop
	/// and the worker count.
	/// </summary>
	public partial class ViewerForm2
	{
		#region Events

		public event StartPrintDRFHandler StartPrintDRF
		{
			add { _startPrintDRF += value; }
			remove { _startPrintDRF -= value; }
		}

		public event EndPrintDRFHandler EndPrintDRF
		{
			add { _endPrintDRF += value; }
			remove { _endPrintDRF -= value; }
		}

		public event EndSaveFileHandler EndSaveFile
		{
			add { _endSaveFile += value; }
			remove { _endSaveFile -= value; }
		}

		/// <summary>The shown page changed.</summary>
		public event EventHandler PageChanged;

		/// <summary>The page count changed (every 128 pages while rendering, and at the end).</summary>
		public event EventHandler TotalPageChanged;

		protected virtual void OnStartPrint(StartPrintDRFEvnetArgs e)
		{
			_startPrintDRF?.Invoke(this, e);
		}

		protected virtual void OnEndPrint(EndPrintDRFEvnetArgs e)
		{
			_endPrintDRF?.Invoke(this, e);
		}

		protected virtual void OnEndSaveFile(EndSaveFileEventArgs e)
		{
			_endSaveFile?.Invoke(e);
		}

		protected virtual void OnPageChanged(EventArgs e)
		{
			PageChanged?.Invoke(this, e);
		}

		protected virtual void OnTotalPageChanged(EventArgs e)
		{
			TotalPageChanged?.Invoke(this, e);
		}

		#endregion

		#region Template and data

		/// <summary>
		/// Makes the template the only bookmark: the loaded template stays as the original and the
		/// viewer works on its copy, with a fresh print info, prepared as the DRA/DRV loaders prepare theirs.
		/// </summary>
		private void SetReportTemplate(ReportTemplate reportTemplate)
		{
			if (reportTemplate == null)
				return;
			BookMark book = new BookMark();
			Melralia.ReportDesigner.Components.Environment.Common.SourceObjectCloneType = CloneType.SelfObject;
			book.ReportTemplateOrign = reportTemplate;
			book.ReportTemplate = reportTemplate.Clone() as ReportTemplate;
			Melralia.ReportDesigner.Components.Environment.Common.SourceObjectCloneType = CloneType.CreateObject;
			Melralia.ReportDesigner.Components.Environment.Common.SetParent(book.ReportTemplate);
			book.GlobalInfo = new globalprintinfo();
			book.AliasName = reportTemplate.Name;
			BookMarkList.Clear();
			BookMarkList.Add(book);
			_BookMark = book;
			HideColumn(book.ReportTemplate);
			CheckBandDataContainType(book);
			SetReportTemplateInit(book.ReportTemplate);
		}

		/// <summary>A template can be printed only when it holds at least one report.</summary>
		private bool CheckData(ReportTemplate reportTemplate)
		{
			return reportTemplate != null && reportTemplate.ReportList != null && reportTemplate.ReportList.Count > 0;
		}

		/// <summary>Table columns named in HideColsListToExport are left out of the export.</summary>
		private void HideColsToExport()
		{
			foreach (ControlTable table in _reportTemplate.GetChildComponent<ControlTable>(true))
			{
				foreach (TableLabel column in table.Labels)
				{
					if (_hideColsListToExport.Contains(column.Name))
						column.IsPrintColumn = false;
				}
			}
		}

		#endregion

		#region Pages

		private void UpdateTotalPageText()
		{
			if (toolStripLabel1 != null)
				toolStripLabel1.Text = string.Format("/ {0}", TotalPage);
		}

		private bool UpdatePage()
		{
			return UpdatePage(false);
		}

		/// <summary>
		/// Lays out the pages of the grid block that holds PageNumber and shows them. isClear
		/// throws away their laid-out components first, so edits are laid out again.
		/// </summary>
		private bool UpdatePage(bool isClear)
		{
			if (uxPage1 == null || PageNumber < 1 || PageNumber > uxPage1.CompenontsListPerPage.Count)
				return false;
			// PreDraw calls this from its worker: the box, like the total-page label, is set on the UI thread.
			if (tsbPageBox != null)
			{
				if (InvokeRequired)
					BeginInvoke(new MethodInvoker(delegate { tsbPageBox.Text = PageNumber.ToString(); }));
				else
					tsbPageBox.Text = PageNumber.ToString();
			}
			if (!_isUseUI || testWorker.IsBusy)
			{
				PageComponenctClearAndTest(isClear);
				myWorker_RunWorkerCompleted(this, new RunWorkerCompletedEventArgs(null, null, false));
				return true;
			}
			testWorker.RunWorkerAsync(isClear);
			return true;
		}

		private void PageComponenctClearAndTest(object isClear)
		{
			int x = (uxPage1.Rows + 1) * (uxPage1.Cols + 1);
			int first = (PageNumber - 1) / x * x + 1;
			for (int page = first; page < first + x && page <= uxPage1.CompenontsListPerPage.Count; page++)
			{
				lock (thisLock)
				{
					if (isClear is bool && (bool)isClear)
						uxPage1.CompenontsListPerPage[page - 1].Clear();
					if (uxPage1.CompenontsListPerPage[page - 1].Count == 0)
					{
						TempListForTest = uxPage1.CompenontsListPerPage[page - 1];
						Test(page, null);
					}
				}
			}
		}

		private void BackGroundWorkerAddCount()
		{
			lock (thisLock)
			{
				UsingBackGroundCount++;
			}
		}

		private void BackGroundWorkerClosing()
		{
			lock (thisLock)
			{
				if (UsingBackGroundCount > 0)
					UsingBackGroundCount--;
			}
		}

		#endregion

		#region Zoom and grid

		public void SetZoom(float scale)
		{
			SetZoom(scale, true);
		}

		/// <summary>Sets the screen zoom (1 = 100%); isRefresh redraws the pages.</summary>
		public void SetZoom(float scale, bool isRefresh)
		{
			if (scale <= 0 || uxPage1 == null)
				return;
			Zoom = scale;
			uxPage1.Zoom = Zoom;
			if (tsbZoomBox != null)
				tsbZoomBox.Text = string.Format("{0}%", (int)Math.Round(Zoom * 100));
			SetuxPageReoprtLocation();
			if (isRefresh)
				uxPage1.RefreshUxReport();
		}

		private void zoomMenuItem_Click(object sender, EventArgs e)
		{
			SetZoom(float.Parse(((ToolStripMenuItem)sender).Text.TrimEnd('%')) / 100f);
		}

		private void closeMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ZoomIn()
		{
			SetZoom(Math.Min(5f, Zoom + 0.1f));
		}

		private void ZoomOut()
		{
			SetZoom(Math.Max(0.1f, Zoom - 0.1f));
		}

		/// <summary>Fits the page grid (Cols + 1 by Rows + 1 pages) into the page panel and shows it.</summary>
		private void SetChangeGrid()
		{
			if (uxPage1 == null || splitContainer1 == null)
				return;
			float width = (uxPage1.ReportComponentsSize.Width + 20f) * (uxPage1.Cols + 1);
			float height = (uxPage1.ReportSize.Height + 20f) * (uxPage1.Rows + 1);
			if (width > 0 && height > 0 && splitContainer1.Panel2.Width > 0 && splitContainer1.Panel2.Height > 0)
			{
				float zoom = Math.Min((splitContainer1.Panel2.Width - 10) / width, (splitContainer1.Panel2.Height - 10) / height);
				SetZoom(Math.Max(0.1f, zoom), false);
			}
			UpdatePage();
		}

		private void FontSizeChange(int fontSize)
		{
			using (FontSizeChangeDialog dlg = new FontSizeChangeDialog())
			{
				dlg.FontSize = fontSize;
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				foreach (ComponentsObject o in uxPage1.SelectedObjectList)
				{
					ControlLabel label = o as ControlLabel;
					if (label != null)
						label.Font = new Font(label.Font.FontFamily, dlg.FontSize, label.Font.Style);
				}
			}
			UpdatePage(true);
		}

		#endregion

		#region Print and export

		/// <summary>Asks for the printer and range, then prints.</summary>
		private void SetPrint()
		{
			using (PrintDialog dlg = new PrintDialog())
			{
				dlg.Document = _printDocument;
				dlg.AllowSomePages = true;
				dlg.AllowCurrentPage = true;
				dlg.PrinterSettings.MinimumPage = 1;
				dlg.PrinterSettings.MaximumPage = Math.Max(1, TotalPage);
				if (dlg.ShowDialog(this) == DialogResult.OK)
					Print(false);
			}
		}

		/// <summary>
		/// Runs the print document's pages FromPage to ToPage through its handlers onto the current
		/// export target (PDF, image, TIFF, Excel, HTML, HWP), as a print preview does, without a
		/// printer.
		/// </summary>
		private void ExportPrint()
		{
			PageSettings settings = (PageSettings)_printDocument.DefaultPageSettings.Clone();
			settings.PrinterSettings.FromPage = _printDocument.PrinterSettings.FromPage;
			settings.PrinterSettings.ToPage = _printDocument.PrinterSettings.ToPage;
			settings.PrinterSettings.PrintRange = _printDocument.PrinterSettings.PrintRange;
			_printDocument_BeginPrint(_printDocument, new PrintEventArgs());
			using (Bitmap scratch = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(scratch))
			{
				PrintPageEventArgs page;
				do
				{
					_printDocument_QueryPageSettings(_printDocument, new QueryPageSettingsEventArgs(settings));
					Rectangle bounds = settings.Bounds;
					page = new PrintPageEventArgs(graphics, bounds, bounds, settings);
					GraphicsState state = graphics.Save();
					_printDocument_PrintPage(_printDocument, page);
					graphics.Restore(state);
				} while (page.HasMorePages && !page.Cancel);
			}
			_printDocument_EndPrint(_printDocument, new PrintEventArgs());
		}

		/// <summary>Writes pages fromPage to toPage as PDFs of at most maxPage pages each (name_1.pdf, name_2.pdf, ...).</summary>
		private void ManyPageExportPDF(int fromPage, int toPage, int maxPage)
		{
			string baseName = string.IsNullOrEmpty(_exportPdfFilePath) ? _reportTemplate.Name : _exportPdfFilePath;
			string folder = Path.GetDirectoryName(baseName);
			string name = Path.GetFileNameWithoutExtension(baseName);
			int part = 1;
			for (int start = fromPage; start <= toPage; start += maxPage, part++)
			{
				_pdfCreator = new PdfCreator(this.components);
				_pdfCreator.UserAutoLaunch = false;
				_pdfCreator.FileName = Path.Combine(folder ?? string.Empty, string.Format("{0}_{1}.pdf", name, part));
				_pdfCreator.SetPaperKind(PaperKind.A4);
				if (!_pdfCreator.SetFileStream())
					return;
				_printDocument.PrinterSettings.FromPage = start;
				_printDocument.PrinterSettings.ToPage = Math.Min(toPage, start + maxPage - 1);
				_dzPrintState = PrintState.pdf;
				ExportPrint();
				_pdfCreator.WritePDF();
				ForceOneEndPrint(_pdfCreator.FileName);
			}
			this._isRunMultiProcPDF = false;
		}

		#endregion
	}
}
