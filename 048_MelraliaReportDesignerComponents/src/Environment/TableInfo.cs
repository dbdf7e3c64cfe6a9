/*
 * Holds the layout data for a report table. It stores the table's size, the start offsets of its
 * columns and rows, its cells with text, span and alignment values, and small holders for HTML
 * class and id strings. Row heights and column widths are not stored; they are computed from the
 * offsets and the table's total size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Drawing;

namespace Melralia.ReportDesigner.Components.Environment
{
    public class TableInfo
    {
        public string Name;
        public string Id;
        public float Width;
        public float Height;

        /// <summary>
        /// Counts the entries in ypos, not in Rows, and nothing here keeps the two lists the same
        /// length.
        /// </summary>
        public int RowCount
        {
            get {  return ypos.Count; }
        }


        public int ColCount
        {
            get {  return xpos.Count; }
        }

        /// <summary>
        /// Each height is the gap between one ypos entry and the next, and the last row runs to
        /// Height. For ypos {0, 20, 50} and Height 80 this gives {20, 30, 30}. This assumes ypos is
        /// ascending, and an empty ypos throws at ypos[ypos.Count - 1].
        /// </summary>
        public List<float> RowHeights
        {
            get
            {
                List<float> heights = new List<float>();
                for (int i = 0; i < ypos.Count - 1; i++)
                {
                    float h = ypos[i + 1] - ypos[i];
                    heights.Add(h);
                }
                heights.Add(this.Height - ypos[ypos.Count - 1]);
                return heights;
            }
        }

        /// <summary>
        /// Works like RowHeights but uses xpos and Width. For xpos {10, 40} and Width 100 this
        /// gives {30, 60}.
        /// </summary>
        public List<float> ColWidths
        {
            get
            {
                List<float> widths = new List<float>();

                for (int i = 0; i < xpos.Count - 1; i++)
                {
                    float w = xpos[i + 1] - xpos[i];
                    widths.Add(w);
                }

                widths.Add(this.Width - xpos[xpos.Count - 1]);
             
                return widths;
            }
        }

        public List<TableCellInfo> TableCellInfo = new List<TableCellInfo>();
        /// <summary>
        /// There is one start offset per column in xpos and one per row in ypos, and ColCount,
        /// RowCount, ColWidths and RowHeights all read from them.
        /// </summary>
        public List<float> xpos = new List<float>();
        public List<float> ypos = new List<float>();
        public PointF location = new PointF();
        public List<TableRow> Rows = new List<TableRow>();
    }

    public class TableRow
    {
        public List<TableCellInfo> Cells = new List<TableCellInfo>();
        public float Height;
    }

    public class TableCellInfo
    {
        public string Text;

        public bool isDrawCell = true;
        public int 가로병합사이즈 = 1;
        public int 세로병합사이즈 = 1;
        public 세로병합 세로병합 = Components.Environment.세로병합.ING;
        public string 가로정렬 = string.Empty;
        public string 세로정렬 = string.Empty;
        public float x, y, width,height;
        public string Tag;
        public bool TitleCell;
    }

    public class Htmlclass
    {
        public Htmlclass()
        {

        }
        public string DIV { get; set; }

        public string FONT_NAME { get; set; }
    }

    public class Htmlid
    {
        public Htmlid()
        {

        }

        public string TR { get; set; }
        public string TD { get; set; }
        public string FONT_SIZE { get; set; }
    }

    public class HtmlTag
    {
        public Htmlclass Htmlclass { get; set; }

        public Htmlid Htmlid { get; set; }

        /// <summary>
        /// Creates both parts up front, so callers can set Htmlclass.DIV or Htmlid.TD without
        /// checking for null.
        /// </summary>
        public HtmlTag()
        {
            Htmlclass = new Htmlclass();
            Htmlid = new Htmlid();
        }
    }

    public class Cell
    {
        private int _row;
        private int _col;
        private DzRectangle _rectagle;

        /// <summary>
        /// The other constructors chain back to this one, so _rectagle always exists before they
        /// set X, Y, Width or Height on it.
        /// </summary>
        public Cell()
        {
            _row = 0;
            _col = 0;
            _rectagle = new Melralia.ReportDesigner.Components.Drawing.DzRectangle();
        }

        public Cell(int row, int col)
            : this()
        {
            _row = row;
            _col = col;
        }

        public Cell(int row, int col, float x, float y)
            : this(row, col)
        {
            _rectagle.X = x;
            _rectagle.Y = y;
        }

        public Cell(int row, int col, float x, float y, float width, float height)
            : this(row, col, x, y)
        {
            _rectagle.Width = width;
            _rectagle.Height = height;
        }

        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }

        public int Col
        {
            get { return _col; }
            set { _col = value; }
        }

        /// <summary>
        /// Returns the stored rectangle object itself, and the setter replaces it with any value,
        /// including null.
        /// </summary>
        public DzRectangle CellInfo
        {
            get { return _rectagle; }
            set { _rectagle = value; }
        }
    }
}
