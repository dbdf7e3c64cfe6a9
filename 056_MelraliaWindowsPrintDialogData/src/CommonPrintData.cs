/*
 * Keeps the print dialog's working state: the printer list, the paper sizes, the content items and
 * the saved print layout for one page code and group. SetInit resets that state, runs a
 * product-specific settings converter, loads the style file for PageCode into TotSFStyle, and
 * copies the matching items into MenuSFStyle. InitDialog fills the printer and paper lists.
 * LoadDlgItemAttr copies a stored item into PrinterSettings, DecisionSettings and
 * DynamicPrintSettings. SaveDlgItemAttr does the reverse, merges the result back into TotSFStyle
 * and writes it under ApplicationPath\Print. DynamicPrintSettings is never created here, so
 * callers must assign it, with an ApplicationPath entry, before SetInit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;

namespace Melralia.Windows.Print.Dialog.Data
{    
    /// <summary>
    /// Implements IPrintDialog with in-memory state only; Dispose clears the three list properties
    /// and nothing else.
    /// </summary>
    public class CommonPrintData : IPrintDialog, IDisposable
    {
        #region ==========================================  Member  ==========================================
        /// <summary>
        /// Holds snapshots stored by SetDefaultPrintInfo and read back by GetDefaultPrintInfo. It
        /// lives only in memory: SetInit clears its item list and no code here saves it.
        /// </summary>
        PrintInfo.SFStyle DefaultStyle = null;
        /// <summary>
        /// Whole style loaded from disk for PageCode, covering every group and content; this is the
        /// object SaveSFPrintItem edits and saves. It stays null until AddSFPrintData runs.
        /// </summary>
        PrintInfo.SFStyle TotSFStyle = null;
        /// <summary>
        /// Working subset of TotSFStyle for the current PageCode and GroupID, edited by the dialog;
        /// AddSFPrintData replaces it with a fresh style on every SetInit.
        /// </summary>
        PrintInfo.SFStyle MenuSFStyle = null;
        /// <summary>
        /// Supplies printer enumeration, per-printer paper lists and both printer-properties
        /// dialogs; created once per instance.
        /// </summary>
        Printer _Printer = null;
        #endregion

        #region ==========================================  Pubilc  ==========================================
        /// <summary>
        /// Exposes the working style; a value set before SetInit is discarded because
        /// AddSFPrintData replaces MenuSFStyle, while one set afterwards is what SaveDlgItemAttr
        /// and LoadDlgItemAttr then read.
        /// </summary>
        public PrintInfo.SFStyle PrintStyle 
        {
            get { return MenuSFStyle; }
            set { MenuSFStyle = value; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Creates the containers and settings objects but leaves TotSFStyle, MenuSFStyle and
        /// DynamicPrintSettings unset, so SetInit (with DynamicPrintSettings assigned) must come
        /// before loading or saving.
        /// </summary>
        public CommonPrintData() 
        {            
            _Printer = new Printer();
            DefaultStyle = new PrintInfo.SFStyle();
            lsContentsItems = new List<ContentsPair>();
            lsPrinterPaperSize = new List<DrawString>();
            lsPrinterItems = new List<DrawItem>();
            // DecisionSettings and PrinterSettings are created only here; SetInit calls Reset on
            // them instead of replacing them, so references held by callers stay valid across
            // pages.
            DecisionSettings = new Melralia.Windows.Print.IPrintModule.DecisionSettings();
            PrinterSettings = new Melralia.Windows.Print.IPrintModule.PrinterSettings();
            Product = string.Empty;
            // SetInit assigns PrintStatus, XlsExportType and LoadPrintInfoXML to these same values
            // again, so each new page starts from them.
            PrintStatus = Melralia.Windows.Print.IPrintModule.PrintStatus.SELECT_PRINT;
            ViewerType = Melralia.Windows.Print.IPrintModule.ViewerType.RCM_LISTVIEWER;
            XlsExportType = Melralia.Windows.Print.IPrintModule.XlsExportType.RCM_ALLCELL;
            LoadPrintInfoXML = true;
            DefaultButtonType = Melralia.Windows.Print.IPrintModule.좌측기본버튼타입.미리보기열기;
        }
        #endregion

        #region ShowPrinterProperties - 프린터 속성 창을 띄운다.
        /// <summary>
        /// Opens the driver property sheet for settings. A cached DriverPrinterSettings is reused
        /// only when it belongs to the same printer; otherwise the cache is dropped. The
        /// DynamicPrintSettings entry CheckSaveAsPrinterPreferences then picks the path: missing or
        /// true uses the RunDLL dialog and clears the cached settings and DEVMODE pointer. False
        /// uses the .NET dialog and keeps the edited settings and DEVMODE pointer only when it
        /// returns SUCCESS.
        /// </summary>
        public void ShowPrinterProperties(IntPtr hwnd, System.Drawing.Printing.PrinterSettings settings)
        {
            if(this.PrinterSettings.DriverPrinterSettings != null) {
                // Same printer: continue editing from the settings the previous dialog produced,
                // not from the caller's fresh copy.
                if(this.PrinterSettings.DriverPrinterSettings.PrinterName.Equals(settings.PrinterName))
                    settings = this.PrinterSettings.DriverPrinterSettings;
                else
                    this.PrinterSettings.DriverPrinterSettings = null;
            }

            // Defaults to true, so the RunDLL path is taken whenever the key is absent.
            bool bSaveAsPreferences = true;
            if(this.DynamicPrintSettings.ContainsKey("CheckSaveAsPrinterPreferences"))
                bSaveAsPreferences = Convert.ToBoolean(this.DynamicPrintSettings["CheckSaveAsPrinterPreferences"]);

            if(bSaveAsPreferences) {
                _Printer.ShowPrinterPropertiesRunDLL(hwnd, settings);
                // After this path nothing is cached, so the next call starts again from the
                // settings passed in.
                this.PrinterSettings.DriverPrinterSettings = null;
                this.PrinterSettings.pDevMode = IntPtr.Zero;
                return;
            }

            // Receives the DEVMODE pointer from the .NET dialog; it is stored only on SUCCESS, so
            // a cancelled or failed dialog leaves the earlier cache unchanged.
            IntPtr pDevMode = IntPtr.Zero;
            if(_Printer.ShowPrinterPropertiesNet(hwnd, settings, ref pDevMode) == Melralia.Windows.Print.IPrintModule.ReturnValue.SUCCESS) {
                this.PrinterSettings.DriverPrinterSettings = settings;
                this.PrinterSettings.pDevMode = pDevMode;
            }
        }
        #endregion

        #region CheckPrinterList - 프린터 목록을 가져오는 방식을 설정파일에서 읽는다.
        /// <summary>
        /// Reads GetPrinterList.xml from ApplicationPath\print\common. Each of API,
        /// ManagementObjectSearcher and PrinterSettings whose value is the text False switches off
        /// that printer-listing method on _Printer. Values are only ever set to false here, so a
        /// method switched off stays off for this instance. Any exception, such as a missing file,
        /// key or ApplicationPath entry, is swallowed and the flags keep their current state.
        /// </summary>
        private void CheckPrinterList()
        {
            try {
                string sDirectoryPath = this.DynamicPrintSettings["ApplicationPath"].ToString() + "\\print\\common";
                PrintOptionXml xml = new PrintOptionXml();
                Dictionary<string, object> options = xml.ReadXml(sDirectoryPath, "GetPrinterList.xml");
                // Dictionaries with zero or one entry are ignored.
                if(options.Count > 1) {
                    if(options["API"].ToString() == "False")
                        _Printer.SetUseAPI = false;
                    if(options["ManagementObjectSearcher"].ToString() == "False")
                        _Printer.SetUseManagementObjectSearcher = false;
                    if(options["PrinterSettings"].ToString() == "False")
                        _Printer.SetUsePrinterSettings = false;
                }
            }
            catch {
            }
        }
        #endregion

        #region AddPrinterList - 프린터 목록을 추가한다.
        /// <summary>
        /// Rebuilds lsPrinterItems from _Printer.GetPrinterList and returns false, with the list
        /// left empty, when no printers come back. Each printer gets a running index. A printer
        /// whose Default is Y sets PrinterSettings.PrinterName and PrinterSel, and the last such
        /// printer wins. Example: A, B(Y), C gives indices 0, 1, 2, PrinterSel 1 and PrinterName B.
        /// If none is marked, PrinterSel is 0 and PrinterName keeps its old value. The paper list
        /// is then loaded for that printer name.
        /// </summary>
        private bool AddPrinterList()
        {
            lsPrinterItems.Clear();
            // Applies the XML switches before enumerating so they affect this listing.
            CheckPrinterList();

            List<Dictionary<string, string>> printerList = _Printer.GetPrinterList();
            if(printerList == null || printerList.Count == 0)
                return false;

            int nDefaultSel = 0;
            int nIndex = 0;
            foreach(Dictionary<string, string> printer in printerList) {
                bool bDefault = false;
                if(printer["Default"].ToString().Equals("Y")) {
                    this.PrinterSettings.PrinterName = printer["Name"].ToString();
                    // lsPrinterItems.Count equals nIndex at this point, because one item is added
                    // per loop pass.
                    nDefaultSel = lsPrinterItems.Count;
                    bDefault = true;
                }
                lsPrinterItems.Add(new DrawItem(printer["Name"].ToString(), nIndex++, bDefault));
            }

            // Always true here, because an empty list returned above.
            if(printerList.Count != 0)
                this.PrinterSel = nDefaultSel;

            // Paper sizes depend on PrinterName, so they must be loaded after the default printer
            // is chosen.
            GetPaperSizeList();
            return true;
        }
        #endregion

        #region GetPaperSizeList - 현재 프린터의 용지 목록을 가져온다.
        /// <summary>
        /// Replaces lsPrinterPaperSize with the paper list of PrinterSettings.PrinterName and takes
        /// PaperSizeSel from the index _Printer reports. While DefaultPrinterPaperSize is null, the
        /// printer name and the paper _Printer reports as default are also recorded as the default
        /// printer, default paper and current paper. Once set, later calls (such as after a printer
        /// change) leave those defaults alone.
        /// </summary>
        private void GetPaperSizeList()
        {
            int nPaperSizeSel = 0;
            PaperSize defaultPaperSize = new PaperSize();
            lsPrinterPaperSize = _Printer.GetPaperSizeList(this.PrinterSettings.PrinterName, lsPrinterItems.Count, ref nPaperSizeSel, ref defaultPaperSize);
            this.PaperSizeSel = nPaperSizeSel;
            if(this.PrinterSettings.DefaultPrinterPaperSize == null) {
                this.PrinterSettings.DefaultPrinterName = this.PrinterSettings.PrinterName;
                this.PrinterSettings.DefaultPrinterPaperSize = defaultPaperSize;
                this.PrinterSettings.PrinterPaperSize = defaultPaperSize;
            }
        }
        #endregion

        #region ==========================================  Event Handler  ==========================================
        #region OnClosePrintDialogProc
        public event OnClosePrintDialogEventHandler OnClosePrintDialogProc;
        #endregion


        #region OnSelChangeContentsProc
        public event OnSelChangeContentsEventHandler OnSelChangeContentsProc;
        #endregion


        #region OnPreparePrintingProc
        public event OnPreparePrintingEventHandler OnPreparePrintingProc;
        #endregion


        #region OnSizeChangedViewerParentProc
        public event OnSizeChangedViewerParentEventHandler OnSizeChangedViewerParentProc;
        #endregion


        #region OnPrintDialogCommandMsgProc
        public event OnPrintDialogCommandMsgEventHandler OnPrintDialogCommandMsgProc;
        #endregion


        #region OnPageNumberChangedProc
        /// <summary>
        /// 크리스탈 레포트에서의 테스트를 위해 추가
        /// </summary>
        public event OnPageNumberChanged OnPageNumberChangedProc;
        #endregion

        #region OnBeforeExecuteButtonProc
        public event OnBeforeExecuteButton OnBeforeExecuteButtonProc;
        #endregion

        #region OnAfterExecuteSaveReportProc
        public event OnAfterExecuteSaveReport OnAfterExecuteSaveReportProc;
        #endregion

        #region OnAfterExecuteUserReportProc
        public event OnAfterExecuteUserReport OnAfterExecuteUserReportProc;
        #endregion
        #region OnShownPrintDialogProc
        public event OnShownPrintDialogEventHandler OnShownPrintDialogProc;
        #endregion
        #endregion

        #region ==========================================  Virtual 
        #region ShowDialog - 현재의 데이터를 출력할 Dialog를 호출한다.
        /// <summary>
        /// 현재의 데이터를 출력할 Dialog를 호출한다.
        /// </summary>
        public void ShowDialog(int nContentsSel) { }
        #endregion


        #region ShowPreview - ShowDialog 인터페이스만 구현하면 되고, Override하면 안됨.
        /// <summary>
        /// 현재의 데이터를 출력할 미리보기 Dialog를 호출한다. 
        /// </summary>
        public void ShowPreview(int nContentsSel) { }
        #endregion


        #region InitDialog - UI Items을 초기화한다.
        /// <summary>
        /// 콤보박스, 리스트박스, 라디오버튼 등과 같은 UI Items을 초기화한다.
        /// </summary>
        public bool InitDialog() {
            // PlatformType is pushed to _Printer and the loaded style before enumerating.
            // TotSFStyle is null when this runs from ConvertSFPrintData during SetInit, hence the
            // check.
            _Printer.PlatformType = PlatformType;
            if(TotSFStyle != null) TotSFStyle.PlatformType = PlatformType;
            // The result is false when no printers were found; the paper list is then not
            // refreshed.
            return AddPrinterList();
        }
        #endregion 


        #region SetInit - Dialog의 리소스를 초기화한다.
        /// <summary>
        /// Dialog의 리소스를 초기화한다.
        /// </summary>
        public void SetInit(Melralia.Windows.Print.IPrintModule.PrintDialogOptionType prnDlgOption, int groupID, string pageCode) 
        {
            // Order matters: stored state is cleared first, the converter runs next, and
            // AddSFPrintData then loads the style for the new PageCode and GroupID.
            PrnDlgOption = prnDlgOption;
            this.GroupID = groupID;
            this.PageCode = pageCode;
            // Clears defaults stored for the previous page so GetDefaultPrintInfo can't return
            // them here.
            DefaultStyle.SFPrint.List.Clear();
            lsContentsItems.Clear();
            lsPrinterPaperSize.Clear();            
            this.DecisionSettings.Reset();
            this.PrinterSettings.Reset();
            this.PrintStatus = Melralia.Windows.Print.IPrintModule.PrintStatus.SELECT_PRINT;
            this.XlsExportType = Melralia.Windows.Print.IPrintModule.XlsExportType.RCM_ALLCELL;
            this.LoadPrintInfoXML = true;
            ConvertSFPrintData();
            AddSFPrintData();
        }
        #endregion 

        /// <summary>
        /// Picks a converter by comparing Product with ProductType names: I_CUBE, I_PLUS, and iU or
        /// CUBEBIZ sharing one converter. Any other Product value skips conversion entirely.
        /// ApplicationPath must be present in DynamicPrintSettings, or the indexer throws before
        /// any product check.
        /// </summary>
        private void ConvertSFPrintData() {
            string sFilePath = this.DynamicPrintSettings["ApplicationPath"].ToString();
            Melralia.Windows.Print.Dialog.Data.PrintInfo.SFConvertFileBase convertFile = null;
            if(Product == Melralia.Windows.Print.IPrintModule.ProductType.I_CUBE.ToString()) convertFile = new Melralia.Windows.Print.Dialog.Data.PrintInfo.SFConvertFile_I_CUBE(sFilePath, PageCode);
            else if(Product == Melralia.Windows.Print.IPrintModule.ProductType.I_PLUS.ToString()) convertFile = new Melralia.Windows.Print.Dialog.Data.PrintInfo.SFConvertFile_I_PLUS(sFilePath, PageCode);
            else if (Product == Melralia.Windows.Print.IPrintModule.ProductType.iU.ToString() || Product == Melralia.Windows.Print.IPrintModule.ProductType.CUBEBIZ.ToString()) convertFile = new Melralia.Windows.Print.Dialog.Data.PrintInfo.SFConvertFile_ERP_IU(sFilePath, PageCode);

            if(convertFile != null) {
                // On CrossPlatform, InitDialog runs here, before the converter is given
                // _Printer.iniReader, so the printer and paper lists are already filled during
                // SetInit.
                if(PlatformType == Melralia.Windows.Print.IPrintModule.PlatformType.CrossPlatform) {
                    InitDialog();   // CrossPlaform의 경우 최초 한번은 InitDialog를 호출해 주어야 한다.
                    convertFile.PlatformType = PlatformType;
                    convertFile.IniReader = _Printer.iniReader;
                }
                convertFile.ConvertFile();
            }
        }        

        #region AddContentsString - Combo 항목에 들어갈 컨텐츠 항목을 추가한다. 
        /// <summary>
        /// Updates the content list for a design file. For .rdf or .drf sources (any letter case),
        /// the first item whose DesignName file name equals strContents has its file name swapped
        /// for strSrcFileName in the same folder. Example: DesignName C:\r\A.rdf with ("A.rdf",
        /// "B.rdf") becomes C:\r\B.rdf. Other extensions, or no match, append a new pair instead,
        /// so repeated calls can add duplicates.
        /// </summary>
        public void AddContentsString( string strContents, string strSrcFileName ) {
            // i-Cube 출력설정 템플릿 화면의 콤보에 표현될 항목 중 디자인파일명에 따라 항목명 표기 처리를 위해 옵션console에서 입력한 디자인 파일명을 넘겨줌.
            string szExtension = System.IO.Path.GetExtension( strSrcFileName );
            bool bMatchItem = false;
            if( !string.IsNullOrEmpty( szExtension ) ) {
                if( szExtension.ToLower() == ".rdf" || szExtension.ToLower() == ".drf" ) {
                    for( int i = 0; i < lsContentsItems.Count; i++ ) {
                        ContentsPair item = lsContentsItems[i];
                        // Matching compares against strContents, the display text argument, not
                        // against strSrcFileName.
                        if( System.IO.Path.GetFileName( item.DesignName ).Equals( strContents ) ) {   //Path.GetFileName을 통해 파일명만 잘라냄. 절대경로의 파일명이 넘어옴
                            // When strSrcFileName is an absolute path, Path.Combine returns it
                            // unchanged and the old folder is dropped.
                            item.DesignName = System.IO.Path.Combine( System.IO.Path.GetDirectoryName( item.DesignName ), strSrcFileName );
                            bMatchItem = true;
                            break;
                        }
                    }
                }
            }
            // 만약 위에서 매칭된 항목이 없으면 DesignName에 SrcFileName(절대경로) 으로 추가함.
            if( !bMatchItem ) {
                lsContentsItems.Add( new ContentsPair( strContents, strSrcFileName ) );
            }
        }
        #endregion

        #region SelChangeContents - Combo 항목이 변경되면 호출된다. 
        /// <summary>
        /// Reloads the paper list for the current printer; PaperSizeSel is reset to whatever index
        /// _Printer reports.
        /// </summary>
        public void SelChangeContents() {
            GetPaperSizeList();            
        }
        #endregion

        #region ChangeReportViewer - ReportViewr를 종류별로 바꾸는 함수(Seagate)
        public void ChangeReportViewer() { }
        #endregion

        #region GetPaperSizeAndIndex - 현재 용지정보를 정보에 맞게 세팅한다.
        /// <summary>
        /// Selects the paper with the given RawKind. It first searches lsPrinterPaperSize, setting
        /// PaperSizeSel to the position and PrinterPaperSize to the paper; for example, RawKind 9
        /// found third gives PaperSizeSel 2. If absent, it searches the printer's own list: the
        /// virtual-printer ini entry on CrossPlatform when that list loaded, otherwise the
        /// System.Drawing paper list for PrinterName. If nothing matches anywhere, both values stay
        /// as they were.
        /// </summary>
        void GetPaperSizeAndIndex(int nDefaultRawKind) 
        {
            int nFindPaperSel = 0;
            bool bFind = false;
            if(lsPrinterPaperSize != null) 
            {
                foreach(DrawString item in lsPrinterPaperSize) 
                {
                    if(nDefaultRawKind.Equals(item.PaperSize.RawKind)) {
                        this.PaperSizeSel = nFindPaperSel;
                        this.PrinterSettings.PrinterPaperSize = item.PaperSize;
                        bFind = true;
                        break;
                    }
                    ++nFindPaperSel;
                }
            }

            // 인쇄리스트에 PrinterPaperSize 가 없는 경우 해당 용지를 이용하는 PrinterPaperSize로 치환한다.
            if(bFind == false) {
                // Counting restarts because the fallback index is a position in a different list,
                // not in lsPrinterPaperSize.
                nFindPaperSel = 0;
                // The ini list is used only when it loaded and holds an entry for the current
                // printer name; a null entry means no fallback match on this branch.
                if(PlatformType == Melralia.Windows.Print.IPrintModule.PlatformType.CrossPlatform && _Printer.iniReader != null && _Printer.iniReader.IsSuccessVirtualPrinterList) {
                    VirtualPrinterSettings vps = _Printer.iniReader[PrinterSettings.PrinterName];
                    if(vps != null) {
                        foreach(PaperSize item in vps.PaperSizes) {
                            if(nDefaultRawKind.Equals(item.RawKind)) {
                                this.PaperSizeSel = nFindPaperSel;
                                this.PrinterSettings.PrinterPaperSize = item;
                                break;
                            }
                            ++nFindPaperSel;
                        }
                    }
                } else {
                    // A new System.Drawing PrinterSettings pointed at PrinterName queries that
                    // printer's driver for its paper list.
                    System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
                    ps.PrinterName = PrinterSettings.PrinterName;
                    foreach(PaperSize item in ps.PaperSizes) {
                        if(nDefaultRawKind.Equals(item.RawKind)) {
                            this.PaperSizeSel = nFindPaperSel;
                            this.PrinterSettings.PrinterPaperSize = item;
                            break;
                        }
                        ++nFindPaperSel;
                    }
                }
            }
        }
        #endregion


        #region AddSFPrintData - 인쇄관련 정보를 가져온다
        /// <summary>
        /// One-time margin migration guarded by the bConvertMargin flag. Items whose left and top
        /// margins are both zero get 10 and 20, the same offsets SaveDlgItemAttr adds for
        /// RCM_LISTVIEWER. The flag and items are saved straight away, so later loads skip this.
        /// Needs TotSFStyle to be loaded.
        /// </summary>
        private void Temp_ConvertDefaultMargin() {
            if(!TotSFStyle.SFPrint.CommonItem.bConvertMargin) {
                TotSFStyle.SFPrint.CommonItem.bConvertMargin = true;
                for(int i = 0; i < TotSFStyle.SFPrint.List.Count; i++) {
                    PrintInfo.SFPrintItem item = ((PrintInfo.SFPrintItem)TotSFStyle.SFPrint.List[i]);
                    if(item != null && item.nLeftSpace == 0 && item.nTopSpace == 0) {
                        item.nLeftSpace = 10;
                        item.nTopSpace = 20;
                    }
                }
                TotSFStyle.Save(System.IO.Path.Combine(DynamicPrintSettings["ApplicationPath"].ToString(), "Print"));
            }
        }
        /// <summary>
        /// 인쇄관련 정보를 가져온다
        /// </summary>
        private void AddSFPrintData() 
        {            
            // A fresh working style, so items from a previous page or group never carry over.
            MenuSFStyle = new PrintInfo.SFStyle();

            // Loads every stored item for PageCode from ApplicationPath\Print; the loop below
            // keeps only those for the current GroupID.
            TotSFStyle = PrintInfo.SFStyle.GetSFStyle(PageCode, System.IO.Path.Combine(DynamicPrintSettings["ApplicationPath"].ToString(), "Print"));
            if(TotSFStyle != null) TotSFStyle.PlatformType = PlatformType;

            Temp_ConvertDefaultMargin();

            for (int i = 0; i < TotSFStyle.SFPrint.List.Count; i++)
            {
                PrintInfo.SFPrintItem printItem = ((PrintInfo.SFPrintItem)TotSFStyle.SFPrint.List[i]);
                // Null entries and entries for other menus or groups are skipped.
                if (printItem != null && printItem.szMenuID == PageCode && printItem.nContentsGroupID == GroupID) {
                    SetPrintUIInfo(printItem);
                }
            }
        }
        /// <summary>
        /// Inserts item into MenuSFStyle keyed by menu ID, content ID and group ID. An existing
        /// entry with the same key is removed first, so saving a content replaces its entry instead
        /// of adding a second one.
        /// </summary>
        private void SetPrintUIInfo(PrintInfo.SFPrintItem item) 
        {
            PrintInfo.SFPrintItem printitem = MenuSFStyle.SFPrint[item.szMenuID, item.nContentID, item.nContentsGroupID];
            if(printitem != null)
                MenuSFStyle.SFPrint.List.Remove(printitem);

            MenuSFStyle.SFPrint.AddSFPrintItem(item);
        }
        #endregion
        
        #region CreateSFPrintItem
        /// <summary>
        /// Builds an item from the current dialog state, keyed by PageCode, ContentsSel and
        /// GroupID. Every DynamicPrintSettings key read below must exist, or the indexer's
        /// exception propagates to the caller.
        /// </summary>
        private PrintInfo.SFPrintItem CreateSFPrintItem(bool isDefault) 
        {
            PrintInfo.SFPrintItem sfItem = new PrintInfo.SFPrintItem();
            try 
            {
                sfItem.szMenuID                 = PageCode;
                sfItem.nContentID               = ContentsSel;
                sfItem.nContentsGroupID         = GroupID;
                sfItem.nLeftSpace               = this.PrinterSettings.PrinterPaperMargin.Left;
                sfItem.nTopSpace                = this.PrinterSettings.PrinterPaperMargin.Top;
                sfItem.PrinterName              = this.PrinterSettings.PrinterName;
                sfItem.bLandscape               = this.PrinterSettings.Landscape;
                // PrinterPaperSize must be set, normally by GetPaperSizeList or
                // GetPaperSizeAndIndex, before this read.
                sfItem.nPaperRawKind            = this.PrinterSettings.PrinterPaperSize.RawKind;
                sfItem.bDecisionVisible         = this.DecisionSettings.bDecision;
                // Stored as numbers: head or First become 1, anything else becomes 2.
                sfItem.nDecisionPostion         = this.DecisionSettings.nDecisionPosition == Melralia.Windows.Print.IPrintModule.DecisionSettings.Position.head ? 1 : 2;
                sfItem.nDecisionPrintPage       = this.DecisionSettings.nDecisionPrintPage == Melralia.Windows.Print.IPrintModule.DecisionSettings.PrintPage.First ? 1 : 2;
                sfItem.bUseAutoFontWidth        = Convert.ToBoolean(this.DynamicPrintSettings["AutoTextWidth"]);
                sfItem.nRatio                   = this.PrinterSettings.Ratio;
                // Per-item fonts come from DynamicPrintSettings for defaults or when fonts aren't
                // shared. With PrintFontApplyAll the item keeps the fonts of its existing
                // MenuSFStyle entry, or the new item's own values if there is none; the shared
                // font goes to CommonItem in SaveDlgItemAttr instead.
                if(isDefault || !this.PrintFontApplyAll) {
                    sfItem.nFont = Convert.ToInt32(this.DynamicPrintSettings["FontIndex"]);
                    sfItem.nFont2 = Convert.ToInt32(this.DynamicPrintSettings["FontIndex2"]);
                }
                else {
                    PrintInfo.SFPrintItem item = MenuSFStyle.SFPrint[sfItem.szMenuID, sfItem.nContentID, sfItem.nContentsGroupID];
                    if(item != null) {
                        sfItem.nFont                = item.nFont;
                        sfItem.nFont2               = item.nFont2;
                    }
                }
                sfItem.bFontItalic              = Convert.ToBoolean(this.DynamicPrintSettings["AmountFontItalic"]);
                sfItem.bUseFontStyle            = Convert.ToBoolean(this.DynamicPrintSettings["IsUseFontStyle"]);
                sfItem.bLeadText                = Convert.ToBoolean(this.DynamicPrintSettings["LeadTextVisible"]);
                sfItem.bTailText                = Convert.ToBoolean(this.DynamicPrintSettings["TailTextVisible"]);
                sfItem.nLeadPosition            = Convert.ToInt32(this.DynamicPrintSettings["LeadTextPosition"]);
                sfItem.nTailPosition            = Convert.ToInt32(this.DynamicPrintSettings["TailTextPosition"]);
                sfItem.szLeadText               = this.DynamicPrintSettings["LeadText"].ToString();
                sfItem.szTailText               = this.DynamicPrintSettings["TailText"].ToString();
                sfItem.bShadowPrinting          = Convert.ToBoolean(this.DynamicPrintSettings["ShadowPrinting"]);
                sfItem.bSealPrinting            = Convert.ToBoolean(this.DynamicPrintSettings["SealPrinting"]);

                //세금계산서
                sfItem.인감인쇄                    = Convert.ToBoolean(this.DynamicPrintSettings["TaxBillSealPrinting"]);
                sfItem.페이지당                    = Convert.ToBoolean(this.DynamicPrintSettings["TaxBillPrintPerPage"]);
                sfItem.담당자인쇄                    = Convert.ToBoolean(this.DynamicPrintSettings["TaxBillPrintInCharge"]);
                sfItem.주민번호보안                    = Convert.ToBoolean(this.DynamicPrintSettings["TaxBillResidentNumberSecurity"]);
                sfItem.다운로드미리보기                = Convert.ToBoolean(this.DynamicPrintSettings["DownloadPreview"]);
            }
            catch(Exception ex) 
            {
                throw ex;
            }
            return sfItem;
        }
        #endregion

        #region ReadPrintOptionXml
        /// <summary>
        /// Passes directoryPath to the one-argument PrintOptionXml.ReadXml and returns its
        /// dictionary as is.
        /// </summary>
        public Dictionary<string, object> ReadPrintOptionXml(string directoryPath)
        {
            PrintOptionXml xml = new PrintOptionXml();
            return xml.ReadXml(directoryPath);
        }
        #endregion


        #region SetDefaultPrintInfo - 화면설정 기본값으로 표시하기
        /// <summary>
        /// Stores the current settings as the in-memory default for this content. isDefault is
        /// true, so fonts always come from DynamicPrintSettings.
        /// </summary>
        public void SetDefaultPrintInfo()
        {
            PrintInfo.SFPrintItem sfItem = CreateSFPrintItem(true);            
            
            DefaultStyle.SFPrint.AddSFPrintItem(sfItem);
        }
        #endregion


        #region GetDefaultPrintInfo
        /// <summary>
        /// Restores the default stored by SetDefaultPrintInfo for ContentsSel and GroupID; the
        /// lookup doesn't use PageCode. Does nothing when no default exists. Unlike
        /// LoadDlgItemAttr, it leaves lead and tail text settings untouched, and it keeps the
        /// current printer when the stored one is no longer listed.
        /// </summary>
        public void GetDefaultPrintInfo()
        {
            PrintInfo.SFPrintItem sfItem = DefaultStyle.SFPrint[ContentsSel, GroupID]; 
            if(sfItem != null)
            {
                // Saved so a printer change can be detected and the paper list reloaded for the
                // new printer.
                string szPrinterName = this.PrinterSettings.PrinterName;

                DrawItem item = lsPrinterItems.Find(delegate(DrawItem pItem){ return pItem.Name == sfItem.PrinterName; });
                if(item != null)
                {
                    this.PrinterSel = item.Index;
                    this.PrinterSettings.PrinterName = item.Name;                    
                }

                this.PrinterSettings.Landscape = sfItem.bLandscape;
                this.PrinterSettings.PrinterPaperMargin.Left = sfItem.nLeftSpace;
                this.PrinterSettings.PrinterPaperMargin.Top = sfItem.nTopSpace;
                this.PrinterSettings.Ratio = sfItem.nRatio;
                this.DecisionSettings.bDecision = sfItem.bDecisionVisible;
                this.DecisionSettings.nDecisionPosition = (Melralia.Windows.Print.IPrintModule.DecisionSettings.Position)sfItem.nDecisionPostion;
                this.DecisionSettings.nDecisionPrintPage = (Melralia.Windows.Print.IPrintModule.DecisionSettings.PrintPage)sfItem.nDecisionPrintPage;
                this.DynamicPrintSettings["AutoTextWidth"] = sfItem.bUseAutoFontWidth;
                this.DynamicPrintSettings["AmountFontItalic"] = sfItem.bFontItalic;
                this.DynamicPrintSettings["FontIndex"] = sfItem.nFont;
                this.DynamicPrintSettings["FontIndex2"] = sfItem.nFont2;
                this.DynamicPrintSettings["IsUseFontStyle"] = sfItem.bUseFontStyle;
                this.DynamicPrintSettings["ShadowPrinting"] = sfItem.bShadowPrinting;
                this.DynamicPrintSettings["SealPrinting"] = sfItem.bSealPrinting;
                //세금계산서
                this.DynamicPrintSettings["TaxBillSealPrinting"] = sfItem.인감인쇄;
                this.DynamicPrintSettings["TaxBillPrintPerPage"] = sfItem.페이지당;
                this.DynamicPrintSettings["TaxBillPrintInCharge"] = sfItem.담당자인쇄;
                this.DynamicPrintSettings["TaxBillResidentNumberSecurity"] = sfItem.주민번호보안;
                this.DynamicPrintSettings["DownloadPreview"] = sfItem.다운로드미리보기;
                
                // 프린터 정보가 변경되었다면 해당 프린터별 용지정보리스트를 가져온다
                if(szPrinterName != this.PrinterSettings.PrinterName)
                    GetPaperSizeList();
                
                // Paper is matched by RawKind after any reload, so the selection index refers to
                // the current printer's list.
                GetPaperSizeAndIndex(sfItem.nPaperRawKind);
            }
        }
        #endregion

        #region SaveDlgItemAttr - Dialog에서 설정한 모든 정보를 임시로 저장한다.
        /// <summary>
        /// Stores the dialog state for ContentsSel and persists the whole page and group to disk.
        /// For RCM_LISTVIEWER the margins are shifted by +10 and +20 only while the item is built,
        /// then shifted back. Example: Left 5, Top 7 is saved as 15 and 27, while PrinterSettings
        /// stays at 5 and 7. LoadDlgItemAttr reads margins back without removing the shift.
        /// </summary>
        public void SaveDlgItemAttr()
        {
            if (ViewerType == Melralia.Windows.Print.IPrintModule.ViewerType.RCM_LISTVIEWER)
            {
                this.PrinterSettings.PrinterPaperMargin.Left += 10;
                this.PrinterSettings.PrinterPaperMargin.Top += 20;
            }
            PrintInfo.SFPrintItem sfItem = CreateSFPrintItem(false);
            if (ViewerType == Melralia.Windows.Print.IPrintModule.ViewerType.RCM_LISTVIEWER)
            {
                this.PrinterSettings.PrinterPaperMargin.Left -= 10;
                this.PrinterSettings.PrinterPaperMargin.Top -= 20;
            }
            SetPrintUIInfo(sfItem);            

            // Decision and approval settings go to CommonItem; SaveSFPrintItem copies them into
            // the selected content's decisionInfo.
            MenuSFStyle.SFPrint.CommonItem.nDecisionSize = this.DecisionSettings.nDecisionSize;
            MenuSFStyle.SFPrint.CommonItem.szDecisionString = this.DecisionSettings.ApprovalString;
            MenuSFStyle.SFPrint.CommonItem.bPrevApp = this.DecisionSettings.bApproval;
            MenuSFStyle.SFPrint.CommonItem.nPrevAppRange[0] = this.DecisionSettings.nApprovalFrom;
            MenuSFStyle.SFPrint.CommonItem.nPrevAppRange[1] = this.DecisionSettings.nApprovalTo;
            MenuSFStyle.SFPrint.CommonItem.bLastDecisionRect = this.DecisionSettings.isEqualLastDecisionRect;
            // With shared fonts, the DynamicPrintSettings fonts become the common fonts. Otherwise
            // the common fonts already loaded in TotSFStyle are kept, so per-item fonts don't
            // overwrite them.
            if(PrintFontApplyAll) {
                MenuSFStyle.SFPrint.CommonItem.nFontFormat = Convert.ToInt32(this.DynamicPrintSettings["FontIndex"]);
                MenuSFStyle.SFPrint.CommonItem.nFontContent = Convert.ToInt32(this.DynamicPrintSettings["FontIndex2"]);
            }
            else {
                MenuSFStyle.SFPrint.CommonItem.nFontFormat = TotSFStyle.SFPrint.CommonItem.nFontFormat;
                MenuSFStyle.SFPrint.CommonItem.nFontContent = TotSFStyle.SFPrint.CommonItem.nFontContent;
            }
            
            // Encodes the two tail flags as one number: both set gives 1, date only 2, page only
            // 3, neither 0. LoadDlgItemAttr decodes the same table.
            int nPrintDateNo = 0;
            bool printDate = Convert.ToBoolean(this.DynamicPrintSettings["PrintTailDate"]);
            bool printPage = Convert.ToBoolean(this.DynamicPrintSettings["PrintTailPage"]);
            if(printDate && printPage)
                nPrintDateNo = 1;
            else if(printDate)
                nPrintDateNo = 2;
            else if(printPage)
                nPrintDateNo = 3;
            else
                nPrintDateNo = 0;
            MenuSFStyle.SFPrint.CommonItem.nPrintTailDateNo = nPrintDateNo;

            // Marks every item of this page and group with the current selection, which
            // GetSelectedContentID later returns.
            foreach(PrintInfo.SFPrintItem item in MenuSFStyle.SFPrint.List) { 
                if(item.szMenuID == PageCode && item.nContentsGroupID == GroupID) {
                    item.nSelectContentID = ContentsSel;
                }
            }

            SaveSFPrintItem();
        }

        /// <summary>
        /// Writes the page and group back into TotSFStyle and saves it; nothing happens while
        /// MenuSFStyle has no items. All TotSFStyle items for PageCode and GroupID are removed and
        /// the matching MenuSFStyle items are added back. Only the ContentsSel item gets its
        /// decisionInfo refreshed from CommonItem. CommonItem is then replaced by the working one,
        /// except for bConvertMargin.
        /// </summary>
        private void SaveSFPrintItem() {
            if(MenuSFStyle != null && MenuSFStyle.SFPrint.List.Count > 0) {
                for(int i = 0; i < TotSFStyle.SFPrint.List.Count; i++) {
                    PrintInfo.SFPrintItem printItem = ((PrintInfo.SFPrintItem)TotSFStyle.SFPrint.List[i]);
                    if(printItem != null && printItem.szMenuID == PageCode && printItem.nContentsGroupID == GroupID) {
                        TotSFStyle.SFPrint.List.RemoveAt(i);
                        // Steps back after RemoveAt so the item that shifted into slot i is
                        // examined too.
                        i--;
                    }
                }

                for(int i = 0; i < MenuSFStyle.SFPrint.List.Count; i++) {
                    PrintInfo.SFPrintItem printItem = ((PrintInfo.SFPrintItem)MenuSFStyle.SFPrint.List[i]);
                    if(printItem != null && printItem.szMenuID == PageCode && printItem.nContentsGroupID == GroupID) {
                        if(printItem.nContentID == this.ContentsSel) {
                            printItem.decisionInfo.nContentIndex = printItem.nContentID;
                            printItem.decisionInfo.nGroupIndex = printItem.nContentsGroupID;
                            printItem.decisionInfo.DecisionItems.Clear();
                            printItem.decisionInfo.DecisionItems.AddRange((IEnumerable<string>)MenuSFStyle.SFPrint.CommonItem.szDecisionString);
                            printItem.decisionInfo.nDecisionSize = MenuSFStyle.SFPrint.CommonItem.nDecisionSize;
                            printItem.decisionInfo.bLastDecisionRect = MenuSFStyle.SFPrint.CommonItem.bLastDecisionRect;
                            printItem.decisionInfo.bPrevApp = MenuSFStyle.SFPrint.CommonItem.bPrevApp;
                            printItem.decisionInfo.nPrevAppRangeFrom = MenuSFStyle.SFPrint.CommonItem.nPrevAppRange[0];
                            printItem.decisionInfo.nPrevAppRangeTo = MenuSFStyle.SFPrint.CommonItem.nPrevAppRange[1];
                        }
                        TotSFStyle.SFPrint.AddSFPrintItem(printItem);
                    }
                }

                // The working CommonItem comes from a new SFStyle and doesn't carry the migration
                // flag, so the stored flag is kept and written back after the swap.
                bool bConvertMargin = TotSFStyle.SFPrint.CommonItem.bConvertMargin;
                TotSFStyle.SFPrint.CommonItem = MenuSFStyle.SFPrint.CommonItem;
                TotSFStyle.SFPrint.CommonItem.bConvertMargin = bConvertMargin;
                TotSFStyle.Save(System.IO.Path.Combine(this.DynamicPrintSettings["ApplicationPath"].ToString(), "Print"));
            }            
        }
        #endregion 

        #region LoadDlgItemAttr - Dialog에서 설정한 모든 정보를 가져온다.
        /// <summary>
        /// Applies the MenuSFStyle item for PageCode, ContentsSel and GroupID to the dialog
        /// settings and returns whether one existed. Decision settings, shared fonts and the tail
        /// date flags are still applied from TotSFStyle when no item exists, so SetInit must have
        /// run first.
        /// </summary>
        public bool LoadDlgItemAttr()
        {
            bool bResult = false;

            PrintInfo.SFPrintItem sfItem = MenuSFStyle.SFPrint[PageCode, ContentsSel, GroupID];            
            if(sfItem != null)
            {
                bResult = true;
                // Margins are taken as stored, including any list-viewer offset added by
                // SaveDlgItemAttr.
                this.PrinterSettings.PrinterPaperMargin.Left = sfItem.nLeftSpace;
                this.PrinterSettings.PrinterPaperMargin.Top = sfItem.nTopSpace;
                this.PrinterSettings.Ratio = sfItem.nRatio;
                this.PrinterSettings.Landscape = sfItem.bLandscape;

                string szPrinterName = this.PrinterSettings.PrinterName;

                // Printer choice: the saved printer if still installed, otherwise the printer
                // flagged default, otherwise the current printer stays.
                DrawItem item = lsPrinterItems.Find(delegate(DrawItem pItem){ return pItem.Name == sfItem.PrinterName; });
                if(item != null)
                {
                    this.PrinterSel = item.Index;
                    this.PrinterSettings.PrinterName = item.Name;                    
                }
                else
                {                    
                    item = lsPrinterItems.Find(delegate(DrawItem pItem){ return pItem.Default; });
                    if(item != null)
                    {
                        this.PrinterSel = item.Index;
                        this.PrinterSettings.PrinterName = item.Name;
                    }
                }                

                // 프린터 정보가 변경되었다면 해당 프린터별 용지정보리스트를 가져온다
                if(szPrinterName != this.PrinterSettings.PrinterName)
                    GetPaperSizeList();

                // Paper is matched by RawKind only after any paper-list reload for a changed
                // printer.
                GetPaperSizeAndIndex(sfItem.nPaperRawKind);
                
                this.DecisionSettings.bDecision = sfItem.bDecisionVisible;
                this.DecisionSettings.nDecisionPosition = (Melralia.Windows.Print.IPrintModule.DecisionSettings.Position)sfItem.nDecisionPostion;
                this.DecisionSettings.nDecisionPrintPage = (Melralia.Windows.Print.IPrintModule.DecisionSettings.PrintPage)sfItem.nDecisionPrintPage;
                this.DynamicPrintSettings["AutoTextWidth"] = sfItem.bUseAutoFontWidth;
                this.DynamicPrintSettings["AmountFontItalic"] = sfItem.bFontItalic;
                this.DynamicPrintSettings["FontIndex"] = sfItem.nFont;
                this.DynamicPrintSettings["FontIndex2"] = sfItem.nFont2;
                this.DynamicPrintSettings["IsUseFontStyle"] = sfItem.bUseFontStyle;
                // When one of these three flags is true, the matching lead text entry in
                // DynamicPrintSettings keeps its current value instead of the stored one.
                if(!this.UsingPrintDlgInfo_LeadTextVisible_불러오지않기) {
                    this.DynamicPrintSettings["LeadTextVisible"] = sfItem.bLeadText;
                }
                this.DynamicPrintSettings["TailTextVisible"] = sfItem.bTailText;
                if(!this.UsingPrintDlgInfo_LeadTextPosition_불러오지않기) {
                    this.DynamicPrintSettings["LeadTextPosition"] = sfItem.nLeadPosition;
                }
                this.DynamicPrintSettings["TailTextPosition"] = sfItem.nTailPosition;
                if(!this.UsingPrintDlgInfo_LeadText_불러오지않기) {
                    this.DynamicPrintSettings["LeadText"] = sfItem.szLeadText;
                }
                this.DynamicPrintSettings["TailText"] = sfItem.szTailText;                
                this.DynamicPrintSettings["ShadowPrinting"] = sfItem.bShadowPrinting;
                this.DynamicPrintSettings["SealPrinting"] = sfItem.bSealPrinting;
                //세금계산서
                this.DynamicPrintSettings["TaxBillSealPrinting"] = sfItem.인감인쇄;
                this.DynamicPrintSettings["TaxBillPrintPerPage"] = sfItem.페이지당;
                this.DynamicPrintSettings["TaxBillPrintInCharge"] = sfItem.담당자인쇄;
                this.DynamicPrintSettings["TaxBillResidentNumberSecurity"] = sfItem.주민번호보안;
                this.DynamicPrintSettings["DownloadPreview"] = sfItem.다운로드미리보기;

            }

            #region ==========================================  결재 정보 설정
            // MenuSFStyle의 결재정볼르 가져온다
            if(sfItem != null && sfItem.decisionInfo.IsExistData) {  
                this.DecisionSettings.nDecisionSize = sfItem.decisionInfo.nDecisionSize;
                this.DecisionSettings.ApprovalString = sfItem.decisionInfo.DecisionItems;
                this.DecisionSettings.bApproval = sfItem.decisionInfo.bPrevApp;
                this.DecisionSettings.nApprovalFrom = sfItem.decisionInfo.nPrevAppRangeFrom;
                this.DecisionSettings.nApprovalTo = sfItem.decisionInfo.nPrevAppRangeTo;
                this.DecisionSettings.isEqualLastDecisionRect = sfItem.decisionInfo.bLastDecisionRect;
            }
            else {
                // Used when no item exists or its decisionInfo has no data: the page-wide common
                // decision settings apply instead.
                this.DecisionSettings.nDecisionSize = TotSFStyle.SFPrint.CommonItem.nDecisionSize;
                this.DecisionSettings.ApprovalString = TotSFStyle.SFPrint.CommonItem.szDecisionString;
                this.DecisionSettings.bApproval = TotSFStyle.SFPrint.CommonItem.bPrevApp;
                this.DecisionSettings.nApprovalFrom = TotSFStyle.SFPrint.CommonItem.nPrevAppRange[0];
                this.DecisionSettings.nApprovalTo = TotSFStyle.SFPrint.CommonItem.nPrevAppRange[1];
                this.DecisionSettings.isEqualLastDecisionRect = TotSFStyle.SFPrint.CommonItem.bLastDecisionRect;
            }
            #endregion
            #region ==========================================  폰트 정보 설정 
            // 모두 폰트를 적용 인 경우 기본적으로 폰트 값을 세팅한다.
            if(PrintFontApplyAll) {
                // With shared fonts, the common fonts override the per-item fonts applied above.
                this.DynamicPrintSettings["FontIndex"] = TotSFStyle.SFPrint.CommonItem.nFontFormat;
                this.DynamicPrintSettings["FontIndex2"] = TotSFStyle.SFPrint.CommonItem.nFontContent;
            }
            #endregion

            // Decodes the value written by SaveDlgItemAttr, for example 2 gives date true and page
            // false; any value outside 0 to 3 leaves both flags unchanged.
            int nPrintDateNo = TotSFStyle.SFPrint.CommonItem.nPrintTailDateNo;
            switch(nPrintDateNo) {
                case 0:
                    this.DynamicPrintSettings["PrintTailDate"] = false;
                    this.DynamicPrintSettings["PrintTailPage"] = false;
                    break;
                case 1:
                    this.DynamicPrintSettings["PrintTailDate"] = true;
                    this.DynamicPrintSettings["PrintTailPage"] = true;
                    break;
                case 2:
                    this.DynamicPrintSettings["PrintTailDate"] = true;
                    this.DynamicPrintSettings["PrintTailPage"] = false;
                    break;
                case 3:
                    this.DynamicPrintSettings["PrintTailDate"] = false;
                    this.DynamicPrintSettings["PrintTailPage"] = true;
                    break;
            }
            return bResult;
        }
        #endregion        

        #region GetSelectedContentID
        /// <summary>
        /// Returns the first nSelectContentID that isn't -1 in list order, or -1 when no item in
        /// MenuSFStyle has one.
        /// </summary>
        public int GetSelectedContentID()
        {
            int nResult = -1;
            foreach(PrintInfo.SFPrintItem item in MenuSFStyle.SFPrint.List) {
                if(item.nSelectContentID != -1) {
                    nResult = item.nSelectContentID;
                    break;
                }
            }
            return nResult;
        }
        #endregion


        #region GetFontNameFromIndex
        public string GetFontNameFromIndex(int index)
        {
            return string.Empty;
        }        
        #endregion

        #region Properties
        public Melralia.Windows.Print.IPrintModule.PrintDialogOptionType PrnDlgOption {
            get; set;
        }

        public int GroupID {
            get; set;
        }

        public string PageCode {
            get; set;
        }

        public List<ContentsPair> lsContentsItems {
            get; set;
        }

        public Melralia.Windows.Print.IPrintModule.PrintStatus PrintStatus {
            get; set;
        }

        public string SrcFileName {
            get; set;
        }

        public List<DrawString> lsPrinterPaperSize {
            get; set;
        }

        public List<DrawItem> lsPrinterItems {
            get; set;
        }

        /// <summary>
        /// Content index used as the key by CreateSFPrintItem, LoadDlgItemAttr, GetDefaultPrintInfo
        /// and SaveSFPrintItem.
        /// </summary>
        public int ContentsSel {
            get; set;
        }

        public int PrinterSel {
            get; set;
        }

        public int PaperSizeSel {
            get; set;
        }

        public string Language {
            get; set;
        }

        public string Product {
            get; set;
        }

        public bool LoadPrintInfoXML {
            get; set;
        }

        /// <summary>
        /// Shared key-value settings read and written throughout; it must hold ApplicationPath plus
        /// every key read through Convert and ToString calls here.
        /// </summary>
        public Dictionary<string, object> DynamicPrintSettings {
            get; set;
        }

        public Melralia.Windows.Print.IPrintModule.PrinterSettings PrinterSettings {
            get; set;
        }

        public Melralia.Windows.Print.IPrintModule.DecisionSettings DecisionSettings {
            get; set;
        }

        public Control ViewerBaseParent {
            get; set;
        }

        public Melralia.Windows.Print.IPrintModule.ViewerType ViewerType {
            get; set;
        }

        public Melralia.Windows.Print.IPrintModule.XlsExportType XlsExportType {
            get; set;
        }

        public Melralia.Windows.Print.IPrintModule.PlatformType PlatformType {
            get; set;
        }
        #endregion

        #region
        /// <summary>
        /// Always MODAL; there is no setter.
        /// </summary>
        public PrintDialogShowType PrintDialogShowType {
            get { return PrintDialogShowType.MODAL; }
        }
        #endregion

        #region PrintFontApplyAll
        /// <summary>
        /// When true, the two font indexes are stored once in CommonItem rather than per content
        /// item, both on save and on load.
        /// </summary>
        public bool PrintFontApplyAll {
            get; set;
        }
        #endregion

        #region DefaultButtonType
        public Melralia.Windows.Print.IPrintModule.좌측기본버튼타입 DefaultButtonType {
            get; set;
        }
        #endregion

        #region IsUseWrapText
        public bool IsUseWrapText { //i-plus인쇄에서 WrapText 기능을 선택적으로 사용하고 싶을 경우 사용함. 
            get; set;            
        }
        #endregion

        #region IsUsePageChagneWithRedrawDrfViewer
        /// <summary>
        /// PageSetup 화면에서 페이지가 변경되었을때 임시저장화일을 변경할건인지 설정한다. true이면 임시저장화일을 새로 생성한후 뷰어를 만든다.
        /// </summary>
        public bool IsUsePageChagneWithRedrawDrfViewer {
            get; set;
        }
        #endregion

        #region UsingPrintDlgInfo_LeadTextVisible_불러오지않기
        public bool UsingPrintDlgInfo_LeadTextVisible_불러오지않기 {
            get;set;
        }
        #endregion

        #region UsingPrintDlgInfo_LeadText_불러오지않기
        public bool UsingPrintDlgInfo_LeadText_불러오지않기 {
            get; set;
        }
        #endregion

        #region UsingPrintDlgInfo_LeadTextPosition_불러오지않기
        public bool UsingPrintDlgInfo_LeadTextPosition_불러오지않기 {
            get;set;
        }
        #endregion

        #region HideColsListToExport - 영업사원 등록화면의 경우.. 비밀번호가 사라질뷰 노출 되어있는 상태라..  이걸 숨겼다가 나중에 보여주기 위해서 넘기는 필드..
        public List<string> HideColsListToExport {
            get;set;
        }
        #endregion

        #region SetPDFPassword
        public string SetPDFPassword {
            get; set;
        }
        #endregion

        #region CustomFaxString
        public Dictionary<string, object> CustomFaxString {
            get;
            set;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clears and releases the three lists only; methods that use them afterwards, such as
        /// AddPrinterList or SetInit, meet null references.
        /// </summary>
        public void Dispose() 
        {
            Dispose(true);
        }

        /// <summary>
        /// With disposing false nothing is released, and the class declares no finalizer that would
        /// call it that way.
        /// </summary>
        protected virtual void Dispose(bool disposing) 
        {
            if(disposing) {
                if (lsContentsItems != null) {
                    lsContentsItems.Clear();
                    lsContentsItems = null;
                }

                if (lsPrinterPaperSize != null) {
                    lsPrinterPaperSize.Clear();
                    lsPrinterPaperSize = null;
                }

                if (lsPrinterItems != null) {
                    lsPrinterItems.Clear();
                    lsPrinterItems = null;
                }
            }
        }
        #endregion
        #endregion
    }
}
