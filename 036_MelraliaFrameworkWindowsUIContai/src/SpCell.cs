using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Melralia.Framework.Windows.UI.Containers.OneGrid;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// A Cell in a spread control.
    /// </summary>
    public class SpCell
    {
        #region Field

        Hashtable items;
        internal OneGridControlBase grid;
        NumberFormatInfo numberFormatInfo;
        ButtonCellRenderer buttonRenderer;
        ComboBoxCellRenderer comboBoxRenderer;
        int cusColorNum = 0;
        internal bool IsMouseHover = false;

        readonly string cellId;
        int row = -1;
        int col = -1;
        SpCellStyle cellStyle;
        object cellValue;
        string cellTipText;
        Control editor;
        Type dataType;
        /// <summary>
        /// The culture is created with user overrides turned off, so the number formats are the
        /// culture's defaults.
        /// </summary>
        CultureInfo selectedCulture = new CultureInfo(CultureInfo.CurrentCulture.LCID, false);
        bool enabled = true;
        bool isNumberInputOnly = false;
        bool isHangulInput = false;
        Rectangle rect;
        SpCellTypeEnum cellType = SpCellTypeEnum.Static;
        SpCellAttrEnum cellAttr = new SpCellAttrEnum();
        string helpId = string.Empty;
        bool zeroDisplay = false;
        bool removeDecimalZeros = false;
        bool allowEditing = true;
        bool autoSkip = false;
        string[] keydata = null;
        string[] keytext = null;
        SpListValueDisplayEnum displayEnum = SpListValueDisplayEnum.Text;

        SpCellStartEditModeEnum cellStartEditMode = SpCellStartEditModeEnum.OneClick;

        internal Rectangle DisplayRect = Rectangle.Empty;
        internal Rectangle TextRenderRect = Rectangle.Empty;
        #endregion

        #region Initializer
		/// <summary>
        /// Initializes a new instance of the SpCell class.
        /// </summary>
        /// <param name="row">Row</param>
        /// <param name="col">Column</param>
        public SpCell(OneGridControlBase grid, string cellId, int row, int col)
        {
            this.items = new Hashtable();
            this.grid = grid;
            this.cellId = cellId;
            this.row = row;
            this.col = col;
            // The button renderer is always created here, while the combo box renderer is never
            // assigned in this class.
            this.buttonRenderer = new ButtonCellRenderer(grid);
            this.SetDefaultProperty();
        }
        #endregion

        #region Method

        internal object GetItemValue(string name)
        {
            if (this.items.Contains(name))
            {
                return this.items[name];
            }
            return null;
        }

        /// <summary>
        /// Only keys already registered in SetDefaultProperty can be updated, and unknown names are
        /// silently ignored. A new item property must add its key there first.
        /// </summary>
        internal void SetItemValue(string name, object value)
        {
            if (this.items.Contains(name))
            {
                this.items[name] = value;
            }
        }

        /// <summary>
        /// Every key here needs a non-null default of the right type. The typed getters unbox these
        /// values directly, so bool and decimal keys must never hold null.
        /// </summary>
        void SetDefaultProperty()
        {
            this.items.Add("MinValue", decimal.MinValue);
            this.items.Add("MaxValue", decimal.MaxValue);
            this.items.Add("IsFixed", false);
            this.items.Add("UseMemo", true);
            this.items.Add("MemoTitle", null);
            this.items.Add("MemoContent", null);
            this.items.Add("Linkable", false);
            this.items.Add("Transparent", false);
        }

        internal int CusColorNum
        {
            get { return cusColorNum; }
            set { cusColorNum = value; }
        }

        /// <summary>
        /// 셀의 배경이 투명한 효과를 가지는지 여부 설정
        /// </summary>
        public bool Transparent
        {
            get { return (bool)this.GetItemValue("Transparent"); }
            set { this.SetItemValue("Transparent", value); }
        }

        /// <summary>
        /// 음영있는 글자체 형태로 보여집니다.
        /// </summary>
        public bool Linkable
        {
            get { return (bool)this.GetItemValue("Linkable"); }
            set { this.SetItemValue("Linkable", value); }
        }

        /// <summary>
        /// 메모 기능 여부를 나타냅니다.
        /// </summary>
        public bool UseMemo
        {
            get { return (bool)this.GetItemValue("UseMemo"); }
            set { this.SetItemValue("UseMemo", value); }
        }

        /// <summary>
        /// 메모 모양 DRAW 여부를 나타냅니다.
        /// </summary>
        internal bool DrawMemoMark
        {
            // The memo mark is drawn only for editable cell types, and only when memo is enabled
            // and both the title and the content are set.
            get { return (this.CellType != SpCellTypeEnum.Static && this.CellType != SpCellTypeEnum.Button && this.UseMemo &&
                this.MemoContent != null && this.MemoTitle != null); }
        }

        /// <summary>
        /// 메모의 내용을 나타냅니다.
        /// </summary>
        public string MemoContent
        {
            get { return (string)this.GetItemValue("MemoContent"); }
            set { this.SetItemValue("MemoContent", value); }
        }

        /// <summary>
        /// 메모의 제목을 나타냅니다.
        /// </summary>
        public string MemoTitle
        {
            get { return (string)this.GetItemValue("MemoTitle"); }
            set { this.SetItemValue("MemoTitle", value); }
        }

        /// <summary>
        /// 고정(배치) 여부를 나타냅니다.
        /// </summary>
        public bool IsFixed
        {
            get { return (bool)this.GetItemValue("IsFixed"); }
            set { this.SetItemValue("IsFixed", value); }
        }

        /// <summary>
        /// CellType이 CurrencyEditBox 인 경우에 사용하는 필드값;
        /// 주어진 값보다 큰 값을 Edit Control에 입력할 수 없음.
        /// </summary>
        public decimal MaxValue
        {
            get { return (decimal)this.GetItemValue("MaxValue"); }
            set { this.SetItemValue("MaxValue", value); }
        }

        /// <summary>
        /// CellType이 CurrencyEditBox 인 경우에 사용하는 필드값;
        /// 주어진 값보다 작은 값을 Edit Control에 입력할 수 없음.
        /// </summary>
        public decimal MinValue
        {
            get { return (decimal)this.GetItemValue("MinValue"); }
            set { this.SetItemValue("MinValue", value); }
        }

        /// <summary>
        /// CellType이 CheckBox 또는 RadioButton인 경우 설정되며,
        /// CheckBox, RadioButton 파트 내용을 설정하는 역할을 한다. 
        /// </summary>
        internal ButtonCellRenderer ButtonRenderer
        {
            get { return this.buttonRenderer; }
        }

        /// <summary>
        /// CellType이 ComboBox인 경우 설정되며,
        /// ComboBox 파트 내용을 설정하는 역할을 한다.  
        /// </summary>
        internal ComboBoxCellRenderer ComboBoxRenderer
        {
            get { return this.comboBoxRenderer; }
        }

        /// <summary>
        /// 셀의 아이디를 가져온다. 최초에 설정된 것으로 가져온다.
        /// </summary>
        public string CellID
        {
            get { return cellId; }
        }

        /// <summary>
        /// Io.Row index of the cell.
        /// </summary>
        /// <value>
        /// The 0-based index of the row.
        /// If it is not in a view returns -1
        /// </value>
        public int Row
        {
            get { return row; }
            internal set { row = value; }
        }

        /// <summary>
        /// Io.Column index of the cell.
        /// </summary>
        /// <value>
        /// The 0-based index of the column.
        /// If it is not in a view returns -1
        /// </value>
        public int Col
        {
            get { return col; }
            internal set { col = value; }
        }

        /// <summary>
        /// Gets or sets the rendering style of a cell.
        /// </summary>

        public SpCellStyle Style
        {
            get
            {
                if (cellStyle == null)
                {
                    cellStyle = new SpCellStyle(this);
                }
                return cellStyle;
            }
            set
            {
                cellStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the cell.
        /// </summary>
        public object CellValue
        {
            get { return cellValue; }
            set
            {
                // This compares references, so assigning an equal value boxed separately still
                // counts as a change and raises the event.
                if (cellValue != value)
                {
                    object oldValue = cellValue;
                    cellValue = value; 
                    
                    // The change event is suppressed while the grid is initializing or in design
                    // mode, but the value is still stored.
                    if (!grid.initing && !grid.GetDesignMode())
                    {
                        grid.RaiseCellValueChanged(CellID, Row, Col, oldValue, value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the tip text of the cell.
        /// </summary>
        public string CellTipText
        {
            get { return cellTipText; }
            set { cellTipText = value; }
        }

        /// <summary>
        /// Gets or sets the editor control of the cell.
        /// </summary>
        public Control Editor
        {
            get { return editor; }
            set { editor = value; }
        }

        /// <summary>
        /// Set/Get the enabled state of a cell. 
        /// </summary>

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                // Only disabling forces a repaint. Re-enabling waits for the next redraw.
                if (value == false)
                {
                    this.grid.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the Type instance of the value.
        /// </summary>
        public Type DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// Gets or sets the cell type.
        /// </summary>
        public SpCellTypeEnum CellType
        {
            get { return cellType; }
            set
            {
                if (cellType != value)
                {
                    cellType = value;
                    // The EditSkip style is updated before listeners are notified, so handlers see
                    // the new editing behaviour.
                    this.CellTypeChange(value);
                    this.grid.RaiseCellInfoChanged(cellId, row, col);
                }
            }
        }

        /// <summary>
        /// Gets/Sets the value which allows user to input only number 0-9.
        /// </summary>
        public bool IsNumberInputOnly
        {
            get { return isNumberInputOnly; }
            set
            {
                if (isNumberInputOnly != value)
                {
                    isNumberInputOnly = value;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the value which allows user to input only Hangul.
        /// </summary>
        public bool IsHangulInput
        {
            get { return isHangulInput; }
            set
            {
                if (isHangulInput != value)
                {
                    isHangulInput = value;
                }
            }
        }

        /// <summary>
        /// CellType 설정
        /// </summary>
        /// <param name="ct"></param>
        void CellTypeChange(SpCellTypeEnum ct)
        {
            switch (ct)
            {
                case SpCellTypeEnum.Static:
                case SpCellTypeEnum.Button:
                    Style.EditSkip = true;
                    break;
                default:
                    Style.EditSkip = false;
                    break;
            }
        }

        /// <summary>
        /// Gets or sets the rectangle of a cell.
        /// </summary>
        public Rectangle Rectangle
        {
            get { return rect; }
            internal set { rect = value; }
        }

        /// <summary>
        /// Gets or sets the attribute which identifies various special states of a cell.
        /// </summary>
        internal SpCellAttrEnum CellAttr
        {
            get { return cellAttr; }
            set { cellAttr = value; }
        }

        public string HelpID
        {
            get { return helpId; }
            set
            {
                // An empty string is ignored, so once a help ID is set it cannot be cleared
                // through this setter. HasCodeHelp stays true from then on.
                if (value != string.Empty && value != helpId)
                {
                    helpId = value;
                }
            }
        }

        /// <summary>
        /// TextBox 등을 CellType으로 지정했을 때 숫자가 0인 경우 보여지도록 할 것인지 여부 설정
        /// </summary>
        public bool ZeroDisplay
        {
            get { return zeroDisplay; }
            set
            {
                if (zeroDisplay != value)
                {
                    zeroDisplay = value;
                }
            }
        }

        public bool RemoveDecimalZeros
        {
            get { return removeDecimalZeros; }
            set
            {
                if (removeDecimalZeros != value)
                {
                    removeDecimalZeros = value;
                }
            }
        }

        public bool AllowEditing
        {
            get { return allowEditing; }
            set { allowEditing = value; }
        }

        /// <summary>
        /// 입력마스크가 입력된 문자열 길이를 만족시키면 다음 셀로 자동 이동할 것인지 여부를 설정/조회.
        /// SpCellTypeEnum.MaskEditBox일 경우에만 유효.
        /// </summary>
        public bool AutoSkip
        {
            get { return autoSkip; }
            set
            {
                if (value != autoSkip)
                {
                    autoSkip = value;
                }
            }
        }

        internal bool IsEditorCell
        {
            get
            {
                return (CellType == SpCellTypeEnum.MaskEditBox ||
                        CellType == SpCellTypeEnum.TextBox ||
                            CellType == SpCellTypeEnum.CurrencyEditBox);
            }
        }

        internal bool HasButtonCell
        {
            get
            {
                return (CellType == SpCellTypeEnum.CheckBox ||
                        CellType == SpCellTypeEnum.RadioButton ||
                            CellType == SpCellTypeEnum.PushButton);
            }
        }

        /// <summary>
        /// 코드도움 버튼이 존재하는 지 여부 조회
        /// </summary>
        internal bool HasCodeHelp
        {
            get
            {
                return helpId != string.Empty;
                
            }
        }

        /// <summary>
        /// PopupList 반환
        /// </summary>
        public IPopUpList PopupList
        {
            get { return SpPopupListFactory.GetPopList(this); }
        }

        /// <summary>
        /// 입력 가능한 Data Key와 Text을 설정한다.
        /// 이 함수를 사용해서 입력 데이터에 대한 무결성을 검증하고자 한다.
        /// </summary>
        /// <param name="keydata">표시될 문자열, null이 될 수 없고 Text와 갯수가 맞지 않으면 Exception 발생</param>
        /// <param name="keytext">표시될 문자열, null이 될 수 없고 Data와 갯수가 맞지 않으면 Exception 발생</param>
        /// <exception cref="System.ArgumentOutOfRangeException">keydata, keytext의 배열 크기가 같지 않은 경우</exception>
        internal void SetDataMap(string[] keydata, string[] keytext)
        {
            this.SetDataMap(keydata, keytext, SpListValueDisplayEnum.Text);
        }

        /// <summary>
        /// 입력 가능한 Data Key와 Text을 설정한다.
        /// 이 함수를 사용해서 입력 데이터에 대한 무결성을 검증하고자 한다.
        /// </summary>
        /// <param name="keydata">표시될 문자열, null이 될 수 없고 Text와 갯수가 맞지 않으면 Exception 발생</param>
        /// <param name="keytext">표시될 문자열, null이 될 수 없고 Data와 갯수가 맞지 않으면 Exception 발생</param>
        /// <param name="displayEnum">값 또는 텍스트 중 표시할 항목</param>
        /// <exception cref="System.ArgumentOutOfRangeException">keydata, keytext의 배열 크기가 같지 않은 경우</exception>
        internal void SetDataMap(string[] keydata, string[] keytext, SpListValueDisplayEnum displayEnum)
        {
            // If either array is null, nothing is changed and the previous map is kept. Arrays of
            // different lengths throw before any state is touched.
            if (keydata != null && keytext != null)
            {
                if (keydata.Length != keytext.Length)
                {
                    throw new System.ArgumentOutOfRangeException("값, 텍스트 배열의 갯수가 일치하지 않습니다.");
                }

                this.keydata = keydata;
                this.keytext = keytext;
                this.displayEnum = displayEnum;
                // The popup list is built from the fields just assigned, so those assignments must
                // come first.
                SpPopupListFactory.CreateInstance(this);
            }
        }

        /// <summary>
        /// 설정된 코드값에 해당하는 설정된 문구를 반환한다.
        /// </summary>
        /// <param name="code">설정된 코드값</param>
        /// <returns>설정된 코드값에 해당하는 설정된 문구</returns>
        internal string GetPopListText(string code)
        {
            string text = string.Empty;

            // Returns an empty string for an empty or null code, when no map is set, or when no
            // key matches. Matching ignores case and uses the invariant culture, and the first
            // match wins.
            if (code != null && code != string.Empty && keydata != null && keytext != null && keydata.Length == keytext.Length)
            {
                for (int index = 0; index < keydata.Length; index++)
                {
                    if (string.Compare(code, keydata[index], true, CultureInfo.InvariantCulture) == 0)
                    {
                        if (displayEnum == SpListValueDisplayEnum.Value)
                        {
                            text = keydata[index];
                            break;
                        }
                        else if (displayEnum == SpListValueDisplayEnum.Text)
                        {
                            text = keytext[index];
                            break;
                        }
                        // Display modes other than Value and Text return an empty string for a
                        // matched key.
                        break;
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// 셀 데이터 맵리턴
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="texts"></param>
        internal void GetDataMap(out string[] keys, out string[] texts)
        {
            keys = null;
            texts = null;
            keys = this.keydata;
            texts = this.keytext;
        }

        internal bool HasDataMap
        {
            get
            {
                if (this.keydata != null && this.keytext != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 셀에 설정된 CheckBox, RadioButton의 CheckState 값을 설정함.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="state"></param>
        internal void SetCellCheck(int index, SpCheckStateEnum state)
        {
            ButtonCellRenderer renderer = this.ButtonRenderer;
            if (renderer != null)
            {
                // Out-of-range indexes are ignored without error.
                if (index >= 0 && index < renderer.Buttons.Count)
                {
                    SpCellButton button = (SpCellButton)renderer.GetButton(index);
                    if (button != null)
                    {
                        if (button.ClassName == "CheckBox")
                        {
                            button.Checked = (state == SpCheckStateEnum.Checked) ? true : false;
                        }
                        else if (button.ClassName == "RadioButton")
                        {
                            // A radio button stores only the selected index in the style, so the
                            // state value is not used here. Setting Unchecked still selects this
                            // button.
                            this.Style.SelectedButtonIndex = index;
                        }

                        this.grid.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// 셀에 설정된 CheckBox, RadioButton의 CheckState 값을 알아냄
        /// </summary>
        /// <param name="index">Button Index</param>
        internal SpCheckStateEnum GetCellCheck(int index)
        {
            SpCheckStateEnum state = SpCheckStateEnum.None;

            ButtonCellRenderer renderer = this.ButtonRenderer;
            if (renderer != null)
            {
                if (index >= 0 && index < renderer.Buttons.Count)
                {
                    SpCellButton button = (SpCellButton)renderer.GetButton(index);
                    if (button != null)
                    {
                        if (button.ClassName == "CheckBox")
                        {
                            state = button.Checked ? SpCheckStateEnum.Checked : SpCheckStateEnum.Unchecked;
                        }
                        else if (button.ClassName == "RadioButton")
                        {
                            // A radio button reports Checked only when it is the selected index.
                            // Otherwise it stays None, not Unchecked.
                            if (this.Style.SelectedButtonIndex == index)
                            {
                                state = SpCheckStateEnum.Checked;
                            }
                        }
                    }
                }
            }
            return state;
        }

        /// <summary>
        /// Gets and sets the value Indicators the type of edit mode in the cell when beginning editing.
        /// </summary>
        public SpCellStartEditModeEnum CellStartEditMode
        {
            get { return cellStartEditMode; }
            set
            {
                if (cellStartEditMode != value)
                {
                    cellStartEditMode = value;
                }
            }
        }

        NumberFormatInfo GetNumberFormatInfo()
        {
            CreateNumberFormatInfo();
            return this.numberFormatInfo;
        }

        internal NumberFormatInfo NumberFormatInfo
        {
            get
            {
                return GetNumberFormatInfo();
            }
        }

        /// <summary>
        /// Creates the NumberFormatInfo object to be used in various places for a cell.
        /// It uses the CurrentUICulture to obtain its value.
        /// 오브젝트를 복사해서 사용하지 않고 직접 참조하기때문에 숫자와 금액 입력에 대한
        /// 각 화면별 지역문화권 지정에 대한 문제점이 있슴 (기본이름 selectedCulture 으로됨)
        /// </summary>
        void CreateNumberFormatInfo()
        {
            // The format is built once from selectedCulture and cached. Later changes to the
            // culture do not reach this cell.
            if (this.numberFormatInfo == null)
            {
                this.numberFormatInfo = new NumberFormatInfo();

                this.numberFormatInfo.CurrencyDecimalDigits = this.selectedCulture.NumberFormat.CurrencyDecimalDigits;
                this.numberFormatInfo.CurrencyDecimalSeparator = this.selectedCulture.NumberFormat.CurrencyDecimalSeparator;
                this.numberFormatInfo.NumberDecimalSeparator = this.selectedCulture.NumberFormat.NumberDecimalSeparator;
                this.numberFormatInfo.PercentDecimalSeparator = this.selectedCulture.NumberFormat.PercentDecimalSeparator;
                this.numberFormatInfo.CurrencyGroupSeparator = this.selectedCulture.NumberFormat.CurrencyGroupSeparator;
                this.numberFormatInfo.NumberGroupSeparator = this.selectedCulture.NumberFormat.NumberGroupSeparator;
                this.numberFormatInfo.PercentGroupSeparator = this.selectedCulture.NumberFormat.PercentGroupSeparator;
                this.numberFormatInfo.CurrencyGroupSizes = this.selectedCulture.NumberFormat.CurrencyGroupSizes;
                this.numberFormatInfo.CurrencyNegativePattern = this.selectedCulture.NumberFormat.CurrencyNegativePattern;
                this.numberFormatInfo.CurrencyPositivePattern = this.selectedCulture.NumberFormat.CurrencyPositivePattern;
                // The currency symbol is cleared so currency formatting produces numbers only.
                this.numberFormatInfo.CurrencySymbol = string.Empty;
                this.numberFormatInfo.PercentGroupSizes = this.selectedCulture.NumberFormat.PercentGroupSizes;
                this.numberFormatInfo.PercentNegativePattern = this.selectedCulture.NumberFormat.PercentNegativePattern;
                this.numberFormatInfo.PercentPositivePattern = this.selectedCulture.NumberFormat.PercentPositivePattern;
                this.numberFormatInfo.PercentSymbol = this.selectedCulture.NumberFormat.PercentSymbol;
                this.numberFormatInfo.NumberNegativePattern = this.selectedCulture.NumberFormat.NumberNegativePattern;
                return;
            }
        }

        internal string GetDecimalSeparator()
        {
            return NumberFormatInfo.NumberDecimalSeparator;
        }

        internal int GetDecimalSeparatorPosition(string currentText)
        {
            int _decimalSepPos = 0;
            // Returns -1 when the text has no decimal separator.
            _decimalSepPos = currentText.IndexOf(GetDecimalSeparator());
            return _decimalSepPos;
        }

        internal string GetNegativeSign()
        {
            return this.NumberFormatInfo.NegativeSign;
        }

        /// <summary>
        /// 셀에 설정된 Format을 적용한 값을 돌려줍니다.
        /// </summary>
        /// <returns>셀에 설정된 Format을 적용한 값</returns>
        internal string GetFormattedText()
        {
            if (this.CellValue == null)
            {
                return string.Empty;
            }

            string text = this.CellValue.ToString();
            if (this.Style.Format != null && this.Style.Format != null)
            {
                text = string.Format("{0:" + this.Style.Format + "}", this.CellValue);
            }
            return text;
        }

        /// <summary>
        /// 11111.1111 형식의 숫자스트링에 대한 11111 형식의 GroupSeparator 포지션을 돌려줍니다.
        /// </summary>
        /// <param name="text">지정된 스트링</param>
        /// <returns>GroupSeperator 포지션을 돌려줍니다.</returns>
        internal int GetDecimalSeperatorPosition(string text)
        {
            int position = 0;
            position = text.IndexOf(GetDecimalSeparator());
            return position;
        }

        /// <summary>
        /// CellType이 CurrencyEditBox 혹은 MaskEditBox인 경우에만 Formatting 작업을 한다.
        /// </summary>
        /// <param name="text">Formatting을 적용될 text</param>
        /// <returns>Formatting이 적용된 string</returns>
        public string ApplyFormatting(string text)
        {
            try
            {
                if (text != null && text != string.Empty)
                {
                    if (CellType == SpCellTypeEnum.CurrencyEditBox)
                    {
                        NumberFormatInfo nfo = NumberFormatInfo;
                        // The cached instance is the one being changed, so these digit settings
                        // stay in place for later calls on this cell until they are set again.
                        nfo.CurrencyDecimalDigits = Style.DecimalDigits;

                        System.Globalization.NumberStyles flag = System.Globalization.NumberStyles.Any;
                        System.IFormatProvider ip = null;
                        decimal data = 0;
                        // When parsing fails, data stays 0. Unparseable text is then shown as
                        // empty, or as a formatted zero when ZeroDisplay is on.
                        decimal.TryParse(text, flag, ip, out data);

                        // A zero value is shown as an empty string unless ZeroDisplay is set.
                        if (data == 0 && ZeroDisplay == false)
                        {
                            text = "";
                        }
                        else
                        {
                            if (RemoveDecimalZeros)
                            {
                                int decimalPos = GetDecimalSeperatorPosition(text);

                                if (decimalPos != -1)
                                {
                                    int counter = 0;
                                    for (int i = text.Length - 1; i > 0; i--)
                                    {
                                        char currentChar = text[i];
                                        if (currentChar != '0')
                                        {
                                            break;
                                        }
                                        counter++;
                                    }
                                    // Trims trailing zeros to size the decimal digits from the
                                    // typed text. For "1234.5600": the decimal separator is at 4,
                                    // the two trailing zeros give counter 2, and the separator
                                    // length is 1, so 9 - (4 + 2 + 1) = 2 digits are shown. The
                                    // loop stops before index 0, so a leading character is never
                                    // counted as a trailing zero.
                                    nfo.CurrencyDecimalDigits = text.Length - (decimalPos + counter + CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator.Length);
                                }
                                else
                                {
                                    nfo.CurrencyDecimalDigits = 0;
                                }
                            }

                            // The currency symbol is blanked in CreateNumberFormatInfo, so "C"
                            // yields only grouped digits and decimals in the culture's patterns.
                            text = string.Format(nfo, "{0:C}", data);
                        }
                    }
                    else if (CellType == SpCellTypeEnum.MaskEditBox)
                    {
                        if (CellValue == null || CellValue.ToString() == string.Empty)
                        {
                            return string.Empty;
                        }

                        string txt = CellValue.ToString();
                        string format = Style.Format;
                        if (format == "yyyy-MM-dd" || format == "yyyy-MM" || format == "MM-dd")
                        {
                            try
                            {
                                // An eight-character value is read as yyyyMMdd. For example,
                                // "20240115" becomes "2024-01-15" before it is parsed.
                                if (txt.Length == 8)
                                {
                                    txt = string.Format("{0}-{1}-{2}", txt.Substring(0, 4), txt.Substring(4, 2), txt.Substring(6, 2));
                                }
                                else if (txt.Length == 6)
                                {
                                    txt = string.Format("{0}-{1}-{2}", txt.Substring(0, 4), txt.Substring(4, 2), "01");
                                }
                                else if (txt.Length == 4)
                                {
                                    txt = string.Format("{0}-{1}-{2}", "00001", txt.Substring(0, 2), txt.Substring(2, 2));
                                }

                                // A parse failure is swallowed by the surrounding catch, which
                                // leaves the text unchanged.
                                DateTime dt = DateTime.Parse(txt);

                                string dateStr = "{0:" + format + "}";

                                text = string.Format(dateStr, dt);
                            }
                            catch (Exception) { }
                        }
                        else if (Utilities.IsNumber(txt))
                        {
                            try
                            {
                                text = SpMaskUtil.ApplyMaskFormatting(format, text);
                            }
                            catch (Exception) { }
                        }
                    }
                    // static 셀타입이면서 숫자에 대한 format을 준 경우 format 형태로...
                    else if (CellType == SpCellTypeEnum.Static
                            && Style.Format != null
                            && Style.Format != string.Empty
                            && Utilities.IsNumber(text))
                    {
                        try
                        {
                            decimal dec = decimal.Parse(text);
                            string result = "{0:" + Style.Format + "}";
                            text = string.Format(result, dec);
                        }
                        catch { }
                    }
                }
            }
            catch (Exception)
            {
                text = string.Empty;
            }
            return text;

        }

        /// <summary>
        /// 11,111.111 형식의 금액을 111111.111 형식으로 돌려줍니다.
        /// </summary>
        /// <param name="formattedText">금액</param>
        /// <returns>11,111.111 형식의 금액을 111111.111 형식으로 돌려줍니다.</returns>
        internal string RemoveNumberFormatting(string formattedText, bool padIfEmpty)
        {
            int position = 0;
            string temp = string.Empty;
            string remainder = string.Empty;
            string negSign = string.Empty;
            formattedText = formattedText.Trim();
            position = GetDecimalSeparatorPosition(formattedText);
            // A sign is kept only when '-' is the first character after trimming. For example,
            // "-1,234.50" gives "-1234.50".
            if (formattedText != string.Empty && formattedText[0] == '-')
            {
                negSign = GetNegativeSign();
            }
            // A lone "-" yields no sign, so that input produces an empty result.
            if (formattedText == negSign)
            {
                negSign = string.Empty;
            }
            if (position < 0)
            {
                position = formattedText.Length;
            }
            // Only digits before the separator are kept, so group separators and symbols are
            // dropped.
            for (int i = 0; i < position; i++)
            {
                if (char.IsDigit(formattedText[i]))
                {
                    temp = temp + formattedText[i];
                }
            }
            if (position >= 0 && position < formattedText.Length)
            {
                for (int i = position; i < formattedText.Length; i++)
                {
                    if (char.IsDigit(formattedText[i]))
                    {
                        remainder = remainder + formattedText[i];
                    }
                }
                remainder = remainder.Trim();
                if (remainder == string.Empty)
                {
                    remainder = string.Empty;
                }
                // The separator is always emitted when one was found, even if no decimal digits
                // follow it. For example, "12." gives "12.".
                negSign = negSign + temp + GetDecimalSeparator() + remainder;
            }
            else
            {
                if (temp == null || temp == string.Empty)
                {
                    if (padIfEmpty)
                    {
                        temp = string.Empty;
                    }
                }
                negSign = negSign + temp;
            }
            return negSign;
        }

        #endregion
    }
}
