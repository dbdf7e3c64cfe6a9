/*
 * Keeps a keyed list of SpSetting entries and shows them in a popup ListBoxBorder placed against
 * one corner of a linked control. Assigning LinkControl hooks that control's Enter, Leave and
 * Disposed events, so focusing the control runs Show and leaving it runs Hide. Show reloads the
 * popup from the items, preselects an entry from the control's text, sizes the popup and then
 * positions it, falling back to another corner when it would leave the primary screen's working
 * area. Selections made in the popup, or replayed by the index setters, reach subscribers through
 * SelectedItem.
 */
namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	using System;
	using System.ComponentModel;
    using System.ComponentModel.Design;
	using System.Drawing;
	using System.Windows.Forms;
    using Melralia.Framework.Win32;
    using Melralia.Fuzzy.Windows.Drawing;
    using Melralia.Framework.Windows.Shared.Common;
    using System.Collections.Generic;

    /// <summary>
    /// 고아완벽대 quality를 위한 ListBox
    /// </summary>
    [ToolboxBitmap(typeof(ListBox))]
    public sealed class SydaZaListBox : Component
    {
        #region name fields
        /// <summary>
        /// The popup window. It is created once in InitializeItem and reused by every Show until
        /// Dispose releases it.
        /// </summary>
        private ListBoxBorder _listBoxBorder;
        private System.Windows.Forms.Control _linkControl = null;
        private DzSpeLocationStyle _locationStyle;
        /// <summary>
        /// -1 means nothing is selected; Show and the fallback branches of the index setters test
        /// for this value.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary>
        /// The selection before the latest setter call; it is handed to the popup as SetOldIndex
        /// next to the current index.
        /// </summary>
        private int _oldSelectedIndex = -1;
        private SpSettingCollection _items = null;
        /// <summary>
        /// Guards the TopLevelControl.Move subscription, so Show adds it only once and Dispose
        /// knows whether to remove it.
        /// </summary>
        private bool hasTopLevelMoveEvent = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 생성자, 소멸자
        public SydaZaListBox()
        {
            InitializeComponent();

            InitializeItem();
        }

        /// <summary>
        /// 컨테이너를 지정할 수 있는 생성자
        /// </summary>
        /// <param name="container"></param>
        public SydaZaListBox(System.ComponentModel.IContainer container)
        {
            // Adding this component to the container lets the container dispose it along with its
            // other members.
            container.Add(this);

            InitializeComponent();

            InitializeItem();
        }
        #endregion

        #region private Methods

        /// <summary>
        /// ListBox를 구성하기 위한 Resource 생성
        /// </summary>
        private void InitializeItem()
        {
            // Both constructors run this, so _listBoxBorder and _items are non-null right after
            // construction.
            this._listBoxBorder = new ListBoxBorder();
            this._listBoxBorder.SelectedItem += new SydaZaSelectedItemEventHandler(_listBoxBorder_SelectedItem);

			this._items = new SpSettingCollection();
        }

        #endregion

        #region public Properties

        /// <summary>
        /// D-BOx dzLinkColumnListBox의 LinkControl과 같다.
        /// </summary>
        [Description("ListBox와 연결 할 컨트롤을 설정하거나 가져옵니다."), Category("_Melralia")]
        public System.Windows.Forms.Control LinkControl
        {
            get { return this._linkControl; }
            set
            {
                this._linkControl = value;

                // Each non-null assignment adds one Enter, one Leave and one Disposed subscription
                // to the given control; Dispose removes them only from the control held at that
                // time.
                if (this._linkControl != null)
                {
                    this._linkControl.Enter += new EventHandler(LinkControl_Enter);
                    this._linkControl.Leave += new EventHandler(LinkControl_Leave);
                    this._linkControl.Disposed += new EventHandler(LinkControl_Disposed);
                }
            }
        }

        /// <summary>
        /// 로케이션스타일을 보여줄 위치와 크기의 기준
        /// </summary>
        [Description("ListBox가 보여질 위치를 설정하거나 가져옵니다. 연결 된 컨트롤의 4개의 꼭지점을 기준으로 합니다"), Category("_Melralia")]
        [DefaultValue(DzSpeLocationStyle.RightTop)]
        public DzSpeLocationStyle LocationStyle
        {
            get { return this._locationStyle; }
            set { this._locationStyle = value; }
        }

        /// <summary>
        /// ListBox Items 컬렉션의 Key 값이 보여질 기준
        /// </summary>
        [Browsable(false)]
        public int SetIndex
        {
            set
            {
                // value is used as a position in the collection; a null result sends control to
                // the else branch below.
                SpSetting item = _items[value];

                if (null != item)
                {
                    if (this._listBoxBorder.Items.Count != _items.Count) // 마지막 Item이 추가되지 않은 경우 Item에 add
                    {
                        this._listBoxBorder.ListItemClear();
						this._listBoxBorder.Items =this._items;
                    }

					this._selectedIndex = _items.IndexOf(item);

                    // Unlike SelectedIndex, this sets old and current to the same index, so the
                    // popup receives the same value for both.
                    this._oldSelectedIndex = _selectedIndex;
                    this._listBoxBorder.SetCurrentIndex = _selectedIndex;
                    this._listBoxBorder.SetOldIndex = this._oldSelectedIndex;
                }
                else
                {
                    if (this._linkControl != null)
                    {
                        // With no match, the field is blanked. Then, if something was selected
                        // before, SelectedItem is raised again with that item's key in the Index
                        // slot and its value in the Item slot.
                        this._linkControl.Text = "";
                        if (this._selectedIndex != -1)
                            this._listBoxBorder_SelectedItem(this, new SydaZaSelectedItemEventArgs(_items.ItemKey(_selectedIndex), _items.ItemValue(_selectedIndex)));
                    }
                }
            }
        }

        /// <summary>
        /// ListBox Items 컬렉션의 인덱스 값
        /// </summary>
        [Browsable(false)]
        public int SelectedIndex
        {

            set
            {
                // The old index is saved before the lookup, so if the lookup returns null, only
                // _oldSelectedIndex changes.
                this._oldSelectedIndex = _selectedIndex;

				SpSetting item = _items[value];
                Selected(item);
            }
        }

        /// <summary>
        /// Item Selected Logic
        /// </summary>
        /// <param name="item"></param>
        private void Selected(SpSetting item)
        {
            // Shared by SelectedIndex and SelectedKey; a null item leaves the selection and the
            // popup untouched.
            if (null != item)
            {
                if (this._listBoxBorder.Items.Count != _items.Count) // 마지막 Item이 추가되지 않은 경우 Item에 add
                {
                    this._listBoxBorder.ListItemClear();
					this._listBoxBorder.Items = this._items;
                }

				this._selectedIndex = _items.IndexOf(item);

                this._listBoxBorder.SetCurrentIndex = _selectedIndex;
                this._listBoxBorder.SetOldIndex = this._oldSelectedIndex;
            }
        }

        /// <summary>
        /// ListBox Items 컬렉션의 키 값
        /// </summary>
        [Browsable(false)]
        public int SelectedKey
        {
            set
            {
                this._oldSelectedIndex = _selectedIndex;

				// Looks up by key rather than by position: with items keyed 10 and 20, SelectedKey
				// = 20 selects position 1.
				SpSetting item = _items.FindItem(value);
                Selected(item);
            }
        }

        /// <summary>
        /// ReadOnly = false인 TextBox에서 수정완료를 위한 인덱스값 설정
        /// </summary>
        [Browsable(false)]
        public int SetIndexInEditFinish
        {
            set
            {
                this._oldSelectedIndex = _selectedIndex;

				// Uses the same key lookup as SelectedKey. The difference is that SelectedItem is
				// raised even when the key maps to the row that is already selected.
				SpSetting item = _items.FindItem(value);
                if (null != item)
                {
                    if (this._listBoxBorder.Items.Count != _items.Count) // 마지막 Item이 추가되지 않은 경우 Item에 add
                    {
                        this._listBoxBorder.ListItemClear();
						this._listBoxBorder.Items =this._items;
                    }

					this._selectedIndex = _items.IndexOf(item);

                    // Example: the selection is at 2 and the edited key also maps to 2. Instead of
                    // calling SetIndex, the code raises SelectedItem directly with that entry's
                    // key and value.
                    if (this._oldSelectedIndex != _selectedIndex) // 변경된 값 없는 경우 패스
                        this._listBoxBorder.SetIndex(_selectedIndex);
                    else
                       _listBoxBorder_SelectedItem(this, new SydaZaSelectedItemEventArgs(_items.ItemKey(_selectedIndex), _items.ItemValue(_selectedIndex)));
                }
                else
                {
                    if (this._linkControl != null)
                    {
                        // An unknown key blanks the field and replays the previous selection, as
                        // SetIndex does.
                        this._linkControl.Text = "";

                        if (this._selectedIndex != -1)
                            _listBoxBorder_SelectedItem(this, new SydaZaSelectedItemEventArgs(_items.ItemKey(_selectedIndex), _items.ItemValue(_selectedIndex)));
                    }
                }
            }
        }
        /// <summary>
        /// Editor Collection 설정!!
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(Melralia.Fuzzy.Windows.UI.UIElements.ItemCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public SpSettingCollection Settings
        {
            get { return this._items; }
            set
            {
				// The collection is stored by reference, so later changes made through the
				// caller's reference show up here and in the next Show.
				this._items = value;

                // Key가 중복된 값이 없는지 확인한다.
                CheckUniqueKey();
            }
        }

        #endregion

        #region public Methods

        /// <summary>
        /// Items에 값을 추가한다.
        /// </summary>
        /// <param name="item"></param>
		public void AddItem(SpSetting item)
        {
			// Recreates the collection if it was set to null, for example by Dispose.
			if(_items == null)
				_items = new SpSettingCollection();

			// The item is added before the key check, so a duplicate key stays in the collection
			// when CheckUniqueKey throws.
			_items.Add(item);

            // Key가 중복된 값이 없는지 확인한다.
            CheckUniqueKey();
        }

        /// <summary>
        /// Settings 콜렉션 참조를 위함..
        /// </summary>
        /// <param name="collection"></param>
        public void AddItem(SpSettingCollection collection)
        {
            // Shares the caller's collection instead of copying it; Dispose later clears that same
            // collection.
            this._items = collection;

            // Key가 중복된 값이 없는지 확인한다.
            CheckUniqueKey();
        }

        /// <summary>
        /// Items의 컬렉션으로 AddItem(int[] keys, string[] values)을 사용하여 컬렉션에 값을 추가한다.
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="values"></param>
		public void AddItem(int[] keys, string[] values)
        {
			// Replaces the contents of the current collection in place, which also changes a
			// collection shared through Settings or AddItem(collection). values must have at least
			// keys.Length entries. Each pair is checked as it is added, so with keys {1, 2, 1} the
			// third pair throws and the collection then holds all three.
			_items.Clear();
			for(int i = 0;i < keys.Length;i++)
				AddItem(new SpSetting(keys[i], values[i]));
        }

        /// <summary>
        /// _items에 Add된 내용의 Key가 중복 되었는지 확인한다.
        /// </summary>
        private void CheckUniqueKey()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, and that throw is the
            // whole check; the dictionary is thrown away afterwards. Keys 3, 5, 3 throw on the
            // second 3.
            Dictionary<int, string> t = new Dictionary<int, string>();

            foreach (SpSetting item in _items)
            {
                t.Add(item.ItemKey, item.ItemValue);
            }
        }

		/// <summary>
		/// ViewMode에서 ListBox에 값을 넣어줌.
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns></returns>
        public string GetValue(int nIndex)
        {
            // nIndex is matched as a key through FindItem, not as a position. An empty collection
            // or an unknown key yields an empty string.
            if (0 >= _items.Count) return "";

			SpSetting item = _items.FindItem(nIndex);
            if( item != null )
			{
				return item.ItemValue;
            }

            return "";
        }

        /// <summary>
        /// ListBox를 띄워줌.
        /// </summary>
		public void Show()
        {
			// Without a linked control there is no anchor to place the popup against, so nothing
			// is shown.
			if (_linkControl == null) 
				return;

            // 위치 스타일을 벋어나는 값이 들어온 경우 Defult 지정
            if (!System.Enum.IsDefined(typeof(DzSpeLocationStyle), _locationStyle))
                _locationStyle = DzSpeLocationStyle.RightTop;

            // ListBoxBorder에 LinkControl 등 필요한 속성 값 대입
            this._listBoxBorder.LinkControl = _linkControl;
            this._listBoxBorder.LocationStyle = _locationStyle;

			// ListBox 위치 조정을 위한 Event 연결, bool로 연결 여부 확인
			if(hasTopLevelMoveEvent == false)
			{
				if(_linkControl != null)
				{
					// Moving the owning window would leave the popup at stale screen coordinates,
					// so the move handler hides it. The flag keeps repeated Show calls from
					// stacking handlers.
					_linkControl.TopLevelControl.Move += new EventHandler(TopLevelControl_Move);
					hasTopLevelMoveEvent = true;
				}
			}

            // Item List 지움
            this._listBoxBorder.ListItemClear();

            //Item List 채움
			this._listBoxBorder.Items = _items;

			// Pre-selection from the field text applies only to SydaZaTextEditor: digit text is
			// matched by key, any other text is matched by trimmed value.
			if(this._linkControl != null && this._linkControl is SydaZaTextEditor)
			{
				if(this._linkControl.Text != null && this._linkControl.Text != string.Empty)
				{
					if(CheckUtil.HfxIsDigit(this._linkControl.Text)) //숫자인지 체크
					{
						// Digit strings that exceed int range match no key.
						int text;
						// A matched entry is selected by position through SelectedIndex, which
						// records the old index and updates _selectedIndex for the SetIndex call
						// further down.
						SpSetting item = int.TryParse(this._linkControl.Text, out text) ? _items.FindItem(text) : null;
						if(item != null)
							this.SelectedIndex = this._items.IndexOf(item);
					}
					else
					{
						string text = this._linkControl.Text.Trim();
						SpSetting item = _items.FindValue(text);
						if(item != null)
							this.SelectedIndex = this._items.IndexOf(item);
					}
				}
			}

            // ListBox 사이즈 지정
			this._listBoxBorder.Size = this._listBoxBorder.GetSize();

            // Border 보정
            this._listBoxBorder.Height += 4;
            // Example: GetSize returns 120 by 80, so the popup becomes 124 by 84 before SetSize
            // records the result of a second GetSize.
            this._listBoxBorder.Width += 4;

            // The size has to be final before SetLocation below, because the left and bottom
            // placements subtract the popup's width and height.
            this._listBoxBorder.SetSize = this._listBoxBorder.GetSize();

			// 수평 스크롤 활성화 여부
			this._listBoxBorder.ListSmartHScroll(false);

            // ListBox 위치 지정
			this.SetLocation();

            // 최상위 위치
            this._listBoxBorder.TopMost = true;

            // Reapplies the selection after the items were reloaded above; -1 skips this step.
            if (this._selectedIndex != -1)
                this._listBoxBorder.SetIndex(this._selectedIndex); // QATS 3790

            // ListBox 표시
			this._listBoxBorder.Show();
        }

        /// <summary>
        /// ListBox를 감춤.
        /// </summary>
        public void Hide()
		{
			// The popup is null after Dispose, so Hide stays callable from late Leave or Move
			// events.
			if (this._listBoxBorder != null)
            {
				this._listBoxBorder.Hide();
            }
		}

        /// <summary>
        /// ListBox의 위치 지정
        /// </summary>
        private void SetLocation()
        {
            // Show has already replaced an undefined style with RightTop before this switch runs.
            switch (this._locationStyle)
            {
                case DzSpeLocationStyle.RightTop:
                    this.SetLocationRightTop();
                    break;
                case DzSpeLocationStyle.RightBottom:
                    this.SetLocationRightBottom();
                    break;
                case DzSpeLocationStyle.LeftTop:
                    this.SetLocationLeftTop();
                    break;
                case DzSpeLocationStyle.LeftBottom:
                    this.SetLocationLeftBottom();
                    break;
            }
        }


        /// <summary>
        /// ListBox의 위치 지정을 위한 로직
        /// </summary>
        /// <param name="locationStyle"></param>
        private void GetStartPoint(DzSpeLocationStyle locationStyle)
        {
            System.Drawing.Point location = new Point();
            POINT point = new POINT(); // 스크린 좌표 취득

            // ClientToScreen converts the zeroed POINT, giving the screen position of the
            // control's client origin. Example with origin (200, 300), a control of 120 by 22 and
            // a popup of 124 by 84: RightTop gives (320, 300), RightBottom gives (320, 238) so
            // both bottoms line up, LeftTop gives (76, 300) and LeftBottom gives (76, 238).
            User32.ClientToScreen(this._linkControl.Handle, ref point);
            if (locationStyle == DzSpeLocationStyle.RightTop)
            {
                location = new System.Drawing.Point(point.x + this._linkControl.Size.Width,
                                               point.y);
            }
            else if (locationStyle == DzSpeLocationStyle.RightBottom)
            {
                location = new System.Drawing.Point(point.x + this._linkControl.Size.Width,
                                               point.y + (this._linkControl.Size.Height - this._listBoxBorder.Height));
            }
            else if (locationStyle == DzSpeLocationStyle.LeftTop)
            {
                location = new System.Drawing.Point(point.x - this._listBoxBorder.Width,
                                                                 point.y);
            }
            else if (locationStyle == DzSpeLocationStyle.LeftBottom)
            {
                location = new System.Drawing.Point(point.x - this._listBoxBorder.Width,
                                                           point.y + (this._linkControl.Height - this._listBoxBorder.Height));
            }

            // A style outside the four handled values leaves location at the empty Point (0, 0).
            this._listBoxBorder.Location = location;
        }

        private void SetLocationRightTop()
        {
            // Uses the stored style, which is RightTop whenever SetLocation chose this method.
            this.GetStartPoint(this._locationStyle);
            Screen screen;
            screen = Screen.PrimaryScreen;

            // Only the primary screen's working area is tested, so a popup on another monitor
            // counts as out of range.
            bool inRange = screen.WorkingArea.Contains(this._listBoxBorder.RectangleToScreen(this._listBoxBorder.ClientRectangle));
            if (inRange) return;

            // if sencond time, then change to other orientation

            bool inRangeRight = true;
            bool inRangeBottom = true;

            // Tests the top-right corner for room on the right and the bottom-left corner for room
            // below, then flips the failing side: both failing gives LeftBottom, only the right
            // failing gives LeftTop, and only the bottom failing gives RightBottom. The fallback
            // position is not checked again.
            inRangeRight = screen.WorkingArea.Contains(new Point(this._listBoxBorder.Location.X + this._listBoxBorder.Width,
                                                                                                        this._listBoxBorder.Location.Y));
            inRangeBottom = screen.WorkingArea.Contains(new Point(this._listBoxBorder.Location.X,
                                                                                                        this._listBoxBorder.Location.Y + this._listBoxBorder.Height));

            if ((!inRangeRight) && (!inRangeBottom))
            {
                this.GetStartPoint(DzSpeLocationStyle.LeftBottom);
            }
            else if (!inRangeRight)
            {
                this.GetStartPoint(DzSpeLocationStyle.LeftTop);
            }
            else if (!inRangeBottom)
            {
                this.GetStartPoint(DzSpeLocationStyle.RightBottom);
            }
        }

        private void SetLocationRightBottom()
        {
            this.GetStartPoint(DzSpeLocationStyle.RightBottom);
            Screen screen;
            screen = Screen.PrimaryScreen;

            bool inRange = screen.WorkingArea.Contains(this._listBoxBorder.RectangleToScreen(this._listBoxBorder.ClientRectangle));
            if (inRange) return;

            // if sencond time, then change to other orientation

            bool inRangeRight = true;
            bool inRangeBottom = true;

            // Here inRangeRight tests the bottom-right corner and inRangeBottom tests the top-left
            // corner. A popup sticking out above the screen moves to RightTop, one out on the
            // right moves to LeftBottom, and one out on both moves to LeftTop.
            inRangeRight = screen.WorkingArea.Contains(new Point(this._listBoxBorder.Location.X + this._listBoxBorder.Width,
                                                                                                        this._listBoxBorder.Location.Y + this._listBoxBorder.Height));
            inRangeBottom = screen.WorkingArea.Contains(this._listBoxBorder.Location);

            if ((!inRangeRight) && (!inRangeBottom))
            {
                this.GetStartPoint(DzSpeLocationStyle.LeftTop);
            }
            else if (!inRangeRight)
            {
                this.GetStartPoint(DzSpeLocationStyle.LeftBottom);
            }
            else if (!inRangeBottom)
            {
                this.GetStartPoint(DzSpeLocationStyle.RightTop);
            }
        }

        private void SetLocationLeftTop()
        {
            this.GetStartPoint(DzSpeLocationStyle.LeftTop);
            Screen screen;
            screen = Screen.PrimaryScreen;

            bool inRange = screen.WorkingArea.Contains(this._listBoxBorder.RectangleToScreen(this._listBoxBorder.ClientRectangle));
            if (inRange) return;

            // if sencond time, then change to other orientation

            bool inRangeLeftBottom = true;
            bool inRangeRightBottom = true;

            // Both tested corners lie on the bottom edge. A failing bottom-left alone gives
            // RightTop, a failing bottom-right alone gives LeftBottom, and both failing gives
            // RightBottom.
            inRangeLeftBottom = screen.WorkingArea.Contains(new Point(this._listBoxBorder.Location.X,
                                                                                                        this._listBoxBorder.Location.Y + this._listBoxBorder.Height));
            inRangeRightBottom = screen.WorkingArea.Contains(new Point(this._listBoxBorder.Location.X + this._listBoxBorder.Width,
                                                                                                        this._listBoxBorder.Location.Y + this._listBoxBorder.Height));

            if ((!inRangeLeftBottom) && (!inRangeRightBottom))
            {
                this.GetStartPoint(DzSpeLocationStyle.RightBottom);
            }
            else if (!inRangeLeftBottom)
            {
                this.GetStartPoint(DzSpeLocationStyle.RightTop);
            }
            else if (!inRangeRightBottom)
            {
                this.GetStartPoint(DzSpeLocationStyle.LeftBottom);
            }
        }

        private void SetLocationLeftBottom()
        {
            this.GetStartPoint(DzSpeLocationStyle.LeftBottom);
            Screen screen;
            screen = Screen.PrimaryScreen;

            bool inRange = screen.WorkingArea.Contains(this._listBoxBorder.RectangleToScreen(this._listBoxBorder.ClientRectangle));
            if (inRange) return;

            // if sencond time, then change to other orientation

            bool inRangeLeftBottom = true;
            bool inRangeRightBottom = true;

            // Tests the bottom-left and top-right corners. Both failing gives RightTop, only the
            // bottom-left failing gives RightBottom, and only the top-right failing gives LeftTop.
            inRangeLeftBottom = screen.WorkingArea.Contains(new Point(this._listBoxBorder.Location.X,
                                                                                                        this._listBoxBorder.Location.Y + this._listBoxBorder.Height));
            inRangeRightBottom = screen.WorkingArea.Contains(new Point(this._listBoxBorder.Location.X + this._listBoxBorder.Width,
                                                                                                        this._listBoxBorder.Location.Y));

            if ((!inRangeLeftBottom) && (!inRangeRightBottom))
            {
                this.GetStartPoint(DzSpeLocationStyle.RightTop);
            }
            else if (!inRangeLeftBottom)
            {
                this.GetStartPoint(DzSpeLocationStyle.RightBottom);
            }
            else if (!inRangeRightBottom)
            {
                this.GetStartPoint(DzSpeLocationStyle.LeftTop);
            }
        }


        #region Event Handler

        private void LinkControl_Leave(object sender, EventArgs e)
        {
			if(LinkControl != null)
				this.Hide();
        }

        private void LinkControl_Enter(object sender, EventArgs e)
        {
			if(LinkControl != null)
            {
				// Show의 무한반복을 수정
				if(!this._listBoxBorder.CanFocus) 
				{
					// CanFocus is true only while the popup is visible and enabled, so an Enter
					// that arrives while it is already up does not rebuild it. Focus() then
					// returns focus to the linked control after Show.
					Show();
					LinkControl.Focus();
				}
            }
        }

        private void LinkControl_Disposed(object sender, EventArgs e)
        {
			// The linked control is gone, so the popup is hidden and this component disposes
			// itself, which also unhooks the handlers on that control.
			this.Hide();
            this.Dispose(true);
        }

		private void TopLevelControl_Move(object sender, System.EventArgs e)
		{
			Hide();
		}

        private void _listBoxBorder_SelectedItem(object sender, SydaZaSelectedItemEventArgs e)
        {
            // The popup's event is re-raised with this component as sender and a fresh args
            // object; with no subscribers, nothing happens.
            if (this.SelectedItem != null)
            {
                this.SelectedItem(this, new SydaZaSelectedItemEventArgs(e.Index, e.Item));
            }
        }

        #endregion

        #region ListBoxBorder Event
        /// <summary>
        /// Raised for popup selections and for the replays in SetIndex and SetIndexInEditFinish. In
        /// the replays, Index carries the item key, not its position.
        /// </summary>
        public event SydaZaSelectedItemEventHandler SelectedItem;

        #endregion
        #endregion
		
		/// <summary>
		/// ListBox 인스턴스의 자원을 해제한다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			if( disposing )
			{
                // _items may be a collection handed in through Settings or AddItem(collection), so
                // clearing it also empties the caller's collection.
                if (this._items != null)
                {
                    this._items.Clear();
                    this._items = null;
                }

                if (this.SelectedItem != null)
                {
					// Setting the field to null removes every subscriber at once.
					this.SelectedItem = null;
                }

                if (LinkControl != null)
                {
                    // Removing with new delegates matches the ones added in the LinkControl
                    // setter, because delegates compare equal by target and method.
                    this._linkControl.Enter -= new EventHandler(LinkControl_Enter);
                    this._linkControl.Leave -= new EventHandler(LinkControl_Leave);
                    this._linkControl.Disposed -= new EventHandler(LinkControl_Disposed);

					// ListBox 위치 조정 Event 연결 취소
					if(this.hasTopLevelMoveEvent == true)
					{
						// A control already removed from its window has no TopLevelControl; in
						// that case the flag stays true.
						if(_linkControl.TopLevelControl != null)
						{
							_linkControl.TopLevelControl.Move -= new EventHandler(this.TopLevelControl_Move);
							this.hasTopLevelMoveEvent = false;
						}
					}

                }

                if (this._listBoxBorder != null)
                {
                    this._listBoxBorder.SelectedItem -= new SydaZaSelectedItemEventHandler(this._listBoxBorder_SelectedItem);
                    // The popup is disposed last, after its SelectedItem handler is detached, and
                    // then nulled so Hide skips it afterwards.
                    this._listBoxBorder.Dispose();
                    this._listBoxBorder = null;
                }
			}

			base.Dispose (disposing);
		}

		#region 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
        }
		#endregion
    }

    #region Define EventHandler and EventArgs

    /// <summary>
    /// Carries an int and an object. SydaZaListBox fills them with a key and a value when it
    /// replays a selection, and copies the popup's pair otherwise.
    /// </summary>
    public class SydaZaSelectedItemEventArgs : EventArgs
    {
        private int _selectedIndex;
        private System.Object m_SelectedItem;

        /// <summary>
        /// Leaves Index at 0 and Item at null.
        /// </summary>
        public SydaZaSelectedItemEventArgs() { }

        public SydaZaSelectedItemEventArgs(int selectedIndex, System.Object selectedItem)
        {
            this._selectedIndex = selectedIndex;
			this.m_SelectedItem = selectedItem;
        }

        public int Index
        {
            get { return this._selectedIndex; }
        }

        public System.Object Item
        {
			get{ return this.m_SelectedItem; }
		}

    }

    #endregion
}
