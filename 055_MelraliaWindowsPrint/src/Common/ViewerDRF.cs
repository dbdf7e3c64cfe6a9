using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportViewer.Viewer;
using Melralia.Windows.Print.Dialog.Data;
using Melralia.Windows.Print.Factory;
using Melralia.Windows.Print.IPrintModule;

namespace Melralia.Windows.Print.Common
{
    /// <summary>
    /// The DRF viewer behind the print controller: lays the print context's design and data out
    /// on the report viewer (ViewerForm2), and shows, prints or exports it by the context's
    /// print status.
    /// </summary>
    public class ViewerDRF : IPrintViewer
    {
        private readonly IPrintable m_PrintContext;
        private ViewerForm2 m_Viewer;
        private Control m_Parent;
        private string m_ScriptFile;
        private bool m_IsUseWrapText;
        private string m_PDFPassword;
        private List<string> m_HideColListToExport;

        public ViewerDRF(IPrintable printContext)
        {
            m_PrintContext = printContext;
            PrinterSettings = new System.Drawing.Printing.PrinterSettings();
        }

        public event PrintViewEventHandler OnPrintViewEventProc;
        public event OnAfterExecuteSaveReport OnAfterExecuteSaveReportProc;
        public event BeforeStartPrintDRF BeforeStartPrintDRFProc;

        public System.Drawing.Printing.PrinterSettings PrinterSettings { get; set; }

        public bool IsDynamicBinding { get; set; }

        public List<string> HideColListToExport { set { m_HideColListToExport = value; } }

        public bool Landscape { set { Viewer.SetReportDirection(value); } }

        /// <summary>The report viewer, made on first use and again after Reset or Close.</summary>
        private ViewerForm2 Viewer
        {
            get
            {
                if (m_Viewer == null || m_Viewer.IsDisposed)
                {
                    m_Viewer = new ViewerForm2();
                    m_Viewer.ProgressVisible = m_PrintContext != null && m_PrintContext.ProgressVisible;
                    m_Viewer.UserAutoLaunch = false;
                    m_Viewer.StartPrintDRF += Viewer_StartPrintDRF;
                    m_Viewer.EndSaveFile += Viewer_EndSaveFile;
                }
                return m_Viewer;
            }
        }

        private void Viewer_StartPrintDRF(object sender, StartPrintDRFEvnetArgs data)
        {
            if (BeforeStartPrintDRFProc != null)
            {
                BeforeExecuteArgs args = new BeforeExecuteArgs { ButtonName = data.PrintState.ToString() };
                BeforeStartPrintDRFProc(this, args);
                data.Cancel = args.Cancel;
            }
        }

        private void Viewer_EndSaveFile(EndSaveFileEventArgs e)
        {
            if (OnAfterExecuteSaveReportProc != null && e.IsSuccessful)
            {
                OnAfterExecuteSaveReportProc(this, new AfterSaveReportArgs { FileName = e.SaveFileName });
            }
        }

        public void SetFormParent(Control parent)
        {
            m_Parent = parent;
        }

        public void SetScript(string szFileName)
        {
            m_ScriptFile = szFileName;
            Viewer.IsDynamicBinding = IsDynamicBinding;
            Viewer.IsUseWrapText = m_IsUseWrapText;
            if (!string.IsNullOrEmpty(m_PDFPassword))
            {
                Viewer.IsUsePasswordToPdfExport = true;
                Viewer.PdfPassword = m_PDFPassword;
            }
            Viewer.HideColsListToExport = m_HideColListToExport;
            Viewer.SetScript(szFileName);
        }

        /// <summary>
        /// Asks the calling screen for its data (VIEW_FIRST), then hands the context's string data,
        /// tables and page index to the viewer.
        /// </summary>
        public void SetData()
        {
            if (OnPrintViewEventProc != null)
            {
                OnPrintViewEventProc(this, new PrintArgs { Action = PrintActionEnum.VIEW_FIRST, PrintStatus = m_PrintContext.PrintStatusValue, CurSel = m_PrintContext.PrnDlgCurSel, ScriptFile = m_ScriptFile });
            }
            foreach (KeyValuePair<string, string> item in m_PrintContext.StringData)
            {
                Viewer.SetStringData(item.Key, item.Value);
            }
            foreach (KeyValuePair<string, System.Data.DataTable> item in m_PrintContext.DataTable)
            {
                Viewer.SetRecordset(item.Key, item.Value);
            }
            DynamicPageIndex index = m_PrintContext.m_DynamicPageIndex;
            if (index != null)
            {
                if (index.Title != null) Viewer.SetPageIndexTitle(index.Title);
                if (index.Table != null)
                {
                    Viewer.SetPageIndex(index.Name, index.Table, index.GroupArray, index.DynamicColumnArray, index.FixedColumnArray, index.DynamicValueArray, index.StartColumnIndex, index.EndColumnIndex);
                }
            }
        }

        public void SetDRDesignerPath(string directoryPath, string userPath)
        {
            Viewer.SetDRDesignerPath(directoryPath, userPath);
        }

        public void SetReportForm(Dictionary<string, object> dynamicSettings)
        {
            if (dynamicSettings != null && dynamicSettings.ContainsKey("EmptyDocument"))
            {
                Viewer.SetEmptyReport(Convert.ToBoolean(dynamicSettings["EmptyDocument"]));
            }
        }

        public void SetHeader(bool visible, int nAlign, string headerString)
        {
            Viewer.SetHeader(visible, (HorizontalAlignment)nAlign, headerString);
        }

        public void SetFooter(bool visible, int nAlign, string footerString)
        {
            Viewer.SetFooter(visible, (HorizontalAlignment)nAlign, footerString);
        }

        public void SetShowPageNumber(bool visible) { Viewer.SetShowPageNumber(visible); }

        public void SetShowDateTime(bool visible) { Viewer.SetShowDateTime(visible); }

        public void SetUseBackgroundShadowColor(bool value) { Viewer.SetUseBackgroundShadowColor(value); }

        public void SetHideColumn()
        {
            foreach (KeyValuePair<string, Dictionary<string, List<string>>> report in m_PrintContext.HideColumn)
            {
                foreach (KeyValuePair<string, List<string>> table in report.Value)
                {
                    Viewer.SetColumnHide(report.Key, table.Key, table.Value);
                }
            }
        }

        public void SetApprovalInfo(DecisionSettings decisionSettings)
        {
            if (decisionSettings == null || !decisionSettings.bDecision) return;
            ApprovalInfo info = new ApprovalInfo();
            info.IsShowApprovalString = decisionSettings.ApprovalString != null && decisionSettings.ApprovalString.Count > 0;
            info.StringList = decisionSettings.ApprovalString ?? new List<string>();
            info.BoxPosition = decisionSettings.nDecisionPosition == DecisionSettings.Position.head ? ApprovalBoxPositions.Up : ApprovalBoxPositions.Down;
            info.IsShowAllPage = decisionSettings.nDecisionPrintPage == DecisionSettings.PrintPage.All;
            info.IsShowDelegate = decisionSettings.bApproval;
            info.DelegateFromNumber = decisionSettings.nApprovalFrom;
            info.DelegateToNumber = decisionSettings.nApprovalTo;
            info.IsSameSizeLastLabel = decisionSettings.isEqualLastDecisionRect;
            Viewer.SetApprovalInfo(info);
        }

        public void SetUnableControl(Dictionary<string, object> dynamicSettings)
        {
            Viewer.SetUnableControl(ViewerControlsOff(dynamicSettings, "Enable"));
        }

        public void SetVisibleControl(Dictionary<string, object> dynamicSettings)
        {
            Viewer.SetInVisibleControl(ViewerControlsOff(dynamicSettings, "Visible"));
        }

        /// <summary>The viewer buttons whose "Save/Print" + suffix setting is false.</summary>
        private static ViewerForm2.ViewerControl ViewerControlsOff(Dictionary<string, object> settings, string suffix)
        {
            ViewerForm2.ViewerControl off = ViewerForm2.ViewerControl.None;
            if (settings == null) return off;
            object value;
            if (settings.TryGetValue("Save" + suffix, out value) && !Convert.ToBoolean(value)) off |= ViewerForm2.ViewerControl.Save;
            if (settings.TryGetValue("Print" + suffix, out value) && !Convert.ToBoolean(value)) off |= ViewerForm2.ViewerControl.Print;
            return off;
        }

        public void SetPageMove(ViewerForm2.PageMovePostion position) { Viewer.SetPageMove(position); }

        public void SetMargin(float leftMargin, float topMargin) { Viewer.SetMargin(leftMargin, topMargin); }

        public PointF GetMargin()
        {
            List<PointF> margins = Viewer.GetMargin();
            return margins.Count > 0 ? margins[0] : PointF.Empty;
        }

        public void SetRatio(float nRatio)
        {
            if (nRatio > 0 && nRatio != 100) Viewer.SetZoom(nRatio / 100f, false);
        }

        public void AutoTextWidth(bool value, bool IsUseSetData) { Viewer.SetAutoFitText(value, IsUseSetData); }

        /// <summary>Applies the dialog's fonts; with no font chosen the design's own fonts stay.</summary>
        public void SetFontStyle(string styleTitleFontName, string styleContentFontName, bool isItalic, bool IsUseSetData)
        {
            if (string.IsNullOrEmpty(styleTitleFontName) && string.IsNullOrEmpty(styleContentFontName) && !isItalic) return;
            Viewer.SetFontStyle(styleTitleFontName, styleContentFontName, isItalic, IsUseSetData);
        }

        /// <summary>Hands the context's changed number formats (수량, 단가, 금액) to the viewer.</summary>
        public void SetSysFormat()
        {
            if (m_PrintContext.NumberFormat == null) return;
            foreach (NumberFormatItem item in m_PrintContext.NumberFormat)
            {
                if (!item.IsModify) continue;
                switch (item.FormatType)
                {
                    case SysFormatEnum.수량: Viewer.FormatProperty[EformatType.AmountSosu] = item.FormatString; break;
                    case SysFormatEnum.단가: Viewer.FormatProperty[EformatType.WonHwaDangaSosu] = item.FormatString; break;
                    case SysFormatEnum.금액: Viewer.FormatProperty[EformatType.MoneySosu] = item.FormatString; break;
                }
            }
        }

        public void SetIsUseWrapText() { m_IsUseWrapText = true; }

        public void SetPDFPassword(string password) { m_PDFPassword = password; }

        /// <summary>
        /// Runs the laid-out report by the context's print status: into the print package (.dra)
        /// when the factory's DRA setting asks for it, to the PDF or TIFF file the context names,
        /// to the printer, or into the preview window.
        /// </summary>
        public void RunDrfViewer()
        {
            ViewerForm2 viewer = Viewer;
            ApplyPrinterSettings(viewer);
            viewer.PreDraw();
            DraSettings dra = StaticCreateFactory.CreateFactory().DraPrintSetting;
            int total = viewer.GetTotalPage();
            switch (m_PrintContext.PrintStatusValue)
            {
                case PrintStatus.PDF:
                case PrintStatus.EXPORT:
                    if (dra.PrintToDRA)
                    {
                        viewer.ExportDRA(dra.SaveFileFullName, dra.BookMarkName, dra.IsAddFile);
                    }
                    else if (!string.IsNullOrEmpty(m_PrintContext.PdfPathAndName) || m_PrintContext.PrintStatusValue == PrintStatus.PDF)
                    {
                        viewer.ExportPDF(m_PrintContext.PdfPathAndName, 1, total);
                    }
                    else
                    {
                        viewer.RunPrint();
                    }
                    break;
                case PrintStatus.TIFF:
                    viewer.ExportTiffForFax(1, total, m_PrintContext.ImagePathAndName, false);
                    break;
                case PrintStatus.PRINT:
                    if (dra.PrintToDRA)
                    {
                        viewer.ExportDRA(dra.SaveFileFullName, dra.BookMarkName, dra.IsAddFile);
                    }
                    else
                    {
                        viewer.RunPrint();
                    }
                    break;
                default:
                    if (m_Parent != null)
                    {
                        viewer.TopLevel = false;
                        viewer.FormBorderStyle = FormBorderStyle.None;
                        viewer.Dock = DockStyle.Fill;
                        m_Parent.Controls.Add(viewer);
                    }
                    viewer.Show();
                    viewer.SetPageMove(1);
                    StaticCreateFactory.CreateFactory().SinglePrintModule.AddPrintViewer(viewer);
                    break;
            }
        }

        private void ApplyPrinterSettings(ViewerForm2 viewer)
        {
            System.Drawing.Printing.PrinterSettings target = viewer.PrintDocument.PrinterSettings;
            if (!string.IsNullOrEmpty(PrinterSettings.PrinterName)) target.PrinterName = PrinterSettings.PrinterName;
            target.Copies = PrinterSettings.Copies;
            target.PrintRange = PrinterSettings.PrintRange;
            target.FromPage = PrinterSettings.FromPage;
            target.ToPage = PrinterSettings.ToPage;
        }

        public void ExportPDF(string pdfPathAndName, int fromPage, int toPage)
        {
            Viewer.ExportPDF(pdfPathAndName, fromPage, toPage);
        }

        public void ExportTIFF(string filePath, int fromPage, int toPage)
        {
            Viewer.ExportTiffForFax(fromPage, toPage, filePath, false);
        }

        /// <summary>
        /// Lays the cover design out with its string data on a viewer of its own, writes it to
        /// coverTIFFPath, and puts it in front of the report's pages in filePath.
        /// </summary>
        public void ExportTIFFWithCover(string filePath, int fromPage, int toPage, string coverDrfPath, string coverTIFFPath, Dictionary<string, string> stringData)
        {
            string contentPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(filePath)), Path.GetFileNameWithoutExtension(filePath) + "_content.tif");
            Viewer.ExportTiffForFax(fromPage, toPage, contentPath, false);
            using (ViewerForm2 cover = new ViewerForm2(false))
            {
                cover.ProgressVisible = false;
                cover.UserAutoLaunch = false;
                cover.SetScript(coverDrfPath);
                if (stringData != null)
                {
                    foreach (KeyValuePair<string, string> item in stringData) cover.SetStringData(item.Key, item.Value);
                }
                cover.PreDraw();
                cover.ExportTiffForFax(1, cover.GetTotalPage(), coverTIFFPath, false);
            }
            Viewer.TiffMerge(coverTIFFPath, contentPath, filePath, false);
            File.Delete(contentPath);
        }

        public int GetTotalPage() { return Viewer.GetTotalPage(); }

        public int GetSelectionPageCount() { return Viewer.GetSelectionPageCount(); }

        /// <summary>
        /// Drops the last laid-out report; the next design gets a new viewer. A viewer that already
        /// has pages lays them out again on its own worker thread when the orientation is set, while
        /// RunDrfViewer lays the new design out on this one.
        /// </summary>
        public void Reset()
        {
            Close();
        }

        public void Close()
        {
            if (m_Viewer != null)
            {
                m_Viewer.StartPrintDRF -= Viewer_StartPrintDRF;
                m_Viewer.EndSaveFile -= Viewer_EndSaveFile;
                if (!m_Viewer.IsDisposed)
                {
                    m_Viewer.Close();
                    m_Viewer.Dispose();
                }
                m_Viewer = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
