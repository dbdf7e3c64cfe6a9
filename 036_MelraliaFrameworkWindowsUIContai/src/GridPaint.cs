/*
 * Paints the visible part of the grid control. The DrawGrid overloads narrow a clip rectangle to
 * the grid's bounds and map it to a range of client rows and columns through the grid's
 * ViewLayout. They then hand off to the grid's OnDrawClientRowCol. DrawClientRowCol fills a
 * DrawStruct with the grid row, size and pixel offset of each visible slot, then draws the cells
 * in up to four passes that keep the fixed and scrolled areas apart. InternalDrawCell picks the
 * colours, raises the owner-draw event, and draws the background, border, buttons or help button,
 * content and memo mark. The current DrawStruct is kept in a field and put back after each pass so
 * that nested draws do not lose the outer context.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Data;
using Melralia.Framework.Windows.UI.Containers.OneGrid.Properties;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// Summary description for GridPaint.
	/// </summary>
	internal class GridPaint
	{
		private OneGridControlBase m_grid;
		/// <summary>
		/// Context of the DrawClientRowCol call in progress; null when no draw is running.
		/// </summary>
		internal DrawStruct m_pDrawStruct = null;
		/// <summary>
		/// Context that was active when the current DrawClientRowCol began; the finally block of
		/// that method puts it back into m_pDrawStruct.
		/// </summary>
		internal DrawStruct m_pOldDrawStruct;	// push previous draw context
		/// <summary>
		/// Depth of DrawClientRowCol calls in progress; incremented on entry and decremented in the
		/// finally block.
		/// </summary>
		internal int m_nNestedDraw = 0;
        Color borderColor = Color.FromArgb(170, 170, 170);
		
		/// <summary>
		/// Per-call drawing context. Slot i stands for the i-th visible row (or column) from TopRow
		/// (or LeftCol). anRows and anCols map slots to grid indices. anHeights and anWidths hold
		/// slot sizes, and anYOffset and anXOffset hold the pixel position where each slot starts.
		/// nxMin and nyMin are the pixel origin of the first slot; nxMax and nyMax advance past
		/// each slot as the arrays are filled.
		/// </summary>
		internal class DrawStruct 
		{
			public int nRows;
			public int nCols;
			
			public int gridTopRow;
			public int gridLeftCol;
			public int gridFrozenCols;
			public int gridFrozenRows;
			public int gridHeaderCols;
			public int gridHeaderRows;

			public Rectangle rectEdit;
			public Rectangle rectItem;

			public int nxMin;
			public int nyMin;
			public int nxMax;
			public int nyMax;

			/// <summary>
			/// The size arrays have nRows or nCols entries. anRows and anCols have one extra
			/// trailing entry for the row or column just past the last slot, and abBits has nRows *
			/// nCols entries.
			/// </summary>
			public int[] anHeights;
			public int[] anWidths;
			public int[] anYOffset;
			public int[] anXOffset;
			public int[] anRows;
			public int[] anCols;
			public int[] abBits;

			public int TopRow;
			public int LeftCol;
			public int BottomRow;
			public int RightCol;

			public Graphics	graphics;
			public Rectangle rectClip;
			public Rectangle scrollRect;
			public Rectangle hscrollRect;
			public Rectangle vscrollRect;
			public bool	selectionAlphaBlend;

			/// <summary>
			/// Drops the per-call arrays so the context holds no references once drawing ends;
			/// DrawClientRowCol calls it from its finally block.
			/// </summary>
			public void Dispose(OneGridControlBase grid)
			{
				anHeights = null;
				anHeights = null;
				anWidths = null;
				anYOffset = null;
				anXOffset = null;
				anRows = null;
				anCols = null;
				abBits = null;
                GC.SuppressFinalize(this);
			}
		}

		public GridPaint(OneGridControlBase grid)
		{
			m_grid = grid;

            // The value is read from the current application domain. When its string form is "3",
            // six colours are replaced. They are assigned through the SpGridColors type rather
            // than this instance, so every grid drawn afterwards in the domain uses them.
            object patternObject = AppDomain.CurrentDomain.GetData("UI Pattern Code");
            if (patternObject != null && patternObject.ToString() == "3")
            {
                SpGridColors.FocusBackColor = System.Drawing.Color.FromArgb(93, 122, 182);
                SpGridColors.FocusForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
                SpGridColors.StaticBackColor = System.Drawing.Color.FromArgb(234, 240, 245);
                SpGridColors.StaticForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                SpGridColors.FixedTitleBackColor = System.Drawing.Color.FromArgb(200, 214, 228);
                SpGridColors.BorderColor = System.Drawing.Color.FromArgb(178, 196, 212);
            }
		}

		public OneGridControlBase Grid
		{
			get 
			{ 
				return m_grid; 
			}
		}

		/// <summary>
		/// Entry point for a paint event. Passing true makes the clip narrowed here and restored
		/// after drawing.
		/// </summary>
		public void DrawGrid(PaintEventArgs pe)
		{
			Graphics pdc = pe.Graphics;

			// draw all non-empty grid space
			DrawGrid(pdc, true); // true means we may reenter
		}

		/// <summary>
		/// Rounds the Graphics clip bounds outward to whole pixels before delegating.
		/// </summary>
		public void DrawGrid(Graphics g,bool shouldClip)
		{
			// draw all non-empty grid space
			
			Rectangle rectClip = Rectangle.Ceiling(g.ClipBounds);

			// Tweak: we need clip to gridBounds
			DrawGrid(g,shouldClip,rectClip);
		}

		
		/// <summary>
		/// An empty rectClip means the whole grid. A rectangle that misses GridBounds returns
		/// without drawing; otherwise only the overlap is drawn. Example: GridBounds (0,0,200,100)
		/// and clip (150,80,100,50) give (150,80,50,20).
		/// </summary>
		public void DrawGrid(Graphics g,bool shouldClip, Rectangle rectClip)
		{
			// draw all non-empty grid space
			if(rectClip.IsEmpty)			
				rectClip = m_grid.GridBounds;
			else
			{
				if(!rectClip.IntersectsWith(m_grid.GridBounds))
					return;
			}

			// Intersect clipping rect to gridBounds
			rectClip = Rectangle.Intersect(m_grid.GridBounds,rectClip);

			// Holds the caller's clip region so it can be restored at the end; stays null when
			// shouldClip is false.
			Region r = null;
			if(shouldClip)
			{
				r = g.Clip;
				g.SetClip(rectClip);
			}
			int nTopRow,nLeftCol,nBottomRow,nRightCol;
			m_grid.ViewLayout.RectangleToClientRowCol(rectClip,
				out nTopRow,out nLeftCol,
				out  nBottomRow , out nRightCol,SpCellSizeKind.VisibleSize);

			// Negative start indices are clamped to 0 here. Bottom and right are passed as they
			// are, and DrawClientRowCol clamps them.
			nTopRow = Math.Max(0,nTopRow);
			nLeftCol = Math.Max(0,nLeftCol);

			// Control passes to the grid, which receives the clamped range together with the
			// narrowed clip.
			m_grid.OnDrawClientRowCol(nTopRow, nLeftCol, 
				nBottomRow,nRightCol,
				g,rectClip);


			if(shouldClip)
				g.Clip = r;	// restore original clip
			
		}
		/// <summary>
		/// Builds a fresh DrawStruct for the range, measures every visible slot, and draws the
		/// cells pass by pass. The previous context, the nesting count and the clip rectangle are
		/// restored in the finally block even when drawing throws.
		/// </summary>
		public void DrawClientRowCol(int topRow, int leftCol, int bottomRow,int rightCol, 
			System.Drawing.Graphics g, System.Drawing.Rectangle rectClip)
		{
			// save clip
			Rectangle rectClipOrg = Rectangle.Ceiling(g.ClipBounds);

			// IntersectClip to GridBounds only if gridBounds exists
			if (m_grid.HasGridBounds)
			g.IntersectClip(m_grid.GridBounds);

			try
			{
				m_nNestedDraw++; // count of recursion depth
				// Must run before m_pDrawStruct is overwritten on the next line, or the outer
				// context could not be restored in the finally block.
				m_pOldDrawStruct = m_pDrawStruct;

				int i, j;

				DrawStruct s = m_pDrawStruct = new DrawStruct() ;

				// at least 1 row/col
				s.TopRow = Math.Max(0,Math.Min(topRow,m_grid.ViewLayout.VisibleRows-1));
				s.LeftCol = Math.Max(0,Math.Min(leftCol,m_grid.ViewLayout.VisibleCols-1));

				s.BottomRow = Math.Max(0,Math.Min(bottomRow,m_grid.ViewLayout.VisibleRows-1));
				s.RightCol = Math.Max(0,Math.Min(rightCol,m_grid.ViewLayout.VisibleCols-1));

				s.graphics = g;

				if(rectClip.IsEmpty)
					s.rectClip = Rectangle.Ceiling(g.ClipBounds);
				else
					s.rectClip = rectClip;

				// Uses the unclamped topRow and leftCol. A range that begins past the visible rows
				// or columns gets zero slots, so the arrays are empty and nothing is drawn, even
				// though the clamped indices above look valid.
				if(topRow >= m_grid.ViewLayout.VisibleRows || leftCol >= m_grid.ViewLayout.VisibleCols)
				{
					s.nRows = s.nCols = 0;
				}
				else
				{
					// Row and column counts are inclusive, hence the + 1.
					s.nRows = s.BottomRow - s.TopRow + 1;
					s.nCols = s.RightCol - s.LeftCol + 1;
				}

				// The first scrolled row and column; the measuring loops compare each slot against
				// these to find where the fixed area ends.
				s.gridTopRow = m_grid.TopRowIndex;
				s.gridLeftCol = m_grid.LeftColIndex;



				s.gridFrozenCols = m_grid.InternalGetFrozenCols();
				s.gridFrozenRows = m_grid.InternalGetFrozenRows();

				s.gridHeaderCols = m_grid.InternalGetHeaderCols();
				s.gridHeaderRows = m_grid.InternalGetHeaderRows();

				// details of cells to draw

				Point pt = m_grid.ViewLayout.ClientRowColToPoint(s.TopRow,s.LeftCol,SpCellSizeKind.VisibleSize);

				// Pixel origin of the first slot. nxMax and nyMax start here and grow by each
				// slot's size.
				s.nxMin = pt.X;
				s.nyMin = pt.Y;
				
				s.nxMax = s.nxMin;
				s.nyMax = s.nyMin;

				s.anHeights = new int[s.nRows];
				s.anWidths =new int[s.nCols];
				s.anYOffset = new int[s.nRows];
				s.anXOffset = new int[s.nCols];
				s.anRows = new int[s.nRows + 1];
				s.anCols = new int[s.nCols + 1];

				// abBits gets one entry per slot pair.
				int count = s.nRows * s.nCols;
				s.abBits =new int[count];


				// if fixed rows AND we're scrolled right
				//     auto include left-most fixed column

				int nScrollFlags = 1;
				int nHScrollFixCol = -1;
				int nVScrollFixRow = -1;
				
				// Fills anRows, anHeights and anYOffset slot by slot, accumulating nyMax.
				for (i = 0; i < s.nRows; i++) 
				{
					m_grid.GetRow(s.TopRow + i);

					s.anRows[i] = m_grid.GetRow(s.TopRow + i);

					// does the grid require scrolling?
                    if (s.anRows[i] == s.gridTopRow)
                    {
                        // The vertical scroll area starts at the y where the first scrolled row
                        // begins and reaches the bottom of the grid bounds.
                        s.vscrollRect = Rectangle.FromLTRB(0, s.nyMax,
                            m_grid.GridBounds.Width, m_grid.GridBounds.Height);

                        // A partly scrolled first row is moved up by the pixel delta, so its top
                        // falls under the fixed rows and is clipped off in a later pass. Example:
                        // fixed rows of 20 and 20 and delta 7 put slot 2 at y 33 with
                        // nVScrollFixRow 1. When the scrolled row is slot 0 the fix row is -1, so
                        // no split pass runs.
                        if (m_grid.vScrollPixelDelta != 0)
                        {
                            s.nyMax -= m_grid.vScrollPixelDelta;
                            nVScrollFixRow = i - 1;
                        }
                        nScrollFlags = 4;
                    }
					
				
					// Sizes are looked up by grid row index, not by slot.
					s.anHeights[i] = m_grid.GetRowHeight(s.anRows[i]);
					s.anYOffset[i] = s.nyMax;
					s.nyMax += s.anHeights[i];
				}
				// to simply things for ceiling condition
				s.anRows[i] = m_grid.GetRow(s.TopRow + i);
				if(s.anRows[i] >= m_grid.RowCount)
					s.anRows[i] = 0;
				// Same measuring as for rows, producing anCols, anWidths, anXOffset and the
				// horizontal scroll area.
				for (j = 0; j < s.nCols; j++) 
				{
					s.anCols[j] = m_grid.GetCol(s.LeftCol + j);

                    if (s.anCols[j] == s.gridLeftCol)
                    {
                        s.hscrollRect = Rectangle.FromLTRB(s.nxMax, 0,
                                m_grid.GridBounds.Width, m_grid.GridBounds.Height);
                        
                        if (m_grid.hScrollPixelDelta != 0)
                        {
                            s.nxMax -= m_grid.hScrollPixelDelta;
                            nHScrollFixCol = j - 1;
                        }
                        nScrollFlags = 4;
                    }
					s.anWidths[j] = m_grid.GetColWidth(s.anCols[j]);
					s.anXOffset[j] = s.nxMax;
					s.nxMax += s.anWidths[j];
				}
				// Trailing column entry, set to 0 when it would be at or past ColCount.
				s.anCols[j] = m_grid.GetCol(s.LeftCol + j);
				if(s.anCols[j] >= m_grid.ColCount)
					s.anCols[j] = 0;

				// when scrolling, we draw 4 regions:
				// fixed cols + scrolled rows
				// fixed rows + scrolled cols
				// fixed rows & cols
				// scrolled rows & cols
				s.scrollRect = Rectangle.Intersect(s.hscrollRect,s.vscrollRect);

				int k,nColStart, nCol;
				int nRowStart, nRow;
				int nLastRow;
				int nLastCol;

				// Second step: do draw the exposed cells [same as display]
				for (k = 0; k < nScrollFlags; k++) 
				{
					int m = k;
					Region r = null;
					nColStart = nCol = 0;
					nLastCol = s.nCols - 1;
					nRowStart = nRow = 0;
					nLastRow = s.nRows - 1;

					// Pass 0 draws fixed rows by fixed columns with no extra clip. Passes 1 to 3
					// draw the scrolled blocks, each clipped to its scroll area so that cells
					// moved by the pixel delta cannot paint over the fixed area. A pass whose
					// split is absent continues to the next pass, and then pass 0 covers every
					// slot. Example: only vertical delta, fix row 1, fix column -1; pass 0 draws
					// rows 0-1, pass 1 draws rows 2 and on, and passes 2 and 3 are skipped.
					switch (m) 
					{
						case 0:
							if (nHScrollFixCol != -1)
								nLastCol = nHScrollFixCol;
							if (nVScrollFixRow != -1)
								nLastRow = nVScrollFixRow;
							break;
						case 1:
							if (nVScrollFixRow == -1)
								continue;
							nRowStart = nVScrollFixRow + 1;
							if (nHScrollFixCol != -1)
								nLastCol = nHScrollFixCol;
							r = s.graphics.Clip;
							s.graphics.IntersectClip(s.vscrollRect);
							break;
						case 2:
							if (nHScrollFixCol == -1)
								continue;
							nColStart = nHScrollFixCol + 1;
							if (nVScrollFixRow != -1)
								nLastRow = nVScrollFixRow;
							r = s.graphics.Clip;
							s.graphics.IntersectClip(s.hscrollRect);
							break;
						case 3:
							if (nVScrollFixRow == -1 || nHScrollFixCol == -1)
								continue;
							nColStart = nHScrollFixCol + 1;
							nRowStart = nVScrollFixRow + 1;
							r = s.graphics.Clip;
							s.graphics.IntersectClip(s.scrollRect);
							break;
					}

					nRow = nRowStart;
					for (; nRow <= nLastRow; nRow++) 
					{
						nCol = nColStart;
						for (; nCol <= nLastCol; nCol++) 
						{
							// rectItem comes from the slot measurements. InternalDrawCell uses it
							// only to skip zero-sized slots, and computes its own rectangle from
							// the cell's span.
							s.rectItem = GetCellRectangle(s.anXOffset[nCol],  s.anYOffset[nRow],
								s.anWidths[nCol],  s.anHeights[nRow]);								
							InternalDrawCell(s, nRow, nCol,false);
						}
					}
					// Puts back the clip saved before this pass's IntersectClip so the next pass
					// starts from the unnarrowed clip.
					if (r != null)
						s.graphics.Clip = r;
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				
				m_nNestedDraw--;

				// Releases this call's arrays and restores the outer context, so a nested call
				// leaves its caller's DrawStruct in place.
				m_pDrawStruct.Dispose(m_grid);
				m_pDrawStruct = m_pOldDrawStruct;
                if (m_grid.HasGridBounds)
				    g.SetClip(rectClipOrg);
			}

		}

		/// <summary>
		/// Returns Empty for a row or column below 1, or when FindCell finds no cell; otherwise it
		/// returns the cell's own Rectangle.
		/// </summary>
		internal Rectangle GetCellDisplayRect(int row, int col)
		{

			if (row < 1 || col < 1)
			{
				return Rectangle.Empty;
			}

			Rectangle rect = Rectangle.Empty;
			SpCell c = Grid.FindCell(row, col);
			if (c != null)
			{
				rect = c.Rectangle;
			}

			return rect;
		}



		private Rectangle GetCellRectangle(int xOffset, int yOffset, int width, int height)
		{
			return new Rectangle(xOffset, yOffset, width, height);

		}

		/// <summary>
		/// Returns a new StringFormat that the caller owns and must dispose; both callers in this
		/// class wrap it in using.
		/// </summary>
		internal StringFormat StringFormatForAlignment(ContentAlignment align)
		{
			StringFormat format = new StringFormat();
			format.Alignment = DrawUtility.TranslateAlignment(align);
			format.LineAlignment = DrawUtility.TranslateLineAlignment(align);

			return format;
		}
        /// <summary>
        /// Draws a 21-pixel push button at the right edge of rect, then either an image or the help
        /// text. The button looks pushed only while IsMouseDown is true for the cell and the
        /// pointer is inside rect.
        /// </summary>
        internal void InternalDrawHelpButton(Graphics graphics, int rowIndex, int colIndex, Rectangle rect, SpCellStyle style)
        {
            Image image = style.HelpButton.Image;

            ButtonState buttonState = ButtonState.Normal;

            // The screen pointer position is converted to grid client coordinates so it can be
            // compared with rect.
            Point point = Grid.PointToClient(Control.MousePosition);
            bool mouseIsDown = Grid.IsMouseDown(rowIndex, colIndex);


            // Text area inset by one pixel on the left and top and two on the right and bottom.
            Rectangle helpRect = Rectangle.FromLTRB(rect.Left + 1, rect.Top + 1, rect.Right - 2, rect.Bottom - 2);

            if (!rect.Contains(point))
            {
                mouseIsDown = false;
            }

            if (mouseIsDown)
            {
                buttonState |= ButtonState.Pushed;
            }

            //
            // Draw a three-dimensional border for the button, 
            // after defining the bounding rectangle.
            //

            Rectangle pushButtonRect = rect;
            // Example: rect X 100 and width 80 give a button at X 159, 21 wide.
            pushButtonRect.X = rect.X + (rect.Width - 21);
            pushButtonRect.Width = 21;

            ControlPaint.DrawButton(graphics, pushButtonRect, buttonState);

            // Does the help button contain text, or are we working with a 
            // drop down?  If we are working with a bitmap, we need
            // to redraw the button differently..
            string text = style.HelpButton.Text;
            // When the text is null, pushed and normal states draw different images. If the style
            // has no image, only the plain button remains.
            if (style.HelpButton.Text == null)
            {
                if (mouseIsDown)
                {
                    if (image != null)
                    {
                        image = Resources.search_butt1_click;
                        graphics.DrawImage(image, pushButtonRect);
                        return;
                    }
                }
                else
                {
                    if (image != null)
                    {
                        graphics.DrawImage(image, pushButtonRect);

                        Rectangle rectBut = pushButtonRect;
                        // Centres the icon inside the button. Example: a button at X 159 and 21
                        // wide with a 12-pixel icon gives X 159 + 10 - 6 = 163.
                        rectBut.X = pushButtonRect.X + pushButtonRect.Width / 2 - Resources.search_butt2_normal.Width / 2;
                        rectBut.Y = pushButtonRect.Y + pushButtonRect.Height / 2 - Resources.search_butt2_normal.Height / 2;
                        graphics.DrawImage(Resources.search_butt2_normal, rectBut);

                        return;
                    }
                }
            }
            else
            {
                using (StringFormat format = StringFormatForAlignment(style.HelpButton.TextAlign))
                {
                    format.FormatFlags |= StringFormatFlags.NoWrap;

                    graphics.DrawString(text,
                        style.HelpButton.Font,
                        new SolidBrush(style.HelpButton.ForeColor),
                        helpRect,
                        format);
                }
            }
        }

        /// <summary>
        /// Variant used when drawing cells: fills the area with the help button back colour, lays a
        /// background image for the pushed or normal state, then adds a centred icon or the text.
        /// Each resource image is drawn only when it is non-null.
        /// </summary>
        private void InternalDrawHelpButton2(Graphics graphics, int rowIndex, int colIndex, Rectangle rect, SpCellStyle style)
        {
            Image image = style.HelpButton.Image;

            ButtonState buttonState = ButtonState.Normal;

            Point point = Grid.PointToClient(Control.MousePosition);
            bool mouseIsDown = Grid.IsMouseDown(rowIndex, colIndex);


            // Unlike the other variant, only the left edge is inset, so the button fills the rest
            // of rect.
            Rectangle helpRect = Rectangle.FromLTRB(rect.Left + 1, rect.Top, rect.Right, rect.Bottom);

            if (!rect.Contains(point))
            {
                mouseIsDown = false;
            }

            if (mouseIsDown)
            {
                buttonState |= ButtonState.Pushed;
            }

            using (Brush bgBrush = new SolidBrush(style.HelpButton.BackColor))
            {
                graphics.FillRectangle(bgBrush, helpRect);
                if ((buttonState & ButtonState.Pushed) == ButtonState.Pushed)
                {
                    if (Resources.search_butt1_click != null)
                        graphics.DrawImage(Resources.search_butt1_click, helpRect);
                }
                else
                {
                    if (Resources.search_butt1_normal != null)
                        graphics.DrawImage(Resources.search_butt1_normal, helpRect);

                }
            }

            string text = style.HelpButton.Text;
            if (style.HelpButton.Text == null)
            {
                if ((buttonState & ButtonState.Pushed) == ButtonState.Pushed)
                {
                    if (Resources.search_butt2_click != null)
                    {
                        Rectangle helpImage = SpGridUtil.CenterInRect(helpRect, Resources.search_butt2_click.Size);
                        graphics.DrawImage(Resources.search_butt2_click, helpImage);
                    }
                }
                else
                {
                    if (Resources.search_butt2_normal != null)
                    {
                        Rectangle helpImage = SpGridUtil.CenterInRect(helpRect, Resources.search_butt2_normal.Size);
                        graphics.DrawImage(Resources.search_butt2_normal, helpImage);
                    }

                }
            }
            else
            {
                using (StringFormat format = StringFormatForAlignment(style.HelpButton.TextAlign))
                {
                    format.FormatFlags |= StringFormatFlags.NoWrap;

                    graphics.DrawString(text,
                        style.HelpButton.Font,
                        new SolidBrush(style.HelpButton.ForeColor),
                        helpRect,
                        format);
                }
            }
        }
        /// <summary>
        /// Draws one slot. It resolves the cell and its full span, chooses colours and font in a
        /// fixed order where later rules win, and lets owner-draw handlers take over. Otherwise it
        /// draws background, border, then buttons or content, then the memo mark. Any exception is
        /// caught so the failing cell is skipped and the remaining cells still draw.
        /// </summary>
        private void InternalDrawCell(DrawStruct ds, int rowIndex, int colIndex, bool spannedOnly)
        {

            // A slot whose grid row or column is below 1 is skipped, the same way GetCellDisplayRect
            // skips index 0; slot 0 is the first visible row or column.
            if (ds.anRows[rowIndex] < 1 || ds.anCols[colIndex] < 1)
            {
                return;
            }

            // Zero-width or zero-height slots, such as a column sized to 0, draw nothing.
            if (ds.rectItem.Width <= 0 || ds.rectItem.Height <= 0)
            {
                return;
            }
            Graphics graphics = ds.graphics;


            // Owner-draw handlers and renderers may change clip or transform; the finally block
            // restores this state for the next cell.
            GraphicsState savedState = graphics.Save();
            try
            {
                Rectangle r1 = Rectangle.Empty;
                int row = ds.anRows[rowIndex];
                int col = ds.anCols[colIndex];
                Rectangle rect = ds.rectItem;
                // row and col are passed by reference and may be replaced before the cell lookup.
                Grid.GetCellRowColIndex(ref row, ref col);

                //Get the cell
                SpCell cell = Grid.FindCell(row, col);

                SpCellStyle s = null;
                bool focused = false;
                int crow;
                int ccol;
                Grid.GetCurrentCell(out crow, out ccol);

                SpCellRange range = Grid.GetCellRange(row, col);

                // The rectangle covers the whole cell range with actual sizes, starting at the
                // range's top-left. Example: a range over columns 3 to 4 with widths 50 and 60 is
                // drawn 110 wide.
                Point pt = Grid.ViewLayout.RowColToPoint(range.Top, range.Left, false, SpCellSizeKind.ActualSize);
                int nWidth = Grid.ViewLayout.GetColRangeWidth(range.Left, range.Right, SpCellSizeKind.ActualSize);
                int nHeight = Grid.ViewLayout.GetRowRangeHeight(range.Top, range.Bottom, SpCellSizeKind.ActualSize);
                rect = GetCellRectangle(pt.X, pt.Y, nWidth, nHeight);
                s = Grid.GetCellStyleDisplay(cell);
                string content = string.Empty;
                if (cell.CellValue != null) content = cell.CellValue.ToString();
                else content = string.Empty;

                string t;

                // Back colour by type: Static fixed uses FixedTitleBackColor, other Static cells
                // use StaticBackColor. Normal fixed uses HeaderBackColor2 when CusColorNum is 1,
                // keeps the style colour for other non-zero values, and uses FixedTitleBackColor
                // for 0. Normal non-fixed uses HeaderBackColor, and every other type uses
                // NormalBackColor.
                if (cell.CellType == SpCellTypeEnum.Static)
                {
                    if (cell.IsFixed)
                    {
                        s.BackColor = SpGridColors.FixedTitleBackColor;
                    }
                    else
                    {
                        s.BackColor = SpGridColors.StaticBackColor;
                    }
                }
                else if (cell.CellType == SpCellTypeEnum.Normal)
                {
                    if (cell.IsFixed)
                    {
                        if (cell.CusColorNum != 0)
                        {
                            switch (cell.CusColorNum)
                            {
                                case 1:
                                    s.BackColor = SpGridColors.HeaderBackColor2;
                                    break;
                            }
                        }
                        else
                        {
                            s.BackColor = SpGridColors.FixedTitleBackColor;
                        }
                    }
                    else
                    {
                        s.BackColor = SpGridColors.HeaderBackColor;
                    }
                }
                else
                {
                    s.BackColor = SpGridColors.NormalBackColor;
                }

                if (cell.CellType == SpCellTypeEnum.Static)
                {
                    s.ForeColor = SpGridColors.StaticForeColor;
                }
                else if (cell.IsFixed == true && cell.CellType == SpCellTypeEnum.Normal && cell.CusColorNum == 1)
                {
                    s.ForeColor = SpGridColors.HeaderForeColor;
                }
                else
                {
                    s.ForeColor = SpGridColors.EditorForeColor;
                }

                s.Font = Grid.GetCellFont(cell.CellType);

                // The current cell only looks focused while the grid control itself has focus; an
                // editing cell gets the editor colour instead of the focus colour.
                if (row == crow && col == ccol && Grid.Focused)
                {
                    focused = true;
                    if (Grid.CurrentCell.IsEditing)
                    {
                        s.BackColor = SpGridColors.EditorBackColor;
                    }
                    else
                    {
                        s.BackColor = SpGridColors.FocusBackColor;
                    }
                }

                if (focused)
                {
                    s.ForeColor = SpGridColors.FocusForeColor;
                }

                t = string.Empty;

                // Keeps the raw value for data-map cells so that, after the event, an unchanged
                // text can be replaced by its pop-list text.
                if (cell.HasDataMap)
                {
                    t = content;
                }

                if (cell.Linkable && cell.IsMouseHover)
                {
                    s.Linkable = true;
                }

                // Button cells always use static colours; this runs after the focus colours and
                // overrides them.
                if (cell.HasButtonCell)
                {
                    s.BackColor = SpGridColors.StaticBackColor;
                    s.ForeColor = SpGridColors.StaticForeColor;

                }

                if (cell.CellType == SpCellTypeEnum.MultiLineTextBox)
                {
                    s.WordWrap = true;
                }

                // Applied last among the colour rules, so a transparent cell ignores every back
                // colour chosen above.
                if (cell.Transparent)
                {
                    s.BackColor = System.Drawing.Color.Transparent;
                }

                // Handlers can change text, bounds and style, or set Handled to draw the cell
                // themselves; in that case nothing else is drawn, including the memo mark.
                SpMelraliaOwnerDrawCellEventArgs e = new SpMelraliaOwnerDrawCellEventArgs(cell.CellID, row, col, graphics, rect, content, s);

                Grid.OnOwnerDrawCell(e);

                if (!e.Handled)
                {
                    content = e.Text;
                    // From here, rect and r1 follow the handler's bounds rather than the computed
                    // span.
                    rect = r1 = e.Bounds;

                    if (cell.HasDataMap && t == content)
                    {
                        content = cell.GetPopListText(t);
                    }
                    e.TextRect = rect;

                    // 인력정보에서 강제개행문자를 포함하여 출력 할 경우 Grid Cell Height 사이즈 늘리기
                    if (Grid != null && e.Text != "")
                    {
                        // Text taller than the text rect extends the rect by the overflow plus
                        // one. Example: measured height 34.4 against 20 gives 14.4, rounded to 14,
                        // plus 1 makes 35.
                        SizeF strSize = e.Graphics.MeasureString(e.Text, Grid.Font);
                        if (strSize.Height > e.TextRect.Height)
                        {
                            float num = strSize.Height - e.TextRect.Height;
                            int addHeight = System.Convert.ToInt32(num) + 1;
                            e.TextRect = new System.Drawing.Rectangle(rect.X, rect.Y, rect.Width, rect.Height + addHeight);
                        }

                    }

                    // Reserves the help button width plus one pixel on the right. r1 keeps the
                    // original height, so this replaces any extension made just above.
                    if (cell.HasCodeHelp && s.HelpButton.Visible)
                    {
                        r1.Width -= e.Style.HelpButton.Width + 1;
                        e.TextRect = r1;
                    }
                    if (!Grid.Enabled || !cell.Enabled)
                    {
                        e.Style.BackColor = SpGridColors.DisableCellBackColor;
                        e.Style.ForeColor = SpGridColors.DisableCellForeColor;
                    }

                    // Runs after the disabled colours, so a focused cell shows focus colours even
                    // when disabled; while editing, only the back colour changes.
                    if (focused)
                    {
                        if (Grid.CurrentCell.IsEditing)
                        {
                            e.Style.BackColor = SpGridColors.EditorBackColor;
                        }
                        else
                        {
                            e.Style.BackColor = SpGridColors.FocusBackColor;
                            e.Style.ForeColor = SpGridColors.FocusForeColor;
                        }
                    }

                    // Call any user draw events if handlers
                    e.DrawCell(SpDrawCellFlagEnum.Background);
                    e.DrawCell(SpDrawCellFlagEnum.Border);

                    if (cell.HasButtonCell)
                    {
                        ButtonCellRenderer cr = cell.ButtonRenderer;

                        if (cr != null)
                        {
                            // When the cell is not focused, every SpCellButton is deselected so
                            // none shows as selected.
                            if (!focused)
                            {
                                SpCellButton btn = null;
                                for (int n = 0; n < cr.Buttons.Count; n++)
                                {
                                    btn = cr.Buttons[n] as SpCellButton;
                                    if (btn != null)
                                    {
                                        btn.Selected = false;
                                    }
                                }
                            }
                        }
                        cell.ButtonRenderer.Draw(graphics, e.Bounds, row, col, s);
                    }
                    else
                    {
                        if (cell.HasCodeHelp && cell.Style.HelpButton.Visible)
                        {

                            Rectangle rHelp = Rectangle.Empty;
                            int w = e.Style.HelpButton.Width;

                            // Editor cells get a strip of the help button width at the right edge;
                            // other cells give the whole area, inset by one pixel on top and left,
                            // to the button.
                            if (cell.IsEditorCell)
                            {
                                rHelp = new Rectangle(rect.X + rect.Width - w, rect.Y + 1, w, rect.Height - 1);
                            }
                            else
                            {
                                rHelp = new Rectangle(rect.X + 1, rect.Y + 1, rect.Width - 1, rect.Height - 1);
                            }
                            InternalDrawHelpButton2(e.Graphics, rowIndex, colIndex, rHelp, e.Style);
                        }

                        // In design mode, cells other than Static and Normal show their CellID
                        // instead of their value, and no formatting is applied.
                        if (Grid.GetDesignMode())
                        {
                            if (cell.CellType != SpCellTypeEnum.Static && cell.CellType != SpCellTypeEnum.Normal)
                            {
                                content = cell.CellID;
                            }
                        }
                        else
                        {
                            if (!e.HandledFormat)
                            {
                                // Since the SpreadDotNet masking makes the text to the rigth side aligned, I changed the
                                // way to mask the number when a percent sign is attaced to the text.
                                bool containsPercentSymbol = false;
                                // A trailing percent symbol is matched ignoring case with the
                                // invariant culture. It is taken off before ApplyFormatting and
                                // appended again afterwards. Example: "12.5%" is formatted as
                                // "12.5" and the symbol is added back.
                                if (content.EndsWith(cell.NumberFormatInfo.PercentSymbol, true, System.Globalization.CultureInfo.InvariantCulture))
                                {
                                    containsPercentSymbol = true;
                                    content = content.Substring(0, content.Length - 1);
                                }

                                content = cell.ApplyFormatting(content);

                                if (containsPercentSymbol)
                                {
                                    content = string.Format("{0}{1}", content, cell.NumberFormatInfo.PercentSymbol);
                                }
                            }
                        }

                        e.Text = content;

                        e.DrawCell(SpDrawCellFlagEnum.Content);
                    }

                    // Draw Memo Mark
                    bool drawMark = false;
                    // The mark shows when DrawMemoMark is set, except on the current cell while it
                    // is being edited.
                    bool showMark = false;
                    if (cell.DrawMemoMark == true)
                    {
                        drawMark = true;
                    }

                    // Hide Memo mark if cell in editing mode.
                    if ((row == crow && col == ccol))
                    {
                        if (!Grid.CurrentCell.IsEditing)
                        {
                            if (drawMark) showMark = true;
                        }
                    }
                    else
                    {
                        if (drawMark) showMark = true;
                    }

                    if (showMark)
                    {
                        DrawNoteMark(graphics, rect);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (savedState != null)
                    graphics.Restore(savedState);
            }

        }

        /// <summary>
        /// Fills a red right triangle with 5-pixel legs in the top-right corner, one pixel below
        /// the top edge; an empty rectangle draws nothing.
        /// </summary>
        internal void DrawNoteMark(Graphics g, Rectangle cellBounds)
        {
            if (cellBounds == Rectangle.Empty) return;

            Point topRight = new Point(cellBounds.Right, cellBounds.Y + 1);
            Point[] triangle = {
                                   new Point(topRight.X - 5, topRight.Y),
                                   new Point(topRight.X, topRight.Y),
                                   new Point(topRight.X,topRight.Y+5)
                               };
            g.FillPolygon(Brushes.Red, triangle);
        }





		public SpCell GetCell(int row, int col)
		{
			return Grid.GetCell(row,col);
		}

		/// <summary>
		/// Returns the rectangle of the cell found through Grid.GetCell, or Empty when there is
		/// none.
		/// </summary>
		public Rectangle GetCellRectangle(int row, int col)
		{
			SpCell c = GetCell(row,col);
			if(c != null)
				return c.Rectangle;

			return Rectangle.Empty;
		}
		/// <summary>
		/// Converts a rectangle into the offset-and-size overload.
		/// </summary>
		private Rectangle GetCellRectangle(Rectangle r)
		{
			return GetCellRectangle(r.Left,r.Top,r.Width,r.Height);
		}
	}
}
