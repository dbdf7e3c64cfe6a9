/*
 * Wraps one C1FlexGrid Column and adds the per-column settings a grid needs for masks, numbers,
 * check boxes, code lists and drop-down popups. Most grid-facing properties read and write
 * straight through to the wrapped Column, so they work only while that Column exists and belongs
 * to the grid. Other settings live in fields on this object. Format, MaskType and the
 * SetFormatMask overloads write Column.Format and Column.EditMask together, and DecimalDigits
 * keeps a lazily built NumberFormatInfo in step. SetDataMap and SetMultiDataMap store key/value
 * lists and switch the editor to List; GetDropDownPopHost later turns them into popup hosts for a
 * row, and Dispose releases the main host it built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Data;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// Exlorer_SPlus의 그리드 컬럼
    /// </summary>
    [Serializable]	
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class SpGridColumn : Component
	{
        /// <summary>
        /// Every pass-through property below goes through Col, so a null here makes them throw;
        /// only MappingName checks for it and gives its own message.
        /// </summary>
        private Column col = null;
        private string mappingname;
        /// <summary>
        /// -1 is the starting value, kept until MaxLength is assigned; the setter stores any int
        /// unchanged.
        /// </summary>
        private int maxLength = -1;
        private bool autoSkip = false;
        private char passwordChar = '*';
        private bool requireInput = false;
        private CharacterCasing characterCasing = CharacterCasing.Normal;
        private bool autoSize = false;
        private bool zeroDisplay = false;
        private string checkboxFormat = "Y;N";
        private bool headerClickable = false;
        private bool isNoteCol = false;
        private string noteSourceCol = string.Empty;
        private string headText = string.Empty;
        private string[] datamapKeys;
        private string[] datamapValues;
        private SpIDropDownPopHost dropdownHost = null;
        private SpCellStartEditModeEnum cellStartEditMode = SpCellStartEditModeEnum.Clear;
        private SpEditorTypeEnum editorType = SpEditorTypeEnum.TextBox;
        private bool isCheckAll = false;
        private bool isHangulCol = false;
        private SpMaskTypeEnum maskType = SpMaskTypeEnum.None;
        private HelpColumn m_helpCol = null;
        /// <summary>
        /// Starts as true, so a new column reports Modified until someone sets it false.
        /// </summary>
        private bool m_modified = true;
        private string m_headText = string.Empty;
        private SpSortPriorityEnum m_sortPriority = SpSortPriorityEnum.Regular;
        private bool m_enterCodeHelp = false;
        private SpBorderSideEnum cellBorderSide = SpBorderSideEnum.All;
        private bool m_isMultiDataMap = false;
        private bool m_useCheckBoxList = false;
        /// <summary>
        /// The check-box list arrays below are filled only by SetCheckBoxList, and only while
        /// m_useCheckBoxList is true.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> m_checkList = null;
        private string[] m_checkListKeys = null;
        private string[] m_checkListValues = null;
        private bool m_OrginAllowEditing = true;
        private string m_customMaskString = string.Empty;
        private int m_originWidth = 0;
        private bool m_ExcelConvertVisible = true;
        private Color m_fixedColBackColor = Color.FromArgb(244, 244, 244);
        private bool m_useToolTip = false;
        private bool m_ShowAlwaysToolTips = false;
        private string buttonText = string.Empty;
        private bool m_useCodeHelpDoubleClick = true;
        private bool m_useHeaderClickCheckAll = true;
        private bool m_useMouseChecked = false;
        private bool m_usePluseKeyZeroInput = false;
        private int decimalDigits = 0;
        /// <summary>
        /// Default total digit count for numeric columns; only NumberDigits and SetFormatMask(int,
        /// int) change it.
        /// </summary>
        private int numberDigits = 23;
        /// <summary>
        /// Created on first read of NumberFormatInfoObject, not in the constructor, so it copies
        /// the culture in effect at that first use.
        /// </summary>
        private System.Globalization.NumberFormatInfo numberFormatInfoObject = null;
        private SpInputModeEnum m_inputMode = SpInputModeEnum.None;
        private bool m_usePasswordChar = false;
        private char m_passwordChar = '*';
        private bool m_FulFillData = false;
        private char[] m_inputAllowChar = null;
        private bool m_editSkip = false;
        private bool m_removeDecimalZeros = false;
        private bool m_isCheckBoxImageDrawing = true;
        /// <summary>
        /// The defaults span the whole decimal range, so no bound applies until MinValue or
        /// MaxValue is set.
        /// </summary>
        private decimal minValue = decimal.MinValue;
        private decimal maxValue = decimal.MaxValue;
        private bool m_UseTextAutoWidth = false;
        private System.Drawing.Image m_Cell_Image = null;
        /// <summary>
        /// Names the column a data map applies to; SetDataMap fills it with this column's Name
        /// unless the applyColumn overload replaces it.
        /// </summary>
        internal string dataMapApplyColumn = string.Empty;
        private SpListDisplayModeEnum m_listDisplayMode = SpListDisplayModeEnum.Text;
        /// <summary>
        /// Holds the maps from SetMultiDataMap; when a single data map was set first, it sits at
        /// index 0 and the given maps follow it.
        /// </summary>
        private SpDataMaps[] _mapsArray;
        /// <summary>
        /// Becomes true once GetDropDownPopHost has built _mainHost and _hostList, so later calls
        /// reuse them instead of building new hosts.
        /// </summary>
        private bool flag = false;
        private DropDownPopHost _mainHost = null;
        /// <summary>
        /// One host per entry of _mapsArray, with the same indexes, so a map index found by row
        /// lookup picks its host directly.
        /// </summary>
        private SpIDropDownPopHost[] _hostList = null;
        /// <summary>
        /// Rounding settings kept for other types in this assembly; SetRfgMode and SetSumRfgMode
        /// are the public way to change them.
        /// </summary>
        internal SpRfgEnum rfgMode = SpRfgEnum.Default;
        internal uint rfgScale = 0u;
        internal SpSumCalcOptionsEnum sumOpt = SpSumCalcOptionsEnum.Default;
        internal SpRfgEnum sumRfgMode = SpRfgEnum.Default;
        internal uint sumRfgScale = 0u;

        /// <summary>
        /// 해당하는 그리드 컬럼을 생성합니다.
        /// 다른 그리드에서 이 컬럼을 사용할 경우에는 재설정이 필요합니다.
        /// </summary>
        /// <param name="col"></param>
        public SpGridColumn(Column col)
        {
            // The same Column instance is kept, not a copy, so changes made through this wrapper
            // show in the grid and the reverse.
            this.col = col;
        }

        /// <summary>
        /// Gates SetCheckBoxList: with this false, that method still checks the array lengths but
        /// stores nothing.
        /// </summary>
        public bool UseCheckBoxList
        {
            get { return this.m_useCheckBoxList; }
            set { this.m_useCheckBoxList = value; }
        }

        /// <summary>
        /// 내부에서 사용하는 컬럼 객체
        /// </summary>
		internal Column Col
		{
			get {return this.col;}
        }

        /// <summary>
        /// 사용자가 이 열을 새 위치에 끌어 놓을 수 있는지 여부
        /// </summary>
        public bool AllowDragging
        {
            get { return Col.AllowDragging; }
            set { Col.AllowDragging = value; }
        }

        internal bool OrginAllowEditing
        {
            get { return m_OrginAllowEditing; }
            set { m_OrginAllowEditing = value; }
        }

        /// <summary>
        /// 셀 편집 여부
        /// </summary>
        public bool AllowEditing
		{
			get {return Col.AllowEditing;}
			set {Col.AllowEditing = value;}
        }

        /// <summary>
        /// 인접한 열과 병합
        /// </summary>
        public bool AllowMerging
        {
            get { return Col.AllowMerging; }
            set { Col.AllowMerging = value; }
        }

        /// <summary>
        /// 사용자가 열 크기를 조절할 수 있는지 여부
        /// </summary>
        public bool AllowResizing
        {
            get { return Col.AllowResizing; }
            set { Col.AllowResizing = value; }
        }

        /// <summary>
        /// 사용자가 제목 셀 클릭으로 열을 정렬할 수 있는지 여부
        /// </summary>
        public bool AllowSorting
		{
			get {return Col.AllowSorting;}
			set {Col.AllowSorting = value;}
        }

        /// <summary>
        /// 셀의 시각적 표시
        /// </summary>
        public string Caption
		{
			get {return Col.Caption;}
			set {Col.Caption = value;}
        }

        /// <summary>
        /// 선택할 수 있는 목록
        /// </summary>
        public string ComboList
        {
            get { return Col.ComboList; }
            set { Col.ComboList = value; }
        }

        /// <summary>
        /// ComboList로 사용할 데이터맵
        /// </summary>
        public System.Collections.IDictionary DataMap
        {
            get { return Col.DataMap; }
            set { Col.DataMap = value; }
        }

        /// <summary>
        /// DataTable 행의 인덱스
        /// </summary>
		public int DataIndex
		{
			get {return Col.DataIndex;}
        }

        /// <summary>
        /// 셀의 값이 보유한 데이터 형식
        /// </summary>
        public Type DataType
        {
            get { return Col.DataType;}
            set { Col.DataType = value; }
        }

        /// <summary>
        /// DropDown 또는 버튼 컨트롤
        /// </summary>
        public Control Editor
        {
            get { return Col.Editor; }
            set { Col.Editor = value; }
        }

        /// <summary>
        /// 셀 포맷이나 출력시에 사용되는 문자열
        /// SuperPlus에서는 Format속성은 사용자에게 보여지는 값이고,
        /// 실제 값은 EditMask로 정의한다.
        /// </summary>
        internal string EditMask
        {
            get { return Col.EditMask; }
            set { Col.EditMask = value; }
        }

        /// <summary>
        /// 열에 대한 출력 형태를 설정하거나 가져옴
        /// 셀 포맷이나 출력시에 사용되는 문자열
        /// SuperPlus에서는 Format속성은 사용자에게 보여지는 값이고,
        /// 실제 값은 EditMask로 정의한다.
        /// </summary>
        public string Format
        {
            get { return Col.Format; }
            // Assigning Format goes through SetFormatMask(string), which also overwrites EditMask
            // with the same string.
            set { SetFormatMask(value); }
        }

        public string CustomMask
        {
            get { return m_customMaskString; }
            set { m_customMaskString = value; }
        }

        /// <summary>
        /// 열의 내부에 있는 픽쳐 또는 아이콘의 정렬 방법을 결정합니다.
        /// </summary>
        public ImageAlignEnum ImageAlign
        {
            get { return Col.ImageAlign; }
            set { Col.ImageAlign = value; }
        }

        /// <summary>
        /// ImageAlign이 왼쪽이나 오른쪽으로 설정된 경우 그림과 열의 텍스트가 모두 표시되는지 여부
        /// </summary>
        public bool ImageAndText
        {
            get { return Col.ImageAndText; }
            set { Col.ImageAndText = value; }
        }

        /// <summary>
        /// 열의 인덱스
        /// Column.SafeIndex와 동일한 값을 갖는다.
        /// </summary>
		public int Index
		{
			get {return Col.Index;}
        }

        /// <summary>
        /// 열의 왼쪽 위치 X 좌표
        /// </summary>
		public int Left
		{
			get {return Col.Left;}
        }
        /// <summary>
        /// 열의 이름
        /// </summary>
        public string Name
        {
            get { return Col.Name; }
            set { Col.Name = value; }
        }

        /// <summary>
        /// 열의 오른쪽 위치 X 좌표
        /// </summary>
		public int Right
		{
			get {return Col.Right;}
        }

        /// <summary>
        /// 열의 인덱스
        /// Column.Index와 동일한 값을 갖는다.
        /// </summary>
		public int SafeIndex
		{
			get {return Col.SafeIndex;}
        }

        /// <summary>
        /// 열의 선택 여부
        /// </summary>
        public bool Selected
        {
            get	{ return Col.Selected; }
            set	{ Col.Selected = value; }
        }

        /// <summary>
        /// 열의 적용된 정렬형태를 참조합니다.
        /// </summary>
        public SortFlags Sort
		{
			get {return Col.Sort;}
			set {Col.Sort = value;}
        }

        /// <summary>
        /// 열의 정렬 우선 순위를 표시
        /// </summary>
        public SpSortPriorityEnum SortPriority
        {
            set { m_sortPriority = value; }
            get { return m_sortPriority; }
        }
        

        /// <summary>
        /// 셀의 안쪽에 있는 텍스트에 사용할 가로 정렬
        /// </summary>
        public TextAlignEnum TextAlign
        {
            get { return Col.TextAlign; }
            set { Col.TextAlign = value; }
        }
        /// <summary>
        /// 고정의 안쪽에 있는 텍스트에 사용할 가로 정렬
        /// </summary>
        public TextAlignEnum TextAlignFixed
        {
            get { return Col.TextAlignFixed; }
            set { Col.TextAlignFixed = value; }
        }

        /// <summary>
        /// Only the Width setter records this; SetWidth changes Col.Width without touching it.
        /// </summary>
        internal int OriginWidth
        {
            get { return m_originWidth; }
            set { m_originWidth = value; }
        }

        /// <summary>
        /// 열 넓이
        /// </summary>
		public int Width
		{
			get {return Col.Width;}
			set 
			{
				// OriginWidth is stored before the grid width changes, so it keeps the width asked
				// for even if Col.Width is later adjusted.
				OriginWidth = value;
				Col.Width = value;
			}
        }
        /// <summary>
        /// 열 넓이
        /// 일반적으로 너비를 설정하려고 한다면 Width속성을 통해서 실행해야
        /// 그리드의 컬럼리스트에 있는 너비정보와 넓이 조정에 따른 컬럼너비 정보가 일치한다.
        /// </summary>
        /// <param name="w"></param>
        internal void SetWidth(int w)
        {
            // Leaves OriginWidth alone, so after this call Width and OriginWidth can differ.
            Col.Width = w;
        }

        /// <summary>
        /// 지정된 스타일 또는 Column.Style 속성에 지정된 스타일을 가진 열의 셀의 표시 전용 너비
        /// </summary>
		public int WidthDisplay
		{
			get {return Col.WidthDisplay;}
			set {Col.WidthDisplay = value;}
        }

        /// <summary>
        /// 스트링 값이 할당된 셀
        /// </summary>
        public object UserData
        {
            get { return Col.UserData; }
            set { Col.UserData = value; }
        }

        /// <summary>
        /// 셀의 보이기 유무를 설정하거나 값을 리턴한다.
        /// </summary>
		public bool Visible
		{
			get {return Col.Visible;}
			set
			{
				Col.Visible = value;
			}
        }

        /// <summary>
        /// Excel 변환 시 포함 여부
        /// </summary>
        public bool ExcelConvertVisible
        {
            get { return this.m_ExcelConvertVisible; }
            set { this.m_ExcelConvertVisible = value; }
        }


        /// <summary>
        /// 컬럼의 rowIndex 번째의 행에 있는 셀의 참조
        /// </summary>
        public object this[int rowIndex]
        {
            // Reads and writes the cell value at rowIndex in this column through the Column
            // indexer.
            get { return Col[rowIndex]; }
            set { Col[rowIndex] = value; }
        }

        public CellStyle Style
        {
            get { return Col.Style; }
            set { Col.Style = value; }
        }
         
        /// <summary>
        /// Read-only view of Column.StyleDisplay; there is no setter here.
        /// </summary>
        public CellStyle DisplayStyle
        {
            get { return Col.StyleDisplay; }
        }

        /// <summary>
        /// 체크박스의 Text 를 의미 합니다..
        /// Col.Caption 과는 별개로 독립적입니다..
        /// </summary>
        public string HeadText
        {
            get
            {
                // For a check-box column the header text is kept apart from Caption; for any other
                // editor type it is simply Caption.
                if( this.HasCheckBox == true )
                    return this.headText;
                else
                    return this.Col.Caption;
            }
            set
            {
                // Assignments are dropped unless EditorType is CheckBox, so set EditorType first
                // and HeadText second.
                if( this.HasCheckBox == true )
                    this.headText = value;
            }
        }

        public Color FixedColBackColor
        {
            get { return this.m_fixedColBackColor; }
            set { this.m_fixedColBackColor = value; }
        }

        public bool UseToolTip
        {
            get { return this.m_useToolTip; }
            set { this.m_useToolTip = value; }
        }

        public bool ShowAlwaysToolTips
        {
            get { return this.m_ShowAlwaysToolTips; }
            set { this.m_ShowAlwaysToolTips = value; }
        }

        /// <summary>
        /// 버튼의 Text 를 설정/가져오기
        /// </summary>
        public string ButtonText
        {
            get { return this.buttonText; }
            set { this.buttonText = value; }
        }

        public bool UseCodeHelpDoubleClick
        {
            get { return this.m_useCodeHelpDoubleClick; }
            set { this.m_useCodeHelpDoubleClick = value; }
        }

        public bool UseHeaderClickCheckAll
        {
            get { return this.m_useHeaderClickCheckAll; }
            set { this.m_useHeaderClickCheckAll = value; }
        }

        /// <summary>
        /// Editor Type(TextBox, List, CheckBox, Button, Customed, None 등)
        /// </summary>
        public SpEditorTypeEnum EditorType
        {
            get { return editorType; }
            set { this.editorType = value; }
        }

        /// <summary>
        /// 엔터키로 코드도움창을 연다
        /// </summary>
        public bool EnterKeyCodeHelp
        {
            get { return this.m_enterCodeHelp; }
            set { this.m_enterCodeHelp = value; }
        }

        /// <summary>
        /// 마우스로 체크 해야만 체크 되도록.
        /// </summary>
        public bool UseOnlyMouseChecked
        {
            get { return this.m_useMouseChecked; }
            set { this.m_useMouseChecked = value; }
        }

        /// <summary>
        /// 숫자열에서 '+'키를 누르면 0값이 들어갑니다
        /// (기본 : false)
        /// </summary>
        public bool UsePlusKeyZeroInput
        {
            get 
            { 
                return this.m_usePluseKeyZeroInput; 
            }
            set 
            {
                this.m_usePluseKeyZeroInput = value;
            }
        }

        public SpMaskTypeEnum MaskType
        {
            get
            {
                return maskType;
            }

            set
            {
                // Assigning the current value does nothing, so setting the same mask type again
                // does not reapply Format or EditMask.
                if (this.maskType != value)
                {
                    // Values outside the enum, such as one made by casting an arbitrary int, are
                    // rejected before any state changes.
                    if (false == Enum.IsDefined(typeof(SpMaskTypeEnum), value))
                        throw new System.NotSupportedException("정의되지 않은 열거형입니다.");

                    this.maskType = value;

                    // Custom leaves Format and EditMask as they are. None and Currency reach
                    // SetFormatMask but match no case there, so they also leave Format unchanged.
                    if (this.maskType != SpMaskTypeEnum.Custom)
                        SetFormatMask(value);
                }
            }
        }
        internal System.Globalization.NumberFormatInfo NumberFormatInfoObject
        {
            get
            {
                // The first read builds the object from the current culture; later reads return
                // the same instance.
                if (this.numberFormatInfoObject == null)
                    this.CreateAndInitNumberFormatInfo();

                return this.numberFormatInfoObject;
            }
        }

        private void CreateAndInitNumberFormatInfo()
        {
            // A separate NumberFormatInfo is filled field by field, so setting NumberDecimalDigits
            // here leaves the culture's own object unchanged.
            this.numberFormatInfoObject = new System.Globalization.NumberFormatInfo();
            System.Globalization.NumberFormatInfo temp = new System.Globalization.NumberFormatInfo();
            // This replaces the instance created on the line above; only the culture's values are
            // read from it.
            temp = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

            // Reads the decimalDigits field through the property getter, which does not touch
            // numberFormatInfoObject, so building the object cannot recurse.
            this.numberFormatInfoObject.NumberDecimalDigits = DecimalDigits;
            this.numberFormatInfoObject.NumberDecimalSeparator = temp.NumberDecimalSeparator;
            this.numberFormatInfoObject.NumberGroupSeparator = temp.NumberGroupSeparator;
            // Group sizes are taken from the culture's currency setting.
            this.numberFormatInfoObject.NumberGroupSizes = temp.CurrencyGroupSizes;
            this.numberFormatInfoObject.CurrencyNegativePattern = temp.CurrencyNegativePattern;
            this.numberFormatInfoObject.CurrencyPositivePattern = temp.CurrencyPositivePattern;
            // An empty currency symbol means currency-style formatting with this object prints the
            // number without a symbol.
            this.numberFormatInfoObject.CurrencySymbol = string.Empty;
        }


        internal virtual int GetDecimalDigits()
        {
            // Returns the digits stored in the NumberFormatInfo object, which the DecimalDigits
            // setter keeps equal to the decimalDigits field.
            return this.NumberFormatInfoObject.NumberDecimalDigits;
        }
        internal virtual int GetNumberDigits()
        {
            return numberDigits;
        }

        internal virtual string GetDecimalSeperator()
        {
            return GetDecimalSeperator(this.NumberFormatInfoObject);
        }

        internal virtual string GetDecimalSeperator(System.Globalization.NumberFormatInfo info)
        {
            // This returns the number separator, which CreateAndInitNumberFormatInfo copies from
            // the current culture.
            return info.NumberDecimalSeparator;
        }
        public int DecimalDigits
        {
            get
            {
                return decimalDigits;
            }
            set
            {
                this.decimalDigits = value;
                // If the object does not exist yet, this read builds it with the new value already
                // in place and then sets it again.
                this.NumberFormatInfoObject.NumberDecimalDigits = DecimalDigits;
            }
        }
        public int NumberDigits
        {
            get
            {
                return numberDigits;
            }
            set
            {
                this.numberDigits = value;
            }
        }


        public virtual string GetFormatMask()
        {
            // Any mask type other than None returns Format, including Currency and Custom; None
            // returns null even if Format holds a string.
            if (MaskType != SpMaskTypeEnum.None)
                return Format;

            return null;
        }
        /// <summary>
        /// This sets the mask type field directly, bypassing the MaskType setter, so Format and
        /// EditMask are not touched. The decimal digits are set through DecimalDigits, so
        /// NumberFormatInfoObject stays in step with them.
        /// </summary>
        public virtual void SetFormatMask(int numberDigits, int decimalDigits)
        {
            // Only the field changes, so HasNumberCol turns true without Format or EditMask being
            // touched.
            this.maskType = SpMaskTypeEnum.Currency;
            this.numberDigits = numberDigits;
            this.DecimalDigits = decimalDigits;
        }
        public virtual void SetFormatMask(SpMaskTypeEnum maskType)
        {
            // Each case assigns Format first, which writes both Format and EditMask, then sets
            // EditMask again. Any other mask type changes nothing.
            switch (maskType)
            {
                case SpMaskTypeEnum.BusinessNo: // 사업자번호
                    Format = "###-##-#####";
                    EditMask = "###-##-#####";
                    break;
                case SpMaskTypeEnum.CorporationNo: // 법인번호
                    Format = "######-#######";
                    EditMask = "######-#######";
                    break;
                case SpMaskTypeEnum.ResidentNo:
                    Format = "######-#######"; // 주민번호
                    EditMask = "######-#######";
                    break;
                case SpMaskTypeEnum.FullDate:
                    Format = "####-##-##"; // 일자
                    EditMask = "####-##-##";
                    break;
                case SpMaskTypeEnum.ShortDate:
                    Format = "####-##"; // 월자
                    EditMask = "####-##";
                    break;
                case SpMaskTypeEnum.MiddleDate:
                    // Here the second assignment matters: Format writes "0#-##" to both, then
                    // EditMask is reset, leaving Format "0#-##" and EditMask "##-##".
                    Format = "0#-##"; // 일자
                    EditMask = "##-##";
                    break;
            }
        }
        public virtual void SetFormatMask(string maskstring)
        {
            // Both values get the same string, so the display format and the edit mask match after
            // this call.
            Col.Format = maskstring;
            Col.EditMask = maskstring;
        }

        /// <summary>
        /// 컬럼의 전체 선택이 되었는지 유뮤를 설정합니다.
        /// </summary>
        public bool IsCheckAll
        {
            get
            {
                // The stored flag is reported only for check-box columns; any other editor type
                // reads false whatever was stored.
                if (this.HasCheckBox == true)
                    return this.isCheckAll;

                return false;
            }
            
            internal set
            {
                this.isCheckAll = value;
            }
        }

        /// <summary>
        /// 컬럼 수정 여부를 설정합니다.
        /// </summary>
        public bool Modified
        {
            get
            {
                return this.m_modified;
            }
            set
            {
                this.m_modified = value;
            }
        }

        /// <summary>
        /// 입력 필수값 여부를 설정합니다.
        /// </summary>
        public bool RequireInput
        {
            get
            {
                return this.requireInput;
            }
            set
            {
                this.requireInput = value;
            }
        }

        /// <summary>
        /// 입력 모드
        /// </summary>
        public SpInputModeEnum InputMode
        {
            get
            {
                return this.m_inputMode;
            }
            set
            {
                this.m_inputMode = value;
            }
        }

        /// <summary>
        /// 비밀번호 사용 여부
        /// </summary>
        public bool UsePasswordChar
        {
            get
            {
                return this.m_usePasswordChar;
            }
            set
            {
                this.m_usePasswordChar = value;
            }
        }

        /// <summary>
        /// 비밀번호에 사용할 문자 설정
        /// </summary>
        public char PasswordChar
        {
            get
            {
                return this.m_passwordChar;
            }
            set
            {
                this.m_passwordChar = value;
            }
        }

        /// <summary>
        /// Grid내에서 Enter키가 입력될 경우 기존 값이 존재하는 Column의 값을 기본 값으로 설정할
        /// 지의 여부 설정
        /// </summary>
        public bool FulFillData
        {
            get
            {
                return this.m_FulFillData;
            }
            set
            {
                this.m_FulFillData = value;
            }
        }

        /// <summary>
        /// HasAllowInputChar tests only for null, so an empty array still counts as set.
        /// </summary>
        public char[] InputAllowChar
        {
            get
            {
                return this.m_inputAllowChar;
            }

			set
			{
				this.m_inputAllowChar = value;
			}
		}
		public string NoteSourceCol
        {
            get
            {
                return this.noteSourceCol;
            }
            set
            {
                this.noteSourceCol = value;
            }
        }
        public string MappingName
        {
            get
            {
                // Gives a clearer message than the plain null dereference Col would cause, but
                // only for this property.
                if (col == null)
                    throw new System.NullReferenceException("그리드 컬럼정보는 반드시 설정되어야 합니다.");

                return Col.Name;
            }
        }
        public void Move(int newIndex)
        {
            Col.Move(newIndex);
        }

        public string CheckBoxFormat
        {
            get { return this.checkboxFormat; }
            set
            {
                if (this.checkboxFormat != value)
                    this.checkboxFormat = value;
            }
        }
        public int MaxLength
		{
			get {return this.maxLength;}
			set
			{
				if (this.maxLength != value)
					this.maxLength = value;
			}
		}
		public bool AutoSkip
		{
			get {return autoSkip;}
			set
			{
				if (autoSkip != value)
					autoSkip = value;
			}
        }

        public bool EditSkip
        {
            get { return this.m_editSkip; }
            set { this.m_editSkip = value; }
        }

        public bool AutoSize
        {
            get
            {
                return this.autoSize;
            }
            set
            {
                if (this.autoSize != value)
                    this.autoSize = value;
            }
        }
        public bool ZeroDisplay
        {
            get { return this.zeroDisplay; }
            set
            {
                if (this.zeroDisplay != value)
                    this.zeroDisplay = value;
            }
        }

        /// <summary>
        /// 소수점 뒤에 0 삭제
        /// DecimalDigits만큼 뒤에 0자를 삭제합니다.
        /// 값 예) 123.1200 -> 123.12, 456.000 -> 456
        /// </summary>
        public bool RemoveDecimalZeros
        {
            get { return this.m_removeDecimalZeros; }
            set { this.m_removeDecimalZeros = value; }
        }

        public bool HeaderClickable
        {
            get { return this.headerClickable; }
            set
            {
                if (this.headerClickable != value)
                    this.headerClickable = value;
            }
        }
        public bool IsNoteCol
        {
            get { return this.isNoteCol; }
            set
            {
                if (this.isNoteCol != value)
                    this.isNoteCol = value;
            }
        }

        public bool HasHangulCol
        {
            get { return this.isHangulCol; }
            set { this.isHangulCol = value; }
        }

        public bool HasFormatCol
        {
            get
            {
                // True for the five fixed-pattern masks and Custom; Currency and None give false.
                return (this.MaskType == SpMaskTypeEnum.BusinessNo)
                    || (this.MaskType == SpMaskTypeEnum.CorporationNo)
                    || (this.MaskType == SpMaskTypeEnum.Custom)
                    || (this.MaskType == SpMaskTypeEnum.FullDate)
                    || (this.MaskType == SpMaskTypeEnum.ResidentNo)
                    || (this.MaskType == SpMaskTypeEnum.ShortDate) || (this.MaskType == SpMaskTypeEnum.MiddleDate);
            }
        }

        /// <summary>
        /// 입력 허가 문자, 허가하지 않을 문자 등이 설정되어 있는지를 확인
        /// </summary>
        public bool HasAllowInputChar
        {
            get { return this.m_inputAllowChar != null; }
        }

        public bool HasDateCol
        {
            get
            {
                // 주민번호는 포함하지 않는다.
                return (this.MaskType == SpMaskTypeEnum.FullDate)
                    || (this.MaskType == SpMaskTypeEnum.ShortDate) || (this.MaskType == SpMaskTypeEnum.MiddleDate);
            }
        }
        public bool HasNumberCol
        {
            get { return this.MaskType == SpMaskTypeEnum.Currency; }
        }
        /// <summary>
        /// True once HelpCol has been assigned a non-null HelpColumn.
        /// </summary>
        public bool HasCodeHelp
        {
            get { return this.m_helpCol != null; }
        }

        public bool IsCheckBoxImageDrawing
        {
            get { return this.m_isCheckBoxImageDrawing; }
            set { this.m_isCheckBoxImageDrawing = value; }
        }

        /// <summary>
        /// This and the two properties below depend only on EditorType, so SetDataMap or
        /// SetMultiDataMap, which set it to List, turn HasCheckBox false.
        /// </summary>
        public bool HasButton
        {
            get { return this.EditorType == SpEditorTypeEnum.Button; }
        }
        public bool HasCheckBox
        {
            get { return this.editorType == SpEditorTypeEnum.CheckBox; }
        }

        public bool HasDataMap
        {
            get { return this.editorType == SpEditorTypeEnum.List; }
        }
        /// <summary>
        /// 컨트롤의 최소값을 설정/가져오기
        /// </summary>
        public decimal MinValue
        {
            get
            {
                return this.minValue;
            }
            set
            {
                this.minValue = value;
            }
        }

        /// <summary>
        /// 컨트롤의 최대값을 설정/가져오기
        /// </summary>
        public decimal MaxValue
        {
            get
            {
                return this.maxValue;
            }
            set
            {
                this.maxValue = value;
            }

        }

        internal HelpColumn HelpCol
        {
            get { return this.m_helpCol; }
            set { this.m_helpCol = value; }
        }

        /// <summary>
        /// 맵 리스트 상자를 설정합니다.
        /// List 타입에서 사용됩니다.
        /// </summary>
        public SpIDropDownPopHost DropDownPopHost
        {
            get { return this.dropdownHost; }
            set
            {
                SpIDropDownPopHost temp = value;
                
                // A null host is refused with an exception, so once this property has been
                // assigned it never holds null.
                if (temp != null)
                    this.dropdownHost = value;
                else
                    throw new System.NotImplementedException("Not Implemented IDorpDownHost Exception");
            }
        }

        /// <summary>
        /// 셀에 커서 진입시 편집 자동실행
        /// </summary>
        public SpCellStartEditModeEnum CellStartEditMode
        {
            get { return this.cellStartEditMode; }
            set { this.cellStartEditMode = value; }
        }

        /// <summary>
        /// 셀의 경계 표시
        /// </summary>
        public SpBorderSideEnum BorderSide
        {
            get { return this.cellBorderSide; }
            set { this.cellBorderSide = value; }
        }

        /// <summary>
        /// ExpansionNamesControl의 목록박스의 항목 선택시 텍스트 길이에 맞게
        /// 필드를 확장후 항목 데이타 바인딩하도록 설정하는 속성
        /// </summary>
        public bool UseTextAutoWidth
        {
            get { return this.m_UseTextAutoWidth; }
            set { m_UseTextAutoWidth = value; }
        }


        /// <summary>
        /// 이미지 삽입
        /// </summary>
        public System.Drawing.Image Cell_Image
        {
            get { return this.m_Cell_Image; }
            set { this.m_Cell_Image = value; }
        }

        protected override void Dispose(bool disposing)
        {
            // The main host's child controls are cleared before it is disposed, and the field is
            // nulled so a second Dispose skips it.
            if (this._mainHost != null)
            {
                this._mainHost.Controls.Clear();
                this._mainHost.Dispose();
                this._mainHost = null;
            }
            if (this._hostList != null)
            {
                // Entries in _hostList are set to null here; the array itself is kept.
                for (int i = 0; i < this._hostList.Length; i++)
                {
                    this._hostList[i] = null;
                }
            }

            // Called last so the Component base runs its own disposal after the hosts are
            // released. This cleanup runs whether disposing is true or false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 체크상태에 따라서 반환되는 문자열
        /// </summary>
        public string GetCheckedString(CheckEnum checkEnum)
        {
            // Splits the column's Format, not the CheckBoxFormat field. With Format "Y;N", Checked
            // gives "Y" and Unchecked gives "N".
            if (this.HasCheckBox == true)
            {
                // 포맷형식이 "Value1; Value2"형식
                string format = this.Format;
                string[] strValue = format.Split(';');

                // Exactly two parts are required; a Format such as "Y" or "A;B;C" gives null, as
                // does any CheckEnum value other than Checked or Unchecked.
                if (strValue != null && strValue.Length == 2)
                {
                    if (checkEnum == CheckEnum.Checked)
                        return strValue[0].Trim();
                    else if (checkEnum == CheckEnum.Unchecked)
                        return strValue[1].Trim();
                }
            }

            return null;
        }

        /// <summary>
        /// 체크박스 상태에 따른 문자열 설정
        /// (keys는 True상태, values 는 False 상태를 설정한다.)
        /// </summary>
        /// <param name="keys">실제 데이타 집합. </param>
        /// <param name="values">실제 출력될 집합. </param>
        public void SetCheckBoxList(string[] keys, string[] values)
        {
            // The length check runs before the UseCheckBoxList test, so mismatched arrays throw
            // even when nothing would be stored. A null array fails here on Length.
            if (!(keys.Length == values.Length))
                throw new System.Exception("키와 값의 길이가 틀립니다.");

            if (this.m_useCheckBoxList)
            {
                this.m_checkListKeys = keys;
                this.m_checkListValues = values;
            }
        }

        /// <summary>
        /// MapList Control 셋팅
        /// </summary>
        /// <param name="source"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetDataMap(DataTable source, string key, string value)
        {
            // A null table or a missing key or value column makes the call do nothing; no
            // exception is thrown.
            if (source != null && source.Columns.Contains(key) && source.Columns.Contains(value))
            {
                // Arrays are sized to the row count, so an empty table produces empty arrays and
                // an empty map.
                this.datamapKeys = new string[source.Rows.Count];
                this.datamapValues = new string[source.Rows.Count];

                for (int i = 0; i < source.Rows.Count; i++)
                {
                    this.datamapKeys[i] = source.Rows[i][key].ToString();
                    this.datamapValues[i] = source.Rows[i][value].ToString();
                }

                // Passes on to the array overload, which again stores the arrays, switches the
                // editor to List and uses Text display mode.
                this.SetDataMap(this.datamapKeys, this.datamapValues);
			}
		}

        /// <summary>
        /// MapList Control 소스 설정
        /// </summary>
        /// <param name="keyData">콤보상자 코드</param>
        /// <param name="valueData">콤보상자 데이터</param>
        public void SetDataMap(string[] keyData, string[] valueData)
        {
            SetDataMap(keyData, valueData, SpListDisplayModeEnum.Text);
        }
        public void SetDataMap(string[] keyData, string[] valueData, SpListDisplayModeEnum listDisplayMode)
        {
            // Null arrays or arrays of different lengths are ignored silently, leaving the old map
            // and editor type in place.
            if (keyData != null && valueData != null && keyData.Length == valueData.Length)
            {
                this.datamapKeys = keyData;
                this.datamapValues = valueData;
                this.editorType = SpEditorTypeEnum.List;
                this.m_listDisplayMode = listDisplayMode;
                // The map is tied to this column's current Name; the applyColumn overload replaces
                // it after this runs.
                this.dataMapApplyColumn = Name;
            }
        }
        public void SetDataMap(string[] keyData, string[] valueData, string applyColumn)
        {
            SetDataMap(keyData, valueData);
            // Runs even if the inner call ignored the arrays, so the apply column can change while
            // the map stays the same.
            this.dataMapApplyColumn = applyColumn;
        }

        public void SetMultiDataMap(SpDataMaps[] maps)
        {
            this.m_listDisplayMode = SpListDisplayModeEnum.Text;
            this.SetMultiDataMap(maps, this.m_listDisplayMode);
        }
        public void SetMultiDataMap(SpDataMaps[] maps, SpListDisplayModeEnum listDisplayMode)
        {
            // maps must not be null, since its Length is read first; this array is replaced below
            // when a single map already exists.
            this._mapsArray = new SpDataMaps[maps.Length];
            if (this.datamapKeys != null && this.datamapValues != null)
            {
                // One extra slot for the earlier single map: with two maps given and SetDataMap
                // called before, the array has three entries, and maps[0] lands at index 1.
                this._mapsArray = new SpDataMaps[maps.Length + 1];
                for (int i = 0; i < this._mapsArray.Length; i++)
                {
                    if (i == 0)
                    {
                        // The single map's key and value arrays become entry 0, which is also
                        // where GetDropDownPopHost builds its main host from.
                        this._mapsArray[i] = new SpDataMaps(datamapKeys, datamapValues);
                    }
                    else
                    {
                        this._mapsArray[i] = maps[i - 1];
                    }
                    
                }
            }
            else
            {
                // With no earlier single map the given maps are copied one to one, keeping their
                // order.
                for (int i = 0; i < this._mapsArray.Length; i++)
                {
                    this._mapsArray[i] = maps[i];
                }
            }

            // Marks the column so GetDropDownPopHost takes the per-row path, and sets the editor
            // to List as SetDataMap does.
            this.m_isMultiDataMap = true;
            this.m_listDisplayMode = listDisplayMode;
            this.editorType = SpEditorTypeEnum.List;
        }

        internal SpListDisplayModeEnum ListDisplayMode
        {
            get { return this.m_listDisplayMode; }
        }
       
        internal SpIDropDownPopHost GetDropDownPopHost(SpFlexGridControlBase grid, int rowIndex, object data)
        {
            // In multi-map mode the host returned depends on which map lists rowIndex; otherwise
            // one shared host serves every row.
            if (this.m_isMultiDataMap)
            {
                // Hosts are built only on the first call that finds _mapsArray set; later calls
                // reuse them because flag stays true.
                if (!this.flag && this._mapsArray != null)
                {
                    //DropDownPopHost 만들기
                    this._mainHost = new DropDownPopHost(grid);
                    // The main host and _hostList[0] are both filled from map 0 but are separate
                    // instances.
                    this._mainHost.SetSource(this._mapsArray[0].Keys, this._mapsArray[0].Values);

                    this._hostList = new SpIDropDownPopHost[this._mapsArray.Length];
                    for (int i = 0; i < this._mapsArray.Length; i++)
                    {
                        this._hostList[i] = new DropDownPopHost(grid);
                        this._hostList[i].SetSource(this._mapsArray[i].Keys, this._mapsArray[i].Values);
                    }
                    this.flag = true;
                }

                if (this.dropdownHost == null)
                {
                    this.dropdownHost = new DropDownPopHost(grid);
                }

                // If _mapsArray is null this block is skipped and the method returns the plain
                // dropdownHost with Col set.
                if (this.m_isMultiDataMap && this._mapsArray != null)
                {
                    int index = 0;
                    bool find = false;
                    // The break leaves only the inner loop, so if a row is listed in several maps
                    // the highest map index wins. Example: row 5 in maps 0 and 2 picks host 2.
                    for (int i = 0; i < this._mapsArray.Length; i++)
                    {
                        for (int j = 0; j < this._mapsArray[i].RowList.Count; j++)
                        {
                            if (this._mapsArray[i].RowList[j] == rowIndex)
                            {
                                index = i;
                                find = true;
                                break;
                            }
                        }
                    }

                    // A found row stores its host in dropdownHost, so GetDropDownHost returns that
                    // host until another row changes it.
                    if (find)
                    {
                        this.dropdownHost = this._hostList[index];
                    }
                    else
                    {
                        // Rows listed in no map fall back to the main host built from map 0;
                        // dropdownHost keeps its previous value.
                        this._mainHost.Col = this.Index;
                        return this._mainHost;
                    }
                }
            }
            else
            {
                // The host is created and filled only when none exists yet, so a host assigned
                // through DropDownPopHost is used as it is, without SetSource.
                if (this.dropdownHost == null)
                {
                    this.dropdownHost = new DropDownPopHost(grid);
                    if (this.datamapKeys != null && this.datamapValues != null)
                        this.dropdownHost.SetSource(this.datamapKeys, this.datamapValues);
                }
            }

            // The host learns which grid column it serves before it is returned, on every call.
            this.dropdownHost.Col = this.Index;

            return this.dropdownHost;
        }

        /// <summary>
        /// Returns the stored host without building one, so this is null until the DropDownPopHost
        /// setter or GetDropDownPopHost has assigned it.
        /// </summary>
        public SpIDropDownPopHost GetDropDownHost()
        {
            return this.dropdownHost;
        }

        public void SetRfgMode(SpRfgEnum rfg, uint scale)
        {
            // Stores the mode and scale as given; nothing here checks them.
            this.rfgMode = rfg;
            this.rfgScale = scale;
        }

        public void SetSumRfgMode(SpSumCalcOptionsEnum sumOpt, SpRfgEnum rfg, uint scale)
        {
            // The sum option and its own mode and scale are kept apart from the cell values set by
            // SetRfgMode.
            this.sumOpt = sumOpt;
            this.sumRfgMode = rfg;
            this.sumRfgScale = scale;
        }
    }
}
