// Stands in for the vendor's C1FlexGrid grid control: layout, scrolling, selection, hit testing and plain painting.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGridBase
    {
        int[] _rowPos, _colPos;   // content offsets (before scrolling) of each row/column, one extra at the end
        bool _layoutDirty = true;

        bool _painting;

        internal void LayoutChanged()
        {
            _layoutDirty = true;
            // a change made while painting (by an owner-draw handler) is picked up by the next paint
            if (_init == 0 && _redraw && IsHandleCreated && !_painting) { UpdateScrollBars(); Invalidate(); }
        }

        void EnsureLayout()
        {
            if (!_layoutDirty && _rowPos != null && _rowPos.Length == _rows.Count + 1 && _colPos.Length == _cols.Count + 1) return;
            _rowPos = new int[_rows.Count + 1];
            for (int i = 0; i < _rows.Count; i++) _rowPos[i + 1] = _rowPos[i] + _rows[i].HeightDisplay;
            _colPos = new int[_cols.Count + 1];
            for (int i = 0; i < _cols.Count; i++) _colPos[i + 1] = _colPos[i] + _cols[i].WidthDisplay;
            _layoutDirty = false;
        }

        int FixedRows { get { return Math.Min(_rows.Fixed + _rows.Frozen, _rows.Count); } }
        int FixedCols { get { return Math.Min(_cols.Fixed + _cols.Frozen, _cols.Count); } }

        protected override Size FixedSize { get { EnsureLayout(); return new Size(_colPos[FixedCols], _rowPos[FixedRows]); } }
        protected override Size ScrollableSize { get { EnsureLayout(); return new Size(_colPos[_cols.Count] - _colPos[FixedCols], _rowPos[_rows.Count] - _rowPos[FixedRows]); } }

        internal int RowTop(int row)
        {
            EnsureLayout();
            return row < FixedRows ? _rowPos[row] : _rowPos[row] + ScrollPosition.Y;
        }
        internal int ColLeft(int col)
        {
            EnsureLayout();
            return col < FixedCols ? _colPos[col] : _colPos[col] + ScrollPosition.X;
        }

        public int TopRow
        {
            get
            {
                EnsureLayout();
                int y = _rowPos[FixedRows] - ScrollPosition.Y;
                for (int r = FixedRows; r < _rows.Count; r++) if (_rowPos[r + 1] > y && _rows[r].Visible) return r;
                return _rows.Count > FixedRows ? FixedRows : -1;
            }
            set { if (value >= FixedRows && value < _rows.Count) { EnsureLayout(); ScrollPosition = new Point(ScrollPosition.X, -(_rowPos[value] - _rowPos[FixedRows])); } }
        }
        public int BottomRow
        {
            get
            {
                Rectangle v = ScrollableRectangle;
                int last = TopRow;
                for (int r = Math.Max(TopRow, 0); r < _rows.Count; r++) { if (RowTop(r) >= v.Bottom) break; if (_rows[r].Visible) last = r; }
                return last;
            }
        }
        public int LeftCol
        {
            get
            {
                EnsureLayout();
                int x = _colPos[FixedCols] - ScrollPosition.X;
                for (int c = FixedCols; c < _cols.Count; c++) if (_colPos[c + 1] > x && _cols[c].Visible) return c;
                return _cols.Count > FixedCols ? FixedCols : -1;
            }
            set { if (value >= FixedCols && value < _cols.Count) { EnsureLayout(); ScrollPosition = new Point(-(_colPos[value] - _colPos[FixedCols]), ScrollPosition.Y); } }
        }
        public int RightCol
        {
            get
            {
                Rectangle v = ScrollableRectangle;
                int last = LeftCol;
                for (int c = Math.Max(LeftCol, 0); c < _cols.Count; c++) { if (ColLeft(c) >= v.Right) break; if (_cols[c].Visible) last = c; }
                return last;
            }
        }

        CellRange VisibleRange { get { return new CellRange(this, TopRow, LeftCol, BottomRow, RightCol); } }

        internal override bool BeforeScrollTo(Point p)
        {
            RangeEventArgs e = new RangeEventArgs(VisibleRange, VisibleRange);
            OnBeforeScroll(e);
            return !e.Cancel;
        }

        protected override void OnScroll(ScrollBars sb)
        {
            PlaceEditor();
            OnAfterScroll(new RangeEventArgs(VisibleRange, VisibleRange));
        }

        public Rectangle GetCellRect(int row, int col) { return GetCellRect(row, col, true); }
        public Rectangle GetCellRect(int row, int col, bool show)
        {
            if (row < 0 || col < 0 || row >= _rows.Count || col >= _cols.Count) return Rectangle.Empty;
            if (show) ShowCell(row, col);
            return new Rectangle(ColLeft(col), RowTop(row), _cols[col].WidthDisplay, _rows[row].HeightDisplay);
        }
        public Rectangle GetCellRectDisplay(int row, int col) { return GetCellRectDisplay(row, col, true, false); }
        public Rectangle GetCellRectDisplay(int row, int col, bool clip, bool show)
        {
            if (row < 0 || col < 0 || row >= _rows.Count || col >= _cols.Count) return Rectangle.Empty;
            if (show) ShowCell(row, col);
            CellRange m = GetMergedRange(row, col);
            Rectangle a = GetCellRect(m.TopRow, m.LeftCol, false), b = GetCellRect(m.BottomRow, m.RightCol, false);
            Rectangle r = Rectangle.Union(a, b);
            if (clip) r.Intersect(ClientRectangle);
            return r;
        }

        public virtual void ShowCell(int row, int col)
        {
            if (row < 0 || row >= _rows.Count || col < 0 || col >= _cols.Count) return;
            EnsureLayout();
            Rectangle v = ScrollableRectangle;
            Point p = ScrollPosition;
            if (row >= FixedRows)
            {
                int top = _rowPos[row] + p.Y, bottom = _rowPos[row + 1] + p.Y;
                if (top < v.Top) p.Y += v.Top - top;
                else if (bottom > v.Bottom) p.Y -= Math.Min(bottom - v.Bottom, top - v.Top);
            }
            if (col >= FixedCols)
            {
                int left = _colPos[col] + p.X, right = _colPos[col + 1] + p.X;
                if (left < v.Left) p.X += v.Left - left;
                else if (right > v.Right) p.X -= Math.Min(right - v.Right, left - v.Left);
            }
            ScrollPosition = p;
        }

        #region hit testing
        public HitTestInfo HitTest() { return HitTest(PointToClient(Control.MousePosition)); }
        public HitTestInfo HitTest(int x, int y) { return HitTest(new Point(x, y)); }
        public HitTestInfo HitTest(Point pt)
        {
            EnsureLayout();
            int row = -1, col = -1;
            for (int r = 0; r < _rows.Count; r++)
            {
                if (!_rows[r].Visible) continue;
                if (r >= FixedRows && RowTop(r) + _rows[r].HeightDisplay <= _rowPos[FixedRows]) continue;
                int t = RowTop(r);
                if (pt.Y >= t && pt.Y < t + _rows[r].HeightDisplay) { row = r; break; }
            }
            for (int c = 0; c < _cols.Count; c++)
            {
                if (!_cols[c].Visible) continue;
                if (c >= FixedCols && ColLeft(c) + _cols[c].WidthDisplay <= _colPos[FixedCols]) continue;
                int l = ColLeft(c);
                if (pt.X >= l && pt.X < l + _cols[c].WidthDisplay) { col = c; break; }
            }
            HitTestTypeEnum type = HitTestTypeEnum.None;
            if (row >= 0 && col >= 0)
            {
                if (row < _rows.Fixed && col >= _cols.Fixed)
                    type = (AllowResizing == AllowResizingEnum.Columns || AllowResizing == AllowResizingEnum.Both) && Math.Abs(pt.X - (ColLeft(col) + _cols[col].WidthDisplay)) <= 2 ? HitTestTypeEnum.ColumnResize : HitTestTypeEnum.ColumnHeader;
                else if (col < _cols.Fixed && row >= _rows.Fixed) type = HitTestTypeEnum.RowHeader;
                else if (row < _rows.Fixed) type = HitTestTypeEnum.ColumnHeader;
                else
                {
                    type = HitTestTypeEnum.Cell;
                    if (GetCellCheck(row, col) != CheckEnum.None && CheckRect(GetCellRectDisplay(row, col, false, false), GetCellStyleDisplay(row, col)).Contains(pt)) type = HitTestTypeEnum.Checkbox;
                }
            }
            return new HitTestInfo(row, col, type, pt);
        }
        #endregion

        #region selection
        public void Select(int row, int col) { Select(row, col, row, col, true); }
        public void Select(int row, int col, bool show) { Select(row, col, row, col, show); }
        public void Select(CellRange rg) { Select(rg.r1, rg.c1, rg.r2, rg.c2, true); }
        public void Select(CellRange rg, bool show) { Select(rg.r1, rg.c1, rg.r2, rg.c2, show); }
        public void Select(int row, int col, int rowSel, int colSel) { Select(row, col, rowSel, colSel, true); }
        public void Select(int row, int col, int rowSel, int colSel, bool show)
        {
            row = Clamp(row, _rows.Count); col = Clamp(col, _cols.Count);
            rowSel = Clamp(rowSel, _rows.Count); colSel = Clamp(colSel, _cols.Count);
            if (row == _row && col == _col && rowSel == _rowSel && colSel == _colSel) { if (show) ShowCell(row, col); return; }
            CellRange oldR = Selection, newR = new CellRange(this, row, col, rowSel, colSel);
            bool cursor = row != _row || col != _col;
            if (cursor && _editor != null && _editing && !FinishEditing(false)) return;
            RangeEventArgs e = new RangeEventArgs(oldR, newR);
            if (cursor) { OnBeforeRowColChange(e); if (e.Cancel) return; }
            OnBeforeSelChange(e); if (e.Cancel) return;
            if (cursor) OnLeaveCell(EventArgs.Empty);
            _row = row; _col = col; _rowSel = rowSel; _colSel = colSel;
            if (show) ShowCell(row, col);
            Invalidate();
            if (cursor) { OnEnterCell(EventArgs.Empty); OnAfterRowColChange(new RangeEventArgs(oldR, newR)); }
            OnAfterSelChange(new RangeEventArgs(oldR, newR));
            if (cursor) OnRowColChange(EventArgs.Empty);
            OnSelChange(EventArgs.Empty);
        }
        static int Clamp(int v, int count) { return v < -1 ? -1 : Math.Min(v, count - 1); }

        bool IsCellSelected(int row, int col)
        {
            if (_row < 0 || _col < 0) return false;
            bool rowMode = SelectionMode == SelectionModeEnum.Row || SelectionMode == SelectionModeEnum.RowRange || SelectionMode == SelectionModeEnum.ListBox;
            int r1 = Math.Min(_row, _rowSel), r2 = Math.Max(_row, _rowSel), c1 = Math.Min(_col, _colSel), c2 = Math.Max(_col, _colSel);
            if (rowMode) return row >= r1 && row <= r2 && col >= _cols.Fixed;
            return row >= r1 && row <= r2 && col >= c1 && col <= c2;
        }
        #endregion

        #region merging
        public CellRange GetMergedRange(int row, int col) { return GetMergedRange(row, col, true); }
        public virtual CellRange GetMergedRange(int row, int col, bool clip)
        {
            CellRange rg = new CellRange(this, row, col, row, col);
            if (row < 0 || col < 0 || row >= _rows.Count || col >= _cols.Count) return rg;
            int i = MergedRanges.IndexOf(row, col);
            if (i >= 0) { CellRange m = MergedRanges[i]; m.grid = this; return m; }
            if (AllowMerging == AllowMergingEnum.None || AllowMerging == AllowMergingEnum.Spill || AllowMerging == AllowMergingEnum.Nodes) return rg;
            bool fix = row < _rows.Fixed || col < _cols.Fixed;
            if (AllowMerging == AllowMergingEnum.FixedOnly && !fix) return rg;
            string text = GetDataDisplay(row, col);
            if (text.Length == 0) return rg;
            if (_cols[col].AllowMerging)
            {
                bool fixedRow = row < _rows.Fixed;
                int lo = fixedRow ? 0 : _rows.Fixed, hi = fixedRow ? _rows.Fixed - 1 : _rows.Count - 1;
                while (rg.r1 > lo && GetDataDisplay(rg.r1 - 1, col) == text) rg.r1--;
                while (rg.r2 < hi && GetDataDisplay(rg.r2 + 1, col) == text) rg.r2++;
            }
            if (_rows[row].AllowMerging && rg.IsSingleCell)
            {
                bool fixedCol = col < _cols.Fixed;
                int lo = fixedCol ? 0 : _cols.Fixed, hi = fixedCol ? _cols.Fixed - 1 : _cols.Count - 1;
                while (rg.c1 > lo && GetDataDisplay(row, rg.c1 - 1) == text) rg.c1--;
                while (rg.c2 < hi && GetDataDisplay(row, rg.c2 + 1) == text) rg.c2++;
            }
            return rg;
        }
        #endregion

        #region invalidation
        internal void InvalidateCell(int row, int col) { if (IsHandleCreated && _redraw) Invalidate(GetCellRectDisplay(row, col, true, false)); }
        public void Invalidate(int row, int col) { InvalidateCell(row, col); }
        public void Invalidate(int r1, int c1, int r2, int c2)
        {
            if (!IsHandleCreated) return;
            Rectangle a = GetCellRect(Math.Max(0, r1), Math.Max(0, c1), false), b = GetCellRect(Math.Min(r2, _rows.Count - 1), Math.Min(c2, _cols.Count - 1), false);
            Invalidate(Rectangle.Union(a, b));
        }
        public void Invalidate(CellRange rg) { Invalidate(rg.TopRow, rg.LeftCol, rg.BottomRow, rg.RightCol); }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!_redraw) return;
            _painting = true;
            try { PaintGrid(e); }
            finally { _painting = false; }
            base.OnPaint(e);
        }

        void PaintGrid(PaintEventArgs e)
        {
            EnsureLayout();
            Graphics g = e.Graphics;
            using (SolidBrush b = new SolidBrush(_styles.EmptyArea.BackColor)) g.FillRectangle(b, ClientRectangle);
            Rectangle client = ScrollableRectangle;
            Rectangle full = ClientRectangle;
            // scrollable rows first, then fixed/frozen rows over them
            Region saved = g.Clip;
            g.SetClip(new Rectangle(0, client.Top, client.Right, client.Height), System.Drawing.Drawing2D.CombineMode.Intersect);
            for (int r = FixedRows; r < _rows.Count; r++)
            {
                if (!_rows[r].Visible) continue;
                int top = RowTop(r);
                if (top >= client.Bottom) break;
                if (top + _rows[r].HeightDisplay <= client.Top) continue;
                DrawRow(e, r);
            }
            g.Clip = saved;
            for (int r = 0; r < FixedRows; r++) if (_rows[r].Visible) DrawRow(e, r);
        }

        protected virtual void DrawRow(PaintEventArgs e, int row)
        {
            Rectangle client = ScrollableRectangle;
            Graphics g = e.Graphics;
            Region saved = g.Clip;
            g.SetClip(new Rectangle(client.Left, 0, client.Width, ClientRectangle.Height), System.Drawing.Drawing2D.CombineMode.Intersect);
            for (int c = FixedCols; c < _cols.Count; c++)
            {
                if (!_cols[c].Visible) continue;
                int left = ColLeft(c);
                if (left >= client.Right) break;
                if (left + _cols[c].WidthDisplay <= client.Left) continue;
                DrawCell(e, row, c);
            }
            g.Clip = saved;
            for (int c = 0; c < FixedCols; c++) if (_cols[c].Visible) DrawCell(e, row, c);
        }

        /// <summary>Draws one cell (or the merged range it starts); returns the width drawn.</summary>
        protected virtual int DrawCell(PaintEventArgs e, int row, int col)
        {
            CellRange m = GetMergedRange(row, col);
            if (!m.IsSingleCell)
            {
                // a merged range is drawn once, from its first visible cell on this row/column
                int firstRow = m.TopRow, firstCol = m.LeftCol;
                if (firstRow < FixedRows == row < FixedRows) firstRow = Math.Max(firstRow, row < FixedRows ? 0 : TopRow);
                if (firstCol < FixedCols == col < FixedCols) firstCol = Math.Max(firstCol, col < FixedCols ? 0 : LeftCol);
                if (row != firstRow || col != firstCol) return 0;
            }
            Rectangle rc = GetCellRectDisplay(row, col, false, false);
            CellStyle s = GetCellStyleDisplay(row, col);
            bool fix = row < _rows.Fixed || col < _cols.Fixed;
            if (!fix && HighLight != HighLightEnum.Never && (HighLight == HighLightEnum.Always || Focused) && IsCellSelected(row, col) && !(row == _row && col == _col && SelectionMode != SelectionModeEnum.Row && SelectionMode != SelectionModeEnum.RowRange && SelectionMode != SelectionModeEnum.ListBox))
                s.MergeWith(_styles.Highlight);
            if (!fix && row == _row && col == _col) s.MergeWith(_styles.Focus);
            string text = GetDataDisplay(row, col);
            Image img = null;
            if (DrawMode == DrawModeEnum.OwnerDraw)
            {
                OwnerDrawCellEventArgs oe = new OwnerDrawCellEventArgs(this, e.Graphics, row, col, s, rc, text, img);
                OnOwnerDrawCell(oe);
                if (oe.Handled) return rc.Width;
                s = oe.Style ?? s; text = oe.Text; img = oe.Image;
            }
            PaintCell(e.Graphics, row, col, s, rc, text, img, DrawCellFlags.All);
            return rc.Width;
        }

        internal static Rectangle CheckRect(Rectangle cell, CellStyle s)
        {
            int size = Math.Min(13, Math.Max(0, cell.Height - 2));
            int x;
            switch (s.TextAlign)
            {
                case TextAlignEnum.LeftTop: case TextAlignEnum.LeftCenter: case TextAlignEnum.LeftBottom: x = cell.X + 3; break;
                case TextAlignEnum.RightTop: case TextAlignEnum.RightCenter: case TextAlignEnum.RightBottom: x = cell.Right - size - 3; break;
                default: x = cell.X + (cell.Width - size) / 2; break;
            }
            return new Rectangle(x, cell.Y + (cell.Height - size) / 2, size, size);
        }

        internal void PaintCell(Graphics g, int row, int col, CellStyle s, Rectangle rc, string text, Image img, DrawCellFlags flags)
        {
            if (s == null) s = GetCellStyleDisplay(row, col);
            if ((flags & DrawCellFlags.Background) != 0)
                using (SolidBrush b = new SolidBrush(s.BackColor)) g.FillRectangle(b, rc);
            if ((flags & DrawCellFlags.Border) != 0 && s.Border.Style != BorderStyleEnum.None)
            {
                using (Pen p = new Pen(s.Border.Color, Math.Max(1, s.Border.Width)))
                {
                    if (s.Border.Direction != BorderDirEnum.Horizontal) g.DrawLine(p, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
                    if (s.Border.Direction != BorderDirEnum.Vertical) g.DrawLine(p, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                }
                if (s.Border.Style == BorderStyleEnum.Raised)
                    ControlPaint.DrawBorder3D(g, rc, Border3DStyle.RaisedInner);
            }
            if ((flags & DrawCellFlags.Content) != 0)
            {
                Rectangle inner = new Rectangle(rc.X + s.Margins.Left, rc.Y + s.Margins.Top, Math.Max(0, rc.Width - s.Margins.Left - s.Margins.Right), Math.Max(0, rc.Height - s.Margins.Top - s.Margins.Bottom));
                CheckEnum chk = GetCellCheck(row, col);
                if (chk != CheckEnum.None)
                {
                    Rectangle cr = CheckRect(rc, s);
                    Image glyph = Glyphs[chk == CheckEnum.Checked || chk == CheckEnum.TSChecked ? GlyphEnum.Checked : GlyphEnum.Unchecked];
                    if (glyph != null) g.DrawImage(glyph, cr);
                    else ControlPaint.DrawCheckBox(g, cr, (chk == CheckEnum.Checked || chk == CheckEnum.TSChecked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                    if (string.IsNullOrEmpty(text)) return;
                    inner.X = cr.Right + 2; inner.Width = Math.Max(0, rc.Right - inner.X - s.Margins.Right);
                }
                if (img != null && s.Display != DisplayEnum.TextOnly)
                {
                    g.DrawImage(img, new Rectangle(inner.X, inner.Y + (inner.Height - img.Height) / 2, Math.Min(img.Width, inner.Width), Math.Min(img.Height, inner.Height)));
                    if (s.Display == DisplayEnum.ImageOnly) return;
                    if (s.Display != DisplayEnum.Overlay) { inner.X += img.Width + s.ImageSpacing; inner.Width = Math.Max(0, inner.Width - img.Width - s.ImageSpacing); }
                }
                if (!string.IsNullOrEmpty(text))
                {
                    TextFormatFlags tf = TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping;
                    switch (s.TextAlign)
                    {
                        case TextAlignEnum.LeftTop: case TextAlignEnum.GeneralTop: tf |= TextFormatFlags.Left | TextFormatFlags.Top; break;
                        case TextAlignEnum.LeftBottom: case TextAlignEnum.GeneralBottom: tf |= TextFormatFlags.Left | TextFormatFlags.Bottom; break;
                        case TextAlignEnum.CenterTop: tf |= TextFormatFlags.HorizontalCenter | TextFormatFlags.Top; break;
                        case TextAlignEnum.CenterCenter: tf |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter; break;
                        case TextAlignEnum.CenterBottom: tf |= TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom; break;
                        case TextAlignEnum.RightTop: tf |= TextFormatFlags.Right | TextFormatFlags.Top; break;
                        case TextAlignEnum.RightCenter: tf |= TextFormatFlags.Right | TextFormatFlags.VerticalCenter; break;
                        case TextAlignEnum.RightBottom: tf |= TextFormatFlags.Right | TextFormatFlags.Bottom; break;
                        default: tf |= TextFormatFlags.Left | TextFormatFlags.VerticalCenter; break;
                    }
                    tf |= s.WordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
                    if (s.Trimming != StringTrimming.None) tf |= TextFormatFlags.EndEllipsis;
                    TextRenderer.DrawText(g, text, s.Font, inner, s.ForeColor, tf);
                }
            }
        }
        #endregion
    }
}
