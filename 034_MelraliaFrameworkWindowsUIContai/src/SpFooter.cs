using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public enum SpFooterBorderStyle { None, Standard, Solid, Dashed, Dotted }
    public enum SpFooterBorderWeight { Thin = 1, Medium = 2, Thick = 3 }
    public delegate void SpOwnerDrawFooterCellEventHandler(object sender, SpOwnerDrawFooterCellEventArgs e);

    /// <summary>꼬리말 셀 하나의 선</summary>
    public struct SpFooterCellBorder
    {
        public static readonly SpFooterCellBorder Empty = new SpFooterCellBorder(SpFooterBorderStyle.None, Color.Empty, SpFooterBorderWeight.Thin);
        public SpFooterCellBorder(SpFooterBorderStyle style, Color color) : this(style, color, SpFooterBorderWeight.Thin) { }
        public SpFooterCellBorder(SpFooterBorderStyle style, Color color, SpFooterBorderWeight weight) { Style = style; Color = color; Weight = weight; }
        public SpFooterBorderStyle Style { get; private set; }
        public Color Color { get; private set; }
        public SpFooterBorderWeight Weight { get; private set; }
        public bool IsEmpty { get { return Style == SpFooterBorderStyle.None; } }
    }

    /// <summary>꼬리말 셀 선 그리기</summary>
    internal static class SpFooterBorderPaint
    {
        public static void DrawBorders(Graphics g, SpFooterCellBorder border, Rectangle rect, SpFooterBorderSide sides)
        {
            if (border.IsEmpty) return;
            using (Pen p = new Pen(border.Color, (int)border.Weight))
            {
                if (border.Style == SpFooterBorderStyle.Dashed) p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                else if (border.Style == SpFooterBorderStyle.Dotted) p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                if ((sides & SpFooterBorderSide.Left) != 0) g.DrawLine(p, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);
                if ((sides & SpFooterBorderSide.Top) != 0) g.DrawLine(p, rect.Left, rect.Top, rect.Right - 1, rect.Top);
                if ((sides & SpFooterBorderSide.Right) != 0) g.DrawLine(p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                if ((sides & SpFooterBorderSide.Bottom) != 0) g.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            }
        }
    }

    /// <summary>꼬리말 셀 스타일</summary>
    public class SpFooterCellStyle
    {
        public Color BackColor { get; set; }
        public Color TextColor { get; set; } = SystemColors.ControlText;
        public Font Font { get; set; } = GridFonts.Default;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleRight;
        public bool WrapText { get; set; }
        public bool UnderLine { get; set; }
        public StringTrimming Trimming { get; set; } = StringTrimming.None;
        public System.Drawing.Text.HotkeyPrefix HotkeyPrefix { get; set; } = System.Drawing.Text.HotkeyPrefix.None;
        public Padding Padding { get; set; } = new Padding(2, 0, 4, 0);
        public int DecimalDigits { get; set; }
    }

    internal static class RenderingHelper
    {
        public static StringAlignment TranslateAlignment(ContentAlignment a)
        {
            switch (a)
            {
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight: return StringAlignment.Far;
                case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter: return StringAlignment.Center;
                default: return StringAlignment.Near;
            }
        }
        public static StringAlignment TranslateLineAlignment(ContentAlignment a)
        {
            switch (a)
            {
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight: return StringAlignment.Far;
                case ContentAlignment.MiddleLeft: case ContentAlignment.MiddleCenter: case ContentAlignment.MiddleRight: return StringAlignment.Center;
                default: return StringAlignment.Near;
            }
        }
    }

    /// <summary>꼬리말 그리기에 쓰는 셀 배치 정보</summary>
    public class DrawStruct
    {
        [Flags]
        public enum CellAttr
        {
            LoadStyle = 0x1, DrawBackColor = 0x2, DrawBackColorBG = 0x4, LeftBackColor = 0x8, RightBackColor = 0x10,
            LeftBackColorUncertain = 0x20, RightBackColorUncertain = 0x40, LeftGridLine = 0x80, RightGridLine = 0x100,
            LeftLine = 0x200, RightLine = 0x400, TopLine = 0x800, BottomLine = 0x1000, Folded = 0x2000
        }
        public int nRows, nCols, nxMin, nyMin, nxMax, nyMax;
        public int TopRow, LeftCol, BottomRow, RightCol, FixedCols, FrozenCols;
        public int[] anHeights, anWidths, anYOffset, anXOffset, anRows, anCols, abBits;
        public SpFooterCellStyle[] apStyles;
        public SpFooterCellBordersInfo[] apBorders;
        public Graphics graphics;
        public Rectangle rectClip, rectItem;
        public bool bColor;
    }

    /// <summary>
    /// 그리드 아래의 꼬리말 줄. 각 열 아래 셀에 글자를 두거나, 계산 셀(합계, 평균, 개수, 최대, 최소)을 지정하면
    /// ComputeEngine이 그리드의 데이터 원본으로 값을 구합니다.
    /// </summary>
    [ToolboxItem(false)]
    public class SpFooter : Control
    {
        struct ComputeDef { public SpCalcEnum Calc; public string Expression; }

        SpFlexGridControlBase _grid;
        readonly ComputeEngine _engine;
        readonly SpFooterPaint _paint;
        readonly Dictionary<long, object> _data = new Dictionary<long, object>();
        readonly Dictionary<long, ComputeDef> _compute = new Dictionary<long, ComputeDef>();
        int _rowCount = 1;
        int _rowHeight = 21;
        SpFlexGrid.SpTheme _theme = SpFlexGrid.SpTheme.Default;

        public event SpOwnerDrawFooterCellEventHandler OwnerDrawFooterCell;

        public SpFooter()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            _engine = new ComputeEngine(this);
            _paint = new SpFooterPaint(this);
            MergedRanges = new SpFooterCellRangeCollection(this);
        }

        static long Key(int row, int col) { return ((long)row << 32) | (uint)col; }

        /// <summary>꼬리말이 따르는 그리드. 정하면 꼬리말이 보이고 계산이 갱신됩니다.</summary>
        [Browsable(false)]
        public SpFlexGridControlBase Grid
        {
            get { return _grid; }
            set
            {
                _grid = value;
                Visible = value != null;
                UpdateCalculate();
            }
        }

        public SpFooterCellRangeCollection MergedRanges { get; private set; }
        public int RowCount { get { return _rowCount; } set { _rowCount = Math.Max(1, value); Height = GetHeight(); Invalidate(); } }
        int _colCount = -1;
        public int ColCount { get { return _colCount >= 0 ? _colCount : (_grid == null ? 0 : _grid.Cols.Count); } set { _colCount = value; Invalidate(); } }
        /// <summary>합계를 DataTable.Compute로 구할지 여부</summary>
        public bool 속도개선 { set { _engine.속도개선로직사용 = value; _paint.속도개선 = value; } }
        /// <summary>행/열이 꼬리말 범위를 벗어났는지 (병합 범위 검사에 씀)</summary>
        public bool Contains(int row, int col) { return row >= _rowCount || col >= ColCount; }
        public int RowHeight { get { return _rowHeight; } set { _rowHeight = value; Height = GetHeight(); Invalidate(); } }
        public int BaseRow { get { return _grid == null ? 0 : Math.Max(0, _grid.Rows.Fixed - 1); } }
        public SpFlexGrid.SpTheme Theme { get { return _theme; } set { _theme = value; _paint.Theme = value; Invalidate(); } }
        public bool HasFooterBounds { get { return !FooterBounds.IsEmpty; } }
        public Rectangle FooterBounds { get { return ClientRectangle; } }

        public int GetHeight() { return _rowCount * _rowHeight + 1; }
        public int GetRow(int index) { return index; }
        public int GetCol(int index) { return index; }
        public int GetRowHeight(int row) { return _rowHeight; }
        public int GetColWidth(int col) { return _grid == null || col >= _grid.Cols.Count ? 0 : _grid.Cols[col].WidthDisplay; }
        public int GetColWidthDisplay(int col) { return GetColWidth(col); }

        /// <summary>셀을 계산 셀로 정합니다. expression은 계산에 넣을 행의 조건식(DataTable 식)이며 비워 두면 모든 행입니다.</summary>
        public void SetCompute(int row, int col, SpCalcEnum calc, string expression)
        {
            _compute[Key(row, col)] = new ComputeDef { Calc = calc, Expression = expression ?? string.Empty };
            UpdateCalculateColumn(col);
        }
        public void SetCompute(int row, string colName, SpCalcEnum calc, string expression) { SetCompute(row, _grid.Cols.IndexOf(colName), calc, expression); }

        public bool IsComputeCell(int row, int col) { return _compute.ContainsKey(Key(row, col)); }

        public object GetDisplayCellValue(int row, int col)
        {
            ComputeDef d;
            if (_grid == null || !_compute.TryGetValue(Key(row, col), out d)) return GetData(row, col);
            return _engine.Compute(col, d.Calc, d.Expression);
        }

        public object GetData(int row, int col) { object v; return _data.TryGetValue(Key(row, col), out v) ? v : null; }
        public string GetDataDisplay(int row, int col) { object v = GetData(row, col); return v == null ? string.Empty : Convert.ToString(v, CultureInfo.CurrentCulture); }
        public void SetData(int row, int col, object value) { _data[Key(row, col)] = value; Invalidate(); }
        internal void InternalSetData(int row, int col, object value) { _data[Key(row, col)] = value; }

        /// <summary>모든 계산 셀을 다시 계산합니다.</summary>
        public void UpdateCalculate()
        {
            if (_grid == null) return;
            foreach (KeyValuePair<long, ComputeDef> kv in new List<KeyValuePair<long, ComputeDef>>(_compute))
            {
                int row = (int)(kv.Key >> 32), col = (int)(kv.Key & 0xFFFFFFFF);
                if (col < _grid.Cols.Count) InternalSetData(row, col, GetDisplayCellValue(row, col));
            }
            Invalidate();
        }

        public void UpdateCalculateColumn(int col)
        {
            if (_grid == null || col < 0 || col >= _grid.Cols.Count) return;
            for (int row = 0; row < _rowCount; row++)
                if (IsComputeCell(row, col)) InternalSetData(row, col, GetDisplayCellValue(row, col));
            Invalidate();
        }

        internal SpFooterCellStyle GetPaintStyleInfo(int row, int col, bool forLoad)
        {
            SpFooterCellStyle s = new SpFooterCellStyle();
            s.BackColor = GetBackColor();
            s.Font = Font ?? GridFonts.Default;
            if (_grid != null && col < _grid.Cols.Count)
            {
                s.DecimalDigits = _grid.Columns[col].DecimalDigits;
                s.TextAlignment = IsComputeCell(row, col) ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            }
            return s;
        }

        internal Color GetGridLineColor() { return SpGridColors.FooterCellBorderColor; }
        internal Color GetBackColor() { return SpGridColors.FooterBackColor; }
        internal void GetBackColor(out Color color1, out Color color2)
        {
            color1 = Color.White;
            color2 = SpGridColors.FooterBackColor;
        }

        internal SpOwnerDrawFooterCellEventArgs OnOwnerDrawFooterCell(Graphics g, int row, int col, Rectangle rc, string text, SpFooterCellStyle style)
        {
            SpOwnerDrawFooterCellEventArgs e = new SpOwnerDrawFooterCellEventArgs(g, row, col, rc, text, style);
            if (OwnerDrawFooterCell != null) OwnerDrawFooterCell(this, e);
            return e;
        }

        internal void OnDrawClientRowCol(Graphics g, Rectangle rectClip) { _paint.DrawClientRowCol(g, rectClip); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_grid == null) return;
            _paint.DrawGrid(e.Graphics, e.ClipRectangle);
        }
    }
}
