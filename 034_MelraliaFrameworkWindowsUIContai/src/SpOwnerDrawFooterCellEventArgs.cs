/*
 * Event arguments for owner-drawing one footer cell: the Graphics to paint with, the row and
 * column, the cell text, and its style. Text and Handled have setters, so a handler can change the
 * text or mark the cell as handled. Everything else is read-only after construction.
 */
using System;
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public class SpOwnerDrawFooterCellEventArgs : EventArgs
    {
        private Graphics m_graphics;
        private int m_row;
        private int m_col;
        private string m_text;
        /// <summary>
        /// Handled starts false and changes only if a handler sets it.
        /// </summary>
        private bool m_handled;
        private Rectangle m_bounds = Rectangle.Empty;
        private SpFooterCellStyle m_cellStyle;

        /// <summary>
        /// The stored text can be replaced through the Text setter.
        /// </summary>
        public SpOwnerDrawFooterCellEventArgs(Graphics g, int row, int col, Rectangle rc, string text, SpFooterCellStyle cellStyle)
        {
            this.m_graphics = g;
            this.m_row = row;
            this.m_col = col;
            this.m_bounds = rc;
            this.m_text = text;
            this.m_cellStyle = cellStyle;
        }

        public Graphics Graphics
        {
            get
            {
                return this.m_graphics;
            }
        }
        public int Row
        {
            get
            {
                return this.m_row;
            }
        }

        public int Col
        {
            get
            {
                return this.m_col;
            }
        }

        public string Text
        {
            get
            {
                return this.m_text;
            }
            set
            {
                this.m_text = value;
            }
        }

        /// <summary>
        /// The only way to set the flag is this setter.
        /// </summary>
        public bool Handled
        {
            get
            {
                return this.m_handled;
            }
            set
            {
                this.m_handled = value;
            }
        }

        public SpFooterCellStyle CellStyle
        {
            get
            {
                return m_cellStyle;
            }
        }
    }
}
