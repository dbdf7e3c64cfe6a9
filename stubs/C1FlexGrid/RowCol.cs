// Stands in for the vendor's C1FlexGrid grid control: rows, columns, their collections, ranges, tree nodes and hit-test info.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public abstract class RowCol
    {
        internal C1FlexGridBase grid;
        internal int index = -1;
        internal int size = -1;
        bool _visible = true;
        CellStyle _style;

        public int Index { get { return index; } }
        public int SafeIndex { get { return index; } }
        public bool Visible { get { return _visible; } set { if (_visible != value) { _visible = value; Changed(); } } }
        public bool AllowEditing { get; set; } = true;
        public bool AllowMerging { get; set; }
        public bool AllowDragging { get; set; } = true;
        public bool AllowResizing { get; set; } = true;
        public bool Selected { get; set; }
        public object UserData { get; set; }
        public string Format { get; set; } = "";
        public string EditMask { get; set; } = "";
        public Type DataType { get; set; }
        public string ComboList { get; set; } = "";
        public IDictionary DataMap { get; set; }
        public System.Windows.Forms.Control Editor { get; set; }
        public CellStyle Style { get { return _style; } set { if (_style != value) { _style = value; Changed(); } } }
        public CellStyle StyleNew { get { if (_style == null && grid != null) _style = grid.Styles.Add(Guid.NewGuid().ToString("N"), null); return _style; } }
        public abstract object this[int i] { get; set; }
        internal void Changed() { if (grid != null) grid.LayoutChanged(); }
    }

    public class Node
    {
        internal Node(Row row, int level) { Row = row; Level = level; }
        public Row Row { get; private set; }
        public int Level { get; set; }
        public object Key { get; set; }
        public object Data { get { return Row[Row.grid.Tree.Column < 0 ? Row.grid.Cols.Fixed : Row.grid.Tree.Column]; } set { Row[Row.grid.Tree.Column < 0 ? Row.grid.Cols.Fixed : Row.grid.Tree.Column] = value; } }
    }

    public class Row : RowCol
    {
        internal DataRowView view;
        internal Node node;
        internal readonly Dictionary<Column, object> values = new Dictionary<Column, object>();
        internal readonly Dictionary<Column, CellStyle> styles = new Dictionary<Column, CellStyle>();
        internal readonly Dictionary<Column, CheckEnum> checks = new Dictionary<Column, CheckEnum>();
        internal readonly Dictionary<Column, object> userData = new Dictionary<Column, object>();

        public bool IsNode { get { return node != null; } set { if (value && node == null) node = new Node(this, 0); else if (!value) node = null; } }
        public Node Node { get { return node; } }
        /// <summary>The position of the bound data row in its table's Rows, or -1 for an unbound row.</summary>
        public int DataIndex
        {
            get
            {
                if (view == null) return -1;
                DataRow r = view.Row;
                return r.Table.Rows.IndexOf(r);
            }
        }
        public object DataSource { get { return view; } }
        public int Height { get { return size; } set { if (size != value) { size = value; Changed(); } } }
        public int HeightDisplay { get { return Visible ? (size < 0 ? grid.Rows.DefaultSize : size) : 0; } set { Height = value; } }
        public int Top { get { return grid.RowTop(index); } }
        public int Bottom { get { return Top + HeightDisplay; } }
        public override object this[int col] { get { return grid.GetData(index, col); } set { grid.SetData(index, col, value); } }
        public object this[string colName] { get { return grid.GetData(index, colName); } set { grid.SetData(index, colName, value); } }
        public void Clear(ClearFlags flags) { grid.Clear(flags, index, 0, index, grid.Cols.Count - 1); }
    }

    public class Column : RowCol
    {
        string _name = "";
        TextAlignEnum? _align, _alignFixed;
        string _caption;
        public string Name { get { return _name; } set { _name = value ?? ""; } }
        public string Caption
        {
            get { if (grid != null && grid.Rows.Fixed > 0) { object o; return grid.Rows[0].values.TryGetValue(this, out o) && o != null ? o.ToString() : ""; } return _caption ?? ""; }
            set { _caption = value; if (grid != null && grid.Rows.Fixed > 0) grid.Rows[0].values[this] = value; }
        }
        public int Width { get { return size; } set { if (size != value) { size = value; Changed(); } } }
        public int WidthDisplay { get { return Visible ? (size < 0 ? grid.Cols.DefaultSize : size) : 0; } set { Width = value; } }
        public int Left { get { return grid.ColLeft(index); } }
        public int Right { get { return Left + WidthDisplay; } }
        public TextAlignEnum TextAlign { get { return _align ?? TextAlignEnum.GeneralCenter; } set { if (_align != value) { _align = value; Changed(); } } }
        public TextAlignEnum TextAlignFixed { get { return _alignFixed ?? TextAlignEnum.CenterCenter; } set { if (_alignFixed != value) { _alignFixed = value; Changed(); } } }
        internal bool HasTextAlign { get { return _align.HasValue; } }
        public ImageAlignEnum ImageAlign { get; set; } = ImageAlignEnum.LeftCenter;
        public bool ImageAndText { get; set; } = true;
        public bool AllowSorting { get; set; } = true;
        public SortFlags Sort { get; set; }
        public int DataIndex { get { DataTable t = grid != null ? grid.BoundTable : null; return t == null ? -1 : t.Columns.IndexOf(_name); } }
        public CellStyle StyleDisplay { get { return grid.GetCellStyleDisplay(grid.Rows.Fixed < grid.Rows.Count ? grid.Rows.Fixed : 0, index); } }
        public override object this[int row] { get { return grid.GetData(row, index); } set { grid.SetData(row, index, value); } }
        public void Move(int newIndex) { grid.Cols.Move(index, newIndex); }
    }

    public abstract class RowColCollection : IEnumerable
    {
        internal C1FlexGridBase grid;
        int _fixed, _frozen;
        public int Fixed { get { return _fixed; } set { value = Math.Max(0, value); if (_fixed != value) { _fixed = value; if (grid != null) grid.LayoutChanged(); } } }
        public int Frozen { get { return _frozen; } set { value = Math.Max(0, value); if (_frozen != value) { _frozen = value; if (grid != null) grid.LayoutChanged(); } } }
        public int DefaultSize { get; set; }
        public int MinSize { get; set; }
        public int MaxSize { get; set; }
        public abstract int Count { get; set; }
        public abstract IEnumerator GetEnumerator();
    }

    public class RowCollection : RowColCollection
    {
        internal readonly List<Row> list = new List<Row>();
        internal RowCollection(C1FlexGridBase g) { grid = g; DefaultSize = 20; }
        public Row this[int i] { get { return list[i]; } }
        public override int Count
        {
            get { return list.Count; }
            set
            {
                while (list.Count < value) { Row r = new Row { grid = grid }; list.Add(r); }
                while (list.Count > Math.Max(value, 0)) list.RemoveAt(list.Count - 1);
                Renumber(); grid.LayoutChanged();
            }
        }
        internal void Renumber() { for (int i = 0; i < list.Count; i++) list[i].index = i; }
        public Row Add() { Row r = Insert(list.Count); return r; }
        public Row Insert(int index)
        {
            Row r = new Row { grid = grid };
            list.Insert(index, r); Renumber();
            grid.RaiseGridChanged(GridChangedTypeEnum.RowAdded, index, -1, index, -1);
            grid.LayoutChanged();
            return r;
        }
        public Node InsertNode(int index, int level)
        {
            Row r = Insert(index);
            r.node = new Node(r, level);
            CellStyle s = grid.Styles["Subtotal" + Math.Min(Math.Max(level, 0), 5)];
            if (s != null) r.Style = s;
            return r.node;
        }
        public void Remove(int index) { grid.RemoveRowAt(index); }
        public void RemoveRange(int index, int count) { for (int i = 0; i < count; i++) grid.RemoveRowAt(index); }
        public void Move(int from, int to) { Row r = list[from]; list.RemoveAt(from); list.Insert(to, r); Renumber(); grid.LayoutChanged(); }
        public int Selected { get { int n = 0; foreach (Row r in list) if (r.Selected) n++; return n; } }
        public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ColumnCollection : RowColCollection
    {
        internal readonly List<Column> list = new List<Column>();
        internal ColumnCollection(C1FlexGridBase g) { grid = g; DefaultSize = 75; }
        public Column this[int i] { get { return list[i]; } }
        public Column this[string name] { get { int i = IndexOf(name); return i < 0 ? null : list[i]; } }
        public override int Count
        {
            get { return list.Count; }
            set
            {
                while (list.Count < value) list.Add(new Column { grid = grid });
                while (list.Count > Math.Max(value, 0)) list.RemoveAt(list.Count - 1);
                Renumber(); grid.LayoutChanged();
            }
        }
        internal void Renumber() { for (int i = 0; i < list.Count; i++) list[i].index = i; }
        public int IndexOf(string name)
        {
            if (name == null) return -1;
            for (int i = 0; i < list.Count; i++) if (string.Equals(list[i].Name, name, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }
        public bool Contains(string name) { return IndexOf(name) >= 0; }
        public Column Add() { return Insert(list.Count); }
        public Column Insert(int index) { Column c = new Column { grid = grid }; list.Insert(index, c); Renumber(); grid.LayoutChanged(); return c; }
        public void Remove(int index) { list.RemoveAt(index); Renumber(); grid.LayoutChanged(); }
        public void Move(int from, int to) { Column c = list[from]; list.RemoveAt(from); list.Insert(Math.Min(to, list.Count), c); Renumber(); grid.LayoutChanged(); }
        public override IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public struct CellRange
    {
        internal C1FlexGridBase grid;
        public int r1, c1, r2, c2;
        internal CellRange(C1FlexGridBase g, int r1, int c1, int r2, int c2) { grid = g; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; }
        public int TopRow { get { return Math.Min(r1, r2); } }
        public int BottomRow { get { return Math.Max(r1, r2); } }
        public int LeftCol { get { return Math.Min(c1, c2); } }
        public int RightCol { get { return Math.Max(c1, c2); } }
        public bool IsSingleCell { get { return r1 == r2 && c1 == c2; } }
        public bool IsValid { get { return grid != null && TopRow >= 0 && LeftCol >= 0 && BottomRow < grid.Rows.Count && RightCol < grid.Cols.Count; } }
        public bool Contains(int row, int col) { return row >= TopRow && row <= BottomRow && col >= LeftCol && col <= RightCol; }
        public bool ContainsRow(int row) { return row >= TopRow && row <= BottomRow; }
        public bool ContainsCol(int col) { return col >= LeftCol && col <= RightCol; }
        public object Data { get { return grid.GetData(TopRow, LeftCol); } set { for (int r = TopRow; r <= BottomRow; r++) for (int c = LeftCol; c <= RightCol; c++) grid.SetData(r, c, value); } }
        public string Clip { get { return grid.GetClip(this); } }
        public CellStyle Style
        {
            get { return IsValid ? grid.GetCellStyle(TopRow, LeftCol) : null; }
            set { if (IsValid) for (int r = TopRow; r <= BottomRow; r++) for (int c = LeftCol; c <= RightCol; c++) grid.SetCellStyle(r, c, value); }
        }
        /// <summary>A new style of the range's own, based on Normal, set on every cell of the range.</summary>
        public CellStyle StyleNew
        {
            get
            {
                CellStyle cur = Style;
                if (cur != null && cur.name != null && cur.name.StartsWith("_cell")) return cur;
                CellStyle s = grid.Styles.Add("_cell" + Guid.NewGuid().ToString("N"), null);
                s.MergeWith(cur);
                Style = s;
                return s;
            }
        }
        public CellStyle StyleDisplay { get { return grid.GetCellStyleDisplay(TopRow, LeftCol); } }
        public object UserData
        {
            get { return grid.GetUserData(TopRow, LeftCol); }
            set { for (int r = TopRow; r <= BottomRow; r++) for (int c = LeftCol; c <= RightCol; c++) grid.SetUserData(r, c, value); }
        }
        public CheckEnum Checkbox { get { return grid.GetCellCheck(TopRow, LeftCol); } set { for (int r = TopRow; r <= BottomRow; r++) for (int c = LeftCol; c <= RightCol; c++) grid.SetCellCheck(r, c, value); } }
        public void Normalize() { int a = TopRow, b = BottomRow, c = LeftCol, d = RightCol; r1 = a; r2 = b; c1 = c; c2 = d; }
    }

    public class CellRangeCollection : IEnumerable
    {
        readonly List<CellRange> list = new List<CellRange>();
        readonly C1FlexGridBase grid;
        internal CellRangeCollection(C1FlexGridBase g) { grid = g; }
        public int Count { get { return list.Count; } }
        public CellRange this[int i] { get { return list[i]; } }
        public int Add(CellRange rg) { rg.Normalize(); list.Add(rg); grid.Invalidate(); return list.Count - 1; }
        public int Add(int r1, int c1, int r2, int c2) { return Add(new CellRange(grid, r1, c1, r2, c2)); }
        public void Remove(int i) { list.RemoveAt(i); grid.Invalidate(); }
        public void Clear() { list.Clear(); grid.Invalidate(); }
        public int IndexOf(int row, int col) { for (int i = 0; i < list.Count; i++) if (list[i].Contains(row, col)) return i; return -1; }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class GridTree
    {
        public int Indent { get; set; } = 15;
        public int Column { get; set; } = -1;
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; } = System.Drawing.Drawing2D.DashStyle.Dot;
        public TreeStyleFlags Style { get; set; } = TreeStyleFlags.Complete;
        public Color LineColor { get; set; } = Color.Gray;
    }

    public class GridGlyphs
    {
        readonly Dictionary<GlyphEnum, Image> _glyphs = new Dictionary<GlyphEnum, Image>();
        public Image this[GlyphEnum g] { get { Image i; return _glyphs.TryGetValue(g, out i) ? i : null; } set { _glyphs[g] = value; } }
    }

    public class HitTestInfo
    {
        internal HitTestInfo(int row, int col, HitTestTypeEnum type, Point pt) { Row = row; Column = col; Type = type; Point = pt; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        public HitTestTypeEnum Type { get; private set; }
        public Point Point { get; private set; }
        public int X { get { return Point.X; } }
        public int Y { get { return Point.Y; } }
    }
}
