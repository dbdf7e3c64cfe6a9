/*
 * Models one grid cell and formats its values for display and editing. A Cell keeps its position,
 * type, value and style, plus a name-keyed bag of optional settings that is filled at
 * construction. Its CellValue and CellType setters call back into the owning grid so the grid can
 * raise change notifications, and Enabled and the button-check methods ask the grid to repaint.
 * Number handling shares one NumberFormatInfo, built on first use from the culture captured when
 * the cell is created. ApplyFormatting uses it to turn raw text into display text, and
 * RemoveNumberFormatting uses it to reduce that text to sign, digits and separator. Value/text
 * lists set through SetDataMap drive popup-list text lookups and register a popup list with
 * PopupListFactory.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// Base event-argument type for this grid; it adds no data of its own.
    /// </summary>
    public class MelraliaEventArgs : EventArgs
    {

        public override string ToString()
        {
            return base.ToString();
        }

    }

    /// <summary>
    /// Read-only record of one cell value change: the cell id, its row and column, and the values
    /// before and after. Every field is set only in the constructor.
    /// </summary>
    public class MelraliaCellValueChangedEventArgs : MelraliaEventArgs
    {

        string cellId;

        int row, col;

        object oldData, newData;

        public MelraliaCellValueChangedEventArgs(string cellId, int row, int col, object oldData, object newData)
        {
            this.cellId = cellId;
            this.row = row;
            this.col = col;
            this.oldData = oldData;
            this.newData = newData;
        }

        public string CellID
        {
            get { return this.cellId; }
        }

        public int Row
        {
            get { return this.row; }
        }

        public int Col
        {
            get { return this.col; }
        }

        public object OldData
        {
            get { return this.oldData; }
        }

        public object NewData
        {
            get { return this.newData; }
        }


    }
	/// <summary>
	/// 그리드의 셀을 나타내는 클래스 입니다.
	/// </summary>
	public class Cell
	{

		/// <summary>
		/// Property bag for optional settings, keyed by name. SetDefaultProperty seeds every key
		/// the typed properties read, and SetItemValue only updates keys that are already present.
		/// </summary>
		Hashtable items;
		/// <summary>
		/// Owning grid. It is used to raise value and info change events, to read its init and
		/// design-mode state, and to request repaints, so it must be set before CellValue, CellType
		/// or Enabled is assigned.
		/// </summary>
		internal OneGridControlBase grid;
		readonly string cellId;
		int row;
		int col;
		CellStyle cellStyle;
		object cellValue;
		string cellTipText;
		Control editor;
		/// <summary>
		/// 셀의 생성자
		/// </summary>
		/// <param name="grid">grid 의 인스턴스입니다.</param>
		/// <param name="cellId">cell의 고유 id 입니다.</param>
		/// <param name="row">cell의 row 인덱스입니다.</param>
		/// <param name="col">cell의 col 인덱스입니다.</param>
		public Cell(OneGridControlBase grid, string cellId, int row, int col)
		{
			// The bag must exist before SetDefaultProperty fills it. The button renderer is
			// created for every cell, whatever its CellType.
			items = new Hashtable();
			this.grid = grid;
			this.cellId = cellId;
			this.row = row;
			this.col = col;
			this.buttonRenderer = new ButtonCellRenderer(grid);
			SetDefaultProperty();
		}

		/// <summary>
		/// Returns null for unknown names instead of throwing. The typed properties cast the
		/// result, so a bool or decimal key that was never seeded would fail at the cast.
		/// </summary>
		internal object GetItemValue(string name)
		{
			if (items.Contains(name))
			{
				return items[name];
			}
			return null;
		}
		/// <summary>
		/// Unknown names are ignored without error, so a new setting needs a default in
		/// SetDefaultProperty before its setter has any effect.
		/// </summary>
		internal void SetItemValue(string name, object value)
		{
			if (items.Contains(name))
			{
				items[name] = value;
			}
		}
		/// <summary>
		/// Seeds every key the typed properties read: limits span the full decimal range, memo use
		/// is on, memo title and content are null, and the fixed, linkable and transparent flags
		/// are off. Hashtable.Add throws on a duplicate key, so this can run only once per bag.
		/// </summary>
		private void SetDefaultProperty()
		{
			items.Add("MinValue", decimal.MinValue);
			items.Add("MaxValue", decimal.MaxValue);
			items.Add("IsFixed", false);
			items.Add("UseMemo", true);
			items.Add("MemoTitle", null);
			items.Add("MemoContent", null);
			items.Add("Linkable", false);
			items.Add("Transparent", false);
		}
		/// <summary>
		/// Snapshot of the current culture taken when the cell is created, built with
		/// useUserOverride false so user-customized regional settings are not applied. Later
		/// changes to CurrentCulture do not reach this cell.
		/// </summary>
		System.Globalization.CultureInfo selectedCulture = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.LCID, false);
		/// <summary>
		/// 정수 또는 소수의 포멧 정보를 제공하는 개체 입니다.
		/// </summary>
		System.Globalization.NumberFormatInfo numberFormatInfo;
		ButtonCellRenderer buttonRenderer;
		ComboBoxCellRenderer comboBoxRenderer;
		int cusColorNum;
        /// <summary>
        /// 방문자 색상 고유번호를 나타냅니다.
        /// </summary>
		internal int CusColorNum
		{
			get { return cusColorNum; }
			set { cusColorNum = value; }
		}
		/// <summary>
		/// 마우스 오버를 했는지 확인하는 내부 플래그
		/// </summary>
		internal bool IsMouseHover;

		/// <summary>
		/// 셀의 배경색을 투명하게 할지의 여부 입니다.
		/// </summary>
		public bool Transparent
		{
			// Like the other bag-backed accessors, this unboxes the stored object directly,
			// relying on the default seeded in SetDefaultProperty.
			get { return (bool)GetItemValue("Transparent"); }
			set { SetItemValue("Transparent", value); }
		}
		/// <summary>
		/// 셀 링크 유무 입니다.
		/// </summary>
		public bool Linkable
		{
			get { return (bool)GetItemValue("Linkable"); }
			set { SetItemValue("Linkable", value); }
		}
		/// <summary>
		/// 메모 사용 여부 입니다.
		/// </summary>
		public bool UseMemo
		{
			get { return (bool)GetItemValue("UseMemo"); }
			set { SetItemValue("UseMemo", value); }
		}
		/// <summary>
		/// 메모 렌더링 여부 판단
		/// </summary>
		internal bool DrawMemoMark
		{
			get
			{
				// All four conditions must hold. For example, a TextBox cell with UseMemo true and
				// both memo strings set shows the mark, while clearing either string or switching
				// the cell to Static or Image hides it.
				return this.CellType != CellTypeEnum.Static && this.CellType != CellTypeEnum.Image && UseMemo && this.MemoContent != null && this.MemoTitle != null;
			}
		}
		/// <summary>
		/// 메모의 내용 입니다.
		/// </summary>
		public string MemoContent
		{
			// Null by default; DrawMemoMark needs both this and MemoTitle to be non-null.
			get { return (string)GetItemValue("MemoContent"); }
			set { SetItemValue("MemoContent", value); }
		}
		/// <summary>
		/// 메모의 제목 입니다.
		/// </summary>
		public string MemoTitle
		{
			get { return (string)GetItemValue("MemoTitle"); }
			set { SetItemValue("MemoTitle", value); }
		}
		/// <summary>
		/// cell의 고정여부를 설정하거나 가져옵니다.
		/// <para/>FixRow or FixCol 에 대해
		/// <para/>true 이면 해당 rowheader 또는 colheader 문자짤림이 발생하지 않고
		/// <para/>모두 렌더링 됩니다.
		/// <para/>false 이면 일반 렌더링입니다.
		/// </summary>
		public bool IsFixed
		{
			get { return (bool)GetItemValue("IsFixed"); }
			set { SetItemValue("IsFixed", value); }
		}

		/// <summary>
		/// 입력받는 정수 또는 소수의 제한 최대값을 설정하거나 가져옵니다.
		/// </summary>
		public decimal MaxValue
		{
			// Only stored in the bag; nothing in this class compares it with MinValue or with
			// CellValue.
			get { return (decimal)GetItemValue("MaxValue"); }
			set { SetItemValue("MaxValue", value); }
		}
		/// <summary>
		/// 입력받는 정수 또는 소수의 제한 최소값을 설정하거나 가져옵니다.
		/// </summary>
		public decimal MinValue
		{
			get { return (decimal)GetItemValue("MinValue"); }
			set { SetItemValue("MinValue", value); }
		}
		/// <summary>
		/// 체크박스 또는 라디오버튼의 렌더러 입니다.
		/// </summary>
		internal ButtonCellRenderer ButtonRenderer
		{
			get
			{
				return this.buttonRenderer;
			}
		}

		/// <summary>
		/// 콤보박스 버튼의 렌더러 입니다.
		/// </summary>
		internal ComboBoxCellRenderer ComboBoxRenderer
		{
			get
			{
				return this.comboBoxRenderer;
			}
		}
		/// <summary>
		/// 셀의 고유 id를 가져옵니다.
		/// </summary>
		public string CellID
		{
			get
			{
				return this.cellId;
			}
		}
		/// <summary>
		/// 그리드에 표시되는 셀의 row인덱스를 나타냅니다.
		/// <para>행 헤더 생김</para>
		/// </summary>
		public int Row
		{
			get
			{
				return this.row;
			}
			// Only code in this assembly can move the cell. The value is stored as given, with no
			// range check here.
			internal set
			{
				this.row = value;
			}
		}
		/// <summary>
		/// 그리드에 표시되는 셀의 col인덱스를 나타냅니다.
		/// <para>열 헤더 생김</para>
		/// </summary>
		public int Col
		{
			get
			{
				return this.col;
			}
			internal set
			{
				this.col = value;
			}
		}
		/// <summary>
		/// 셀의 스타일 정보를 가져옵니다.
		/// 
		/// </summary>
		public CellStyle Style
		{
			get
			{
				// The style is created on first read and then reused, so reading Style never
				// returns null unless null was assigned through the setter.
				if (this.cellStyle == null)
				{
					this.cellStyle = new CellStyle(this);
				}
				return this.cellStyle;
			}
			set
			{
				this.cellStyle = value;
			}
		}
		/// <summary>
		/// 셀의 data를 설정하거나 가져옵니다.
		/// <para>CellType에 따라 반환하는 data 형식이 달라집니다.</para>
		/// </summary>
		public object CellValue
		{
			get { return this.cellValue; }
			set
			{
				// The comparison is by reference on object. Assigning a freshly boxed number equal
				// to the current one therefore still counts as a change and raises the event.
				if (this.cellValue != value)
				{
					object oldValue = this.cellValue;
					this.cellValue = value;
					// Notification is suppressed while the grid is initializing or in design mode.
					// The new value is still stored either way.
					if (!this.grid.initing && !this.grid.GetDesignMode())
					{
						this.grid.RaiseCellValueChanged(this.CellID, this.Row, this.Col, oldValue, value);
					}
				}
			}
		}
        /// <summary>
        /// 셀의 tooltip text를 설정하거나 가져옵니다.
        /// <para>셀에 표시되는 텍스트와 다른 경우에 사용합니다.</para>
        /// </summary>
		public string CellTipText
		{
			get
			{
				return this.cellTipText;
			}
			set
			{
				this.cellTipText = value;
			}
		}
        /// <summary>
        /// CellType 이 EditCell인 경우 설정되는 editor 컨트롤 입니다.
        /// </summary>
        public Control Editor
        {
            get
            {
                return this.editor;
            }
            set
            {
                this.editor = value;
            }
        }
        bool enabled = true;
        /// <summary>
        /// cell의 활성화 여부를 설정하거나 가져옵니다.
        /// </summary>
        public bool Enabled
        {
            get { return this.enabled; }
            set 
            {
                this.enabled = value;
                // Only disabling requests a repaint here; re-enabling does not.
                if (!value)
                {
                    this.grid.Invalidate();
                }
            }
        }
        Type dataType;
        /// <summary>
        /// 셀의 데이터 타입을 설정하거나 가져옵니다.
        /// </summary>
        public Type DataType {
            get{return dataType;} 
            set { dataType = value; }
        }
        CellTypeEnum cellType = CellTypeEnum.Static;
        /// <summary>
        /// 편집가능한 셀인지의 여부를 설정하거나 가져옵니다.
        /// </summary>
        public CellTypeEnum CellType
        {
            get { return cellType; }
            set
            {
                // Assigning the current type does nothing, so no info-changed notification is
                // raised.
                if (cellType != value)
                {
					cellType = value;
					// Style.EditSkip is updated before the grid is told, so a handler of the
					// info-changed notification already sees the new skip state.
					CellTypeChange(value);
                    this.grid.RaiseCellInfoChanged(cellId, this.row, this.col);
                }
            }
        }
        bool isNumberInputOnly;
        /// <summary>
        /// 숫자만 입력되게 할지를 설정하거나 가져옵니다.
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
        bool isHangulInput;
        /// <summary>
        /// System convert에 의한 자동 한영전환 기능의 사용여부를 설정하거나 가져옵니다.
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
        /// 셀 타입에 따라 편집 건너뛰기 여부를 설정합니다.
        /// </summary>
        private void CellTypeChange(CellTypeEnum type)
        {
            // Static and Image are the only types that skip editing. Every other type clears
            // EditSkip, including a switch back from Static.
            if (type == CellTypeEnum.Static || type == CellTypeEnum.Image)
            {
                this.Style.EditSkip = true;
                return;
            }
            this.Style.EditSkip = false;
        }

        /// <summary>
        /// 필드가 표시되는 사각영역을 나타냅니다.
        /// <para/>표시되지 않은 경우, Rect.Empty 로 나타납니다.
        /// </summary>
        internal Rectangle DisplayRect = Rectangle.Empty;

        /// <summary>
        /// 셀의 렌더링되는 텍스트 영역을 나타냅니다.
        /// <para/>셀의 여백을 제외한 렌더링되는 실제텍스트 부분을 나타냅니다.
        /// </summary>
        internal Rectangle TextRenderRect = Rectangle.Empty;

        Rectangle rect;
        /// <summary>
        /// 실제 셀의 그리드 영역을 나타냅니다.
        /// </summary>
        public Rectangle Rectangle
        {
            get { return rect; }
            internal set { rect = value; }
        }
        CellAttrEnum cellAttr;
        /// <summary>
        /// cell의 attr
        /// internal use
        /// pivot usage
        /// </summary>
        internal CellAttrEnum CellAttr
        {
            get { return cellAttr; }
            set { cellAttr = value; }
        }
        string helpId = string.Empty;
        /// <summary>
        /// Help Search Form의 id를 지정하거나 반환합니다.
        /// </summary>
        public string HelpID
        {
            get { return helpId; }
            set
            {
                // An empty string and the current value are both ignored, so once HelpID is set it
                // cannot be cleared through this setter, and HasCodeHelp stays true.
                if (value != string.Empty && value != helpId)
                {
                    helpId = value;
                }
            }
        }
        bool zeroDisplay;
        /// <summary>
        /// 숫자 표시 셀의 경우 zero를 표시할 지를 나타냅니다.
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
        bool removeDecimalZeros;
        /// <summary>
        /// 숫자 표시 셀의 경우 소수뒷부분 0을 표시할지를 나타냅니다.
        /// </summary>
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
        bool allowEditing = true;
        /// <summary>
        /// 적용중인 셀의 field에 쓰기가 가능한지를 지정합니다.
        /// <para/>자유롭게 스크롤 이동은 가능합니다.
        /// <para/>편집전용 스프레드 시트를 만들때 사용합니다.
        /// <para/>해당 셀을 읽기전용으로 전환하려면 Enabled 를 false 설정하면 됩니다. (읽기만 가능하고 읽기전용상태를 표시)
        /// </summary>
        public bool AllowEditing
        {
            get { return this.allowEditing; }
            set { this.allowEditing = value; }
        }
        bool autoSkip;
        /// <summary>
        /// 텍스트박스 등에 키보드입력중 셀의 길이 초과시 자동으로 Skip되게 할지를 설정하거나 가져옵니다.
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
        /// <summary>
        /// 셀이 MaskEditBox, TextBox, CurrencyEditBox인지 확인합니다.
        /// </summary>
        internal bool IsEditorCell
        {
            get
            {
                // Exactly three types count as editor cells. CheckBox, RadioButton and PushButton
                // are covered by HasButtonCell instead.
                if (this.CellType == CellTypeEnum.MaskEditBox ||
                    this.CellType == CellTypeEnum.TextBox ||
                    this.CellType == CellTypeEnum.CurrencyEditBox)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 셀의 내부에 버튼이 있는지 확인합니다.
        /// </summary>
        internal bool HasButtonCell
        {
            get
            {
                if (this.CellType == CellTypeEnum.CheckBox ||
                    this.CellType == CellTypeEnum.RadioButton ||
                    this.CellType == CellTypeEnum.PushButton)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 도움창이 있는지 확인합니다.
        /// </summary>
        internal bool HasCodeHelp
        {
            // The default HelpID is empty, so a new cell has no code help until a non-empty id is
            // assigned.
            get { return helpId != string.Empty; }
        }
        /// <summary>
        /// Parallel arrays: keytext[i] is the display text for value keydata[i]. SetDataMap stores
        /// them only when their lengths are equal.
        /// </summary>
        string[] keydata;
        string[] keytext;
        /// <summary>
        /// 그리드 셀에 연결되어있는 팝업리스트를 가져옵니다.
        /// </summary>
        public IPopUpList PopupList
        {
            get
            {
                // Each read goes through PopupListFactory.GetPopList(Cell), which builds a new
                // PopupList from the grid and CellID rather than returning the instance registered
                // by SetDataMap.
                return PopupListFactory.GetPopList(this);
            }
        }
        /// <summary>
        /// 버튼 셀의 값-텍스트 목록을 지정합니다.
        /// </summary>
        internal void SetDataMap(string[] keydata, string[] keytext)
        {
            // Defaults to showing the text side of each pair.
            SetDataMap(keydata, keytext, ListValueDisplayEnum.Text);
        }

        ListValueDisplayEnum displayEnum = ListValueDisplayEnum.Text;
        /// <summary>
        /// 버튼 셀의 값-텍스트 목록을 지정합니다.
        /// </summary>
        internal void SetDataMap(string[] keydata, string[] keytext, ListValueDisplayEnum displayEnum)
        {
            // If either array is null, the call is ignored and any existing map stays. Mismatched
            // lengths throw before anything is stored.
            if (keydata != null && keytext != null)
            {
                if (keydata.Length != keytext.Length)
                {
                    throw new ArgumentOutOfRangeException("값, 텍스트 배열의 갯수가 일치하지 않습니다.");
                }
                // Registration below is keyed by CellID and happens only once per id, so a later
                // SetDataMap on the same id keeps the first popup list.
                this.keydata = keydata;
                this.keytext = keytext;
                this.displayEnum = displayEnum;
                // 리스트 팩토리를 통하여 인스턴스를 생성해 놓는다.
                PopupListFactory.CreateInstance(this);
            }
        }
        /// <summary>
        /// 값에 대응하는 팝업리스트 텍스트를 가져옵니다.
        /// </summary>
        internal string GetPopListText(string code)
        {
            string text = string.Empty;
            // A null or empty code returns an empty string without searching.
            if (code != null && code != string.Empty)
            {
                if (keydata != null && keytext != null && keydata.Length == keytext.Length)
                {
                    for (int i = 0; i < keydata.Length; i++)
                    {
                        // Matching is case-insensitive under the invariant culture, and the first
                        // match wins. For example, with keydata {"a","b"} and keytext
                        // {"Apple","Banana"}, code "B" returns "Banana" in Text mode or "b" in
                        // Value mode.
                        if (string.Compare(code, keydata[i], true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            if (displayEnum == ListValueDisplayEnum.Value)
                            {
                                text = keydata[i];
                                break;
                            }
                            else if (displayEnum == ListValueDisplayEnum.Text)
                            {
                                text = keytext[i];
                                break;
                            }
                            else
                            {
                                // Any other display mode returns an empty string even when the
                                // code is found.
                                break;
                            }
                        }
                    }
                }
            }
            // The result is also empty when no key matches or no map is set.
            return text;
        }
        /// <summary>
        /// 셀에 설정된 데이터=텍스트 쌍을 가져옵니다.
        /// </summary>
        internal void GetDataMap(out string[] keys, out string[] texts)
        {
            keys = null;
            texts = null;
            // Hands back the stored arrays themselves, so a caller that edits an element changes
            // this cell's map.
            keys = this.keydata;
            texts = this.keytext;
        }
        /// <summary>
        /// 셀에 데이터와 텍스트 맵이 있는지의 여부를 확인합니다.
        /// </summary>
        internal bool HasDataMap
        {
            get
            {
                // True only after SetDataMap has stored both arrays.
                if (this.keydata != null && this.keytext != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 버튼 셀의 체크상태를 지정합니다.
        /// </summary>
        internal void SetCellCheck(int index, CheckStateEnum state)
        {
            ButtonCellRenderer bt = this.ButtonRenderer;
            if (bt != null)
            {
                // An out-of-range index or a null button is ignored without a repaint.
                if (index >= 0 && index < bt.Buttons.Count)
                {
                    CellButton button = bt.GetButton(index);
                    if (button != null)
                    {
                        // The button kind is chosen by its ClassName string. Any other ClassName
                        // changes nothing but still triggers the repaint below.
                        if (button.ClassName == "CheckBox")
                        {
                            button.Checked = (state == CheckStateEnum.Checked ? true : false);
                        }
                        else if (button.ClassName == "RadioButton")
                        {
                            // The state argument is not consulted for radio buttons: passing
                            // Unchecked still selects this index. Only one selected index is kept,
                            // in Style.SelectedButtonIndex.
                            this.Style.SelectedButtonIndex = index;
                        }
                        this.grid.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// 버튼 셀의 체크상태를 가져옵니다.
        /// </summary>
        internal CheckStateEnum GetCellCheck(int index)
        {
            // None is returned for out-of-range indexes, unknown button kinds and unselected radio
            // buttons. Only check boxes report Unchecked.
            CheckStateEnum result = CheckStateEnum.None;
            ButtonCellRenderer bt = this.ButtonRenderer;
            if (bt != null)
            {
                if (index >= 0 && index < bt.Buttons.Count)
                {
                    CellButton button = bt.GetButton(index);
                    if (button != null)
                    {
                        if (button.ClassName == "CheckBox")
                        {
                            result = (button.Checked ? CheckStateEnum.Checked : CheckStateEnum.Unchecked);
                        }
                        else if (button.ClassName == "RadioButton")
                        {
                            if (this.Style.SelectedButtonIndex == index)
                            {
                                result = CheckStateEnum.Checked;
                            }
                        }
                    }
                }
            }
            return result;
        }

        CellStartEditModeEnum cellStartEditMode;
        /// <summary>
        /// Cell이 EditMode 로 바뀌는 방법을 나타냅니다.
        /// <para/>EditMode 이면, Editor 가 셀위에 표시됩니다.
        /// <para/>
        /// <para/>SingleClick : Cell Focus 을 받는 상태에서 Click 을 한 번 하면 EditMode 로 바뀝니다. (실제로 그 위치에 Editor 가 표시되기 전에는 그 이전의 Editor 기능에 의했음)
        /// <para/>DoubleClick : Cell Focus 을 받는 상태에서 DoubleClick 을 하면 EditMode 로 바뀝니다.
        /// <para/>Manual : 사용자가 Editor 에 직접 EditMode 를 설정해줍니다.
        /// </summary>
        public CellStartEditModeEnum CellStartEditMode
        {
            get { return this.cellStartEditMode; }
            set
            {
                if (cellStartEditMode != value)
                {
                    cellStartEditMode = value;
                }
            }
        }
        /// <summary>
        /// 숫자포멧
        /// </summary>
        private System.Globalization.NumberFormatInfo GetNumberFormatInfo()
        {
            // The format object is built on the first call, and the same instance is returned on
            // every later call.
            CreateNumberFormatInfo();
            return numberFormatInfo;
        }
        internal System.Globalization.NumberFormatInfo NumberFormatInfo
        {
            get { return GetNumberFormatInfo(); }
        }
        /// <summary>
        /// 숫자 포멧을 생성합니다.
        /// </summary>
        private void CreateNumberFormatInfo()
        {
            // Copies separators, group sizes and patterns from selectedCulture but sets
            // CurrencySymbol to empty, so "C" formatting with this object gives grouped, signed
            // numbers with no currency sign. NegativeSign and NumberDecimalDigits keep the
            // invariant defaults of a new NumberFormatInfo.
            if (numberFormatInfo == null)
            {
                numberFormatInfo = new System.Globalization.NumberFormatInfo();
                numberFormatInfo.CurrencyDecimalDigits = selectedCulture.NumberFormat.CurrencyDecimalDigits;
                numberFormatInfo.CurrencyDecimalSeparator = selectedCulture.NumberFormat.CurrencyDecimalSeparator;
                numberFormatInfo.NumberDecimalSeparator = selectedCulture.NumberFormat.NumberDecimalSeparator;
                numberFormatInfo.PercentDecimalSeparator = selectedCulture.NumberFormat.PercentDecimalSeparator;

                numberFormatInfo.CurrencyGroupSeparator = selectedCulture.NumberFormat.CurrencyGroupSeparator;
                numberFormatInfo.NumberGroupSeparator = selectedCulture.NumberFormat.NumberGroupSeparator;
                numberFormatInfo.PercentGroupSeparator = selectedCulture.NumberFormat.PercentGroupSeparator;

                numberFormatInfo.CurrencyGroupSizes = selectedCulture.NumberFormat.CurrencyGroupSizes;
                numberFormatInfo.CurrencyNegativePattern = selectedCulture.NumberFormat.CurrencyNegativePattern;
                numberFormatInfo.CurrencyPositivePattern = selectedCulture.NumberFormat.CurrencyPositivePattern;
                numberFormatInfo.CurrencySymbol = string.Empty;

                numberFormatInfo.PercentGroupSizes = selectedCulture.NumberFormat.PercentGroupSizes;
                numberFormatInfo.PercentNegativePattern = selectedCulture.NumberFormat.PercentNegativePattern;
                numberFormatInfo.PercentPositivePattern = selectedCulture.NumberFormat.PercentPositivePattern;
                numberFormatInfo.PercentSymbol = selectedCulture.NumberFormat.PercentSymbol;

                numberFormatInfo.NumberNegativePattern = selectedCulture.NumberFormat.NumberNegativePattern;
            }
        }
        /// <summary>
        /// 소수점 구분자를 반환한다.
        /// </summary>
        internal string GetDecimalSeparator()
        {
            return NumberFormatInfo.NumberDecimalSeparator;
        }

        /// <summary>
        /// 소숫점의 위치를 반환한다
        /// </summary>
        internal int GetDecimalSeparatorPosition(string currentText)
        {
            int decimalSepratorPositin = 0;
            // Returns -1 when the text has no separator; RemoveNumberFormatting then treats the
            // whole text as the integer part.
            decimalSepratorPositin = currentText.IndexOf(GetDecimalSeparator());
            return decimalSepratorPositin;
        }

        /// <summary>
        /// 마이너스 부호를 반환한다.
        /// </summary>
        internal string GetNegativeSign()
        {
            // Taken from the cached format object, whose NegativeSign is not copied from
            // selectedCulture.
            return NumberFormatInfo.NegativeSign;
        }

        /// <summary>
        /// 현재의 텍스트에 맞는 포맷을 적용한다.
        /// </summary>
        internal string GetFormattedText()
        {
            // A null value formats as an empty string.
            if (this.CellValue == null)
            {
                return string.Empty;
            }
            string formattedText = this.CellValue.ToString();

            if (this.Style.Format != null)
            {
                if (this.Style.Format != null)
                {
                    // Style.Format is spliced into a composite format string. For example, Format
                    // "N0" with value 1234 gives "1,234" under a culture that groups with commas.
                    formattedText = string.Format("{0:" + Style.Format + "}", this.CellValue);
                }
            }
            return formattedText;
        }

        /// <summary>
        /// 텍스트에서 소수점 구분자의 위치를 반환한다
        /// </summary>
        internal int GetDecimalSeperatorPosition(string text)
        {
            // Same lookup as GetDecimalSeparatorPosition, returning -1 when the separator is
            // absent; ApplyFormatting uses this one.
            int position = 0;
            position = text.IndexOf(GetDecimalSeparator());
            return position;
        }

        /// <summary>
        /// Turns raw text into display text according to CellType. CurrencyEditBox text is parsed
        /// and re-formatted with the cell's currency settings, MaskEditBox formats CellValue as a
        /// date or applies a numeric mask, and numeric Static text goes through Style.Format. Other
        /// types, and null or empty text, come back unchanged. Any exception that escapes the
        /// branches yields an empty string.
        /// </summary>
        public string ApplyFormatting(string text)
        {
            try
            {
                if (text != null && text != string.Empty)
                {
                    if (CellType == CellTypeEnum.CurrencyEditBox)
                    {
                        System.Globalization.NumberFormatInfo numberformatInfo = this.NumberFormatInfo;
                        // This writes into the cell's cached format object, so the digit count set
                        // here stays in effect for later formatting of this cell.
                        numberformatInfo.CurrencyDecimalDigits = Style.DecimalDigits;
                        System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Any;
                        decimal numValue = new decimal(0);
                        // A failed parse leaves numValue at zero, so unparseable text is handled
                        // like zero. The null provider means the text is parsed with the current
                        // culture.
                        decimal.TryParse(text, styles, null, out numValue);
                        // Zero displays as an empty string unless ZeroDisplay is set.
                        if (numValue == decimal.Zero && this.ZeroDisplay == false)
                        {
                            return "";
                        }
                        else
                        {
                            if (this.RemoveDecimalZeros)
                            {
                                int decimalPointPosition = GetDecimalSeperatorPosition(text);
                                if (decimalPointPosition != -1)
                                {
                                    int zeros = 0;
                                    // Counts trailing '0' characters from the end; the loop stops
                                    // before index 0.
                                    for (int i = text.Length - 1; i > 0; i--)
                                    {
                                        if (text[i] != '0')
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            zeros++;
                                        }
                                    }
                                    // Worked example with "." as separator: "1234.500" gives
                                    // position 4 and 2 trailing zeros, so 8 − (4 + 2 + 1) = 1
                                    // digit, shown as "1,234.5". For "12.000", the count is 6 − (2
                                    // + 3 + 1) = 0 digits.
                                    numberformatInfo.CurrencyDecimalDigits = text.Length - (decimalPointPosition + zeros + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator.Length);
                                }
                                else
                                {
                                    // Text without a separator is shown with no decimal digits.
                                    numberformatInfo.CurrencyDecimalDigits = 0;
                                }
                            }
                            // "C" uses the empty CurrencySymbol set in CreateNumberFormatInfo, so
                            // the output is a grouped number in the culture's currency patterns
                            // with no symbol.
                            text = string.Format(numberformatInfo, "{0:C}", numValue);
                        }
                    }
                    else if (CellType == CellTypeEnum.MaskEditBox)
                    {
                        // This branch formats the cell's CellValue rather than the text argument;
                        // an empty value gives an empty string.
                        if (this.CellValue == null || this.CellValue.ToString() == string.Empty)
                        {
                            return string.Empty;
                        }
                        string value = this.CellValue.ToString();
                        string mask = Style.Format;
                        // These three masks are the only date masks. An 8-character value is split
                        // 4-2-2, a 6-character value gets day "01", and a 4-character value is
                        // read as month and day. Values of other lengths are parsed as they are.
                        if (mask == "yyyy-MM-dd" || mask == "yyyy-MM" || mask == "MM-dd")
                        {
                            try
                            {
                                if (value.Length == 8)
                                {
                                    value = string.Format("{0}-{1}-{2}", value.Substring(0, 4), value.Substring(4, 2), value.Substring(6, 2));
                                }
                                else if (value.Length == 6)
                                {
                                    value = string.Format("{0}-{1}-{2}", value.Substring(0, 4), value.Substring(4, 2), "01");
                                }
                                else if (value.Length == 4)
                                {
                                    value = string.Format("{0}-{1}-{2}", "00001", value.Substring(0, 2), value.Substring(2, 2));
                                }
                                // A parse failure is caught below and leaves text as it was passed
                                // in.
                                DateTime myDate = DateTime.Parse(value);
                                string strFormat = "{0:" + mask + "}";
                                text = string.Format(strFormat, myDate);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else if (Utilities.IsNumber(value))
                        {
                            try
                            {
                                // A numeric mask is applied to the text argument, and only when
                                // CellValue is numeric. A failure leaves text unchanged.
                                text = SpMaskUtil.ApplyMaskFormatting(mask, text);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else if (CellType == CellTypeEnum.Static)
                    {
                        // Formats only when Format is non-empty and the text is numeric. For
                        // example, Format "N2" with text "1234.5" gives "1,234.50" under a culture
                        // that groups with commas.
                        if (this.Style.Format != null)
                        {
                            if (this.Style.Format != string.Empty)
                            {
                                if (Utilities.IsNumber(text))
                                {
                                    try
                                    {
                                        decimal dValue = decimal.Parse(text);
                                        string strFormat = "{0:" + Style.Format + "}";
                                        text = string.Format(strFormat, dValue);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure not caught inside a branch blanks the display text.
                text = string.Empty;
            }
            return text;
        }

        /// <summary>
        /// Reduces displayed number text to an optional leading sign, the digits before the decimal
        /// separator and, if a separator is present, the separator plus the digits after it. Group
        /// separators, spaces and other characters are dropped.
        /// </summary>
        internal string RemoveNumberFormatting(string formattedText, bool padIfEmpty)
        {
            int pos = 0;
            string sLeadStr = string.Empty, sFollowStr = string.Empty, negativeSign = string.Empty;
            // Remove any sign and decimal place
            formattedText = formattedText.Trim();
            pos = this.GetDecimalSeparatorPosition(formattedText);
            if (formattedText != string.Empty)
            {
                // Only a literal '-' as the first character marks a negative, so negative patterns
                // that use parentheses come back without a sign.
                if (formattedText[0] == '-')
                {
                    negativeSign = GetNegativeSign();
                }
                // A lone "-" clears the sign, so the result is empty.
                if (formattedText == negativeSign)
                {
                    negativeSign = string.Empty;
                }
            }
            if (pos < 0)
            {
                // With no separator, the whole text is scanned as the integer part.
                pos = formattedText.Length;
            }
            for (int i = 0; i < pos; i++)
            {
                if (Char.IsDigit(formattedText[i]))
                {
                    sLeadStr += formattedText[i];
                }
            }
            if (pos >= 0 && pos < formattedText.Length)
            {
                for (int i = pos; i < formattedText.Length; i++)
                {
                    if (Char.IsDigit(formattedText[i]))
                    {
                        sFollowStr += formattedText[i];
                    }
                }
                sFollowStr = sFollowStr.Trim();
                if (sFollowStr == string.Empty)
                {
                    sFollowStr = string.Empty;
                }
                // Worked example with "." and ",": "-1,234.50" gives sign "-", separator at 6,
                // lead "1234" and follow "50", so the result is "-1234.50". "12." keeps the
                // separator and returns "12.".
                negativeSign = negativeSign + sLeadStr + this.GetDecimalSeparator() + sFollowStr;
            }
            else
            {
                if (sLeadStr == null || sLeadStr == string.Empty)
                {
                    if (padIfEmpty)
                    {
                        sLeadStr = string.Empty;
                    }
                }
                // Example: "1,234" has no separator and returns "1234"; empty or all-whitespace
                // input returns an empty string.
                negativeSign = negativeSign + sLeadStr;
            }

            // Return whats left
            return negativeSign;
        }
	}

    /// <summary>
    /// Carries which button of which cell was clicked and its checked state. Only code in this
    /// assembly can change Checked after construction, through the internal setter.
    /// </summary>
    public class CellButtonClickedEventArgs : MelraliaCancelEventArgs
    {
        string cellId;
        int rowIndex, colIndex;
        int buttonIndex;
        CellButton button;
        bool _checked;

        public CellButtonClickedEventArgs(string cellId, int rowIndex, int colIndex, int buttonIndex, CellButton button, bool bChecked)
        {
            this.cellId = cellId;
            this.rowIndex = rowIndex;
            this.colIndex = colIndex;
            this.buttonIndex = buttonIndex;
            this.button = button;
            this._checked = bChecked;
        }

        public int ButtonIndex
        {
            get { return this.buttonIndex; }
        }

        public string CellID
        {
            get { return this.cellId; }
        }
        public int RowIndex
        {
            get { return this.rowIndex; }
        }
        public int ColIndex
        {
            get { return this.colIndex; }
        }

        public CellButton Button
        {
            get { return this.button; }
        }
        public bool Checked
        {
            get { return this._checked; }
            internal set { this._checked = value; }
        }
    }
}
