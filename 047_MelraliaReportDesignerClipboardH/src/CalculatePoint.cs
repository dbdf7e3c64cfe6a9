/*
 * Computes the layout of each parsed table: its width and column count from the first row, a
 * column index and X/Y position for every cell, and its height from the row heights. The static
 * grid reserveTable and the counts nRowCount and nColCount hold the state of the table being
 * processed. For each table GetTableWidth must run before CreateReserveTable, which sizes the grid
 * from nColCount, and GetTableHeight must run last because it reads the filled grid. Tables with
 * no rows are skipped.
 */
using System;
using Melralia.ReportDesigner.DataSchema;

namespace Melralia.ReportDesigner.ClipboardHtml.Hwp
{
    public class CalculatePoint
    {
        private static Reserve[,] reserveTable = null;
        private static int nRowCount;
        private static int nColCount;

        public static void Calculate(ref HtmlCommonList<HtmlTable> value)
        {
            nRowCount = 0;
            nColCount = 0;

            foreach (var table in value)
            {
                nRowCount = table.RowList.Count;

                if (nRowCount > 0)
                {
                    GetTableWidth(table);
                    CreateReserveTable(table);
                    GetTableHeight(table);
                }
            }
        }

        /// <summary>
        /// Adds the height stored in column 0 of each grid row; a row whose column 0 is covered by
        /// a rowspan adds 0, because covered slots keep Height 0. Example: a 40-high cell spanning
        /// rows 0 and 1 plus a 15-high cell in row 2 give 40 + 0 + 15 = 55.
        /// </summary>
        private static void GetTableHeight(HtmlTable htmlTable)
        {
            for (int i = 0; i < reserveTable.GetLength(0); i++)
            {
                htmlTable.Height += reserveTable[i, 0].Height;
            }
        }

        private static void GetTableWidth(HtmlTable htmlTable)
        {
            nColCount = 0;

            foreach (var cell in htmlTable.RowList[0].CellList)
            {
                // Spans of 0 or less count as 1, so a first row with cells of colspan 2 and no
                // colspan gives 3 columns; widths are added onto htmlTable.Width.
                nColCount += cell.ColSpan > 0 ? cell.ColSpan : 1;
                htmlTable.Width += cell.Width;
            }
        }

        private static void CreateReserveTable(HtmlTable htmlTable)
        {
            reserveTable = new Reserve[nRowCount, nColCount];

            // 초기화
            for (int i = 0; i < reserveTable.GetLength(0); i++)
            {
                for (int j = 0; j < reserveTable.GetLength(1); j++)
                {
                    reserveTable[i, j] = new Reserve();
                }
            }

            CalculateIndex(htmlTable);
        }

        private static void CalculateIndex(HtmlTable htmlTable)
        {
            foreach (HtmlRow row in htmlTable.RowList)
            {
                foreach (HtmlCell cell in row.CellList)
                {
                    int rowSpan = cell.RowSpan > 0 ? cell.RowSpan : 1;
                    int colSpan = cell.ColSpan > 0 ? cell.ColSpan : 1;
                    // FindNonIndex gives the first free slot, scanning rows from the top; only its
                    // column is used, while the row comes from the parser. Slots already marked
                    // CHILD by spans from earlier rows are passed over.
                    Index nextIndex = FindNonIndex();

                    cell.ColumnIndex = nextIndex.col;

                    reserveTable[cell.RowIndex, cell.ColumnIndex].cellType = CellType.PARENT;
                    reserveTable[cell.RowIndex, cell.ColumnIndex].Width = cell.Width;
                    reserveTable[cell.RowIndex, cell.ColumnIndex].Height = cell.Height;

                    if (cell.RowIndex == 0 && cell.ColumnIndex == 0)
                    {
                        // X, Y 초기화
                        cell.X = 0;
                        cell.Y = 0;
                    }
                    else
                    {
                        // Y walks up the column from the row above, adding each PARENT height; a
                        // CHILD slot jumps to the slot where its spanning cell starts, which is
                        // then added. Example: a 40-high cell at (0,0) with rowspan 2 gives the
                        // cell at (2,0) Y = 40, reached through the CHILD at (1,0). The walk stops
                        // at row -1 or at a free slot.
                        int nCalculateCol = cell.ColumnIndex;
                        int nCalculateRow = cell.RowIndex - 1;

                        // Y
                        while (nCalculateCol != -1 && nCalculateRow != -1)
                        {
                            Reserve r = reserveTable[nCalculateRow, nCalculateCol];

                            if (r.cellType == CellType.PARENT)
                            {
                                cell.Y += r.Height;
                                nCalculateRow--;
                            }
                            else if (r.cellType == CellType.CHILD)
                            {
                                nCalculateRow = r.parentIndex.row;
                                nCalculateCol = r.parentIndex.col;
                            }
                            else
                                break;
                        }

                        // X walks left in the same way, adding widths. Example: a cell at (0,0)
                        // with colspan 2 and width 50 makes (0,1) a CHILD, so the next cell in row
                        // 0 gets X = 50.
                        nCalculateCol = cell.ColumnIndex - 1;
                        nCalculateRow = cell.RowIndex;

                        // X
                        while(nCalculateCol != -1 && nCalculateRow != -1)
                        {
                            Reserve r = reserveTable[nCalculateRow, nCalculateCol];

                            if (r.cellType == CellType.PARENT)
                            {
                                cell.X += r.Width;
                                nCalculateCol--;
                            }
                            else if (r.cellType == CellType.CHILD)
                            {
                                nCalculateRow = r.parentIndex.row;
                                nCalculateCol = r.parentIndex.col;
                            }
                            else
                                break;
                        }
                    }

                    // Marks every still-free slot under the span as CHILD of this cell, clipped to
                    // the grid edges; the start slot is already PARENT and stays so.
                    for (int i = 0; i < rowSpan && cell.RowIndex + i < reserveTable.GetLength(0); i++)
                    {
                        for (int j = 0; j < colSpan && cell.ColumnIndex + j < reserveTable.GetLength(1); j++)
                        {
                            Reserve r = reserveTable[cell.RowIndex + i, cell.ColumnIndex + j];

                            if (r.cellType == CellType.NONE)
                            {
                                r.parentIndex.row = cell.RowIndex;
                                r.parentIndex.col = cell.ColumnIndex;
                                r.cellType = CellType.CHILD;
                            }
                        }
                    }
                }
            }
        }

        private static Index FindNonIndex()
        {
            Index index;
            index = new Index();

            for (int row = 0; row < reserveTable.GetLength(0); row++)
            {
                for (int col = 0; col < reserveTable.GetLength(1); col++)
                {
                    if (reserveTable[row, col].cellType == CellType.NONE)
                    {
                        index.row = row;
                        index.col = col;
                        return index;
                    }
                }
            }

            // With no free slot left, the default index (0,0) is returned.
            return index;
        }

        /// <summary>
        /// Reserve is a class, so the variable r in CalculateIndex refers to the grid slot itself,
        /// and writes through r change the grid.
        /// </summary>
        private class Reserve
        {
            internal float Width { get; set; }
            internal float Height { get; set; }
            internal CellType cellType;
            internal Index parentIndex;

            internal Reserve()
            {
                Width = 0;
                Height = 0;
                cellType = CellType.NONE;
                parentIndex = new Index();
            }
        }

        private struct Index
        {
            internal int row { get; set; }
            internal int col { get; set; }
        }

        /// <summary>
        /// NONE is a free slot, PARENT the slot where a cell starts, CHILD a slot covered by
        /// another cell's span.
        /// </summary>
        private enum CellType
        {
            NONE = 0,
            PARENT = 1,
            CHILD = 2,
        }
    }
}
