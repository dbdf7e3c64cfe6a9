using System;
using System.Data;
using C1.Win.C1FlexGrid;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// 데이터 행(DataRow)과 행 상태(ROW_STATE 열)를 다루는 부분: 행 읽기/쓰기, 상태 읽기/쓰기, 행 추가/삭제/비우기, 메모 지우기.
    /// </summary>
    public partial class SpFlexGridControlBase : C1FlexGrid
    {
        /// <summary>행을 지우기 전 (Cancel로 막을 수 있음)</summary>
        public event SpRemoveRowEventHandler BeforeRemoveRow;
        /// <summary>행을 지운 뒤</summary>
        public event SpRemoveRowEventHandler AfterRemoveRow;
        /// <summary>병합 범위를 계산할 때</summary>
        public event SpMergedRangeEventHandler BeforeMergedRange;

        /// <summary>병합 범위. BeforeMergedRange 처리기가 범위를 바꿀 수 있습니다.</summary>
        public override CellRange GetMergedRange(int row, int col, bool clip)
        {
            CellRange rg = base.GetMergedRange(row, col, clip);
            if (BeforeMergedRange == null) return rg;
            SpMergedRangeEventArgs e = new SpMergedRangeEventArgs(row, col, clip, rg);
            BeforeMergedRange(this, e);
            return e.Range;
        }

        internal bool IsCellValid(int row, int col)
        {
            return row >= 0 && col >= 0 && row < Rows.Count && col < base.Cols.Count;
        }

        /// <summary>편집 중인 편집기의 글자 (편집 중이 아니면 빈 문자열)</summary>
        internal string GetDataEdit()
        {
            return this.Editor != null ? this.Editor.Text : string.Empty;
        }

        #region DataRow
        public DataRow GetDataRow()
        {
            return GetDataRow(this.Row);
        }

        /// <summary>그리드 행에 묶인 데이터 행. 고정 행, 합계 행, 데이터 원본이 없을 때는 null.</summary>
        public DataRow GetDataRow(int row)
        {
            DataTable dt = this.DataSource as DataTable;
            if (dt == null || row < Rows.Fixed || row >= Rows.Count) return null;
            int index = Rows[row].DataIndex;
            if (index < 0 || index >= dt.Rows.Count) return null;
            return dt.Rows[index];
        }

        public void SetDataRow(string colname, object value)
        {
            SetDataRow(this.Row, colname, value);
        }

        public void SetDataRow(int row, string colname, object value)
        {
            DataRow dr = GetDataRow(row);
            if (dr == null) return;
            dr[colname] = value ?? DBNull.Value;
        }
        #endregion

        #region ROW_STATE
        public SpRowStateEnum GetDataRowState()
        {
            return GetDataRowState(this.Row);
        }

        /// <summary>행의 ROW_STATE 값. 데이터 행이 없으면 None.</summary>
        public SpRowStateEnum GetDataRowState(int row)
        {
            DataRow dr = GetDataRow(row);
            if (dr == null || !dr.Table.Columns.Contains(ROW_STATE)) return SpRowStateEnum.None;
            object state = dr[ROW_STATE];
            if (state == null || state == DBNull.Value) return SpRowStateEnum.None;
            return (SpRowStateEnum)Enum.ToObject(typeof(SpRowStateEnum), state);
        }

        public void SetDataRowState(SpRowStateEnum state)
        {
            SetDataRowState(this.Row, state);
        }

        public void SetDataRowState(int row, SpRowStateEnum state)
        {
            DataRow dr = GetDataRow(row);
            if (dr == null || !dr.Table.Columns.Contains(ROW_STATE)) return;
            dr[ROW_STATE] = state;
        }

        /// <summary>행의 변경을 확정해 UnChanged로 되돌립니다.</summary>
        public void AcceptChanges(int row)
        {
            DataRow dr = GetDataRow(row);
            if (dr == null) return;
            if (dr.Table.Columns.Contains(ROW_STATE)) dr[ROW_STATE] = SpRowStateEnum.UnChanged;
            dr.AcceptChanges();
            this.Invalidate();
        }
        #endregion

        #region 행 추가
        public bool AddDataRow()
        {
            return AddDataRow(true, -1);
        }

        public bool AddDataRow(int index)
        {
            return AddDataRow(false, index);
        }

        /// <summary>
        /// 새 데이터 행을 (index가 음수이거나 last이면 맨 끝에) 넣고 ROW_STATE를 Added로 둡니다.
        /// BeforeAddDataRow에서 Cancel하면 넣지 않습니다. 넣은 뒤 AfterAddDataRow가 발생하고 새 행으로 이동합니다.
        /// </summary>
        internal bool AddDataRow(bool last, int index)
        {
            DataTable dt = this.DataSource as DataTable;
            if (dt == null) return false;
            if (!FinishEditing()) return false;

            int dataIndex = (last || index < 0) ? dt.Rows.Count : Math.Min(index - Rows.Fixed, dt.Rows.Count);
            if (dataIndex < 0) dataIndex = 0;
            DataRow newRow = dt.NewRow();
            SpAddRowEventArgs e = new SpAddRowEventArgs(-1, dataIndex);
            e.NewDataRow = newRow;
            OnBeforeAddDataRow(e);
            if (e.Cancel) return false;

            if (dt.Columns.Contains(ROW_STATE)) newRow[ROW_STATE] = SpRowStateEnum.Added;
            if (dataIndex >= dt.Rows.Count) dt.Rows.Add(newRow);
            else dt.Rows.InsertAt(newRow, dataIndex);

            int gridRow = -1;
            for (int i = Rows.Fixed; i < Rows.Count; i++)
            {
                if (GetDataRow(i) == newRow) { gridRow = i; break; }
            }
            e.Row = gridRow;
            e.DataIndex = dt.Rows.IndexOf(newRow);
            OnAfterAddDataRow(e);

            if (gridRow >= 0 && (m_isLastRowFocus || e.Selectable || !last))
            {
                int col = base.Cols.Fixed;
                if (!string.IsNullOrEmpty(e.SelectableColName) && base.Cols.Contains(e.SelectableColName)) col = base.Cols[e.SelectableColName].Index;
                else
                {
                    for (int c = base.Cols.Fixed; c < base.Cols.Count; c++)
                        if (base.Cols[c].Visible && base.Cols[c].AllowEditing && !Columns[c].EditSkip && !Columns[c].HasCheckBox) { col = c; break; }
                }
                base.Select(gridRow, col);
            }
            return true;
        }
        #endregion

        #region 행 삭제
        public Row RemoveRow(int row)
        {
            return RemoveRow(row, true);
        }

        /// <summary>
        /// 행을 지웁니다 (데이터 원본에서 빠집니다). 아직 입력하지 않은 추가 행(Added)은 clearAddRow가 true일 때만 지웁니다.
        /// BeforeRemoveRow에서 Cancel하면 지우지 않고 null을 돌려줍니다.
        /// </summary>
        public Row RemoveRow(int row, bool clearAddRow)
        {
            DataRow dr = GetDataRow(row);
            if (dr == null) return null;
            if (!clearAddRow && GetDataRowState(row) == SpRowStateEnum.Added) return null;

            SpAddRowEventArgs e = new SpAddRowEventArgs(row, Rows[row].DataIndex);
            e.NewDataRow = dr;
            if (BeforeRemoveRow != null) BeforeRemoveRow(this, e);
            if (e.Cancel) return null;

            FinishEditing(true);
            Row removed = Rows[row];
            dr.Table.Rows.Remove(dr);
            if (Rows.Count > Rows.Fixed && this.Row >= Rows.Count) base.Row = Rows.Count - 1;
            if (AfterRemoveRow != null) AfterRemoveRow(this, e);
            return removed;
        }

        /// <summary>첫 체크 열에 체크된 행을 모두 지웁니다.</summary>
        public void RemoveAllCheckedRow()
        {
            int col = GetFirstCheckBoxCol();
            if (col < 0) return;
            for (int row = Rows.Count - 1; row >= Rows.Fixed; row--)
            {
                if (!Rows[row].IsNode && GetCellCheck(row, col) == CheckEnum.Checked) RemoveRow(row, true);
            }
            UpdateCheckBoxColState(col, false);
        }

        /// <summary>RemoveAllCheckedRow와 같되, 지우는 동안 행마다의 데이터 원본 삭제 알림을 내지 않습니다.</summary>
        public void RemoveAllCheckedRow2()
        {
            m_bBatchRemoveRow = true;
            try { RemoveAllCheckedRow(); }
            finally { m_bBatchRemoveRow = false; }
        }

        int GetFirstCheckBoxCol()
        {
            for (int c = base.Cols.Fixed; c < base.Cols.Count; c++)
                if (Columns[c].HasCheckBox) return c;
            return -1;
        }

        /// <summary>모든 데이터 행을 비웁니다. append이면 추가 행을 하나 새로 둡니다.</summary>
        public void ClearRow(bool append)
        {
            DataTable dt = this.DataSource as DataTable;
            if (dt == null) return;
            FinishEditing(true);
            dt.Rows.Clear();
            if (append && AllowAddRow) AddDataRow(true, -1);
        }
        #endregion

        #region 체크
        public void SetCellCheckAll(int col, CheckEnum check)
        {
            if (col < base.Cols.Fixed || col >= base.Cols.Count || !Columns[col].HasCheckBox) return;
            for (int row = Rows.Fixed; row < Rows.Count; row++)
            {
                if (Rows[row].IsNode) continue;
                if (GetCellCheck(row, col) == check) continue;
                SetCellCheck(row, col, check);
                RaiseChangedChecked(row, col, check);
            }
            UpdateCheckBoxColState(col, check == CheckEnum.Checked);
        }

        public void SetCellCheckAll(string colName, CheckEnum check)
        {
            SetCellCheckAll(base.Cols[colName].Index, check);
        }

        public int GetCheckedRowCount(string colname)
        {
            return base.Cols.Contains(colname) ? GetCheckedRowCount(base.Cols[colname].Index) : 0;
        }
        #endregion

        /// <summary>열에서 값이 같은 첫 행 (없으면 -1)</summary>
        public int FindRow(object objFind, string colname)
        {
            return base.FindRow(objFind, Rows.Fixed, base.Cols[colname].Index, false);
        }

        #region 메모
        public void ClearMemo()
        {
            ClearMemo(this.Row);
        }

        /// <summary>행의 메모(메모 열이 가리키는 원본 열)를 비웁니다.</summary>
        public void ClearMemo(int rowIndex)
        {
            DataRow dr = GetDataRow(rowIndex);
            if (dr == null) return;
            for (int c = base.Cols.Fixed; c < base.Cols.Count; c++)
            {
                if (!Columns[c].IsNoteCol) continue;
                string source = Columns[c].NoteSourceCol;
                if (!string.IsNullOrEmpty(source) && dr.Table.Columns.Contains(source)) dr[source] = DBNull.Value;
            }
            this.Invalidate();
        }
        #endregion
    }
}
