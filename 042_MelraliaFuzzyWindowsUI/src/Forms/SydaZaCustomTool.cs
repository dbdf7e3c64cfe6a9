/*
 * Hosts a panel that lays out named buttons grouped by category, draws them under category
 * captions inside a tiled image frame, and turns mouse and hot-key input into events. Callers add
 * buttons with AddButton, which marks the layout stale, then call SetDzCustomTool with the
 * available height. That call clears the captions and runs Repaint, which gives each visible
 * button a rectangle and grows Height; it also shows or hides a scroll control when the content is
 * taller. Scrolling shifts every stored rectangle, painting clips to the band between
 * _minimumRectY and _maximumRectY, and clicks are hit-tested against the same rectangles and
 * surface through FuncButtonClick, FuncButtonOptionClick and QTP_EventE.
 */
namespace Melralia.Fuzzy.Windows.UI.Forms
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Melralia.Fuzzy.Windows.Drawing;

    #endregion

    /// <summary>
    /// Buttons live in _buttonCollectionList, one collection per category, and captions live in
    /// _categoryList. Only Repaint brings the two into step, so any change that affects layout must
    /// clear _isPainted for the next SetDzCustomTool call or visibility change to rebuild them.
    /// </summary>
    public class SydaZaCustomTool : Panel
    {
        public SydaZaCustomTool()
        { 
            this._isPainted = false;
            // The scroll control is created later, by SetDzCustomTool, only once content outgrows
            // the given height.
            _initScrollBar = false;
            this._buttonCount = 0;
            _maximumHeight = 0;
            _minimumRectY = 15;
            _openSize = new Size(0, 0);
            this.DoubleBuffered = true;
            this.Width = 268;
            // Gives 23 pixels: 6 above and below an 11-pixel caption band. SetDzCustomTool and
            // OnVisibleChanged reset Height to the same 23 before each relayout.
            this.Height = (_betweenSectionAndButtonTopAndBottomMargine * 2) + _category_height;
            this.BackColor = Color.Transparent;
            // The collection list must exist before any AddButton, because GetButtonList iterates
            // it directly.
            this._buttonCollectionList = new List<SydaZaCustomToolButtonCollection>();
            this._option = new SydaZaCustomToolButtonOption();

            // The eight frame pieces are fetched once here and reused by every
            // PaintBorderAndBackGround call.
            function_lefttop = MelraliaGraphics.GetImage(ImageEnum.연관메뉴_lefttop);
            function_leftpattern = MelraliaGraphics.GetImage(ImageEnum.연관메뉴_leftpattern);
            function_leftbottom = MelraliaGraphics.GetImage(ImageEnum.연관메뉴_leftbottom);
            function_patterntop = MelraliaGraphics.GetImage(ImageEnum.연관메뉴_patterntop);
            function_patternbottom = MelraliaGraphics.GetImage(ImageEnum.연관메뉴_patternbottom);
            function_righttop = MelraliaGraphics.GetImage(ImageEnum.연관메뉴_righttop);
            function_rightpattern = MelraliaGraphics.GetImage(ImageEnum.연관메뉴_rightpattern);
            function_rightbottom = MelraliaGraphics.GetImage(ImageEnum.연관메뉴_rightbottom);
            // Choices made in the right-click option popup are relayed outward through this
            // control's own FuncButtonOptionClick.
            this._option.FuncButtonOptionClick += new SydaZaCustomToolButtonOption.eventDelegate(_option_FuncButtonOptionClick);
        }

        /// <summary>
        /// Forwards the popup's arguments unchanged; nothing is raised when no handler is attached.
        /// </summary>
        private void _option_FuncButtonOptionClick(SydaZaCustomToolButtonEventArgs s)
        {
            if (this.FuncButtonOptionClick != null)
            {
                FuncButtonOptionClick(s);
            }
        }

        #region 필드 및 상수

        // 기능 모음 분류 상/하단 여백 상수
        private const int _기능모음_분류_상단여백 = 6;

        private const int _기능모음_분류_하단여백 = 16;
        /// <summary>
        /// _isPainted is true while button rectangles and captions match the current buttons and
        /// height. AddButton, SetButtonProperty for Visible, and a changed maximum height set it
        /// back to false.
        /// </summary>
        private bool _isPainted = false;
        private bool _initScrollBar = false;

        /// <summary>
        /// _maximumHeight is the height last passed to SetDzCustomTool; layout stops growing Height
        /// once Height exceeds it. _maximumRectY, 20 less, is the bottom clip line for painting.
        /// </summary>
        private int _maximumHeight = 0;
        private int _maximumRectY = 0;
        /// <summary>
        /// _minimumRectY, 15 after construction, is the top clip line: captions above it are
        /// skipped, and it is passed to each collection when buttons are painted.
        /// </summary>
        private int _minimumRectY = 0;
        /// <summary>
        /// _settingRectY is the Y just below the last laid-out button and is compared with
        /// _maximumHeight to decide whether scrolling is needed.
        /// </summary>
        private int _settingRectY = 0;

        /// <summary>
        /// Layout distances in pixels: 13 is the left X of captions and buttons, 6 the gap before a
        /// section's buttons, and 13 the gap between sections.
        /// </summary>
        private const int _sideLineRightMargine = 13;
        private const int _topAndBottomMargine = 6;

        private const int _betweenSectionAndButtonTopAndBottomMargine = 6;
        private const int _betweenButtonAndButtonTopAndBottomMargine = 0;
        private const int _betweenButtonAndSectionTopAndBottomMargine = 13;
                
        //Category사이에서의 높이
        private const int _category_height = 11;
        //버튼 높이
        private const int _button_height = 22;
        /// <summary>
        /// _openSize is the size ReadyOpen restores; Repaint and ReadyClose record it.
        /// </summary>
        private Size _openSize;

        private Image function_lefttop;
        private Image function_leftpattern;
        private Image function_leftbottom;
        private Image function_patterntop;
        private Image function_patternbottom;
        private Image function_righttop;
        private Image function_rightpattern;
        private Image function_rightbottom;


        #endregion

        #region 프로퍼티
        public bool IsPainted
        {
            get
            {
                return _isPainted;
            }
            set
            {
                // Setting this to false makes the next SetDzCustomTool call or visibility change
                // rebuild the layout even when the height is unchanged.
                _isPainted = value;
            }
        }
        /// <summary>
        /// 연계메뉴의 버튼 갯수를 가져옮
        /// </summary>
        public int ButtonCount
        {
            get
            {
                // Counts each AddButton call that did not throw. It never goes down and includes
                // hidden buttons.
                return _buttonCount;
            }
        }

        public SydaZaCustomToolButtonEventArgs LastArg
        {
            get
            {
                // Holds the arguments of the last button hit by a mouse-up, or of the last click
                // forwarded by OnClickButton while FuncButtonClick had a handler; it is null until
                // then.
                if (this._lastArg != null)
                {
                    return this._lastArg;
                }
                else
                    return null;
            }
        }
        #endregion

        #region 이벤트 정의

        public delegate void eventDelegate(SydaZaCustomToolButtonEventArgs s);
        /// <summary>
        /// Raised through OnClickButton when a registered button reports a click, and directly by
        /// both ExecCustomToolButton methods.
        /// </summary>
        public event eventDelegate FuncButtonClick;

        public delegate void eventOptionDelegate(SydaZaCustomToolButtonEventArgs s);
        public event eventOptionDelegate FuncButtonOptionClick;

        public delegate void QTP_Event(SydaZaCustomToolButtonEventArgs s);
        /// <summary>
        /// Raised on a left mouse-up over a button, before that button's own ButtonClick runs, with
        /// the same arguments that LastArg then returns.
        /// </summary>
        public event QTP_Event QTP_EventE;

        #endregion

        #region 분류 / 버튼

        private List<SydaZaCustomToolCategory> _categoryList = new List<SydaZaCustomToolCategory>();

        /// <summary>
        /// Created the first time content outgrows _maximumHeight and kept from then on; when
        /// content fits again it is only hidden.
        /// </summary>
        private SydaZaCustomToolScroll scroll;
        private SydaZaCustomToolButtonOption _option;

        private SydaZaCustomToolButtonEventArgs _lastArg = null;

        private int _buttonCount = 0;
        #endregion

        #region Public Method (외부에서 사용할 경우)

        /// <summary>
        /// 기능모음을 다시 그립니다.
        /// </summary>
        /// <param name="maxHeight"></param>
        public void SetDzCustomTool(int maxHeight)
        {
            // A relayout happens only when the height changed or _isPainted was cleared; otherwise
            // the current layout and scroll state are left as they are.
            if (this._maximumHeight != maxHeight)
                this._isPainted = false;

            this._maximumHeight = maxHeight;
            // Captions whose Y is 20 or more pixels above the given height's bottom are painted;
            // the rest are clipped.
            this._maximumRectY = this._maximumHeight - 20;

            if (!_isPainted)
            {
                // Height is reset to the empty frame size because Repaint only adds to it. Width
                // goes back to the fixed 268 in case ReadyClose collapsed the control to zero.
                Height = 23;
                Width = 268;

                // Without this, each relayout would append another full set of captions after the
                // old ones.
                _categoryList.Clear();  // 연계 메뉴 분류   
                Repaint();              // 연계 메뉴 전체 다시 셋팅

                // For example, with maxHeight 200 and content ending at Y 260, the scroll control
                // is shown with ScrollMinusLenth 260 - 180 = 80, the distance the content can move
                // up.
                if (_settingRectY > this._maximumHeight)
                {
                    if (!this._initScrollBar)
                    {
                        this.scroll = new SydaZaCustomToolScroll();
                        // Placed 25 pixels in from the right edge, which is X 243 at width 268,
                        // and 12 pixels down, inside the frame.
                        this.scroll.Location = new Point(this.Width - 10 - 5- 6 - 4, 12);
                        this.scroll.Height = this.Height - 10 - 6 - 10 - 4;

                        this.scroll.InitScrollBar();
                        // Scroll events shift every rectangle through scroll_ScrollMove. This
                        // handler is attached only here, and this block runs once because the
                        // control is created once.
                        this.scroll.ScrollMove+=new SydaZaCustomToolScroll.eventDelegate(scroll_ScrollMove);
                        this.Controls.Add(this.scroll);
                        this._initScrollBar = true;
                    }
                    
                    this.scroll.Visible = true;
                    this.scroll.Height = this.Height - 10 - 6 - 10 - 6;
                    this.scroll.ScrollMinusLenth = this._settingRectY - this._maximumRectY;
                    // InitScrollBar runs again after the new height and length are set, so the
                    // scroll control works from the current content size.
                    this.scroll.InitScrollBar();
                }
                else
                {
                    if (this.scroll != null)
                    {
                        // The content fits, so any existing scroll control is hidden but kept for
                        // later.
                        this.scroll.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Open View가 가지고 있는 크기를 그대.
        /// </summary>
        public void ReadyOpen()
        {
             // Restores the size saved by the last Repaint or ReadyClose; before either has run it
             // is 0 by 0.
             this.Size = this._openSize;
        }

        public void ReadyClose()
        {
            // Saves the current size so a later ReadyOpen can bring it back, then collapses the
            // control to nothing.
            this._openSize = this.Size;
            this.Size = new Size(0, 0);
        }

        /// <summary>
        /// 스크롤바의 이벤트에 의하여.
        /// </summary>
        /// <param name="s"></param>
        void scroll_ScrollMove(SydaZaCustomToolScrollArgs s)
        {
            // The delta is negated so content moves opposite to the scroll. The shifts accumulate
            // in the stored rectangles until the next Repaint recomputes them from scratch.
            UpdateRectangles(s.DeltaY * -1);
            Invalidate();
        }
        private void UpdateRectangles(int deltaY)
        {
            // Moves every caption and button rectangle by the same amount, which keeps captions in
            // the ascending Y order PaintCategoryArea depends on.
            int idx = 0;
            for (idx = 0; idx < this._categoryList.Count; idx++)
            {
                _categoryList[idx].ReLocateRectangleY(deltaY);               
            }

            for (idx = 0; idx < this._buttonCollectionList.Count; idx++)
            {
                _buttonCollectionList[idx].ReLocateRectangleY(deltaY);
            }
        }
        /// <summary>
        /// 기능 모음의 분류를 다시 그립니다.
        /// </summary>
        public void Repaint()
        {
            // Starts 6 pixels down. Callers must clear _categoryList and reset Height first,
            // because this method only appends captions and adds to Height.
            int locateY = _기능모음_분류_상단여백;
            // Sorting by category value fixes the top-to-bottom order of sections, whatever order
            // the buttons were added in.
            this._buttonCollectionList.Sort(this.SortCatagory);
            foreach (SydaZaCustomToolButtonCollection collection in this._buttonCollectionList)
            {
                 //category가 0이면 표시되지 않아야함.
                if (collection.VisibleCount == 0)
                {
                    // GetButtonList also creates empty collections during lookups, and those are
                    // skipped here along with sections whose buttons are all hidden.
                    continue;
                }
                else
                {
                    SettingButtonLocation(collection.ButtonList, collection.Category.ToString(), ref locateY);

                    // 각 분류 자직 간 여백
                    locateY += _betweenButtonAndSectionTopAndBottomMargine;
                    // Height grows only while it is still at or below _maximumHeight. It can
                    // therefore overshoot by one step at most, and further content is reached by
                    // scrolling.
                    if (!(_maximumHeight < this.Height))
                    {
                        this.Height += _betweenButtonAndSectionTopAndBottomMargine;
                    }
                }
            }
            // Marks the layout current and records the resulting size as the one ReadyOpen
            // restores.
            this._isPainted = true;
            this._openSize = this.Size;
        }

        /// <summary>
        /// Adds one caption, lays out one section's buttons and advances locate_category_Y past
        /// them. Starting from Y 6, the caption goes at Y 16 and Y becomes 6 + 6 + 11 + 0 = 23. The
        /// first visible button is then placed at Y 34 and Y becomes 45, and the caller adds 13
        /// before the next section.
        /// </summary>
        private void SettingButtonLocation(List<SydaZaCustomToolButton> buttons, string categoryName, ref int locate_category_Y)
        {
            // 분류 약칭의 Y좌표의 밑으로 10픽셀을 내려 설정
            this._categoryList.Add(new SydaZaCustomToolCategory(categoryName,
                new Rectangle(_sideLineRightMargine,
                             locate_category_Y + 10, 228, _category_height)));

            locate_category_Y += (_betweenSectionAndButtonTopAndBottomMargine + _category_height + _betweenButtonAndButtonTopAndBottomMargine);

            if (!(_maximumHeight < this.Height))
            {
                this.Height += (_betweenSectionAndButtonTopAndBottomMargine + _category_height + _betweenButtonAndButtonTopAndBottomMargine);
            }

            // 버튼리스트에 해당하는 모든 버튼에 그릴 사각형 설정
            for (int i = 0; i < buttons.Count; i++)
            {


                // Hidden buttons get an empty rectangle, so they take no space, and Contains never
                // matches them in the mouse handlers.
                if (!(buttons[i].Visible))
                {
                    buttons[i].DrawRect = new Rectangle(0, 0, 0, 0);
                }
                else
                {
                    // Each visible button is one 22-pixel row, 229 pixels wide from X 13, drawn 11
                    // pixels below the running Y.
                    buttons[i].DrawRect = new Rectangle(_sideLineRightMargine, locate_category_Y + _category_height,
                                                        229, _button_height);
                    locate_category_Y += _button_height;
                    if (!(_maximumHeight < this.Height))
                    {
                        this.Height += _button_height;
                    }

                }
            }
            // Only the end of the latest section laid out is kept; since sections are processed
            // top to bottom, that is the bottom of all the content.
            this._settingRectY = locate_category_Y;
        }
        #endregion

        #region 2. Public Method (외부에서 사용할 경우)

        /// <summary>
        /// 기능모음에 버튼을 추가 합니다. (컨트롤 이름은 각 버튼 마다 서로 다른 값 이어야 함!!)
        /// </summary>
        /// <param name="category"></param>
        /// <param name="controlName"></param>
        /// <param name="displayName"></param>
        /// <param name="enable"></param>
        /// <param name="visible"></param>
        public void AddButton(CustomToolButtonCategory category, string controlName, string displayName, bool enable,
                              bool visible)
        {
            // Registers the button in its category's collection, which throws if that control name
            // is already used there, and only then counts it and marks the layout stale.
            SydaZaCustomToolButton button = new SydaZaCustomToolButton();
            button.Category = category;
            button.ControlName = controlName;
            button.DisplayName = displayName;
            button.Enabled = enable;
            button.Visible = visible;
            CheckAndAddButton(GetButtonList(category), button);

            this._buttonCount += 1;

            this._isPainted = false;
        }

        /// <summary>
        /// 기능모음에 버튼을 추가 합니다. (컨트롤 이름은 각 버튼 마다 서로 다른 값 이어야 함!!)
        /// </summary>
        /// <param name="category"></param>
        /// <param name="controlName"></param>
        /// <param name="displayName"></param>
        /// <param name="enable"></param>
        /// <param name="visible"></param>
        public void AddButton(CustomToolButtonCategory category, string controlName, string displayName, Keys[] keys,bool enable,
                              bool visible)
        {
            SydaZaCustomToolButton button = new SydaZaCustomToolButton();
            // Same steps as the shorter overload, but the button also keeps the given hot-key
            // array.
            button.HotKeys = keys;
            button.Category = category;
            button.ControlName = controlName;
            button.DisplayName = displayName;
            button.Enabled = enable;
            button.Visible = visible;
            CheckAndAddButton(GetButtonList(category), button);

            this._buttonCount += 1;

            this._isPainted = false;
        }

        /// <summary>
        /// 기능모음에 버튼을 추가 합니다. (컨트롤 이름은 각 버튼 마다 서로 다른 값 이어야 함!!)
        /// </summary>
        /// <param name="category"></param>
        /// <param name="controlName"></param>
        /// <param name="displayName"></param>
        /// <param name="enable"></param>
        /// <param name="visible"></param>
        public void AddButton(CustomToolButtonCategory category, string controlName, string displayName, string keysString,Keys[] keys, bool enable,
                              bool visible)
        {
            SydaZaCustomToolButton button = new SydaZaCustomToolButton();
            // Also stores a display string for the hot keys, kept separately from the Keys array.
            button.KeysString = keysString;
            button.HotKeys = keys;
            button.Category = category;
            button.ControlName = controlName;
            button.DisplayName = displayName;
            button.Enabled = enable;
            button.Visible = visible;
            CheckAndAddButton(GetButtonList(category), button);

            this._buttonCount += 1;

            this._isPainted = false;
        }
        /// <summary>
        /// 추가할 버튼이 동일한 이름의 컨트롤 이름이 존재하지 않는지 살펴보고 추가한다.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="button"></param>
        private void CheckAndAddButton(List<SydaZaCustomToolButton> list, SydaZaCustomToolButton button)
        {
            // Duplicates are checked only inside one category's list. The same control name may
            // exist in another category, and FindButtonUseControlName then returns whichever it
            // reaches first.
            foreach (SydaZaCustomToolButton btnInfo in list)
            {
                if (button.ControlName == btnInfo.ControlName)
                {
                    throw new Exception("추가하려는 버튼에 이미 동일 이름의 '콘트롤 이름'이 존재 합니다.");
                }
            }

            // Each button's FuncButtonClick is routed into OnClickButton, which relays it as this
            // control's FuncButtonClick.
            button.FuncButtonClick += new SydaZaCustomToolButton.eventDelegate(OnClickButton);
            list.Add(button);
        }

        /// <summary>
        /// 버튼의 속성을 셋팅 합니다.
        /// </summary>
        /// <param name="category"></param>
        /// <param name="controlName"></param>
        /// <param name="property"></param>
        /// <param name="trueOrFalse"></param>
        public void SetButtonProperty(CustomToolButtonCategory category, string controlName, CustomToolButtonProperty property, bool trueOrFalse)
        {
            bool find = false;
            // A category with no collection yet gets an empty one created by GetButtonList, and
            // the call then throws because no button matches.
            List<SydaZaCustomToolButton> list = GetButtonList(category);
            foreach (SydaZaCustomToolButton btn in list)
            {
                if (btn.ControlName == controlName)
                {
                    find = true;
                    // Enable and 작업표시줄 changes leave the layout alone; only Visible clears
                    // _isPainted, since hidden buttons take no space. Any other property value is
                    // accepted and changes nothing.
                    if (property == CustomToolButtonProperty.Enable)
                    {
                        btn.Enabled = trueOrFalse;
                    }
                    else if (property == CustomToolButtonProperty.Visible)
                    {
                        btn.Visible = trueOrFalse;
                        this._isPainted = false;
                    }
                    else if (property == CustomToolButtonProperty.작업표시줄)
                    {
                        btn.HasDzButton = trueOrFalse;
                    }
                }
            }

            if (!find)
            {
                throw new Exception("설정하려는 버튼의 컨트롤이름이 존재하지 않습니다. 콘트롤이름 : " + controlName);
            }
        }

        /// <summary>
        /// 버튼의 속성을 셋팅 합니다.
        /// </summary>
        /// <param name="category"></param>
        /// <param name="controlName"></param>
        /// <param name="property"></param>
        /// <param name="text"></param>
        public void SetButtonProperty(CustomToolButtonCategory category, string controlName, CustomToolButtonProperty property, string text)
        {
            bool find = false;
            List<SydaZaCustomToolButton> list = GetButtonList(category);
            foreach (SydaZaCustomToolButton btn in list)
            {
                if (btn.ControlName == controlName)
                {
                    find = true;
                    // Text changes do not clear _isPainted, because a button's rectangle does not
                    // depend on its text. Other property values change nothing.
                    if (property == CustomToolButtonProperty.Text)
                    {
                        btn.DisplayName = text;
                    }
                    else if (property == CustomToolButtonProperty.HotKeysText)
                    {
                        btn.KeysString = text;
                    }
                }
            }

            if (!find)
            {
                throw new Exception("설정하려는 버튼의 컨트롤이름이 존재하지 않습니다. 콘트롤이름 : " + controlName);
            }
        }

        /// <summary>
        /// 버튼의 값을 가져옵니다.
        /// </summary>
        /// <param name="category"></param>
        /// <param name="controlName"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        public bool GetButtonProperty(CustomToolButtonCategory category, string controlName, CustomToolButtonProperty property)
        {
            // Returns false for properties other than Enable and Visible, as long as the button
            // exists.
            bool retlValue = false;
            bool find = false;
            List<SydaZaCustomToolButton> list = GetButtonList(category);
            foreach (SydaZaCustomToolButton btn in list)
            {
                if (btn.ControlName == controlName)
                {
                    find = true;
                    if (property == CustomToolButtonProperty.Enable)
                    {
                        retlValue = btn.Enabled;
                    }
                    else if (property == CustomToolButtonProperty.Visible)
                    {
                        retlValue = btn.Visible;
                    }

                }
            }

            if (!find)
            {
                throw new Exception("설정하려는 버튼의 컨트롤이름이 존재하지 않습니다. 콘트롤이름 : " + controlName);
            }

            return retlValue;
        }

        /// <summary>
        /// 버튼의 값을 가져옵니다.
        /// </summary>
        /// <param name="category"></param>
        /// <param name="controlName"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        public string GetButtonTextProperty(CustomToolButtonCategory category, string controlName, CustomToolButtonProperty property)
        {
            // Returns an empty string for properties other than Text and HotKeysText.
            string retlValue = string.Empty;
            bool find = false;
            List<SydaZaCustomToolButton> list = GetButtonList(category);
            foreach (SydaZaCustomToolButton btn in list)
            {
                if (btn.ControlName == controlName)
                {
                    find = true;
                    if (property == CustomToolButtonProperty.Text)
                    {
                        retlValue = btn.DisplayName;
                    }
                    else if (property == CustomToolButtonProperty.HotKeysText)
                    {
                        retlValue = btn.KeysString;
                    }
                }
            }

            if (!find)
            {
                throw new Exception("설정하려는 버튼의 컨트롤이름이 존재하지 않습니다. 콘트롤이름 : " + controlName);
            }

            return retlValue;
        }
        #endregion

        #region 마우스 처리

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Every button whose rectangle contains the pointer is handled. _lastArg is rebuilt
            // from that button before the mouse button is checked, so it also changes on a
            // middle-button release.
            for (int i = 0; i < this._buttonCollectionList.Count; i++)
            {
                for (int j = 0; j < this._buttonCollectionList[i].ButtonList.Count; j++)
                {
                    if (this._buttonCollectionList[i].ButtonList[j].DrawRect.Contains(e.Location))
                    {
                        this._lastArg = new SydaZaCustomToolButtonEventArgs();
                        this._lastArg.Visible = _buttonCollectionList[i].ButtonList[j].Visible;
                        this._lastArg.Enable = _buttonCollectionList[i].ButtonList[j].Enabled;
                        this._lastArg.ControlName = _buttonCollectionList[i].ButtonList[j].ControlName;
                        this._lastArg.ResultCategory = _buttonCollectionList[i].ButtonList[j].Category;
                        this._lastArg.BottonText = _buttonCollectionList[i].ButtonList[j].DisplayName;
                        this._lastArg.HasdzButton = _buttonCollectionList[i].ButtonList[j].HasDzButton;
                        // The hot-key text comes from GetHotKeysString, not from the stored
                        // KeysString.
                        this._lastArg.KeysString = _buttonCollectionList[i].ButtonList[j].GetHotKeysString();

                        // On a left release, QTP_EventE is raised first with _lastArg, then the
                        // button performs its own click.
                        if (e.Button == MouseButtons.Left)
                        {
                            if (this.QTP_EventE != null)
                                this.QTP_EventE(_lastArg);

                            this._buttonCollectionList[i].ButtonList[j].ButtonClick();
                        }
                        else if (MouseButtons.Right == e.Button)
                        {
                            // Buttons in the 연관메뉴 category get no right-click option popup.
                            if (this._buttonCollectionList[i].Category == CustomToolButtonCategory.연관메뉴)
                                continue;

                            // The popup opens 235 pixels right of the button's left edge, at its
                            // top. Its text depends on whether HasDzButton is already set, and the
                            // button itself is passed to the popup.
                            if (this._buttonCollectionList[i].ButtonList[j].HasDzButton)
                            {
                                this._option.ShowWithChangeText(this, new Point(_buttonCollectionList[i].ButtonList[j].DrawRect.Left + 235,
                                                                _buttonCollectionList[i].ButtonList[j].DrawRect.Top), "제목표시줄 삭제",
                                                                _buttonCollectionList[i].ButtonList[j]);
                            }
                            else
                            {
                                this._option.ShowWithChangeText(this, new Point(_buttonCollectionList[i].ButtonList[j].DrawRect.Left + 235,
                                                                _buttonCollectionList[i].ButtonList[j].DrawRect.Top), "제목표시줄 등록", 
                                                                _buttonCollectionList[i].ButtonList[j]);
                            }
                        }
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Hover state changes only on transitions, so a button's area is invalidated once on
            // entering and once on leaving rather than on every move. Disabled buttons never enter
            // hover but can still leave it.
            for (int i = 0; i < this._buttonCollectionList.Count; i++)
            {
                for (int j = 0; j < this._buttonCollectionList[i].ButtonList.Count; j++)
                {
                    if (this._buttonCollectionList[i].ButtonList[j].DrawRect.Contains(e.Location) &&
                        this._buttonCollectionList[i].ButtonList[j].MouseState == SydaZaCustomToolButton.State.MouseLeave &&
                        this._buttonCollectionList[i].ButtonList[j].Enabled)
                    {
                        this._buttonCollectionList[i].ButtonList[j].MouseState = SydaZaCustomToolButton.State.MouseEnter;
                        Invalidate(this._buttonCollectionList[i].ButtonList[j].DrawRect);
                    }
                    else if (!this._buttonCollectionList[i].ButtonList[j].DrawRect.Contains(e.Location) &&
                        this._buttonCollectionList[i].ButtonList[j].MouseState == SydaZaCustomToolButton.State.MouseEnter)
                    {
                        this._buttonCollectionList[i].ButtonList[j].MouseState = SydaZaCustomToolButton.State.MouseLeave;
                        Invalidate(this._buttonCollectionList[i].ButtonList[j].DrawRect);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is true, each button collection and the scroll control are disposed
            // before the base panel is.
            if (disposing)
            {
                if (this._buttonCollectionList != null)
                {
                    for (int i = 0; i < this._buttonCollectionList.Count; i++)
                    {
                        this._buttonCollectionList[i].Dispose();
                    }
                }
                if (this.scroll != null)
                {
                    this.scroll.Dispose();
                    this.scroll = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Created in the constructor; every method iterates it without a null check.
        /// </summary>
        private List<SydaZaCustomToolButtonCollection> _buttonCollectionList = null;

        /// <summary>
        /// Returns the category's list, creating and storing an empty collection when none exists,
        /// so callers always get a live list they can add to.
        /// </summary>
        private List<SydaZaCustomToolButton> GetButtonList(CustomToolButtonCategory category)
        { 
            foreach (SydaZaCustomToolButtonCollection collection in _buttonCollectionList)
            {
                if (collection.Category == category)
                {
                    return collection.ButtonList;
                }
            }

            SydaZaCustomToolButtonCollection sttButtons = new SydaZaCustomToolButtonCollection(category);
            _buttonCollectionList.Add(sttButtons);
            return sttButtons.ButtonList;
        }


        /// <summary>
        /// Visible 여부가 변경되면 다시 분류및 버튼들 을 다시 그립니다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // When the layout is stale, showing or hiding rebuilds it with the current
            // _maximumHeight. Unlike SetDzCustomTool, it neither resets Width nor updates the
            // scroll control.
            if (!this._isPainted)
            {
                Height = 23;
                _categoryList.Clear();
                this.Repaint();
            }
        }

        private void OnClickButton(SydaZaCustomToolButtonEventArgs e)
        {
            // _lastArg is replaced only when a handler is attached; without one, the click is
            // dropped.
            if (FuncButtonClick != null)
            {
                this._lastArg = e;
                FuncButtonClick(e);
            }
        }
        #endregion

        #region 이벤트 메소드 -  그리기

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The frame and background are painted first, so captions and buttons draw on top of
            // the fill.
            this.PaintBorderAndBackGround(e);
            this.PaintCategoryArea(e);
            this.PaintButtons(e);
        }

        /// <summary>
        /// 보더와 배경 색을 넣음
        /// </summary>
        /// <param name="e"></param>

        private void PaintBorderAndBackGround(PaintEventArgs e)
        {
            e.Graphics.DrawImage(function_lefttop, 0, 0);
            // Top edge: the left corner, then whole tiles while a tile plus the right corner still
            // fit, then one tile stretched to close the gap exactly, then the right corner.
            int pos = function_lefttop.Width;
            while (pos < this.Width - function_righttop.Width - function_patterntop.Width)
            {
                e.Graphics.DrawImage(function_patterntop, pos, 0);
                pos += function_patterntop.Width;
            }

            //그리고부터 남은 크기에 대한 top
            e.Graphics.DrawImage(function_patterntop, new Rectangle(pos, 0, this.Width - pos - function_righttop.Width, 10));

            //righttop
            e.Graphics.DrawImage(function_righttop, this.Width - function_righttop.Width, 0);

            //왼쪽 테두리 그림
            pos = function_lefttop.Height;
            // The left and right edges follow the same tile-then-stretch scheme vertically,
            // between the top and bottom corners.
            while (pos < this.Height - function_leftbottom.Height - function_leftpattern.Height)
            {
                e.Graphics.DrawImage(function_leftpattern, 0, pos);
                pos += function_leftpattern.Height;
            }
            e.Graphics.DrawImage(function_leftpattern, new Rectangle(0, pos, 10, this.Height - pos - function_leftpattern.Height));

            //오른쪽테두리 그림
            int pos2 = function_righttop.Height;
            while (pos2 < this.Height - function_rightbottom.Height - function_rightpattern.Height)
            {
                e.Graphics.DrawImage(function_rightpattern, this.Width - function_rightpattern.Width, pos2);
                pos2 += function_rightpattern.Height;
            }
            e.Graphics.DrawImage(function_rightpattern, new Rectangle(this.Width - function_rightpattern.Width, pos2, function_rightpattern.Width, this.Height - pos - function_rightpattern.Height));

            //leftbottom
            e.Graphics.DrawImage(function_leftbottom, 0, this.Height - function_leftbottom.Height);


            // The bottom edge is tiled from one corner width in, then closed with a stretched tile
            // before the bottom-right corner.
            int pos3 = function_rightbottom.Width;
            while (pos3 < this.Width - function_rightbottom.Width - function_patternbottom.Width)
            {
                e.Graphics.DrawImage(function_patternbottom, pos3, this.Height - function_patternbottom.Height);
                pos3 += function_patternbottom.Width;
            }

            e.Graphics.DrawImage(function_patternbottom, new Rectangle(pos3, this.Height - function_patternbottom.Height, this.Width - pos3 - function_patternbottom.Width, 10));

            //rightbottom
            e.Graphics.DrawImage(function_rightbottom, this.Width - function_rightbottom.Width, this.Height - function_rightbottom.Height);

            using (Brush brush = new SolidBrush(Color.FromArgb(230, 236, 243)))
            {
                // Inset 6 pixels at the left and top, 8 at the right and 9 at the bottom; at 268
                // by 75 this fills a 254 by 60 area starting at (6, 6).
                e.Graphics.FillRectangle(brush, new Rectangle(6, 6, this.Width - 6 - 8, this.Height - 9 - 6));
            }
        }

        private void PaintCategoryArea(PaintEventArgs e)
        {
            // Relies on captions being in ascending Y: those above _minimumRectY are skipped, and
            // the loop stops at the first caption at or below _maximumRectY. Before
            // SetDzCustomTool sets a maximum, _maximumRectY is 0, so no caption is painted.
            foreach (SydaZaCustomToolCategory category in this._categoryList)
            {
                if (category.DrawRect.Y < this._minimumRectY)
                {
                    continue;
                }
                else if (category.DrawRect.Y < this._maximumRectY)
                {
                    category.Paint(e);
                }
                else
                {
                    break;
                }
            }
        }

        private void PaintButtons(PaintEventArgs e)
        {
            foreach (SydaZaCustomToolButtonCollection collection in this._buttonCollectionList)
            {
                // Each collection receives both clip limits and handles clipping its own buttons.
                collection.PaintButtons(e,_minimumRectY, _maximumRectY);
            }
        }


        #endregion


        #region 혹시라도

        public SydaZaCustomToolButton FindButtonUseControlName(string controlName)
        {
            // Searches the collections in their current order and returns the first button with
            // that control name, or null.
            for (int i = 0; i < this._buttonCollectionList.Count; i++)
            {
                for (int j = 0; j < this._buttonCollectionList[i].ButtonList.Count; j++)
                {
                    if (_buttonCollectionList[i].ButtonList[j].ControlName == controlName)
                    {
                        return _buttonCollectionList[i].ButtonList[j];
                    }
                }
            }
            return null;
        }

        #region AccLightening
        public bool ClickHotKey(Keys[] keys)
        {
            // Stops at the first collection whose ButtonClick returns true, so collection order
            // decides which one handles keys that appear more than once.
            foreach (SydaZaCustomToolButtonCollection collection in this._buttonCollectionList)
            {
                if (collection.ButtonClick(keys))
                {
                    return true;
                }
            }
            return false;
        }
        public bool FindHotKey(Keys[] keys)
        {
            // Returns true as soon as one collection's FindHotKey does, and false when there are
            // no collections.
            foreach (SydaZaCustomToolButtonCollection collection in this._buttonCollectionList)
            {
                if (collection.FindHotKey(keys))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #endregion

        #region SortCatagory
        /// <summary>
        /// Orders collections by ascending category value; Repaint uses it through List.Sort.
        /// </summary>
        private int SortCatagory(SydaZaCustomToolButtonCollection con1,SydaZaCustomToolButtonCollection con2)
        {
            if(con1.Category < con2.Category)
                return -1;
            else if(con1.Category > con2.Category)
                return 1;
            else
                return 0;
        }
        #endregion

        #region ExecCustomToolButton

        private void ExecCustomToolButton(string category, string controlName)
        {
            // Maps a category name to its enum value, using NONE for any other text. It raises
            // FuncButtonClick with only category and control name set; no button is looked up or
            // clicked, and nothing happens without a handler.
            CustomToolButtonCategory resultCategory = CustomToolButtonCategory.NONE;
            if (category == "연동")
            {
                resultCategory = CustomToolButtonCategory.연동;
            }
            else if (category == "설정")
            {
                resultCategory = CustomToolButtonCategory.설정;
            }
            else if (category == "계산")
            {
                resultCategory = CustomToolButtonCategory.계산;
            }
            else if (category == "등록")
            {
                resultCategory = CustomToolButtonCategory.등록;
            }
            else if (category == "편집")
            {
                resultCategory = CustomToolButtonCategory.편집;
            }
            else if (category == "엑셀")
            {
                resultCategory = CustomToolButtonCategory.엑셀;
            }
            else if (category == "기타")
            {
                resultCategory = CustomToolButtonCategory.기타;
            }
            else if (category == "연관메뉴")
            {
                resultCategory = CustomToolButtonCategory.연관메뉴;
            }

            if (FuncButtonClick != null)
            {
                SydaZaCustomToolButtonEventArgs eventArgument = new SydaZaCustomToolButtonEventArgs();
                eventArgument.ResultCategory = resultCategory;
                eventArgument.ControlName = controlName;
                FuncButtonClick(eventArgument);
            }
        }

        public void ExecCustomToolButton2(string category, string controlName)
        {
            // Public form of ExecCustomToolButton, with the same name mapping and the same event.
            CustomToolButtonCategory resultCategory = CustomToolButtonCategory.NONE;
            if (category == "연동")
            {
                resultCategory = CustomToolButtonCategory.연동;
            }
            else if (category == "설정")
            {
                resultCategory = CustomToolButtonCategory.설정;
            }
            else if (category == "계산")
            {
                resultCategory = CustomToolButtonCategory.계산;
            }
            else if (category == "등록")
            {
                resultCategory = CustomToolButtonCategory.등록;
            }
            else if (category == "편집")
            {
                resultCategory = CustomToolButtonCategory.편집;
            }
            else if (category == "엑셀")
            {
                resultCategory = CustomToolButtonCategory.엑셀;
            }
            else if (category == "기타")
            {
                resultCategory = CustomToolButtonCategory.기타;
            }
            else if (category == "연관메뉴")
            {
                resultCategory = CustomToolButtonCategory.연관메뉴;
            }

            if (FuncButtonClick != null)
            {
                SydaZaCustomToolButtonEventArgs eventArgument = new SydaZaCustomToolButtonEventArgs();
                eventArgument.ResultCategory = resultCategory;
                eventArgument.ControlName = controlName;
                FuncButtonClick(eventArgument);
            }
        }

        #endregion

        #region DzButton 초기화

        /// <summary>
        /// 버튼 초기화처리
        /// 
        /// encoding=utf-8
        /// btn070201:-)T;
        /// btn0034:-)T;
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public List<SydaZaCustomToolButton> InitailizeDzButton(string config)
        {
            // Returns the buttons whose entries are flagged T, in config order; a config that is
            // empty or only whitespace yields an empty list.
            List<SydaZaCustomToolButton> returnList = new List<SydaZaCustomToolButton>();

            if (config.Trim() == string.Empty)
            {
                return returnList;
            }

            int fromIndex = 0;

            int newLineIndex = 0, splitIndex = 0;

            string controlName = string.Empty, visible = string.Empty;

            // Entries end with ";\r\n", so text after the last terminator is ignored. Each entry
            // is a control name, the ":-)" separator, then a flag; "save:-)t;\r\n" gives the name
            // "save" and the flag "t".
            newLineIndex = config.IndexOf(";\r\n");

            // Each pass reads the entry ending at newLineIndex. An entry with no separator before
            // its terminator gives Substring a negative length and throws
            // ArgumentOutOfRangeException.
            while (!newLineIndex.Equals(-1))
            {
                // 컨트롤명 찾기.
                splitIndex = config.IndexOf(":-)", fromIndex);

                // 컨트롤명.
                controlName = config.Substring(fromIndex, splitIndex - fromIndex);
                // 버튼표시여부.
                visible = config.Substring(splitIndex + ":-)".Length, newLineIndex - (splitIndex + ":-)".Length));

                // The next entry starts right after the terminator, and its own terminator is
                // searched from there.
                fromIndex = newLineIndex + ";\r\n".Length;
                newLineIndex = config.IndexOf(";\r\n", fromIndex);

                // The flag is upper-cased before comparing with T, so "t" also counts; any other
                // flag skips the entry.
                if(visible.ToUpper().Equals("T"))
                {
                    // 해당되는 버튼을 찾아서 컬렉션에 추가한다.
                    bool breakLoop = false;
                    // Only the first button with that name, across collections in their current
                    // order, is added; names that match no button are skipped without error.
                    for (int i = 0; i < this._buttonCollectionList.Count; i++)
                    {
                        for (int j = 0; j < this._buttonCollectionList[i].ButtonList.Count; j++)
                        {
                            if (this._buttonCollectionList[i].ButtonList[j].ControlName == controlName)
                            {
                                returnList.Add(this._buttonCollectionList[i].ButtonList[j]);
                                breakLoop = true;
                                break;
                            }
                        }

                        if(breakLoop)
                        { break; }
                    }

                    breakLoop = false;
                }
                
            }

            return returnList;
        }
        #endregion
    }
}
