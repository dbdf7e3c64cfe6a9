/*
 * Coordinates a print job between a host form, a print dialog and a DRF report viewer. The host
 * feeds data and contents through the controller into the print context, then calls SetInit and
 * then Print or Print_일괄출력. The dialog fires events back, which the controller turns into
 * PrintArgs or PrintDialogArgs for handlers the host registered. When the viewer-key handler
 * agrees, ReportDesignerProc configures and runs the viewer. The dialog and viewer are created
 * lazily through the PrintDialog and PrintViewer properties and are torn down by Dispose, after
 * which IsDisposed stops them from being created again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Melralia.Windows.Print.IPrintModule;
using Melralia.Windows.Print.Dialog.Data;
using System.IO;
using Melralia.Windows.Print.Factory;
using Melralia.Windows.Print.Dialog.UI.Quamevel;
using Melralia.Windows.Print.QUAMEVEL;

namespace Melralia.Windows.Print.Common
{
    public class PrintController : IController, IDisposable
    {
        /// <summary>
        /// Positional info list set by the list form of SetInit; it is also handed to fax sending
        /// and to SendWeTalk.
        /// </summary>
        List<string> m_quamevel = new List<string>();
        /// <summary>
        /// Created on first use of the PrintDialog property; its events are wired at creation and
        /// unwired in Dispose.
        /// </summary>
        private IPrintDialog m_prnDlg;
        private IPrintViewer m_prnViewer;
        /// <summary>
        /// The context given to the constructor, holding flags, status, page code and contents
        /// lists; Dispose disposes it and sets it to null.
        /// </summary>
        private IPrintable m_PrintContext;
        private QUAMEVEL_HELPER m_helper;
        /// <summary>
        /// Theme passed to whichever dialog CreatePrintDialog builds; only the constructor changes
        /// it.
        /// </summary>
        private PrintDialogTheme m_Theme = PrintDialogTheme.Splus;
        /// <summary>
        /// Set at the end of Dispose(true). Once true, CreatePrintDialog and the PrintViewer getter
        /// no longer build anything, so after disposal both accessors return null.
        /// </summary>
        public bool IsDisposed = false;
        /// <summary>
        /// 인쇄 창 Theme 선택 ?
        /// </summary>
        public PrintDialogType PrintDialogType { get; set; }


        /// <summary>
        /// Builds the dialog once: the SuperPlus dialog when PrintDialogType asks for it, the
        /// SmartA dialog for every other value, and wires its events straight away. Does nothing
        /// after disposal or when a dialog already exists.
        /// </summary>
        private void CreatePrintDialog()
        {
            if (!IsDisposed && m_prnDlg == null)
            {
                if (PrintDialogType == PrintDialogType.USE_PRINTDIALOGSUPERPLUS)
                {
                    m_prnDlg = new PrintDialogSuperPlus(m_Theme);
                }
                else
                {
                    m_prnDlg = new PrintDialogSmartA(m_Theme);
                }
                WirePrintDialogEvent();
            }
        }
        /// <summary>
        /// Subscribes nine dialog events. UnWirePrintDialogEvent must remove the same set, which
        /// works because delegates made from the same method and target compare equal when removed.
        /// </summary>
        private void WirePrintDialogEvent()
        {
            if (m_prnDlg != null)
            {
                m_prnDlg.OnPreparePrintingProc += new OnPreparePrintingEventHandler(m_prnDlg_OnPreparePrintingProc);
                m_prnDlg.OnSelChangeContentsProc += new OnSelChangeContentsEventHandler(m_prnDlg_OnSelChangeContentsProc);
                m_prnDlg.OnClosePrintDialogProc += new OnClosePrintDialogEventHandler(m_prnDlg_OnClosePrintDialogProc);
                m_prnDlg.OnShownPrintDialogProc += this.M_prnDlg_OnShownPrintDialogProc;
                m_prnDlg.OnPrintDialogCommandMsgProc += new OnPrintDialogCommandMsgEventHandler(m_prnDlg_OnPrintDialogCommandMsgProc);
                m_prnDlg.OnPageNumberChangedProc += new OnPageNumberChanged(m_prnDlg_OnPageNumberChangedProc);
                m_prnDlg.OnBeforeExecuteButtonProc += new OnBeforeExecuteButton(m_prnDlg_OnBeforeExecuteButtonProc);
                m_prnDlg.OnAfterExecuteSaveReportProc += new OnAfterExecuteSaveReport(m_prnDlg_OnAfterExecuteSaveReportProc);
                m_prnDlg.OnAfterExecuteUserReportProc += new OnAfterExecuteUserReport(m_prnDlg_OnAfterExecuteUserReportProc);
            }
        }

        /// <summary>
        /// Forwards to OnPrintAfterExecuteUserReportProc when it has subscribers; an exception from
        /// a subscriber propagates back to the dialog that raised the event.
        /// </summary>
        private void m_prnDlg_OnAfterExecuteUserReportProc(object sender, AfterUserReportArgs args)
        {
            try
            {
                if (OnPrintAfterExecuteUserReportProc != null)
                {
                    OnPrintAfterExecuteUserReportProc(sender, args);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Mirror of WirePrintDialogEvent, called by Dispose before the dialog form is closed and
        /// disposed.
        /// </summary>
        private void UnWirePrintDialogEvent()
        {
            if (m_prnDlg != null)
            {
                m_prnDlg.OnPreparePrintingProc -= new OnPreparePrintingEventHandler(m_prnDlg_OnPreparePrintingProc);
                m_prnDlg.OnSelChangeContentsProc -= new OnSelChangeContentsEventHandler(m_prnDlg_OnSelChangeContentsProc);
                m_prnDlg.OnClosePrintDialogProc -= new OnClosePrintDialogEventHandler(m_prnDlg_OnClosePrintDialogProc);
                m_prnDlg.OnShownPrintDialogProc -= this.M_prnDlg_OnShownPrintDialogProc;
                m_prnDlg.OnPrintDialogCommandMsgProc -= new OnPrintDialogCommandMsgEventHandler(m_prnDlg_OnPrintDialogCommandMsgProc);
                m_prnDlg.OnPageNumberChangedProc -= new OnPageNumberChanged(m_prnDlg_OnPageNumberChangedProc);
                m_prnDlg.OnBeforeExecuteButtonProc -= new OnBeforeExecuteButton(m_prnDlg_OnBeforeExecuteButtonProc);
                m_prnDlg.OnAfterExecuteSaveReportProc -= new OnAfterExecuteSaveReport(m_prnDlg_OnAfterExecuteSaveReportProc);
                m_prnDlg.OnAfterExecuteUserReportProc -= new OnAfterExecuteUserReport(m_prnDlg_OnAfterExecuteUserReportProc);
            }
        }

        /// <summary>
        /// Passes the new page number straight to OnPrintPageChangeProc; nothing is raised when
        /// there are no subscribers.
        /// </summary>
        private void m_prnDlg_OnPageNumberChangedProc(int nPage)
        {
            if (OnPrintPageChangeProc != null)
            {
                OnPrintPageChangeProc(nPage);
            }
        }

        /// <summary>
        /// Drf 양식 변경 여부 (인쇄, 미리보기시 양식 변경 여부)
        /// 변경 안되면 FALSE
        /// </summary>
        public bool IsDynamicBinding
        {
            // Goes through PrintViewer, so reading or setting this creates the viewer if it does
            // not exist yet and the controller is not disposed.
            get { return this.PrintViewer.IsDynamicBinding; }
            set { this.PrintViewer.IsDynamicBinding = value; }
        }

        /// <summary>
        /// Both the dialog's OnBeforeExecuteButtonProc and the viewer's BeforeStartPrintDRF are
        /// routed here, so OnPrintBeforeExecuteButtonProc subscribers hear either source.
        /// </summary>
        public void m_prnDlg_OnBeforeExecuteButtonProc(object sender, BeforeExecuteArgs args)
        {
            try
            {
                if (OnPrintBeforeExecuteButtonProc != null)
                {
                    OnPrintBeforeExecuteButtonProc(sender, args);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Shared by the dialog and the viewer, which both raise an after-save event; each one is
        /// forwarded to OnPrintAfterExecuteSaveReportProc.
        /// </summary>
        private void m_prnDlg_OnAfterExecuteSaveReportProc(object sender, AfterSaveReportArgs args)
        {
            try
            {
                if (OnPrintAfterExecuteSaveReportProc != null)
                {
                    OnPrintAfterExecuteSaveReportProc(sender, args);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Smart A 버전 Online ~ Print(Form Form)만 사용
        /// </summary>
        public Form SmartAOnlinePrintDialogForm
        {
            // Casts the dialog field directly, so this is null before the dialog is created and
            // throws InvalidCastException if the dialog is not a Form.
            get { return (Form)this.m_prnDlg; }
        }
        /// <summary>
        /// Lazy accessor: each read runs CreatePrintDialog, so the dialog is built on first use and
        /// the same instance is returned afterwards.
        /// </summary>
        private IPrintDialog PrintDialog
        {
            get
            {
                CreatePrintDialog();
                return m_prnDlg;
            }
        }
        /// <summary>
        /// Creates the viewer on first use with the current print context and hooks three viewer
        /// events. View events go to m_prnViewer_OnPrintViewEventProc, while the print-start and
        /// after-save events reuse the dialog handlers. Dispose unhooks the same three.
        /// </summary>
        private IPrintViewer PrintViewer
        {
            get
            {
                if (!IsDisposed && m_prnViewer == null)
                {
                    m_prnViewer = new ViewerDRF(m_PrintContext);
                    m_prnViewer.OnPrintViewEventProc += new PrintViewEventHandler(m_prnViewer_OnPrintViewEventProc);
                    // The viewer's print-start event shares the dialog's before-execute handler,
                    // so hosts receive a single event for both.
                    m_prnViewer.BeforeStartPrintDRFProc += new BeforeStartPrintDRF(m_prnDlg_OnBeforeExecuteButtonProc);
                    m_prnViewer.OnAfterExecuteSaveReportProc += new OnAfterExecuteSaveReport(m_prnDlg_OnAfterExecuteSaveReportProc);
                }
                return m_prnViewer;
            }
        }
        /// <summary>
        /// Builds a SuperPlus dialog and a viewer without a print context; unlike
        /// CreatePrintDialog, the dialog's events are not wired here, and m_PrintContext stays
        /// null.
        /// </summary>
        internal PrintController()
        {
            m_prnDlg = new PrintDialogSuperPlus();
            m_prnViewer = new ViewerDRF(null);
            m_prnViewer.Reset();
        }
        /// <summary>
        /// The listed products select the Splus theme, which is also the field's initial value, so
        /// every product ends with Splus.
        /// </summary>
        internal PrintController(IPrintable _Printable)
        {
            // Registration is attempted on each construction with a context, before the context is
            // stored; a missing DLL file is skipped silently.
            RegisterDLL(Path.Combine(System.Windows.Forms.Application.StartupPath, "PDFCreatorPilot.DLL"));
            m_PrintContext = _Printable; 
            switch (m_PrintContext.Product)
            {
                case ProductType.ERPiU:
                case ProductType.NEOU:
                case ProductType.NEOU_UTF8:
                case ProductType.ERP스마트:
                    {
                        m_Theme = PrintDialogTheme.Splus;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs regsvr32 with the quoted path and the /s switch, without a window, and blocks until
        /// it exits. A missing file skips the call, and any exception from starting or waiting is
        /// swallowed, so this method never throws.
        /// </summary>
        private void RegisterDLL(string strFile)
        {
            try
            {
                if (System.IO.File.Exists(strFile))
                {
                    string argument = string.Format("\"{0}\" /s", strFile);
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo pInfo = new System.Diagnostics.ProcessStartInfo("regsvr32", argument);
                    pInfo.UseShellExecute = false;
                    pInfo.RedirectStandardOutput = true;
                    pInfo.CreateNoWindow = true;
                    p.StartInfo = pInfo;
                    if (p.Start())
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Waiting until registration is complete. {0}", strFile));
                        p.WaitForExit();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 페이지 변경시
        /// </summary>
        public event PrintPageChangeEventHandler OnPrintPageChangeProc;

        /// <summary>
        /// 확인 버튼 클릭 후 인쇄, 미리보기 이전 이벤트
        /// </summary>
        public event PrintBeforeExecuteButtonEventHandler OnPrintBeforeExecuteButtonProc;

        /// <summary>
        /// 자료실 저장 완료이벤트
        /// </summary>
        public event PrintAfterExecuteSaveReportEventHandler OnPrintAfterExecuteSaveReportProc;

        /// <summary>
        /// 자료실 저장 DRS완료이벤트
        /// </summary>
        public event PrintAfterExecuteUserReportEventHandler OnPrintAfterExecuteUserReportProc;

        #region public event PrintEventHandler OnPrintEventProc
        /// <summary>
        /// BusinessForm에 이벤트를 등록할 수 있도록 한다.
        /// </summary>
        public event PrintEventHandler OnPrintEventProc
        {
            // Subscribing from a Form hooks that form's Disposed event, so disposing the host form
            // disposes this controller. The handler is stored under the viewer key of an
            // EventHandlerList created on first subscription.
            add
            {
                Form form = value.Target as Form;
                // IsRegisterDisposedEvent is shared with OnPrintDialogEventProc, so only the first
                // Form subscribing to either event gets the Disposed hook.
                if (form != null && !IsRegisterDisposedEvent)
                {
                    form.Disposed += new EventHandler(BusinessForm_Disposed);
                    IsRegisterDisposedEvent = true;
                }
                form = null;
                if (_EventHandlerList == null)
                {
                    _EventHandlerList = new System.ComponentModel.EventHandlerList();
                }
                _EventHandlerList.AddHandler(_EventKeyViewer, value);
            }
            // Removing a handler whose target is a Form unhooks Disposed and clears the shared
            // flag, even when the other event still has a Form subscriber.
            remove
            {
                Form form = value.Target as Form;
                if (form != null && IsRegisterDisposedEvent)
                {
                    form.Disposed -= new EventHandler(BusinessForm_Disposed);
                    IsRegisterDisposedEvent = false;
                }
                form = null;
                if (_EventHandlerList != null)
                {
                    _EventHandlerList.RemoveHandler(_EventKeyViewer, value);
                }
            }
        }
        #endregion

        public 좌측기본버튼타입 DefaultButtonType
        {
            get
            {
                // Reads the dialog field directly, so the dialog must already exist; unlike
                // PrintDialog, this property does not create it.
                return m_prnDlg.DefaultButtonType;
            }
            set
            {
                m_prnDlg.DefaultButtonType = value;
            }
        }

        /// <summary>
        /// Host form disposal cascades into Dispose of this controller.
        /// </summary>
        void BusinessForm_Disposed(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Raised by the viewer and forwarded to the handler under the viewer key. On VIEW_FIRST
        /// the context's object data is cleared before the handler runs; with no handler the result
        /// is false.
        /// </summary>
        bool m_prnViewer_OnPrintViewEventProc(object sender, PrintArgs args)
        {
            // The EventHandlerList indexer gives null when nothing is stored under the key, and
            // the as cast keeps that null.
            PrintEventHandler _handler = (_EventHandlerList != null) ? _EventHandlerList[_EventKeyViewer] as PrintEventHandler : null;
            bool ret = false;
            if (args.Action == PrintActionEnum.VIEW_FIRST && m_PrintContext != null)
            {
                this.m_PrintContext.ObjectDataClear();
            }
            if (_handler != null)
            {
                ret = _handler(sender, args);
            }
            return ret;
        }
        private bool IsRegisterDisposedEvent = false;
        #region public event PrintDialogEventHandler OnPrintDialogEventProc
        /// <summary>
        /// BusinessForm에 이벤트를 등록할 수 있도록 한다.
        /// </summary>
        public event PrintDialogEventHandler OnPrintDialogEventProc
        {
            // Same Disposed hook and shared flag as OnPrintEventProc, but the handler is stored
            // under the dialog key.
            add
            {
                Form form = value.Target as Form;
                if (form != null && !IsRegisterDisposedEvent)
                {
                    form.Disposed += new EventHandler(BusinessForm_Disposed);
                    IsRegisterDisposedEvent = true;
                }
                form = null;
                if (_EventHandlerList == null)
                {
                    _EventHandlerList = new System.ComponentModel.EventHandlerList();
                }
                _EventHandlerList.AddHandler(_EventKeyDialog, value);
            }
            remove
            {
                Form form = value.Target as Form;
                if (form != null && IsRegisterDisposedEvent)
                {
                    form.Disposed -= new EventHandler(BusinessForm_Disposed);
                    IsRegisterDisposedEvent = false;
                }
                form = null;
                if (_EventHandlerList != null)
                {
                    _EventHandlerList.RemoveHandler(_EventKeyDialog, value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Central print step, reached from the dialog's prepare event and from CorBatchPrint. It
        /// clears object data, adjusts flags for the SmartA dialog, records status and selection on
        /// the context, then asks the viewer-key handler with a VIEW PrintArgs. The possibly
        /// changed script file and settings are read back from the args and passed to
        /// ReportDesignerProc only when the handler returns true. With no handler, nothing is
        /// shown.
        /// </summary>
        public void m_prnDlg_OnPreparePrintingProc(PrintStatus printStatus, int nSel, string scriptFile, PrinterSettings printerSettings, Dictionary<string, object> dynamicPrintSettings)
        {
            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] OnPreparePrintingProc : " + scriptFile);
            this.m_PrintContext.ObjectDataClear();
            SetPrintFlagsByUnCombinedViewer(printStatus);
            m_PrintContext.PrintStatusValue = printStatus;
            PrintArgs e = new PrintArgs();
            e.Action = PrintActionEnum.VIEW;
            e.PrintStatus = printStatus;
            e.CurSel = (short)nSel;
            m_PrintContext.PrnDlgCurSel = e.CurSel;
            e.PrinterSettings = printerSettings;
            e.DynamicPrintSettings = dynamicPrintSettings;
            e.ScriptFile = scriptFile;
            PrintEventHandler _handler = (_EventHandlerList != null) ? _EventHandlerList[_EventKeyViewer] as PrintEventHandler : null;

            if (_handler != null)
            {
                try
                {
                    if (_handler(this, e))
                    {
                        // The comparison is exact: a flag value that combines NOT_USING_LOGVIEWER
                        // with other bits still runs the designer.
                        if (this.m_PrintContext.PrintFlags != PrintFlags.NOT_USING_LOGVIEWER)
                        {
                            scriptFile = e.ScriptFile;
                            printerSettings = e.PrinterSettings;
                            dynamicPrintSettings = e.DynamicPrintSettings;
                            using (new Melralia.Windows.Print.IPrintModule.StopWatchEx("ReportDesignerProc"))
                            {
                                ReportDesignerProc(scriptFile, printerSettings, dynamicPrintSettings);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Direct printing means neither NOT_USING_PRINT_DLG nor NOT_USING_MENU is set;
                    // in that case the viewer is closed after the run, even when the handler
                    // threw.
                    if (IsDirectPrinting)
                    {
                        CloseViewer();
                    }
                }
            }
        }

        /// <summary>
        /// Raises SHOW to the dialog-key handler, then closes the loading process started by
        /// ShowLoadingBar.
        /// </summary>
        private void M_prnDlg_OnShownPrintDialogProc()
        {
            PrintDialogArgs e = new PrintDialogArgs();
            e.Action = PrintDialogActionEnum.SHOW;
            PrintDialogEventHandler _handler = (_EventHandlerList != null) ? _EventHandlerList[_EventKeyDialog] as PrintDialogEventHandler : null;

            if (_handler != null)
            {
                _handler(this, e);
            }
            CloseLoadingBar();
        }

        /// <summary>
        /// The viewer is closed and the factory's single print module reset before the host hears
        /// CLOSE with the dialog's parameter.
        /// </summary>
        void m_prnDlg_OnClosePrintDialogProc(int nParam)
        {
            PrintDialogArgs e = new PrintDialogArgs();
            e.Action = PrintDialogActionEnum.CLOSE;
            e.Param = nParam;
            CloseViewer();
            // The same module that ShowPrintDialog and ShowPrintPreview register the dialog with.
            StaticCreateFactory.CreateFactory().SinglePrintModule.Reset();
            PrintDialogEventHandler _handler = (_EventHandlerList != null) ? _EventHandlerList[_EventKeyDialog] as PrintDialogEventHandler : null;
            if (_handler != null)
            {
                _handler(this, e);
            }
        }
        /// <summary>
        /// Uses the viewer field directly, so a viewer must already exist; this method does not
        /// create one.
        /// </summary>
        public void ExportPDF(string path, int fromPage, int toPage)
        {
            m_prnViewer.ExportPDF(path, fromPage, toPage);
        }
        /// <summary>
        /// AllPages and Selection both export every page, and only SomePages keeps the dialog
        /// range. Example: a 12-page report with AllPages exports pages 1 to 12, while SomePages
        /// with 3 to 5 exports pages 3 to 5.
        /// </summary>
        public void ExportTIFF(string path)
        {
            int frompage = this.PrinterSettings.FromPage;
            int toPage = this.PrinterSettings.ToPage;
            if (this.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.AllPages || this.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.Selection)
            {
                frompage = 1;
                toPage = this.m_prnViewer.GetTotalPage();
            }
            m_prnViewer.ExportTIFF(path, frompage, toPage);
        }

        /// <summary>
        /// FAX TIFF Export 표지추가
        /// </summary>
        public void ExportTIFFWithCover(string filePath, string coverDrfPath, string coverTIFFPath, Dictionary<string, string> stringData)
        {
            // Same page range rule as ExportTIFF; the cover DRF path, cover TIFF path and string
            // data are passed through to the viewer.
            int frompage = this.PrinterSettings.FromPage;
            int toPage = this.PrinterSettings.ToPage;
            if (this.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.AllPages || this.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.Selection)
            {
                frompage = 1;
                toPage = this.m_prnViewer.GetTotalPage();
            }
            m_prnViewer.ExportTIFFWithCover(filePath, frompage, toPage, coverDrfPath, coverTIFFPath, stringData);
        }

        /// <summary>
        /// Sets PRINT status and a fixed printer name on the existing viewer field, then runs it;
        /// the viewer must already exist.
        /// </summary>
        public void RunPrint()
        {
            m_PrintContext.PrintStatusValue = PrintStatus.PRINT;
            m_prnViewer.PrinterSettings.PrinterName = "CLOUDFAX";
            m_prnViewer.RunDrfViewer();
        }

        /// <summary>
        /// SEND_TALK exports and sends through the messenger. SEND_FAX is acted on only when the
        /// context is a QUAMEVEL_HELPER. Any other command is ignored.
        /// </summary>
        void m_prnDlg_OnPrintDialogCommandMsgProc(PrintDialogCommandMsg msg)
        {
            switch (msg.Command)
            {
                case PrintDialogCommandMsg.CommandType.SEND_TALK:
                    {
                        MelraliaSendMessenger(msg);
                        break;
                    }
                case PrintDialogCommandMsg.CommandType.SEND_FAX:
                    {
                        #region FAX
                        if (m_PrintContext is QUAMEVEL_HELPER)
                        {
                            // The three keys are added only when missing, so values the host
                            // placed in CustomFaxString beforehand take precedence; the FAX result
                            // becomes msg.Cancel.
                            if (CustomFaxString == null)
                            {
                                CustomFaxString = new Dictionary<string, object>();
                            }
                            if (!CustomFaxString.ContainsKey("PreviewDrfFullName"))
                            {
                                CustomFaxString.Add("PreviewDrfFullName", PrintDialog.SrcFileName);
                            }
                            if (!CustomFaxString.ContainsKey("PreviewHandle"))
                            {
                                CustomFaxString.Add("PreviewHandle", this);
                            }
                            if (!CustomFaxString.ContainsKey("Quamevel"))
                            {
                                CustomFaxString.Add("Quamevel", m_quamevel);
                            }
                            msg.Cancel = ((QUAMEVEL_HELPER)m_PrintContext).FAX(CustomFaxString, msg.FaxMode);
                        }
                        #endregion
                        break;
                    }
            }
        }

        #region ADODB.Recordset OnSelChangeContents(int nSel)
        /// <summary>
        /// The returned args are discarded here; CorBatchPrint calls the inner method directly to
        /// use them.
        /// </summary>
        private void m_prnDlg_OnSelChangeContentsProc(int nSel)
        {
            OnSelChangeContentsProc(nSel);
        }
        /// <summary>
        /// Rebuilds all settings for newly selected contents: a fresh dynamic dictionary from the
        /// option XML, reset printer and decision settings, then product options, then page-code
        /// rules, so each later step can override the earlier ones. The dialog-key handler then
        /// sees CHANGE and may alter CurSel.
        /// </summary>
        private PrintDialogArgs OnSelChangeContentsProc(int nSel)
        {
            System.Diagnostics.Trace.WriteLine("OnSelChangeContentsProc");
            InitDynamicPrintSettings();
            PrinterSettings.Reset();
            DecisionSettings.Reset();

            // 인쇄 옵션 설정
            PrintOptionSettings();
            // 비지니스 Logic 설정
            BusinessWithFixedSettings();
            PrintDialogArgs e = new PrintDialogArgs();
            e.Action = PrintDialogActionEnum.CHANGE;
            e.CurSel = (short)nSel;
            e.PrinterSettings = this.PrinterSettings;
            e.DynamicPrintSettings = DynamicPrintSettings;
            PrintDialogEventHandler _handler = (_EventHandlerList != null) ? _EventHandlerList[_EventKeyDialog] as PrintDialogEventHandler : null;

            if (_handler != null)
            {
                _handler(this, e);
            }
            // Written back after the handler, so a handler that changes CurSel redirects the
            // dialog's selection.
            PrintDialog.ContentsSel = e.CurSel;
            return e;
        }
        /// <summary>
        /// ApplicationPath is set after each rebuild, so every fresh dictionary carries the execute
        /// folder; GetSendMessengerSavePath reads this key.
        /// </summary>
        private void InitDynamicPrintSettings()
        {
            CreateDynamicPrintSettings();
            DynamicPrintSettings["ApplicationPath"] = m_PrintContext.ExecuteDir;
        }
        /// <summary>
        /// Clears and drops the old dictionary, then has the dialog read a new one from the
        /// Print\Common folder under the execute directory.
        /// </summary>
        private void CreateDynamicPrintSettings()
        {
            if (DynamicPrintSettings != null)
            {
                DynamicPrintSettings.Clear();
                DynamicPrintSettings = null;
            }
            string path = System.IO.Path.Combine(m_PrintContext.ExecuteDir, @"Print\Common");
            DynamicPrintSettings = PrintDialog.ReadPrintOptionXml(path);
        }
        /// <summary>
        /// Called by both SetInit forms before the dialog's own SetInit; it copies product name,
        /// platform and language from the context to the dialog.
        /// </summary>
        private void SetPrintDialogConfiguration()
        {
            this.InitDynamicPrintSettings();
            this.PrintDialog.Product = this.m_PrintContext.Product.ToString();
            this.PrintDialog.PlatformType = this.m_PrintContext.PlatformType;
            this.PrintDialog.Language = this.m_PrintContext.GetLanguage();
        }

        /// <summary>
        /// 컨텐츠 리스트에서 컨텐츠가 변경되었을때
        /// 인쇄 옵션 설정
        /// </summary>
        private void PrintOptionSettings()
        {
            // Universal print turns on the not-applicable and empty-document options and turns off
            // tail date, tail page, auto text width and the Excel, HanCell and Hwp conversions.
            // NEOU products lose report saving, images, column filter and the Excel, HanCell, Hwp,
            // image and HTML conversions, plus PDF under universal print. IsUseFontStyle is set to
            // true on every path.
            if (m_PrintContext.PrnDlgOption == PrintDialogOptionType.USE_UNIVERSAL_PRINT)
            { // WEHAGO인 경우
                DynamicPrintSettings["NotApplicableEnable"] = true;
                DynamicPrintSettings["EmptyDocumentEnable"] = true;

                DynamicPrintSettings["PrintTailDateEnable"] = false;
                DynamicPrintSettings["PrintTailPageEnable"] = false;

                // 다듬기 추가
                DynamicPrintSettings["AutoTextWidthEnable"] = false;

                // 특정 기능 숨김처리
                DynamicPrintSettings["ConvertExcelEnable"] = false;
                DynamicPrintSettings["ConvertHanCellEnable"] = false;
                DynamicPrintSettings["ConvertHwpEnable"] = false;

                // GetHashCode on an enum value gives its underlying integer, which BL tests: only
                // values from 101 to 200 keep orientation and decision enabled.
                Int32 nPrnType = m_PrintContext.PrnDlgOption.GetHashCode();

                if (BL(nPrnType) == false)
                {
                    DynamicPrintSettings["PaperOrientationEnable"] = false;
                    DynamicPrintSettings["DecisionEnable"] = false;
                }
            }

            // BlueBox Or Form
            if (m_PrintContext.Product == ProductType.NEOU || m_PrintContext.Product == ProductType.NEOU_UTF8)
            {
                DynamicPrintSettings["SaveReportEnable"] = false;
                DynamicPrintSettings["AddImageEnable"] = false;
                DynamicPrintSettings["ColumnFilterEnable"] = false;

                // 180의 경우 한셀 Case 처리
                DynamicPrintSettings["ConvertExcelEnable"] = false;
                DynamicPrintSettings["ConvertHanCellEnable"] = false;
                DynamicPrintSettings["ConvertHwpEnable"] = false;
                DynamicPrintSettings["ConvertImageEnable"] = false;
                DynamicPrintSettings["ConvertHtmlEnable"] = false;
                if (m_PrintContext.PrnDlgOption == PrintDialogOptionType.USE_UNIVERSAL_PRINT)
                {
                    DynamicPrintSettings["ConvertPdfEnable"] = false;
                }
            }
            this.IsUseFontStyle = true;
        }

        /// <summary>
        /// Runs after PrintOptionSettings, and these page-code rules only switch options off.
        /// Prefixes are matched case-insensitively. For example, "sav01" disables column filter and
        /// Hwp, and "SR10" disables column filter. An empty or null page code changes nothing.
        /// </summary>
        private void BusinessWithFixedSettings()
        {
            string PageCode = this.m_PrintContext.PageCode;
            if (string.IsNullOrEmpty(PageCode))
            {
                return;
            }
            // 수신함의 경우 항상 테이블 구조가 변경되어 한셀로 보기 안됨.
            if (PageCode.StartsWith("SAV", StringComparison.OrdinalIgnoreCase))
            {
                DynamicPrintSettings["ColumnFilterEnable"] = false;
                DynamicPrintSettings["ConvertHwpEnable"] = false;
            }
            // SCOA 시스템 카드에 대해 기간별, 월별 한셀 사용 불가
            if (PageCode.StartsWith("SC", StringComparison.OrdinalIgnoreCase) || PageCode.StartsWith("SR", StringComparison.OrdinalIgnoreCase))
            {
                DynamicPrintSettings["ColumnFilterEnable"] = false;
            }
        }
        /// <summary>
        /// True for the same SC and SR prefixes that BusinessWithFixedSettings tests;
        /// ReportDesignerProc uses it to narrow the left margin.
        /// </summary>
        private bool BusinessWidthChangedMargins()
        {
            string PageCode = m_PrintContext.PageCode;
            if (string.IsNullOrEmpty(PageCode))
            {
                return false;
            }
            if (PageCode.StartsWith("SC", StringComparison.OrdinalIgnoreCase) || PageCode.StartsWith("SR", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 대화상자에서 라디오에 체크 할 수 없을 경우 (원래 라디오가 처음에 체크되는 경우)
        /// 라디오 값 설정
        /// </summary>
        /// <param name="printStatus"></param>
        private void SetPrintFlagsByUnCombinedViewer(PrintStatus printStatus)
        {
            // Applies only to the SmartA dialog. Batch output (NOT_USING_PRINT_DLG) is turned into
            // menu mode. Flags are then left alone when the log file or log viewer bit is set or
            // the status is EXPORT. PDF, SEND_TALK and TIFF set HIDE_PORTAL, and every other
            // status clears it.
            if (PrintDialogType != PrintDialogType.USE_PRINTDIALOGSMARTA) return;

            if ((m_PrintContext.PrintFlags & PrintFlags.NOT_USING_PRINT_DLG) == PrintFlags.NOT_USING_PRINT_DLG)
            {
                // NOT_USING_PRINT_DLG 일괄출력 YES- PRINT_DLG 일괄출력 NO
                m_PrintContext.PrintFlags &= ~PrintFlags.NOT_USING_PRINT_DLG;
                m_PrintContext.PrintFlags |= PrintFlags.NOT_USING_MENU;
            }

            if ((m_PrintContext.PrintFlags & PrintFlags.NOT_USING_LOG_FILE) == PrintFlags.NOT_USING_LOG_FILE)
            {
                return;
            }
            if ((m_PrintContext.PrintFlags & PrintFlags.NOT_USING_LOGVIEWER) == PrintFlags.NOT_USING_LOGVIEWER)
            {// NOT_USING_LOGVIEWER PRINT, PDF, TIFF 미사용 YES
                return;
            }

            switch (printStatus)
            {
                case PrintStatus.EXPORT:
                    return;
                case PrintStatus.PDF:
                case PrintStatus.SEND_TALK:
                case PrintStatus.TIFF:
                    m_PrintContext.PrintFlags |= PrintFlags.NOT_USING_HIDE_PORTAL;
                    break;
                default:
                    m_PrintContext.PrintFlags &= ~PrintFlags.NOT_USING_HIDE_PORTAL;
                    break;
            }

            // Every status clears ALLPAGE and CURRENTPAGE; Excel export then sets exactly one of
            // them, chosen by XlsExportType.
            m_PrintContext.PrintFlags &= ~PrintFlags.NOT_USING_ALLPAGE;
            m_PrintContext.PrintFlags &= ~PrintFlags.NOT_USING_CURRENTPAGE;
            if (printStatus == PrintStatus.EXCEL)
            {
                m_PrintContext.PrintFlags |= this.XlsExportType == XlsExportType.ALLPAGEEXPORT ? PrintFlags.NOT_USING_ALLPAGE : PrintFlags.NOT_USING_CURRENTPAGE;
            }
        }

        

        /// <summary>
        /// Configures the viewer in a fixed order and runs it. The script must exist and have a
        /// .DRF extension in any letter case; otherwise FileNotFoundException or FileLoadException
        /// ends the job. Settings are read with the dictionary indexer, so a missing key such as
        /// LeadText throws KeyNotFoundException. With SEND_TALK status, the report is exported to
        /// PDF and sent instead of being shown.
        /// </summary>
        private void ReportDesignerProc(string scriptFile, PrinterSettings printerSettings, Dictionary<string, object> dynamicPrintSettings)
        {
            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] ReportDesignerProc");
            if (IsUseWrapText)
            {
                //줄바꿈 사용
                PrintViewer.SetIsUseWrapText();
            }
            if (IsPDFPassword)
            {
                //PDF 비밀번호
                PrintViewer.SetPDFPassword(_PDFPassword);
            }
            PrintViewer.Reset(); System.Diagnostics.Trace.WriteLine("[QuamevelPrint] 1");
            PrintViewer.HideColListToExport = this.HIdeColsListToExport;
            // 스크립트가 없을 경우 처리
            if (!System.IO.File.Exists(scriptFile)) { throw new FileNotFoundException("메시지 : 디자인 파일이 존재하지 않습니다.", scriptFile); }
            if (!System.IO.Path.GetExtension(scriptFile).ToUpper().Equals(".DRF")) { throw new FileLoadException("메시지 : 지원되지 않는 디자인 파일 형식입니다.", scriptFile); }
            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] 2");
            // 부모 핸들을 설정한다.
            PrintViewer.SetFormParent(PrintDialog.ViewerBaseParent);
            // The context may adjust the printer settings through SetPrintOption, and the viewer
            // takes its printer settings from that result.
            PrintViewer.PrinterSettings = m_PrintContext.SetPrintOption(printerSettings).PrinterSettings;
            // GetLoadScriptFile may redirect to an isolation copy or a path under the print
            // folder; the existence check above ran on the unresolved name.
            PrintViewer.SetScript(GetLoadScriptFile(scriptFile));
            PrintViewer.SetData();

            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] 3");
            // Only NEOE gets the drdsigner folder under the startup path; every product gets the
            // user folder under the print path.
            if (m_PrintContext.Product == ProductType.NEOE)
            {
                PrintViewer.SetDRDesignerPath(System.Windows.Forms.Application.StartupPath + "\\drdsigner", Path.Combine(m_PrintContext.GetPrintPath(), "user"));
            }
            else
            {
                PrintViewer.SetDRDesignerPath(string.Empty, Path.Combine(m_PrintContext.GetPrintPath(), "user"));
            }
            PrintViewer.SetReportForm(dynamicPrintSettings);  //보고서 폼 설정

            PrintViewer.SetHeader(Convert.ToBoolean(dynamicPrintSettings["LeadTextVisible"]), Convert.ToInt32(dynamicPrintSettings["LeadTextPosition"]), dynamicPrintSettings["LeadText"].ToString());
            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] 4");
            PrintViewer.SetFooter(Convert.ToBoolean(dynamicPrintSettings["TailTextVisible"]), Convert.ToInt32(dynamicPrintSettings["TailTextPosition"]), dynamicPrintSettings["TailText"].ToString());
            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] 5");
            // The page number is pushed only when the option is enabled and not marked custom;
            // otherwise the viewer keeps its own setting. The date block below follows the same
            // rule.
            if (!Convert.ToBoolean(dynamicPrintSettings["PrintTailPageCustom"]) && Convert.ToBoolean(dynamicPrintSettings["PrintTailPageEnable"]))
            {
                PrintViewer.SetShowPageNumber(Convert.ToBoolean(dynamicPrintSettings["PrintTailPage"]));
            }

            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] 6");
            if (!Convert.ToBoolean(dynamicPrintSettings["PrintTailDateCustom"]) && Convert.ToBoolean(dynamicPrintSettings["PrintTailDateEnable"]))
            {
                PrintViewer.SetShowDateTime(Convert.ToBoolean(dynamicPrintSettings["PrintTailDate"]));
            }
            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] 7");
            // Visibility is read from the DynamicPrintSettings property, while the value comes
            // from the dictionary passed in.
            if (Convert.ToBoolean(this.DynamicPrintSettings["ShadowPrintingVisible"]))
            {
                PrintViewer.SetUseBackgroundShadowColor(Convert.ToBoolean(dynamicPrintSettings["ShadowPrinting"]));
            }
            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] DynamicPrintSettings 설정완료");
            PrintViewer.SetHideColumn(); // 숨겨진  column 설정
            PrintViewer.SetApprovalInfo(this.DecisionSettings);
            // In menu mode the settings are handed over so the viewer can disable and hide its
            // controls.
            if ((m_PrintContext.PrintFlags & PrintFlags.NOT_USING_MENU) == PrintFlags.NOT_USING_MENU)
            {
                PrintViewer.SetUnableControl(dynamicPrintSettings);
                PrintViewer.SetVisibleControl(dynamicPrintSettings);
            }
            // Print Margin Setting
            int LeftMargin = printerSettings.PrinterPaperMargin.Left;
            // Worked number: with an SC or SR page code and a viewer margin X of 25, a left margin
            // of 20 becomes 10. The top margin is never adjusted here.
            if (BusinessWidthChangedMargins())
            {
                // A4 가로,세로 여부 판별
                if (PrintViewer.GetMargin().X == 25)
                {
                    LeftMargin = LeftMargin - 10;
                }
            }
            PrintViewer.SetMargin(LeftMargin, printerSettings.PrinterPaperMargin.Top);

            // SC - 캠페이션 : 사용 기능 적용
            // SR - CRM(관리자)일 경우 테이블 넓이 변화
            // Print Ratio Setting

            PrintViewer.SetRatio(printerSettings.Ratio);

            PrintViewer.AutoTextWidth(Convert.ToBoolean(dynamicPrintSettings["AutoTextWidth"]), Convert.ToBoolean(dynamicPrintSettings["AutoTextWidthEnable"]));
            // The font style flag set by PrintOptionSettings is written into the dictionary before
            // SetFontStyle uses it.
            dynamicPrintSettings["IsUseFontStyle"] = this.IsUseFontStyle;
            // Font indexes from the settings are turned into names by the dialog field, so the
            // dialog must exist at this point.
            PrintViewer.SetFontStyle(m_prnDlg.GetFontNameFromIndex(Convert.ToInt32(dynamicPrintSettings["FontIndex"])),
                                     m_prnDlg.GetFontNameFromIndex(Convert.ToInt32(dynamicPrintSettings["FontIndex2"])),
                                     Convert.ToBoolean(dynamicPrintSettings["AmountFontItalic"]),
                                     this.IsUseFontStyle);
            PrintViewer.SetSysFormat();


            // Orientation is applied only when enabled; under universal print, an option value
            // outside 101 to 200 has already disabled it.
            if (Convert.ToBoolean(dynamicPrintSettings["PaperOrientationEnable"]))
            {
                PrintViewer.Landscape = printerSettings.Landscape;
            }
            // ####[수신] - 메시지(Chat/SMS/Mail Send) Export Pdf(화면에 보여주지 않고 Export 만....)
            if (m_PrintContext.PrintStatusValue == PrintStatus.SEND_TALK)
            {
                MelraliaSendMessenger(null);
                return;
            }
            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] RunDrfViewer");
            PrintViewer.RunDrfViewer();
            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] RunDrfViewer - End");
        }

        /// <summary>
        /// Restores the working directory to the startup folder and closes the viewer if there is
        /// one. It then collects, waits for finalizers and collects again, so objects released by
        /// finalizers are reclaimed too.
        /// </summary>
        private void CloseViewer()
        {
            Environment.CurrentDirectory = Path.Combine(new string[] { System.Windows.Forms.Application.StartupPath });
            if (m_prnViewer != null)
            {
                m_prnViewer.Close();
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
        /// <summary>
        /// True only when neither NOT_USING_PRINT_DLG nor NOT_USING_MENU is set, for example when
        /// the flags hold NOT_USING_HIDE_PORTAL alone.
        /// </summary>
        bool IsDirectPrinting
        {
            get
            {
                return ((m_PrintContext.PrintFlags & PrintFlags.NOT_USING_PRINT_DLG) != PrintFlags.NOT_USING_PRINT_DLG &&
                        (m_PrintContext.PrintFlags & PrintFlags.NOT_USING_MENU) != PrintFlags.NOT_USING_MENU);
            }
        }
        #endregion
        /// <summary>
        /// Accepts 101 through 200 inclusive. Example: 150 gives true, while 100 and 201 give
        /// false.
        /// </summary>
        private bool BL(int progType)
        {
            if (progType > 200) return false;  // BU
            if (progType < 101) return false;  //BL
            return true;
        }
        /// <summary>
        /// On WINDOW, a name with ":\" after its first character, such as a drive-letter path, is
        /// used as is; otherwise it is combined with the print path. On ISOLATION, the file name is
        /// looked for under ExecuteDir\print\&lt;language in lower case&gt;\Isolation, a folder
        /// this creates if missing, and the original name is used when no copy is found. Other
        /// platforms use the name unchanged.
        /// </summary>
        private string GetLoadScriptFile(string scriptFile)
        {
            string ret = string.Empty;
            if (m_PrintContext.PlatformType == PlatformType.WINDOW)
            {
                // WIN32 PLATFORM
                if (scriptFile.IndexOf(@":\") > 0)
                {
                    ret = scriptFile;
                }
                else
                {
                    ret = Path.Combine(m_PrintContext.GetPrintPath(), scriptFile);
                }
            }
            else if (m_PrintContext.PlatformType == PlatformType.ISOLATION)
            {
                System.Text.StringBuilder sbText = new System.Text.StringBuilder();
                sbText.Append("print\\");
                sbText.Append(m_PrintContext.GetLanguage().ToLower());
                sbText.Append(@"\Isolation");

                string strFilePath = Path.Combine(m_PrintContext.ExecuteDir, sbText.ToString());
                if (!Directory.Exists(strFilePath)) { Directory.CreateDirectory(strFilePath); }
                string strFileName = Path.Combine(strFilePath, Path.GetFileName(scriptFile));
                if (File.Exists(strFileName))
                {
                    ret = strFileName;
                }
                else
                {
                    ret = scriptFile;
                }
            }
            else
            {
                ret = scriptFile;
            }
            return ret;
        }
        /// <summary>
        /// Forwards to the context's FileDownload only when the context implements IPrintableERPU;
        /// otherwise it does nothing.
        /// </summary>
        [System.Obsolete]
        [Melralia.Windows.Print.Common.Attribute.Product("홍길동", product = "NEOU", changes = "2013-04-26 Added FileDownload() Method")]
        private void FileDownload()
        {
            IPrintableERPU _printable = m_PrintContext as IPrintableERPU;
            if (_printable != null)
            {
                _printable.FileDownload();
            }
        }

        /// <summary>
        /// Builds a PDF path in a temp folder under ApplicationPath, creating the folder if
        /// missing. The name is the selected contents item plus the current time as a four-digit
        /// year and two-digit month, day, hour, minute and second, so names repeat only within the
        /// same second.
        /// </summary>
        private string GetSendMessengerSavePath()
        {
            string saveDir = Path.Combine(this.DynamicPrintSettings["ApplicationPath"].ToString(), "temp");
            if (!Directory.Exists(saveDir)) Directory.CreateDirectory(saveDir);
            string contentName = PrintDialog.lsContentsItems[this.PrintDialog.ContentsSel].ContentName;
            System.Text.StringBuilder sbText = new System.Text.StringBuilder();
            sbText.Append(Path.Combine(saveDir, contentName));
            sbText.Append(string.Format("_{0:0000}{1:00}{2:00}{3:00}{4:00}{5:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second));
            sbText.Append(".PDF");
            return sbText.ToString();
        }
        /// <summary>
        /// With msg null, as called from ReportDesignerProc, the page range comes from the printer
        /// settings; with a command message, it comes from msg.PageRange x and y. The file and the
        /// positional info list then go to SendWeTalk. Nothing happens when the context is not a
        /// helper.
        /// </summary>
        void MelraliaSendMessenger(PrintDialogCommandMsg msg)
        {
            // The helper is kept in a field so Dispose can release it. It is assigned only when
            // the context is a QUAMEVEL_HELPER.
            m_helper = m_PrintContext as QUAMEVEL_HELPER;

            if (m_helper != null)
            {
                string fileName = GetSendMessengerSavePath();
                if (null == msg)
                {
                    PrintViewer.ExportPDF(fileName, PrinterSettings.FromPage, PrinterSettings.ToPage);

                }
                else
                {
                    PrintViewer.ExportPDF(fileName, msg.PageRange.x, msg.PageRange.y);
                }
                m_helper.SendWeTalk(fileName, m_quamevel);
            }
        }
        void SmartUCSendMessenger(PrintDialogCommandMsg msg)
        {
        }
        /// <summary>
        /// Owned by the dialog, and reading it creates the dialog. A reference kept from before a
        /// contents change points to a cleared dictionary, because CreateDynamicPrintSettings
        /// clears the old one before replacing it.
        /// </summary>
        public Dictionary<string, object> DynamicPrintSettings
        {
            get
            {
                return this.PrintDialog.DynamicPrintSettings;
            }
            set
            {
                this.PrintDialog.DynamicPrintSettings = value;
            }
        }
        public PrinterSettings PrinterSettings
        {
            get { return this.PrintDialog.PrinterSettings; }
            set { this.PrintDialog.PrinterSettings = value; }
        }

        /// <summary>
        /// Starts a print job with the dialog option given directly, without the product's list.
        /// </summary>
        public void SetInit(PrintDialogOptionType prnDlgOption, int groupID, string pageCode)
        {
            // Configuration and the dialog's SetInit run before the context's SetInit; option,
            // page code and group ID are copied to the context after it.
            System.Environment.CurrentDirectory = System.Windows.Forms.Application.StartupPath;
            SetPrintDialogConfiguration();
            PrintDialog.SetInit(prnDlgOption, groupID, pageCode);
            m_PrintContext.SetInit();
            m_PrintContext.PrnDlgOption = prnDlgOption;
            m_PrintContext.PageCode = pageCode;
            m_PrintContext.GroupID = groupID;
            PrintDialog.PrintFontApplyAll = m_PrintContext.PrintFontApplyAll;
        }

        /// <summary>
        /// 초기 환경 설정
        /// 프린트 대화 상자에서 초기 실행시 초기 환경을 설정하는 부분
        /// 인쇄 : QUAMEVEL Menu에서 인쇄
        /// 미리 : QUAMEVEL Menu에서 미리보기
        /// PDF  : PDF 원터치 버튼
        /// 팩스 : Tiff 원터치 버튼
        /// 
        /// D : 1.2 d1을 0으로 치환
        /// A : 1.2a01을 01로 치환
        /// B : 1.3 AH
        /// C : 1.3 GW
        /// </summary>
        /// <param name="quamevelInfo"></param>
        /// <param name="groupID"></param>
        /// <param name="pageCode"></param>
        public void SetInit(List<string> quamevelInfo, int groupID, string pageCode)
        {
            // 인쇄 셋팅을 변경할 경우 마지막 설정 기억안되는 현상 XML Path Current Directory 설정.
            System.Environment.CurrentDirectory = Path.Combine(new string[] { System.Windows.Forms.Application.StartupPath });
            // m_quamevel is read by position. Index 7 holds the universal-print flag, and index 10
            // selects PRINT as the default button when it is not empty. A list too short or a
            // value that cannot be converted leaves the defaults in place.
            m_quamevel = quamevelInfo;

            // printformat stays NONE when index 7 is missing or cannot be converted to a boolean.
            PrintDialogOptionType printformat = PrintDialogOptionType.NONE;
            try
            {
                if (Convert.ToBoolean(m_quamevel[7]))
                {
                    printformat = PrintDialogOptionType.USE_UNIVERSAL_PRINT;
                }
            }
            catch { }
            // 기본 환경을 설정한다.
            SetPrintDialogConfiguration();
            PrintDialog.SetInit((PrintDialogOptionType)printformat, groupID, pageCode);
            m_PrintContext.SetInit();
            // Forces the dialog form on top; this throws if the dialog is not a Form.
            SmartAOnlinePrintDialogForm.TopMost = true;
            m_PrintContext.PrnDlgOption = (PrintDialogOptionType)printformat;
            m_PrintContext.PageCode = pageCode;
            m_PrintContext.GroupID = groupID;

            PrintDialog.PrintFontApplyAll = m_PrintContext.PrintFontApplyAll;
            try
            {
                if (m_quamevel[10] != "") m_prnDlg.DefaultButtonType = 좌측기본버튼타입.PRINT;
            }
            catch (Exception)
            { //에러 처리 하지 않음
            }
        }

        /// <summary>
        /// 인쇄
        /// -PrintFlags.NOT_USING_PRINT_DLG
        ///--byte 0  :  일괄 출력
        ///--byte 0  :    close
        ///--byte 1  :    show
        /// -PrintFlags.NOT_USING_MENU        
        /// </summary>
        /// <param name="printFlags"></param>
        /// <param name="nContentsSel">컨텐츠 선택값</param>
        public void Print(PrintFlags printFlags, int nContentsSel)
        {
            // Flags are dispatched in priority order. NOT_USING_PRINT_DLG shows the dialog,
            // otherwise NOT_USING_MENU shows a preview. Otherwise exactly NOT_USING_LOGVIEWER, or
            // any value numerically at least NOT_USING_HIDE_PORTAL, runs a batch export. Any other
            // value only records the flags on the context.
            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] Print");
            System.Diagnostics.Trace.WriteLine("Print 호출");
            m_PrintContext.PrintFlags = printFlags;

            if ((printFlags & PrintFlags.NOT_USING_PRINT_DLG) == PrintFlags.NOT_USING_PRINT_DLG)
            {
                ShowPrintDialog(nContentsSel);
            }
            else if ((printFlags & PrintFlags.NOT_USING_MENU) == PrintFlags.NOT_USING_MENU)
            {
                ShowPrintPreview(nContentsSel);
            }
            else if (printFlags == PrintFlags.NOT_USING_LOGVIEWER)
            {
                CorBatchPrint(nContentsSel, true);
            }
            else if (printFlags >= PrintFlags.NOT_USING_HIDE_PORTAL)
            {
                // 변환을 위한 예비 처리 루틴(PDF/TIFF/IMAGE/EMAIL)
                CorBatchPrint(nContentsSel, true);
            }
        }

        #region Print_일괄출력
        /// <summary>
        /// 일괄출력
        /// --PrintFlags.NOT_USING_PRINT_DLG                
        ///   -- BL/BU
        /// --PrintFlags.NO_PORTAL_LOG_FILE              
        ///   -- Setting Distinct Or Select
        ///   --- [Distinct] LOG_FILE & NO_PORTAL Only
        ///   --- [Select] LOG_FILE Only
        /// --PrintFlags.NOT_USING_MENU        
        /// 
        /// 근접접촉광고문
        /// 근접접촉광고문PDF
        /// </summary>
        /// <param name="printFlags"></param>
        /// <param name="nContentsSel">컨텐츠 선택값</param>
        public void Print_일괄출력(PrintFlags printFlags, int nContentsSel)
        {
            Print_일괄출력(printFlags, nContentsSel, 0, 0);

        }
        /// <summary>
        /// Exactly NOT_USING_HIDE_PORTAL exports and sets a PDF target. LOG_FILE together with
        /// HIDE_PORTAL sets the target but prints with PRINT status. Every other value prints
        /// without a target. The target is set only for QUAMEVEL_HELPER contexts.
        /// </summary>
        public void Print_일괄출력(PrintFlags printFlags, int nContentsSel, int relativeLeftMargin, int relativeTopMargin)
        {
            System.Diagnostics.Trace.WriteLine("[QuamevelPrint] Print_일괄출력");
            bool batchPrint = false;
            bool batchDistaince = false;
            m_PrintContext.PrintFlags = printFlags;
            System.Diagnostics.Trace.WriteLine("일괄출력 호출 " + m_PrintContext.PrintFlags.ToString());
            if (printFlags == PrintFlags.NOT_USING_HIDE_PORTAL)
            {
                batchPrint = true;
                batchDistaince = true;
            }
            else if (printFlags == (PrintFlags.NOT_USING_LOG_FILE | PrintFlags.NOT_USING_HIDE_PORTAL))
            {
                batchDistaince = true;
            }
            if (batchDistaince)
            {
                QUAMEVEL_HELPER helper = m_PrintContext as QUAMEVEL_HELPER;

                if (helper != null && (printFlags & PrintFlags.NOT_USING_HIDE_PORTAL) == PrintFlags.NOT_USING_HIDE_PORTAL)
                {
                    // 자료실 보관함은 Temp 아래에서 처리한다.
                    string batchDir = Path.Combine(helper.ExecuteDir, "_print");
                    if (!Directory.Exists(batchDir))
                    {
                        Directory.CreateDirectory(batchDir);
                    }
                    // Example: a contents file named Invoice.drf gives a target of
                    // _print\Invoice.PDF under the helper's execute folder. An index outside the
                    // list throws here.
                    string tempName = helper.ContentsFileName[nContentsSel];
                    batchDir = Path.Combine(batchDir, Path.GetFileNameWithoutExtension(tempName));
                    batchDir += ".PDF";
                    this.PdfPathAndName = batchDir;
                }
            }
            CorBatchPrint(nContentsSel, batchPrint, relativeLeftMargin, relativeTopMargin);
        }
        #endregion
        /// <summary>
        /// Appends to the dialog and to both context lists in the same call, so ContentsString and
        /// ContentsFileName stay index-aligned with the contents selection used by CorBatchPrint.
        /// </summary>
        public void AddContentsString(string contents, string fileName)
        {
            string fullPath = Path.Combine(this.m_PrintContext.GetPrintPath(), fileName);
            PrintDialog.AddContentsString(contents, fullPath);
            this.m_PrintContext.ContentsString.Add(contents);
            this.m_PrintContext.ContentsFileName.Add(fullPath);

        }

        /// <summary>
        /// 결재 양식을 설정한다.
        /// </summary>
        public DecisionSettings DecisionSettings
        {
            get { return this.PrintDialog.DecisionSettings; }
            set { this.PrintDialog.DecisionSettings = value; }
        }

        #region  프린트 대화 상자 초기 설정/재설정을 정의
        /// <summary>
        /// Asks the factory's single print module to close any open module; if it returns false,
        /// nothing is shown. Otherwise the dialog is registered, status is set to PRINT_SHOW_SELECT
        /// and the dialog is shown at the given contents.
        /// </summary>
        void ShowPrintDialog(int nContentsSel)
        {
            if (StaticCreateFactory.CreateFactory().SinglePrintModule.ClosePrintModule() == false)
            {
                return;
            }
            StaticCreateFactory.CreateFactory().SinglePrintModule.AddPrintDialog(m_prnDlg);
            m_PrintContext.PrintStatusValue = PrintStatus.PRINT_SHOW_SELECT;
            PrintDialog.ShowDialog(nContentsSel);
        }
        /// <summary>
        /// Same gate and registration as ShowPrintDialog, ending in a preview instead of the
        /// dialog.
        /// </summary>
        private void ShowPrintPreview(int nContentsSel)
        {
            if (StaticCreateFactory.CreateFactory().SinglePrintModule.ClosePrintModule() == false)
            {
                return;
            }
            StaticCreateFactory.CreateFactory().SinglePrintModule.AddPrintDialog(m_prnDlg);
            m_PrintContext.PrintStatusValue = PrintStatus.PRINT_SHOW_SELECT;
            PrintDialog.ShowPreview(nContentsSel);
        }
        
        /// <summary>
        /// Runs without user interaction. InitDialog must succeed, or the method returns silently,
        /// and at least one contents file must be registered, or a message box is shown. Settings
        /// are rebuilt through OnSelChangeContentsProc before the prepare step runs with EXPORT or
        /// PRINT status.
        /// </summary>
        private void CorBatchPrint(int nContentsSel, bool bExport, int relativeLeftMargin = 0, int relativeTopMargin = 0)
        {
            if (PrintDialog.InitDialog() == false)
            {
                return;
            }
            if (m_PrintContext.ContentsFileName == null || m_PrintContext.ContentsFileName.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("등록된 인쇄 양식이 없습니다.");
                return;
            }
            PrintDialog.ContentsSel = nContentsSel;
            PrintDialogArgs args = this.OnSelChangeContentsProc(nContentsSel);
            if (Path.GetExtension(this.m_PrintContext.ContentsFileName[nContentsSel]).ToLower() == ".drf")
            {
                // For DRF contents the margins shrink by 10 plus the relative left and 20 plus the
                // relative top. Example: Left 30 with relative 5 becomes 15, and Top 40 with
                // relative 0 becomes 20.
                args.PrinterSettings.PrinterPaperMargin.Left -= 10 + relativeLeftMargin;
                args.PrinterSettings.PrinterPaperMargin.Top -= 20 + relativeTopMargin;
            }
            System.Diagnostics.Trace.WriteLine("CorBatchPrint");
            // The contents file is passed as the script, so it goes through the same existence and
            // DRF checks in ReportDesignerProc when the handler approves.
            m_prnDlg_OnPreparePrintingProc((bExport ? PrintStatus.EXPORT : PrintStatus.PRINT), nContentsSel, m_PrintContext.ContentsFileName[nContentsSel], args.PrinterSettings, args.DynamicPrintSettings);
        }
        public void SetStringData(string key, string value)
        {
            this.m_PrintContext.SetStringData(key, value);
        }
        public void SetDataTable(string dtName, DataTable dt)
        {
            this.m_PrintContext.SetDataTable(dtName, dt);
        }
        public void SetPageIndex(string name, DataTable dt, string[] groupArray, string[] dynamicColumnArray, string[] fixedColumnArray, string[] dynamicValueArray,
            int startColumnIndex, int endColumnIndex)
        {
            CreateDynamicPageIndex();
            m_PrintContext.m_DynamicPageIndex.SetPageIndex(name, dt, groupArray, dynamicColumnArray, fixedColumnArray, dynamicValueArray, startColumnIndex, endColumnIndex);
        }
        public void SetPageIndexTitle(List<string> title)
        {
            CreateDynamicPageIndex();
            m_PrintContext.m_DynamicPageIndex.SetPageIndexTitle(title);
        }
        /// <summary>
        /// Creates the page index on the context only when none exists, so later calls add to the
        /// same instance.
        /// </summary>
        private void CreateDynamicPageIndex()
        {
            if (IsDynamicPageIndex == false) m_PrintContext.m_DynamicPageIndex = new DynamicPageIndex();
        }
        private bool IsDynamicPageIndex
        {
            get { return m_PrintContext.m_DynamicPageIndex != null; }
        }

        public void SetColumnHide(string reportName, string tableName, List<string> columnNameList)
        {
            this.m_PrintContext.SetHideColumn(reportName, tableName, columnNameList);
        }
        /// <summary>
        /// This overload passes true for the dot-zero flag.
        /// </summary>
        public void SetSysFormat(SysFormatEnum formatType, int numberPointLength, bool bShowZero)
        {
            this.m_PrintContext.ModifySysForamt(formatType, numberPointLength, bShowZero, true);
        }
        public void SetSysFormat(SysFormatEnum formatType, int numberPointLength, bool bShowZero, bool bShowDotZero)
        {
            this.m_PrintContext.ModifySysForamt(formatType, numberPointLength, bShowZero, bShowDotZero);
        }
        #endregion

        /// <summary>
        /// 전자 결재 시스템을 위한 출력물을 PDF 파일로 저장할 경로 및 파일 이름
        /// </summary>
        public string PdfPathAndName
        {
            get { return this.m_PrintContext.PdfPathAndName; }
            set { this.m_PrintContext.PdfPathAndName = value; }
        }
        /// <summary>
        /// 전자 결재 시스템을 위한 출력물을 이미지 파일로 저장할 경로 및 파일 이름
        /// </summary>
        public string ImagePathAndName
        {
            get { return this.m_PrintContext.ImagePathAndName; }
            set { this.m_PrintContext.ImagePathAndName = value; }
        }
        public bool IsUseFontStyle
        {
            get { return this.m_PrintContext.IsUseFontStyle; }
            set { this.m_PrintContext.IsUseFontStyle = value; }
        }
        public bool ProgressVisible
        {
            get { return this.m_PrintContext.ProgressVisible; }
            set { this.m_PrintContext.ProgressVisible = value; }
        }
        public XlsExportType XlsExportType
        {
            get { return this.PrintDialog.XlsExportType; }
            set { this.PrintDialog.XlsExportType = value; }
        }
        /// <summary>
        /// PDF, HANCEL CELL, ETC
        /// </summary>
        public bool IsUseWrapText
        {
            get { return PrintDialog.IsUseWrapText; }
            set { PrintDialog.IsUseWrapText = value; }
        }
        /// <summary>
        /// E-MAIL 결재자 정보 추가("소제목", "정보/이름/직급")
        /// DynamicPrintSettings을 사용하는 키를 제외한 AddOrUpdate
        /// "ScriptFile"
        /// </summary>
        public Dictionary<string, object> CustomFaxString
        {
            get { return this.PrintDialog.CustomFaxString; }
            set { this.PrintDialog.CustomFaxString = value; }
        }

        /// <summary>
        /// ReportViewer 페이지 변경방식 사용여부 (DrfChangeFilePage 호출 여부)
        /// FALSE : SetPage
        /// </summary>
        public bool IsUsePageChagneWithRedrawDrfViewer
        {
            get
            {
                return PrintDialog.IsUsePageChagneWithRedrawDrfViewer;
            }
            set
            {
                PrintDialog.IsUsePageChagneWithRedrawDrfViewer = value;
            }
        }
        /// <summary>
        /// PrintDlgInfo_IniFile 기본 '미리보기 문구 사용 여부' 던지지 않음
        /// </summary>
        public bool UsingPrintDlgInfo_LeadTextVisible_불러오지않기
        {
            get
            {
                return PrintDialog.UsingPrintDlgInfo_LeadTextVisible_불러오지않기;
            }
            set
            {
                PrintDialog.UsingPrintDlgInfo_LeadTextVisible_불러오지않기 = value;
            }
        }
        /// <summary>
        /// /// PrintDlgInfo_IniFile 기본 '미리보기 문구 텍스트' 던지지 않음
        /// </summary>
        public bool UsingPrintDlgInfo_LeadText_불러오지않기
        {
            get
            {
                return PrintDialog.UsingPrintDlgInfo_LeadText_불러오지않기;
            }
            set
            {
                PrintDialog.UsingPrintDlgInfo_LeadText_불러오지않기 = value;
            }
        }
        /// <summary>
        ///  PrintDlgInfo_IniFile 기본 '미리보기 문구 위치' 던지지 않음
        /// </summary>
        public bool UsingPrintDlgInfo_LeadTextPosition_불러오지않기
        {
            get
            {
                return PrintDialog.UsingPrintDlgInfo_LeadTextPosition_불러오지않기;
            }
            set
            {
                PrintDialog.UsingPrintDlgInfo_LeadTextPosition_불러오지않기 = value;
            }
        }
        public List<string> HIdeColsListToExport
        {
            get
            {
                return this.PrintDialog.HideColsListToExport;
            }
            set
            {
                this.PrintDialog.HideColsListToExport = value;
            }
        }
        public bool LoadPrintInfoXML
        {
            get
            {
                return PrintDialog.LoadPrintInfoXML;
            }
            set
            {
                PrintDialog.LoadPrintInfoXML = value;
            }
        }

        private string _PDFPassword = string.Empty;
        private bool IsPDFPassword = false;

        /// <summary>
        /// A non-null, non-empty value sets IsPDFPassword, which makes ReportDesignerProc pass the
        /// password to the viewer. A later null or empty value updates the stored password but does
        /// not clear the flag.
        /// </summary>
        public string SetPDFPassword
        {
            get { return PrintDialog.SetPDFPassword; }
            set
            {
                this.PrintDialog.SetPDFPassword = value;
                _PDFPassword = value;
                if (_PDFPassword != null && _PDFPassword != string.Empty)
                {
                    IsPDFPassword = true;
                }
            }
        }
        public int GetTotalPage()
        {
            return m_prnViewer.GetTotalPage();
        }
        /// <summary>
        /// Pages times copies. Example: SomePages 3 to 7 with 2 copies gives (7 - 3 + 1) * 2 = 10.
        /// Selection asks the viewer, AllPages uses the total, and any other range counts 0 pages.
        /// </summary>
        public int GetPrintPageCount()
        {
            int nCopies = this.PrinterSettings.Copies;
            int nPage = 0;
            if (this.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.Selection)
            {
                nPage = m_prnViewer.GetSelectionPageCount();
            }
            else if (this.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
            {
                nPage = this.PrinterSettings.ToPage - this.PrinterSettings.FromPage + 1;
            }
            else if (this.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.AllPages)
            {
                nPage = m_prnViewer.GetTotalPage();
            }
            return nPage * nCopies;
        }

        /// <summary>
        /// Keys for the two host events in the shared EventHandlerList; Dispose sets them to null.
        /// </summary>
        private object _EventKeyViewer = new object();
        private object _EventKeyDialog = new object();
        private System.ComponentModel.EventHandlerList _EventHandlerList = null;
        #region IDisposable 멤버
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// The release order is: loading bar; helper and context; the dialog, with events unwired
        /// before the form is closed and disposed; the viewer, unhooked, closed and disposed.
        /// Finally every host handler is removed before the list is disposed. IsDisposed is set
        /// only on the disposing path, which blocks lazy re-creation.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloseLoadingBar();
                if (m_PrintContext != null)
                {
                    if (m_helper != null)
                    {
                        m_helper.Dispose();
                    }
                    ((IDisposable)m_PrintContext).Dispose();
                    m_PrintContext = null;
                }

                if (m_prnDlg != null)
                {
                    this.UnWirePrintDialogEvent();
                    Form form = m_prnDlg as Form;
                    if (form != null)
                    {
                        // Close runs only for a created, visible form; Dispose follows in either
                        // case.
                        if (form.Created && form.Visible)
                        {
                            form.Close();
                        }
                        form.Dispose();
                        form = null;
                    }
                    m_prnDlg = null;
                }

                if (m_prnViewer != null)
                {
                    m_prnViewer.OnPrintViewEventProc -= new PrintViewEventHandler(m_prnViewer_OnPrintViewEventProc);
                    m_prnViewer.BeforeStartPrintDRFProc -= new BeforeStartPrintDRF(m_prnDlg_OnBeforeExecuteButtonProc);
                    m_prnViewer.OnAfterExecuteSaveReportProc -= new OnAfterExecuteSaveReport(m_prnDlg_OnAfterExecuteSaveReportProc);
                    m_prnViewer.Close();
                    m_prnViewer.Dispose();
                    m_prnViewer = null;
                }

                if (_EventHandlerList != null)
                {
                    PrintEventHandler _handler = (_EventHandlerList != null) ? _EventHandlerList[_EventKeyViewer] as PrintEventHandler : null;
                    if (_handler != null)
                    {
                        Delegate[] dgs = _handler.GetInvocationList();
                        if (dgs != null && dgs.Length > 0)
                        {
                            // Walks the copy returned by GetInvocationList from last to first,
                            // removing each delegate until the key holds no handler.
                            for (int cnt = (dgs.Length - 1); cnt >= 0; cnt--)
                            {
                                _EventHandlerList.RemoveHandler(_EventKeyViewer, dgs[cnt]);
                            }
                        }
                        dgs = null;
                        _handler = null;
                    }
                    PrintDialogEventHandler _handlerDlg = (_EventHandlerList != null) ? _EventHandlerList[_EventKeyDialog] as PrintDialogEventHandler : null;
                    if (_handlerDlg != null)
                    {
                        Delegate[] dgs = _handlerDlg.GetInvocationList();
                        if (dgs != null && dgs.Length > 0)
                        {
                            for (int cnt = (dgs.Length - 1); cnt >= 0; cnt--)
                            {
                                _EventHandlerList.RemoveHandler(_EventKeyDialog, dgs[cnt]);
                            }
                        }
                        dgs = null;
                        _handlerDlg = null;
                    }
                    _EventKeyDialog = null;
                    _EventKeyViewer = null;
                    _EventHandlerList.Dispose();
                    _EventHandlerList = null;
                }

                IsDisposed = true;
            }
        }
        #endregion

        public IDictionary<string, string> GetStringData()
        {
            return this.m_PrintContext.StringData;
        }
        public IDictionary<string, DataTable> GetDataTable()
        {
            return this.m_PrintContext.DataTable;
        }

        /// <summary>
        /// Starts the loading executable from the startup folder when it exists, closing any
        /// earlier one tracked by this controller first.
        /// </summary>
        public void ShowLoadingBar()
        {
            string path = Path.Combine(System.Windows.Forms.Application.StartupPath, "Melralia.Windows.Print.Dialog.UI.Quamevel.Loading.exe");
            if (File.Exists(path))
            {
                CloseLoadingBar();
                loadProcess = new System.Diagnostics.Process();
                loadProcess.StartInfo.FileName = path;
                loadProcess.Start();
            }
        }

        System.Diagnostics.Process loadProcess;
        /// <summary>
        /// Kills the tracked process, then every process with that name, so copies not tracked here
        /// close too. Any exception is swallowed, and one thrown by the first Kill, such as for a
        /// process that already exited, also skips the name sweep. loadProcess is not reset.
        /// </summary>
        public void CloseLoadingBar()
        {
            if (loadProcess != null)
            {
                try
                {
                    loadProcess.Kill();

                    foreach (var p in System.Diagnostics.Process.GetProcessesByName("Melralia.Windows.Print.Dialog.UI.Quamevel.Loading"))
                    {
                        p.Kill();
                    }
                }
                catch { }
            }
        }
    }
}
