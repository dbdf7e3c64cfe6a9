// Stands in for the vendor's C1FlexGrid grid control: the grid object (layout, data, binding, selection, events).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGridBase : C1.Win.C1FlexGrid.Util.BaseControls.ScrollableControl, ISupportInitialize
    {
        RowCollection _rows;
        ColumnCollection _cols;
        CellStyleCollection _styles = new CellStyleCollection();
        object _dataSource;
        DataView _view;
        int _row = -1, _col = -1, _rowSel = -1, _colSel = -1;
        bool _redraw = true;
        int _init;
        int _mouseRow = -1, _mouseCol = -1;
        Column _sortColumn;

        public C1FlexGridBase()
        {
            _rows = new RowCollection(this);
            _cols = new ColumnCollection(this);
            MergedRanges = new CellRangeCollection(this);
            Tree = new GridTree();
            Glyphs = new GridGlyphs();
            _rows.Fixed = 1; _cols.Fixed = 1;
            _rows.Count = 50; _cols.Count = 10;
            BackColor = SystemColors.Window;
        }

        #region properties
        public RowCollection Rows { get { return _rows; } }
        public ColumnCollection Cols
        {
            get { return _cols; }
            set
            {
                if (value == null || value == _cols) return;
                _cols.list.Clear();
                foreach (Column c in value.list) { c.grid = this; _cols.list.Add(c); }
                _cols.Fixed = value.Fixed; _cols.Frozen = value.Frozen;
                _cols.Renumber(); LayoutChanged();
            }
        }
        public CellStyleCollection Styles { get { return _styles; } set { if (value != null) { _styles = value; Invalidate(); } } }
        public CellRangeCollection MergedRanges { get; private set; }
        public GridTree Tree { get; private set; }
        public GridGlyphs Glyphs { get; private set; }
        public bool AllowEditing { get; set; } = true;
        public AllowSortingEnum AllowSorting { get; set; } = AllowSortingEnum.SingleColumn;
        public AllowDraggingEnum AllowDragging { get; set; } = AllowDraggingEnum.Columns;
        public AllowFreezingEnum AllowFreezing { get; set; }
        public AllowMergingEnum AllowMerging { get; set; }
        public AllowResizingEnum AllowResizing { get; set; } = AllowResizingEnum.Columns;
        public bool AutoResize { get; set; }
        public bool AutoGenerateColumns { get; set; } = true;
        public SelectionModeEnum SelectionMode { get; set; }
        public FocusRectEnum FocusRect { get; set; } = FocusRectEnum.Light;
        public HighLightEnum HighLight { get; set; } = HighLightEnum.Always;
        public DrawModeEnum DrawMode { get; set; }
        public DragModeEnum DragMode { get; set; }
        public DropModeEnum DropMode { get; set; }
        public ShowButtonsEnum ShowButtons { get; set; }
        public ShowThemedHeadersEnum ShowThemedHeaders { get; set; }
        public KeyActionEnum KeyActionEnter { get; set; } = KeyActionEnum.MoveDown;
        public KeyActionEnum KeyActionTab { get; set; } = KeyActionEnum.None;
        public SubtotalPositionEnum SubtotalPosition { get; set; } = SubtotalPositionEnum.AboveData;
        public bool UseCompatibleTextRendering { get; set; }
        public Column SortColumn { get { return _sortColumn; } }
        public bool Redraw { get { return _redraw; } set { _redraw = value; if (value) { LayoutChanged(); } } }
        public virtual int MouseRow { get { return _mouseRow; } }
        public virtual int MouseCol { get { return _mouseCol; } }
        public int RowSel { get { return _rowSel; } set { Select(_row, _col, value, _colSel); } }
        public int ColSel { get { return _colSel; } set { Select(_row, _col, _rowSel, value); } }
        public CellRange Selection { get { return new CellRange(this, _row, _col, _rowSel, _colSel); } }

        public int Row
        {
            get { return _row; }
            set { if (value != _row) Select(value, _col); }
        }
        public int Col
        {
            get { return _col; }
            set { if (value != _col) Select(_row, value); }
        }

        public object this[int row, int col] { get { return GetData(row, col); } set { SetData(row, col, value); } }
        public object this[int row, string col] { get { return GetData(row, col); } set { SetData(row, col, value); } }
        #endregion

        #region data binding
        internal DataTable BoundTable { get { return _view != null ? _view.Table : null; } }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                FinishEditing(true);
                if (_view != null) _view.ListChanged -= View_ListChanged;
                _dataSource = value;
                _view = null;
                if (value is DataView) _view = (DataView)value;
                else if (value is DataTable) _view = ((DataTable)value).DefaultView;
                else if (value is DataSet && ((DataSet)value).Tables.Count > 0) _view = ((DataSet)value).Tables[0].DefaultView;
                else if (value is IListSource && ((IListSource)value).GetList() is DataView) _view = (DataView)((IListSource)value).GetList();
                if (_view != null)
                {
                    _view.ListChanged += View_ListChanged;
                    if (AutoGenerateColumns) GenerateColumns();
                    RebuildRows(false);
                }
                else
                {
                    _rows.list.RemoveRange(_rows.Fixed, _rows.list.Count - _rows.Fixed);
                    _rows.Renumber();
                }
                _row = Math.Min(_row, _rows.Count - 1);
                if (_row >= 0 && _row < _rows.Fixed && _rows.Count > _rows.Fixed) _row = _rows.Fixed;
                _rowSel = _row;
                LayoutChanged();
                OnDataRefresh(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        void GenerateColumns()
        {
            DataTable t = _view.Table;
            _cols.Count = _cols.Fixed + t.Columns.Count;
            for (int i = 0; i < t.Columns.Count; i++)
            {
                Column c = _cols[_cols.Fixed + i];
                c.Name = t.Columns[i].ColumnName; c.Caption = t.Columns[i].Caption; c.DataType = t.Columns[i].DataType;
            }
        }

        void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) { Invalidate(); return; }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged) { Invalidate(); return; }
            RebuildRows(true);
            OnDataRefresh(e);
        }

        /// <summary>Lays the bound rows out in the view's order, keeping each data row's grid row (and its styles and checks) and each unbound node after the row it followed.</summary>
        void RebuildRows(bool keep)
        {
            Dictionary<DataRow, Row> old = new Dictionary<DataRow, Row>();
            Dictionary<DataRow, List<Row>> after = new Dictionary<DataRow, List<Row>>();
            List<Row> leading = new List<Row>();
            DataRow last = null;
            for (int i = _rows.Fixed; i < _rows.list.Count; i++)
            {
                Row r = _rows.list[i];
                if (r.view != null) { old[r.view.Row] = r; last = r.view.Row; }
                else if (keep && r.node != null)
                {
                    if (last == null) leading.Add(r);
                    else { List<Row> l; if (!after.TryGetValue(last, out l)) after[last] = l = new List<Row>(); l.Add(r); }
                }
            }
            _rows.list.RemoveRange(_rows.Fixed, _rows.list.Count - _rows.Fixed);
            _rows.list.AddRange(leading);
            foreach (DataRowView drv in _view)
            {
                Row r;
                if (!old.TryGetValue(drv.Row, out r)) r = new Row { grid = this };
                r.view = drv;
                _rows.list.Add(r);
                List<Row> l;
                if (after.TryGetValue(drv.Row, out l)) _rows.list.AddRange(l);
            }
            _rows.Renumber();
            if (_row >= _rows.Count) { _row = _rowSel = _rows.Count - 1; }
            LayoutChanged();
        }

        bool IsBound(Row r, Column c, out DataRow dr)
        {
            dr = null;
            if (r.view == null || c.Name.Length == 0) return false;
            dr = r.view.Row;
            return dr.Table.Columns.Contains(c.Name);
        }
        #endregion

        #region data access
        public object GetData(int row, int col)
        {
            if (row < 0 || col < 0 || row >= _rows.Count || col >= _cols.Count) return null;
            Row r = _rows[row]; Column c = _cols[col];
            DataRow dr;
            if (row >= _rows.Fixed && IsBound(r, c, out dr))
            {
                if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached) return null;
                return dr[c.Name];
            }
            object v;
            return r.values.TryGetValue(c, out v) ? v : null;
        }
        public object GetData(int row, string col) { return GetData(row, _cols.IndexOf(col)); }

        public bool SetData(int row, int col, object value) { return SetData(row, col, value, true); }
        public bool SetData(int row, int col, object value, bool coerce)
        {
            if (row < 0 || col < 0 || row >= _rows.Count || col >= _cols.Count) throw new IndexOutOfRangeException();
            Row r = _rows[row]; Column c = _cols[col];
            DataRow dr;
            if (row >= _rows.Fixed && IsBound(r, c, out dr))
            {
                DataColumn dc = dr.Table.Columns[c.Name];
                object v;
                if (!TryConvert(value, dc.DataType, out v)) return false;
                if (v == null) v = DBNull.Value;
                if (!Equals(dr[dc], v)) dr[dc] = v;
            }
            else
            {
                object v = value;
                if (coerce && row >= _rows.Fixed && c.DataType != null && !TryConvert(value, c.DataType, out v)) return false;
                r.values[c] = v;
            }
            InvalidateCell(row, col);
            if (_init == 0) { OnCellChanged(new RowColEventArgs(row, col)); RaiseGridChanged(GridChangedTypeEnum.CellChanged, row, col, row, col); }
            return true;
        }
        public bool SetData(int row, string col, object value) { return SetData(row, _cols.IndexOf(col), value); }

        internal static bool TryConvert(object value, Type type, out object result)
        {
            result = value;
            if (value == null || value == DBNull.Value) { result = null; return true; }
            if (type == null || type == typeof(object) || type.IsInstanceOfType(value)) return true;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                string s = value as string;
                if (s != null)
                {
                    if (s.Trim().Length == 0 && t != typeof(string)) { result = null; return true; }
                    if (t.IsEnum) { result = Enum.Parse(t, s, true); return true; }
                    if (t == typeof(bool)) { result = s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("Y", StringComparison.OrdinalIgnoreCase); return true; }
                    if (t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte))
                    {
                        decimal d = decimal.Parse(s, NumberStyles.Any, CultureInfo.CurrentCulture);
                        result = Convert.ChangeType(d, t, CultureInfo.InvariantCulture); return true;
                    }
                    if (t == typeof(DateTime)) { result = DateTime.Parse(s, CultureInfo.CurrentCulture); return true; }
                }
                if (t.IsEnum) { result = Enum.ToObject(t, value); return true; }
                result = Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception) { return false; }
        }

        public string GetDataDisplay(int row, int col)
        {
            Image img; CheckEnum chk;
            return GetDataDisplay(row, col, out img, out chk);
        }
        public string GetDataDisplay(int row, string col) { return GetDataDisplay(row, _cols.IndexOf(col)); }
        public string GetDataDisplay(int row, string col, out Image img, out CheckEnum check) { return GetDataDisplay(row, _cols.IndexOf(col), out img, out check); }
        public string GetDataDisplay(int row, int col, out Image img, out CheckEnum check)
        {
            img = null;
            check = col >= 0 && row >= 0 ? GetCellCheck(row, col) : CheckEnum.None;
            object v = GetData(row, col);
            if (v == null || v == DBNull.Value) return "";
            if (row < _rows.Fixed) return v.ToString();
            Column c = _cols[col];
            if (c.DataMap != null && c.DataMap.Contains(v)) { object m = c.DataMap[v]; return m == null ? "" : m.ToString(); }
            if (v is bool) return "";
            string fmt = c.Format;
            if (string.IsNullOrEmpty(fmt)) { CellStyle s = GetCellStyle(row, col) ?? _rows[row].Style ?? c.Style; if (s != null) fmt = s.Format; }
            if (!string.IsNullOrEmpty(fmt) && v is IFormattable)
            {
                try { return ((IFormattable)v).ToString(fmt, CultureInfo.CurrentCulture); } catch (FormatException) { }
            }
            return v.ToString();
        }

        public object GetUserData(int row, int col)
        {
            if (row < 0 || col < 0 || row >= _rows.Count || col >= _cols.Count) return null;
            object v; return _rows[row].userData.TryGetValue(_cols[col], out v) ? v : null;
        }
        public object GetUserData(int row, string col) { return GetUserData(row, _cols.IndexOf(col)); }
        public void SetUserData(int row, int col, object data) { _rows[row].userData[_cols[col]] = data; }

        public virtual CheckEnum GetCellCheck(int row, int col)
        {
            if (row < 0 || col < 0 || row >= _rows.Count || col >= _cols.Count) return CheckEnum.None;
            CheckEnum ch;
            if (_rows[row].checks.TryGetValue(_cols[col], out ch)) return ch;
            if (row >= _rows.Fixed)
            {
                object v = GetData(row, col);
                if (v is bool) return (bool)v ? CheckEnum.Checked : CheckEnum.Unchecked;
            }
            return CheckEnum.None;
        }
        public virtual void SetCellCheck(int row, int col, CheckEnum check)
        {
            Row r = _rows[row]; Column c = _cols[col];
            if (row >= _rows.Fixed && GetData(row, col) is bool && (check == CheckEnum.Checked || check == CheckEnum.Unchecked))
            {
                r.checks.Remove(c);
                SetData(row, col, check == CheckEnum.Checked);
                return;
            }
            if (check == CheckEnum.None) r.checks.Remove(c); else r.checks[c] = check;
            InvalidateCell(row, col);
        }

        public CellStyle GetCellStyle(int row, int col)
        {
            if (row < 0 || col < 0 || row >= _rows.Count || col >= _cols.Count) return null;
            CellStyle s; return _rows[row].styles.TryGetValue(_cols[col], out s) ? s : null;
        }
        public void SetCellStyle(int row, int col, CellStyle style)
        {
            if (style == null) _rows[row].styles.Remove(_cols[col]); else _rows[row].styles[_cols[col]] = style;
            InvalidateCell(row, col);
        }
        public void SetCellStyle(int row, int col, string styleName) { SetCellStyle(row, col, _styles[styleName]); }

        /// <summary>The style a cell is drawn with: the grid's base style, then the column's, the row's and the cell's own.</summary>
        public CellStyle GetCellStyleDisplay(int row, int col)
        {
            bool fix = row < _rows.Fixed || col < _cols.Fixed;
            CellStyle s = (fix ? _styles.Fixed : _styles.Normal).Flatten();
            if (row < 0 || col < 0 || row >= _rows.Count || col >= _cols.Count) return s;
            Column c = _cols[col]; Row r = _rows[row];
            if (!fix && row < _rows.Fixed + _rows.Frozen) s.MergeWith(_styles.Frozen);
            if (row < _rows.Fixed) s.TextAlign = c.TextAlignFixed;
            else if (!fix && c.HasTextAlign) s.TextAlign = c.TextAlign;
            if (!fix && !string.IsNullOrEmpty(c.Format)) s.Format = c.Format;
            if (!fix) s.MergeWith(c.Style);
            s.MergeWith(r.Style);
            s.MergeWith(GetCellStyle(row, col));
            if (s.TextAlign >= TextAlignEnum.GeneralTop)
            {
                object v = GetData(row, col);
                bool num = v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte;
                int v2 = s.TextAlign - TextAlignEnum.GeneralTop;
                s.TextAlign = (TextAlignEnum)((num ? 6 : 0) + v2);
            }
            return s;
        }

        public CellRange GetCellRange(int row, int col) { return new CellRange(this, row, col, row, col); }
        public CellRange GetCellRange(int r1, int c1, int r2, int c2) { return new CellRange(this, r1, c1, r2, c2); }

        public void Clear() { Clear(ClearFlags.All); }
        public void Clear(ClearFlags flags) { Clear(flags, 0, 0, _rows.Count - 1, _cols.Count - 1); }
        public void Clear(ClearFlags flags, CellRange rg) { Clear(flags, rg.TopRow, rg.LeftCol, rg.BottomRow, rg.RightCol); }
        public void Clear(ClearFlags flags, int row, int col) { Clear(flags, row, col, row, col); }
        public void Clear(ClearFlags flags, int r1, int c1, int r2, int c2)
        {
            for (int r = Math.Max(0, r1); r <= r2 && r < _rows.Count; r++)
                for (int c = Math.Max(0, c1); c <= c2 && c < _cols.Count; c++)
                {
                    Row row = _rows[r]; Column col = _cols[c];
                    DataRow dr;
                    if ((flags & ClearFlags.Content) != 0)
                    {
                        if (r >= _rows.Fixed && IsBound(row, col, out dr)) { if (dr.RowState != DataRowState.Deleted) dr[col.Name] = DBNull.Value; }
                        else if (r >= _rows.Fixed || c >= _cols.Fixed) row.values.Remove(col);
                        row.checks.Remove(col);
                    }
                    if ((flags & ClearFlags.Style) != 0) row.styles.Remove(col);
                    if ((flags & ClearFlags.UserData) != 0) row.userData.Remove(col);
                }
            Invalidate();
        }

        internal void RemoveRowAt(int index)
        {
            Row r = _rows[index];
            if (r.view != null)
            {
                // A bound row goes from the data source; the view's notice takes it off the grid.
                r.view.Row.Delete();
                if (_rows.list.Contains(r)) { _rows.list.Remove(r); _rows.Renumber(); }
            }
            else { _rows.list.RemoveAt(index); _rows.Renumber(); }
            if (_row >= _rows.Count) _row = _rowSel = _rows.Count - 1;
            RaiseGridChanged(GridChangedTypeEnum.RowRemoved, index, -1, index, -1);
            LayoutChanged();
        }

        public string ColumnInfo
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append(_cols.Count).Append(',').Append(_cols.Fixed).Append(',').Append(_cols.Frozen).Append('\n');
                foreach (Column c in _cols.list)
                    sb.Append(Esc(c.Name)).Append('\t').Append(Esc(c.Caption)).Append('\t').Append(c.Width).Append('\t').Append(c.Visible ? 1 : 0)
                      .Append('\t').Append(c.AllowEditing ? 1 : 0).Append('\t').Append(c.DataType == null ? "" : c.DataType.AssemblyQualifiedName)
                      .Append('\t').Append(Esc(c.Format)).Append('\t').Append(c.HasTextAlign ? ((int)c.TextAlign).ToString() : "").Append('\t').Append(Esc(c.EditMask)).Append('\n');
                return sb.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                string[] lines = value.Split('\n');
                string[] head = lines[0].Split(',');
                int count = int.Parse(head[0]);
                _cols.Count = count; _cols.Fixed = int.Parse(head[1]); _cols.Frozen = int.Parse(head[2]);
                for (int i = 0; i < count && i + 1 < lines.Length; i++)
                {
                    string[] f = lines[i + 1].Split('\t');
                    if (f.Length < 9) continue;
                    Column c = _cols[i];
                    c.Name = Unesc(f[0]); c.Caption = Unesc(f[1]); c.Width = int.Parse(f[2]); c.Visible = f[3] == "1"; c.AllowEditing = f[4] == "1";
                    c.DataType = f[5].Length == 0 ? null : Type.GetType(f[5]); c.Format = Unesc(f[6]);
                    if (f[7].Length > 0) c.TextAlign = (TextAlignEnum)int.Parse(f[7]);
                    c.EditMask = Unesc(f[8]);
                }
                LayoutChanged();
            }
        }
        static string Esc(string s) { return (s ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
        static string Unesc(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }
        #endregion

        #region ISupportInitialize
        public virtual void BeginInit() { _init++; }
        public virtual void EndInit() { if (_init > 0) _init--; if (_init == 0) LayoutChanged(); }
        #endregion

        internal void RaiseGridChanged(GridChangedTypeEnum type, int r1, int c1, int r2, int c2)
        {
            if (_init == 0) OnGridChanged(this, new GridChangedEventArgs(type, r1, c1, r2, c2));
        }
    }
}
