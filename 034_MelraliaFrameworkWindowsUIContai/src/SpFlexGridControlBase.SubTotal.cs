/*
 * Adds subtotal and accumulated-total rows to a C1FlexGrid-based control whose DataSource is a
 * DataTable. It also provides range check toggling, text alignment mapping and number-text
 * helpers. SetTotal stores the grouping and summed columns, and GetSortExpression with
 * GetSortedDataTable orders a table by those groups. UpdateSubTotal removes old node rows, finds
 * each distinct group value's row block with GetDataPos, and inserts level-1 subtotal and level-2
 * accumulated nodes filled by the Get*SumValue methods. Each block's range is recorded in store.
 * GetDataSourceWithSubTotal converts the grid back into a copy of the DataTable with those node
 * rows placed between the data rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public partial class SpFlexGridControlBase : C1FlexGrid
    {
        #region 체크 액션 이미지
        /// <summary>
        /// Static fields, so one image reference is shared by every instance of the grid, not held
        /// per control.
        /// </summary>
        private static Image m_CheckImage = null;

        private static Image m_UnCheckImage = null;
        #endregion

        #region Public: Pirvate연관 변수
        
        /// <summary>
        /// 데이터 타입에 따른 ESCAPE 처리 리턴.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EsCapeRequireInput
        {
            get { return m_EscapeRequireInput; }
            set { m_EscapeRequireInput = value; }
        }

        #region Ctrn+A 기능시 전체 체크액션을 위한 이미지셋

        /// <summary>
        /// Hidden from the designer's property grid and never serialized into designer code, so the
        /// image can only be assigned at run time.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image CheckAllImage
        {
            get { return m_CheckAllImage; }
            set { m_CheckAllImage = value; }
        }
        #endregion
        #region Ctrn+D 기능시 전체 Uncheck 액션을 위한 이미지셋
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image UncheckAllImage
        {
            get { return m_UncheckAllImage; }
            set { m_UncheckAllImage = value; }
        }
        #endregion

        /// <summary>
        /// Write-only property that sets the same flag SetHighLightBorder sets, leaving the custom
        /// colors unchanged.
        /// </summary>
        public bool UseHighLightBorder
        {
            set { m_UseHighLightBorder = value; }
        }

        /// <summary>
        /// fontColor is stored in m_CustomColSelectionForeColor and borderColor in
        /// m_CustomRowSelectionBackColor, so any drawing code that reads those two fields gets
        /// these values.
        /// </summary>
        public void SetHighLightBorder(Color fontColor, Color borderColor, bool isUse)
        {
            m_UseHighLightBorder = isUse;
            m_CustomColSelectionForeColor = fontColor;
            m_CustomRowSelectionBackColor = borderColor;
        }
        #endregion

        #region 사용되는 함수
        /// <summary>
        /// Scans grid rows from the bottom up to the first non-fixed row and returns the first one
        /// bound to dataIndex. If no row matches, it returns Rows.Count - 1: with 10 rows and no
        /// match, the result is 9, the last row, not -1.
        /// </summary>
        int GetRowIndex(int dataIndex)
        {
            int result = Rows.Count - 1;
            for (int i = Rows.Count - 1; i >= Rows.Fixed; i--)
            {
                if (Rows[i].DataIndex == dataIndex)
                {
                    result = i;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a new StringFormat from the cell style's TextAlign, mapping Left/Center/Right to
        /// Near/Center/Far horizontally and Top/Center/Bottom to Near/Center/Far vertically. Each
        /// call allocates a fresh IDisposable object that belongs to the caller.
        /// </summary>
        StringFormat SetTextAlignment(OwnerDrawCellEventArgs e)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            switch (e.Style.TextAlign)
            {
                case TextAlignEnum.LeftTop:
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Near;
                    break;
                case TextAlignEnum.LeftCenter:
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    break;
                case TextAlignEnum.LeftBottom:
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Far;
                    break;
                case TextAlignEnum.CenterTop:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Near;
                    break;
                case TextAlignEnum.CenterCenter:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    break;
                case TextAlignEnum.CenterBottom:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Far;
                    break;
                case TextAlignEnum.RightTop:
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Near;
                    break;
                case TextAlignEnum.RightCenter:
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Center;
                    break;
                case TextAlignEnum.RightBottom:
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Far;
                    break;
                default:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    break;
            }
            // Text too long for the cell is cut and ends with an ellipsis rather than wrapping or
            // clipping mid-character.
            format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }

        /// <summary>
        /// Reduces a TextAlignEnum to its horizontal part only. Any value outside the nine listed
        /// cases falls back to Left.
        /// </summary>
        HorizontalAlignment GetTextAlignment(TextAlignEnum align)
        {
            HorizontalAlignment alignment = HorizontalAlignment.Left;
            switch (align)
            {
                case TextAlignEnum.LeftBottom:
                case TextAlignEnum.LeftCenter:
                case TextAlignEnum.LeftTop:
                    alignment = HorizontalAlignment.Left;
                    break;
                case TextAlignEnum.CenterBottom:
                case TextAlignEnum.CenterCenter:
                case TextAlignEnum.CenterTop:
                    alignment = HorizontalAlignment.Center;
                    break;
                case TextAlignEnum.RightBottom:
                case TextAlignEnum.RightCenter:
                case TextAlignEnum.RightTop:
                    alignment = HorizontalAlignment.Right;
                    break;
            }

            return alignment;
        }

        /// <summary>
        /// Mapping 붙여지어 있는지 여부 확인
        /// </summary>
        bool FindDataMapCol()
        {
            // Only the first visible column is examined. If no column is visible, index stays 0
            // and column 0's data map decides the result.
            int index = 0;
            foreach (SpGridColumn a in Columns)
            {
                if (a.Visible)
                {
                    index = a.Index;
                    break;
                }
            }
            if (Columns[index].HasDataMap == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        List<string> GetDistinctData(string columnName)
        {
            // Works only when the grid is bound directly to a DataTable; any other DataSource
            // yields null rather than an empty list.
            DataTable tb = base.DataSource as DataTable;
            if (tb != null)
            {
                List<string> rtnList = new List<string>();
                foreach (DataRow row in tb.Rows)
                {
                    // 해당 값이 존재하는 경우
                    if (rtnList.Contains(row[columnName].ToString()))
                        continue;

                    // Values are compared as strings, so 1 and "1" count as one value. Order is
                    // that of first appearance in the table, and DBNull becomes an empty string.
                    rtnList.Add(row[columnName].ToString());
                }
                tb = null;
                return rtnList;
            }
            return null;
        }

        List<string> GetDistinctData1(ref DataTable dt, string columnName)
        {
            if (dt != null)
            {
                // Rows whose ROW_TYPE is not 0 are skipped, so only plain data rows contribute
                // values. The (int) cast requires ROW_TYPE to hold a boxed int.
                List<string> rtnList = new List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    // RowType이 Node거나 해당 값이 존재하는 경우
                    if ((((int)row["ROW_TYPE"]) != 0) || rtnList.Contains(row[columnName].ToString()))
                        continue;

                    rtnList.Add(row[columnName].ToString());
                }
                return rtnList;
            }
            return null;
        }
        #endregion
         
        #region ▩ 서부총계 사용으로 그룹화 대상 칼럼을 쉽게 지정하도록 한다.

        /// <summary>
        /// Stores both arrays by reference. They must be set before UpdateSubTotal runs, because
        /// its loops index m_groupCols and m_calTargetCols directly.
        /// </summary>
        internal void SetTotal(string[] groupCols, string[] calTargetCols)
        {
            m_groupCols = groupCols;
            m_calTargetCols = calTargetCols;
        }
        #endregion
        
        #region ▩ 기존 데이터중 Value값을 가진 Top과 Bottom을 찾아주는 9.8.2017 현재 사용 여부 불투명
        /// <summary>
        /// 기존 데이터중 Value값을 가진 Top과 Bottom을 찾아주는 함수
        /// </summary>
        /// <param name="columnName">컬럼명</param>
        /// <param name="value">값</param>
        /// <param name="findFirst">true일 경우 첫번째 값을 먼저 찾은 후에 재귀호출로 마지막 Row를 찾는다.</param>
        void GetDataPos(string columnName, string value, int start, int end, ref int top, ref int bottom, bool findFirst)
        {
            int rowIndex = 0;
            object rowValue = System.DBNull.Value;

            // A start of -1 or anything inside the fixed header rows is moved to the first
            // scrollable row.
            if (start == -1 || start < Rows.Fixed) start = Rows.Fixed;

            rowIndex = start;
            // Searches the half-open range [start, end) and skips node rows, so existing subtotal
            // rows never end a block.
            while (rowIndex < end)
            {
                if (Rows[rowIndex].IsNode == false)
                {
                    rowValue = GetDataRow(rowIndex)[columnName];
                    if (findFirst == true)
                    {
                        if (rowValue != null)
                        {
                            if (rowValue.ToString() == value)
                            {
                                top = rowIndex;
                                // Once the first match is found, the method calls itself with
                                // findFirst false starting at that same row to locate the end of
                                // the block. Trace with one fixed row and data rows 1..5 holding
                                // A, A, B, B, C while searching for B: top = 3, and the rows with
                                // B then set bottom to 5 each time. Row 5 holds C, so bottom
                                // becomes 4.
                                GetDataPos(columnName, value, top, end, ref top, ref bottom, false);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Only the end of one contiguous run is found, so matching values must sit
                        // together, as they do after sorting by the group columns.
                        if (rowValue.ToString() != value)
                        {
                            bottom = rowIndex - 1;
                            return;
                        }
                        else
                        {
                            // While rows still match, bottom is set to the last grid row, so a
                            // block that runs to the end of the grid keeps bottom = Rows.Count -
                            // 1.
                            bottom = Rows.Count - 1;
                        }
                    }
                }
                rowIndex++;
            }
        }

        /// <summary>
        /// Same top/bottom search as the grid overload, but it runs over DataTable row indexes
        /// instead of grid rows. A negative start becomes 0.
        /// </summary>
        void GetDataPos(ref DataTable dt, string columnName, string value, int start, int end, ref int top, ref int bottom, bool findFirst)
        {
            int rowIndex = 0;
            object rowValue = System.DBNull.Value;

            if (start < 0) start = 0;

            object rowType = null;
            rowIndex = start;
            while (rowIndex < end)
            {
                rowType = dt.Rows[rowIndex]["ROW_TYPE"];
                // A row is skipped when the text of its ROW_TYPE equals
                // SpRowTypeEnum.SubTotal.ToString(); rows that pass this test take part in the
                // match.
                if (rowType != null && rowType.ToString() == SpRowTypeEnum.SubTotal.ToString())
                {
                    rowIndex++;
                    continue;
                }

                rowValue = dt.Rows[rowIndex][columnName];
                if (findFirst == true)
                {
                    if (rowValue != null)
                    {
                        if (rowValue.ToString() == value)
                        {
                            top = rowIndex;
                            // Recursion starts at the matched row with findFirst false, so bottom
                            // is the last index of the consecutive run, or dt.Rows.Count - 1 if
                            // the run reaches the end.
                            GetDataPos(ref dt, columnName, value, top, end, ref top, ref bottom, false);
                            return;
                        }
                    }
                }
                else
                {
                    if (rowValue.ToString() != value)
                    {
                        bottom = rowIndex - 1;
                        return;
                    }
                    else
                    {
                        bottom = dt.Rows.Count - 1;
                    }
                }

                rowIndex++;
            }
        }
        #endregion

        /// <summary>
        /// 노드 행 모두 지우기
        /// </summary>
        void ClearNodeRow()
        {
            // Drawing is suspended so that removing many rows repaints only once.
            Redraw = false;
            // The loop walks backwards so that removing row i does not shift the rows still to be
            // visited.
            for (int i = Rows.Count - 1; i >= Rows.Fixed; i--)
            {
                if (Rows[i].IsNode)
                    Rows.Remove(i);
            }
            Redraw = true;
        }

        #region private: 서브총계 처리부분
        /// <summary>
        /// BindingSource에 정해진 정렬조건으로 정렬된 DataTable을 반환하도록 처리한다.
        /// </summary>
        /// <param name="dt_src">원본 복사본 DataTable</param>
        /// <param name="sortExpr">정렬조건</param>
        /// <returns>정렬된 DataTable</returns>
        DataTable GetSortedDataTable(DataTable dt_src, string sortExpr)
        {
            DataTable rtn_dt = null;
            try
            {
                // The sort is applied only when a subtotal mode is on. Otherwise the same table
                // instance is returned unsorted.
                if (AllowSubTotal || AllowAccTotal)
                {
                    // The Sort is set on the source table's DefaultView, so that view stays sorted
                    // after this method returns. ToTable then copies the rows in view order into a
                    // new table.
                    DataView dv = dt_src.DefaultView;
                    dv.Sort = sortExpr;
                    rtn_dt = dv.ToTable();
                    if (dv != null)
                        dv = null;
                }
                else
                    rtn_dt = dt_src;
            }
            catch (Exception ee)
            {
                // The exception is only traced, so on failure the method returns null.
                TraceUtil.TraceExceptionCatched(ee, true);
            }
            return rtn_dt;
        }

        /// <summary>
        /// 그룹핑칼럼을 누적화해서 정렬조건을 만들어준다.
        /// </summary>
        /// <returns>정렬조건</returns>
        string GetSortExpression()
        {
            // Returns an empty string when no subtotal mode is on or no group columns were set
            // through SetTotal.
            string rtn = string.Empty;
            if (AllowSubTotal || AllowAccTotal)
            {
                if (m_groupCols != null)
                {
                    StringBuilder sb = new StringBuilder("");
                    for (int i = 0; i < m_groupCols.Length; i++)
                    {
                        if (i == m_groupCols.Length - 1)
                            sb.Append(string.Format("{0} ", m_groupCols[i]));
                        else
                            sb.Append(string.Format("{0}, ", m_groupCols[i]));
                    }
                    // For groups {"A", "B"} the result is "A, B  ASC ". ASC attaches to the last
                    // column, and earlier columns sort ascending by the DataView default.
                    sb.Append(" ASC ");

                    rtn = sb.ToString();
                }
            }
            return rtn;
        }

        /// <summary>
        /// 서브총계의 타입에 맞추어 DataSource를 다시 구성한다.
        /// </summary>
        /// <returns></returns>
        internal DataTable GetDataSourceWithSubTotal()
        {
            // Returns null when the grid is unbound or bound to something other than a DataTable,
            // and returns the bound table itself when neither total mode is on.
            if (base.DataSource == null)
                return null;
            DataTable dt_src = base.DataSource as DataTable;
            if (dt_src == null)
                return null;
            if (!AllowAccTotal && !AllowSubTotal)
                return dt_src;

            // Works on a copy, so the inserted node rows never reach the bound table.
            DataTable dt = dt_src.Copy();
            int dataIndex = 0;
            int al_cnt = 0;
            // Walks every grid row, fixed rows included. dataIndex tracks the table position just
            // after the last data row seen, and al_cnt counts rows already inserted into the copy.
            for (int i = 0; i < Rows.Count; i++)
            {
                if (Rows[i].IsNode == true)
                {
                    System.Data.DataRow row = dt.NewRow();

                    // Grid cells are copied by column name only where the table has a column of
                    // that name. Null cells become DBNull.
                    for (int j = 0; j < base.Cols.Count; j++)
                    {
                        if (dt.Columns.Contains(base.Cols[j].Name))
                            row[base.Cols[j].Name] = GetData(i, j) == null ? DBNull.Value : GetData(i, j);
                    }

                    // Adding al_cnt makes up for earlier inserts shifting the copy. Trace: data
                    // rows 0 and 1, then a node, gives an insert at 2 + 0 = 2. Data row 2, now at
                    // index 3, gives dataIndex 3, and a second node goes to 3 + 1 = 4, just after
                    // it.
                    dt.Rows.InsertAt(row, dataIndex + al_cnt);
                    al_cnt++;
                }
                else
                {
                    // A negative DataIndex resets the position to 0; otherwise the next node goes
                    // right after this data row. Positions assume grid order matches the copy's
                    // row order.
                    dataIndex = Rows[i].DataIndex < 0 ? 0 : (Rows[i].DataIndex + 1);
                }
            }
            return dt;
        }
        #endregion

        #region internal: 서브 총계 삽입

        #region 서브 총계를 삽입해주는 함수

        /// <summary>
        /// SubTotal 정보를 갱신한다.
        /// </summary>
        /// <param name="update"></param>
        internal void UpdateSubTotal(bool update)
        {
            // Does nothing unless subtotals or accumulated totals are enabled.
            if (!AllowSubTotal && !AllowAccTotal) return;

            try
            {
                int i = 0;
                int j = 0;

                // The block ranges are rebuilt from scratch on every call.
                if (store == null)
                    store = new TotalDataStoreCollection();
                else
                    store.Clear();

                // ignoreEvent is raised only when update is true, but the finally block clears it
                // in every case.
                if (update)
                    ignoreEvent = true;

                // All previous total rows are removed first, so each call starts from plain data
                // rows and totals are not inserted twice.
                ClearNodeRow();

                int top = 0;
                int bottom = 0;
                int oldRowTop = 1;
                int rowTop = 1;
                decimal sumValue = new decimal(0);

                // 그룹핑을 돌면서 각 칼럼에 담겨진 데이터 중 중복된 데이터의 Row Top, Bottom을 계산
                for (i = m_groupCols.Length - 1; i >= 0; i--)
                {
                    // Group columns are processed from last to first, and each one's distinct
                    // values also from last to first. Blocks are found again in the grid before
                    // each insert, so earlier inserts do not leave stale positions.
                    List<string> distinctList = GetDistinctData(m_groupCols[i]);
                    if (distinctList != null)
                    {
                        for (j = distinctList.Count - 1; j >= 0; j--)
                        {
                            TotalDataStore store1 = new TotalDataStore(m_groupCols[i], distinctList[j]);
                            // top and bottom keep their previous values if the value is not found
                            // in the grid.
                            GetDataPos(m_groupCols[i], distinctList[j].ToString(), Rows.Fixed, Rows.Count, ref top, ref bottom, true);

                            C1.Win.C1FlexGrid.Node subTotalNode = null;
                            C1.Win.C1FlexGrid.Node accTotalNode = null;

                            // Below the data, the subtotal goes one row past the block. The
                            // accumulated total goes two rows past when a subtotal was also
                            // inserted, else one, so the subtotal sits above the accumulated row.
                            if (m_subTotalPosition == SubtotalPositionEnum.BelowData)
                            {
                                if (AllowSubTotal) oldRowTop = 1;
                                if (AllowAccTotal)
                                {
                                    if (AllowSubTotal)
                                        rowTop = 2;
                                    else
                                        rowTop = 1;
                                }

                                // 서부총계 지정한 경우
                                if (AllowSubTotal)
                                {
                                    // Level 1 marks a subtotal node; each target column gets the
                                    // sum over rows equal to this group value.
                                    subTotalNode = Rows.InsertNode(bottom + oldRowTop, 1);
                                    for (int k = 0; k < m_calTargetCols.Length; k++)
                                    {
                                        sumValue = GetSubTotalSumValue(m_groupCols[i], distinctList[j], m_calTargetCols[k]);
                                        subTotalNode.Row[m_calTargetCols[k]] = sumValue;
                                    }

                                    subTotalNode.Row.AllowDragging = false;
                                    subTotalNode.Row.AllowEditing = false;
                                }

                                // 누계를 지정한 경우
                                if (AllowAccTotal)
                                {
                                    // Level 2 marks an accumulated-total node; its sums cover
                                    // every row whose group value is less than or equal to this
                                    // one.
                                    accTotalNode = Rows.InsertNode(bottom + rowTop, 2);
                                    for (int k = 0; k < m_calTargetCols.Length; k++)
                                    {
                                        sumValue = GetTotalSumValue(m_groupCols[i], distinctList[j], m_calTargetCols[k]);
                                        accTotalNode.Row[m_calTargetCols[k]] = sumValue;
                                    }

                                    accTotalNode.Row.AllowDragging = false;
                                    accTotalNode.Row.AllowEditing = false;
                                }
                            }
                            else
                            {
                                // 누계를 지정한 경우
                                if (AllowAccTotal)
                                {
                                    // Above the data, the accumulated row is inserted at top first
                                    // and the subtotal is then inserted at the same top. The
                                    // subtotal therefore ends above it, and each insert pushes the
                                    // block down by one.
                                    accTotalNode = Rows.InsertNode(top, 2);
                                    for (int k = 0; k < m_calTargetCols.Length; k++)
                                    {
                                        sumValue = GetTotalSumValue(m_groupCols[i], distinctList[j], m_calTargetCols[k]);
                                        accTotalNode.Row[m_calTargetCols[k]] = sumValue;
                                    }
                                    // top and bottom move down with the data, so the stored range
                                    // still covers the data rows and not the inserted node.
                                    top++;
                                    bottom++;

                                    accTotalNode.Row.AllowDragging = false;
                                    accTotalNode.Row.AllowEditing = false;
                                }

                                // 서부총계를 지정한 경우
                                if (AllowSubTotal)
                                {
                                    subTotalNode = Rows.InsertNode(top, 1);
                                    for (int k = 0; k < m_calTargetCols.Length; k++)
                                    {
                                        sumValue = GetSubTotalSumValue(m_groupCols[i], distinctList[j], m_calTargetCols[k]);
                                        subTotalNode.Row[m_calTargetCols[k]] = sumValue;
                                    }
                                    top++;
                                    bottom++;

                                    subTotalNode.Row.AllowDragging = false;
                                    subTotalNode.Row.AllowEditing = false;
                                }
                            }

                            // The recorded range is attached to both inserted nodes through
                            // UserData, so a node can be traced back to its data block.
                            store1.TopRow = top;
                            store1.BottomRow = bottom;
                            store.Add(store1);
                            if (subTotalNode != null) subTotalNode.Row.UserData = store1;
                            if (accTotalNode != null) accTotalNode.Row.UserData = store1;
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {
                // Cleared even on failure, so a thrown exception does not leave events suppressed.
                ignoreEvent = false;
            }
        }
        #endregion

        #region 합계를 계산해서 리턴해주는 함수

        /// <summary>
        /// 누계를 계산해서 리턴해주는 함수
        /// </summary>
        /// <param name="columnName">기준 칼럼명</param>
        /// <param name="data">기준 칼럼명에 대한 값</param>
        /// <param name="applyColumnName">계산하고자 하는 칼럼</param>
        /// <returns></returns>
        decimal GetTotalSumValue(string columnName, object data, string applyColumnName)
        {
            // Returns the running total: the sum of applyColumnName over rows whose group value is
            // less than or equal to data, compared as text. With group values A, B, C and data B,
            // rows in A and B are summed.
            decimal rtn = new decimal(0);

            string selUnitString = string.Empty;
            string filterString = string.Empty;
            DataTable dt = null;
            try
            {
                dt = base.DataSource as DataTable;

                if (dt != null)
                {
                    selUnitString = string.Format("Sum({0})", applyColumnName);
                    // Single quotes in the value are doubled, so a value like O'Neil does not
                    // break the filter literal.
                    filterString = string.Format("{0} <= '{1}'", columnName, Convert.ToString(data).Replace("'", "''"));

                    // Datatable의 컬럼의 DataType이 Object 인 경우, 계산하지 못한다. 따라서, TryParse 처리를 해야 한다.
                    if (dt.Columns[columnName].DataType.Name.ToUpper() == "OBJECT")
                    {
                        // DataTable.Compute cannot compare an Object-typed group column, so rows
                        // are summed by hand using the table's case sensitivity and locale. The
                        // type test is on the grouping column, not the summed one.
                        decimal valCal = new decimal(0);
                        string sCal = string.Empty;
                        object objCal = null;
                        foreach (DataRow row in dt.Rows)
                        {
                            // Deleted rows, null group values and rows that sort after data are
                            // left out, matching the "<=" filter used for typed columns.
                            if (row.RowState == DataRowState.Deleted || row[columnName] == DBNull.Value || string.Compare(row[columnName].ToString(), Convert.ToString(data), !dt.CaseSensitive, dt.Locale) > 0)
                                continue;
                            objCal = row[applyColumnName];
                            if (objCal == null || objCal == DBNull.Value)
                                sCal = "0";
                            else
                                sCal = objCal.ToString();
                            // Null, DBNull and blank amounts count as "0". Text that
                            // GridUtil.IsNumber rejects or decimal.TryParse cannot read is
                            // skipped.
                            if (sCal == null || sCal.Trim() == string.Empty)
                                sCal = "0";
                            if (GridUtil.IsNumber(sCal))
                            {
                                if (decimal.TryParse(sCal, NumberStyles.Any, null, out valCal))
                                    rtn += valCal;
                            }
                        }
                    }
                    else
                    {
                        // When no row matches, Compute returns DBNull, whose text is empty.
                        // TryParse then fails and rtn becomes 0.
                        object objValue = dt.Compute(selUnitString, filterString);
                        if (objValue != null)
                            decimal.TryParse(objValue.ToString(), out rtn);
                    }
                    
                }
            }
            catch (Exception ee)
            {
                // Errors are only traced, so a failure returns 0 or whatever was summed before the
                // exception.
                TraceUtil.TraceExceptionCatched(ee);
            }
            finally
            {
                if (dt != null) dt = null;
            }
            
            return rtn;
        }

        /// <summary>
        /// 누계를 계산해서 리턴해주는 함수
        /// </summary>
        /// <param name="dt">원본 DataTable</param>
        /// <param name="columnName">기준 칼럼명</param>
        /// <param name="data">기준 칼럼명에 대한 값</param>
        /// <param name="applyColumnName">계산하고자 하는 칼럼</param>
        /// <returns></returns>
        decimal GetTotalSumValue(ref DataTable dt, string columnName, object data, string applyColumnName)
        {
            decimal rtn = new decimal(0);
            if (dt != null)
            {
                string selUnitString = string.Format("Sum({0})", applyColumnName);
                // The ROW_TYPE = None condition limits the sum to plain data rows, so total rows
                // already present in dt are not counted again.
                string filterString = string.Format("{0} <= '{1}' AND ROW_TYPE = {2}", columnName, Convert.ToString(data).Replace("'", "''"), (int)SpRowTypeEnum.None);
                object objValue = dt.Compute(selUnitString, filterString);
                if (objValue != null && objValue != DBNull.Value)
                    rtn = Convert.ToDecimal(objValue);
            }
            return rtn;
        }

        /// <summary>
        /// 서브총계를 계산해서 리턴해주는 함수
        /// </summary>
        /// <param name="columnName">기준 칼럼명</param>
        /// <param name="data">기준 칼럼명에 대한 값</param>
        /// <param name="applyColumnName">계산하고자 하는 칼럼</param>
        /// <returns></returns>
        decimal GetSubTotalSumValue(string columnName, object data, string applyColumnName)
        {
            // Returns the sum of applyColumnName over rows whose group value equals data,
            // following the same Object-column fallback as GetTotalSumValue.
            decimal rtn = new decimal(0);

            string selUnitString = string.Empty;
            string filterString = string.Empty;
            DataTable dt = null;
            try
            {
                dt = base.DataSource as DataTable;
                if (dt != null)
                {
                    selUnitString = string.Format("Sum({0})", applyColumnName);
                    filterString = string.Format("{0} = '{1}' ", columnName, Convert.ToString(data).Replace("'", "''"));

                    // Datatable의 컬럼의 DataType이 Object 인 경우, 계산하지 못한다. 따라서, TryParse 처리를 해야 한다.
                    if (dt.Columns[columnName].DataType.Name.ToUpper() == "OBJECT")
                    {
                        decimal valCal = new decimal(0);
                        string sCal = string.Empty;
                        object objCal = null;
                        foreach (DataRow row in dt.Rows)
                        {
                            // Only rows whose group text compares equal under the table's case and
                            // locale rules are added; deleted and null rows are skipped.
                            if (row.RowState == DataRowState.Deleted || row[columnName] == DBNull.Value || string.Compare(row[columnName].ToString(), Convert.ToString(data), !dt.CaseSensitive, dt.Locale) != 0)
                                continue;
                            objCal = row[applyColumnName];
                            if (objCal == null || objCal == DBNull.Value)
                                sCal = "0";
                            else
                                sCal = objCal.ToString();
                            if (sCal == null || sCal.Trim() == string.Empty)
                                sCal = "0";
                            if (GridUtil.IsNumber(sCal))
                            {
                                if (decimal.TryParse(sCal, NumberStyles.Any, null, out valCal))
                                    rtn += valCal; ;
                            }
                        }
                    }
                    else
                    {
                        // A DBNull result from an empty match has empty text, so TryParse leaves
                        // rtn at 0.
                        object objValue = dt.Compute(selUnitString, filterString);
                        if (objValue != null)
                            decimal.TryParse(objValue.ToString(), out rtn);
                    }
                }
            }
            catch (Exception ee)
            {
                // Unlike the accumulated-total method, errors here propagate to the caller; in
                // UpdateSubTotal they leave that method through its own rethrow.
                throw ee;
            }
            finally
            {
                if (dt != null) dt = null;
            }

            return rtn;
        }

        /// <summary>
        /// 서브총계을 계산해서 리턴해주는 함수
        /// </summary>
        /// <param name="dt">원본 DataTable</param>
        /// <param name="columnName">기준 칼럼명</param>
        /// <param name="data">기준 칼럼명에 대한 값</param>
        /// <param name="applyColumnName">계산하고자 하는 칼럼</param>
        /// <returns></returns>
        decimal GetSubTotalSumValue(ref DataTable dt, string columnName, object data, string applyColumnName)
        {
            decimal rtn = new decimal(0);
            try
            {
                if (dt != null)
                {
                    string selUnitString = string.Format("Sum({0})", applyColumnName);
                    // Restricting to ROW_TYPE = None keeps previously inserted total rows out of
                    // the subtotal.
                    string filterString = string.Format("{0} = '{1}' AND ROW_TYPE = {2}", columnName, Convert.ToString(data).Replace("'", "''"), (int)SpRowTypeEnum.None);
                    object objValue = dt.Compute(selUnitString, filterString);
                    if (objValue != null && objValue != DBNull.Value)
                        rtn = Convert.ToDecimal(objValue);
                }
            }
            catch (Exception ee)
            {
                // Errors are traced and 0 is returned.
                TraceUtil.TraceExceptionCatched(ee);
            }
            return rtn;
        }
        #endregion
        #endregion

        /// <summary>
        /// 소숫점 형태로 사용할 것인지 판단한다.
        /// </summary>
        int GetDecimalSeparatorPosition(string currentText, NumberFormatInfo info)
        {
            // Returns the index of the culture's decimal separator: -1 when there is none, 0 when
            // the text starts with it.
            int decimalPos = 0;
            decimalPos = currentText.IndexOf(GetDecimalSeparator(info));
            return decimalPos;
        }

        /// <summary>
        /// 소숫점 기호 구하기
        /// </summary>
        string GetDecimalSeparator(NumberFormatInfo info)
        {
            return info.NumberDecimalSeparator;
        }

        /// <summary>
        /// 기본 소숫점 자리수
        ///    보여주기용 이 포멧이 아니라 소숫점 규칙이 필요할 경우, 계산용 자리수까지
        ///    포함해 Text값을 채워넣어야 함.
        /// </summary>
        int GetDecimalDigits(NumberFormatInfo info)
        {
            return info.NumberDecimalDigits;
        }

        /// <summary>
        /// 구간자 형태의 기호가 존재하는 경우
        /// </summary>
        string GetGroupSeparator(NumberFormatInfo info)
        {
            return info.NumberGroupSeparator;
        }

        /// <summary>
        /// 정수부의 길이 구하기
        /// </summary>
        int GetNumberPartLength(string numberText, NumberFormatInfo info)
        {
            int length = 0;
            // The integer part's length is the text before the separator, or the whole text when
            // there is none: "1234.5" and "1234" both give 4.
            int point = numberText.IndexOf(GetDecimalSeparator(info));

            if (point != -1)
                length = point;
            else
                length = numberText.Length;

            return length;
        }

        /// <summary>
        /// formattedText 문자열로부터 그룹 문자나 통화 기호 등의 형식화 문자를 모두 제거하고 되돌려 줍니다.
        /// </summary>
        string RemoveFormatting(string formattedText, NumberFormatInfo info, bool padIfEmpty)
        {
            string returnVal = string.Empty;
            string numberVal = string.Empty;
            // Leading and trailing spaces are removed first, so text made only of spaces returns
            // an empty string.
            formattedText = formattedText.Trim();		//제거 되기 전에 빈 스트링을 공백을 넣음
            if (formattedText != string.Empty)			//제거 되고 난 후에 위에서 공백이 추가되지 않도록 함
            {
                // Only a leading '-' counts as negative and is replaced by the culture's negative
                // sign; a trailing or parenthesized sign is dropped.
                if (formattedText[0] == '-')
                    returnVal = info.NegativeSign;		//returnVal 에 -표시

                // Every non-digit, decimal separator included, is removed: "-1,234.50" becomes the
                // negative sign followed by "123450".
                for (int index = 0; index < formattedText.Length; index++)
                {
                    if (char.IsDigit(formattedText[index]))
                        numberVal += formattedText[index];	//넘겨진 변수인 formattedText의 값들 중 숫자들을 numberVal에 붙임
                }

                // Text with no digits returns an empty string, or only the negative sign if it
                // started with '-', whatever padIfEmpty is.
                if ((numberVal == null || numberVal == string.Empty) && padIfEmpty)	//넘겨진 값 중에 아무 숫자도 없는 경우
                    numberVal = string.Empty;

                returnVal += numberVal;//returnVal에 숫자를 붙힘
            }

            return returnVal;
        }

        /// <summary>
        /// CodeSnippet To SetCheck
        /// </summary>
        private void SetCheckRange(int col, int startRow, int endRow)
        {
            // Drawing is suspended and m_bPreserveGridChangeEvent is set while cells change; both
            // are restored at the end of the method.
            Redraw = false;
            m_bPreserveGridChangeEvent = true;

            // Acts only when normal rows exist, the column uses a CheckBox editor and col is from
            // 1 to Cols.Count - 1.
            if (HasNormalRow)
            {
                if (this.Columns[col].EditorType == SpEditorTypeEnum.CheckBox)
                {
                    if (col > 0 && col < Cols.Count)
                    {
                        // The range is clamped to the scrollable rows. A start at or inside the
                        // header becomes Rows.Fixed, and an end past the grid becomes the last
                        // row.
                        int topRow = (startRow <= Rows.Fixed) ? Rows.Fixed : startRow;
                        int bottomRow = (endRow < Rows.Count) ? endRow : Rows.Count - 1;

                        int temp = 0;
                        // This works as a toggle. If any cell in the range is Unchecked, the first
                        // branch checks every cell; otherwise every cell is already in a
                        // non-Unchecked state and the second branch unchecks them all.
                        // CheckAllValidate orders the bounds itself, so it works before the swap
                        // below.
                        if (((((base.GetCellCheck(topRow, col) == CheckEnum.Checked) && 
                            (base.GetCellCheck(bottomRow, col) == CheckEnum.Unchecked)) || 
                            ((base.GetCellCheck(topRow, col) == CheckEnum.Unchecked) && 
                            (base.GetCellCheck(bottomRow, col) == CheckEnum.Unchecked))) || 
                            !CheckAllValidate(topRow, bottomRow, col)))
                        {
                            // A start below the end is swapped so the loop always runs upward over
                            // the whole selection.
                            if (topRow > bottomRow)
                            {
                                temp = topRow;
                                topRow = bottomRow;
                                bottomRow = temp;
                            }
                            for (int i = topRow; i <= bottomRow; i++)
                            {
                                SetCellCheck(i, col, CheckEnum.Checked);

                                RaiseChangedChecked(i, col, CheckEnum.Checked);
                            }
                        }
                        else if (CheckAllValidate(topRow, bottomRow, col))
                        {
                            // Each cell change raises RaiseChangedChecked for that row, so
                            // listeners get one notification per row.
                            if (topRow > bottomRow)
                            {
                                temp = topRow;
                                topRow = bottomRow;
                                bottomRow = temp;
                            }

                            for (int i = topRow; i <= bottomRow; i++)
                            {
                                SetCellCheck(i, col, CheckEnum.Unchecked);
                                RaiseChangedChecked(i, col, CheckEnum.Unchecked);
                            }
                        }
                    }
                }
            }
            m_bPreserveGridChangeEvent = false;
            Redraw = true;
        }

        private void SetUnCheckRangeOnly(int col, int startRow, int endRow)
        {
            // Row indexes below 1 end the call before anything is changed or suspended.
            if (startRow < 1 || endRow < 1)
                return;

            Redraw = false;
            m_bPreserveGridChangeEvent = true;

            if (HasNormalRow)
            {
                if (this.Columns[col].EditorType == SpEditorTypeEnum.CheckBox)
                {
                    if (col > 0 && col < Cols.Count)
                    {
                        // Same clamping as SetCheckRange. Every cell in the range is then
                        // unchecked regardless of its current state.
                        int topRow = (startRow <= Rows.Fixed) ? Rows.Fixed : startRow;
                        int bottomRow = (endRow < Rows.Count) ? endRow : Rows.Count - 1;

                        int temp = 0;
                        // Swapping lets a selection made bottom to top still cover the same rows.
                        if (topRow > bottomRow)
                        {
                            temp = topRow;
                            topRow = bottomRow;
                            bottomRow = temp;
                        }

                        for (int i = topRow; i <= bottomRow; i++)
                        {
                            SetCellCheck(i, col, CheckEnum.Unchecked);
                            RaiseChangedChecked(i, col, CheckEnum.Unchecked);
                        }
                    }
                }
            }
            m_bPreserveGridChangeEvent = false;
            Redraw = true;
        }

        private bool CheckAllValidate(int startRow, int endRow, int col)
        {
            // Bounds may come in either order, so they are swapped before the loop.
            int temp = 0;
            if (startRow > endRow)
            {
                temp = startRow;
                startRow = endRow;
                endRow = temp;
            }

            for (int i = startRow; i <= endRow; i++)
            {
                // Returns false at the first Unchecked cell. Cells in any other check state count
                // as checked, so the result is true only when none are Unchecked.
                if (base.GetCellCheck(i, col) == CheckEnum.Unchecked)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
