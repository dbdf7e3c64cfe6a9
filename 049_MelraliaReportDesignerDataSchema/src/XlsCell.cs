/*
 * Holds one spreadsheet cell as it is read from a row: its 1-based column and row, how many extra
 * columns and rows it merges, its style ID and its text. It also carries a drawing rectangle that
 * XlsTable.CalcCellRectangle fills in later. Cells compare by column alone.
 */
using System;

namespace Melralia.ReportDesigner.DataSchema
{
    public class XlsCell : IComparable
    {
        // 스타일 ID
        public string StyleID { get; set; }
        // 데이터 
        public string Data { get; set; }
        // 컬럼 순번
        public int ColumnIndex { get; set; }
        // 로우 순번
        public int RowIndex { get; set; }
        // 가로 병합 컬럼수
        public int MergeAcross { get; set; }
        // 세로 병합 로우수
        public int MergeDown { get; set; }

        /// <summary>
        /// These use the same units as column widths and row heights. They stay 0 until
        /// CalcCellRectangle sums the widths and heights of the table.
        /// </summary>
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; } 

        private XlsCell()
        {
            X = 0;
            Y = 0;
            Width = 0;
            Height = 0;
        }

        /// <summary>
        /// The merge counts are extra cells beyond the first, so 0 means no merge and MergeAcross 2
        /// covers three columns.
        /// </summary>
        public XlsCell(int columnIndex, int rowIndex, int mergeAcross, int mergeDown, string styleID, string data) : this()
        {
            this.ColumnIndex = columnIndex;
            this.RowIndex = rowIndex;
            this.MergeAcross = mergeAcross;
            this.MergeDown = mergeDown;
            this.StyleID = styleID;
            this.Data = data;
        }

        /// <summary>
        /// Orders by ColumnIndex only and ignores RowIndex. A null or non-XlsCell argument compares
        /// as equal and returns 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            XlsCell cell = obj as XlsCell;
            int ret = 0;
            if (cell != null)
            {
                if (cell.ColumnIndex == this.ColumnIndex)
                {
                    ret = 0;
                }
                else if (cell.ColumnIndex > this.ColumnIndex)
                {
                    ret = -1;
                }
                else
                {
                    ret = 1;
                }
            }

            return ret;
        }      
    }
}
