/*
 * Lays out one worksheet table as a grid of positioned cells. The constructor sizes everything up
 * front from the declared column and row counts: a width per column, a height per row, and a
 * matrix that marks which grid slots some cell covers. SetColumnInfo and SetRowInfo record widths,
 * heights and cells and fill that matrix. CalcCellRectangle must run after them, because it pads
 * uncovered slots with blank cells and then turns summed widths and heights into each cell's X, Y,
 * Width and Height.
 */
using System.Xml;

namespace Melralia.ReportDesigner.DataSchema
{
    public class XlsTable
    {
        public XlsRowList RowList
        {
            get;
            set;
        }

        public XlsColumnInfoList ColumnInfoList
        {
            get;
            set;
        }

        private int _expandedColumnCount = 0;        
        private int _expandedRowCount = 0;

        private float  _defaultColumnWidth = 0;
        private float _defaultRowHeight = 0;

        /// <summary>
        /// Indexed as [row-1, column-1]. A 1 marks a slot covered by a cell, including every slot
        /// inside a merged area, and 0 marks an empty slot.
        /// </summary>
        private int[,] _arrCellExist;

        private XlsTable()
        {
        }

        public XlsTable(int colCount, int rowCount, float defaultColWidth, float defaultRowHeight) : this()
        {
            _expandedColumnCount = colCount;
            _expandedRowCount = rowCount;
            _defaultColumnWidth = defaultColWidth;
            _defaultRowHeight = defaultRowHeight;

            ColumnInfoList = new XlsColumnInfoList(colCount, defaultColWidth);
            RowList = new XlsRowList(rowCount, defaultRowHeight);
            _arrCellExist = new int[rowCount, colCount];
        }

        /// <summary>
        /// An ss:Index attribute overrides columnIndex. ss:Span counts extra columns, so Index 2
        /// with Span 3 sets columns 2 to 5. A Column without ss:Width resets those columns to the
        /// default width.
        /// </summary>
        public void SetColumnInfo(int columnIndex, XmlNode columnNode)
        {
            int span = 0;
            float width = _defaultColumnWidth;

            XmlAttribute colAttr = columnNode.Attributes["ss:Index"];
            if (colAttr != null)
            {
                columnIndex = int.Parse(colAttr.Value);
            }

            colAttr = columnNode.Attributes["ss:Span"];
            if (colAttr != null)
            {
                span = int.Parse(colAttr.Value);
            }

            colAttr = columnNode.Attributes["ss:Width"];
            if (colAttr != null)
            {
                width = float.Parse(colAttr.Value, System.Globalization.CultureInfo.InvariantCulture);
            }

            for (int i = columnIndex; i <= (columnIndex + span); i++)
            {
                // 셀 정보를 설정한다.
                this.ColumnInfoList[i - 1].Width = width;
            }
        }

        /// <summary>
        /// ss:Index moves rowIndex, and because it is passed by ref the caller sees the new value.
        /// This method never advances rowIndex itself.
        /// </summary>
        public void SetRowInfo(ref int rowIndex, XmlNode rownNode)
        {
            string data = "";
            string styleID = "";
            // Starts at 1 for each row. A cell without ss:Index lands right after the previous
            // cell and its merged columns.
            int columnIndex = 1;
            int mergeAcross = 0;
            int mergeDown = 0;

            XmlAttribute styleAttr = null;
            styleAttr = rownNode.Attributes["ss:Index"];
            if (styleAttr != null)
            {
                rowIndex = int.Parse(styleAttr.Value);
            }

            styleAttr = rownNode.Attributes["ss:Height"];
            if (styleAttr != null)
            {
                this.RowList[rowIndex - 1].Height = float.Parse(styleAttr.Value, System.Globalization.CultureInfo.InvariantCulture);
            }

            foreach (XmlNode childNode in rownNode.ChildNodes)
            {
                styleAttr = null;

                // Reset for each child so nothing leaks from the previous cell. columnIndex is
                // kept because it holds the next position.
                mergeAcross = 0;
                mergeDown = 0;
                data = "";
                styleID = "";

                if (childNode.Name.Equals("Cell", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    styleAttr = childNode.Attributes["ss:Index"];
                    if (styleAttr != null)
                    {
                        columnIndex = int.Parse(styleAttr.Value);
                    }

                    styleAttr = childNode.Attributes["ss:MergeAcross"];
                    if (styleAttr != null)
                    {
                        mergeAcross = int.Parse(styleAttr.Value);
                    }

                    styleAttr = childNode.Attributes["ss:MergeDown"];
                    if (styleAttr != null)
                    {
                        mergeDown = int.Parse(styleAttr.Value);                        
                    }

                    styleAttr = childNode.Attributes["ss:StyleID"];
                    if (styleAttr != null)
                    {
                        styleID = styleAttr.Value;
                    }
                    else
                    {
                        styleID = "Default";
                    }

                    // Marks every slot the cell covers, including the rows below it. For example,
                    // row 2, column 3 with MergeAcross 1 and MergeDown 1 marks rows 2–3 × columns
                    // 3–4, so CalcCellRectangle won't pad those slots.
                    for (int i = rowIndex; i <= (rowIndex + mergeDown); i++)
                    {
                        for (int j = columnIndex; j <= (columnIndex + mergeAcross); j++)
                        {
                            this._arrCellExist[i-1, j-1] = 1;
                        }
                    }
                                        
                    data = childNode.InnerText;
                    // The cell is stored only in the row where it starts, even when it merges
                    // down.
                    this.RowList[rowIndex - 1].CellList.Add(new XlsCell(columnIndex, rowIndex, mergeAcross, mergeDown, styleID, data));

                    // Steps past the cell and its merged columns. For example, column 2 with
                    // MergeAcross 2 leaves columnIndex at 5.
                    columnIndex++;
                    columnIndex += mergeAcross;
                }
            }
        }

        public bool IsCellDrawed( int rowInex, int columnIndex)
        {
            bool isDrawed = false;

            if ( this._arrCellExist[rowInex-1, columnIndex-1] >= 1)
            {
                isDrawed = true;
            }

            return isDrawed;
        }

        /// <summary>
        /// Sums a row's 0/1 entries. With 5 columns, one 3-wide merged cell plus one single cell
        /// gives 4.
        /// </summary>
        public int GetDrawCellCount( int rowIndex )
        {
            int DrawCount = 0;
            for (int i = 0; i < this._arrCellExist.GetLength(1); i++)
            {
                DrawCount += this._arrCellExist[rowIndex-1, i];
            }

            return DrawCount;
        }

        /// <summary>
        /// totColumnCount must not exceed the constructor's column count, because it is used to
        /// index the matrix.
        /// </summary>
        public void CalcCellRectangle( int totColumnCount, int totRowCount)
        {
            int cellColumnIndex = 1;
            int cellRowIndex = 1;
            int mergeAcross = 0;
            int mergeDown= 0;
            float totWidth = 0;
            float totHeight = 0;
            float totMergeWidth = 0;
            float totMergeHeight = 0;
            int rowDrawCellCount = 0;

            foreach (XlsRow row in this.RowList)
            {  
                // ■ 보완사항 1.  빈 Cell 갯수가 totColCount와 맞지 않는 경우  
                rowDrawCellCount = GetDrawCellCount(row.RowIndex);
                // Each uncovered slot gets a blank, unmerged cell with the Default style, appended
                // after the parsed cells.
                if( rowDrawCellCount < totColumnCount )
                {
                    for(int i =0; i < totColumnCount ;i++ )
                    {
                        if( !IsCellDrawed( row.RowIndex, (i+1) ))
                        {
                            XlsCell cell = new XlsCell( i+1, row.RowIndex, 0,0, "Default", "");
                            row.CellList.Add(cell);
                        }
                    }
                }

                // For example, with column widths 50, 60 and 70, a cell at column 2 with
                // MergeAcross 1 gets X = 50 and Width = 130. Y and Height come from row heights in
                // the same way.
                foreach (XlsCell cell in row.CellList)
                {
                    totWidth = 0;
                    totHeight = 0;
                    totMergeWidth = 0;
                    totMergeHeight = 0;

                    cellColumnIndex = cell.ColumnIndex;
                    cellRowIndex = cell.RowIndex;

                    mergeAcross = cell.MergeAcross;
                    mergeDown = cell.MergeDown;

                    // 기준점에 해당하는 컬럼 인덱스까지의 넓이 합
                    // 예로 3행3열이 rowIndex, colIndex로 넘어온 경우 
                    // 1~2 열 까지 넓이의 합. 
                    for ( int i = 1; i < cellColumnIndex; i++)
                    {
                        totWidth += this.ColumnInfoList[i-1].Width;
                    }

                    cell.X = totWidth;

                    // 병합된 셀의 넓이 합. 
                    for (int i = cellColumnIndex; i <= (cellColumnIndex + mergeAcross); i++)
                    {
                        totMergeWidth += this.ColumnInfoList[i - 1].Width;
                    }

                    cell.Width = totMergeWidth;

                    // 기준점에 해당하는 로우 인덱스까지의 높이 합
                    // 예로 3행3열이 rowIndex, colIndex로 넘어온 경우 
                    // 1~2 행 까지 높이의 합. 
                    for (int i = 1; i < cellRowIndex; i++)
                    {
                        totHeight += this.RowList[i - 1].Height;
                    }

                    cell.Y = totHeight;

                    // 병합된 셀의 높이 합. 
                    for (int i = cellRowIndex; i <= (cellRowIndex + mergeDown); i++)
                    {
                        totMergeHeight += this.RowList[i - 1].Height;
                    }

                    cell.Height = totMergeHeight;
                }

            }
        }
    }
}
