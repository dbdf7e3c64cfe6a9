/*
 * Implements a tab control that draws its own tab headers, either as composed image slices or as
 * flat fills, and remembers which control to focus on each page. The constructor turns on user
 * painting and fixed-size tabs, reads a UI pattern code from the application domain, and fills the
 * image table that GetTabImages reads. Each paint runs OnPaint, which calls DrawControl for the
 * background and border, which then calls DrawTab for each page; DrawTab asks GetTabPagePosition
 * and GetTabImages which three slices to use. DrawTab also keeps m_TagList, one flag per page
 * marking a shortened caption, and OnMouseMove reads those flags to show the full caption in a
 * tooltip. m_LastControl maps page handles to controls; WndProc and SetFirstFocusControl write it,
 * and OnSelectedIndexChanged reads it to move focus when the selected tab changes.
 */
#pragma warning disable 1591

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using Melralia.Framework.Windows.UI.BaseUIElements;
    using Melralia.Fuzzy.Windows.Drawing;
    using System.Collections;

    using Melralia.Fuzzy.Windows.Interface;

    /// <summary>
    /// 탭컨트롤
    /// </summary>
    [ToolboxItem(true)]
    public sealed class SydaZaTabControlEx : SpTabControlExBase, IGuideKey
    {
        /// <summary>
        /// Chooses how DrawControl outlines the page area: Normal draws a rectangle around it, Line
        /// draws one line along the edge next to the tabs, and None (value 3) matches neither
        /// branch, so no border is drawn.
        /// </summary>
        public enum SpBorderStyleEx
        {
            Normal = 1,
            Line = 2,
            None
        }

        /// <summary>
        /// Where a page sits in the tab strip, as GetTabPagePosition reports it; that method never
        /// returns Unknown, and GetTabImages picks slice images by this value.
        /// </summary>
        public enum SpTabPagePosition
        {
            Unknown,
            First,
            FirstAndLast,
            Between,
            Last,
        }

        /// <summary>
        /// Rendering pattern, picked in the constructor from the application domain. SmartA builds
        /// tabs from images and takes its colours from SydaZaTabControlEx_Config; IU draws flat
        /// fills and lines in fixed colours. The values 2 and 3 match the string codes the
        /// constructor compares.
        /// </summary>
        private enum UIPattern
        {
            SmartA = 2,
            IU = 3,
        }

        #region 내부 상수 선언

        /// <summary>
        /// 상단 마진
        /// </summary>
        private const int nMargin = 5;

        /// <summary>
        /// 최초 여백 (2)
        /// </summary>
        private const int nFirstMagin = 2;

        #endregion

        #region Member Variables

        #region - 탭 버튼 정보 Variables

        /// <summary>
        /// Slice images keyed by name. InitImage fills the table and GetTabImages reads it by exact
        /// key, so the key strings in the two methods must stay the same. Dispose sets the field to
        /// null.
        /// </summary>
        private Dictionary<string, Image> _tabImages = null;
        /// <summary>
        /// Key is a tab page's window handle cast to int, and the value is the control to focus
        /// when that page becomes selected. SetFirstFocusControl and OnSelectedIndexChanged must
        /// use the same key, so both read page.Handle.
        /// </summary>
        private Dictionary<int, Control> m_LastControl = new Dictionary<int, Control>();
        /// <summary>
        /// Picks the image set in GetTabImages and the drawing branch in DrawTab. OnSelecting
        /// repaints before a switch only for Slant, and GetTabImages computes nextSelected only for
        /// Slant.
        /// </summary>
        private SpTabButtonStyle _tabButtonStyle = SpTabButtonStyle.Slant;

        /// <summary>
        /// Defaults to Line, which matches the DefaultValue on the BorderStyleEx property.
        /// </summary>
        private SpBorderStyleEx m_BorderStyleEx = SpBorderStyleEx.Line;
        /// <summary>
        /// Shows the full caption of a tab whose text DrawTab shortened; OnMouseMove and WndProc
        /// show and hide it.
        /// </summary>
        private ToolTip toolTip;
        private int m_BackSelectedIndex;
        /// <summary>
        /// When false, DrawTab returns at once and the TabButtonUse setter shrinks ItemSize, so no
        /// tab headers appear.
        /// </summary>
        private bool m_TabButtonUse = true;
        /// <summary>
        /// Holds one boxed bool per tab page, and true means DrawTab shortened that caption.
        /// DrawTab resizes it to the page count, and OnMouseMove reads it by tab index.
        /// </summary>
        private ArrayList m_TagList;
        private Color m_BackColorEx;
        private Color m_BorderColor;

        #endregion

        #region TB_SYSTEMENV - UI PATTERN 지원 (2009-12-17)

        /// <summary>
        /// Kept as SmartA when the application domain has no pattern code or a code other than "2"
        /// or "3".
        /// </summary>
        private UIPattern m_progType = UIPattern.SmartA;

        #endregion

        /// <summary>
        /// Value of the IGuideKey member; the GuideKey property stores and returns it unchanged.
        /// </summary>
        object _guideKey = null;

        #endregion



        #region Events

        /// <summary>
        /// Hides the base event. OnSelectedIndexChanged raises this one last, after
        /// base.OnSelectedIndexChanged has raised the inherited event and after focus has moved to
        /// the remembered control. Handlers attached through a TabControl reference go to the base
        /// event instead.
        /// </summary>
        public new event EventHandler SelectedIndexChanged;
        /// <summary>
        /// Static fields, shared by every instance of the control in the application domain.
        /// </summary>
        public static string m_strTheme = string.Empty;
        public static bool m_bThemeSet = false;

        #endregion

        #region Constructors and Desturcotrs

        /// <summary>
        /// 탭 컨트롤의 생성자
        /// </summary>
        public SydaZaTabControlEx()
        {
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together route all drawing through
            // OnPaint into an off-screen buffer, so the owner-drawn strip does not flicker.
            // ResizeRedraw repaints on every resize, because the border lines and tab rectangles
            // depend on the client size.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // The control itself does not take focus; focus belongs to controls inside the pages.
            this.SetStyle(ControlStyles.Selectable, false);

            // Fixed size mode gives every tab header this width. OnMouseMove relies on that when
            // it finds the hovered tab as X divided by ItemSize.Width, and DrawTab shortens
            // captions against the same width.
            this.ItemSize = new Size(65, 25);
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.SizeMode = TabSizeMode.Fixed;

            // 백업 인덱스 설정
            this.m_BackSelectedIndex = this.SelectedIndex;

            // The setter also invalidates, which is harmless before the control has a window.
            this.BorderColor = Color.FromArgb(229, 227, 228);
            // This list must exist before the first paint, because DrawTab reads its Count without
            // a null check.
            this.m_TagList = new ArrayList();

            // ToolTip 초기화
            this.toolTip = new ToolTip();

            // Delays are in milliseconds. At 1 ms the tooltip for a shortened caption appears
            // almost at once, and AutoPopDelay keeps it up for 10 seconds.
            this.toolTip.AutomaticDelay = 1;
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 1;
            this.toolTip.ReshowDelay = 1;
            
            // Reads a named application-domain data slot and compares its ToString text. An int 3
            // stored with SetData gives "3" and selects IU; null or any other value leaves SmartA.
            object m_pcode = System.AppDomain.CurrentDomain.GetData(@"UI Pattern Code");
            if (m_pcode != null)
            {
                if (m_pcode.ToString() == "2")
                {
                    m_progType = UIPattern.SmartA;
                }
                else if (m_pcode.ToString() == "3")
                {
                    m_progType = UIPattern.IU;
                }
            }
            // Must run before the first paint, because GetTabImages indexes _tabImages and has no
            // fallback for a missing table.
            InitImage();
        }




        /// <summary>
        /// Adds or removes a page depending on visibility; count is the insert position in
        /// TabPages. Adding also makes the control visible, repaints and selects the new page.
        /// Removing the last page hides the whole control. A call that asks for the state the page
        /// is already in does nothing.
        /// </summary>
        public void setTabPageVisibility(TabPage tp, bool visibility, int count)
        {
            // IndexOf returns -1 when the page is not in the collection, so this branch runs only
            // for a page that is absent.
            if (visibility && this.TabPages.IndexOf(tp) <= -1)
            {
                this.TabPages.Insert(count, tp);
                this.Visible = true;
                this.Invalidate();
                this.SelectTab(tp);
            }
            else if (!visibility && this.TabPages.IndexOf(tp) > -1)
            {
                this.TabPages.Remove(tp);
                // With no pages left, the control is hidden rather than drawn empty; the next
                // insert through this method shows it again.
                if (this.TabCount == 0)
                {
                    this.Visible = false;
                }
            }

        }

        /// <summary>
        /// component dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when called with disposing true. The pages are disposed
            // here, then the tooltip, and the references to the image table, focus map and flag
            // list are dropped.
            if (disposing)
            {
                // Dispose each tabpage
                if (this.TabPages != null)
                {
                    foreach (TabPage tp in this.TabPages)
                    {
                        tp.Dispose();
                    }
                }

                if (this.toolTip != null)
                {
                    this.toolTip.Dispose();
                    this.toolTip = null;
                }

                if (this._tabImages != null)
                {
                    this._tabImages = null;
                }

                if (this.m_LastControl != null)
                {
                    this.m_LastControl = null;
                }

                if (this.m_TagList != null)
                {
                    this.m_TagList = null;
                }



            }
            // Always runs, for both disposing and finalizer calls, so the base control releases
            // its handle.
            base.Dispose(disposing);
        }

        #endregion



        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }

        #region Virtul Methods

        /// <summary>
        /// Shows the full caption of a shortened tab while the pointer hovers over it. The hovered
        /// tab is the first i where X &lt; ItemSize.Width * (i + 1); with width 65 and X = 140, i =
        /// 0 gives 65 and i = 1 gives 130, both too small, so i = 2 (195) is chosen. The tooltip
        /// appears only if m_TagList marks that tab as shortened.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            try
            {
                // In FillToRight mode the tab widths vary, so the fixed-width hit test does not
                // apply and no tooltip logic runs.
                if (this.SizeMode != TabSizeMode.FillToRight)
                {
                    // The band is a fixed 25 pixels from the top of the control and does not
                    // follow ItemSize.Height or Alignment.
                    if (e.Y < 25)
                    {
                        // If the pointer is to the right of the last tab's right edge, the tooltip
                        // is hidden instead.
                        if (e.X < this.ItemSize.Width * this.TabPages.Count)
                        {
                            TabPage ct = null;
                            int index = -1;

                            for (int i = 0; i < this.TabPages.Count; i++)
                            {
                                if (e.X < this.ItemSize.Width * (i + 1))
                                {
                                    if (i < this.TabPages.Count)
                                    {
                                        ct = this.TabPages[i];
                                        index = i;
                                        break;
                                    }
                                }
                            }

                            // If the flag list is empty, the tooltip is hidden. If the list exists
                            // but the hovered tab's flag is false, neither branch acts and the
                            // tooltip stays as it is.
                            if (this.m_TagList != null && this.m_TagList.Count > 0)
                            {
                                if (index >= 0 && index < this.m_TagList.Count)
                                {
                                    // ArrayList stores objects, so the flag is read back through
                                    // ToString and bool.Parse. DrawTab writes real bools, which
                                    // give "True" or "False"; any other value in a list set
                                    // through TabList would make Parse throw into the catch below.
                                    if (bool.Parse(this.m_TagList[index].ToString()))
                                        this.toolTip.Show(ct.Text, ct, e.X, e.Y);
                                }
                            }
                            else
                            {
                                this.toolTip.Hide(this.SelectedTab);
                            }
                        }
                        else
                        {
                            this.toolTip.Hide(this.SelectedTab);
                        }
                    }
                    else
                    {
                        this.toolTip.Hide(this.SelectedTab);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the hover logic are shown in a message box instead of being
                // thrown out of the mouse event.
                MessageBox.Show(ex.ToString());
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
        }

        /// <summary>
        /// The base paints first. Nothing more is drawn if the control is hidden or has no
        /// selection. If the selected page is disabled, the whole client area is filled white and
        /// no tabs are drawn. Otherwise the page is forced to a white background and DrawControl
        /// paints the strip.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.Visible)
                return;
            if (this.SelectedIndex < 0)
                return;

            if (this.TabPages.Count > this.SelectedIndex)
            {
                if (!this.TabPages[this.SelectedIndex].Enabled)
                {
                    using (Brush brush = new SolidBrush(Color.White))
                    {
                        e.Graphics.FillRectangle(brush, this.ClientRectangle);
                    }
                }
                else
                {
                    // The check skips the assignment once the page is already white, so the
                    // property is not set again on every paint.
                    if (this.TabPages[this.SelectedIndex].BackColor != Color.White)
                        this.TabPages[this.SelectedIndex].BackColor = Color.White;

                    DrawControl(e.Graphics);
                }
            }
        }

        /// <summary>
        /// In design mode every message goes straight to the base so the designer behaves normally.
        /// At run time the focus-tracking and tooltip steps below run before the base handles the
        /// message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x002)
            {
            }
            if (this.DesignMode)
            {
                base.WndProc(ref m);
            }
            else
            {
                if (m.Msg == 0x0007)
                {
                    // Control.FromHandle gives null for a handle that is not a control of this
                    // process. Forms are excluded, so only child controls are recorded, under the
                    // tab that is selected when the message arrives.
                    Control ct = Control.FromHandle(m.WParam);
                    if (ct != null && !ct.GetType().IsSubclassOf(typeof(Form)))
                        SetFirstFocusControl(this.SelectedTab, ct);
                }

                // Hide tooltip
                if (this.SizeMode != TabSizeMode.FillToRight)
                {
                    // On this message the tooltip is hidden, in the same non-FillToRight modes
                    // where OnMouseMove can show it.
                    if (m.Msg == 0x002A3)
                        this.toolTip.Hide(this.SelectedTab);
                }


                base.WndProc(ref m);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        /// <summary>
        /// The order is: whiten the new page, raise the inherited event through the base, focus the
        /// control remembered for the page, then raise this class's own event. The first step
        /// indexes TabPages with SelectedIndex, so it expects a valid selection when this runs.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.TabPages[this.SelectedIndex].BackColor != Color.White)
                this.TabPages[this.SelectedIndex].BackColor = Color.White;

            base.OnSelectedIndexChanged(e);

            // 탭 이동에 따른 FocusIndex 부여
            if (this.m_LastControl != null)
            {
                // The key is taken from SelectedTab.Handle, the same way SetFirstFocusControl and
                // WndProc store it. A page with no remembered control, or one mapped to null,
                // leaves focus where the base put it.
                if (this.m_LastControl.ContainsKey((int)this.SelectedTab.Handle))
                {
                    Control firstControl = this.m_LastControl[(int)this.SelectedTab.Handle];
                    if (firstControl != null)
                        firstControl.Focus();
                }
            }

            if (this.SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }

        /// <summary>
        /// Cancels the switch when there is no selection or when the page being left is disabled.
        /// The test reads SelectedIndex, not e.TabPageIndex, so moving onto a disabled page is
        /// allowed. For Slant tabs, Refresh repaints at once before the base raises the event.
        /// </summary>
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (this.SelectedIndex < 0)
            {
                e.Cancel = true;
                base.OnSelecting(e);
            }
            else if (!this.TabPages[this.SelectedIndex].Enabled)
            {
                e.Cancel = true;
                base.OnSelecting(e);
            }
            else
            {
                if (_tabButtonStyle == SpTabButtonStyle.Slant)
                    this.Refresh();

                base.OnSelecting(e);
            }
        }

        /// <summary>
        /// Records c as the control to focus when page is next selected, replacing any earlier
        /// entry. A null page or null control is ignored. WndProc calls this on focus messages, and
        /// callers can also call it to set the target ahead of time.
        /// </summary>
        public void SetFirstFocusControl(TabPage page, Control c)
        {
            if (page != null && c != null)
            {
                if (this.m_LastControl.ContainsKey((int)page.Handle))
                {
                    this.m_LastControl[(int)page.Handle] = c;
                }
                else
                    this.m_LastControl.Add((int)page.Handle, c);
            }
        }

        #endregion




        #region Properties

        /// <summary>
        /// GuideKey를 가져오거나 설정합니다.
        /// </summary>
        [Category("_Melralia")]
        [Description("GuideKey를 설정 합니다.")]
        public object GuideKey
        {
            // Stored for IGuideKey and returned unchanged; this class does not read it elsewhere.
            get { return this._guideKey; }
            set { this._guideKey = value; }
        }

        /// <summary>
        /// 배경색
        /// </summary>
        [Category("_Melralia")]
        [DefaultValue(typeof(Color), "White")]
        [Description("탭컨트롤의 배경색")]
        public Color BackColorEx
        {
            // The setter stores the colour and invalidates, which schedules a repaint.
            get { return this.m_BackColorEx; }
            set
            {
                this.m_BackColorEx = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 보더색
        /// </summary>
        [Category("_Melralia")]
        [Description("탭컨트롤의 Border라인 색")]
        public Color BorderColor
        {
            get { return this.m_BorderColor; }
            set
            {
                this.m_BorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Redeclared only to give the designer a DefaultValue of 0; the getter and setter just
        /// pass through to the base.
        /// </summary>
        [DefaultValue(0)]
        public new int SelectedIndex
        {
            get
            {
                return base.SelectedIndex;
            }
            set
            {
                base.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Redeclared only for the DefaultValue of 0; the value itself goes straight to the base.
        /// </summary>
        [DefaultValue(0)]
        public new int TabIndex
        {
            get
            {
                return base.TabIndex;
            }
            set
            {
                base.TabIndex = value;
            }
        }

        /// <summary>
        /// 보더스타일
        /// </summary>
        [Description("탭컨트롤의 Border스타일")]
        [Category("_Melralia")]
        [DefaultValue(SpBorderStyleEx.Line)]
        public SpBorderStyleEx BorderStyleEx
        {
            // The setter invalidates so DrawControl redraws the border in the new style.
            get { return this.m_BorderStyleEx; }
            set
            {
                this.m_BorderStyleEx = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 탭버튼 사용 유무
        /// </summary>
        [Category("_Melralia")]
        [DefaultValue(true)]
        [Description("탭버튼의 사용유무-탭버튼을 숨기고 다른 컨트롤과 연동사용하고자할때 사용되는 속성입니다.")]
        public bool TabButtonUse
        {
            // Setting false makes ItemSize 0 by 1, so the strip almost vanishes and DrawTab skips
            // drawing. Setting true restores a size only when the width is 0, which it always is
            // after false, so the tabs come back at 96 by 25 rather than the constructor's 65 by
            // 25. A nonzero width is left as it is.
            get { return this.m_TabButtonUse; }
            set
            {
                this.m_TabButtonUse = value;

                if (!this.m_TabButtonUse)
                {
                    Size szItemSize = new Size();
                    szItemSize.Height = 1;
                    szItemSize.Width = 0;
                    this.ItemSize = szItemSize;
                }
                else
                {
                    if (this.ItemSize.Width == 0)
                    {
                        Size szItemSize = new Size();
                        szItemSize.Height = this.ItemSize.Height;
                        szItemSize.Height = 25;
                        szItemSize.Width = 96;
                        this.ItemSize = szItemSize;
                    }
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 탭버튼위치
        /// </summary>
        [DefaultValue(SpTabButtonStyle.Slant)]
        [Category("_Melralia")]
        public SpTabButtonStyle TabButtonStyle
        {
            // Refresh repaints at once, so the new image set and colour branch show right away.
            get { return _tabButtonStyle; }
            set
            {
                _tabButtonStyle = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 버튼 크기
        /// </summary>
        [Category("_Melralia")]
        public new Size ItemSize
        {
            // Redeclared to place it in the _Melralia designer category; the value is the base
            // ItemSize.
            get { return base.ItemSize; }
            set { base.ItemSize = value; }
        }

        /// <summary>
        /// Only top and bottom tabs are supported, because DrawControl draws border lines only for
        /// those two. Left or Right is stored as Top.
        /// </summary>
        public new TabAlignment Alignment
        {
            get { return base.Alignment; }
            set
            {
                TabAlignment ta = value;
                if (ta != TabAlignment.Top && ta != TabAlignment.Bottom)
                    ta = TabAlignment.Top;

                base.Alignment = ta;
            }
        }

        /// <summary>
        /// Gives other classes in the assembly the same list object as m_TagList. DrawTab clears
        /// and refills a list whose length differs from the page count, so a replacement list of
        /// the wrong length is reset to all false at the next paint.
        /// </summary>
        internal ArrayList TabList
        {
            get { return m_TagList; }
            set { m_TagList = value; }
        }
        #endregion

        #region Private method's

        #region Init image resource

        /// <summary>
        /// Empties and drops the image table. InitImage must run again before the next paint,
        /// because GetTabImages reads the table without a null check.
        /// </summary>
        private void InitImageResource()
        {
            if (this._tabImages != null)
            {
                this._tabImages.Clear();
                this._tabImages = null;
            }
        }

        /// <summary>
        /// Builds a new table on every call with 23 named slices from MelraliaGraphics: the Slant
        /// set, disabled variants, and six sub-tab images for the non-Slant style. Several keys
        /// point to the same image, such as the three disabled left-cap keys.
        /// </summary>
        private void InitImage()
        {
            if (this._tabImages == null)
            {
                this._tabImages = new Dictionary<string, Image>();
            }

            this._tabImages = new Dictionary<string, Image>();
            this._tabImages.Add("RIGHT_UNSELECTED_NEXT_TAB_SELECTED", MelraliaGraphics.GetImage(ImageEnum.uprequest_tab_right_unselect));
            this._tabImages.Add("RIGHT_SELECTED", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_right_select));
            this._tabImages.Add("LEFT_UNSELECTED_BETWEEN", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_center_unselect));
            this._tabImages.Add("LEFT_SELECTED_BETWEEN", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_center_select));
            this._tabImages.Add("UNSELECTED_BACKGROUND", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_center_unselect));
            this._tabImages.Add("LEFT_UNSELECTED_FIRST_TAB", MelraliaGraphics.GetImage(ImageEnum.uprequest_tab_left_unselect));
            this._tabImages.Add("RIGHT_UNSELECTED", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_right_unselect));
            this._tabImages.Add("SELECTED_BACKGROUND", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_center_select));
            this._tabImages.Add("LEFT_SELECTED_FIRST_TAB", MelraliaGraphics.GetImage(ImageEnum.uprequest_tab_left_select));
            this._tabImages.Add("LEFT_SELECTED_RECT_TAB", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_rect_left_select));
            this._tabImages.Add("LEFT_UNSELECTED_RECT_TAB", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_rect_left_unselect));
            this._tabImages.Add("LEFT_UNABLED_BETWEEN", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_center_unabled));
            this._tabImages.Add("UNABLED_BACKGROUND", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_background_unabled));
            this._tabImages.Add("RIGHT_UNABLED", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_right_unabled));
            this._tabImages.Add("LEFT_UNABLED_FIRST_TAB", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_center_unabled));
            this._tabImages.Add("LEFT_UNABLED_RECT_TAB", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_center_unabled));
            this._tabImages.Add("RIGHT_UNABLED_NEXT_TAB_SELECTED", MelraliaGraphics.GetImage(ImageEnum.mnucon_tab_right_unabled));

            // sub tab images
            this._tabImages.Add("LEFT_UNSELECT_SUB_RECT_TAB", MelraliaGraphics.GetImage(ImageEnum.mnu_unselect_sub_lefttab));
            this._tabImages.Add("UNSELECT_SUB_RECT_TAB", MelraliaGraphics.GetImage(ImageEnum.mnu_unselect_sub_tab));
            this._tabImages.Add("RIGHT_UNSELECT_SUB_RECT_TAB", MelraliaGraphics.GetImage(ImageEnum.mnu_unselect_sub_righttab));
            this._tabImages.Add("LEFT_SELECT_SUB_RECT_TAB", MelraliaGraphics.GetImage(ImageEnum.mnu_select_sub_lefttab));
            this._tabImages.Add("SELECT_SUB_RECT_TAB", MelraliaGraphics.GetImage(ImageEnum.mnu_select_sub_tab));
            this._tabImages.Add("RIGHT_SELECT_SUB_RECT_TAB", MelraliaGraphics.GetImage(ImageEnum.mnu_select_sub_righttab));
        }

        #endregion

        /// <summary>
        /// Fills the whole client area with the configured back colour, then grows the page
        /// rectangle by the system 3D border width and draws the border for the current pattern and
        /// BorderStyleEx. Example: DisplayRectangle (4, 29, 200, 100) with a border width of 2
        /// becomes (2, 27, 204, 104), and a top Line border in SmartA runs from (4, 26) to (203,
        /// 26).
        /// </summary>
        private void DrawControl(Graphics g)
        {
            Rectangle tabControlRect = base.ClientRectangle;
            Rectangle tabPageRect = this.DisplayRectangle;

            using (Brush bgBrush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.BackColor)))
            {
                g.FillRectangle(bgBrush, tabControlRect);
            }

            int borderThickness = SystemInformation.Border3DSize.Width;

            if (m_progType == UIPattern.SmartA)
            {
                using (Pen borderPen = new Pen(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.BorderColor)))
                {
                    tabPageRect.Inflate(borderThickness, borderThickness);

                    if (this.BorderStyleEx == SpBorderStyleEx.Normal)
                        g.DrawRectangle(borderPen, tabPageRect);
                    else if (this.BorderStyleEx == SpBorderStyleEx.Line)
                    {
                        if (this.Alignment == TabAlignment.Top)
                        {
                            // top line
                            g.DrawLine(borderPen, new Point(tabPageRect.Left+2, tabPageRect.Top - 1), new Point(tabPageRect.Right-3, tabPageRect.Top - 1));
                        }
                        else if (this.Alignment == TabAlignment.Bottom)
                            g.DrawLine(borderPen, new Point(tabPageRect.Left+2, tabPageRect.Bottom), new Point(tabPageRect.Right-3, tabPageRect.Bottom));
                    }
                }
            }
            else if (m_progType == UIPattern.IU)
            {
                // The IU pattern uses a fixed border colour instead of the configured one, and
                // starts the line one pixel further left than SmartA.
                using (Pen borderPen = new Pen(System.Drawing.Color.FromArgb(129, 154, 194)))
                {
                    tabPageRect.Inflate(borderThickness, borderThickness);

                    if (this.BorderStyleEx == SpBorderStyleEx.Normal)
                        g.DrawRectangle(borderPen, tabPageRect);
                    else if (this.BorderStyleEx == SpBorderStyleEx.Line)
                    {
                        if (this.Alignment == TabAlignment.Top)
                        {
                            // top line
                            g.DrawLine(borderPen, new Point(tabPageRect.Left+1, tabPageRect.Top - 1), new Point(tabPageRect.Right-3, tabPageRect.Top - 1));
                        }
                        else if (this.Alignment == TabAlignment.Bottom)
                            g.DrawLine(borderPen, new Point(tabPageRect.Left+1, tabPageRect.Bottom), new Point(tabPageRect.Right-3, tabPageRect.Bottom));
                    }
                }
            }

            // Tabs are drawn after the border, so the tab headers paint over the border line where
            // they overlap.
            for (int i = 0; i < this.TabCount; i++)
            {
                DrawTab(g, this.TabPages[i], i);
            }
        }

        /// <summary>
        /// With three pages, index 0 is First, 1 is Between and 2 is Last. With a single page,
        /// index 0 is FirstAndLast. The result assumes index is within the page collection.
        /// </summary>
        private SpTabPagePosition GetTabPagePosition(int index)
        {
            if (index == 0)
            {
                if (index + 1 == TabPages.Count)
                    return SpTabPagePosition.FirstAndLast;
                else return SpTabPagePosition.First;
            }
            else if (index + 1 == TabPages.Count) return SpTabPagePosition.Last;
            else return SpTabPagePosition.Between;
        }

        /// <summary>
        /// Returns the left cap, middle stripe and right cap for one tab, and sets isSelect when
        /// index equals SelectedIndex. A disabled tab always gets the disabled slices, even when it
        /// is selected. For Slant, nextSelected is true only for the tab just left of the selected
        /// one: with SelectedIndex 3, tab 2 gets it.
        /// </summary>
        private Image[] GetTabImages(SpTabPagePosition position, int index, out bool isSelect)
        {
            int selectedIndex = this.SelectedIndex;
            bool selected = index == selectedIndex;
            bool enabled = this.TabPages[index].Enabled;

            bool nextSelected = false;
            if (_tabButtonStyle == SpTabButtonStyle.Slant)
                if (index < selectedIndex)
                    if (index + 1 == selectedIndex) nextSelected = true;

            Image[] images = new Image[3];

            // Disabled tabs use the same left cap in both styles, and First and Between produce
            // the same three slices.
            if (!enabled)
            {
                switch (position)
                {
                    case SpTabPagePosition.First:
                    case SpTabPagePosition.FirstAndLast:
                        if (_tabButtonStyle == SpTabButtonStyle.Slant)
                            images[0] = _tabImages["LEFT_UNABLED_RECT_TAB"];
                        else
                           images[0] = _tabImages["LEFT_UNABLED_RECT_TAB"];


                        images[1] = _tabImages["UNABLED_BACKGROUND"];

                        if (nextSelected) images[2] = _tabImages["RIGHT_UNABLED_NEXT_TAB_SELECTED"];
                        else images[2] = _tabImages["RIGHT_UNABLED"];
                        break;
                    case SpTabPagePosition.Between:
                        if (_tabButtonStyle == SpTabButtonStyle.Slant)
                            images[0] = _tabImages["LEFT_UNABLED_RECT_TAB"];
                        else
                            images[0] = _tabImages["LEFT_UNABLED_RECT_TAB"];

                        images[1] = _tabImages["UNABLED_BACKGROUND"];

                        if (nextSelected) images[2] = _tabImages["RIGHT_UNABLED_NEXT_TAB_SELECTED"];
                        else images[2] = _tabImages["RIGHT_UNABLED"];


                        break;
                    case SpTabPagePosition.Last:
                        if (_tabButtonStyle == SpTabButtonStyle.Slant)
                            images[0] = _tabImages["LEFT_UNABLED_RECT_TAB"];
                        else
                            images[0] = _tabImages["LEFT_UNABLED_RECT_TAB"];


                        images[1] = _tabImages["UNABLED_BACKGROUND"];
                        // Last ignores nextSelected, because no tab lies to its right.
                        images[2] = _tabImages["RIGHT_UNABLED"];
                        break;
                }
            }
            else
            {


                // For an enabled selected tab, every position gets the same slices; only the style
                // decides between the Slant set and the sub-tab set.
                if (selected)
                {

                    switch (position)
                    {
                        case SpTabPagePosition.First:
                        case SpTabPagePosition.FirstAndLast:
                            if (_tabButtonStyle == SpTabButtonStyle.Slant)
                                images[0] = _tabImages["LEFT_SELECTED_RECT_TAB"];
                            else
                            {
                                images[0] = _tabImages["LEFT_SELECT_SUB_RECT_TAB"];
                            }

                            if (_tabButtonStyle == SpTabButtonStyle.Slant)
                            {
                                images[1] = _tabImages["SELECTED_BACKGROUND"];
                                images[2] = _tabImages["RIGHT_SELECTED"];
                            }
                            else
                            {
                                images[1] = _tabImages["SELECT_SUB_RECT_TAB"];
                                images[2] = _tabImages["RIGHT_SELECT_SUB_RECT_TAB"];
                            }
                            break;
                        case SpTabPagePosition.Between:
                        case SpTabPagePosition.Last:
                            if (_tabButtonStyle == SpTabButtonStyle.Slant)
                                images[0] = _tabImages["LEFT_SELECTED_RECT_TAB"];

                            else
                            {
                                images[0] = _tabImages["LEFT_SELECT_SUB_RECT_TAB"];
                            }

                            if (_tabButtonStyle == SpTabButtonStyle.Slant)
                            {
                                images[1] = _tabImages["SELECTED_BACKGROUND"];
                                images[2] = _tabImages["RIGHT_SELECTED"];
                            }
                            else
                            {
                                images[1] = _tabImages["SELECT_SUB_RECT_TAB"];
                                images[2] = _tabImages["RIGHT_SELECT_SUB_RECT_TAB"];
                            }
                            break;
                    }
                }
                else
                {
                    // Unselected tabs follow the same rule as selected ones, with the unselected
                    // slices.
                    switch (position)
                    {
                        case SpTabPagePosition.First:
                        case SpTabPagePosition.FirstAndLast:
                            if (_tabButtonStyle == SpTabButtonStyle.Slant)
                                images[0] = _tabImages["LEFT_UNSELECTED_RECT_TAB"];
                            else
                            {
                                images[0] = _tabImages["LEFT_UNSELECT_SUB_RECT_TAB"];
                            }

                            if (_tabButtonStyle == SpTabButtonStyle.Slant)
                            {
                                images[1] = _tabImages["UNSELECTED_BACKGROUND"];
                                images[2] = _tabImages["RIGHT_UNSELECTED"];
                            }
                            else
                            {
                                images[1] = _tabImages["UNSELECT_SUB_RECT_TAB"];
                                images[2] = _tabImages["RIGHT_UNSELECT_SUB_RECT_TAB"];
                            }
                            break;
                        case SpTabPagePosition.Between:
                        case SpTabPagePosition.Last:
                            if (_tabButtonStyle == SpTabButtonStyle.Slant)
                                images[0] = _tabImages["LEFT_UNSELECTED_RECT_TAB"];
                            else
                            {
                                images[0] = _tabImages["LEFT_UNSELECT_SUB_RECT_TAB"];
                            }

                            if (_tabButtonStyle == SpTabButtonStyle.Slant)
                            {
                                images[1] = _tabImages["UNSELECTED_BACKGROUND"];
                                images[2] = _tabImages["RIGHT_UNSELECTED"];
                            }
                            else
                            {
                                images[1] = _tabImages["UNSELECT_SUB_RECT_TAB"];
                                images[2] = _tabImages["RIGHT_UNSELECT_SUB_RECT_TAB"];
                            }
                            break;
                    }
                }
            }

            // isSelect reports the raw selection even for a disabled tab; DrawTab checks Enabled
            // before using it.
            isSelect = selected;
            return images;
        }

        /// <summary>
        /// Draws one tab header into the tab's rectangle from GetTabRect. First it keeps the
        /// m_TagList flags in step with the pages, then shortens a caption that is too wide, then
        /// draws by style and pattern. Temporary GDI objects are released at the end.
        /// </summary>
        private void DrawTab(Graphics g, TabPage tabPage, int index)
        {
            if (!this.TabButtonUse)
                return;

            bool isSelect;
            SpTabPagePosition position = this.GetTabPagePosition(index);
            Image[] images = this.GetTabImages(position, index, out isSelect);
            Rectangle rect = this.GetTabRect(index);

            Pen p = new Pen(Color.Black);
            Bitmap temp = null;
            StringFormat DrawFormat = new StringFormat();
            DrawFormat.LineAlignment = StringAlignment.Center;
            DrawFormat.Alignment = StringAlignment.Center;
            System.Drawing.Graphics gg = null;
            string tabText = this.TabPages[index].Text;



            // When the page count has changed, every flag is reset to false. This happens while
            // tab 0 is drawn, so the later tabs of the same paint set their own flags on the fresh
            // list.
            if (this.m_TagList.Count != this.TabPages.Count)
            {
                this.m_TagList.Clear();
                for (int i = 0; i < this.TabPages.Count; i++)
                    this.m_TagList.Add(false);
            }

            // A caption wider than ItemSize.Width is flagged, then cut one character at a time
            // with ".." added until its width plus 10 pixels fits. For "ABCDEF", i = 0 tries
            // "ABCDE.." and i = 1 tries "ABCD..", and so on; the last try is just "..". The flag
            // stays true until the page count changes.
            if (this.SizeMode != TabSizeMode.FillToRight)
            {
                if (g.MeasureString(tabText, this.Font).Width > this.ItemSize.Width)
                {
                    int tlen = tabText.Length;
                    this.m_TagList[index] = true;
                    for (int i = 0; i < tlen; i++)
                    {
                        tabText = tabText.Substring(0, (tlen - (i + 1))) + "..";
                        if (g.MeasureString(tabText, this.Font).Width + 10 < this.ItemSize.Width)
                            break;
                    }
                }
            }


            // Slant with SmartA composes the tab in an off-screen bitmap the size of rect. The
            // left cap goes at x = 2, 5 pixels wide, and the right cap at rect.Width - 6. With
            // width 65 the right cap is at 59, and the middle slice fills columns 7 through 58,
            // one column at a time.
            if (_tabButtonStyle == SpTabButtonStyle.Slant)
            {
                if (m_progType == UIPattern.SmartA)
                {

                    int tempTab = 2;
                    temp = new Bitmap(rect.Width, rect.Height);
                    gg = System.Drawing.Graphics.FromImage(temp);



                    gg.DrawImage(images[0], tempTab, 0, nMargin, this.ItemSize.Height);
                    float size = rect.Width - nMargin - 1;
                    gg.DrawImage(images[2], size, 0, nMargin, this.ItemSize.Height);
                    for (int i = nFirstMagin + 5; i < size; i++)
                    {
                        // Each step copies the first pixel column of the middle image, scaled to
                        // the item height, into column i.
                        gg.DrawImage(images[1], new Rectangle(i, 0, 1, this.ItemSize.Height), new Rectangle(0, 0, 1, images[1].Height), GraphicsUnit.Pixel);
                    }



                    if (this.TabPages[index].Enabled)
                    {
                        if (isSelect)
                        {
                            // Each caption is drawn twice: first in the back-text colour in a
                            // rectangle 3 pixels taller than the bitmap, then again in the text
                            // colour one pixel higher. This leaves a one-pixel offset shadow under
                            // the text.
                            Rectangle rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                            using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.SelectedBackTextColor)))
                            {
                                gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                            }

                            rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                            rc.Offset(0, -1);
                            using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.SelectedTextColor)))
                            {
                                gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                            }
                        }
                        else
                        {
                            Rectangle rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                            using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.NormalBackTextColor)))
                            {
                                gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                            }
                            rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                            rc.Offset(0, -1);
                            using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.NormalTextColor)))
                            {
                                gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                            }
                        }
                    }
                    else
                    {
                        Rectangle rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                        using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.UnableBackTextColor)))
                        {
                            gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                        }
                        rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                        rc.Offset(0, -1);
                        using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.UnableTextColor)))
                        {
                            gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                        }
                    }

                    // The finished bitmap is drawn into the tab's rectangle on the control's
                    // Graphics in one call.
                    g.DrawImage(temp, rect);
                }
                else if (m_progType == UIPattern.IU)
                {
                    // The IU pattern draws straight onto the control: a fill 2 pixels narrower and
                    // 1 pixel shorter than rect, the caption, then top and side lines. A selected
                    // tab is filled white with a white bottom line; unselected and disabled tabs
                    // share the same blue-grey fill and text colour.
                    if (this.TabPages[index].Enabled)
                    {

                        Rectangle fillRect = new Rectangle();
                        fillRect.X = rect.X;
                        fillRect.Y = rect.Y;
                        fillRect.Width = rect.Width - 2;
                        fillRect.Height = rect.Height - 1;

                        if (isSelect)
                        {
                            using (Brush brush = new SolidBrush(Color.White))
                            {
                                g.FillRectangle(brush, fillRect);
                            }

                            using (Pen p2 = new Pen(System.Drawing.Color.FromArgb(255, 255, 255)))
                            {
                                Point p1 = new Point(rect.X, rect.Y + rect.Height - 1);
                                Point p2v = new Point(rect.X + rect.Width - 2, rect.Y + rect.Height - 1);
                                g.DrawLine(p2, p1, p2v);
                            }

                            using (Brush brush = new SolidBrush(Color.Black))
                            {
                                // A bold 9-point font named in the code is created and disposed
                                // for each tab on each paint, instead of the control's Font.
                                using (Font f = new Font("돋움", 9, FontStyle.Bold))
                                {
                                    g.DrawString(tabText, f, brush, rect, DrawFormat);
                                }
                            }
                        }
                        else
                        {
                            using (Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(200, 214, 228)))
                            {
                                g.FillRectangle(brush, fillRect);
                            }

                            using (Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(114, 126, 149)))
                            {
                                using (Font f = new Font("돋움", 9, FontStyle.Bold))
                                {
                                    g.DrawString(tabText, f, brush, rect, DrawFormat);
                                }
                            }
                        }

                        // The top and side lines are drawn after the fill and text so they stay
                        // visible over the fill.
                        using (Pen pTop = new Pen(System.Drawing.Color.FromArgb(158, 176, 206)))
                        {
                            Point p1 = new Point(rect.X, rect.Y);
                            Point p2v = new Point(rect.X + rect.Width - 2, rect.Y);
                            g.DrawLine(pTop, p1, p2v);
                        }

                        using (Pen p2 = new Pen(System.Drawing.Color.FromArgb(129, 154, 194)))
                        {
                            Point p1 = new Point(rect.X, rect.Y);
                            Point p21 = new Point(rect.X, rect.Y + rect.Height - 1);
                            g.DrawLine(p2, p1, p21);

                            Point p1v = new Point(rect.X + rect.Width - 2, rect.Y);
                            Point p21v = new Point(rect.X + rect.Width - 2, rect.Y + rect.Height - 1);
                            g.DrawLine(p2, p1v, p21v);
                        }
                    }
                    else
                    {
                        Rectangle fillRect = new Rectangle();
                        fillRect.X = rect.X;
                        fillRect.Y = rect.Y;
                        fillRect.Width = rect.Width - 2;
                        fillRect.Height = rect.Height - 1;

                        using (Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(200, 214, 228)))
                        {
                            g.FillRectangle(brush, fillRect);
                        }

                        using (Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(114, 126, 149)))
                        {
                            using (Font f = new Font("돋움", 9, FontStyle.Bold))
                            {
                                g.DrawString(tabText, f, brush, rect, DrawFormat);
                            }
                        }

                        using (Pen pTop = new Pen(System.Drawing.Color.FromArgb(158, 176, 206)))
                        {

                            Point p1 = new Point(rect.X, rect.Y);
                            Point p2v = new Point(rect.X + rect.Width - 2, rect.Y);
                            g.DrawLine(pTop, p1, p2v);
                        }

                        using (Pen p2 = new Pen(System.Drawing.Color.FromArgb(129, 154, 194)))
                        {
                            Point p1 = new Point(rect.X, rect.Y);
                            Point p21 = new Point(rect.X, rect.Y + rect.Height - 1);
                            g.DrawLine(p2, p1, p21);

                            Point p1v = new Point(rect.X + rect.Width - 2, rect.Y);
                            Point p21v = new Point(rect.X + rect.Width - 2, rect.Y + rect.Height - 1);
                            g.DrawLine(p2, p1v, p21v);
                        }
                    }

                }



            }
            else
            {
                // The non-Slant style always uses the bitmap composition from the sub-tab slices,
                // whatever the UI pattern. Its text colours are the Sub colour types from
                // SydaZaTabControlEx_Config.
                int tempTab = 2;
                temp = new Bitmap(rect.Width, rect.Height);
                gg = System.Drawing.Graphics.FromImage(temp);



                gg.DrawImage(images[0], tempTab, 0, nMargin, this.ItemSize.Height);
                float size = rect.Width - nMargin - 1;
                gg.DrawImage(images[2], size, 0, nMargin, this.ItemSize.Height);
                for (int i = nFirstMagin + 5; i < size; i++)
                {
                    gg.DrawImage(images[1], new Rectangle(i, 0, 1, this.ItemSize.Height), new Rectangle(0, 0, 1, images[1].Height), GraphicsUnit.Pixel);
                }



                if (this.TabPages[index].Enabled)
                {
                    if (isSelect)
                    {
                        Rectangle rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                        using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.SelectedSubBackTextColor)))
                        {
                            gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                        }

                        rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                        rc.Offset(0, -1);
                        using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.SelectedSubTextColor)))
                        {
                            gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                        }
                    }
                    else
                    {
                        Rectangle rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                        using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.NormalSubBackTextColor)))
                        {
                            gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                        }
                        rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                        rc.Offset(0, -1);
                        using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.NormalSubTextColor)))
                        {
                            gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                        }
                    }
                }
                else
                {
                    Rectangle rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                    using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.UnableBackTextColor)))
                    {
                        gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                    }
                    rc = new Rectangle(0, 0, temp.Width, temp.Height + 3);
                    rc.Offset(0, -1);
                    using (Brush brush = new SolidBrush(SydaZaTabControlEx_Config.GetColor(SydaZaTabControlEx_Config.ColorType.UnableTextColor)))
                    {
                        gg.DrawString(tabText, this.Font, brush, rc, DrawFormat);
                    }
                }

                g.DrawImage(temp, rect);
            }

            // The bitmap and its Graphics exist only on the bitmap paths; the IU path leaves both
            // null, so each is checked before it is disposed.
            if (gg != null)
            {
                gg.Dispose();
                gg = null;
            }

            if (temp != null)
            {
                temp.Dispose();
                temp = null;
            }

            DrawFormat.Dispose();
            DrawFormat = null;

            if (p != null)
            {
                p.Dispose();
                p = null;
            }


            // The images belong to _tabImages and are shared by every tab, so only the array slots
            // are cleared here and the images are not disposed.
            for (int i = 0; i < images.Length; i++)
            {
                images[i] = null;
            }

        }

        #endregion
    }
}

#pragma warning restore 1591
