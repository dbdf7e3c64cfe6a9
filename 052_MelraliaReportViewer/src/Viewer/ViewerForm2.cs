/*
 * Holds the state and public settings of a Windows Forms report viewer, and builds it in one of
 * two modes. With the UI, the constructor creates the toolbar, menu, tree and page controls and
 * hooks their events. Without it, only a bare uxPage is created for output driven through
 * properties. Both modes wire the shared PrintDocument events and three background workers; each
 * worker's DoWork calls BackGroundWorkerAddCount and its completion handler calls
 * BackGroundWorkerClosing. The template, global print info and language table are all read through
 * the current bookmark _BookMark, so a bookmark must be selected before any of them is touched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Threading;
using System.Collections;
using System.IO;
using Melralia.ReportDesigner;


using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportViewer.UI;
using Melralia.ReportViewer.Viewer.Dialog;
using Melralia.ReportDesigner.FileManager;



namespace Melralia.ReportViewer.Viewer
{
	public partial class ViewerForm2 : Melralia.ReportViewer.UI.RDForm
	{
		#region variable

		private const string _drdTempDecimalCol = "DRDSTempDecimalCol";

		/// <summary>
		/// Written by the _reportTemplateOrign getter with the alias of the bookmark whose original
		/// template it has just loaded.
		/// </summary>
		private string _oldBookMarkAlias = string.Empty;
		private Melralia.ReportViewer.Viewer.Dialog.PrintPropertySetForm prForm = null;

		private PrintProgress _progressForm = null;

		//실행하기 전 마지막에 불러와서 _1PageglobalInfo보정
		private Melralia.ReportDesigner.Components.Drawing.globalprintinfo _1PageglobalInfo = null;

		/// <summary>
		/// The export creators start out null.
		/// </summary>
		Melralia.ReportDesigner.Components.Environment.ExcelCreator _excelCreator = null;
		Melralia.ReportDesigner.Components.Environment.PdfCreator _pdfCreator = null;
		Melralia.ReportDesigner.Components.Environment.HtmlCreator _htmlCreator = null;
		Melralia.ReportDesigner.Components.Environment.ImageCreator _imageCreator = null;
        Melralia.ReportDesigner.Components.Environment.HwpCreator _hwpCreator = null;


		/// <summary>
		/// This one PrintDocument instance has its BeginPrint, EndPrint, PrintPage and
		/// QueryPageSettings handlers attached in both constructor modes. The PrintDocument
		/// property hands out this same instance.
		/// </summary>
		private PrintDocument _printDocument = new PrintDocument();
		private StandardPrintController _standardPrintController = new StandardPrintController();
		private PreviewPrintController _previewPrintController = new PreviewPrintController();
		/// <summary>
		/// Print state starts as preview.
		/// </summary>
		private PrintState _dzPrintState = PrintState.preview;
		private PreViewModes PreViewMode;
		private bool _hasMorePages = false;
		private List<ComponentsObject> TempListForTest = new List<ComponentsObject>();
		private List<ComponentsObject> delayView = new List<ComponentsObject>();

		private string _defaultTableName = "noName";

		/// <summary>
		/// Default zoom factor; values written through Zoom are rounded to two decimals.
		/// </summary>
		private float _zoom = 0.75f;
		/// <summary>
		/// Starts at 0, which is outside the 1..TotalPage range that the PageNumber setter
		/// enforces, until that setter is first used.
		/// </summary>
		private int _pageNumber = 0;
		private int _lastPointValue = 0;
		private bool _toolBarVisible = true;
		private bool _isClosing = false;
		private string _drfFilePath = "";
		private string _drdExePath = "";
		private int UsingBackGroundCount = 0;
		private System.Collections.Generic.List<Melralia.ReportDesigner.Components.Drawing.globalprintinfo> glovaldzprintList = new System.Collections.Generic.List<Melralia.ReportDesigner.Components.Drawing.globalprintinfo>();
		/// <summary>
		/// The three workers are configured in the constructor, and all support cancellation.
		/// </summary>
		private BackgroundWorker preDrawWorker = new BackgroundWorker();
		private BackgroundWorker testWorker = new BackgroundWorker();
        private BackgroundWorker executeVirtualWorker = new BackgroundWorker();
		private TablePicker picker = new TablePicker();
		private System.Data.DataSet columnSet = null;
		private object thisLock = new object();

		#region 책갈피 리스트관련

		/// <summary>
		/// Bookmarks available to the viewer; _BookMark holds the one currently in use.
		/// </summary>
		private List<BookMark> BookMarkList = new List<BookMark>();

		/// <summary>
		/// Every bookmark-backed property (_reportTemplate, _globalInfo, _reportTemplateOrign,
		/// LanguageData, ChangeLanguage) dereferences this field without a null check, so it must
		/// be set before any of them is used.
		/// </summary>
		private BookMark _BookMark = null;
		private BookMark _LastBookMark = null;
		private IEnumerator _nodeEnumerator = null;
		private bool _isColumnSet = false;
		private BookMarkVisible _bookMarkVisible;
		private bool _isNotApplicable = false;
		private bool _isEmptyReport = false;
		private bool _isEletricReport = false;
		private string _strFindingTxt = "";
		private ArrayList _nodeArray = new ArrayList();

		/// <summary>
		/// Loads the original template lazily. When _isLoadDRA is true and the bookmark has no
		/// original yet, the template is loaded from a file named by the bookmark's AliasName, the
		/// alias is remembered, and SetParent is run on the result. Later reads return the cached
		/// object. When _isLoadDRA is false, whatever the bookmark holds is returned, which may be
		/// null.
		/// </summary>
		private ReportTemplate _reportTemplateOrign
		{
			get
			{
                // Both conditions are needed: the load happens at most once per bookmark, and only
                // in DRA mode.
                if (_isLoadDRA && _BookMark.ReportTemplateOrign == null)
                {
                    _BookMark.ReportTemplateOrign = Melralia.ReportDesigner.Components.Environment.Common.LoadRPTFile(_BookMark.AliasName);
                    _oldBookMarkAlias = _BookMark.AliasName;
                    Melralia.ReportDesigner.Components.Environment.Common.SetParent(_BookMark.ReportTemplateOrign);
                }

				return _BookMark.ReportTemplateOrign;
			}
		}

		/// <summary>
		/// Returns the working template of the current bookmark, which is a separate reference from
		/// the original template above.
		/// </summary>
		private ReportTemplate _reportTemplate
		{
			get
			{
				return _BookMark.ReportTemplate;
			}
		}

		private Melralia.ReportDesigner.Components.Drawing.globalprintinfo _globalInfo
		{
			get
			{
				return _BookMark.GlobalInfo;
			}
		}

		#endregion

		/// <summary>
		/// Returns 0.9655 when the current template is set to use the printer hard margin, and 1
		/// otherwise. A factor of 1 leaves any value it scales unchanged. Reading it requires
		/// _BookMark to be set.
		/// </summary>
		private float _hardMarginRatio
		{
			get
			{
				if (_reportTemplate.IsUsePrinterHardMargin)
				{
					return 0.9655f;
				}
				return 1f;
			}
		}

		private bool _isCallPrintDirection = false;

		#region ApprovalBox

		private Melralia.ReportDesigner.Components.Environment.ApprovalInfo _approvalInfo = new Melralia.ReportDesigner.Components.Environment.ApprovalInfo();
		private Melralia.ReportDesigner.Components.Environment.PageIndex _pageIndex = new Melralia.ReportDesigner.Components.Environment.PageIndex();

		#endregion

		/// <summary>
		/// Starts at index 0.
		/// </summary>
		private int _isBeforeSelectedIndex = 0;

		private Melralia.ReportDesigner.Components.Drawing.DzRectangle _vMargin = new DzRectangle();

		private PrintSetFormInfo _printSetFormInfo = new PrintSetFormInfo();

		/// <summary>
		/// Exposed to callers through ProgressVisible and defaults to showing progress.
		/// </summary>
		private bool _isProgressShow = true;
		/// <summary>
		/// Set to false when the pre-draw worker starts its DoWork and to true when it leaves. It
		/// reads true again even if PreDraw was skipped.
		/// </summary>
		private bool isEndofprint = false;

		#region exportPdf variable

		private string _drfUserSavePath = string.Empty;

		private string password = null;

		private int _exportScale = 1;

		private bool _isFirstPrint = true;

		private bool _forceExportPdf = false;

		#endregion

		#region ScriptEvent variable

		/// <summary>
		/// In UI mode the constructor calls Common_OnAddScriptRegister on this instance.
		/// </summary>
		private ScriptEventView sev = new ScriptEventView();

		private int dzliststartpagenum;

		#endregion

		#region multidrf variable

		/// <summary>
		/// Turns on lazy loading of original templates by bookmark alias in _reportTemplateOrign.
		/// </summary>
		private bool _isLoadDRA = false;
		private Dictionary<string, string> _loadXmlPath = new Dictionary<string, string>();
		/// <summary>
		/// Public and mutable, so callers can read or change the page entries keyed by string
		/// directly.
		/// </summary>
		public Dictionary<string, int> BookMarkPageInfo = new Dictionary<string, int>();

		#endregion

		#region XBYX variable

		private Melralia.ReportDesigner.Components.Environment.TiffCreator _tiffCreator = null;
		private bool _isWebViewer = false; //WebViewer에서 맨 마지막 XBY 구분

		#region XbyX(페이지)방식

		private int _exportIdx = 0;

		#endregion

		#endregion

		#region export pdf

		private int _exportPageNumber = 1;
		private string _exportPdfFilePath = string.Empty;

		#endregion

		#region 이벤트 처리기

		/// <summary>
		/// Private handler fields; this part of the class only declares them.
		/// </summary>
		private EventHandler _eventHandler1;
		private EventHandler _eventHandler2;
		private EndPrintDRFHandler _endPrintDRF;
		private StartPrintDRFHandler _startPrintDRF;
		private EventHandler _eventHandler3;
		private EndSaveFileHandler _endSaveFile;

		#endregion

		#region Option(config) Variable

		//새로운 Option.config 사용
        private System.Windows.Forms.Timer _keyTimer = null;
        /// <summary>
        /// Incremented on each one-second tick of _keyTimer. StopKeyTimer runs when the count
        /// reaches exactly 1, so from a zero count the timer is stopped on its first tick, about a
        /// second after it starts.
        /// </summary>
        private int _complexTime = 0;
        private bool _keysH = false;
        private bool _keysE = false;
        private bool _keysF = false;
		/// <summary>
		/// Backing field for IsDynamicBinding, which sits in a later region.
		/// </summary>
		private bool _isDynamicBinding = false;

		private string _customerCode = string.Empty;
		private string _companyName = string.Empty;
		private string _companyNo = string.Empty;
		private string _companyAddress1 = string.Empty;
		private string _companyAddress2 = string.Empty;
		private string _userName = string.Empty;

		private bool _isRunMultiProcPDF = false;

        private bool _isNoRowBreak = false;

		private bool _isUsePermissionsOptions = false;

		private bool isVirtualUpdate = false;

		private List<BandData> _childFooterBandHasMaster = new List<BandData>();

		/// <summary>
		/// Backed by _userAutoLaunch, which is declared further down and defaults to true.
		/// </summary>
		public bool UserAutoLaunch
		{
			get { return _userAutoLaunch; }
			set { _userAutoLaunch = value; }
		}

		public bool IsRunMultiProcPDF
		{
			get { return _isRunMultiProcPDF; }
			set { _isRunMultiProcPDF = value; }
		}

		public bool IsUsePermissionsOptions
		{
			get { return _isUsePermissionsOptions; }
			set { _isUsePermissionsOptions = value; }
		}

		#endregion

		#region 워터마크사용 적용(학사관련
		/// <summary>
		/// 워터마크
		/// </summary>
		private string _waterTitle = string.Empty;
		/// <summary>
		/// Works together with WaterMarkTitle.
		/// </summary>
		private bool _isAcademyWaterMark = false;

		public string WaterMarkTitle
		{
			get { return _waterTitle; }
			set { _waterTitle = value; }
		}

		public bool IsAcademyWaterMark
		{
			get { return _isAcademyWaterMark; }
			set { _isAcademyWaterMark = value; }
		}
		#endregion

		#region adf저장 포맷 지정

		/// <summary>
		/// Melralia.ReportDesigner.Components.Environment.Common._formatDic1 is reached through the type name, so setting this changes the formats
		/// for every viewer in the process.
		/// </summary>
		public Dictionary<EformatType, string> FormatProperty
		{
			// The setter stores whatever reference it is given, including null, with no check.
			get { return Melralia.ReportDesigner.Components.Environment.Common._formatDic1; }
			set { Melralia.ReportDesigner.Components.Environment.Common._formatDic1 = value; }
		}

		#endregion

		#region 조회된 내용을 닫을때 컨트롤부드럽게 닫고 < 하는법

		public bool IsClosing
		{
			get { return _isClosing; }
			set { _isClosing = value; }
		}

		#endregion

		#region toolbar Visible 설정

		/// <summary>
		/// The early return matters because the height change below is relative: applying the same
		/// value twice would shrink or grow the split container a second time. The setter touches
		/// toolStrip1, DRViewerMenu and splitContainer1, so it needs the form to have been built
		/// with the UI.
		/// </summary>
		public bool ToolBarVisible
		{
			get { return _toolBarVisible; }
			set
			{
				if (_toolBarVisible == value) return;
				_toolBarVisible = value;
				toolStrip1.Visible = DRViewerMenu.Visible = _toolBarVisible;
                // With a toolbar height of 25, a menu height of 24 and a split container height of
                // 500: hiding sets Top to 0 and height to 549. Showing again sets Top to 25 and
                // height back to 500.
                int h = 0;
                if (!ToolBarVisible)
                {
                    splitContainer1.Top = 0;
                    h = splitContainer1.Height + toolStrip1.Size.Height + DRViewerMenu.Size.Height;
                }
                else
                {
                    splitContainer1.Top = toolStrip1.Size.Height;
                    h = splitContainer1.Height - toolStrip1.Size.Height - DRViewerMenu.Size.Height;
                }
                splitContainer1.Height = h;
			}
		}

		#endregion



		#region printdocument access

		public PrintDocument PrintDocument
		{
			get { return _printDocument; }
		}

		#endregion

		public bool ProgressVisible
		{
			get { return _isProgressShow; }
			set { _isProgressShow = value; }
		}

		public BookMarkVisible VisibleBookMark
		{
			get { return _bookMarkVisible; }
			set { _bookMarkVisible = value; }
		}

		#region DzDataSet

		private DzDataSet _tempDzDataSet = new DzDataSet();

		#endregion
		
		#region 다국어 지원 프로퍼티

		private bool _hasKeylockInfo = false;

		/// <summary>
		/// Reads and writes the current bookmark's template directly, with no null check of its
		/// own.
		/// </summary>
		public DataTable LanguageData
		{
			get { return _BookMark.ReportTemplate.ManyLanguages.ContentData; }
			set { _BookMark.ReportTemplate.ManyLanguages.ContentData = value; }
		}

		/// <summary>
		/// The cast converts by numeric value, so each member of ViewerForm2.Laguage must have the
		/// same underlying value as the matching Languages member.
		/// </summary>
		public void ChangeLanguage(ViewerForm2.Laguage laguage)
		{
            _BookMark.ReportTemplate.ChangeLanguage((Melralia.ReportDesigner.FileManager.Languages)laguage);
		}

        /// <summary>
        /// Builds a new language table with the same columns as the template's current one. Input
        /// columns map as follows: CD_SYSTEM to the first column, NM_KOR to KOR, NM_L1 to ENG,
        /// NM_L2 to CHN, NM_L3 to JPN, NM_L4 to LAN1 and NM_L5 to LAN2. Columns missing from the
        /// input are left empty in each row.
        /// </summary>
        public void SetDRFText(System.Data.DataTable dt)
        {
            // Guards only a null template; _BookMark itself must already be set for this check to
            // run.
            if (_reportTemplate == null) { return; }

            // Clone copies only the column structure, so the rows previously in the template are
            // dropped and replaced entirely by the input rows.
            System.Data.DataTable dtClone = _reportTemplate.ManyLanguages.ContentData.Clone();

            int i = 0;

            // Rows are filled by position: i counts input rows, and output row i is the one added
            // for input row i. This holds only while CD_SYSTEM exists, because that is the only
            // step that adds a row.
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                if (dt.Columns.Contains("CD_SYSTEM"))
                {
                    // Rows.Add with one value fills just the first column. Appending string.Empty
                    // turns a DBNull cell into an empty string. Example: input row {CD_SYSTEM
                    // "A01", NM_KOR "x", NM_L1 DBNull} gives an output row of "A01", KOR "x", ENG
                    // "", with the other columns null.
                    dtClone.Rows.Add(dr["CD_SYSTEM"] + string.Empty);
                }
                if (dt.Columns.Contains("NM_KOR"))
                {
                    dtClone.Rows[i][Melralia.ReportDesigner.FileManager.Languages.KOR.ToString()] = dr["NM_KOR"] + string.Empty;
                }
                if (dt.Columns.Contains("NM_L1"))
                {
                    dtClone.Rows[i][Melralia.ReportDesigner.FileManager.Languages.ENG.ToString()] = dr["NM_L1"] + string.Empty;
                }
                if (dt.Columns.Contains("NM_L2"))
                {
                    dtClone.Rows[i][Melralia.ReportDesigner.FileManager.Languages.CHN.ToString()] = dr["NM_L2"] + string.Empty;
                }
                if (dt.Columns.Contains("NM_L3"))
                {
                    dtClone.Rows[i][Melralia.ReportDesigner.FileManager.Languages.JPN.ToString()] = dr["NM_L3"] + string.Empty;
                }
                if (dt.Columns.Contains("NM_L4"))
                {
                    dtClone.Rows[i][Melralia.ReportDesigner.FileManager.Languages.LAN1.ToString()] = dr["NM_L4"] + string.Empty;
                }
                if (dt.Columns.Contains("NM_L5"))
                {
                    dtClone.Rows[i][Melralia.ReportDesigner.FileManager.Languages.LAN2.ToString()] = dr["NM_L5"] + string.Empty;
                }
                i++;
            }

            // The template receives a copy, so later changes to dtClone or to the caller's dt do
            // not reach it.
            _reportTemplate.ManyLanguages.ContentData = dtClone.Copy();
        }

		/// <summary>
		/// 외부 다국어 정보를 DataTable 형태로 전달해줍니다.
		/// </summary>
		/// <returns>DRF 내부 다국어키값 리턴</returns>
		public DataTable GetDRFText()
		{
			// Returns the template's own table rather than a copy, so any edits the caller makes
			// apply to the report.
			if (_reportTemplate != null)
			{
				return _reportTemplate.ManyLanguages.ContentData;
			}

			return null;
		}

		#endregion

		#region Option(config) Variable

		#region DzExecuteProperty

		private bool _isUseWrapText = false;
		public bool IsUseWrapText
		{
            get { return _isUseWrapText; }
            set { _isUseWrapText = value; }
		}

		#endregion

		#region DzExcelProperty

        private bool _isUsePasswordToPdfExport = false;
		public bool IsUsePasswordToPdfExport
		{
			get { return _isUsePasswordToPdfExport; }
			set { _isUsePasswordToPdfExport = value; }
		}

		private string _pdfPassword = string.Empty;

		/// <summary>
		/// Write-only; no getter exposes the stored password.
		/// </summary>
		public string PdfPassword
		{
			set { _pdfPassword = value; }
		}

		public bool IsDynamicBinding
		{
			get { return _isDynamicBinding; }
			set { _isDynamicBinding = value; }
		}

		#endregion

		#endregion

		#region HideColumns variable

		private List<string> _hideColsListToExport = new List<string>();

		/// <summary>
		/// A null assignment is ignored, so the list is never null. The getter returns the live
		/// list, so callers can edit it in place.
		/// </summary>
		public List<string> HideColsListToExport
		{
			get { return _hideColsListToExport; }
			set 
			{ 
				if (value != null)
				{
                    _hideColsListToExport = value;
				}
			}
		}

		#endregion

		#region export divide

		private bool _isDivideExportPdf = false;
		private int _dividePageNumber;
		/// <summary>
		/// Starts empty.
		/// </summary>
		private List<int> _selectionPageNumber = new List<int>();

		public bool IsDivideExportPdf
		{
			get { return _isDivideExportPdf; }
			set { _isDivideExportPdf = value; }
		}

		public int DividePageNumber
		{
			get { return _dividePageNumber; }
			set { _dividePageNumber = value; }
		}

		#endregion

		#region OutSidePath

		private bool _isUseOutSideFilePath = false;
		private bool _isUseOutSidePassword = false;
		private string _outSideFilePathField = string.Empty;
		private string _outSidePasswordField = string.Empty;

		public bool IsUseOutSideFilePath
		{
			get { return _isUseOutSideFilePath; }
			set { _isUseOutSideFilePath = value; }
		}

		public string OutSideFilePathField
		{
			get { return _outSideFilePathField; }
			set { _outSideFilePathField = value; }
		}

		public bool IsUseOutSidePassword
		{
			get { return _isUseOutSidePassword; }
			set { _isUseOutSidePassword = value; }
		}

		public string OutSidePasswordField
		{
			get { return _outSidePasswordField; }
			set { _outSidePasswordField = value; }
		}

		#endregion

		/// <summary>
		/// Index and table pairs kept for the outside file path and outside password data.
		/// </summary>
		private int _outSideFilePathDataIdx = 0;
		private System.Data.DataTable _outSideFilePathDataTable = null;

		private int _outSidePasswordDataIdx = 0;
		private System.Data.DataTable _outSidePasswordDataTable = null;

		#region PrintSetForm의 체크박스 편집기능 Visible 숨김 기능

		#region PrintSetForm 의 동적생성을 위한 Property

		/// <summary>
		/// Exposed through IsNeedShow; defaults to true.
		/// </summary>
		private bool _isNeedShow = true;

		/// <summary>
		/// Becomes false only when the constructor is called with isUseUI set to false.
		/// </summary>
		private bool _isUseUI = true;

		#endregion

		#region PrintSettForm 편집기능 Property

		private bool _isUseFontChange = true;
		private bool _isUseFontAutoFit = true;
		private bool _isUseMoneyItalic = true;
		private bool _isUseSelectPaper = true;
		private bool _isUsePaperLandscape = true;
		private bool _isUsePrintDate = true;
		private bool _isUsePageCount = true;
		private bool _isUseHeaderTitle = true;
		private bool _isUseTailTitle = true;
		private bool _isUsePrintScale = true;
		private bool _isUseApprovalBox = true;
		private bool _isUseApprovalLocation = true;
		/// <summary>
		/// Backing field for UserAutoLaunch, declared here although its property sits in an earlier
		/// region.
		/// </summary>
		private bool _userAutoLaunch = true;

		/// <summary>
		///  글자크기 자동 축소 적용 체크박스를 사용하지 않음 설정
		/// </summary>
		public bool IsUsePrintScale
		{
			get { return _isUsePrintScale; }
			set { _isUsePrintScale = value; }
		}

		/// <summary>
		///  결재함 사용 체크박스를 사용하지 않음 설정
		/// </summary>
		public bool IsUseApprovalBox
		{
			get { return _isUseApprovalBox; }
			set { _isUseApprovalBox = value; }
		}

		/// <summary>
		///  결재함 편집 라벨을 편집하지 않음 설정
		/// </summary>
		public bool IsUseApprovalLocation
		{
			get { return _isUseApprovalLocation; }
			set { _isUseApprovalLocation = value; }
		}

		/// <summary>
		///  글꼴 변경 버튼을 사용하지 않음 설정
		/// </summary>
		public bool IsUseFontChange
		{
			get { return _isUseFontChange; }
			set { _isUseFontChange = value; }
		}

		/// <summary>
		///  글자크기 축소 사용 체크박스를 사용하지 않음 설정
		/// </summary>
		public bool IsUseFontAutoFit
		{
			get { return _isUseFontAutoFit; }
			set { _isUseFontAutoFit = value; }
		}

		/// <summary>
		///  금액 이탤릭 적용 체크박스를 체크되지 않은 상태로 설정
		/// </summary>
		public bool IsUseMoneyItalic
		{
			get { return _isUseMoneyItalic; }
			set { _isUseMoneyItalic = value; }
		}

		/// <summary>
		///  용지 크기 콤보박스를 내림하지 않음 설정
		/// </summary>
		public bool IsUseSelectPaper
		{
			get { return _isUseSelectPaper; }
			set { _isUseSelectPaper = value; }
		}

		/// <summary>
		///  용지폭 가로 체크박스를 사용하지 않음 설정
		/// </summary>
		public bool IsUsePaperLandscape
		{
			get { return _isUsePaperLandscape; }
			set { _isUsePaperLandscape = value; }
		}

		/// <summary>
		/// 인쇄일시 편집 버튼을 사용하지 않음 설정
		/// </summary>
		public bool IsUsePrintDate
		{
			get { return _isUsePrintDate; }
			set { _isUsePrintDate = value; }
		}

		/// <summary>
		/// 총 페이지수를 페이지 정보 출력 체크박스를 체크 되지 않은 상태로 설정
		/// </summary>
		public bool IsUsePageCount
		{
			get { return _isUsePageCount; }
			set { _isUsePageCount = value; }
		}

		/// <summary>
		/// 해더 제목 입력 체크박스를 체크되지 않은 상태로 설정
		/// </summary>
		public bool IsUseHeaderTitle
		{
			get { return _isUseHeaderTitle; }
			set { _isUseHeaderTitle = value; }
		}

		/// <summary>
		/// 꼬리글 입력 체크박스를 체크되지 않은 상태로 설정
		/// </summary>
		public bool IsUseTailTitle
		{
			get { return _isUseTailTitle; }
			set { _isUseTailTitle = value; }
		}

		/// <summary>
		/// 줌인 기능을 막습니다.
		/// </summary>
		public bool IsWebViewer
		{
			get { return _isWebViewer; }
			set { _isWebViewer = value; }
		}

		#region uxpage backcolor 프로퍼티

		/// <summary>
		/// Passes straight through to uxPage1, which exists in both constructor modes.
		/// </summary>
		public Color uxPageBackColor
		{
			get { return uxPage1.BackColor; }
			set { uxPage1.BackColor = value; }
		}

		#endregion

		#endregion

		#endregion

        public bool IsNoRowBreak
        {
            get { return _isNoRowBreak; }
            set { _isNoRowBreak = value; }
        }

		public bool IsNeedShow
		{
			get
			{
				return _isNeedShow;
			}
			set
			{
				_isNeedShow = value;
			}
		}
        #region 가상 인쇄 경로

        /// <summary>
        /// Field initializers run before either constructor body. The format puts GetSystemDrive's
        /// result directly in front of "Temp", so it must end with a path separator: a result of
        /// "C:\" gives "C:\Temp\DRDesigner".
        /// </summary>
        private string _clientTempPath = string.Format(@"{0}Temp\DRDesigner", GetSystemDrive());
        /// <summary>
        /// Path.Combine adds the separator between MyDocumentsPath and "downloads" itself.
        /// </summary>
        private string _vmTempPath = Path.Combine(Melralia.ReportDesigner.Components.Environment.Common.MyDocumentsPath, "downloads");
        private string _vmTempLog = Path.Combine(Melralia.ReportDesigner.Components.Environment.Common.MyDocumentsPath, "downloads\\Log");
        /// <summary>
        /// Executable and update folder paths on the system drive, built with the same prefix rule
        /// as _clientTempPath.
        /// </summary>
        private string _clientExecPath = string.Format(@"{0}DRDesigner\VirturePrint\ViewerStarter.exe", GetSystemDrive());
        private string _clientUpdatePath = string.Format(@"{0}DRDesigner\VirturePrint", GetSystemDrive());

        #endregion

        #region 테이블 넓이 맞추기 옵션

        private bool _isFitTableWidth = false;

        /// <summary>
        /// Plain flag with no side effects when set.
        /// </summary>
        public bool IsFitTableWidth
        {
            get
            {
                return _isFitTableWidth;
            }
            set
            {
                _isFitTableWidth = value;
            }
        }

        #endregion

        #endregion

        #region 컨트롤

        /// <summary>
        /// Created by InitializeComponent only in UI mode. With isUseUI false, only uxPage1 is
        /// created and every other control field here stays null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripTextBox tsbPageBox;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripSplitButton tsbPrint;
        private System.Windows.Forms.ToolStripMenuItem tsbPrintSet;
        private System.Windows.Forms.ToolStripMenuItem tsbHighPinrtSet;
        private System.Windows.Forms.ToolStripButton tsbExcute;
        private System.Windows.Forms.ToolStripButton tsbFirstPage;
        private System.Windows.Forms.ToolStripButton tsbBeforePage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbNextPage;
        private System.Windows.Forms.ToolStripButton tsbLastPage;
        private System.Windows.Forms.ToolStripButton tsbSinglePage;
        private System.Windows.Forms.ToolStripButton tsbMultiPage;
        private System.Windows.Forms.ToolStripComboBox tsbZoomBox;
        private System.Windows.Forms.ToolStripButton tsbZoomIn;
        private System.Windows.Forms.ToolStripButton tsbZoomOut;
        private System.Windows.Forms.ToolStripSplitButton tstExportExcel;
        private System.Windows.Forms.ToolStripMenuItem tsbExportExcel1;
        private System.Windows.Forms.ToolStripMenuItem tsbExportExcel2;
        private System.Windows.Forms.ToolStripButton tspExportPdf;
        private System.Windows.Forms.ToolStripButton tsbExportHtml;
        private System.Windows.Forms.ToolStripButton tsbInsertImage;
        private System.Windows.Forms.ToolStripButton tspColumnSelectForm;
        private System.Windows.Forms.ToolStripSplitButton tstExportImage;
        private System.Windows.Forms.ToolStripMenuItem tsbImgPNG;
        private System.Windows.Forms.ToolStripMenuItem tsbImgJPG;
        private System.Windows.Forms.ToolStripMenuItem tsbImgBMP;
        private System.Windows.Forms.ToolStripMenuItem tsbImgTIFF;
        private System.Windows.Forms.ToolStripMenuItem tsbImgGIF;
        private System.Windows.Forms.ToolStripMenuItem tsbImgFirstPage;
        private System.Windows.Forms.ToolStripButton toolStripTest;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private uxPage uxPage1;
        private Melralia.ReportViewer.UI.RDTreeView treeView1;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TextBox txtTitleSearch;
        private System.Windows.Forms.MenuStrip DRViewerMenu;
        private System.Windows.Forms.ToolStripMenuItem 파일ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuExcute;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripSeparator ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintSet;
        private System.Windows.Forms.ToolStripMenuItem mnuHighPinrtSet;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 닫기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 서식ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuExportExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuExportExcel1;
        private System.Windows.Forms.ToolStripMenuItem mnuExportExcel2;
        private System.Windows.Forms.ToolStripMenuItem mnuExportImage;
        private System.Windows.Forms.ToolStripMenuItem mnuImgPNG;
        private System.Windows.Forms.ToolStripMenuItem mnuExportPdf;
        private System.Windows.Forms.ToolStripMenuItem mnuExportHtml;
        private System.Windows.Forms.ToolStripMenuItem mnuImgJPG;
        private System.Windows.Forms.ToolStripMenuItem mnuImgBMP;
        private System.Windows.Forms.ToolStripMenuItem mnuImgTIFF;
        private System.Windows.Forms.ToolStripMenuItem mnuImgGIF;
        private System.Windows.Forms.ToolStripMenuItem 페이지ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuBeforePage;
        private System.Windows.Forms.ToolStripMenuItem mnuNextPage;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mnuFirstPage;
        private System.Windows.Forms.ToolStripMenuItem mnuLastPage;
        private System.Windows.Forms.ToolStripMenuItem 보기ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuSinglePage;
        private System.Windows.Forms.ToolStripMenuItem mnuMultiPage;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem mnuInsertImage;
        private System.Windows.Forms.ToolStripMenuItem mnuColumnSelectForm;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem 줌인ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 비율50toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 비율80toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 비율100toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 비율150toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 비율200toolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton tsbExportHanCell;
        private System.Windows.Forms.ToolStripMenuItem tsbExportHanCell1;
        private System.Windows.Forms.ToolStripMenuItem tsbExportHanCell2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tspExportHwp;
        private Melralia.ReportViewer.UI.RDImageButton cmdSearch;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripButton tspFormBankFileCopy;

        #endregion

        /// <summary>
        /// Chains to the UI constructor with true, so the parameterless form is always a full
        /// viewer.
        /// </summary>
        public ViewerForm2()
			: this(true)
		{

		}

        /// <summary>
		/// isUseUI 값에 따른 환경을 설정할 수 있는 생성자
		/// </summary>
		/// <remarks>
		/// isUseUI 값이 FALSE 면 uxPage1 인스턴스만 생성하고 내부의 프로퍼티를 설정하여 
		/// 인쇄,화면,파일,기타 요구사항에 맞는 출력값을 얻을 수 있다.
		/// TRUE 면 일반적인 리포트 뷰어 이다.
		/// </remarks>
		/// <param name="isUseUI">TRUE 면 UI 보임, FALSE 면 프로퍼티 설정후 이용</param>
		public ViewerForm2(bool isUseUI)
		{
			#region UI 또는 Print 사용 분기

			// Non-UI mode skips InitializeComponent, so no menu, toolbar, tree or event hookups
			// exist. Only uxPage1 is created, and _isUseUI is recorded as false.
			if (!isUseUI)
			{
				this.uxPage1 = new Melralia.ReportViewer.Viewer.uxPage();
				this._isUseUI = isUseUI;
			}
			else
			{
				InitializeComponent();
                // Both strips are given their own RDRenderer instance.
                DRViewerMenu.Renderer = new Melralia.ReportViewer.UI.RDRenderer();
                toolStrip1.Renderer = new Melralia.ReportViewer.UI.RDRenderer();
				treeView1.UseRDCheckBox = true;
                treeView1.image = Melralia.ReportViewer.Viewer.Properties.Resources.drf_32;
				toolStripTest.Visible = false;
                sev.Common_OnAddScriptRegister();

				// The mouse wheel is handled on the right panel of the split container, which
				// hosts the page view.
				splitContainer1.Panel2.MouseWheel += new System.Windows.Forms.MouseEventHandler(Panel2_MouseWheel);

				//추가이벤트
                uxPage1.AddImageEvent += new uxPage.AddImageEventHandler(uxPage1_AddImageEvent);
                // The page control's image, refresh and font-size events are routed to this form
                // only in UI mode.
                uxPage1.DelImageEvent += new uxPage.DeleteImageEventHandler(uxPage1_DelImageEvent);
                uxPage1.SetZOrderImageEvent += new uxPage.SetZOrderImageEventHandler(uxPage1_SetZOrderImageEvent);
                uxPage1.GetImagePathEvent += new uxPage.GetImagePathEventHandler(uxPage1_GetPathEvent);
				uxPage1.RefreshViewer += new Melralia.ReportViewer.Viewer.uxPage.RefreshViewerEventHandler(uxPage1_RefreshViewer);
				uxPage1.fontSizeChange += new Melralia.ReportViewer.Viewer.uxPage.FontSizeChangeEventHandler(uxPage1_fontSizeChange);

				// The table picker's XbyX apply event is hooked only when the UI is built.
				picker.OnApplyXbyX += new System.EventHandler(this.picker_OnApplyXbyX);
			}
			#endregion

			// These print handlers are attached in both modes, so printing through PrintDocument
			// works without the UI.
			_printDocument.BeginPrint += new PrintEventHandler(_printDocument_BeginPrint);
			_printDocument.EndPrint += new PrintEventHandler(_printDocument_EndPrint);
			_printDocument.PrintPage += new PrintPageEventHandler(_printDocument_PrintPage);
			_printDocument.QueryPageSettings += new QueryPageSettingsEventHandler(_printDocument_QueryPageSettings);

			// The test worker passes its start argument, e.Argument, on to
			// PageComponenctClearAndTest.
			testWorker.DoWork += new DoWorkEventHandler(myWorker_DoWork);
			testWorker.WorkerSupportsCancellation = true;
			testWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(myWorker_RunWorkerCompleted);

			preDrawWorker.DoWork += new DoWorkEventHandler(preDrawWorker_DoWork);
			preDrawWorker.WorkerSupportsCancellation = true;
			preDrawWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(preDrawWorker_RunWorkerCompleted);

            executeVirtualWorker.DoWork += new DoWorkEventHandler(executeVirtualWorker_DoWork);
            executeVirtualWorker.WorkerSupportsCancellation = true;
            executeVirtualWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(executeVirtualWorker_RunWorkerCompleted);

			this.Disposed += new EventHandler(ViewerForm2_Disposed);
			// Called for every new viewer, in both modes.
			Melralia.ReportDesigner.Components.Environment.Common.SetVirtualization();

            // The timer is created and hooked but not started here; the guard keeps a single timer
            // per form.
            if (_keyTimer == null)
            {
                _keyTimer = new System.Windows.Forms.Timer();

                _keyTimer.Interval = 1000;
                _keyTimer.Tick += new EventHandler(_keyTimer_Tick);
            }
		}

        /// <summary>
        /// Counts ticks and stops the timer once the count reaches 1.
        /// </summary>
        private void _keyTimer_Tick(object sender, EventArgs e)
        {
            _complexTime++;
            if (_complexTime == 1)
                StopKeyTimer();
        }

		private void preDrawWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			BackGroundWorkerClosing();
		}

		/// <summary>
		/// Runs on a worker thread. PreDraw is called only when the cancel flag is clear at entry.
		/// </summary>
		private void preDrawWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			isEndofprint = false;

			if (!e.Cancel)
			{
				BackGroundWorkerAddCount();
				this.PreDraw();

			}

			isEndofprint = true;

		}

        private void executeVirtualWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackGroundWorkerClosing();
        }

        /// <summary>
        /// Runs ExecuteVirturePrint on a worker thread, after counting the worker in through
        /// BackGroundWorkerAddCount.
        /// </summary>
        private void executeVirtualWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!e.Cancel)
            {
                BackGroundWorkerAddCount();
                this.ExecuteVirturePrint();
            }
        }

        private void myWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // x is the number of pages shown at once in the page grid, because Rows and Cols are
            // one less than the grid size. Rows 1 and Cols 1 give x = 4.
            int x = (uxPage1.Rows + 1) * (uxPage1.Cols + 1);
            // Finds the first page of the grid block that holds PageNumber. With x = 4: PageNumber
            // 6 gives 5 / 4 * 4 = 4, which is greater than 0, so 5. PageNumber 3 gives 0, which
            // falls back to 1.
            int currentPage = (PageNumber - 1) / x * x > 0 ? (PageNumber - 1) / x * x + 1 : 1;

            // SetPage is marshalled to uxPage1's thread when the handler runs elsewhere, and
            // called directly otherwise.
            if (uxPage1.InvokeRequired)
            {
                uxPage1.BeginInvoke(new RefreshUI2(uxPage1.SetPage), new object[] { currentPage, PageNumber });
            }
            else
            {
                uxPage1.SetPage(currentPage, PageNumber);
            }

            // Runs after the page update has been requested, pairing with the
            // BackGroundWorkerAddCount call in DoWork.
            BackGroundWorkerClosing();
        }

		private void myWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (!e.Cancel)
			{
				BackGroundWorkerAddCount();
				PageComponenctClearAndTest(e.Argument);
			}
		}

		/// <summary>
		/// Clamps to the range 1..TotalPage, checking the upper bound first. With TotalPage 10: 15
		/// becomes 10, -2 becomes 1, and 4 stays 4. With TotalPage 0, any positive value gives 0,
		/// while 0 or less gives 1.
		/// </summary>
		private int PageNumber
		{
			get { return _pageNumber; }
			set
			{
				if (value > TotalPage)
				{
					_pageNumber = TotalPage;
				}
				else if (value < 1)
				{
					_pageNumber = 1;
				}
				else
				{
					_pageNumber = value;
				}
			}
		}

		/// <summary>
		/// Plain auto-properties with no range checks, unlike PageNumber.
		/// </summary>
		private int FromPage { get; set; }

		private int ToPage { get; set; }

		private int TotalPage { get; set; }

		private float Zoom
		{
			get { return _zoom; }
			// Rounds to two decimals with Math.Round's default to-even rule at midpoints, so 0.756
			// becomes 0.76 and 0.125 becomes 0.12.
			set { _zoom = (float)Math.Round(value, 2); }
		}
    }
}
