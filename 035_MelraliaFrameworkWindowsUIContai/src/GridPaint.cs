/*
 * Paints the grid's cells onto a Graphics surface. A paint request enters through DrawGrid, which
 * narrows the clip to the grid bounds, turns it into a range of visible row and column slots and
 * hands that range to the grid's OnDrawClientRowCol. DrawClientRowCol fills a DrawStruct with each
 * slot's grid index, size and offset, splits the slots into frozen and scrolled regions, and calls
 * InternalDrawCell for every slot in up to four clipped passes. InternalDrawCell resolves the slot
 * to its cell and span, sets colours and text, raises the owner-draw event and, unless a handler
 * takes over, draws background, border, content, help button and memo mark. The DrawStruct held in
 * m_pDrawStruct is the state these calls share, and the struct in place before each
 * DrawClientRowCol is put back when it ends.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using _Drawing = System.Drawing;
using _Windows = System.Windows;

using System.Drawing.Drawing2D;
using Melralia.Framework.Windows.UI.Containers.OneGrid.Properties;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// AGgrid Custom Draw Painting
    /// </summary>
    internal class GridPaint
    {
        private Color borderColor = Color.FromArgb(170, 170, 170);

        /// <summary>
        /// OneGrid instance
        /// </summary>
        private OneGridControlBase m_grid;

        #region internal fields
        /// <summary>
        /// Layout snapshot built anew for each DrawClientRowCol call. Its arrays are indexed by
        /// visible slot (0-based position in the drawn range), not by grid row or column number.
        /// </summary>
        internal class DrawStruct
        {
            /// <summary>
            /// cell range info
            /// </summary>
            public int nRows, nCols;
            /// <summary>
            /// The grid's TopRowIndex and LeftColIndex; when a slot's grid row or column equals one
            /// of these, that slot is where the scrolled region begins.
            /// </summary>
            public int gridTopRow, gridLeftCol;
            /// <summary>
            /// Copied from the grid at the start of each draw.
            /// </summary>
            public int gridFrozenCols, gridFrozenRows;
            public int gridHeaderCols, gridHeaderRows;
            /// <summary>
            /// editing & clipping
            /// </summary>
            public Rectangle rectEdit;
            /// <summary>
            /// rectangle for the current cell
            /// </summary>
            public Rectangle rectItem;

            /// <summary>
            /// min x,y
            /// </summary>
            public int nxMin, nyMin;
            /// <summary>
            /// max x,y coordinates for a client position
            /// </summary>
            public int nxMax, nyMax;
            /// <summary>
            /// Per-slot sizes and start offsets in pixels; each offset is the running sum of the
            /// previous sizes, minus any scroll pixel delta.
            /// </summary>
            public int[] anHeights;
            public int[] anWidths;
            public int[] anYOffset;
            public int[] anXOffset;
            /// <summary>
            /// Grid row and column number for each slot, with one extra entry after the last slot
            /// used as a size marker, so their length is count + 1.
            /// </summary>
            public int[] anRows;
            public int[] anCols;
            /// <summary>
            /// Sized nRows * nCols, one entry per drawn slot.
            /// </summary>
            public int[] abBits;

            /// <summary>
            /// Visible slot range clamped to the view layout's visible rows and columns.
            /// </summary>
            public int TopRow;
            public int LeftCol;
            public int BottomRow;
            public int RightCol;
            /// <summary>
            /// Target surface and clip for the current draw; InternalDrawCell draws through this
            /// Graphics.
            /// </summary>
            public Graphics graphics;
            public Rectangle rectClip;
            /// <summary>
            /// Regions that scroll: vscrollRect starts at the first scrolled row, hscrollRect at
            /// the first scrolled column, and scrollRect is their overlap.
            /// </summary>
            public Rectangle scrollRect,hscrollRect,vscrollRect;
            public bool selectionAlphaBlend;

            /// <summary>
            /// dispose memory
            /// </summary>
            /// <param name="grid">grid instance</param>
            public void Dispose(OneGridControlBase grid)
            {
                // Drops the per-draw arrays so a struct kept in m_pOldDrawStruct or m_pDrawStruct
                // holds no buffers; DrawClientRowCol calls this in its finally block.
                this.anHeights = null;
                this.anHeights = null;
                this.anWidths = null;
                this.anYOffset = null;
                this.anXOffset = null;
                this.anRows = null;
                this.anCols = null;
                this.abBits = null;
                GC.SuppressFinalize(this);
            }


        }
        
        /// <summary>
        /// Struct of the draw in progress and the one in place when it started; DrawClientRowCol
        /// restores the old one on exit. m_nNestedDraw counts how many DrawClientRowCol calls are
        /// currently running.
        /// </summary>
        internal DrawStruct m_pDrawStruct;
        internal DrawStruct m_pOldDrawStruct;
        internal int m_nNestedDraw;
        #endregion

        /// <summary>
        /// initialize gridpaint
        /// </summary>
        /// <param name="grid"></param>
        public GridPaint(OneGridControlBase grid)
        {
            m_grid = grid;
        }

        /// <summary>
        /// GridControl
        /// </summary>
        public OneGridControlBase Grid
        {
            get { return m_grid; }
        }

        /// <summary>
        /// Draw grid
        /// </summary>
        /// <param name="pe"></param>
        public void DrawGrid(PaintEventArgs pe)
        {
            // draw client rows and columns using the graphics 
            Graphics gfx = pe.Graphics;

            // Should we clip to the part of the drawing the invalid rectangle?
            DrawGrid(gfx, true);
        }

        /// <summary>
        /// DrawGrid
        /// </summary>
        /// <param name="g">drawing graphics</param>
        /// <param name="shouldClip">whether clipping or not</param>
        public void DrawGrid(Graphics g, bool shouldClip)
        {
            // Rectangle.Ceiling rounds each float component of the current clip bounds up to a
            // whole number, so the clip can be used as an integer Rectangle.
            Rectangle clipRect = Rectangle.Ceiling(g.ClipBounds);
            DrawGrid(g, shouldClip, clipRect);
        }

        /// <summary>
        /// Draw grid without cusolor handling
        /// </summary>
        /// <param name="g"></param>
        /// <param name="shouldClip"></param>
        /// <param name="rectClip"></param>
        public void DrawGrid(Graphics g, bool shouldClip, Rectangle rectClip)
        {
            // An empty clip means draw the whole grid area.
            if (rectClip.IsEmpty)
            {
                rectClip = m_grid.GridBounds;
            }
            else
            {
                // A clip lying fully outside the grid draws nothing and leaves the Graphics
                // untouched.
                if (!rectClip.IntersectsWith(m_grid.GridBounds))
                {
                    return;
                }
            }
            // From here rectClip never extends beyond GridBounds, so the row/column range below
            // covers only cells inside the grid.
            rectClip = Rectangle.Intersect(m_grid.GridBounds, rectClip);

            Region rgn = null;
            if (shouldClip)
            {
                // The existing clip region is kept so it can be put back after drawing; without
                // this the caller's Graphics would stay clipped to the grid.
                rgn = g.Clip;
                g.SetClip(rectClip);
            }

            int topRow, leftCol, bottomRow, rightCol;
            // Converts the pixel rectangle into the first and last visible row and column slots it
            // touches, using the visible cell sizes.
            m_grid.ViewLayout.RectangleToClientRowCol(rectClip, out topRow, out leftCol, out bottomRow, out rightCol, CellSizeKind.VisibleSize);
            // Negative starts can come back when the rectangle begins above or left of the first
            // slot; they are clamped to slot 0.
            topRow = Math.Max(0, topRow);
            leftCol = Math.Max(0, leftCol);

            // The range and clip are handed to the grid rather than drawn here, so the grid
            // controls the client row/column drawing step.
            m_grid.OnDrawClientRowCol(topRow, leftCol, bottomRow, rightCol, g, rectClip);

            if (shouldClip)
            {
                g.Clip = rgn;
            }
        }

        /// <summary>
        /// DrawClientRowCol
        /// </summary>
        /// <param name="topRow"></param>
        /// <param name="leftCol"></param>
        /// <param name="bottomRow"></param>
        /// <param name="rightCol"></param>
        /// <param name="g"></param>
        /// <param name="rectClip"></param>
        public void DrawClientRowCol(int topRow, int leftCol, int bottomRow, int rightCol, Graphics g, Rectangle rectClip)
        {
            #region logic.............
            // Clip bounds at entry, used to reset the clip in finally when it is narrowed to the
            // grid bounds below.
            Rectangle rectSave = Rectangle.Ceiling(g.ClipBounds);

            // intersect with grid bounds
            if (m_grid.HasGridBounds)
            {
                // Keeps cell drawing from spilling outside the grid area when the grid has
                // explicit bounds.
                g.IntersectClip(m_grid.GridBounds);
            }

            // The finally block below must run even if drawing throws, so that the nesting
            // counter, the saved DrawStruct and the clip are all restored.
            try
            {
                // has nested draw?           
                m_nNestedDraw++;

                // save previous struct
                m_pOldDrawStruct = m_pDrawStruct;

                // initialize
                DrawStruct ds = m_pDrawStruct = new DrawStruct();
                int nRows = m_grid.ViewLayout.VisibleRows;
                int nCols = m_grid.ViewLayout.VisibleCols;

                // Each bound is clamped into [0, visible - 1]. Example: 10 visible rows, topRow 2,
                // bottomRow 15 gives TopRow 2 and BottomRow 9. With no visible rows Min gives -1
                // and Max lifts it back to 0.
                ds.TopRow = Math.Max(0, Math.Min(topRow, m_grid.ViewLayout.VisibleRows - 1));
                ds.LeftCol = Math.Max(0, Math.Min(leftCol, m_grid.ViewLayout.VisibleCols - 1));
                ds.BottomRow = Math.Max(0, Math.Min(bottomRow, m_grid.ViewLayout.VisibleRows - 1));
                ds.RightCol = Math.Max(0, Math.Min(rightCol, m_grid.ViewLayout.VisibleCols - 1));

                // set graphic struct
                ds.graphics = g;

                if (rectClip.IsEmpty)
                {
                    ds.rectClip = Rectangle.Ceiling(g.ClipBounds);
                }
                else
                {
                    ds.rectClip = rectClip;
                }

                // The unclamped start is tested here: if it lies past the visible slots, the range
                // is treated as empty and no arrays get any cells.
                if (topRow < m_grid.ViewLayout.VisibleRows && leftCol < m_grid.ViewLayout.VisibleCols)
                {
                    // Inclusive range, so the example above (2..9) gives 8 rows.
                    ds.nRows = ds.BottomRow - ds.TopRow + 1;
                    ds.nCols = ds.RightCol - ds.LeftCol + 1;
                }
                else
                {
                    ds.nRows = ds.nCols = 0;
                }

                // Compared later with each slot's grid row and column to find where the frozen
                // part ends and the scrolled part begins.
                ds.gridTopRow = m_grid.TopRowIndex;
                ds.gridLeftCol = m_grid.LeftColIndex;

                ds.gridFrozenCols = m_grid.InternalGetFrozenCols();
                ds.gridFrozenRows = m_grid.InternalGetFrozenRows();

                ds.gridHeaderCols = m_grid.InternalGetHeaderCols();
                ds.gridHeaderRows = m_grid.InternalGetHeaderRows();

                // allocate the memory
                Point pt = m_grid.ViewLayout.ClientRowColToPoint(ds.TopRow, ds.LeftCol, CellSizeKind.VisibleSize);
                // Pixel position of the first slot; offsets of the following slots accumulate from
                // here in nxMax and nyMax.
                ds.nxMin = pt.X;
                ds.nyMin = pt.Y;
                ds.nxMax = ds.nxMin;
                ds.nyMax = ds.nyMin;

                // Zero-length arrays are valid when the range is empty; every loop below then runs
                // no iterations.
                ds.anHeights = new int[ds.nRows];
                ds.anWidths = new int[ds.nCols];
                ds.anYOffset = new int[ds.nRows];
                ds.anXOffset = new int[ds.nCols];
                ds.anRows = new int[ds.nRows + 1];
                ds.anCols = new int[ds.nCols + 1];
                int nGridCells = ds.nRows * ds.nCols;
                // One entry for every slot in the drawn rectangle of rows and columns.
                ds.abBits = new int[nGridCells];

                // nMode > 0 : Normal Drawing
                // nMode > 1 : Vertical Scroll Drawing
                // nMode > 2 : Horizental Scroll Drawing
                // nMode > 3 : Vertical and Horizental Scroll Drawing
                int nMode = 1;
                // Index of the last slot before the scrolled region, or -1 when there is no split.
                // The H name is used for columns and the V name for rows.
                int nScrollHScrollRow = -1, nScrollVScrollRow = -1;
                int nRow, nCol;

                // sets part positions
                for (nRow = 0; nRow < ds.nRows; nRow++)
                {
                    this.m_grid.GetRow(ds.TopRow + nRow);

                    // Maps the visible slot to its grid row number; InternalDrawCell skips slots
                    // whose row number is below 1.
                    ds.anRows[nRow] = m_grid.GetRow(ds.TopRow + nRow);
                    if (ds.anRows[nRow] == ds.gridTopRow)
                    {
                        // The vertical scroll region runs from where this row would start before
                        // any pixel delta down to the bottom of the grid, across its full width.
                        ds.vscrollRect = Rectangle.FromLTRB(0, ds.nyMax, m_grid.GridBounds.Width, m_grid.GridBounds.Height);

                        if (m_grid.vScrollPixelDelta != 0)
                        {
                            // A partial scroll shifts this row and every following one up by the
                            // delta, so the first scrolled row is partly hidden under the frozen
                            // rows. Example: one frozen row of height 20 and a delta of 5 start
                            // the scrolled row at y 15 while vscrollRect still starts at y 20.
                            ds.nyMax -= m_grid.vScrollPixelDelta;
                            // Slot before the first scrolled row is the last frozen one; pass 0
                            // stops there and pass 1 starts after it. If the first scrolled row is
                            // slot 0 this stays -1 and no separate pass is made.
                            nScrollVScrollRow = nRow - 1;
                        }
                        // Opens up passes 1 to 3; each still skips itself when its split index is
                        // -1.
                        nMode = 4;
                    }
                    // Offset is recorded before the height is added, so anYOffset holds each row's
                    // top edge.
                    ds.anHeights[nRow] = m_grid.GetRowHeight(ds.anRows[nRow]);
                    ds.anYOffset[nRow] = ds.nyMax;
                    ds.nyMax += ds.anHeights[nRow];
                }

                // add extra row as size marker
                ds.anRows[nRow] = m_grid.GetRow(ds.TopRow + nRow);
                // The marker past the last slot is set to 0 when it would name a row at or beyond
                // RowCount.
                if (ds.anRows[nRow] >= m_grid.RowCount) ds.anRows[nRow] = 0;

                for (nCol = 0; nCol < ds.nCols; nCol++)
                {
                    // Same mapping and split detection as for rows, applied to columns and the
                    // horizontal scroll delta.
                    ds.anCols[nCol] = m_grid.GetCol(ds.LeftCol + nCol);
                    if (ds.anCols[nCol] == ds.gridLeftCol)
                    {
                        ds.hscrollRect = Rectangle.FromLTRB(ds.nxMax, 0, m_grid.GridBounds.Width, m_grid.GridBounds.Height);
                        if (m_grid.hScrollPixelDelta != 0)
                        {
                            ds.nxMax -= m_grid.hScrollPixelDelta;
                            nScrollHScrollRow = nCol - 1;
                        }

                        nMode = 4;
                    }
                    // Column widths and left edges accumulate the same way as the row heights
                    // above.
                    ds.anWidths[nCol] = m_grid.GetColWidth(ds.anCols[nCol]);
                    ds.anXOffset[nCol] = ds.nxMax;
                    ds.nxMax += ds.anWidths[nCol];
                }

                // add extra row as size marker
                ds.anCols[nCol] = m_grid.GetCol(ds.LeftCol + nCol);
                // Same treatment as the row marker, using ColCount.
                if (ds.anCols[nCol] >= m_grid.ColCount) ds.anCols[nCol] = 0;

                // Bottom-right area where both directions scroll; if either rectangle was never
                // set it stays empty, so the intersection is empty too.
                ds.scrollRect = Rectangle.Intersect(ds.hscrollRect, ds.vscrollRect);

                // draw the part
                int i, j, k, l, n;
                // Pass 0 draws the frozen block (or everything when there is no split), pass 1 the
                // scrolled rows beside frozen columns, pass 2 the scrolled columns beside frozen
                // rows, and pass 3 the area scrolled both ways. The ranges [n..m] and [k..l] split
                // the slots so each slot falls in just one pass.
                for (i = 0; i < nMode; i++)
                {
                    j = i;
                    k = 0;
                    l = ds.nCols - 1;
                    n = 0;
                    int m = ds.nRows - 1;
                    Region redraw = null;
                    switch (j)
                    {
                        // Pass 0 draws without extra clipping, so only the frozen rows and columns
                        // are included once a split exists.
                        case 0:
                            if (nScrollHScrollRow != -1)
                            {
                                l = nScrollHScrollRow;
                            }
                            if (nScrollVScrollRow != -1)
                            {
                                m = nScrollVScrollRow;
                            }
                            break;
                        case 1:
                            if (nScrollVScrollRow == -1)
                            {
                                // No vertical split, so pass 1 has nothing of its own; the clip
                                // was not touched, so skipping the restore below is harmless.
                                continue;
                            }
                            n = nScrollVScrollRow + 1;
                            if (nScrollHScrollRow != -1)
                            {
                                l = nScrollHScrollRow;
                            }

                            // The clip saved in redraw is restored after the pass, so each pass
                            // starts from the same clip.
                            redraw = ds.graphics.Clip;

                            //draw VScroll part
                            ds.graphics.IntersectClip(ds.vscrollRect);
                            break;
                        case 2:
                            if (nScrollHScrollRow == -1)
                            {
                                continue;
                            }
                            k = nScrollHScrollRow + 1;
                            if (nScrollVScrollRow != -1)
                            {
                                m = nScrollVScrollRow;
                            }

                            // Pass 2 draws the scrolled columns over the frozen rows, clipped so
                            // the shifted first column cannot draw into the frozen columns to its
                            // left.
                            redraw = ds.graphics.Clip;

                            //draw HScroll part
                            ds.graphics.IntersectClip(ds.hscrollRect);
                            break;
                        case 3:
                            // Pass 3 needs both splits, since it covers the area that scrolls in
                            // both directions.
                            if (nScrollVScrollRow == -1 || nScrollHScrollRow == -1)
                            {
                                continue;
                            }
                            k = nScrollHScrollRow + 1;
                            n = nScrollVScrollRow + 1;

                            redraw = ds.graphics.Clip;

                            //draw HScroll part
                            ds.graphics.IntersectClip(ds.scrollRect);
                            break;
                    }

                    for (nRow = n; nRow <= m; nRow++)
                    {
                        for (nCol = k; nCol <= l; nCol++)
                        {
                            // Slot rectangle from the computed offsets; InternalDrawCell uses it
                            // only to skip zero-sized slots and then recomputes the drawing
                            // rectangle from the cell's span.
                            ds.rectItem = GetCellRectangle(ds.anXOffset[nCol], ds.anYOffset[nRow], ds.anWidths[nCol], ds.anHeights[nRow]);

                            // draw cell
                            InternalDrawCell(ds, nRow, nCol,false);
                        }
                    }

                    if (redraw != null)
                    {
                        ds.graphics.Clip = redraw;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Undoes the increment made at entry, whether drawing completed or threw.
                m_nNestedDraw--;
                // dispose
                m_pDrawStruct.Dispose(m_grid);
                // restore previous struct
                m_pDrawStruct = m_pOldDrawStruct;

                // restore clip
                if (m_grid.HasGridBounds)
                {
                    // Only reset when the clip was narrowed at entry, and it is reset to the saved
                    // bounding rectangle of the earlier clip.
                    g.SetClip(rectSave);
                }
            }
            #endregion
            
        }

        /// <summary>
        /// Return celldisplayRectangle to be drawed
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        internal Rectangle GetCellDisplayRect(int row, int col)
        {
            // Row and column numbers here start at 1; zero or negative values, or no cell found by
            // FindCell, give Rectangle.Empty.
            if (row < 1 || col < 1) return Rectangle.Empty;

            Rectangle rt = Rectangle.Empty;
            Cell cell = Grid.FindCell(row, col);
            if (cell != null)
            {
                rt = cell.Rectangle;
            }
            return rt;
        }

        /// <summary>
        /// Get cellrectangle
        /// </summary>
        /// <param name="xOffset"></param>
        /// <param name="yOffset"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private Rectangle GetCellRectangle(int xOffset, int yOffset, int width, int height)
        {
            // Plain pixel rectangle; the offsets are already in client coordinates.
            return new Rectangle(xOffset, yOffset, width, height);
        }

        /// <summary>
        /// Get string format to be drawed string
        /// </summary>
        /// <param name="align">contentalignment</param>
        /// <returns>string format according to content alignment</returns>
        internal StringFormat StringFormatForAlignment(ContentAlignment align)
        {
            // A new StringFormat is built on every call and the caller is responsible for
            // disposing it, as InternalDrawHelpButton does with using.
            StringFormat formatFlags = new StringFormat();
            formatFlags.Alignment = DrawUtility.TranslateAlignment(align);
            formatFlags.LineAlignment = DrawUtility.TranslateLineAlignment(align);
            return formatFlags;
        }

        /// <summary>
        /// Draws a cell's help button as a push button with either an image or a text caption,
        /// pushed while the mouse is held on it.
        /// </summary>
        internal void InternalDrawHelpButton(Graphics graphics, int rowIndex, int colIndex, Rectangle rect, CellStyle style)
        {
            Image img = style.HelpButton.Image;
            ButtonState bs = ButtonState.Normal;

            // Mouse position in grid client coordinates, so it can be compared directly with the
            // button rectangle.
            Point pnt = m_grid.PointToClient(Control.MousePosition);
            // Inset for the caption area: left and top move in by 1, right and bottom by 2.
            // Example: rect (0,0,20,20) gives LTRB (1,1,18,18).
            const int o = 1;
            
            //btn halo
            Rectangle haloRect = Rectangle.FromLTRB(rect.Left + o, rect.Top + o, rect.Right - o - 1, rect.Bottom - o - 1);

            bool isMouseDown = Grid.IsMouseDown(rowIndex, colIndex);
            // The pushed look needs both a recorded mouse-down for this cell and the cursor still
            // inside the button; dragging out of the button draws it unpushed.
            if (!rect.Contains(pnt))
            {
                isMouseDown = false;
            }
            
            if (isMouseDown)
            {
                bs |= ButtonState.Pushed;
            }

            // draw button Control
            ControlPaint.DrawButton(graphics, rect, bs);

            // A null Text means image mode; with text set the image is not drawn at all.
            if (style.HelpButton.Text == null)
            {
                // no halo
                if (!isMouseDown)
                {
                    if (img != null)
                    {
                        graphics.DrawImage(img, rect);
                    }
                }
                else
                {
                    // show halo
                    if (img != null)
                    {
                        // The pressed image replaces the style image only when the style has one;
                        // a button with no image stays plain when pushed.
                        img = Resources.serch_butt_click;
                        graphics.DrawImage(img, rect);
                    }
                }
            }
            else
            {
                using (StringFormat format = StringFormatForAlignment(style.HelpButton.TextAlign))
                {
                    // NoWrap keeps the caption on one line inside the inset rectangle.
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                    graphics.DrawString(style.HelpButton.Text,
                        style.HelpButton.Font,
                        new SolidBrush(style.HelpButton.ForeColor),
                        haloRect,
                        format);
                }
            }
            

        }

      
        /// <summary>
        /// Draw cell on graphics
        /// </summary>
        /// <param name="rowIndex">row index(row number)</param>
        /// <param name="colIndex">column index(column number)</param>
        /// <param name="ds">drawstruct to be drawed</param>
        /// <param name="spannedOnly">only draw spanned cells</param>
        private void InternalDrawCell(DrawStruct ds, int rowIndex, int colIndex, bool spannedOnly)
        {
            //if the slot's grid row or column is less than 1 return empty
            if (ds.anRows[rowIndex] < 1 || ds.anCols[colIndex] < 1) return;

            // boundary check
            if (ds.rectItem.Width <= 0 || ds.rectItem.Height <= 0)
            { 
                // Zero- or negative-sized slots, such as hidden rows or columns, are skipped
                // before any Graphics state is saved.
                return; 
            }

            Graphics g = ds.graphics;
            // The Graphics state is saved so that clip or transform changes made while drawing
            // this cell, including by owner-draw handlers, are undone in finally.
            GraphicsState save = g.Save();

            // Any exception while drawing one cell ends only that cell; finally restores the saved
            // state before the next cell is drawn.
            try
            {
                int nCols = ds.nCols;
                int xOffset = rowIndex * nCols + colIndex;
                Rectangle rect, rectSpan;
                int lRow, lCol;

                int i, j;
                i = ds.anRows[rowIndex];
                j = ds.anCols[colIndex];
                rect = ds.rectItem;

                rectSpan = rectSpan = Rectangle.Empty;

                lRow = i;
                lCol = j;

                // Both indices are passed by reference and may be changed by the grid; the results
                // lRow and lCol identify the cell that is looked up, compared with the current
                // cell and reported in events.
                Grid.GetCellRowColIndex(ref lRow, ref lCol);

                // Every later step reads this cell without a null check; a failure here is handled
                // by the catch block.
                Cell cell = Grid.FindCell(lRow, lCol);
                
                
                CellStyle cellStyle = null;

                bool isActive = false;
                int crow = -1, cCol = -1;
                // Current cell position, used both for focus colouring and for hiding the memo
                // mark on the cell being edited.
                m_grid.GetCurrentCell(out crow, out cCol);

                // Get focused cell span range
                CellRange spanRange = Grid.GetCellRange( lRow, lCol );

                // Drawing rectangle covers the cell's whole span from its top-left, using actual
                // sizes. Each slot inside a span resolves to the same cell and draws the same full
                // rectangle.
                Point pt = m_grid.ViewLayout.RowColToPoint(spanRange.Top, spanRange.Left, false, CellSizeKind.ActualSize);

                int spanWidth = m_grid.ViewLayout.GetColRangeWidth(spanRange.Left, spanRange.Right, CellSizeKind.ActualSize);
                int spanHeight = m_grid.ViewLayout.GetRowRangeHeight(spanRange.Top, spanRange.Bottom, CellSizeKind.ActualSize);

                rect = GetCellRectangle(pt.X, pt.Y, spanWidth, spanHeight);

                // Start style for the cell; the steps below overwrite its back colour, fore colour
                // and font.
                cellStyle = Grid.GetCellStyleDisplay(cell);       

                string cellValue = string.Empty;

                // A null value is shown as an empty string, so the later EndsWith and formatting
                // calls always get a string.
                if ( cell.CellValue != null )
                {
                    cellValue = cell.CellValue.ToString();
                }
                else
                {
                    cellValue = string.Empty;
                }

                // Normal CellStyle: Whitestyle
                if (cell.CellType == CellTypeEnum.Static)
                {
                    //노드별 색상 부여
                    if (cell.IsFixed)
                    {
                        // Values 1 to 5 pick a step colour; any other nonzero value leaves the
                        // back colour from GetCellStyleDisplay unchanged.
                        if (cell.CusColorNum != 0)
                        {
                             switch (cell.CusColorNum)
                                {
                                    case 1:
                                        cellStyle.BackColor = GridColors.StepColor_One;
                                        break;
                                    case 2:                                    
                                        cellStyle.BackColor = GridColors.StepColor_Two;
                                        break;
                                       
                                    case 3:                                    
                                        cellStyle.BackColor = GridColors.StepColor_Three;
                                        break;
                                       
                                    case 4:                                    
                                        cellStyle.BackColor = GridColors.StepColor_Four;
                                        break;
                                            
                                    case 5:                                    
                                        cellStyle.BackColor = GridColors.StepColor_Five;
                                        break;
                                }
                        }
                        else
                        {
                           // Fixed static cells without a custom colour number get the fixed-title
                           // colour.
                           cellStyle.BackColor = GridColors.FixedTitleBackColor;
                        }
                    }
                    else
                        cellStyle.BackColor = GridColors.StaticBackColor;
                }
                else if (cell.CellType == CellTypeEnum.Header)
                {

                    // Header cells follow the same fixed and custom colour rules as static cells,
                    // but fall back to the header colour when not fixed.
                    if (cell.IsFixed)
                    {
                        // 노드별 색상 부여
                        if (cell.CusColorNum != 0)
                        {
                            switch (cell.CusColorNum)
                            {
                                case 1:
                                    cellStyle.BackColor = GridColors.StepColor_One;
                                    break;
                                case 2:
                                    cellStyle.BackColor = GridColors.StepColor_Two;
                                    break;

                                case 3:
                                    cellStyle.BackColor = GridColors.StepColor_Three;
                                    break;

                                case 4:
                                    cellStyle.BackColor = GridColors.StepColor_Four;
                                    break;

                                case 5:
                                    cellStyle.BackColor = GridColors.StepColor_Five;
                                    break;
                            }
                        }
                        else
                        {
                            cellStyle.BackColor = GridColors.FixedTitleBackColor;
                        }
                    }
                    else
                        cellStyle.BackColor = GridColors.HeaderBackColor;
                }
                else
                {
                    // Any cell type other than Static or Header gets the normal back colour.
                    cellStyle.BackColor = GridColors.NormalBackColor;
                }
                //Normal CellStyle: Darkstyle
                if (cell.CellType == CellTypeEnum.Static)
                {
                    // Static cells get the static fore colour; every other type, headers included,
                    // gets the editor fore colour.
                    cellStyle.ForeColor = GridColors.StaticForeColor;
                }
                else
                {
                    cellStyle.ForeColor = GridColors.EditorForeColor;
                }

                //Normal CellStyle: set cell font
                cellStyle.Font = Grid.GetCellFont(cell.CellType);

                // check for focus
                if (lRow == crow && lCol == cCol && Grid.Focused)
                {
                    // A cell counts as active only while the grid itself has focus, so the current
                    // cell of an unfocused grid is drawn like any other.
                    isActive = true;
                    if (Grid.CurrentCell.IsEditing)
                    {
                        cellStyle.BackColor = GridColors.EditorBackColor;
                    }
                    else
                    {
                        cellStyle.BackColor = GridColors.FocusBackColor;
                    }

                }

                if (isActive)
                {
                    //Focus CellStyle
                    cellStyle.ForeColor = GridColors.FocusForeColor;
                }

                // Snapshot of the raw value before the owner-draw event; later it tells whether a
                // handler changed the text, because the popup list text replaces only unchanged
                // text.
                string dataMapValue = string.Empty;
                if (cell.HasDataMap)
                {
                    dataMapValue = cellValue;
                }

                // The link style is set only while the mouse is over a linkable cell.
                if (cell.Linkable && cell.IsMouseHover)
                {
                    cellStyle.Linkable = true;
                }

                // Button cells reset to static colours after the focus colours were set, so a
                // focused button cell keeps the static look until the focus step after the event.
                if (cell.HasButtonCell)
                {
                    // 버튼셀 backcolor, forecolor
                    cellStyle.BackColor = GridColors.StaticBackColor;
                    cellStyle.ForeColor = GridColors.StaticForeColor;
                }

                // MultiLine CellType -- Tell the renderer it can WordWrap
                if (cell.CellType == CellTypeEnum.MultiLineTextBox)
                {
                    cellStyle.WordWrap = true;
                }

                // Cell Transparent handling
                if (cell.Transparent) cellStyle.BackColor = Color.Transparent;

                // Create Event args
                MelraliaOwnerDrawCellEventArgs args = new MelraliaOwnerDrawCellEventArgs(cell.CellID, lRow, lCol, g, rect, cellValue, cellStyle);
                // Handlers may change Text, Bounds, Style or HandledFormat, or set Handled to take
                // over drawing this cell completely.
                Grid.OnOwnerDrawCell(args);

                // When a handler sets Handled, none of the steps below run, not even background or
                // memo mark.
                if (!args.Handled)
                {
                    // process graphics

                    cellValue = args.Text;
                    // Bounds from the event args become the rectangle used for both the text area
                    // and the content.
                    rect = rectSpan = args.Bounds;

                    // Example: a data-mapped cell holding "A" that no handler changed shows
                    // GetPopListText("A"); if a handler replaced the text, the handler's text is
                    // shown as is.
                    if (cell.HasDataMap && dataMapValue == cellValue)
                    {
                        cellValue = cell.GetPopListText(dataMapValue);
                    }


                    args.TextRect = rect;

                    // suppress Button Cell Text
                    if (cell.HasCodeHelp && cellStyle.HelpButton.Visible)
                    {
                        // Text area loses the button width plus 1 pixel so text does not run under
                        // the help button. Example: width 100 and button width 16 leave 83.
                        rectSpan.Width -= args.Style.HelpButton.Width + 1;
                        args.TextRect = rectSpan;
                    }

                    // disabled area indicator
                    if (!Grid.Enabled || !cell.Enabled)
                    {
                        // Disabled colours are set before the focus colours, so a focused disabled
                        // cell shows the focus back colour.
                        args.Style.BackColor = GridColors.DisableCellBackColor;
                        args.Style.ForeColor = GridColors.DisableCellForeColor;
                    }

                    // focused Cell Style,,, Set Default active color
                    if (isActive)
                    {
                        // An editing cell gets only the editor back colour; its fore colour stays
                        // as set before this step.
                        if (Grid.CurrentCell.IsEditing)
                        {
                            // editing cell 
                            args.Style.BackColor = GridColors.EditorBackColor;
                        }
                        else
                        {
                            // focused and not editing cell 
                            args.Style.BackColor = GridColors.FocusBackColor;
                            args.Style.ForeColor = GridColors.FocusForeColor;
                        }
                    }

                    // draw background
                    args.DrawCell(DrawCellFlagEnum.Background);

                    // draw border
                    args.DrawCell(DrawCellFlagEnum.Border);

                    // draw content
                    if (cell.HasButtonCell) // Has buttoncell
                    {
                        ButtonCellRenderer renderer = cell.ButtonRenderer;

                        // Outside the active cell every button's Selected flag is cleared, so a
                        // selected button is drawn only in the focused cell.
                        if (renderer != null && !isActive)
                        {
                            CellButton button = null;
                            for (int k = 0; k < renderer.Buttons.Count; k++)
                            {
                                button = renderer.Buttons[k];
                                if (button != null)
                                {
                                    button.Selected = false;
                                }
                            }
                        }

                        // draw button cell
                        renderer.Draw(g, rect, lRow, lCol, cellStyle);
                    }
                    else
                    {
                        if (cell.HasCodeHelp)  // codehelp cell
                        {
                            // Visibility is read from the cell's own style while the width and
                            // drawing use args.Style.
                            if (cell.Style.HelpButton.Visible)
                            {
                                Rectangle helpButtonRect = Rectangle.Empty;
                                int rectMargin = args.Style.HelpButton.Width;
                                if (cell.IsEditorCell)
                                {
                                    // Editor cells get a button strip on the right edge. Example:
                                    // rect (10,20,100,22) with button width 16 gives
                                    // (94,21,16,21).
                                    helpButtonRect = new Rectangle(rect.X + rect.Width - rectMargin, rect.Y + 1, rectMargin, rect.Height - 1);

                                }
                                else
                                {
                                    // Cells that are not editors use almost the whole cell as the
                                    // button, inset by 1 pixel.
                                    helpButtonRect = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 1, rect.Height - 1);
                                }

                                InternalDrawHelpButton( args.Graphics, rowIndex, colIndex, helpButtonRect, args.Style);
                            }
                        }

                        // In design mode editable cells show their CellID in place of the value;
                        // static and header cells keep their text.
                        if(Grid.GetDesignMode())    // In Design Mode
                        {
                            if( 
                                cell.CellType != CellTypeEnum.Static &&     
                                cell.CellType != CellTypeEnum.Header
                               )
                            {
                                cellValue = cell.CellID;
                            }
                                
                        }
                        else if( !args.HandledFormat )
                        {
                            bool bPercent = false;

                            // A trailing percent symbol is removed before formatting and added
                            // back afterwards. Example: "12.5%" becomes "12.5", is passed to
                            // ApplyFormatting, and gets "%" appended.
                            if ( cellValue.EndsWith( cell.NumberFormatInfo.PercentSymbol, true, System.Globalization.CultureInfo.InvariantCulture ) )
                            {
                                bPercent = true;
                                cellValue = cellValue.Substring( 0, cellValue.Length - 1 );
                            }
      
                            // Skipped when a handler set HandledFormat, so text already formatted
                            // by the handler is drawn unchanged.
                            cellValue = cell.ApplyFormatting( cellValue );

                            if ( bPercent )
                            {
                                cellValue = string.Format( "{0}{1}", cellValue, cell.NumberFormatInfo.PercentSymbol );
                            }
                        }

                        // Text is written back into the args because DrawCell with the Content
                        // flag draws from args.Text.
                        args.Text = cellValue;

                        // draw content
                        args.DrawCell(DrawCellFlagEnum.Content);
                    }

                    //draw Memo Mark
                    bool chkDrawMemoMark  = false;
                    bool makeMemoMarkFlag = false;

                    // A memo mark is drawn for every cell with DrawMemoMark set, except the
                    // current cell while it is being edited.
                    if(cell.DrawMemoMark == true)
                    { 
                        chkDrawMemoMark = true;
                    }
                    
                    if(lRow == crow && lCol == cCol)
                    {
                        if (!Grid.CurrentCell.IsEditing)
                        {
                            if(chkDrawMemoMark == true) 
                            {
                                makeMemoMarkFlag = true;
                            }
                        }
                    }
                    else if(chkDrawMemoMark == true)
                    { 
                        makeMemoMarkFlag = true;
                    }

                    if(makeMemoMarkFlag == true)
                    {
                        // Drawn last, so the mark sits above background, border and content.
                        DrawNoteMark(g, rect);
                    }

                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // restore
                if (save != null) g.Restore(save);
            }
        }

        /// <summary>
        /// Draw NoteMark
        /// </summary>
        /// <param name="g">Graphics to be drawed</param>
        /// <param name="cellBounds">cell bounds</param>
        internal void DrawNoteMark(Graphics g, Rectangle cellBounds)
        {
            // Empty bounds draw no mark.
            if ( cellBounds == Rectangle.Empty ) return;

            const int DimMark = 5;

            // Top-right corner of the cell, one pixel below its top edge.
            Point p1 = new Point(cellBounds.Right, cellBounds.Y + 1);

            Point[] markPoints = new Point[] { 
                new Point(p1.X - DimMark, p1.Y),
                p1,
                new Point(p1.X, p1.Y + DimMark)};

            // Right triangle with 5-pixel legs in the corner. Example: bounds right 100, top 20
            // gives points (95,21), (100,21) and (100,26).
            g.FillPolygon(Brushes.Red, markPoints);
        }

        /// <summary>
        /// return Cell in current context
        /// </summary>
        /// <param name="row">row number</param>
        /// <param name="col">column number</param>
        /// <returns>Cell at (row,col)</returns>
        public Cell GetCell(int row, int col)
        {
            // Looks the cell up through the grid's GetCell.
            return Grid.GetCell(row, col);
        }

        /// <summary>
        /// get rectangle of the cell bounds
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public Rectangle GetCellRectangle(int row, int col)
        {
            // Cell rectangle by 1-based row and column; Rectangle.Empty when no cell is found.
            Cell cell = GetCell(row, col);
            if (cell != null)
                return cell.Rectangle;

            return Rectangle.Empty;
        }

        /// <summary>
        /// Copies a rectangle through the offset-based overload.
        /// </summary>
        private Rectangle GetCellRectangle(Rectangle r)
        {
            return GetCellRectangle(r.Left, r.Top, r.Width, r.Height);
        }

    }
}
