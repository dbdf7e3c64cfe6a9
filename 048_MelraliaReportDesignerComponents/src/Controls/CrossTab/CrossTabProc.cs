/*
 * Turns a flat DataTable into a cross table. Distinct values of the X fields become column headers
 * and distinct values of the Y fields become row headers. Each cell is an aggregate of the rows
 * matching both headers, computed with DataTable.Compute. GetPivotDataTable drives the work:
 * GetFunctionInclude and GetValueTitleInclude build each header table together with the parallel
 * TableXList or TableYList, inserting subtotal and total entries, and two CrossTabSummary
 * instances then fill the subtotal cells. Neither list is cleared before being filled, so a second
 * GetPivotDataTable call works on the lists built by the first.
 */
using System;
using System.Data;

using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    public class CrossTabProc
    {
        /// <summary>
        /// Prefix for the column names this class generates: the "↕Value" header column and the
        /// "↕Column{i}" value columns of the destination table.
        /// </summary>
        public char _columnUinqueChar = '↕';
        
        /// <summary>
        /// 원본 데이터
        /// </summary>
        public DataTable OriginData
        {
            get;
            set;
        }
        /// <summary>
        /// 가로 컬럼정보
        /// </summary>
        public CrossTabFieldList ColumnXList
        {
            get;
            set;
        }
        /// <summary>
        /// 세로 컬럼정보
        /// </summary>
        public CrossTabFieldList ColumnYList
        {
            get;
            set;
        }
        /// <summary>
        /// 수치열 컬럼정보
        /// </summary>
        public CrossTabFieldList ColumnZList
        {
            get;
            set;
        }
        /// <summary>
        /// 교차테이블 옵션선택
        /// </summary>
        public CrossTabOption ColumOption
        {
            get;
            set;
        }
        /// <summary>
        /// x축 리스트
        /// </summary>
        /// <value>The table X list.</value>
        public CrossTable TableXList
        {
            get;
            set;
        }
        /// <summary>
        /// y축 리스트
        /// </summary>
        public CrossTable TableYList
        {
            get;
            set;
        }

        /// <summary>
        /// Creates the two empty axis lists; the public constructor chains here, so both lists
        /// exist before GetFunctionInclude adds to them.
        /// </summary>
        protected CrossTabProc()
        {
            this.TableXList = new CrossTable();
            this.TableYList = new CrossTable();
        }
        /// <summary>
        /// 생성자..
        /// </summary>
        /// <param name="originData">DataTable</param>
        /// <param name="columnXList">CrossTabFieldList</param>
        /// <param name="columnYList">CrossTabFieldList</param>
        /// <param name="columnZList">CrossTabFieldList</param>
        /// <param name="columnOption">CrossTabOption</param>
        public CrossTabProc(DataTable originData, 
                            CrossTabFieldList columnXList, 
                            CrossTabFieldList columnYList,
                            CrossTabFieldList columnZList,
                            CrossTabOption columnOption)
            : this()
        {
            // The table, field lists and option are stored as given, not copied. GetPivotDataTable
            // reads ColumOption.ValueTitle, so the option must be non-null before it runs.
            this.OriginData = originData;
            this.ColumnXList = columnXList;
            this.ColumnYList = columnYList;
            this.ColumnZList = columnZList;
            this.ColumOption = columnOption;
        }

        /// <summary>
        /// 문자열 형식으로 dt 타입 변경
        /// </summary>
        private DataTable GetTableFieldTypeToString(DataTable dtTable)
        {
            // Clone copies only the schema, so each column's DataType can still be changed here;
            // ADO.NET refuses a type change once a column holds data.
            DataTable dt = dtTable.Clone();

            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.DataType != typeof(string))
                {
                    dc.DataType = typeof(string);
                }
            }

            // ImportRow puts each source value into the string-typed columns, giving the same rows
            // with every column typed string.
            foreach (DataRow item in dtTable.Rows)
            {
                dt.ImportRow(item);
            }

            return dt;
        }
        
        /// <summary>
        /// 값 부분 타이틀 cell 포함..
        /// </summary>
        /// <param name="crossTable">CrossTabFieldList</param>
        /// <param name="dtFieldTable">DataTable</param>
        /// <returns>타이틀 선택에 따라 값 리턴</returns>
        private DataTable GetValueTitleInclude(CrossTable crossTable, DataTable dtFieldTable)
        {
            // Expands each header row into one row per value field, with that field's SummaryText
            // in a new "↕Value" column. For example, 3 header rows and 2 value fields give 6 rows.
            // The parallel CrossTable is expanded the same way, and each copied list gets a clone
            // of the value field appended.
            DataTable dt = null;
            DataRow dr = null;
            string newColumn = _columnUinqueChar + "Value";
          
            // The column is added to the incoming table before it is cloned, so both the clone's
            // schema and every copied ItemArray include it as an empty last slot.
            dtFieldTable.Columns.Add(newColumn);

            dt = dtFieldTable.Clone();

            foreach (DataRow item in dtFieldTable.Rows)
            {
                foreach (CrossTabField field in this.ColumnZList)
                {
                    dr = dt.NewRow();
                    // Copies the header values, whose last slot is the new empty column; that slot
                    // then gets the value field's text.
                    dr.ItemArray = item.ItemArray;
                    dr[newColumn] = field.SummaryText;
                    dt.Rows.Add(dr);
                }
            }

            CrossTable newCrossTable = new CrossTable();
            CrossTabFieldList newCrossFieldList = null;
            CrossTabField newField = null;

            foreach (CrossTabFieldList item in crossTable)
            {
                foreach (CrossTabField field in this.ColumnZList)
                {
                    newCrossFieldList = item.Clone();
                    newField = field.Clone();
                    // Function check
                    if (item.ListType == CrossTabFieldListType.Summary)
                        newField.Function = item[item.ListTypeTargetNumber].Function;
                    // For a subtotal list, the appended value field takes the function of the
                    // field at the targeted level, so the whole subtotal row or column uses that
                    // level's aggregate.
                    newCrossFieldList.Add(newField);

                    newCrossTable.Add(newCrossFieldList);
                }
            }

            // CrossTable does not override Equals, so this is a reference check: the expanded
            // table replaces whichever axis list was passed in.
            if (crossTable.Equals(TableYList))
            {
                crossTable = TableYList = newCrossTable;
            }
            else
            {
                crossTable = TableXList = newCrossTable;
            }
            

            return dt;
        }

        /// <summary>
        /// 집계값 타이틀열에 삽입
        /// </summary>
        /// <param name="crossTable">CrossTabFieldList</param>
        /// <param name="dtFieldTable">DataTable</param>
        /// <param name="crossFiedlList">CrossTabFieldList</param>
        /// <param name="bUseTitle">메소드 구성</param>
        /// <returns>집계값 타이틀열에 삽입된 값 리턴</returns>
        private DataTable GetFunctionInclude(CrossTable crossTable, DataTable dtFieldTable, CrossTabFieldList crossFiedlList, bool bUseTitle)
        {
            // Works on a copy, so the distinct header table passed in stays unchanged. crossTable
            // gets one CrossTabFieldList per header row, parallel to dt, and every insert below is
            // made at the same index in both.
            DataTable dt = dtFieldTable.Copy();

            DataTable newTitleTable = null;
            DataRow newDataRow = null;
            // arrayIndex[level] holds the index of the first row of the next group at that level,
            // starting at 0; a PREVIOUS subtotal is inserted there, above its group.
            int[] arrayIndex = new int[crossFiedlList.Count];
            int beforeIndex = 0;

            CrossTabFieldList newCrossFieldList = null;
            CrossTabField newCrossField = null;

            // crossTable 교차테이블 조회할 때 사용할 Row값을 초기화
            foreach (DataRow row in dt.Rows)
            {
                newCrossFieldList = new CrossTabFieldList();

                // Header column i maps to field i of crossFiedlList, so the header table must have
                // the same columns, in the same order, as the field list.
                for (int columIndex = 0; columIndex < row.ItemArray.Length; columIndex++)
                {
                    newCrossField = crossFiedlList[columIndex].Clone();
                    newCrossField.FieldValue = row[columIndex].ToString();
                    newCrossFieldList.Add(newCrossField);
                }

                crossTable.Add(newCrossFieldList);
            }

            // ListType, ListTypeTargetNumber 속성값 설정
            // ListType : 값 리스트 타입, 일반(value), 집계(sumarry)
            // ListTypeTargetNumber : 집계 타겟 레벨
            // Function이 있을 경우 Row information 추가
            for (int arrayLow = crossFiedlList.Count - 1; arrayLow >= 0; arrayLow--)
            {
                // Walks the levels from the innermost field outwards. A field at level N > 0 with
                // a function gets a subtotal after each run of rows sharing the value of field
                // N-1; level 0 is left to the grand total below.
                if (arrayLow > 0 && crossFiedlList[arrayLow].Function != ECrossTabFunctions.None)
                {
                    for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex++)
                    {
                        // A group ends at the last row or where field N-1 changes in the next row.
                        // Example: with fields Region and City and a function on City, rows
                        // (A,x),(A,y),(B,z) end groups after (A,y) and after (B,z), so two
                        // subtotal rows are added.
                        if (dt.Rows.Count - 1 == rowIndex ||
                            dt.Rows[rowIndex][arrayLow - 1].ToString() != dt.Rows[rowIndex + 1][arrayLow - 1].ToString())
                        {
                            newDataRow = dt.NewRow();
                            newCrossFieldList = new CrossTabFieldList();

                            for (int columIndex = 0; columIndex < dt.Rows[rowIndex].ItemArray.Length; columIndex++)
                            {
                                // The subtotal row starts as a copy of the group's last row, so
                                // the key values of the outer levels (before N) are kept.
                                newDataRow[columIndex] = dt.Rows[rowIndex].ItemArray[columIndex];

                                newCrossField = crossFiedlList[columIndex].Clone();
                                newCrossField.FieldValue = newDataRow[columIndex].ToString();
                                newCrossFieldList.Add(newCrossField);
                            }

                            // From level N inwards, the row shows each field's SummaryText and the
                            // CrossTable entry gets an empty FieldValue. GetPivotDataTable treats
                            // an empty FieldValue as a cue to print SummaryText.
                            for (int columIndex = arrayLow; columIndex < crossFiedlList.Count; columIndex++)
                            {
                                newDataRow[columIndex] = crossFiedlList[columIndex].SummaryText;
                                newCrossFieldList[columIndex].FieldValue = "";
                            }

                            newCrossFieldList.ListType = CrossTabFieldListType.Summary;
                            newCrossFieldList.ListTypeTargetNumber = arrayLow;

                            // if item.Function == Function.Previous ==> 위쪽 방향, else ==> 아랫방향
                            if (crossFiedlList[arrayLow].Function.ToString().ToUpper().StartsWith("PREVIOUS"))
                            {
                                // A function name starting with PREVIOUS places the subtotal above
                                // its group; any other function places it right after the group's
                                // last row.
                                beforeIndex = arrayIndex[arrayLow];
                            }
                            else
                            {
                                beforeIndex = rowIndex + 1;
                            }

                            dt.Rows.InsertAt(newDataRow, beforeIndex);
                            crossTable.InsertAt(newCrossFieldList, beforeIndex);
                            // Either placement leaves the first row of the next group at rowIndex
                            // + 2. That index is recorded here, and the increment plus the loop
                            // step resume there without rereading the inserted row.
                            arrayIndex[arrayLow] = rowIndex + 2;
                            rowIndex++;
                        }
                    }
                }
            }

            // row에 마지막 function column 추가
            if (crossFiedlList.Count > 0 && crossFiedlList[0].Function != ECrossTabFunctions.None)
            {
                // A function on the outermost field adds one grand total row with SummaryText in
                // every column, at the top for PREVIOUS and at the bottom otherwise. Its list
                // targets level 0, which makes CrossTabSummary clear its buffers after using them.
                newDataRow = dt.NewRow();
                newCrossFieldList = new CrossTabFieldList();

                for (int columnIndex = 0; columnIndex < crossFiedlList.Count; columnIndex++)
                {
                    newDataRow[columnIndex] = crossFiedlList[columnIndex].SummaryText;
                    newCrossField = crossFiedlList[columnIndex].Clone();

                    newCrossFieldList.ListType = CrossTabFieldListType.Summary;
                    newCrossFieldList.ListTypeTargetNumber = 0;

                    newCrossFieldList.Add(newCrossField);
                }

                // if item.Function == Function.Previous ==> 위쪽 방향, else ==> 아랫방향
                if (crossFiedlList[0].Function.ToString().ToUpper().StartsWith("PREVIOUS"))
                {
                    beforeIndex = 0;
                }
                else
                {
                    beforeIndex = dt.Rows.Count;
                }

                dt.Rows.InsertAt(newDataRow, beforeIndex);
                crossTable.InsertAt(newCrossFieldList, beforeIndex);
            }

            // bUseTitle is true only for the axis chosen by ValueTitle, so value-field titles are
            // expanded on one axis at most.
            if (bUseTitle)
            {
                newTitleTable = this.GetValueTitleInclude(crossTable, dt);
            }
            else
            {
                newTitleTable = dt;
            }

            return newTitleTable;
        }

        /// <summary>
        /// dt 테이블 변환
        /// </summary>
        /// <returns></returns>
        public CrossTabResult GetPivotDataTable()
        {
            CrossTabResult result = new CrossTabResult();
            // All later changes to the value columns are made on this copy, so OriginData itself
            // keeps its columns and values.
            result.DataOrigin = this.OriginData.Copy();
            result.ValueFieldNames = this.ColumnZList.GetFieldNameList();

            // Column Title
            result.DataOrigin.DefaultView.Sort = this.ColumnXList.QuerySortList;
            // Sorting the view first orders the distinct header rows by QuerySortList; group
            // detection in GetFunctionInclude depends on equal keys being adjacent.
            result.DataTitleColumnsX = this.GetTableFieldTypeToString(result.DataOrigin.DefaultView.ToTable(true, ColumnXList.ToArrayFieldName()));
            result.DataTitleFunctionIncludeX = this.GetFunctionInclude(this.TableXList, result.DataTitleColumnsX, this.ColumnXList, (this.ColumOption.ValueTitle == ECrossUseTitle.ColTitle ? true : false));

            // Row Title
            result.DataOrigin.DefaultView.Sort = this.ColumnYList.QuerySortList;
            result.DataTitleColumnsY = this.GetTableFieldTypeToString(result.DataOrigin.DefaultView.ToTable(true, ColumnYList.ToArrayFieldName()));
            result.DataTitleFunctionIncludeY = this.GetFunctionInclude(this.TableYList, result.DataTitleColumnsY, this.ColumnYList, (this.ColumOption.ValueTitle == ECrossUseTitle.RowTitle ? true : false));

            // Row 동적 생성
            foreach (DataColumn dc in result.DataTitleFunctionIncludeY.Columns)
            {
                // Destination layout is one string column per Y header column, then one decimal
                // column per X header entry. For example, 2 Y header columns and 5 X entries give
                // 7 columns.
                result.DataDestination.Columns.Add(dc.ColumnName, typeof(string));
            }

            // 컬럼 값 동적 생성
            for (int i = 0; i < result.DataTitleFunctionIncludeX.Rows.Count; i++)
            {
                result.DataDestination.Columns.Add(_columnUinqueChar + "Column" + i.ToString(), typeof(decimal));
            }

            // SummaryText Data binding
            decimal cellValue = 0;
            // Each value field is parsed to decimal. Non-numeric text becomes 0 because TryParse
            // sets its out value to 0 on failure, and DBNull is left as is. The column is then
            // renamed, and a decimal expression column with the original name reads it, so Compute
            // sees decimals under the field's name.
            foreach (string column in result.ValueFieldNames)
            {
                foreach (DataRow row in result.DataOrigin.Rows)
                {
                    if (row[column] != DBNull.Value)
                    {
                        Decimal.TryParse(row[column].ToString(), out cellValue);
                        row[column] = cellValue;
                    }
                }
                result.DataOrigin.AcceptChanges();
                result.DataOrigin.Columns[column].ColumnName = "↔" + column + "↔";
                result.DataOrigin.Columns.Add(column, typeof(decimal), "↔" + column + "↔");
            }

            string stSubQuery = ""; 
            string query = ""; 
            string space = "";
            string stFunction = "";
            string func = " AND ";
            int totalRowCnt = 0;
            int totalColCnt = 0;
            int rowCount = 0;
            // Index of the last X header row; past the Y header columns, CrossTabSummary takes it
            // as the column that ends a flush.
            int rowIndex = result.DataTitleFunctionIncludeX.Rows.Count - 1;
            // Index of the last Y header entry, which is also the last destination row; the row
            // summary flushes its pending subtotals when this row is reached.
            int columIndex = result.DataTitleFunctionIncludeY.Rows.Count - 1;
            DataRow newRow = null;
            // Each cell's Compute runs on a ToTable snapshot of this view over the converted copy.
            DataView originRow = new DataView(result.DataOrigin);
            CrossTabField field = null;
            // crossSummaryCol fills the X subtotal cells of the current row from that row's
            // values, and its column count is the destination index of the last column.
            // crossSummaryRow buffers whole rows to fill the Y subtotal rows.
            CrossTabSummary crossSummaryCol = new CrossTabSummary(result.DataDestination, rowIndex + result.DataTitleFunctionIncludeY.Columns.Count, columIndex);
            CrossTabSummary crossSummaryRow = new CrossTabSummary(result.DataDestination, rowIndex, columIndex);
            
            foreach (CrossTabFieldList fieldylist in this.TableYList)
            {
                stSubQuery = "";
                query = "";
                totalColCnt = 0;

                newRow = result.DataDestination.NewRow();

                foreach (CrossTabField field1 in fieldylist)
                {
                    // Ends as the number of Y header columns, which is also the destination index
                    // of the first value column.
                    totalRowCnt = fieldylist.Count;

                    // An empty FieldValue marks a subtotal or total entry, which shows its
                    // SummaryText instead.
                    if (!string.IsNullOrEmpty(field1.FieldValue))
                    {
                        newRow[totalColCnt++] = field1.FieldValue;
                    }
                    else
                    {
                        newRow[totalColCnt++] = field1.SummaryText;
                    }

                    // Empty QueryWhere parts are skipped, and AND is added only between two
                    // non-empty parts.
                    if (!string.IsNullOrEmpty(query) && !string.IsNullOrEmpty(field1.QueryWhere))
                    {
                        query += " AND ";
                    }

                    query += field1.QueryWhere;
                    field = field1;
                }
                // With RowTitle, the aggregate comes from the last field of the Y list, which is
                // the appended value field; with ColTitle it is taken from the X list below.
                if (this.ColumOption.ValueTitle == ECrossUseTitle.RowTitle)
                {
                    stFunction = field.QueryFunction;
                }

                foreach (CrossTabFieldList field2 in this.TableXList)
                {
                    space = "";

                    foreach (CrossTabField field1 in field2)
                    {
                        if (!string.IsNullOrEmpty(space) && !string.IsNullOrEmpty(field1.QueryWhere))
                        {
                            space += " AND ";
                        }

                        space += field1.QueryWhere;
                        field = field1;
                    }

                    if (this.ColumOption.ValueTitle == ECrossUseTitle.ColTitle)
                    {
                        stFunction = field.QueryFunction;
                    }

                    if (!string.IsNullOrEmpty(space) && !string.IsNullOrEmpty(query))
                    {
                        func = " AND ";
                    }
                    else
                    {
                        func = "";
                    }

                    stSubQuery = space + func + query;

                    // Only cells where both entries are normal are computed here. A failing
                    // Compute leaves the cell DBNull, and that value is still buffered for
                    // subtotals.
                    if (field2.ListType == CrossTabFieldListType.Normal && fieldylist.ListType == CrossTabFieldListType.Normal)
                    {
                        try
                        {
                            newRow[totalColCnt] = originRow.ToTable().Compute(stFunction, stSubQuery);
                        }
                        catch (Exception)
                        { }
                        crossSummaryCol.AddDataColumn(field2[field2.Count - 1].FieldName, newRow[totalColCnt]);
                        // totalColCnt minus the Y header count is the position in TableXList; at
                        // the last entry, any subtotal requests still pending for this row are
                        // flushed.
                        if (totalColCnt - fieldylist.Count == rowIndex)
                        {
                            crossSummaryCol.InputListColFlush();
                        }
                    }
                    else if (field2.ListType == CrossTabFieldListType.Summary && fieldylist.ListType == CrossTabFieldListType.Normal)
                    {
                        // An X subtotal cell in a normal row is queued with its destination row
                        // and column. crossSummaryCol computes it from the values buffered under
                        // the same field name.
                        CrossTabInputField inputField = new CrossTabInputField();
                        inputField.InputCol = totalColCnt;
                        inputField.InputRow = rowCount;
                        inputField.SummaryLevel = field2.ListTypeTargetNumber;
                        inputField.FieldName = field2[field2.Count - 1].FieldName;
                        inputField.Function = field2[field2.ListTypeTargetNumber].Function;
                        crossSummaryCol.AddInputColFieldInfo(inputField);
                    }
                    totalColCnt++;
                }

                // The row must be in DataDestination before SetColDataToDestinationData writes by
                // row index; rowCount equals this row's index.
                result.DataDestination.Rows.Add(newRow);
                crossSummaryCol.SetColDataToDestinationData();
                // The row is copied after its subtotal columns are written, so Y subtotals also
                // aggregate the X subtotal cells.
                crossSummaryRow.AddDataRow(fieldylist[fieldylist.Count - 1].FieldName, newRow);

                // A Y subtotal row is queued with InputCol set to the first value column, so only
                // value columns are aggregated.
                if (fieldylist.ListType == CrossTabFieldListType.Summary)
                {
                    CrossTabInputField inputField = new CrossTabInputField();
                    inputField.InputCol = totalRowCnt;
                    inputField.InputRow = rowCount;
                    inputField.SummaryLevel = fieldylist.ListTypeTargetNumber;
                    inputField.FieldName = fieldylist[fieldylist.Count - 1].FieldName;
                    inputField.Function = fieldylist[fieldylist.ListTypeTargetNumber].Function;
                    crossSummaryRow.AddInputRowFieldInfo(inputField);
                }
                if (rowCount == columIndex)
                {
                    crossSummaryRow.InputListRowFlush();
                }

                rowCount++;
            }
            // Row subtotals are written only after all rows exist, because a PREVIOUS row subtotal
            // sits above the rows it covers.
            crossSummaryRow.SetRowDataToDestinationData();

            result.CrossTableX = this.TableXList;
            result.CrossTableY = this.TableYList;

            return result;
        }
    }
}
