using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


// Common
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	/// <summary>
	/// 기본 C1FlexGrid의 상속 확장과 확장 기능에 대한 정의
	/// </summary>
	[ToolboxItem(false)]
	[System.ComponentModel.LicenseProvider(typeof(System.ComponentModel.LicenseProvider))]
	public partial class SpFlexGridControlBase : C1FlexGrid
	{
		#region Variables

		#region StringConstant
		// 행상태 열이름
		const string ROW_STATE = "ROW_STATE";
		const string CHECK_PEN_COLOR = "CheckPenColor";
		// 체크박스셀의 넓이
		const int CHECKBOXCELL_WIDTH = 30;
		// 메모창 타이틀 키
		internal const string MEMO_TITLE = "NM_MEMO_TITLE";
		#endregion
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpFinishEditEventHandler finishEdit;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpCellMoveEventHandler cellMove;
		/// <summary>
		/// 이베트 핸들러 인스턴스
		/// </summary>
		SpCustomExcelDisplayTextEventHandler customExcelDisplayText;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpAddRowEventHandler afterAddDataRow;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpAddRowEventHandler beforeAddDataRow;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpCodeHelpEventHandler codeHelp;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		RangeEventHandler beforeColChange;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		RangeEventHandler beforeRowChange;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		RangeEventHandler afterColChange;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		RangeEventHandler afterRowChange;
		/// <summary>
		/// 이베트 핸들러 인스턴스
		/// </summary>
		SpCellClickEventHandler cellClick;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpBeforePopupDropDownEventHandler beforePopupDropDown;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpDropDownCompletedEventHandler dropDownComplete;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpRowColHeaderClickEventHandler headerClick;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpCheckedChangedEventHandler changedChecked;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpBeforeDoubleClickEventHandler beforeDoubleClick2;

		/// <summary>
		/// 컬럼 캐릭터라이즈
		/// </summary>
		private string columnInfo;

		/// <summary>
		/// SubTotal_00 <see cref="CellStyle"/>
		/// </summary>
		CellStyle SubTotal_00;
		/// <summary>
		/// SubTotal_01 <see cref="CellStyle"/>
		/// </summary>
		CellStyle SubTotal_01;

		// SpGridColumnsCollection을 담을 참조변수
		private SpGridColumnsCollection columns =  null;

		/// <summary>
		/// 행높이
		/// </summary>
		internal int _DefaultRowHeight = 22;

		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpDataSourceChangeEventHandler dataSourceChange;

		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		OwnerDrawCellEventHandler ownerDrawCell;

		/// <summary>
		/// 헤더 체크박스 영역
		/// </summary>
		private Rectangle m_checkHeaderR;

		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpBeforeCellCheckEventHandler beforeCellCheck;

		/// <summary>
		/// 이전 선택 영역
		/// </summary>
		private CellRange m_rgOld;
		/// <summary>
		/// 새 선택 영역
		/// </summary>
		private CellRange m_rgNew;

		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpRemoveRowEventHandler beforeRemoveRow;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpRemoveRowEventHandler afterRemoveRow;
		/// <summary>
		/// 이벤트 핸들러 인스턴스
		/// </summary>
		SpMergedRangeEventHandler mergedRange;

		/// <summary>
		/// 그룹 열
		/// </summary>
		private string[] m_groupCols;
		/// <summary>
		/// 계산 대상 열
		/// </summary>
		private string[] m_calTargetCols;

		/// <summary>
		/// 파일 이벤트 호출 여부
		/// </summary>
		private bool ignoreEvent = false;

		/// <summary>
		/// 행상태 표시 여부
		/// </summary>
		internal bool m_allowNumbering = false;

		/// <summary>
		/// 초기화 여부(like isInit)
		/// </summary>
		bool m_init = false;

		#region SpIDropDownPopHost
		/// <summary>
		/// 특정 컬럼에 스피너 버튼 외 버튼을 가진 있는 컨트롤 표시 객체
		/// </summary>
		internal SpIDropDownPopHost host = null;
		#endregion
		/// <summary>
		/// <c>DataSource</c>에 바인딩 여부
		/// </summary>
		bool isbiniding = false;
		/// <summary>
		/// 바인딩 여부
		/// </summary>
		private bool m_bindingComplete = false;

		private bool m_focused = false;

		SpCellNote m_cellNote = null;

		bool m_startEditingCancel = false;

		internal bool m_isRaiseRowColChangeEvent = true;

		private bool m_isCellMoving = true;

		/// <summary>
		/// FlexGrid 배경 설정 변수
		/// </summary>
		Color m_ErrorBackColor = SpGridColors.ErrorCellBackColor;
		/// <summary>
		/// FlexGrid 배경 설정 변수
		/// </summary>
		Color m_ErrorBorderColor = SpGridColors.ErrorCellBorderColor;

		/// <summary>
		/// 그리드에 표시할 체크박스에 대한 이미지들
		/// </summary>
		Image m_CheckAllImage = null;

		/// <summary>
		/// 그리드에 표시할 체크박스에 대한 이미지들
		/// </summary>
		Image m_UncheckAllImage = null;

		/// <summary>
		/// 포크스 이동 여부(강제)
		/// </summary>
		bool forceIgnoreMoveCell = false;

		/// <summary>
		/// 그리드 행추가 가능 여부
		/// </summary>
		private bool m_allowAddRow = true;
		/// <summary>
		/// 그리드 행삭제 가능 여부
		/// </summary>
		private bool m_allowDeleteRow = true;

        /// <summary>
        /// 마우스가 행에 Hover했을 경우 그 행 번호와 열 번호 저장
        /// </summary>
        private int mouseHoverRow = -1;
        private int mouseHoverCol = -1;

        private bool bShowNote = false;

        /// <summary>
        /// 컬럼 넓이를 자동으로 조절할 것인지 결정 하는 플래그 
        /// </summary>
        internal bool IgnoreAutoSizeCol = false;

        /// <summary>
        ///그리드 테마 설정 변수
        /// </summary>
        internal SpGridThemeEnum m_theme = SpGridThemeEnum.SPlus;

		/// <summary>
		/// 프로젝트 타입
		/// </summary>
		private SpProductTypeEnum productType = SpProductTypeEnum.SPlus;

		/// <summary>
		/// UIMode
		/// </summary>
		private SpUIModeEnum uiMode = SpUIModeEnum.IPLUS;

		private Keys scKey_HelpWindow = Keys.F2;

		#region Custom header back color field
		/// <summary>
		/// 사용자 지정 그리드 헤더 영역 배경색
		/// </summary>
		private Color m_HeaderTextColor = Color.Empty;

		#endregion

		/// <summary>
		///  정렬 되는 컬럼
		/// </summary>
		private C1.Win.C1FlexGrid.Column _SortColumn = null;

		/// <summary>
		/// 윈도우 디스플레이 배율
		/// </summary>
		private int currentDPI = 0;

		/// <summary>
		/// 그리드 초기화 완료 
		/// </summary>
		internal bool m_initComplete = false;

		#region HeadName list field
		/// <summary>
		/// 그리드 헤드명 배열
		/// </summary>
		private string[] m_headnames = null;

		#endregion

		#region UseButton field
		/// <summary>
		/// 그리드 버튼 사용 여부(<see cref="Column"/> 추가 시 수정)
		/// </summary>
		private bool m_useButton = false;

		#endregion

		/// <summary>
		/// 그리드 화면 크기에 대한 조절 방법
		/// </summary>
		private SpGridLayoutModeEnum m_layoutMode = SpGridLayoutModeEnum.None;

		#region Initialize Bound field
		/// <summary>
		/// 최초 컨트롤 크기
		/// </summary>
		private Rectangle m_initClientRectangle = Rectangle.Empty;
		/// <summary>
		/// 그리드 조정
		/// </summary>
		private SpGridLayoutModeEnum m_initLayoutMode = SpGridLayoutModeEnum.None;
		#endregion

		/// <summary>
		/// UserControl 초기화 확인
		/// </summary>
		internal bool m_initializing = false;
		/// <summary>
		/// 마지막 로우의 포커스 여부
		/// </summary>
		private bool m_isLastRowFocus = false;
		/// <summary>
		/// DataSource에 정의된 데이터 변동 여부 확인
		/// </summary>
		private bool m_isDatasourceModified = false;

		#region HeadDic field
		/// <summary>
		/// 그리도 헤드 딕셔너리
		/// </summary>
		private HashTableExt m_HeadDic = null;
		#endregion

		/// <summary>
		/// 버튼상태변수
		/// </summary>
		private SpGridButtonStateEnum buttonState = SpGridButtonStateEnum.Normal;

		#region Header field
		/// <summary>
		/// 커스텀 헤드 배경색1
		/// </summary>
		internal Color m_customHeaderBackColor1 = Color.Empty;
		/// <summary>
		/// 커스텀 헤드 배경색2
		/// </summary>
		internal Color m_customHeaderBackColor2 = Color.Empty;
		/// <summary>
		/// 헤드 배경색1
		/// </summary>
		internal Color m_HeaderBackColor1 = Color.Empty;
		/// <summary>
		/// 헤드 배경색2
		/// </summary>
		internal Color m_HeaderBackColor2 = Color.Empty;
		#endregion

		private System.Drawing.Pen m_errorPen = null;

		private System.Drawing.Printing.Margins m_cellMargin = null;
		private System.Drawing.Printing.Margins m_validFailedCellMargin = null;

		private CellStyle _tempCellStyle = null;

		private Color m_CustomColSelectionBackColor = Color.Empty;
		private Color m_CustomColSelectionForeColor = Color.Empty;
		private Color m_CustomRowSelectionBackColor = Color.Empty;

		private bool m_colLineVisible = true;

		internal bool m_bPreserveGridChangeEvent = false;

		private bool isKeydownEvent = false;

		// find form
		/// <summary>
		/// 찾기 창
		/// </summary>
		private SpFindDlg findDlg = null;

		private bool isFindDlgShow = false;
		private string[] textItems = null;
		private string[] findItems = null;
		private string findDlgSelectedText = string.Empty;
		private int findDlgSelectedIndex = 0;

		private int m_nKeydownStartCol = 0;
		private int m_nKeyDownStartRow = 0;
		private bool m_bKeydownEditingMsg = false;

		private bool bPreventCallAfterRowChange = false;

		internal bool m_isKeyPending = false;

		private ImeMode m_originImeMode = ImeMode.NoControl;

		/// <summary>
		/// 입력 상태 변수
		/// </summary>
		private bool isEditing = false;
		private Object m_oldData = null;

		private bool preserveFinishEdit = false;

		private bool m_ignoreMouseEvent = false;
		private bool m_checkboxCellClick = false;

		private int startDragRow = -1;
		private int startDragCol = -1;

		private bool isShiftKeyDown = false;
		private int lastCheckBoxRow = -1;
		private int m_shiftRangeCheckBoxRowStart = -1;
		private int m_shiftRangeCheckBoxRowEnd = -1;

		/// <summary>
		/// 마우츠 버튼 클릭 여부
		/// </summary>
		private MouseButtons m_mouseButtons = MouseButtons.None;

		/// <summary>
		/// 정렬 여부
		/// </summary>
		private bool m_sorted = false;
		/// <summary>
		/// 임시 정렬 여부
		/// </summary>
		private bool m_tempSortedFlag = false;

		#region useFindForm field
		// 찾기창을 사용할 지를 결정하는 변수, F3누르면 이 값이 true이면 기존 모양의 찾기창이 뜨고 false면 holding 창으로 뜹니다.
		private bool useFindForm = true;

		#endregion

		#region useCheckPen field
		/// <summary>
		///  체크 펜
		/// </summary>
		private bool useCheckPen = false;
		#region CheckPens field
		/// <summary>
		/// 체크 펜
		/// </summary>
		internal SpCheckPens m_checkPens = null;
		#endregion

		#region LastCheckPenColor field
		/// <summary>
		/// 체크 펜 컬러
		/// </summary>
		internal Color m_lastCheckPenColor = Color.Empty;
		#endregion
		#endregion
		#region AllowSubTotal field
		/// <summary>
		/// 서브 합계
		/// </summary>
		private bool m_allowSubTotal = false;
		#endregion
		#region AllowAccumulateTotal field
		/// <summary>
		/// 누계 합계
		/// </summary>
		private bool m_allowAccumulateTotal = false;
		#endregion

		#region SubTotalPosition field
		/// <summary>
		/// 서브합계 표시 영역
		/// </summary>
		private SubtotalPositionEnum m_subTotalPosition = SubtotalPositionEnum.BelowData;
		#endregion
		private bool m_preventModifiedKeyMove = false;
		private SubtotalPositionEnum m_totalPosition = SubtotalPositionEnum.BelowData;


		// 합계 제외시킬 컬럼의 이름들
		/// <summary>
		/// 합계 계산 대상 열
		/// </summary>
		private string[] m_sumCols = null;

		#region StartEditAction field
		/// <summary>
		/// 셀 입력 모드
		/// </summary>
		private SpCellStartActionEnum startEditAction = SpCellStartActionEnum.Key;
		#endregion

		private int m_styleCount = 0;

		private bool m_bBatchRemoveRow = false;

		/// <summary>
		/// 번호 매김 모드(트리용)
		/// </summary>
		private SpNumberingModeEnum m_numberingMode = SpNumberingModeEnum.ExcludeNode;

		private bool ignoreScrollEvent = false;

		/// <summary>
		/// 합계 저장 클래스 선언
		/// </summary>
		private TotalDataStoreCollection store = null;



		/// <summary>
		/// ESCAPE 키 누를 시 undo 후 입력 모드 진입
		/// </summary>
		private bool m_EscapeRequireInput = false;

		/// <summary>
		/// 셀 강제 선택 테두리 사용
		/// </summary>
		private bool m_UseHighLightBorder = false;


		#endregion

		#region Events
		/// <summary>
		/// 셀 편집 완료 이벤트
		/// </summary>
		public event SpFinishEditEventHandler FinishEdit
		{
			// Subscribers are kept in a private delegate field, so only this class can raise the
			// event.
			add { finishEdit += value; }
			remove { finishEdit -= value; }
		}

		/// <summary>
		/// 셀 이동 이벤트
		/// </summary>
		public event SpCellMoveEventHandler CellMove
		{
			add { cellMove += value; }
			remove { cellMove -= value; }
		}

		/// <summary>
		/// 엑셀 출력 텍스트 지정 이벤트
		/// </summary>
		public event SpCustomExcelDisplayTextEventHandler CustomExcelDisplayText
		{
			add { customExcelDisplayText += value; }
			remove { customExcelDisplayText -= value; }
		}

		/// <summary>
		/// 행 추가 후 이벤트
		/// </summary>
		public event SpAddRowEventHandler AfterAddDataRow
		{
			add { afterAddDataRow += value; }
			remove { afterAddDataRow -= value; }
		}

		/// <summary>
		/// 행 추가 전 이벤트
		/// </summary>
		public event SpAddRowEventHandler BeforeAddDataRow
		{
			add { beforeAddDataRow += value; }
			remove { beforeAddDataRow -= value; }
		}

		/// <summary>
		/// 코드 도움 이벤트
		/// </summary>
		public event SpCodeHelpEventHandler CodeHelp
		{
			add { codeHelp += value; }
			remove { codeHelp -= value; }
		}

		/// <summary>
		/// 열 변경 전 이벤트
		/// </summary>
		public event RangeEventHandler BeforeColChange
		{
			add { beforeColChange += value; }
			remove { beforeColChange -= value; }
		}

		/// <summary>
		/// 행 변경 전 이벤트
		/// </summary>
		public event RangeEventHandler BeforeRowChange
		{
			add { beforeRowChange += value; }
			remove { beforeRowChange -= value; }
		}

		/// <summary>
		/// 열 변경 후 이벤트
		/// </summary>
		public event RangeEventHandler AfterColChange
		{
			add { afterColChange += value; }
			remove { afterColChange -= value; }
		}

		/// <summary>
		/// 행 변경 후 이벤트
		/// </summary>
		public event RangeEventHandler AfterRowChange
		{
			add { afterRowChange += value; }
			remove { afterRowChange -= value; }
		}

		/// <summary>
		/// 셀 클릭 이벤트
		/// </summary>
		public event SpCellClickEventHandler CellClick
		{
			add { cellClick += value; }
			remove { cellClick -= value; }
		}

		/// <summary>
		/// 드롭다운 표시 전 이벤트
		/// </summary>
		public event SpBeforePopupDropDownEventHandler BeforePopupDropDown
		{
			add { beforePopupDropDown += value; }
			remove { beforePopupDropDown -= value; }
		}

		/// <summary>
		/// 드롭다운 완료 이벤트
		/// </summary>
		public event SpDropDownCompletedEventHandler DropDownComplete
		{
			add { dropDownComplete += value; }
			remove { dropDownComplete -= value; }
		}

		/// <summary>
		/// 헤더 클릭 이벤트
		/// </summary>
		public event SpRowColHeaderClickEventHandler HeaderClick
		{
			add { headerClick += value; }
			remove { headerClick -= value; }
		}

		/// <summary>
		/// 체크 상태 변경 이벤트
		/// </summary>
		public event SpCheckedChangedEventHandler ChangedChecked
		{
			add { changedChecked += value; }
			remove { changedChecked -= value; }
		}

		/// <summary>
		/// 더블 클릭 전 이벤트
		/// </summary>
		public event SpBeforeDoubleClickEventHandler BeforeDoubleClick2
		{
			add { beforeDoubleClick2 += value; }
			remove { beforeDoubleClick2 -= value; }
		}
		#endregion

		public SpFlexGridControlBase()
		{
            // DPI is read once per instance; GetWindowDPI returns any non-zero value unchanged, so
            // only the first call creates a Graphics object. 96 is the unscaled Windows display
            // setting; at any other scale the grid switches to GDI text rendering, because GDI+
            // compatible rendering measures text differently from the scaled layout.
            currentDPI = GetWindowDPI(currentDPI);
            if (currentDPI != 96)
            {
                this.UseCompatibleTextRendering = false;
            }

			// The grid starts disabled. Nothing in the constructor enables it again, so another
			// step has to set Enabled before the user can interact with it.
			this.Enabled = false;

			// Styles and settings are applied before the checkbox images are assigned. Neither
			// setup call can rely on m_CheckAllImage or m_UncheckAllImage, because both are still
			// null at this point.
			SetDefaultControlStyle();
			SetDefaultGridSetting();
			SetCultureInfo();

            // These two images draw the checked and unchecked states of the header check-all box.
            m_CheckAllImage =   GridImages.chkbox1_click;
			m_UncheckAllImage = GridImages.chkbox1_normal;
		}

		/// <summary>
		/// Returns the horizontal DPI of this control's display. A non-zero argument is treated as
		/// already known and returned as is. Passing 0 creates a Graphics from the control, which
		/// forces the window handle to be created. Example: at 125% scaling, DpiX is 120, so 120 is
		/// returned.
		/// </summary>
		private int GetWindowDPI(int DPI)
		{
			if (DPI != 0)
			{
				return DPI;
			}
			else
			{
				// The Graphics object is disposed right after DpiX is read, because a handle held
				// longer would leak a GDI resource.
				using (var graph = this.CreateGraphics())
				{
					DPI = (int)graph.DpiX;
				}
				return DPI;
			}
		}

		/// <summary>
		/// Row height is fixed. A new value becomes the default, minimum and maximum together, so
		/// neither the user nor auto-sizing can make rows taller or shorter.
		/// </summary>
		internal int DefaultRowHeight
		{
			get { return _DefaultRowHeight; }
			set
			{
				// The backing field is always updated, even when the grid already has this height.
				// If another piece of code set Rows.DefaultSize directly, the min and max bounds
				// are left unchanged.
				_DefaultRowHeight = value;
				if (Rows.DefaultSize != value)
				{
					// DefaultSize is set before the limits. For example, moving from 22 to 30 sets
					// all three values to 30 in turn.
					Rows.DefaultSize = value;
					Rows.MinSize = value;
					Rows.MaxSize = value;
				}
			}
		}

		#region Styles
		/// <summary>
		/// 그리드 스타일을 설정하는 메소드
		/// </summary>
		/// <param name="styleObject"></param>
		internal void SetStyleObject(Dictionary<string, Color> styleObject)
		{
			// The shared colour table is replaced first, so SetGridColors reads the new values.
			// SpGridColors is static, which means the new colours also reach every grid that is
			// repainted or restyled later.
			SpGridColors.SetStyleObject(styleObject);
			SetGridColors();
		}

		/// <summary>
		/// 구분에 대한 <see cref="CellStyle"/> 속성 변경
		/// </summary>
		internal void SetGridColors()
		{
			// Layout is suspended so the many property changes below cause one layout pass instead
			// of one per change.
			this.SuspendLayout();

			// FlexGrid 전체
			this.ForeColor = SpGridColors.ForeColor;
			this.BackColor = SpGridColors.BackColor;

			// 고정열(Cell)
			base.Styles.Fixed.BackColor = SpGridColors.FixedBackColor;
			base.Styles.Fixed.ForeColor = SpGridColors.FixedForeColor;
			base.Styles.Fixed.Border.Color = SpGridColors.FixedBorderColor;

			// 빈 Cell
			base.Styles.EmptyArea.BackColor = SpGridColors.EmptyAreaBackColor;

			// 일반 Cell
			base.Styles.Normal.BackColor = SpGridColors.NormalBackColor;
			base.Styles.Normal.ForeColor = SpGridColors.NormalForeColor;
			base.Styles.Normal.Border.Color = SpGridColors.NormalBorderColor;

			// Editor
			base.Styles.Editor.BackColor = SpGridColors.EditorBackcolor;
			base.Styles.Editor.ForeColor = SpGridColors.EditorForeColor;
			base.Styles.Editor.Border.Color = SpGridColors.EditorBorderColor;

			// 헤드군 소계 바탕색(레벨0)
			if (SubTotal_00 == null)
				SubTotal_00 = base.Styles.Add("SubTotal_00");
			// Colours are only set when a style object exists. The check guards against Add
			// returning null.
			if (SubTotal_00 != null)
			{
				SubTotal_00.BackColor = SpGridColors.SubTotal00BackColor;
				SubTotal_00.ForeColor = SpGridColors.SubTotal00ForeColor;
			}

			// 헤드군 소계 바탕색(레벨1)
			if (SubTotal_01 == null)
				SubTotal_01 = base.Styles.Add("SubTotal_01");
			if (SubTotal_01 != null)
			{
				SubTotal_01.BackColor = SpGridColors.SubTotal01BackColor;
				SubTotal_01.ForeColor = SpGridColors.SubTotal01ForeColor;
			}

			// 누계 소계 바탕색
			CellStyle style = base.Styles[CellStyleEnum.Subtotal0];
			style.BackColor = SpGridColors.SubTotal10BackColor;
			style.ForeColor = SpGridColors.SubTotal10ForeColor;

			// Matches the SuspendLayout call above. An exception thrown between the two calls
			// would leave layout suspended, because there is no try/finally.
			this.ResumeLayout();
		}
		#endregion
	}
}
