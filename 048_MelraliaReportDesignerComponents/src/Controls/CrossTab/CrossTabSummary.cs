/*
 * Buffers cell values and computes subtotal cells for the cross table built by CrossTabProc, which
 * uses one instance per direction. Values arrive through AddDataColumn (single values) or
 * AddDataRow (whole rows), grouped by field name, and each buffered row carries a Level that
 * starts at -1. Subtotal requests arrive through AddInputColFieldInfo or AddInputRowFieldInfo. A
 * level-N request aggregates rows with Level < 0 or Level = N, then moves them to N-1 (or drops
 * them for level 0). Results wait in DataColRecord or DataRowRecord until the SetColData or
 * SetRowData method writes them into the destination; the column and row paths share InputList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    public class CrossTabSummary
    {
        /// <summary>
        /// Per value field name, a table with one decimal column holding the buffered cell values
        /// and a Level column.
        /// </summary>
        private Dictionary<string, DataTable> ColTable = new Dictionary<string, DataTable>();
        /// <summary>
        /// Per field name, copies of whole destination rows, with columns named column0..n plus
        /// Level.
        /// </summary>
        private Dictionary<string, DataTable> RowTable = new Dictionary<string, DataTable>();

        private DataTable DataDestination;

        /// <summary>
        /// Pending subtotal requests. Flush order follows list order, so front insertions run
        /// before appended ones.
        /// </summary>
        private List<CrossTabInputField> InputList
        {
            get;
            set;
        }
        /// <summary>
        /// Computed column subtotals as (row, col, value) until SetColDataToDestinationData writes
        /// them.
        /// </summary>
        public DataTable DataColRecord
        {
            get;
            set;
        }
        /// <summary>
        /// Starts with no columns; SetRowDestination builds its schema on first use.
        /// </summary>
        public DataTable DataRowRecord
        {
            get;
            set;
        }
        /// <summary>
        /// Destination column index that triggers an immediate flush in AddInputColFieldInfo.
        /// </summary>
        public int nTotalColCount
        {
            get;
            set;
        }
        /// <summary>
        /// Destination row index that triggers an immediate flush in AddInputRowFieldInfo.
        /// </summary>
        public int nTotalRowCount
        {
            get;
            set;
        }

        public CrossTabSummary(DataTable dataDestination, int totalColCount, int totalRowCount)
        {
            this.nTotalColCount = totalColCount;
            this.nTotalRowCount = totalRowCount;

            if (DataColRecord == null)
            {
                DataColRecord = new DataTable();
            }

            if (DataRowRecord == null)
            {
                DataRowRecord = new DataTable();
            }

            // Only DataColRecord gets its schema here; DataRowRecord's depends on the buffered row
            // layout.
            DataColRecord.Columns.Add("row", typeof(int)); 
            DataColRecord.Columns.Add("col", typeof(int)); 
            DataColRecord.Columns.Add("value", typeof(decimal));

            this.DataDestination = dataDestination;
            this.InputList = new List<CrossTabInputField>();
        }

        /// <summary>
        /// row방향의 집계값을 처리
        /// </summary>
        private void SetColDestination(CrossTabInputField inputField)
        {
            // The PREVIOUS prefix only chooses placement. It is stripped, and the rest of the
            // uppercased enum name is used as the Compute aggregate.
            string stFunction = inputField.Function.ToString().ToUpper().Replace("PREVIOUS", "");
            string stField = string.Format(" {0}( {1} ) ", stFunction, inputField.FieldName);
            string stLevel = string.Format("Level<0 or Level={0}",  inputField.SummaryLevel);
            List<DataRow> deleteRowList = new List<DataRow>();

            // Example: buffered 3 and 4 (Level -1) with a level-2 subtotal give 7 and move to
            // Level 1. After 5 arrives, a second level-2 subtotal gives 5. A level-1 subtotal then
            // matches all three rows and gives 12.
            object obj = this.ColTable[inputField.FieldName].Compute(stField, stLevel);

            // Only recorded here; the destination row is written later by
            // SetColDataToDestinationData.
            DataColRecord.Rows.Add(new object[] { inputField.InputRow, inputField.InputCol, obj });

            foreach (DataRow row in this.ColTable[inputField.FieldName].Rows)
            {
                // A level-0 (grand) total ends the group, so the buffered values are cleared;
                // otherwise the values used here are marked as rolled up to level N-1.
                if (inputField.SummaryLevel == 0)
                {
                    deleteRowList.Add(row);
                }
                else if (int.Parse(row["Level"].ToString()) < 0 || int.Parse(row["Level"].ToString()) == inputField.SummaryLevel)
                {
                    row["Level"] = inputField.SummaryLevel - 1;
                }
            }

            // Deletions are collected first because removing from Rows while enumerating it would
            // break the foreach.
            foreach (DataRow row in deleteRowList)
            {
                this.ColTable[inputField.FieldName].Rows.Remove(row);
            }
        }

        /// <summary>
        /// Colunm방향의 집계값을 처리
        /// </summary>
        /// <param name="inputField"></param>
        private void SetRowDestination(CrossTabInputField inputField)
        {
            string stFunction = inputField.Function.ToString().ToUpper().Replace("PREVIOUS", "");
            string stField = "";
            string stLevel = string.Format("Level<0 or Level={0}", inputField.SummaryLevel);
            
            List<DataRow> deleteRowList = new List<DataRow>();

            DataRow newRow = null;

            // The schema mirrors the buffered row table plus row and col columns, so column
            // positions match the destination by index, which SetRowDataToDestinationData relies
            // on.
            if (this.DataRowRecord.Columns.Count <= 0)
            {
                this.DataRowRecord = RowTable[inputField.FieldName].Clone();
                this.DataRowRecord.Columns.Add("row", typeof(int));
                this.DataRowRecord.Columns.Add("col", typeof(int));
            }

            DataTable dt = this.RowTable[inputField.FieldName];

            // Nothing is recorded when no rows are buffered for the field.
            if (dt.Rows.Count > 0)
            {
                newRow = DataRowRecord.NewRow();

                // Aggregates every column from InputCol onward, so the string header columns are
                // skipped. The Level column is aggregated too but lies beyond the destination's
                // column count and is never copied.
                for (int i = inputField.InputCol; i < dt.Columns.Count; i++)
                {
                    stField = string.Format("{0}( {1} )", stFunction, dt.Columns[i].ColumnName);
                    newRow[i] = dt.Compute(stField, stLevel);
                }

                newRow["row"] = inputField.InputRow;
                newRow["col"] = inputField.InputCol;
                DataRowRecord.Rows.Add(newRow);
            }

            // Select returns an array, so releveling rows inside the loop does not disturb the
            // iteration.
            foreach (DataRow row in dt.Select(stLevel))
            {
                if (inputField.SummaryLevel == 0)
                {
                    deleteRowList.Add(row);
                }
                else if (int.Parse(row["Level"].ToString()) < 0 || int.Parse(row["Level"].ToString()) == inputField.SummaryLevel)
                {
                    row["Level"] = inputField.SummaryLevel - 1;
                }
            }

            foreach (DataRow row in deleteRowList)
            {
                dt.Rows.Remove(row); 
            }
        }

        /// <summary>
        /// InputList 갯수가 Columuncount와 같으면 Destination의 집계값 컬럼으로 값을 넘겨준다.
        /// </summary>
        /// <param name="inputField"></param>
        public void AddInputColFieldInfo(CrossTabInputField inputField)
        {
            // When the subtotal lands on the last column, it is queued (a grand total last) and
            // everything pending is flushed at once.
            if (inputField.InputCol == this.nTotalColCount)
            {
                if (inputField.SummaryLevel == 0)
                {
                    this.InputList.Add(inputField);
                }
                else
                {
                    this.InputList.Insert(0, inputField);
                }
                this.InputListColFlush();
            }
            // Previous테그가 붙어있을경우 input컬럼에서 SummaryLevel과 FieldName이 같을 경우
            else if (inputField.Function.ToString().ToUpper().StartsWith("PREVIOUS"))
            {
                // For a PREVIOUS request, a pending request with the same level and field belongs
                // to the group that has just ended. It is computed now from the values buffered
                // since it was queued, and the new request is queued for the following group.
                // Example: Sub, a, b, Sub, c makes the first Sub a+b, and the last column's flush
                // makes the second c.
                CrossTabInputField match = this.InputList.Find(field => (field.SummaryLevel == inputField.SummaryLevel) && (field.FieldName == inputField.FieldName));

                if (match != null)
                {
                    this.SetColDestination(match);
                    this.InputList.Remove(match);
                }

                this.InputList.Insert(0, inputField);
            }
            else
            {
                // A following-direction subtotal sits after its group, so all its values are
                // already buffered and it is computed at once.
                this.SetColDestination(inputField);
                this.InputList.Remove(inputField);
            }
        }
        /// <summary>
        /// InputList 갯수가 Rowcount와 같으면 Destination의 집계값 컬럼으로 값을 넘겨준다.
        /// </summary>
        /// <param name="inputField"></param>
        public void AddInputRowFieldInfo(CrossTabInputField inputField)
        {
            // Same scheme as the column version, keyed on the destination row instead of the
            // column.
            if (inputField.InputRow == this.nTotalRowCount)
            {
                if (inputField.SummaryLevel == 0)
                {
                    this.InputList.Add(inputField);
                }
                else
                {
                    this.InputList.Insert(0, inputField);
                }

                this.InputListRowFlush();
            }
            // Previous테그가 붙어있을경우 input컬럼에서 SummaryLevel과 FieldName이 같을 경우
            else if (inputField.Function.ToString().ToUpper().StartsWith("PREVIOUS"))
            {
                CrossTabInputField match = this.InputList.Find(field => (field.SummaryLevel == inputField.SummaryLevel) && (field.FieldName == inputField.FieldName));

                if (match != null)
                {
                    this.SetRowDestination(match);
                    this.InputList.Remove(match);
                }

                this.InputList.Insert(0, inputField);
            }
            else
            {
                this.SetRowDestination(inputField);
                this.InputList.Remove(inputField);
            }
        }
        /// <summary>
        /// 입력 파라메터의 순서는 항상 fieldName 다음 DataRow여야 합니다.
        /// </summary>
        public void AddDataColumn(string fieldName, object Data)
        {
            // The field's buffer table is created on first use.
            AddColumn(fieldName);
            ColTable[fieldName].Rows.Add(new object[] {Data});
        }
        /// <summary>
        /// 입력 파라메터의 순서는 항상 fieldName 다음 DataRow여야 합니다.
        /// </summary>
        public void AddDataRow(string fieldName, DataRow dtRow)
        {
            AddColumn(fieldName, dtRow);
            // The ItemArray is one value shorter than the buffer table, so the trailing Level
            // column takes its default of -1.
            RowTable[fieldName].Rows.Add(dtRow.ItemArray);
        }

        private void AddColumn(string ColumnName)
        {
            if (!ColTable.ContainsKey(ColumnName))
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(ColumnName, typeof(decimal));
                dt.Columns.Add("Level", typeof(int));
                // -1 marks freshly added values that no subtotal has consumed yet.
                dt.Columns["Level"].DefaultValue = -1;
                ColTable.Add(ColumnName, dt);
            }
        }

        private void AddColumn(string ColumnName, DataRow dtRow)
        {
            if (!RowTable.ContainsKey(ColumnName))
            {
                string stColumnName = "";
                DataTable dt = new DataTable();

                for (int i = 0; i < dtRow.ItemArray.Length; i++)
                {
                    // Columns are named by position and take their types from the destination
                    // row's table, so SetRowDestination can address value columns by index.
                    stColumnName = "column" + i.ToString();
                    if (!dt.Columns.Contains(stColumnName))
                    {
                        dt.Columns.Add(stColumnName, dtRow.Table.Columns[i].DataType);
                    }
                }
                dt.Columns.Add("Level", typeof(int));
                dt.Columns["Level"].DefaultValue = -1;
                RowTable.Add(ColumnName, dt);
            }
        }
        /// <summary>
        /// InputList에서 Count가 컬럼수와 같은 데이터들을 모두 SetDestination한후 제거합니다.
        /// </summary>
        public void InputListColFlush()
        {
            // Runs in list order. A level-0 request is appended last, so the grand total is
            // computed after the other subtotals and then clears the buffer.
            foreach (CrossTabInputField item in this.InputList)
            {
                SetColDestination(item);
            }

            this.InputList.Clear();
        }

        public void InputListRowFlush()
        {
            foreach (CrossTabInputField item in this.InputList)
            {
                SetRowDestination(item);
            }

            this.InputList.Clear();
        }

        /// <summary>
        /// Destination으로 Ouput데이터 옮김, DataColRecord 정리 
        /// </summary>
        public void SetColDataToDestinationData()
        {
            int inputRow = 0;
            int inputCol = 0;

            foreach (DataRow row in this.DataColRecord.Rows)
            {
                inputRow = Convert.ToInt32(row["row"]);
                inputCol = Convert.ToInt32(row["col"]);
                // The destination row at inputRow must already exist, so this runs after the
                // current row has been added.
                this.DataDestination.Rows[inputRow][inputCol] = row["value"];
            }
            this.DataColRecord.Clear();
        }

        /// <summary>
        /// Destination으로 Ouput데이터 옮김, DataRowRecord 정리 
        /// </summary>
        public void SetRowDataToDestinationData()
        {
            int inputRow = 0;
            int inputCol = 0;

            foreach (DataRow row in this.DataRowRecord.Rows)
            {
                inputRow = Convert.ToInt32(row["row"]);
                inputCol = Convert.ToInt32(row["col"]);

                // Copies from the subtotal's first value column up to the destination's last
                // column; the record's extra Level, row and col columns fall past that count.
                for (int i = inputCol; i < this.DataDestination.Columns.Count; i++)
                {
                    this.DataDestination.Rows[inputRow][i] = row[i];
                }
            }

            // Cleared so the next call does not write the same subtotal rows again.
            this.DataRowRecord.Clear();

        }
    }
}
