/*
 * Sizes an inner flex grid to its host control, drives the host's own scroll bars from the grid's
 * content, and paints a frame around both. Each paint runs AdjustmentGridSize, which fits the grid
 * to the client area and can snap its height to whole default-height rows. It then runs
 * UpdateFooterControl, which places the footer under the grid, and DrawFrameBorder, which outlines
 * the edges that no scroll bar covers. UpdateScrollBars measures the visible scrollable rows and
 * columns to set bar ranges and steps, and OnVScroll/OnHScroll write bar values back as negative
 * grid scroll offsets. Column widths are saved and loaded per business in an XML file under the
 * startup folder, next to a per-thread exception gate and tooltip event arguments.
 */
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    using Melralia.Fuzzy.Windows.Interface;
    using Melralia.Interface;
    using Melralia.Interface.Business;

    using C1.Win.C1FlexGrid;

    /// <summary>
    /// SpFlexGrid에 대한 요약 설명입니다.
    /// </summary>
    public partial class SpFlexGrid : SpScrollControl, System.ComponentModel.ISupportInitialize, Melralia.Framework.Windows.Interfaces.IContextMenu, IGuideKey
    {
        private static bool debugModeCheck = false;

        #region 내부 메소드

        #region VisibleHorizontalScrollBar

        /// <summary>
        /// 가로 스크롤바의 보임 여부를 알아내는 메서드
        /// </summary>
        /// <returns>보임 여부</returns>
        private bool VisibleHorizontalScrollBar()
        {
            bool b = false;
            int visibleColWidth = 0;
            // Sums the displayed width of every visible column, including fixed and frozen ones,
            // and compares it with the host's client width. For example, visible columns of 100,
            // 120 and 90 pixels give 310, which needs a bar in a 300-pixel client area.
            for (int i = 0; i < m_gridControl.Cols.Count; i++)
            {
                if (m_gridControl.Cols[i].Visible)
                    visibleColWidth += m_gridControl.Cols[i].WidthDisplay;
            }
            // The comparison is strict, so content exactly as wide as the client area shows no
            // bar.
            if (visibleColWidth > this.ClientRectangle.Width) b = true;
            return b;
        }
        #endregion

        #region VisibleVerticalScrollBar

        /// <summary>
        /// 세로 스크롤바의 보임 여부를 알아내는 메서드
        /// </summary>
        /// <returns>보임 여부</returns>
        private bool VisibleVerticalScrollBar()
        {   
            bool b = false;
            int gridRowHeight = 0;
            // Estimates the content height as row count times DefaultRowHeight, so hidden rows and
            // rows with their own height are counted at the default height. For example, 20 rows
            // of 22 pixels give 440.
            gridRowHeight += this.m_gridControl.Rows.Count * this.m_gridControl.DefaultRowHeight;
            int hScrollBarHeight = 0;
            // Reserves a fixed 22 pixels for the horizontal bar when it is shown, rather than the
            // system metric used in AdjustmentGridSize.
            if (HScroll) hScrollBarHeight = 22;
            // With a footer, the space is the host height minus the footer and bar heights;
            // otherwise it is the grid's own height minus the bar. For example, host 400, footer
            // 30 and bar 22 leave 348, which is less than 440, so the vertical bar is needed.
            if (ShowFooter && m_footerControl != null)
            {
                if (this.Height - this.m_footerControl.Height - hScrollBarHeight < gridRowHeight) b = true;
            }
            else
            {
                if (this.m_gridControl.Height - hScrollBarHeight < gridRowHeight)
                    b = true;                               
            }
            return b;
        }
        #endregion

        #region AutoSizeRect

        /// <summary>
        /// 화면 크기가 조절될 때 표에 표시될 수 있는 행을 포함하도록 표의 크기를 변경할지 여부를 나타내는 값을 가져오거나 설정합니다.
        /// </summary>        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        [Browsable(false)]
        public bool AutoSizeRect
        {
            // The setter only stores the flag; AdjustmentGridSize reads it on the next paint, and
            // it also reads the backing field m_autoRect directly.
            get { return m_autoRect; }
            set { m_autoRect = value; }
        }
        #endregion

        #region AdjustmentGridSize

        /// <summary>
        /// Grid Size를 재조정 합니다.
        /// </summary>
        private void AdjustmentGridSize()
        {
            // Starts from the host's full size and subtracts the scroll bars, optionally snaps the
            // height to whole rows, resizes the grid, then scrolls so the current row stays on
            // screen.
            int iWidth = this.Width;
            int iHeight = this.Height;
            int autoAdjustWidth = 0;

            // Uses the system scroll bar height here, while VisibleVerticalScrollBar reserves a
            // fixed 22 pixels.
            if (HScroll) iHeight -= SystemInformation.HorizontalScrollBarHeight;

            // SingleBorder Style에서 하단 라인 위치에 대한 width 값 보상 처리
            if (m_autoRect == false)
            { 
                // The 2 pixels are taken off the height in the final Size call, and only when
                // auto-sizing is off.
                autoAdjustWidth = 2; 
            }

            // Cleared on every pass and set again below only when a footer is shown and the
            // snapped height differs from the host height.
            this.DrawBottomBorderLine = false;

            if (AutoSizeRect)
            {
                // 고정행의 높이 값을 얻는다.
                int grid_fixedRowHeight = GetFixedRowHeight();
                int footer_height = 0;

                if (showFooter == true && m_footerControl != null)
                {
                    footer_height = m_footerControl.GetHeight();
                }

                // Grid 크기가 행의 순수 높이 값만을 가지도록 행의 개수를 얻는다.
                int validRowCount = GetViewValidRowCount(iHeight - grid_fixedRowHeight - footer_height);
                // Row 개수로 grid의 크기를 울 수 있도록 높이를 갱신한다.
                int validHeight = validRowCount * m_gridControl.DefaultRowHeight;
                // Worked case: usable height 300, fixed rows 22, footer 30 leave 248; with
                // DefaultRowHeight 20 that fits 12 rows, or 240 pixels, so the grid height becomes
                // 262.
                iHeight = grid_fixedRowHeight + validHeight;
                // The comparison is against the full host height, not the height left after the
                // scroll bar was subtracted.
                if (showFooter == true && this.Height != iHeight) { this.DrawBottomBorderLine = true; }
            }
            //GridControl의 자동 크기 지정시 스크롤바의 크기를 감안한 가로 크기 조정
            if (VScroll) iWidth -= SystemInformation.VerticalScrollBarWidth;
            // topRow holds the grid's BottomRow from before the resize, so the change in the last
            // visible row can be measured after Size is set.
            int topRow = m_gridControl.BottomRow;
            // Two pixels are taken off the width so the grid sits inside the frame lines drawn by
            // DrawFrameBorder.
            m_gridControl.Size = new Size(iWidth - 2, iHeight - autoAdjustWidth);

            // True when, after the resize, the cursor row is the one just below the last fully
            // visible row.
            bool reArrangeView = (m_gridControl.Row == m_gridControl.BottomRow + 1);
            if (reArrangeView)
            {
                // When the cursor is on the grid's final row, scrolling down one row brings it
                // back into view.
                if (m_gridControl.Row == m_gridControl.Rows.Count - 1)
                {
                    m_gridControl.TopRow = m_gridControl.TopRow + 1;
                }
                else if (topRow > m_gridControl.BottomRow && topRow != m_gridControl.BottomRow)
                {
                    m_gridControl.TopRow = m_gridControl.TopRow + (topRow - m_gridControl.BottomRow);
                }
            }
        }

        #endregion

        #region GetFixedRowHeight
        /// <summary>
        /// Grid의 고정 Row의 높이를 Return합니다.
        /// </summary>
        /// <returns></returns>
        private int GetFixedRowHeight()
        {
            int rtnHeight = 0;

            // Returns 0 until both the host and the grid have window handles, so auto-sizing done
            // before that treats the fixed rows as having no height.
            if (this.IsHandleCreated && this.m_gridControl != null && this.m_gridControl.IsHandleCreated)
            {
                // Only fixed rows are summed; frozen rows are not, and hidden fixed rows add
                // nothing.
                for (int i = 0; i < m_gridControl.Rows.Fixed; i++)
                {
                    if (m_gridControl.Rows[i].Visible)
                    {
                        rtnHeight += m_gridControl.Rows[i].HeightDisplay;
                    }
                }
            }
            return rtnHeight;
        }

        #endregion

        #region GetViewValidRowCount
        /// <summary>
        /// 주어진 높이에 표시할 수 있는 기본 높이 행의 개수를 반환합니다.
        /// </summary>
        /// <param name="height"></param>
        /// <returns></returns>
        private int GetViewValidRowCount(int height)
        {
            // Counts how many whole default-height rows fit, which is height divided by
            // DefaultRowHeight and rounded down. For example, 248 with rows of 20 gives 12, and
            // any height below one row, including a negative one, gives 0.
            int count = 0;
            int sumHeight = 0;

            //높이가 행 하나 사이즈가 되지 않을 때까지 검새 합니다.
            while (true)
            {
                //높이가 행 하나 사이즈가 되지 않을 때까지 검새 합니다.
                if ((height - sumHeight) < m_gridControl.DefaultRowHeight) { break;}
                count++;
                sumHeight += m_gridControl.DefaultRowHeight;
            }

            return count;
        }

        #endregion

        #region UpdateFooterControl

        /// <summary>
        /// 소계/합계 컨트롤의 영역을 갱신합니다.
        /// </summary>
        private void UpdateFooterControl()
        {
            // Does nothing when the footer is off or missing, or when totals are placed above the
            // data.
            if (ShowFooter == false || null == m_footerControl) { return; }
            if( m_gridControl.TotalPostion == SubtotalPositionEnum.AboveData ) { return; }

            int x = 0;
            // The footer's top is the grid's bottom edge, which AdjustmentGridSize has just set,
            // so the grid must be sized first.
            int y = this.m_gridControl.Bottom;

            // One pixel narrower than the client area, so the footer stays inside the right frame
            // line.
            int w = this.ClientRectangle.Width - 1;
            int h = this.m_footerControl.GetHeight();

            this.m_rectFooter = new Rectangle(x, y, w, h);
            // The control is placed one pixel higher than m_rectFooter, so it overlaps the grid's
            // last pixel line, while m_rectFooter keeps the unshifted top.
            this.m_footerControl.Location = new Point(x, y - 1);
            this.m_footerControl.Size = new Size(w, h);
            // On this path showFooter is true, so this makes the footer visible.
            this.m_footerControl.Visible = showFooter;
        }
        #endregion

        #region GetScrollInfoBar

        /// <summary>
        /// 스크롤바의 종류를 알아내는 메서드
        /// </summary>
        /// <param name="sb">체크할 스크롤바</param>
        /// <returns>수직일 경우 1, 수평일 경우 0</returns>
        private int GetScrollInfoBar(ScrollBars sb)
        {
            // Any value other than Horizontal, including Both and None, maps to 1.
            return ScrollBars.Horizontal == sb ? 0 : 1;
        }

        #endregion

        #region OnVScroll

        protected override void OnVScroll(object sender, ScrollEventArgs se)
        {
            //tips가 보일경우 감춘다.
            if (m_gridControl.host != null)
            {
                // A showing popup is hidden before the cells move under it.
                if (m_gridControl.host.Showing) m_gridControl.host.HidePopup();
            }

            // 수직 스크롤바의 값이 변경될 때 이 이벤트가 발생합니다.
            m_gridControl.ScrollPosition = new Point(m_gridControl.ScrollPosition.X, se.NewValue * -1);
            m_gridControl.Invalidate();
            base.OnVScroll(sender, se);
        }
        #endregion

        #region OnHScroll
        protected override void OnHScroll(object sender, System.Windows.Forms.ScrollEventArgs se)
        {
            // Unlike OnVScroll, the base handler runs first and the grid is not explicitly
            // invalidated.
            base.OnHScroll(sender, se);

            //tips가 보일경우 감춘다.
            if (m_gridControl.host != null)
            {
                if (m_gridControl.host.Showing) m_gridControl.host.HidePopup();
            }
            // 수평 스크롤바의 값이 변경될 때 이 이벤트가 발생합니다.
            m_gridControl.ScrollPosition = new Point(se.NewValue * -1, m_gridControl.ScrollPosition.Y);
        }
        #endregion

        #region UpdateHScrollBar

        /// <summary>
        /// 가로 스크롤바의 정보를 갱신합니다.
        /// </summary>
        internal void UpdateHScrollBar()
        {
            //자동으로 스크롤바 사용 여부 설정부분
            bool visibleHScroll = VisibleHorizontalScrollBar();
            // The range and steps are updated only while a bar is needed; when it is not, the old
            // values stay.
            if (visibleHScroll)
            {
                // The minimum of 1 keeps the SmallChange division below from dividing by zero when
                // every column is fixed or frozen.
                int colCount = Math.Max(1, m_gridControl.Cols.Count - m_gridControl.Cols.Fixed - m_gridControl.Cols.Frozen);
                int colWidth = GetScrollAreaWidth();

                HScrollBar.Minimum = 0; // 스크롤바의 범위 설정 시작
                HScrollBar.Maximum = colWidth; // 스크롤바의 범위 설정 끝
                // 스크롤바 한 칸 이동 폭 설정
                HScrollBar.SmallChange = colWidth / colCount;
                // One page is the grid's visible scrollable width; with a WinForms scroll bar the
                // largest reachable Value is Maximum minus LargeChange plus 1.
                HScrollBar.LargeChange = m_gridControl.ScrollableRectangle.Width;
                // The grid's horizontal scroll position is zero or negative, so it is negated to
                // get the bar value.
                HScrollBar.Value = m_gridControl.ScrollPosition.X * -1;
            }
            // When _hScrollVisiable is false, HScroll keeps whatever value it already had instead
            // of following the content width.
            if(_hScrollVisiable) HScroll = visibleHScroll;
        }
        #endregion

        #region UpdateVScrollBar

        /// <summary>
        /// 세로 스크롤바의 정보를 갱신합니다.
        /// </summary>
        internal void UpdateVScrollBar()
        {
            //자동으로 스크롤바 사용 여부 설정부분
            bool visibleVScroll = VisibleVerticalScrollBar();
            if (visibleVScroll)
            {
                // Same guard as the column count in UpdateHScrollBar, applied to non-fixed,
                // non-frozen rows.
                int rowCount = System.Math.Max(1,m_gridControl.Rows.Count - m_gridControl.Rows.Fixed - m_gridControl.Rows.Frozen);
                int rowHeight = GetScrollAreaHeight();

                VScrollBar.Minimum = 0; // 스크롤바의 범위 설정 시작
                VScrollBar.Maximum = rowHeight; // 스크롤바의 범위 설정 끝
                // 스크롤바 한 칸 이동 폭 설정
                VScrollBar.SmallChange = rowHeight / rowCount;
                VScrollBar.LargeChange = m_gridControl.ScrollableRectangle.Height;
                // Mirrors the grid's negative vertical offset into the bar.
                VScrollBar.Value = m_gridControl.ScrollPosition.Y * -1;
            }
            // When _vScrollVisiable is false, VScroll is left unchanged.
            if (_vScrollVisiable) VScroll = visibleVScroll;
        }
        #endregion

        #region ResetScrollBars

        /// <summary>
        /// 스크롤 바를 원래의 위치로 되돌립니다.
        /// </summary>
        private void ResetScrollBars()
        {
            // Only the bar values are reset; the grid's ScrollPosition is not touched here.
            VScrollBar.Value = 0;
            HScrollBar.Value = 0;
        }
        #endregion

        #region UpdateScrollBars

        /// <summary>
        /// 스크롤바들의 상태를 갱신한다.
        /// </summary>
        public override void UpdateScrollBars()
        {
            // In the designer the bars are left alone.
            if (DesignMode) return;

            // The vertical bar is updated first, so VisibleVerticalScrollBar sees the HScroll
            // state from before UpdateHScrollBar runs on this call.
            UpdateVScrollBar();	
            UpdateHScrollBar();
        }
        #endregion

        #region GetScrollAreaHeight

        /// <summary>
        /// 스크롤 영역의 높이를 반환한다.
        /// </summary>
        /// <returns>스크롤 영역의 높이</returns>
        private int GetScrollAreaHeight()
        {
            int result = 0;
            // Adds the displayed heights of visible rows after the fixed and frozen ones; the
            // total becomes the vertical bar's Maximum.
            for (int i = m_gridControl.Rows.Fixed + m_gridControl.Rows.Frozen; i < m_gridControl.Rows.Count; i++)
            {
                if (m_gridControl.Rows[i].Visible) result += m_gridControl.Rows[i].HeightDisplay;
            }
            return result;
        }
        #endregion

        #region GetScrollAreaWidth

        /// <summary>
        /// 스크롤 영역의 너비를 반환한다.
        /// </summary>
        /// <returns>스크롤 영역의 너비</returns>
        private int GetScrollAreaWidth()
        {
            int result = 0;
            // Adds the displayed widths of visible columns after the fixed and frozen ones; the
            // total becomes the horizontal bar's Maximum.
            for (int i = m_gridControl.Cols.Fixed + m_gridControl.Cols.Frozen; i < m_gridControl.Cols.Count; i++)
            {
                if (m_gridControl.Cols[i].Visible) result += m_gridControl.Cols[i].WidthDisplay;
            }
            return result; 
        }
        #endregion

        #endregion

        #region 오버라이드 메소드
        #region Invalidate
        /// <summary>
        /// Grid의 내부 범위를 다시 그리는 메서드
        /// </summary>
        /// <param name="rg">그릴 범위의 셀 범위 값</param>
        public void Invalidate(CellRange rg)
        {
            // Repaints only the given cells of the inner grid; the host and the footer are not
            // invalidated.
            this.m_gridControl.Invalidate(rg);
        }

        /// <summary>
        /// Grid의 내부 범위를 다시 그리는 메서드
        /// </summary>
        /// <param name="row">그릴 범위의 행</param>
        /// <param name="col">그릴 범위의 열</param>
        public void Invalidate(int row, int col)
        {
            this.m_gridControl.Invalidate(row, col);                        
        }

        /// <summary>
        /// Grid의 내부 범위를 다시 그리는 메서드
        /// </summary>
        public new void Invalidate()
        {
            // Because this hides Control.Invalidate with new, callers holding a plain Control
            // reference reach only the base method. This one repaints the grid, then the footer
            // when shown, then the host.
            this.m_gridControl.Invalidate();
            if (showFooter)
            {
                if (this.SpFooter != null)
                {
                    this.SpFooter.Invalidate();
                }
            }
            base.Invalidate();
        }
        #endregion
        #endregion

        #region 이벤트 핸들러
        #region OnPaint

        /// <summary>
        /// Layout is done inside painting: each paint fills the client area white, runs the base
        /// handler, then resizes the grid and footer and draws the frame.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            using (Brush brg = new SolidBrush(Color.White))
            {
                e.Graphics.FillRectangle(brg, this.ClientRectangle);
            }
            
            base.OnPaint(e);
            try
            {
                if (DesignMode == false)
                {
                    // Sizing must come before UpdateFooterControl, which positions the footer from
                    // the grid's Bottom.
                    AdjustmentGridSize();

                    if (showFooter == true)
                    {
                        UpdateFooterControl();
                    }

                    DrawFrameBorder(e);
                }
            }
            catch (Exception ex) 
            { 
                // Exceptions raised by layout or frame drawing are traced and not rethrown, so
                // painting goes on.
                TraceUtil.TraceExceptionCatched(ex); 
            }
        }
        #endregion
        #endregion

        #region DrawFrameBorder

      
        /// <summary>
        /// 테두리를 그린다
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        private void DrawFrameBorder(PaintEventArgs e)
        {
            // Shrinking by one pixel keeps the right and bottom lines inside the client area. The
            // top and left lines are always drawn; the bottom line is drawn only without a
            // horizontal bar, and the right line only without a vertical bar.
            Graphics g = e.Graphics;
            Rectangle r = this.ClientRectangle;
            r.Width -= 1;
            r.Height -= 1;

            // Uses the grid's normal-style border color, so the frame matches the cell borders.
            using (Pen pen = new Pen(m_gridControl.Styles.Normal.Border.Color))
            {
                g.DrawLine(pen, new Point(r.X, r.Y), new Point(r.X + r.Width, r.Y));
                g.DrawLine(pen, new Point(r.X, r.Y), new Point(r.X, r.Y + r.Height));

                if (!HScroll) g.DrawLine(pen, new Point(r.X, r.Y + r.Height), new Point(r.X + r.Width, r.Y + r.Height));
                if (!VScroll) g.DrawLine(pen, new Point(r.X + r.Width, r.Y), new Point(r.X + r.Width, r.Y + r.Height));
            }
        }
        #endregion

        #region OnPaintBackground

        /// <summary>
        /// 배경을 그린다
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }
        #endregion

        #region 사용자 이벤트
        #region GetRowHidden
        /// <summary>
        /// 특정 행의 표시 여부를 반환합니다.
        /// </summary>
        /// <param name="rowIndex">행 인덱스 값</param>
        /// <returns></returns>
        internal bool GetRowHidden(int rowIndex)
        {
            // Returns the row's Visible flag, so true means the row is shown.
            return this.m_gridControl.Rows[rowIndex].Visible;
        }
        #endregion

        #region GetColHidden
        /// <summary>
        /// 특정 컬럼의 숨김/표시 여부
        /// </summary>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        internal bool GetColHidden(int colIndex)
        {
            return this.m_gridControl.Cols[colIndex].Visible;
        }
        #endregion

        #region GetColWidth
        /// <summary>
        /// 특정 컬럼의 너비 가져옵니다.
        /// </summary>
        /// <param name="colIndex">컬럼의 인덱스</param>
        /// <returns>컬럼의 너비</returns>
        internal int GetColWidth(int colIndex)
        {
            // GetColHidden returns Visible, so it is negated: hidden columns report 0 and visible
            // columns report their width.
            if (!GetColHidden(colIndex)) return 0;
            else return this.m_gridControl.Cols[colIndex].Width;
        }
        #endregion
        #endregion

        #region SpToolTip
        /// <summary>
        /// 셀 툴팁을 가져오거나 설정합니다.
        /// </summary>
        internal SpSuperToolTip CellToolTip
        {
            get
            {
                // Created on first read through the virtual CreateCellToolTip, then reused.
                if (m_tooltip == null) m_tooltip = CreateCellToolTip();
                return m_tooltip;
            }
            set
            {
                // Assigning a different instance disposes the previous one; assigning null
                // disposes it and clears the field, and assigning the same instance does nothing.
                if (m_tooltip != value)
                {
                    if (m_tooltip != null) m_tooltip.Dispose();
                    m_tooltip = value;
                }
            }
        }

        private void cellToolTip1_Disposed(object sender, EventArgs e)
        {
            // The handler detaches itself and clears the field, so the next CellToolTip read
            // builds a new tooltip.
            m_tooltip.Disposed -= new EventHandler(cellToolTip1_Disposed);
            m_tooltip = null;
        }
        #endregion

        #region Tooltip

        internal void OnCellTipsMouseMove(System.Windows.Forms.MouseEventArgs e)
        {


        }
        #endregion

        #region GetTooltipInfo

        /// <summary>
        /// 툴팁 도구 정보
        /// </summary>
        /// <returns>툴팁 도구 정보</returns>
        private SpToolTipInfo GetTooltipInfo()
        {
            // Created once on first use and reused after that.
            if (m_tooltipInfo == null) m_tooltipInfo = new SpToolTipInfo();
            return m_tooltipInfo;
        }
        #endregion

        #region CreateCellToolTip

        protected virtual SpSuperToolTip CreateCellToolTip()
        {
            // Virtual so a derived grid can supply its own tooltip; the CellToolTip getter calls
            // it on first read.
            SpSuperToolTip c = new SpSuperToolTip(this);
            c.InitialDelay = 500;
            return c;
        }
        #endregion

        #region LoadColumnStyles/SaveColumnStyles

        /// <summary>
        /// Runs only for the SPlus product with an SPlus business that has a non-empty BusinessID.
        /// It reads StartupPath\flexstyles\&lt;BusinessID&gt;.xml and applies stored widths to
        /// columns that exist by name.
        /// </summary>
        private void LoadColumnStyles()
        {
            if (m_gridControl.ProductType == SpProductTypeEnum.SPlus)
            {
                IWorkspaceContext context = null;
                context = m_gridControl.GetWorkSpaceContext();

                if (context != null && context.Business != null &&
                    !string.IsNullOrEmpty(context.Business.BusinessID) && context.Business.BusinessType == Melralia.Interface.Business.BusinessTypeEnum.SPlus)
                {
                    string filePath = Application.StartupPath + "\\flexstyles";
                    string fileName = context.Business.BusinessID + ".xml";

                    if (File.Exists(filePath + "\\" + fileName))
                    {
                        FileStream FS = File.OpenRead(filePath + "\\" + fileName);
                        XmlTextReader XR = new XmlTextReader(FS);
                        // DTD processing is prohibited, so the file cannot pull in a DTD while
                        // loading.
                        XR.DtdProcessing = DtdProcessing.Prohibit;
                        XmlDocument XD = new XmlDocument();
                        XD.Load(XR);
                        FS.Close();

                        if (XD != null)
                        {
                            string pNodeName = string.Empty;
                            if (this.Parent != null) { pNodeName = this.Parent.Name; }
                            // The key is the container ID, or the BusinessID when there is no
                            // container, followed by the parent's name and this control's name.
                            // For example, container MAIN, parent panel1 and grid grid1 give
                            // MAINpanel1grid1.
                            string node = pNodeName + this.Name;

                            if (context.Container != null)
                            {
                                node = context.Container.ID + node;
                            }
                            else
                            {
                                node = context.Business.BusinessID + node;
                            }

                            // '/' is the XPath step separator, so removing it keeps the key a
                            // single element name in the path below.
                            node = node.Replace("/", "");

                            
                            XmlNode colNode = XD.SelectSingleNode("FlexGrid/Style/" + node);
                            int width = 0;

                            if (colNode != null)
                            {
                                foreach (XmlNode tmpNode in colNode.ChildNodes)
                                {
                                    // Children without a Name, or naming a column this grid does
                                    // not have, are skipped. The Visible attribute written by
                                    // AppendColumnStyles is not read here; only widths are
                                    // restored.
                                    if (tmpNode.Attributes["Name"] != null && tmpNode.Attributes["Name"].Value != null)
                                    {
                                        if (Cols.Contains(tmpNode.Attributes["Name"].Value))
                                        {
                                            if (tmpNode.Attributes["Width"] != null && tmpNode.Attributes["Width"].Value != null)
                                            {
                                                // A Width that does not parse as an integer leaves
                                                // the column unchanged.
                                                if (int.TryParse(tmpNode.Attributes["Width"].Value, out width))
                                                {
                                                    this.Cols[tmpNode.Attributes["Name"].Value].Width = width;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Uses the same conditions, file and key as LoadColumnStyles, so a saved entry is found
        /// again on load. Each save replaces this grid's entry and keeps the entries of other grids
        /// in the same file.
        /// </summary>
        private void SaveColumnStyles()
        {
            if (m_gridControl.ProductType == SpProductTypeEnum.SPlus)
            {
                IWorkspaceContext context = null;
                context = m_gridControl.GetWorkSpaceContext();

                if (context != null && context.Business != null
                    && string.IsNullOrEmpty(context.Business.BusinessID) == false
                    && context.Business.BusinessType == Melralia.Interface.Business.BusinessTypeEnum.SPlus)
                {
                    string filePath = Application.StartupPath + "\\flexstyles";
                    string fileName = context.Business.BusinessID + ".xml";
                    string pNodeName = string.Empty;

                    if (this.Parent != null) { pNodeName = this.Parent.Name; }
                    string node = pNodeName + this.Name;

                    if (context.Container != null) { node = context.Container.ID + node; }
                    else { node = context.Business.BusinessID + node; }

                    node = node.Replace("/", "");

                    // The flexstyles folder is created on first save.
                    if (!Directory.Exists(filePath)) { Directory.CreateDirectory(filePath);}

                    XmlNode pN = null;
                    XmlNode cN = null;

                    if (!File.Exists(filePath + "\\" + fileName))
                    {
                        // With no file yet, a new document FlexGrid/Style/<key> is built and
                        // filled from the current columns.
                        XmlDocument XD = new XmlDocument();
                        pN = XD.CreateNode(XmlNodeType.Element, "FlexGrid", "");
                        XD.AppendChild(pN);

                        cN = XD.CreateNode(XmlNodeType.Element, "Style", "");
                        pN.AppendChild(cN);
                        pN = cN;

                        cN = XD.CreateNode(XmlNodeType.Element, node, "");
                        pN.AppendChild(cN);
                        AppendColumnStyles(XD, cN);
                        XD.Save(filePath + "\\" + fileName);
                    }
                    else
                    {
                        FileStream FS = File.OpenRead(filePath + "\\" + fileName);
                        XmlTextReader XR = new XmlTextReader(FS);
                        XR.DtdProcessing = DtdProcessing.Prohibit;
                        
                        XmlDocument XD = new XmlDocument();
                        XD.Load(XR);
                        FS.Close();

                        if (XD != null)
                        {
                            // Any existing entry for this key is removed first, so the file never
                            // holds two nodes for one grid.
                            cN = XD.SelectSingleNode("FlexGrid/Style/" + node);
                            if (cN != null)
                            {
                                pN = cN.ParentNode;
                                pN.RemoveChild(cN);
                            }

                            // Restores a missing Style element, and the FlexGrid root if needed,
                            // before the new entry is appended.
                            pN = XD.SelectSingleNode("FlexGrid/Style");
                            if (pN == null)
                            {
                                pN = XD.SelectSingleNode("FlexGrid");
                                if (pN == null)
                                {
                                    pN = XD.CreateNode(XmlNodeType.Element, "FlexGrid", "");
                                    XD.AppendChild(pN);
                                }
                                cN = XD.CreateNode(XmlNodeType.Element, "Style", "");
                                pN.AppendChild(cN);
                                pN = cN;
                            }
                            cN = XD.CreateNode(XmlNodeType.Element, node, "");
                            pN.AppendChild(cN);
                            AppendColumnStyles(XD, cN);
                            XD.Save(filePath + "\\" + fileName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one Column element per column, except the one named NO_AUTOCREATE_COLUMN, with
        /// Name, Width and Visible. Width is the column's set Width, not its displayed width, and
        /// Visible is written as the text of bool.ToString.
        /// </summary>
        private void AppendColumnStyles(XmlDocument xDoc, XmlNode pNode)
        {
            XmlNode cN = null;
            XmlAttribute xA = null;

            foreach (SpGridColumn col in this.Cols)
            {
                if (col.Name != "NO_AUTOCREATE_COLUMN")
                {
                    cN = xDoc.CreateNode(XmlNodeType.Element, "Column", "");
                    xA = xDoc.CreateAttribute("Name");
                    xA.Value = col.Name;
                    cN.Attributes.Append(xA);
                    xA = xDoc.CreateAttribute("Width");
                    xA.Value = col.Width.ToString();
                    cN.Attributes.Append(xA);
                    xA = xDoc.CreateAttribute("Visible");
                    xA.Value = col.Visible.ToString();
                    cN.Attributes.Append(xA);
                    pNode.AppendChild(cN);
                }
            }
        }

        #endregion

        #region HScrollVisiable
        [Browsable(false)]
        [Description("수평 스크롤바를 숨깁니다.")]
        public bool HScrollVisiable
        {
            // Stored only; UpdateHScrollBar reads it to decide whether it may set HScroll from the
            // content width.
            get { return _hScrollVisiable; }
            set { _hScrollVisiable = value; }
        }
        #endregion
        #region VScrollVisiable
        [Description("수직 스크롤바를 숨깁니다.")]
        [Browsable(false)]
        public bool VScrollVisiable
        {
            // Stored only; UpdateVScrollBar reads it to decide whether it may set VScroll from the
            // content height.
            get { return _vScrollVisiable; }
            set { _vScrollVisiable = value; }
        }
        #endregion





        #region OnVerticalScroll

        protected override void OnVerticalScroll(ScrollEventArgs e)
        {
            base.OnVerticalScroll(e);
        }
        #endregion

        #region EsCscapeRequireInput

        /// <summary>
        /// 필수입력시 입력값이 없는 상태에서 ESC키를 누른 경우 미리 설정된 키 값으로 복원해 줍니다.
        /// </summary>  
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool EsCscapeRequireInput
        {
            // Forwards to the inner grid; the host keeps no copy of its own.
            get { return this.m_gridControl.EsCapeRequireInput; }
            set { this.m_gridControl.EsCapeRequireInput = value; }
        }
        #endregion

        #region HitTest

        public HitTestInfo HitTest()
        {
            // Each overload forwards to the inner grid, and the coordinates are passed through
            // without translation from host to grid space.
            return m_gridControl.HitTest();
        }

        public HitTestInfo HitTest(int x, int y)
        {
            return m_gridControl.HitTest(x, y);
        }

        public HitTestInfo HitTest(Point pt)
        {
            return m_gridControl.HitTest(pt);
        }

        #endregion

        #region GuideKey
        /// <summary>
        /// GuideKey에 대한 속성
        /// </summary>
        [Category("_Melralia"), Description("GuideKey를 설정 합니다.")]
        public object GuideKey
        {
            // Stored only; no code here reads it.
            get { return _guideKey; }
            set { _guideKey = value; }
        }
        #endregion

        #region Theme
        /// <summary>
        /// Theme에 대한 속성
        /// </summary>
        [Category("_Melralia"), DefaultValue(SpTheme.Default)]
        public SpTheme Theme
        {
            get { return m_Theme; }
            set
            {
                m_Theme = value;
                // MRI switches the grid theme, makes the host border transparent, draws only
                // vertical cell borders and passes the theme on to the footer.
                if (m_Theme == SpTheme.MRI)
                {
                    m_gridControl.Theme = SpGridThemeEnum.MRI;
                    this.SetBorderColor(Color.Transparent);
                    this.m_gridControl.Styles.Normal.Border.Direction = BorderDirEnum.Vertical;
                    SpFooter.Theme = value;
                }
                else
                {
                    // Any other value only switches the grid theme; the border color, the border
                    // direction and the footer theme keep whatever values they had.
                    m_gridControl.Theme = SpGridThemeEnum.SPlus;
                }
            }
        }

        public enum SpTheme
        {
            Default = 0,
            MRI = 1,
        } 
        #endregion

        #region 전체 선택 이미지

        /// <summary>
        /// 전체 선택 이미지.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image CheckAllImage
        {
            // Both check-all images are stored on the inner grid, and the host only forwards them.
            get { return this.m_gridControl.CheckAllImage; }
            set { this.m_gridControl.CheckAllImage = value; }
        }
        #endregion

        #region 전체 선택 해제 이미지

        /// <summary>
        /// 전체 선택 해제 이미지.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image UncheckAllImage
        {
            get { return this.m_gridControl.UncheckAllImage; }
            set { this.m_gridControl.UncheckAllImage = value; }
        }
        #endregion

        private void WriteLog(string eventName, string argsName, object argsValue)
        {
          
        }
    }

    public class SpExceptionManager
    {
        /// <summary>
        /// All state below is per thread. The written initial values false, 0 and null equal the
        /// defaults, so every thread starts in the same state.
        /// </summary>
        [ThreadStatic]
        private static bool passThroughExceptions = false;

        [ThreadStatic]
        private static int suspendCatchExceptions = 0;

        /// <summary>
        /// Because the handler list is per thread, a handler added on one thread is raised only by
        /// RaiseExceptionCatched calls on that same thread.
        /// </summary>
        [ThreadStatic]
        private static EventHandlerList _ehl = null;
        /// <summary>
        /// The lookup key is shared by all threads, while each thread has its own list.
        /// </summary>
        private static object onExceptionCatchedKey = new object();

        private static EventHandlerList ehl
        {
            get
            {
                // Each thread builds its own list the first time it is used.
                if (_ehl == null) _ehl = new EventHandlerList();
                return _ehl;
            }
        }

        public static event SpExceptionCatchedEventHandler ExceptionCatched
        {
            add { ehl.AddHandler(onExceptionCatchedKey, value); }
            remove { ehl.RemoveHandler(onExceptionCatchedKey, value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public static bool PassThroughExceptions
        {
            get { return passThroughExceptions; }
            set { passThroughExceptions = value; }
        }

        public static void SuspendCatchExceptions()
        {
            // Calls nest. For example, two suspends and one resume leave the count at 1, so
            // ShouldCatchExceptions still returns false.
            suspendCatchExceptions++;
        }

        public static void ResumeCatchExceptions()
        {
            // Extra resumes never drive the count below zero.
            if (suspendCatchExceptions > 0) suspendCatchExceptions--;
        }

        public static bool ShouldCatchExceptions()
        {
            // Catching applies only when no suspension is active and pass-through is off.
            return suspendCatchExceptions == 0 && passThroughExceptions == false;
        }

        public static bool RaiseExceptionCatched(object sender, SpExceptionCatchedEventArgs e)
        {
            // Handlers run whether or not catching is suspended; the return value then tells the
            // caller whether to swallow the exception.
            SpExceptionCatchedEventHandler handler = (SpExceptionCatchedEventHandler)ehl[onExceptionCatchedKey];

            if (handler != null) handler(sender, e);

            return ShouldCatchExceptions();
        }

        public static bool RaiseExceptionCatched(object sender, System.Exception ex)
        {
            // Wraps the exception in event arguments and uses the overload above.
            return RaiseExceptionCatched(sender, new SpExceptionCatchedEventArgs(ex));
        }
    }

    #region ToolTip

    /// <summary>
    /// SpActivateToolTipEventArgs
    /// </summary>
    public sealed class SpActivateToolTipEventArgs : SpMelraliaCancelEventArgs
    {
        /// <summary>
        /// Unconditional starts false in both constructors; the parameterless one leaves Row and
        /// Col at 0 and Text null.
        /// </summary>
        private bool _unconditional = false;
        private int rowIndex;
        private int colIndex;
        private string text;
        #region 생성자
        /// <summary>
        /// Carries the cell position and the text for the tooltip about to open.
        /// </summary>
        public SpActivateToolTipEventArgs(int rowIndex, int colIndex, string text)
        {
            this._unconditional = false;
            this.rowIndex = rowIndex;
            this.colIndex = colIndex;
            this.text = text;
        }

        public SpActivateToolTipEventArgs()
        {
            _unconditional = false;
        }
        #endregion

        #region Row
        public int Row
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }
        #endregion

        #region Col
        public int Col
        {
            get { return colIndex; }
            set { colIndex = value; }
        }
        #endregion

        #region Text
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        #endregion

        #region 무조건 여부

        /// <summary>
        /// 무조건 여부
        /// </summary>
        /// <value><c>true</c> if unconditional; otherwise, <c>false</c>.</value>
        public bool Unconditional
        {
            // Stored only; no code here reads it.
            get { return _unconditional; }
            set { _unconditional = value; }
        }
        #endregion
    }
    #endregion
}
