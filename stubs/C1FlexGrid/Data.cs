// Stands in for the vendor's C1FlexGrid grid control: sorting, subtotals, finding rows and saving the grid as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGridBase
    {
        #region sorting
        void HeaderSort(int col)
        {
            SortFlags order = _cols[col].Sort == SortFlags.Ascending ? SortFlags.Descending : SortFlags.Ascending;
            SortColEventArgs e = new SortColEventArgs(col, order);
            OnBeforeSort(e);
            if (e.Cancel) return;
            if (!e.Handled) Sort(e.Order, col);
            ShowSortAt(e.Order, col);
            OnAfterSort(e);
        }

        public void ShowSortAt(SortFlags order, int col)
        {
            foreach (Column c in _cols.list) c.Sort = SortFlags.None;
            if (col >= 0 && col < _cols.Count) { _cols[col].Sort = order; _sortColumn = _cols[col]; }
            else _sortColumn = null;
            Invalidate();
        }

        public virtual void Sort(SortFlags order, int col) { Sort(order, col, col); }
        public virtual void Sort(SortFlags order, int col1, int col2)
        {
            if (col1 < 0 || col1 >= _cols.Count) return;
            FinishEditing(false);
            if (_view != null)
            {
                List<string> keys = new List<string>();
                for (int c = Math.Min(col1, col2); c <= Math.Max(col1, col2) && c < _cols.Count; c++)
                {
                    if (!_view.Table.Columns.Contains(_cols[c].Name)) continue;
                    SortFlags o = (order & SortFlags.UseColSort) != 0 ? _cols[c].Sort : order;
                    keys.Add("[" + _cols[c].Name + "]" + ((o & SortFlags.Descending) != 0 ? " DESC" : " ASC"));
                }
                if (keys.Count > 0) { _view.Sort = string.Join(", ", keys.ToArray()); _sortColumn = _cols[col1]; return; }
            }
            Sort(order, new CellRange(this, _rows.Fixed, col1, _rows.Count - 1, col2));
        }
        public virtual void Sort(SortFlags order, CellRange rg)
        {
            int r1 = Math.Max(rg.TopRow, _rows.Fixed), r2 = Math.Min(rg.BottomRow, _rows.Count - 1);
            int c1 = rg.LeftCol, c2 = rg.RightCol;
            SortRows(r1, r2 - r1 + 1, delegate (Row a, Row b)
            {
                for (int c = c1; c <= c2; c++)
                {
                    SortFlags o = (order & SortFlags.UseColSort) != 0 ? _cols[c].Sort : order;
                    int n = (order & SortFlags.AsDisplayed) != 0
                        ? string.Compare(GetDataDisplay(a.index, c), GetDataDisplay(b.index, c), (order & SortFlags.IgnoreCase) != 0, CultureInfo.CurrentCulture)
                        : CompareValues(GetData(a.index, c), GetData(b.index, c), (order & SortFlags.IgnoreCase) != 0);
                    if (n != 0) return (o & SortFlags.Descending) != 0 ? -n : n;
                }
                return 0;
            });
            if (c1 >= 0 && c1 < _cols.Count) _sortColumn = _cols[c1];
        }
        public virtual void Sort(IComparer comparer) { Sort(_rows.Fixed, _rows.Count - _rows.Fixed, comparer); }
        public virtual void Sort(int rowStart, int rowCount, IComparer comparer) { SortRows(rowStart, rowCount, delegate (Row a, Row b) { return comparer.Compare(a, b); }); }

        void SortRows(int start, int count, Comparison<Row> cmp)
        {
            if (count <= 1 || start < 0 || start + count > _rows.Count) return;
            // stable: equal rows keep their order
            List<KeyValuePair<int, Row>> part = new List<KeyValuePair<int, Row>>();
            for (int i = 0; i < count; i++) part.Add(new KeyValuePair<int, Row>(i, _rows.list[start + i]));
            part.Sort(delegate (KeyValuePair<int, Row> a, KeyValuePair<int, Row> b) { int n = cmp(a.Value, b.Value); return n != 0 ? n : a.Key.CompareTo(b.Key); });
            for (int i = 0; i < count; i++) _rows.list[start + i] = part[i].Value;
            _rows.Renumber();
            LayoutChanged();
            RaiseGridChanged(GridChangedTypeEnum.RowMoved, start, -1, start + count - 1, -1);
        }

        static int CompareValues(object a, object b, bool ignoreCase)
        {
            bool an = a == null || a == DBNull.Value, bn = b == null || b == DBNull.Value;
            if (an || bn) return an == bn ? 0 : an ? -1 : 1;
            if (a.GetType() == b.GetType() && a is IComparable)
                return a is string ? string.Compare((string)a, (string)b, ignoreCase, CultureInfo.CurrentCulture) : ((IComparable)a).CompareTo(b);
            decimal x, y;
            if (decimal.TryParse(Convert.ToString(a, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out x)
                && decimal.TryParse(Convert.ToString(b, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out y)) return x.CompareTo(y);
            return string.Compare(a.ToString(), b.ToString(), ignoreCase, CultureInfo.CurrentCulture);
        }
        #endregion

        #region subtotals
        public void Subtotal(AggregateEnum function) { Subtotal(function, 0, -1, -1, ""); }
        /// <summary>Inserts a node row of the given level above or below each group of equal values in groupOn (the whole grid when groupOn is negative), holding the aggregate of totalOn.</summary>
        public void Subtotal(AggregateEnum function, int level, int groupOn, int totalOn, string caption)
        {
            if (function == AggregateEnum.Clear || function == AggregateEnum.None)
            {
                for (int i = _rows.Count - 1; i >= _rows.Fixed; i--) if (_rows.list[i].node != null) _rows.list.RemoveAt(i);
                _rows.Renumber(); LayoutChanged();
                return;
            }
            List<int[]> groups = new List<int[]>();
            int start = -1;
            for (int r = _rows.Fixed; r <= _rows.Count; r++)
            {
                bool end = r == _rows.Count || _rows.list[r].node != null;
                if (!end && start >= 0 && groupOn >= 0 && !Equals(Str(GetData(r, groupOn)), Str(GetData(start, groupOn)))) { groups.Add(new[] { start, r - 1 }); start = -1; }
                if (end) { if (start >= 0) groups.Add(new[] { start, r - 1 }); start = -1; continue; }
                if (start < 0) start = r;
            }
            if (groupOn < 0 && groups.Count > 1) groups = new List<int[]> { new[] { groups[0][0], groups[groups.Count - 1][1] } };
            bool above = SubtotalPosition == SubtotalPositionEnum.AboveData;
            for (int g = groups.Count - 1; g >= 0; g--)
            {
                int a = groups[g][0], b = groups[g][1];
                object total = totalOn >= 0 ? Aggregate(function, a, b, totalOn) : null;
                object key = groupOn >= 0 ? GetData(a, groupOn) : null;
                Node n = _rows.InsertNode(above ? a : b + 1, level);
                int capCol = groupOn >= 0 ? groupOn : _cols.Fixed;
                string text = string.IsNullOrEmpty(caption) ? (groupOn >= 0 ? Str(key) : "") : caption.Replace("{0}", Str(key));
                if (capCol < _cols.Count && capCol != totalOn) n.Row.values[_cols[capCol]] = text;
                if (totalOn >= 0) n.Row.values[_cols[totalOn]] = total;
            }
            LayoutChanged();
        }

        object Aggregate(AggregateEnum f, int r1, int r2, int col)
        {
            decimal sum = 0, min = decimal.MaxValue, max = decimal.MinValue; int count = 0;
            for (int r = r1; r <= r2; r++)
            {
                if (_rows[r].node != null) continue;
                object v = GetData(r, col);
                if (v == null || v == DBNull.Value) continue;
                decimal d;
                if (!decimal.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d)) { if (f == AggregateEnum.Count) count++; continue; }
                sum += d; count++; if (d < min) min = d; if (d > max) max = d;
            }
            switch (f)
            {
                case AggregateEnum.Count: return count;
                case AggregateEnum.Average: return count == 0 ? 0m : sum / count;
                case AggregateEnum.Max: return count == 0 ? 0m : max;
                case AggregateEnum.Min: return count == 0 ? 0m : min;
                default: return sum;
            }
        }
        #endregion

        #region finding
        public int FindRow(string str, int rowStart, int col, bool caseSensitive, bool fullMatch, bool wrap)
        {
            if (col < 0 || col >= _cols.Count || str == null) return -1;
            int n = _rows.Count - _rows.Fixed;
            int start = Math.Max(rowStart, _rows.Fixed);
            for (int i = 0; i < n; i++)
            {
                int r = start + i;
                if (r >= _rows.Count) { if (!wrap) break; r = _rows.Fixed + (r - _rows.Count); if (r >= start) break; }
                string t = GetDataDisplay(r, col);
                StringComparison cmp = caseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
                if (fullMatch ? string.Equals(t, str, cmp) : t.StartsWith(str, cmp)) return r;
            }
            return -1;
        }
        public int FindRow(object data, int rowStart, int col, bool wrap)
        {
            if (col < 0 || col >= _cols.Count) return -1;
            int n = _rows.Count - _rows.Fixed;
            int start = Math.Max(rowStart, _rows.Fixed);
            for (int i = 0; i < n; i++)
            {
                int r = start + i;
                if (r >= _rows.Count) { if (!wrap) break; r = _rows.Fixed + (r - _rows.Count); if (r >= start) break; }
                object v = GetData(r, col);
                if (Equals(v, data) || (v != null && data != null && Str(v) == Str(data))) return r;
            }
            return -1;
        }
        #endregion

        #region saving
        internal string GetClip(CellRange rg)
        {
            StringBuilder sb = new StringBuilder();
            for (int r = rg.TopRow; r <= rg.BottomRow; r++)
            {
                for (int c = rg.LeftCol; c <= rg.RightCol; c++) { if (c > rg.LeftCol) sb.Append('\t'); sb.Append(GetDataDisplay(r, c)); }
                if (r < rg.BottomRow) sb.Append("\r\n");
            }
            return sb.ToString();
        }

        public void SaveGrid(string fileName, FileFormatEnum format) { SaveGrid(fileName, format, FileFlags.None, Encoding.Default); }
        public void SaveGrid(string fileName, FileFormatEnum format, FileFlags flags) { SaveGrid(fileName, format, flags, Encoding.Default); }
        /// <summary>Writes the grid as comma- or tab-separated text, one line per row.</summary>
        public void SaveGrid(string fileName, FileFormatEnum format, FileFlags flags, Encoding encoding)
        {
            if (format != FileFormatEnum.TextComma && format != FileFormatEnum.TextTab && format != FileFormatEnum.TextCustom)
                throw new NotSupportedException("Only text formats are written by this grid.");
            char sep = format == FileFormatEnum.TextTab ? '\t' : ',';
            bool fixedCells = (flags & FileFlags.IncludeFixedCells) != 0, visible = (flags & FileFlags.VisibleOnly) != 0;
            bool display = (flags & FileFlags.AsDisplayed) != 0;
            using (StreamWriter w = new StreamWriter(fileName, false, encoding ?? Encoding.Default))
            {
                for (int r = fixedCells ? 0 : _rows.Fixed; r < _rows.Count; r++)
                {
                    if (visible && !_rows[r].Visible) continue;
                    if ((flags & FileFlags.SelectedRowsOnly) != 0 && r >= _rows.Fixed && !IsCellSelected(r, Math.Max(_col, _cols.Fixed))) continue;
                    StringBuilder line = new StringBuilder();
                    bool first = true;
                    for (int c = fixedCells ? 0 : _cols.Fixed; c < _cols.Count; c++)
                    {
                        if (visible && !_cols[c].Visible) continue;
                        if (!first) line.Append(sep);
                        first = false;
                        string t = display ? GetDataDisplay(r, c) : Str(GetData(r, c));
                        CheckEnum chk = GetCellCheck(r, c);
                        if (t.Length == 0 && chk != CheckEnum.None) t = chk == CheckEnum.Checked ? "True" : "False";
                        if (t.IndexOf(sep) >= 0 || t.IndexOf('"') >= 0 || t.IndexOf('\n') >= 0) t = "\"" + t.Replace("\"", "\"\"") + "\"";
                        line.Append(t);
                    }
                    w.WriteLine(line.ToString());
                }
            }
        }
        #endregion
    }
}
