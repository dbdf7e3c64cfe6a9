using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Windows.Print.Dialog.Data;
using Melralia.Windows.Print.Dialog.Data.PrintInfo;
using Melralia.Windows.Print.IPrintModule;

namespace Melralia.Windows.Print.Dialog.UI.Quamevel
{
    /// <summary>
    /// The print dialog the controller shows: contents, printer, paper, orientation, margins,
    /// copies and page range, with print, preview, PDF, fax and messenger buttons and a preview
    /// area. The dialog's data and its saved settings are 056's CommonPrintData.
    /// </summary>
    public class PrintDialogSuperPlus : Form, IPrintDialog
    {
        protected readonly CommonPrintData m_Data = new CommonPrintData();
        protected readonly PrintDialogTheme m_Theme;

        private readonly ComboBox cboContents = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cboPrinter = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cboPaper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox chkLandscape = new CheckBox { Text = "가로" };
        private readonly NumericUpDown numLeft = new NumericUpDown { Minimum = -100, Maximum = 200 };
        private readonly NumericUpDown numTop = new NumericUpDown { Minimum = -100, Maximum = 200 };
        private readonly NumericUpDown numCopies = new NumericUpDown { Minimum = 1, Maximum = 999, Value = 1 };
        private readonly NumericUpDown numFrom = new NumericUpDown { Minimum = 0, Maximum = 9999 };
        private readonly NumericUpDown numTo = new NumericUpDown { Minimum = 0, Maximum = 9999 };
        private readonly Panel pnlViewer = new Panel { BorderStyle = BorderStyle.FixedSingle };
        private bool m_Filling;

        public PrintDialogSuperPlus() : this(PrintDialogTheme.Splus) { }

        public PrintDialogSuperPlus(PrintDialogTheme theme)
        {
            m_Theme = theme;
            Text = "인쇄";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(860, 560);
            m_Data.ViewerBaseParent = pnlViewer;

            int y = 10;
            AddRow("내용", cboContents, ref y);
            AddRow("프린터", cboPrinter, ref y);
            AddRow("용지", cboPaper, ref y);
            AddRow("방향", chkLandscape, ref y);
            AddRow("왼쪽 여백", numLeft, ref y);
            AddRow("위쪽 여백", numTop, ref y);
            AddRow("매수", numCopies, ref y);
            AddRow("시작 쪽", numFrom, ref y);
            AddRow("끝 쪽", numTo, ref y);
            y += 10;
            AddButton("인쇄", (s, e) => Execute(PrintStatus.PRINT, "Print"), ref y);
            AddButton("미리보기", (s, e) => Execute(PrintStatus.SELECT_PRINT, "Preview"), ref y);
            AddButton("PDF", (s, e) => Execute(PrintStatus.PDF, "PDF"), ref y);
            AddButton("팩스", (s, e) => SendCommand(PrintDialogCommandMsg.CommandType.SEND_FAX), ref y);
            AddButton("WeTalk", (s, e) => SendCommand(PrintDialogCommandMsg.CommandType.SEND_TALK), ref y);
            AddButton("설정 저장", (s, e) => { ReadControls(); SaveDlgItemAttr(); }, ref y);
            AddButton("닫기", (s, e) => Close(), ref y);
            pnlViewer.SetBounds(260, 10, 590, 540);
            pnlViewer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(pnlViewer);

            cboContents.SelectedIndexChanged += (s, e) => { if (!m_Filling) ChangeContents(cboContents.SelectedIndex); };
            cboPrinter.SelectedIndexChanged += (s, e) => { if (!m_Filling) ChangePrinter(cboPrinter.SelectedIndex); };
            pnlViewer.SizeChanged += (s, e) => { if (OnSizeChangedViewerParentProc != null) OnSizeChangedViewerParentProc(pnlViewer.Width, pnlViewer.Height); };
            Shown += (s, e) => { if (OnShownPrintDialogProc != null) OnShownPrintDialogProc(); };
            FormClosed += (s, e) => { if (OnClosePrintDialogProc != null) OnClosePrintDialogProc((int)DialogResult); };
        }

        private void AddRow(string label, Control control, ref int y)
        {
            Controls.Add(new Label { Text = label, Location = new Point(10, y + 3), AutoSize = true });
            control.SetBounds(90, y, 160, 21);
            Controls.Add(control);
            y += 28;
        }

        private void AddButton(string text, EventHandler click, ref int y)
        {
            Button button = new Button { Text = text, Name = "btn" + text };
            button.SetBounds(90, y, 160, 26);
            button.Click += click;
            Controls.Add(button);
            y += 30;
        }

        public event OnClosePrintDialogEventHandler OnClosePrintDialogProc;
        public event OnShownPrintDialogEventHandler OnShownPrintDialogProc;
        public event OnSelChangeContentsEventHandler OnSelChangeContentsProc;
        public event OnPreparePrintingEventHandler OnPreparePrintingProc;
        public event OnSizeChangedViewerParentEventHandler OnSizeChangedViewerParentProc;
        public event OnPrintDialogCommandMsgEventHandler OnPrintDialogCommandMsgProc;
        public event OnPageNumberChanged OnPageNumberChangedProc;
        public event OnBeforeExecuteButton OnBeforeExecuteButtonProc;
        public event OnAfterExecuteSaveReport OnAfterExecuteSaveReportProc;
        public event OnAfterExecuteUserReport OnAfterExecuteUserReportProc;

        #region dialog work
        public bool InitDialog() { return m_Data.InitDialog(); }
        public void SetInit(PrintDialogOptionType prnDlgOption, int groupID, string pageCode) { m_Data.SetInit(prnDlgOption, groupID, pageCode); }
        public void AddContentsString(string strContents, string strSrcFileName) { m_Data.AddContentsString(strContents, strSrcFileName); }
        public void SelChangeContents() { m_Data.SelChangeContents(); }
        public void SetDefaultPrintInfo() { m_Data.SetDefaultPrintInfo(); }
        public void GetDefaultPrintInfo() { m_Data.GetDefaultPrintInfo(); }
        public void SaveDlgItemAttr() { m_Data.SaveDlgItemAttr(); }
        public bool LoadDlgItemAttr() { return m_Data.LoadDlgItemAttr(); }
        public int GetSelectedContentID() { return m_Data.GetSelectedContentID(); }
        public void ShowPrinterProperties(IntPtr hwnd, System.Drawing.Printing.PrinterSettings settings) { m_Data.ShowPrinterProperties(hwnd, settings); }
        public void ChangeReportViewer() { m_Data.ChangeReportViewer(); }
        public Dictionary<string, object> ReadPrintOptionXml(string directoryPath) { return m_Data.ReadPrintOptionXml(directoryPath); }
        public string GetFontNameFromIndex(int index) { return m_Data.GetFontNameFromIndex(index); }

        /// <summary>Opens the dialog on the given contents (the printer list is read first).</summary>
        public void ShowDialog(int nContentsSel)
        {
            InitDialog();
            int sel = nContentsSel >= 0 && nContentsSel < lsContentsItems.Count ? nContentsSel : 0;
            ChangeContents(sel);
            Show();
            if (DefaultButtonType == 좌측기본버튼타입.PRINT) AcceptButton = (Button)Controls["btn인쇄"];
        }

        /// <summary>Opens the dialog and lays the selected contents out in its preview area.</summary>
        public void ShowPreview(int nContentsSel)
        {
            ShowDialog(nContentsSel);
            Execute(PrintStatus.SELECT_PRINT, "Preview");
        }

        /// <summary>
        /// Selects the contents: the host resets and fills the settings, then the saved settings
        /// of these contents are laid over them and shown.
        /// </summary>
        private void ChangeContents(int nSel)
        {
            ContentsSel = nSel;
            SelChangeContents();
            if (OnSelChangeContentsProc != null) OnSelChangeContentsProc(nSel);
            if (LoadDlgItemAttr() && ViewerType == ViewerType.RCM_LISTVIEWER)
            {
                // The list viewer's margins were saved with its 10/20 added (SaveDlgItemAttr adds them again).
                PrinterSettings.PrinterPaperMargin.Left -= 10;
                PrinterSettings.PrinterPaperMargin.Top -= 20;
            }
            FillControls();
        }

        private void ChangePrinter(int nSel)
        {
            if (nSel < 0 || nSel >= lsPrinterItems.Count) return;
            PrinterSel = nSel;
            PrinterSettings.PrinterName = lsPrinterItems[nSel].Name;
            SelChangeContents();
            FillControls();
        }

        private void FillControls()
        {
            m_Filling = true;
            try
            {
                cboContents.Items.Clear();
                foreach (ContentsPair item in lsContentsItems) cboContents.Items.Add(item.ContentName);
                if (ContentsSel < cboContents.Items.Count) cboContents.SelectedIndex = ContentsSel;
                cboPrinter.Items.Clear();
                foreach (DrawItem item in lsPrinterItems) cboPrinter.Items.Add(item.Name);
                if (PrinterSel < cboPrinter.Items.Count) cboPrinter.SelectedIndex = PrinterSel;
                cboPaper.Items.Clear();
                foreach (DrawString item in lsPrinterPaperSize) cboPaper.Items.Add(item.PaperSize.PaperName);
                if (PaperSizeSel >= 0 && PaperSizeSel < cboPaper.Items.Count) cboPaper.SelectedIndex = PaperSizeSel;
                chkLandscape.Checked = PrinterSettings.Landscape;
                numLeft.Value = Math.Max(numLeft.Minimum, Math.Min(numLeft.Maximum, PrinterSettings.PrinterPaperMargin.Left));
                numTop.Value = Math.Max(numTop.Minimum, Math.Min(numTop.Maximum, PrinterSettings.PrinterPaperMargin.Top));
                numCopies.Value = Math.Max(1, (int)PrinterSettings.Copies);
            }
            finally
            {
                m_Filling = false;
            }
        }

        /// <summary>Takes the values on the screen into the print settings.</summary>
        private void ReadControls()
        {
            if (cboPaper.SelectedIndex >= 0 && cboPaper.SelectedIndex < lsPrinterPaperSize.Count)
            {
                PaperSizeSel = cboPaper.SelectedIndex;
                PrinterSettings.PrinterPaperSize = lsPrinterPaperSize[PaperSizeSel].PaperSize;
            }
            PrinterSettings.Landscape = chkLandscape.Checked;
            PrinterSettings.PrinterPaperMargin.Left = (int)numLeft.Value;
            PrinterSettings.PrinterPaperMargin.Top = (int)numTop.Value;
            PrinterSettings.Copies = (short)numCopies.Value;
            if (numFrom.Value > 0 && numTo.Value >= numFrom.Value)
            {
                PrinterSettings.PrintRange = System.Drawing.Printing.PrintRange.SomePages;
                PrinterSettings.FromPage = (int)numFrom.Value;
                PrinterSettings.ToPage = (int)numTo.Value;
            }
        }

        /// <summary>
        /// A print, preview or PDF button: the host may cancel it, the screen's values are kept as
        /// these contents' settings, and the host builds the report with them.
        /// </summary>
        private void Execute(PrintStatus status, string buttonName)
        {
            BeforeExecuteArgs args = new BeforeExecuteArgs { ButtonName = buttonName };
            if (OnBeforeExecuteButtonProc != null) OnBeforeExecuteButtonProc(this, args);
            if (args.Cancel) return;
            ReadControls();
            SaveDlgItemAttr();
            PrintStatus = status;
            if (OnPreparePrintingProc != null && ContentsSel < lsContentsItems.Count)
            {
                OnPreparePrintingProc(status, ContentsSel, lsContentsItems[ContentsSel].DesignName, PrinterSettings, DynamicPrintSettings);
            }
        }

        private void SendCommand(PrintDialogCommandMsg.CommandType command)
        {
            ReadControls();
            PrintDialogCommandMsg msg = new PrintDialogCommandMsg { Command = command, FaxMode = PrintDialogCommandMsg.FaxModeType.Basic };
            msg.PageRange.x = PrinterSettings.FromPage;
            msg.PageRange.y = PrinterSettings.ToPage;
            if (OnPrintDialogCommandMsgProc != null) OnPrintDialogCommandMsgProc(msg);
        }
        #endregion

        #region settings (CommonPrintData)
        public SFStyle PrintStyle { get { return m_Data.PrintStyle; } set { m_Data.PrintStyle = value; } }
        public PrintDialogOptionType PrnDlgOption { get { return m_Data.PrnDlgOption; } set { m_Data.PrnDlgOption = value; } }
        public int GroupID { get { return m_Data.GroupID; } set { m_Data.GroupID = value; } }
        public string PageCode { get { return m_Data.PageCode; } set { m_Data.PageCode = value; } }
        public PrintStatus PrintStatus { get { return m_Data.PrintStatus; } set { m_Data.PrintStatus = value; } }
        public string SrcFileName { get { return m_Data.SrcFileName; } set { m_Data.SrcFileName = value; } }
        public Dictionary<string, object> DynamicPrintSettings { get { return m_Data.DynamicPrintSettings; } set { m_Data.DynamicPrintSettings = value; } }
        public new PrinterSettings PrinterSettings { get { return m_Data.PrinterSettings; } set { m_Data.PrinterSettings = value; } }
        public DecisionSettings DecisionSettings { get { return m_Data.DecisionSettings; } set { m_Data.DecisionSettings = value; } }
        public ViewerType ViewerType { get { return m_Data.ViewerType; } set { m_Data.ViewerType = value; } }
        public XlsExportType XlsExportType { get { return m_Data.XlsExportType; } set { m_Data.XlsExportType = value; } }
        public bool LoadPrintInfoXML { get { return m_Data.LoadPrintInfoXML; } set { m_Data.LoadPrintInfoXML = value; } }
        public List<ContentsPair> lsContentsItems { get { return m_Data.lsContentsItems; } set { m_Data.lsContentsItems = value; } }
        public List<DrawString> lsPrinterPaperSize { get { return m_Data.lsPrinterPaperSize; } set { m_Data.lsPrinterPaperSize = value; } }
        public List<DrawItem> lsPrinterItems { get { return m_Data.lsPrinterItems; } set { m_Data.lsPrinterItems = value; } }
        public int PaperSizeSel { get { return m_Data.PaperSizeSel; } set { m_Data.PaperSizeSel = value; } }
        public int ContentsSel { get { return m_Data.ContentsSel; } set { m_Data.ContentsSel = value; } }
        public int PrinterSel { get { return m_Data.PrinterSel; } set { m_Data.PrinterSel = value; } }
        public Control ViewerBaseParent { get { return m_Data.ViewerBaseParent; } set { m_Data.ViewerBaseParent = value; } }
        public PrintDialogShowType PrintDialogShowType { get { return m_Data.PrintDialogShowType; } }
        public string Language { get { return m_Data.Language; } set { m_Data.Language = value; } }
        public string Product { get { return m_Data.Product; } set { m_Data.Product = value; } }
        public PlatformType PlatformType { get { return m_Data.PlatformType; } set { m_Data.PlatformType = value; } }
        public bool PrintFontApplyAll { get { return m_Data.PrintFontApplyAll; } set { m_Data.PrintFontApplyAll = value; } }
        public bool IsUseWrapText { get { return m_Data.IsUseWrapText; } set { m_Data.IsUseWrapText = value; } }
        public bool IsUsePageChagneWithRedrawDrfViewer { get { return m_Data.IsUsePageChagneWithRedrawDrfViewer; } set { m_Data.IsUsePageChagneWithRedrawDrfViewer = value; } }
        public bool UsingPrintDlgInfo_LeadTextVisible_불러오지않기 { get { return m_Data.UsingPrintDlgInfo_LeadTextVisible_불러오지않기; } set { m_Data.UsingPrintDlgInfo_LeadTextVisible_불러오지않기 = value; } }
        public bool UsingPrintDlgInfo_LeadText_불러오지않기 { get { return m_Data.UsingPrintDlgInfo_LeadText_불러오지않기; } set { m_Data.UsingPrintDlgInfo_LeadText_불러오지않기 = value; } }
        public bool UsingPrintDlgInfo_LeadTextPosition_불러오지않기 { get { return m_Data.UsingPrintDlgInfo_LeadTextPosition_불러오지않기; } set { m_Data.UsingPrintDlgInfo_LeadTextPosition_불러오지않기 = value; } }
        public List<string> HideColsListToExport { get { return m_Data.HideColsListToExport; } set { m_Data.HideColsListToExport = value; } }
        public string SetPDFPassword { get { return m_Data.SetPDFPassword; } set { m_Data.SetPDFPassword = value; } }
        public Dictionary<string, object> CustomFaxString { get { return m_Data.CustomFaxString; } set { m_Data.CustomFaxString = value; } }
        public 좌측기본버튼타입 DefaultButtonType { get { return m_Data.DefaultButtonType; } set { m_Data.DefaultButtonType = value; } }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_Data.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The SmartA print dialog: the same dialog in the SmartA theme.</summary>
    public class PrintDialogSmartA : PrintDialogSuperPlus
    {
        public PrintDialogSmartA(PrintDialogTheme theme) : base(theme)
        {
            Text = "인쇄 (SmartA)";
        }
    }
}
