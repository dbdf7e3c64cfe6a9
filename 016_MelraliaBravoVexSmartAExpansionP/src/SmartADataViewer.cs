using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.C1Excel;

namespace Melralia.BravoVex.SmartA.ExpansionPack
{
    /// <summary>엑셀 시트의 칸 하나(행, 열; 0부터)</summary>
    public class CellPoint
    {
        public CellPoint(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; private set; }

        public int Column { get; private set; }
    }

    /// <summary>
    /// 올린 엑셀 파일의 첫 시트를 보여주고, 검사를 통과하지 못한 칸을 붉게 칠해 보여주는 창.
    /// </summary>
    public class SmartADataViewer : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersWidth = 60 };

        public SmartADataViewer()
        {
            Text = "엑셀 자료 확인 - 붉은 칸의 값을 고쳐 주십시오";
            ClientSize = new Size(800, 500);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(grid);
        }

        public DataGridView Grid { get { return grid; } }

        public void ReadExcel(string fileName, List<CellPoint> errorCells)
        {
            using (C1XLBook book = new C1XLBook())
            {
                book.Load(fileName);
                XLSheet sheet = book.Sheets[0];
                int columns = 0;
                foreach (CellPoint p in errorCells) columns = System.Math.Max(columns, p.Column + 1);
                for (int r = 0; r < sheet.Rows.Count; r++)
                    for (int c = 0; c < 50; c++)
                        if (sheet[r, c].Value != null) columns = System.Math.Max(columns, c + 1);
                grid.ColumnCount = columns;
                for (int c = 0; c < columns; c++) grid.Columns[c].HeaderText = ((char)('A' + c % 26)).ToString();
                for (int r = 0; r < sheet.Rows.Count; r++)
                {
                    object[] values = new object[columns];
                    for (int c = 0; c < columns; c++) values[c] = sheet[r, c].Value;
                    grid.Rows.Add(values);
                    grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
                }
            }
            foreach (CellPoint p in errorCells)
                if (p.Row < grid.RowCount && p.Column < grid.ColumnCount)
                    grid.Rows[p.Row].Cells[p.Column].Style.BackColor = Color.LightCoral;
        }
    }
}
