/*
 * Event data for drawing one grid cell with the handler's own code. It holds the target Graphics,
 * the cell bounds, text and CellStyle, and adds a HandledFormat flag beside the inherited Handled
 * flag. A handler may change Text and Style, then call DrawCell to paint any mix of background,
 * border and content using the current values. TextRect, which content drawing uses, is not set by
 * the constructor and stays Rectangle.Empty until code in the same assembly assigns it.
 */
using System.Drawing;


namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class MelraliaOwnerDrawCellEventArgs : MelraliaHandledEventArgs
    {
        private Graphics graphics;
        private string cellId;
        private int row;
        private int col;

        private Rectangle bounds = Rectangle.Empty;
        private Rectangle textRect = Rectangle.Empty;

        private CellStyle style;
        private string text;

        private bool handledFormat = false;

        public MelraliaOwnerDrawCellEventArgs(string cellId, int row, int col, Graphics g, Rectangle bounds, string text, CellStyle style)
        {
            this.cellId = cellId;
            this.row = row;
            this.col = col;
            this.graphics = g;
            this.bounds = bounds;
            this.text = text;
            this.style = style;
        }

        #region Methods

        /// <summary>
        /// 사용자 정의의 셀을 그리고자 할 경우, 해당 이벤트에서 호출한다.
        /// </summary>
        public void DrawCell(DrawCellFlagEnum flags)
        {

            // Each flag is tested on its own, so any combination works, and passing no flags draws
            // nothing. The order background, border, content keeps each later layer painted on top
            // of the earlier ones.
            if ((flags & DrawCellFlagEnum.Background) != 0)
            {
                BrushPaint.FillRectangle(this.graphics, this.Bounds, this.Style.BackColor);
            }
            if ((flags & DrawCellFlagEnum.Border) != 0)
            {
                CellBorderPaint.DrawBorders(this.graphics, Style.Borders, Bounds,
                    Style.Borders.CellBorderSide);
            }
            if ((flags & DrawCellFlagEnum.Content) != 0)
            {
                // Text is laid out in TextRect rather than Bounds, and Row and Col are passed
                // along with the style.
                ContentPaint.DrawText(this.graphics, this.TextRect, this.Text,
                    this.Style, this.Row, this.Col);
            }

        }

        #endregion

        #region Properties (9)

        public bool HandledFormat
        {
            get { return handledFormat; }
            set
            {
                if (handledFormat != value)
                {
                    handledFormat = value;
                }
            }
        }

        public string CellID
        {
            get { return cellId; }
        }
        public int Row
        {
            get { return row; }
        }
        public int Col
        {
            get { return col; }
        }

        public Graphics Graphics
        {
            get { return graphics; }
        }


        public Rectangle Bounds
        {
            get { return bounds; }
        }

        public Rectangle TextRect
        {
            get { return textRect; }
            internal set { textRect = value; }
        }

        public string Text
        {
            get { return text; }
            set
            {
                if (text != value)
                {
                    text = value;
                }
            }
        }

        public CellStyle Style
        {
            get { return style; }
            set
            {
                // The check compares references, so a different CellStyle instance replaces the
                // current one even if its values match. DrawCell reads the style at the moment it
                // is called.
                if (!ReferenceEquals(style, value))
                {
                    style = value;
                }
            }
        }

        #endregion
    }
}
