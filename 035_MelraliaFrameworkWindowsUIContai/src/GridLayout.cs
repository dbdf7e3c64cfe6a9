using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// Whether a size counts the whole row or column, or only what the grid's bounds show of it.
    /// </summary>
    public enum CellSizeKind { ActualSize, VisibleSize }

    /// <summary>
    /// A rectangular block of cells, rows Top..Bottom and columns Left..Right; whole rows or
    /// columns when the other side is open (-1).
    /// </summary>
    public class CellRange
    {
        private readonly int _top, _left, _bottom, _right;

        public CellRange(int row, int col) : this(row, col, row, col) { }

        private CellRange(int top, int left, int bottom, int right)
        {
            _top = Math.Min(top, bottom); _bottom = Math.Max(top, bottom);
            _left = Math.Min(left, right); _right = Math.Max(left, right);
        }

        public static readonly CellRange Empty = new CellRange(-1, -1, -1, -1);

        public static CellRange Cell(int row, int col) { return new CellRange(row, col); }
        public static CellRange Cells(int top, int left, int bottom, int right) { return new CellRange(top, left, bottom, right); }
        public static CellRange Row(int row) { return new CellRange(row, -1, row, -1); }
        public static CellRange Col(int col) { return new CellRange(-1, col, -1, col); }

        public static CellRange UnionRange(CellRange a, CellRange b)
        {
            if (a == null || a.IsEmpty) return b;
            if (b == null || b.IsEmpty) return a;
            return new CellRange(Math.Min(a.Top, b.Top), Math.Min(a.Left, b.Left), Math.Max(a.Bottom, b.Bottom), Math.Max(a.Right, b.Right));
        }

        public int Top { get { return _top; } }
        public int Left { get { return _left; } }
        public int Bottom { get { return _bottom; } }
        public int Right { get { return _right; } }
        public int Height { get { return _bottom - _top + 1; } }
        public int Width { get { return _right - _left + 1; } }

        public bool IsEmpty { get { return _top < 0 && _left < 0; } }
        public bool IsRows { get { return _top >= 0 && _left < 0; } }
        public bool IsCols { get { return _left >= 0 && _top < 0; } }
        public bool IsCells { get { return _top >= 0 && _left >= 0; } }
        public bool IsSingleCell { get { return IsCells && _top == _bottom && _left == _right; } }

        public bool ContainsRow(int row) { return !IsCols && !IsEmpty && row >= _top && row <= _bottom; }
        public bool ContainsCol(int col) { return !IsRows && !IsEmpty && col >= _left && col <= _right; }

        public override bool Equals(object obj)
        {
            CellRange r = obj as CellRange;
            return r != null && r._top == _top && r._left == _left && r._bottom == _bottom && r._right == _right;
        }

        public override int GetHashCode() { return (_top * 397) ^ (_left * 31) ^ (_bottom * 7) ^ _right; }

        public override string ToString() { return string.Format("R{0}C{1}:R{2}C{3}", _top, _left, _bottom, _right); }
    }

    /// <summary>
    /// Scroll state of a grid: the top row and left column shown after the fixed row and column
    /// 0, scroll positions (a row's or column's index), and stepping over rows and columns.
    /// </summary>
    internal class GridScroll : IDisposable
    {
        private OneGridControlBase _grid;
        public int m_nTopRow = 1;
        public int m_nLeftCol = 1;
        public ScrollbarMode hScrollSetting = ScrollbarMode.DetectIfShared;
        public ScrollbarMode vScrollSetting = ScrollbarMode.DetectIfShared;

        public GridScroll(OneGridControlBase grid) { _grid = grid; }

        public int VScrollPos { get { return RowIndexToScrollPosition(m_nTopRow); } }
        public int HScrollPos { get { return ColIndexToScrollPosition(m_nLeftCol); } }

        public int RowIndexToScrollPosition(int rowIndex) { return rowIndex; }
        public int ColIndexToScrollPosition(int colIndex) { return colIndex; }
        public int ScrollPositionToRowIndex(int pos) { return pos; }
        public int ScrollPositionToColIndex(int pos) { return pos; }

        public bool GetNextRowIndex(ref int rowIndex) { rowIndex++; return rowIndex < _grid.RowCount; }
        public bool GetNextColIndex(ref int colIndex) { colIndex++; return colIndex < _grid.ColCount; }
        public bool GetPrevRowIndex(ref int rowIndex) { rowIndex--; return rowIndex >= 0; }
        public bool GetPrevColIndex(ref int colIndex) { colIndex--; return colIndex >= 0; }

        /// <summary>
        /// The first row after index (or index itself when inclusive).
        /// </summary>
        public int GetNextRowIndex(int rowIndex, bool inclusive) { return inclusive ? rowIndex : rowIndex + 1; }
        public int GetNextColIndex(int colIndex, bool inclusive) { return inclusive ? colIndex : colIndex + 1; }

        /// <summary>
        /// Moves the top row or left column by count rows or columns in the direction.
        /// </summary>
        public void DoScroll(DirectionType direction, int count)
        {
            switch (direction)
            {
                case DirectionType.Up: m_nTopRow = ClampRow(m_nTopRow - count); break;
                case DirectionType.Down: m_nTopRow = ClampRow(m_nTopRow + count); break;
                case DirectionType.Left: m_nLeftCol = ClampCol(m_nLeftCol - count); break;
                case DirectionType.Right: m_nLeftCol = ClampCol(m_nLeftCol + count); break;
            }
            _grid.ViewLayout.Reset();
            UpdateScrollbars();
            _grid.Invalidate();
        }

        /// <summary>
        /// Scrolls by pixels: whole rows or columns as long as the pixels cover them.
        /// </summary>
        public void DoPixelScroll(DirectionType direction, int pixels)
        {
            int n = 0;
            switch (direction)
            {
                case DirectionType.Down: for (int r = m_nTopRow; r < _grid.RowCount - 1 && pixels > 0; r++, n++) pixels -= _grid.GetRowHeight(r); break;
                case DirectionType.Up: for (int r = m_nTopRow - 1; r >= 1 && pixels > 0; r--, n++) pixels -= _grid.GetRowHeight(r); break;
                case DirectionType.Right: for (int c = m_nLeftCol; c < _grid.ColCount - 1 && pixels > 0; c++, n++) pixels -= _grid.GetColWidth(c); break;
                case DirectionType.Left: for (int c = m_nLeftCol - 1; c >= 1 && pixels > 0; c--, n++) pixels -= _grid.GetColWidth(c); break;
            }
            if (n > 0) DoScroll(direction, n);
        }

        private int ClampRow(int r) { return Math.Max(1, Math.Min(r, Math.Max(1, _grid.RowCount - 1))); }
        private int ClampCol(int c) { return Math.Max(1, Math.Min(c, Math.Max(1, _grid.ColCount - 1))); }

        /// <summary>
        /// Shows a scroll bar where the rows or columns do not fit, ranged over them.
        /// </summary>
        public void UpdateScrollbars()
        {
            Rectangle bounds = _grid.GridBounds;
            bool v = _grid.GetRowRangeHeight(0, _grid.RowCount - 1) > bounds.Height && vScrollSetting != ScrollbarMode.Disabled;
            bool h = _grid.ViewLayout.GetColRangeWidth(0, _grid.ColCount - 1, CellSizeKind.ActualSize) > bounds.Width && hScrollSetting != ScrollbarMode.Disabled;
            if (v)
            {
                _grid.VScrollBar.Minimum = 1;
                _grid.VScrollBar.Maximum = Math.Max(1, _grid.RowCount - 1);
                _grid.VScrollBar.LargeChange = Math.Max(1, _grid.ViewLayout.VisibleRows - 1);
                _grid.VScrollBar.Value = Math.Min(Math.Max(m_nTopRow, 1), _grid.VScrollBar.Maximum);
            }
            if (h)
            {
                _grid.HScrollBar.Minimum = 1;
                _grid.HScrollBar.Maximum = Math.Max(1, _grid.ColCount - 1);
                _grid.HScrollBar.LargeChange = Math.Max(1, _grid.ViewLayout.VisibleCols - 1);
                _grid.HScrollBar.Value = Math.Min(Math.Max(m_nLeftCol, 1), _grid.HScrollBar.Maximum);
            }
            _grid.VScroll = v;
            _grid.HScroll = h;
        }

        public void Dispose() { _grid = null; }
    }

    /// <summary>
    /// Where rows and columns land on the screen: row 0 and column 0, then the rows from the top
    /// row and the columns from the left column, inside the grid's scroll area.
    /// </summary>
    internal class GridViewLayout : IDisposable
    {
        private OneGridControlBase _grid;
        private int _lock;

        public GridViewLayout(OneGridControlBase grid) { _grid = grid; }

        public void Reset() { }
        public void DemandInitialize() { }
        public void Lock() { _lock++; }
        public void Unlock() { if (_lock > 0) _lock--; }

        public Rectangle ScrollAreaBounds
        {
            get { return Rectangle.Intersect(_grid.GridBounds, _grid.ClientRectangleEx); }
        }

        /// <summary>
        /// The rows on screen from the top: row 0, then the top row onwards while they start
        /// inside the scroll area.
        /// </summary>
        private List<int> ShownRows()
        {
            List<int> rows = new List<int>();
            if (_grid.RowCount == 0) return rows;
            rows.Add(0);
            int y = ScrollAreaBounds.Top + _grid.GetRowHeight(0);
            for (int r = _grid.ScrollGrid.m_nTopRow; r < _grid.RowCount && y < ScrollAreaBounds.Bottom; r++)
            {
                rows.Add(r);
                y += _grid.GetRowHeight(r);
            }
            return rows;
        }

        private List<int> ShownCols()
        {
            List<int> cols = new List<int>();
            if (_grid.ColCount == 0) return cols;
            cols.Add(0);
            int x = ScrollAreaBounds.Left + _grid.GetColWidth(0);
            for (int c = _grid.ScrollGrid.m_nLeftCol; c < _grid.ColCount && x < ScrollAreaBounds.Right; c++)
            {
                cols.Add(c);
                x += _grid.GetColWidth(c);
            }
            return cols;
        }

        public int VisibleRows { get { return ShownRows().Count; } }
        public int VisibleCols { get { return ShownCols().Count; } }

        public int LastVisibleRow { get { List<int> r = ShownRows(); return r.Count == 0 ? 0 : r[r.Count - 1]; } }
        public int LastVisibleCol { get { List<int> c = ShownCols(); return c.Count == 0 ? 0 : c[c.Count - 1]; } }

        public bool HasPartialVisibleRows
        {
            get { Rectangle r = RowColRect(LastVisibleRow, 0); return r.Bottom > ScrollAreaBounds.Bottom; }
        }

        public bool HasPartialVisibleCols
        {
            get { Rectangle r = RowColRect(0, LastVisibleCol); return r.Right > ScrollAreaBounds.Right; }
        }

        /// <summary>
        /// The y of a row's top edge on screen; rows scrolled above the top row lie above the area.
        /// </summary>
        private int RowTop(int row)
        {
            int top = _grid.ScrollGrid.m_nTopRow, y = ScrollAreaBounds.Top + _grid.GetRowHeight(0);
            if (row == 0) return ScrollAreaBounds.Top;
            if (row >= top) { for (int r = top; r < row; r++) y += _grid.GetRowHeight(r); }
            else { for (int r = row; r < top; r++) y -= _grid.GetRowHeight(r); }
            return y;
        }

        private int ColLeft(int col)
        {
            int left = _grid.ScrollGrid.m_nLeftCol, x = ScrollAreaBounds.Left + _grid.GetColWidth(0);
            if (col == 0) return ScrollAreaBounds.Left;
            if (col >= left) { for (int c = left; c < col; c++) x += _grid.GetColWidth(c); }
            else { for (int c = col; c < left; c++) x -= _grid.GetColWidth(c); }
            return x;
        }

        private Rectangle RowColRect(int row, int col)
        {
            return new Rectangle(ColLeft(col), RowTop(row), _grid.GetColWidth(col), _grid.GetRowHeight(row));
        }

        public int GetRowRangeHeight(int from, int to, CellSizeKind kind)
        {
            int h = 0;
            for (int r = Math.Max(0, from); r <= to && r < _grid.RowCount; r++) h += _grid.GetRowHeight(r);
            return h;
        }

        public int GetColRangeWidth(int from, int to, CellSizeKind kind)
        {
            int w = 0;
            for (int c = Math.Max(0, from); c <= to && c < _grid.ColCount; c++) w += _grid.GetColWidth(c);
            return w;
        }

        public Rectangle RangeInfoToRectangle(CellRange range) { return RangeInfoToRectangle(range, true, CellSizeKind.VisibleSize); }
        public Rectangle RangeInfoToRectangle(CellRange range, CellSizeKind kind) { return RangeInfoToRectangle(range, true, kind); }
        public Rectangle RangeInfoToRectangle(CellRange range, GridRangeOptions options) { return RangeInfoToRectangle(options == GridRangeOptions.MergeAllSpannedCells ? CombineSpannedRanges(range) : range, true, CellSizeKind.VisibleSize); }

        /// <summary>
        /// The rectangle a range covers on screen; clipped to the scroll area with VisibleSize.
        /// </summary>
        public Rectangle RangeInfoToRectangle(CellRange range, bool margins, CellSizeKind kind)
        {
            if (range == null || range.IsEmpty) return Rectangle.Empty;
            Rectangle area = ScrollAreaBounds;
            int top = range.IsCols ? area.Top : RowTop(range.Top);
            int bottom = range.IsCols ? area.Bottom : top + GetRowRangeHeight(range.Top, range.Bottom, kind);
            int left = range.IsRows ? area.Left : ColLeft(range.Left);
            int right = range.IsRows ? area.Right : left + GetColRangeWidth(range.Left, range.Right, kind);
            Rectangle r = Rectangle.FromLTRB(left, top, right, bottom);
            if (kind == CellSizeKind.VisibleSize) r.Intersect(area);
            return r;
        }

        public Point RowColToPoint(int row, int col, bool margins, CellSizeKind kind)
        {
            return new Point(ColLeft(col), RowTop(row));
        }

        public Point ClientRowColToPoint(int clientRow, int clientCol, CellSizeKind kind)
        {
            List<int> rows = ShownRows(), cols = ShownCols();
            int row = clientRow < rows.Count ? rows[clientRow] : _grid.RowCount;
            int col = clientCol < cols.Count ? cols[clientCol] : _grid.ColCount;
            return new Point(ColLeft(col), RowTop(row));
        }

        /// <summary>
        /// The on-screen row number under a point (0 is row 0), or -1 outside the rows.
        /// </summary>
        public int PointToClientRow(Point pt, CellSizeKind kind)
        {
            List<int> rows = ShownRows();
            for (int i = 0; i < rows.Count; i++)
            {
                int top = RowTop(rows[i]);
                if (pt.Y >= top && pt.Y < top + _grid.GetRowHeight(rows[i])) return i;
            }
            return -1;
        }

        public int PointToClientCol(Point pt, CellSizeKind kind)
        {
            List<int> cols = ShownCols();
            for (int i = 0; i < cols.Count; i++)
            {
                int left = ColLeft(cols[i]);
                if (pt.X >= left && pt.X < left + _grid.GetColWidth(cols[i])) return i;
            }
            return -1;
        }

        /// <summary>
        /// The on-screen rows and columns a rectangle touches.
        /// </summary>
        public bool RectangleToClientRowCol(Rectangle rect, out int top, out int left, out int bottom, out int right, CellSizeKind kind)
        {
            List<int> rows = ShownRows(), cols = ShownCols();
            top = left = int.MaxValue; bottom = right = -1;
            for (int i = 0; i < rows.Count; i++)
            {
                int y = RowTop(rows[i]), h = _grid.GetRowHeight(rows[i]);
                if (y < rect.Bottom && (y + h > rect.Top || (h == 0 && y >= rect.Top))) { top = Math.Min(top, i); bottom = Math.Max(bottom, i); }
            }
            for (int i = 0; i < cols.Count; i++)
            {
                int x = ColLeft(cols[i]), w = _grid.GetColWidth(cols[i]);
                if (x < rect.Right && (x + w > rect.Left || (w == 0 && x >= rect.Left))) { left = Math.Min(left, i); right = Math.Max(right, i); }
            }
            if (bottom < 0 || right < 0) { top = left = 0; bottom = right = -1; return false; }
            return true;
        }

        public bool IsRangeVisible(CellRange range)
        {
            return RangeInfoToRectangle(range, true, CellSizeKind.VisibleSize).Height > 0 || RangeInfoToRectangle(range, true, CellSizeKind.VisibleSize).Width > 0;
        }

        public Rectangle RectangleBottomOfRow(int row, CellSizeKind kind)
        {
            Rectangle area = ScrollAreaBounds;
            return Rectangle.FromLTRB(area.Left, Math.Min(area.Bottom, RowTop(row)), area.Right, area.Bottom);
        }

        public Rectangle RectangleRightOfCol(int col, CellSizeKind kind)
        {
            Rectangle area = ScrollAreaBounds;
            return Rectangle.FromLTRB(Math.Min(area.Right, ColLeft(col)), area.Top, area.Right, area.Bottom);
        }

        /// <summary>
        /// The range grown to cover the merged cells it touches.
        /// </summary>
        public CellRange CombineSpannedRanges(CellRange range)
        {
            if (range == null || !range.IsCells) return range;
            CellRange result = range;
            for (int r = range.Top; r <= range.Bottom; r++)
                for (int c = range.Left; c <= range.Right; c++)
                    result = CellRange.UnionRange(result, _grid.GetCellRange(r, c));
            return result;
        }

        public void Dispose() { _grid = null; }
    }
}
