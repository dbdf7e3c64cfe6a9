/*
 * Shows query results in a read-only, single-selection grid that draws its own row numbers in the
 * row headers, counting from StartIndex, and shows database nulls as gray "(NULL)" text.
 */
using System;
using System.Windows.Forms;

namespace Melralia.DBMS.Provider
{
    internal class DzGridView : DataGridView
    {
        #region private values

        /// <summary>
        /// Number shown on the first row; each row header shows RowIndex + StartIndex, so with 1
        /// the rows read 1, 2, 3 and with 0 they read 0, 1, 2.
        /// </summary>
        private int _startIndex = 1;
        private bool _isCompare = false;

        #endregion

        #region public values

        public int StartIndex
        {
            get { return _startIndex; }
            set { _startIndex = value; }
        }

        public bool IsCompare
        {
            set { _isCompare = value; }
            get { return _isCompare; }
        }

        #endregion

        #region internal methods

        public DzGridView()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ReadOnly = true;
            MultiSelect = false;
            BorderStyle = BorderStyle.FixedSingle;
            CellBorderStyle = DataGridViewCellBorderStyle.Single;
            BackgroundColor = System.Drawing.Color.White;
            GridColor = System.Drawing.Color.LightGray;
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // NullValue is the text displayed for cells whose value is null or DBNull.
            DefaultCellStyle.NullValue = "(NULL)";
            this.TabStop = false;
            this.StandardTab = false;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                // For row header cells, all parts are painted first, then the number is drawn
                // centered in the cell shrunk by 2 pixels on each side; Handled keeps the default
                // header painting from drawing over it.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                System.Drawing.Rectangle indexRect = e.CellBounds;
                indexRect.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics,
                                      (e.RowIndex + _startIndex).ToString(),
                                      e.CellStyle.Font,
                                      indexRect,
                                      e.CellStyle.ForeColor,
                                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                e.Handled = true;
            }
            else if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                // Data cells holding DBNull get a gray fore color, so together with NullValue they
                // show "(NULL)" in gray.
                if (e.Value == DBNull.Value)
                    e.CellStyle.ForeColor = System.Drawing.Color.Gray;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion

    }
}
