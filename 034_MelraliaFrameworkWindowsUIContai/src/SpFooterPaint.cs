/*
 * Paints the footer rows that sit under a flex grid, taking data, column widths and styles from an
 * SpFooter and its grid. DrawClientRowCol builds a DrawStruct that holds row and column maps,
 * offsets, sizes and per-cell bit flags, loads each cell through InternalLoadCell, then draws each
 * visible cell through InternalDrawCell. InternalDrawCell resolves the cell's value, merged range,
 * number format and owner-draw override, fills the background and borders, and hands the text to
 * the GDI+ DrawText overload. A second DrawText overload draws through a Win32 device context, and
 * for aligned or wrapped text it relies on DrawTextLikeMultiLineEdit and ComputeLineBreaks to lay
 * out lines. The current draw struct, the theme and the cell rectangle table are kept in fields
 * and rebuilt on every paint.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// Holds one footer and paints it on request; the theme set through Theme decides which border
    /// style InternalDrawCell uses on the next paint.
    /// </summary>
    public class SpFooterPaint
    {
        /// <summary>
        /// Depth of DrawClientRowCol calls in progress: raised on entry and lowered in its finally
        /// block.
        /// </summary>
        private int m_nNestedDraw;
        /// <summary>
        /// Draw struct that was current when the latest DrawClientRowCol began; the finally block
        /// puts it back so an outer paint resumes with its own struct.
        /// </summary>
        private DrawStruct m_pOldDrawStruct;
        /// <summary>
        /// Draw struct for the paint in progress; replaced by a new instance at the start of each
        /// DrawClientRowCol.
        /// </summary>
        private DrawStruct m_pDrawStruct;
        private SpFooter m_Footer = null;
        private bool m_속도개선 = false;
        /// <summary>
        /// Compared against SpTheme.MRI in InternalDrawCell: MRI draws its own fill and separator
        /// lines, and any other value draws borders through SpFooterBorderPaint.
        /// </summary>
        private SpFlexGrid.SpTheme m_Theme = SpFlexGrid.SpTheme.Default;
        /// <summary>
        /// Cell rectangles from the latest DrawClientRowCol, indexed [row, col] by draw struct
        /// position rather than by real footer row or column.
        /// </summary>
        private Rectangle[,] _cellRect = null;

        /// <summary>
        /// Every size, value and style this painter uses is read from the footer passed here, so it
        /// must not be null.
        /// </summary>
        public SpFooterPaint(SpFooter footer)
        {
            m_Footer = footer;
        }

        public SpFooter Footer
        {
            get
            {
                return m_Footer;
            }
        }

        public bool 속도개선
        {
            set
            {
                m_속도개선 = value;
            }
        }

        /// <summary>
        /// Write-only; the value takes effect when InternalDrawCell next runs.
        /// </summary>
        public SpFlexGrid.SpTheme Theme
        {
            set
            {
                m_Theme = value;
            }
        }

        #region General Draw Helper
        /// <summary>
        /// Delegates to the footer's OnDrawClientRowCol with the same graphics and clip; virtual so
        /// a subclass can replace the whole paint.
        /// </summary>
        public virtual void DrawGrid(Graphics g, Rectangle rectClip)
        {
            Footer.OnDrawClientRowCol(g, rectClip);
        }
        #endregion General Draw Helpers

        #region Styles
        #region GetCellBorders Helpers
        /// <summary>
        /// Returns SpFooterCellBordersInfo.Default for every cell; InternalLoadCell stores it in
        /// each cell's border slot, so the line bits it sets depend only on that default.
        /// </summary>
        public SpFooterCellBordersInfo ReadOnlyBorders
        {
            get
            {
                return SpFooterCellBordersInfo.Default;
            }
        }


        /// <summary>
        /// Thin solid border in the footer's grid line color.
        /// </summary>
        private SpFooterCellBorder GetFixedLineBorder()
        {
            return new SpFooterCellBorder(SpFooterBorderStyle.Solid, m_Footer.GetGridLineColor(), SpFooterBorderWeight.Thin);
        }

        /// <summary>
        /// Solid border in the grid line color at the constructor's default weight;
        /// InternalDrawCell uses it for every border in the non-MRI theme.
        /// </summary>
        private SpFooterCellBorder GetLineBorder()
        {
            return new SpFooterCellBorder(SpFooterBorderStyle.Solid, m_Footer.GetGridLineColor());
        }

        /// <summary>
        /// Solid border in a fixed mid-gray, independent of the footer's grid line color.
        /// </summary>
        private SpFooterCellBorder GetLastColLineBorder()
        {
            return new SpFooterCellBorder(SpFooterBorderStyle.Solid, Color.FromArgb(153, 153, 153));
        }

        /// <summary>
        /// Sums footer column widths over an inclusive range; for columns 2 to 4 with widths 50, 60
        /// and 70 the result is 180, and a range with from greater than to gives 0.
        /// </summary>
        public int GetColRangeWidth(int fromColIndex, int toColIndex)
        {
            int nWidth = 0;

            for (int colIndex = fromColIndex; colIndex <= toColIndex; colIndex++)
                nWidth += m_Footer.GetColWidth(colIndex);

            return nWidth;
        }

        /// <summary>
        /// Sums footer row heights over an inclusive range in the same way as GetColRangeWidth; an
        /// empty range gives 0.
        /// </summary>
        public int GetRowRangeHeight(int fromRowIndex, int toRowIndex)
        {
            int nHeight = 0;

            for (int rowIndex = fromRowIndex; rowIndex <= toRowIndex; rowIndex++)
                nHeight += m_Footer.GetRowHeight(rowIndex);

            return nHeight;
        }

        /// <summary>
        /// InternalDrawCell clones this before changing it, because the current culture's
        /// NumberFormat can be read-only and is shared by other formatting code.
        /// </summary>
        private System.Globalization.NumberFormatInfo GetCurrentNumberFormatInfo()
        {
            return System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
        }

        private bool GetRemoveDecimalZeros()
        {
            return true;
        }

        private bool GetRemoveDecimalZeros(int colIndex)
        {
            return m_Footer.Grid.Columns[colIndex].ZeroDisplay;
        }

        #endregion

        #region GetMergedRange Helper
        /// <summary>
        /// Starts from the single cell (row, col) and, if that cell is valid, scans every merged
        /// range of the footer. There is no break, so the last range that contains the cell wins:
        /// with range A over columns 2 to 4 and range B over columns 3 to 5, cell (0, 3) gets B. An
        /// invalid cell is returned as is without scanning.
        /// </summary>
        internal FooterCellRange GetMergedRange(int row, int col)
        {
            FooterCellRange mergedRange = new FooterCellRange(Footer, row, col);

            if (!mergedRange.IsValid)
                return mergedRange;

            SpFooterCellRangeCollection ranges = m_Footer.MergedRanges;

            for (int index = 0; index < ranges.Count; index++)
            {
                FooterCellRange range = ranges[index];

                if (range.ContainsRow(row) && range.ContainsCol(col))
                    mergedRange = range;
            }

            return mergedRange;
        }
        #endregion
        #endregion

        #region Cell Drawing Helpers
        /// <summary>
        /// Returns the rectangle unchanged.
        /// </summary>
        public Rectangle GetCellRectDisplay(Rectangle r)
        {
            return r;
        }

        #region Cell Drawing
        /// <summary>
        /// Draws one footer cell whose screen rectangle DrawClientRowCol has already put in
        /// ds.rectItem. rowIndex and colIndex are positions in the draw struct; anRows and anCols
        /// turn them into real footer row and column. The steps run in order: value, merged range,
        /// number formatting, owner-draw hook, background, borders, text. Each later step reads
        /// what the earlier ones left in cellStyle and displayText.
        /// </summary>
        protected virtual void InternalDrawCell(DrawStruct ds, int rowIndex, int colIndex)
        {
            string displayText = string.Empty;

            int nStyleIndex = rowIndex * ds.nCols + colIndex;
            int realRow = ds.anRows[rowIndex];
            int realColumn = ds.anCols[colIndex];

            // Writable copy so the currency digits and symbol set below do not change the
            // culture's own format.
            System.Globalization.NumberFormatInfo ni = (System.Globalization.NumberFormatInfo)GetCurrentNumberFormatInfo().Clone();

            SpFooterCellStyle cellStyle = null;
            Rectangle rectCell = Rectangle.Empty;
            Rectangle rect = Rectangle.Empty;

            // Style fetched with false as its last argument, whereas InternalLoadCell passes true;
            // the object is changed below before drawing.
            cellStyle = m_Footer.GetPaintStyleInfo(realRow, realColumn, false);

            Rectangle rectTmp = Rectangle.Empty;
            // rectCell keeps the cell's own rectangle for the fill and the owner-draw event, while
            // rect may grow to cover a merged range.
            rectCell = rect = ds.rectItem;

            Color newBackColor = Color.Empty;
            Color newTextColor = Color.Empty;

            // Starts with every side set; later steps add or remove the left, right and bottom
            // sides.
            SpFooterBorderSide borderSides = SpFooterBorderSide.All;
            SpFooterCellBorder TopBottomBorder = GetLineBorder();

            // For compute cells the display value is calculated and written back into the footer
            // first, so the GetData call below reads the fresh result rather than a stored one.
            if (Footer.IsComputeCell(realRow, realColumn))
            {
                object daTa = null;
                daTa = Footer.GetDisplayCellValue(realRow, realColumn);
                m_Footer.InternalSetData(realRow, realColumn, daTa);
            }

            object oData = m_Footer.GetData(realRow, realColumn);
            if (oData != null)
            {
                displayText = oData.ToString();

                // In a compute cell whose column has ZeroDisplay off, a value that
                // GridUtil.IsNumber accepts and that parses to zero is shown blank; "0.00" becomes
                // an empty string, while "0.5" is kept.
                if (m_Footer.IsComputeCell(realRow, realColumn))
                {
                    if (!m_Footer.Grid.Columns[realColumn].ZeroDisplay)
                    {
                        if (GridUtil.IsNumber(displayText) && decimal.Parse(displayText) == 0)
                            displayText = string.Empty;
                    }
                }
            }
            else
            {
                displayText = string.Empty;
            }

            newBackColor = cellStyle.BackColor;
            newTextColor = cellStyle.TextColor;

            // Merged range of the real cell; when the cell is not merged, the range covers only
            // the cell itself.
            FooterCellRange mergeRange = GetMergedRange(realRow, realColumn);
            // Moves the start column past hidden grid columns but never beyond c2; with c1 = 3, c2
            // = 6 and columns 3 and 4 hidden, c1 ends at 5.
            while(mergeRange.c1 < mergeRange.c2 && !m_Footer.Grid.Cols[mergeRange.c1].Visible)
                mergeRange.c1 = mergeRange.c1 + 1;
            Rectangle rColumn = Rectangle.Empty, endColumn = Rectangle.Empty;

            if (!mergeRange.IsSingleCell)
            {
                Rectangle r1 = Rectangle.Empty;
                Rectangle r2 = Rectangle.Empty;

                // check column header offset array, sometimes length is zero.
                if (ds.anXOffset.Length > mergeRange.c1 && ds.anYOffset.Length > mergeRange.r1 && ds.anWidths.Length > mergeRange.c1 && ds.anHeights.Length > mergeRange.r1)
                    r1 = GetCellRectangle(ds.anXOffset[mergeRange.c1], ds.anYOffset[mergeRange.r1], ds.anWidths[mergeRange.c1], ds.anHeights[mergeRange.r1]);

                if (ds.anXOffset.Length > mergeRange.c2 && ds.anYOffset.Length > mergeRange.r2 && ds.anWidths.Length > mergeRange.c2 && ds.anHeights.Length > mergeRange.r2)
                    r2 = GetCellRectangle(ds.anXOffset[mergeRange.c2], ds.anYOffset[mergeRange.r2], ds.anWidths[mergeRange.c2], ds.anHeights[mergeRange.r2]);

                // The union runs from the first merged cell to the last one, so the merged cell is
                // drawn as one block.
                rect = Rectangle.Union(r1, r2);
                // A merged block takes its style and text from its top-left cell, not from the
                // cell that started this call.
                realRow = mergeRange.r1;
                realColumn = mergeRange.c1;
                cellStyle = m_Footer.GetPaintStyleInfo(realRow, realColumn, false);

                displayText = m_Footer.GetDataDisplay(mergeRange.r1, mergeRange.c1);

                // Horizontal extent comes from the grid's display rectangles in BaseRow, so the
                // footer cell lines up with the grid columns above it, while the top and height
                // stay the footer's own. With rColumn.Left 100 and endColumn.Right 280, rectTmp is
                // 180 wide.
                rColumn = m_Footer.Grid.GetCellRectDisplay(m_Footer.BaseRow, mergeRange.c1);
                endColumn = m_Footer.Grid.GetCellRectDisplay(m_Footer.BaseRow, mergeRange.c2);

                rectTmp = new Rectangle(rColumn.Left, rect.Top, endColumn.Right - rColumn.Left, rect.Height);
            }
            else
            {
                // Single cell: the same grid column alignment is used, taking the width of that
                // one column.
                rColumn = m_Footer.Grid.GetCellRectDisplay(m_Footer.BaseRow, realColumn);
                rectTmp = new Rectangle(rColumn.Left, rect.Top, rColumn.Right - rColumn.Left, rect.Height);
            }

            // Number columns are formatted with the style's decimal digits and no currency symbol.
            // If formatting throws, the exception is rethrown with the text and the column's
            // MappingName appended, and the original exception is kept as the inner exception.
            if (Footer.Grid.Columns[realColumn].HasNumberCol)
            {
                ni.CurrencyDecimalDigits = cellStyle.DecimalDigits;
                ni.CurrencySymbol = "";

                try
                {
                    displayText = m_Footer.Grid.ApplyFormatting(ni, displayText, Footer.Grid.Columns[realColumn].RemoveDecimalZeros);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("{0}\nText->{1}\nColName->{2}\n", ex.Message, displayText, Footer.Grid.Columns[realColumn].MappingName), ex);
                }
            }

            // Clearing these before the owner-draw event means the gradient path below runs unless
            // a handler sets a back color, and only a handler can turn underlining on.
            cellStyle.BackColor = Color.Empty;
            cellStyle.UnderLine = false;

            // A non-null result replaces the style, text color and text. If it is null, BackColor
            // is still Empty from the step above, so the else branch that reads e.CellStyle is
            // reached only when e exists.
            SpOwnerDrawFooterCellEventArgs e = m_Footer.OnOwnerDrawFooterCell(ds.graphics, realRow, realColumn, rectCell, displayText, cellStyle);

            if (e != null)
            {
                cellStyle = e.CellStyle;
                newTextColor = e.CellStyle.TextColor;
                displayText = e.Text;
            }


            // borderSides is still All at this point, so both tests pass and the fill rectangle
            // moves one pixel right and one pixel down while keeping its size.
            if ((borderSides & SpFooterBorderSide.Right) != 0)
                rectCell.X += 1;

            if ((borderSides & SpFooterBorderSide.Bottom) != 0)
                rectCell.Y += 1;

            // The default background is a vertical gradient between the footer's two back colors.
            // Zero-sized cells are skipped because LinearGradientBrush throws for an empty
            // rectangle.
            if (cellStyle.BackColor == Color.Empty)
            {
                if (rectCell.Height > 0 && rectCell.Width > 0)
                {
                    Color color1 = Color.Empty;
                    Color color2 = Color.Empty;
                    m_Footer.GetBackColor(out color1, out color2);
                    using (System.Drawing.Drawing2D.LinearGradientBrush bg =
                        new System.Drawing.Drawing2D.LinearGradientBrush(rectCell, color1, color2,
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                    {
                        ds.graphics.FillRectangle(bg, rectCell);
                    }
                }
            }
            else
                FillRectangle(ds.graphics, rectCell, e.CellStyle.BackColor);

            // With grid column lines hidden, only the outer edges keep side borders: left only on
            // the column equal to Grid.Left, and right only on Grid.Right or the footer's last
            // column.
            if (!m_Footer.Grid.VisibleColLine)
            {
                if (realColumn == m_Footer.Grid.Left)
                    borderSides |= SpFooterBorderSide.Left;
                else
                    borderSides &= ~SpFooterBorderSide.Left;

                if (realColumn == m_Footer.Grid.Right || realColumn == m_Footer.ColCount - 1)
                    borderSides |= SpFooterBorderSide.Right;
                else
                    borderSides &= ~SpFooterBorderSide.Right;
            }

            {
                // On the last footer row, a set DrawBottomBorderLine on the parent SpFlexGrid adds
                // a bottom border and takes one pixel off rectTmp's height. A parent that is not
                // an SpFlexGrid leaves the row without it.
                if (rowIndex == m_Footer.RowCount - 1)
                {
                    bool bL = false;
                    SpFlexGrid pGrid = m_Footer.Grid.Parent as SpFlexGrid;
                    if (pGrid != null)
                        bL = pGrid.DrawBottomBorderLine;

                    if (bL)
                    {
                        borderSides |= SpFooterBorderSide.Bottom;
                        rectTmp.Height -= 1;
                    }
                }
            }

            // The MRI theme paints over the background just filled with its footer color, then
            // draws a top line one pixel below the first row's top and a left separator for draw
            // struct columns past index 2 that do not start at x 0. SpFooterBorderPaint is not
            // used in this branch.
            if (m_Theme == SpFlexGrid.SpTheme.MRI)
            {
                FillRectangle(ds.graphics, rectCell, SpGridColors.ColumnFooterCustomColor);

                if (rowIndex == 0)
                {
                    using (Pen p = new Pen(SpGridColors.FooterTopLineColor))
                    {
                        ds.graphics.DrawLine(p, rectTmp.Left, rectTmp.Top + 1, rectTmp.Right, rectTmp.Top + 1);
                    }
                }

                if (colIndex > 2 && rectTmp.X > 0)
                {
                    using (Pen p = new Pen(SpGridColors.FixedBorderColor))
                    {
                        ds.graphics.DrawLine(p, rectTmp.X, rectTmp.Y, rectTmp.X, rectTmp.Y + rectTmp.Height - 1);
                    }
                }
            }
            else
                SpFooterBorderPaint.DrawBorders(ds.graphics, TopBottomBorder, rectTmp, borderSides);


            // Text area is rectTmp, which spans the grid-aligned column or merged range, reduced
            // by the style's padding.
            rect = GetTextRect(rectTmp, cellStyle.Padding);
            // Read only by the GDI DrawText overload; the overload called next sets NoWrap
            // whatever this flag holds.
            cellStyle.WrapText = true;

            DrawText(ds.graphics, displayText, rect, cellStyle);
        }

        /// <summary>
        /// Moves the origin by the left and top padding but shrinks the size only by the right and
        /// bottom padding. For (10, 5, 100, 20) with padding 2 on every side the result is (12, 7,
        /// 98, 18), so the right and bottom edges stay at 110 and 25.
        /// </summary>
        private Rectangle GetTextRect(Rectangle cellRect, Padding pad)
        {
            Rectangle rect = cellRect;
            rect.X += pad.Left;
            rect.Y += pad.Top;
            rect.Width -= pad.Right;
            rect.Height -= pad.Bottom;

            return rect;
        }

        /// <summary>
        /// Font.ToHfont returns a new GDI font handle; the caller must select it out and delete it,
        /// as the GDI DrawText overload does.
        /// </summary>
        private IntPtr CreateHFont(Font font)
        {
            return font.ToHfont();
        }

        /// <summary>
        /// Draws single-line GDI+ text aligned as the style says, then optionally an orange
        /// underline for right-aligned text. Saving the graphics state here and restoring it at the
        /// end undoes the smoothing change for whatever is drawn next. It returns true on every
        /// path.
        /// </summary>
        public bool DrawText(Graphics g, string displayText, Rectangle textRectangle, SpFooterCellStyle style)
        {
            System.Drawing.Drawing2D.GraphicsState gsOld = g.Save();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // not sure that it redundant, possibly is used to ensure we are within the clipbounds
            Rectangle.Ceiling(g.ClipBounds).Intersect(textRectangle);

            using (System.Drawing.StringFormat sf = new System.Drawing.StringFormat())
            {
                // RenderingHelper turns the single ContentAlignment into separate horizontal and
                // vertical alignments.
                sf.Alignment = RenderingHelper.TranslateAlignment(style.TextAlignment);
                sf.LineAlignment = RenderingHelper.TranslateLineAlignment(style.TextAlignment);
                sf.Trimming = StringTrimming.None;
                // After this assignment only NoWrap is set; the clears below keep vertical,
                // right-to-left, line-limit and no-clip off.
                sf.FormatFlags = StringFormatFlags.NoWrap;
                sf.FormatFlags &= ~StringFormatFlags.DirectionVertical;
                sf.FormatFlags &= ~StringFormatFlags.DirectionRightToLeft;
                sf.FormatFlags &= ~StringFormatFlags.LineLimit;
                sf.FormatFlags &= ~StringFormatFlags.NoClip;
                // Eight tab stops, each 40 units from the one before.
                sf.SetTabStops(0.0f, new float[] { 40, 40, 40, 40, 40, 40, 40, 40 });

                // draw text
                textRectangle.Offset(1, 2);
                // The text is drawn one pixel right and two pixels down, and the offset is
                // reversed afterwards so the underline below is measured from the original
                // rectangle.
                g.DrawString(displayText, style.Font, new SolidBrush(style.TextColor), textRectangle, sf);
                textRectangle.Offset(-1, -2);
            }

            // Only MiddleRight text gets an underline. It runs two pixels above the bottom from
            // the text's measured left edge to one pixel past the right edge; with Right 110 and a
            // text width of 40 it spans x 70 to 111. Text wider than the rectangle starts the line
            // at X + 2 instead.
            if (style.UnderLine)
            {
                SizeF sizeTotal = g.MeasureString(displayText, style.Font);
                int x = (int)sizeTotal.Width;
                int y = (int)sizeTotal.Height;

                Point anchor = new Point();
                Point anchor2 = new Point();

                if (style.TextAlignment == ContentAlignment.MiddleRight)
                {
                    int left = 0;
                    if (textRectangle.Width < x)
                    {
                        left = textRectangle.X + 2;
                    }
                    else
                        left = textRectangle.Right - x;

                    anchor = new Point(left, textRectangle.Bottom - 2);
                    anchor2 = new Point(textRectangle.Right + 1, textRectangle.Bottom - 2);
                    g.DrawLine(new Pen(Color.FromArgb(251,158,38), 1), anchor, anchor2);
                }
            }

            g.Restore(gsOld);
            return true;
        }

        /// <summary>
        /// Draws text through the Win32 device context. It selects a font handle made from the
        /// style, sets the text color and a transparent background, and builds DrawText flags from
        /// the alignment, trimming, hotkey prefix and WrapText. It then uses Win32 DrawText,
        /// DrawTextLikeMultiLineEdit or ExtTextOut, and restores the device context. GetHdc locks
        /// the Graphics until ReleaseHdc, so no Graphics call may be made on g inside the try
        /// block.
        /// </summary>
        public bool DrawText(Graphics g, string displayText,
		    Rectangle textRectangle, SpFooterCellStyle style, Rectangle clipBounds)
        {
            IntPtr hDC = g.GetHdc();
            try
            {
                IntPtr hFont = IntPtr.Zero;
                IntPtr hOldFont;
                Font cellFont = style.Font;
                // Italic fonts lose one pixel of width from the layout rectangle.
                if (cellFont.Italic)
                    textRectangle.Width -= 1;
                hFont = CreateHFont(cellFont);
                hOldFont = NativeMethods.SelectObject(hDC, hFont);

                // The previous text color and background mode are kept so they can be put back
                // after drawing.
                int crText = NativeMethods.SetTextColor(hDC, NativeMethods.COLORREFToRGB(style.TextColor.ToArgb()));                
                int nBkMode = NativeMethods.SetBkMode(hDC, NativeMethods.TRANSPARENT);

                NativeMethods.RECT rc = NativeMethods.RECT.FromXYWH(textRectangle.Left, textRectangle.Top, textRectangle.Width, textRectangle.Height);
                // Base format is one unclipped line with edit-control text metrics; the switches
                // below add to it.
                int nFormat = NativeMethods.DT_NOCLIP | NativeMethods.DT_SINGLELINE;
                nFormat |= NativeMethods.DT_EDITCONTROL;

                bool wrap = false;
                bool useDrawText = false;

                // Centered and right-aligned cases set wrap, which routes the text to
                // DrawTextLikeMultiLineEdit so each line is positioned there. BottomLeft,
                // MiddleLeft and TopLeft leave wrap false.
                switch (style.TextAlignment)
                {
                    case ContentAlignment.BottomCenter:
                        wrap = true;
                        nFormat |= NativeMethods.DT_BOTTOM;
                        nFormat |= NativeMethods.DT_CENTER;
                        break;
                    case ContentAlignment.BottomLeft:
                        nFormat |= NativeMethods.DT_BOTTOM;
                        break;
                    case ContentAlignment.BottomRight:
                        wrap = true;
                        nFormat |= NativeMethods.DT_BOTTOM;
                        nFormat |= NativeMethods.DT_RIGHT;
                        break;
                    case ContentAlignment.MiddleCenter:
                        wrap = true;
                        nFormat |= NativeMethods.DT_VCENTER;
                        nFormat |= NativeMethods.DT_CENTER;
                        break;
                    case ContentAlignment.MiddleLeft:
                        nFormat |= NativeMethods.DT_VCENTER;
                        break;
                    case ContentAlignment.MiddleRight:
                        wrap = true;
                        nFormat |= NativeMethods.DT_VCENTER;
                        nFormat |= NativeMethods.DT_RIGHT;
                        break;
                    case ContentAlignment.TopCenter:
                        wrap = true;
                        nFormat |= NativeMethods.DT_CENTER;
                        break;
                    case ContentAlignment.TopLeft:
                        break;
                    case ContentAlignment.TopRight:
                        wrap = true;
                        nFormat |= NativeMethods.DT_RIGHT;
                        break;
                }

                // Any trimming other than None sends the text to Win32 DrawText. Character and
                // Word trimming drop DT_NOCLIP so the text is clipped to rc, and the ellipsis
                // modes add the matching DT_*_ELLIPSIS flag.
                switch (style.Trimming)
                {
                    case StringTrimming.Character:
                    case StringTrimming.Word:
                        useDrawText = true;
                        nFormat &= ~NativeMethods.DT_NOCLIP;
                        break;
                    case StringTrimming.EllipsisCharacter:
                        useDrawText = true;
                        nFormat |= NativeMethods.DT_END_ELLIPSIS;
                        break;
                    case StringTrimming.EllipsisWord:
                        useDrawText = true;
                        nFormat |= NativeMethods.DT_WORD_ELLIPSIS;
                        break;
                    case StringTrimming.EllipsisPath:
                        useDrawText = true;
                        nFormat |= NativeMethods.DT_PATH_ELLIPSIS;
                        break;
                    case StringTrimming.None:
                        break;
                }

                // ignore ampersand
                switch (style.HotkeyPrefix)
                {
                    // None and Hide add DT_NOPREFIX so an ampersand prints as itself; Show and any
                    // other value use Win32 DrawText, which handles prefix characters.
                    case System.Drawing.Text.HotkeyPrefix.None:
                    case System.Drawing.Text.HotkeyPrefix.Hide:
                        nFormat |= NativeMethods.DT_NOPREFIX;
                        break;
                    case System.Drawing.Text.HotkeyPrefix.Show:
                    default:
                        useDrawText = true;
                        break;
                }

                // WrapText replaces DT_SINGLELINE with DT_WORDBREAK and sets wrap, so unless
                // trimming or prefix handling already chose Win32 DrawText, the text goes through
                // DrawTextLikeMultiLineEdit.
                if (style.WrapText)
                {
                    nFormat |= NativeMethods.DT_WORDBREAK;
                    nFormat &= ~NativeMethods.DT_SINGLELINE;
                    wrap = true;
                }

                // Extra clipping applies only when clipBounds is non-empty and does not fully
                // contain the text rectangle. The current clip box is saved, the device context
                // clip is narrowed to clipBounds, and DT_NOCLIP is added so the clip region does
                // the cutting.
                bool clipped = !clipBounds.IsEmpty && !clipBounds.Contains(textRectangle);
                NativeMethods.RECT oldClip = new NativeMethods.RECT();
                if (clipped)
                {
                    NativeMethods.GetClipBox(hDC, ref oldClip);
                    NativeMethods.IntersectClipRect(hDC, clipBounds.X, clipBounds.Y, clipBounds.Right, clipBounds.Bottom);
                    nFormat |= NativeMethods.DT_NOCLIP;
                }

                // Order of choice: Win32 DrawText when trimming or prefixes asked for it, then the
                // line-by-line path when wrapping or non-left alignment was chosen, else
                // ExtTextOut with no options, which draws at the rectangle's top-left and ignores
                // alignment flags.
                if (useDrawText)
                    NativeMethods.DrawText(hDC, displayText, displayText.Length, ref rc, nFormat);
                else if (wrap)
                    DrawTextLikeMultiLineEdit(hDC, displayText, textRectangle, nFormat, Rectangle.Empty);
                else
                    NativeMethods.ExtTextOut(hDC, textRectangle.Left, textRectangle.Top, 0, ref rc, displayText, displayText.Length, null);

                // The clip region is removed and the saved box is intersected back in, so the clip
                // afterwards is that saved rectangle.
                if (clipped)
                {
                    NativeMethods.SelectClipRgn(hDC, System.IntPtr.Zero);
                    NativeMethods.IntersectClipRect(hDC, oldClip.left, oldClip.top, oldClip.right, oldClip.bottom);
                }

                // The old font is selected back before the new handle is deleted, since a GDI
                // object cannot be deleted while selected into a device context.
                NativeMethods.SelectObject(hDC, hOldFont);
                NativeMethods.DeleteObject(hFont);
                NativeMethods.SetTextColor(hDC, crText);
                NativeMethods.SetBkMode(hDC, nBkMode);
            }
            finally
            {
                // Runs on every exit from the try block, so the Graphics is unlocked even when
                // drawing throws.
                g.ReleaseHdc(hDC);
            }

            return true;
        }

        /// <summary>
        /// Draws text one line at a time the way a multiline edit control lays it out. Line starts
        /// and lengths come from ComputeLineBreaks, capped at 32 lines, and each line is placed at
        /// its own x from the alignment flags. Lines are spaced by the font's height plus external
        /// leading. It returns 0.
        /// </summary>
        internal int DrawTextLikeMultiLineEdit(IntPtr pDC, string lpszString, Rectangle rc, int nFormat, Rectangle lpClipRect)
        {
            int[] LineBreaks = new int[32];
            int[] LineLengths = new int[32];

            int nLen = lpszString.Length;
            // ComputeLineBreaks may move rc.Y down for DT_VCENTER or DT_BOTTOM, and rect is built
            // from rc after this call, so the vertical alignment carries into the drawing.
            int nBreaks = ComputeLineBreaks(pDC, lpszString, ref rc, nFormat, LineBreaks, LineLengths, 32);

            NativeMethods.RECT rect = NativeMethods.RECT.FromXYWH(rc.X, rc.Y, rc.Width, rc.Height);

            // With no clip rectangle given, the layout rectangle serves as the clip.
            if (lpClipRect.IsEmpty)
                lpClipRect = rc;

            int nYChar;
            // SystemDefaultCharSize is 1 on ANSI systems and 2 on Unicode ones, and picks the
            // matching TEXTMETRIC structure and call.
            if (Marshal.SystemDefaultCharSize == 1)
            {
                NativeMethods.TEXTMETRICA tm = new NativeMethods.TEXTMETRICA();
                NativeMethods.GetTextMetricsA(pDC, ref tm);
                nYChar = tm.tmHeight + tm.tmExternalLeading;
            }
            else
            {
                NativeMethods.TEXTMETRICW tm = new NativeMethods.TEXTMETRICW();
                NativeMethods.GetTextMetricsW(pDC, ref tm);
                nYChar = tm.tmHeight + tm.tmExternalLeading;
            }

            // Line pitch shrinks by one pixel for taller fonts, so 20 becomes 19 while 19 stays
            // 19.
            if (nYChar >= 20)
                --nYChar;

            for (int i = 0; i < nBreaks; i++)
            {
                int x = -1;
                // szLine runs from the line start to the end of the string, but only the first
                // nBreakLen characters are measured and drawn.
                string szLine = lpszString.Substring(LineBreaks[i]);
                int nBreakLen = LineLengths[i];
                NativeMethods.SIZE nTextSize = new NativeMethods.SIZE();
                bool ClipOut = false;

                // Only a line that reaches the end of the string is measured here. If it is wider
                // than the clip, it is drawn clipped from the clip's left edge; if it is only
                // wider than rect, it starts at the smaller of rect.left and the point where it
                // would end at the clip's right edge.
                if (nBreakLen == szLine.Length)
                {
                    NativeMethods.GetTextExtentPoint32(pDC, szLine, nBreakLen, ref nTextSize);
                    if (nTextSize.cx > lpClipRect.Width)
                    {
                        ClipOut = true;
                        x = lpClipRect.Left;
                    }
                    else if (nTextSize.cx > rect.Width)
                        x = Math.Min(lpClipRect.Right - nTextSize.cx, rect.left);
                }
                if (x == -1 && (nFormat & (NativeMethods.DT_CENTER | NativeMethods.DT_RIGHT)) != 0)
                {
                    if (nTextSize.cx == 0)
                        NativeMethods.GetTextExtentPoint32(pDC, szLine, nBreakLen, ref nTextSize);

                    if ((nFormat & NativeMethods.DT_RIGHT) != 0)
                        x = Math.Max(rect.left, rect.right - nTextSize.cx);
                    else if ((nFormat & NativeMethods.DT_CENTER) != 0)
                        x = Math.Max(rect.left, rect.left + (rect.right - rect.left - nTextSize.cx) / 2);
                }
                // Left alignment, or no other rule applied.
                if (x == -1)
                    x = rect.left;

                // Oversized lines are drawn inside the clip rectangle: the clip box is saved,
                // narrowed to lpClipRect for this one ExtTextOut, then cleared and set back to the
                // saved box.
                if (ClipOut)
                {
                    bool bClipRgn = true;

                    // Record old clip region
                    if (bClipRgn)
                    {
                        NativeMethods.RECT saveClip = new NativeMethods.RECT();
                        NativeMethods.GetClipBox(pDC, ref saveClip);
                        NativeMethods.IntersectClipRect(pDC, lpClipRect.X, lpClipRect.Y, lpClipRect.Right, lpClipRect.Bottom);
                        NativeMethods.ExtTextOut(pDC, x, rect.top, 0, ref saveClip, szLine, nBreakLen, null);
                        NativeMethods.SelectClipRgn(pDC, System.IntPtr.Zero);
                        NativeMethods.IntersectClipRect(pDC, saveClip.left, saveClip.top, saveClip.right, saveClip.bottom);
                    }
                }
                else
                    NativeMethods.ExtTextOut(pDC, x, rect.top, 0, ref rect, szLine, nBreakLen, null);

                // Next line starts one line pitch lower, whatever width the line had.
                rect.top += nYChar;
            }

            return 0;
        }

        /// <summary>
        /// Returns only the number of lines ComputeLineBreaks finds, at most 32; rc is a local
        /// copy, so its vertical shift is lost.
        /// </summary>
        internal int GetMultiLineTextBreakCount(IntPtr pDC, string lpszString, int nCount, Rectangle rc, int nFormat)
        {
            int[] LineBreaks = new int[32];
            int[] LineLengths = new int[32];

            return ComputeLineBreaks(pDC, lpszString, ref rc, nFormat, LineBreaks, LineLengths, 32);
        }

        /// <summary>
        /// Splits sz into lines that fit rc's width, writing each line's start index into
        /// LineBreaks and its character count into LineLengths, and returns how many lines it
        /// recorded. Words are added to a line while the measured width stays within the limit. A
        /// CR or LF ends the line, and a single word too wide for a line is cut character by
        /// character. For DT_VCENTER or DT_BOTTOM it also moves rc.Y so the block of lines is
        /// centered or bottom-aligned.
        /// </summary>
        internal int ComputeLineBreaks(IntPtr pDC, string sz, ref Rectangle rc,
            int nFormat, int[] LineBreaks, int[] LineLengths, int nMaxBreaks)
        {
            // Empty or all-blank text yields no lines and leaves rc unchanged.
            if (sz.Trim().Length == 0)
                return 0;

            bool Wrap = (nFormat & NativeMethods.DT_WORDBREAK) != 0;
            NativeMethods.RECT rect = NativeMethods.RECT.FromXYWH(rc.X, rc.Y, rc.Width, rc.Height);

            // One pixel of slack: with a width of 100, text up to 101 pixels wide still counts as
            // fitting.
            int nRightLimit = rc.Width + 1;
            int nBreaks = 0;
            int nYChar;
            int nDescent;

            if (Marshal.SystemDefaultCharSize == 1)
            {
                NativeMethods.TEXTMETRICA tm = new NativeMethods.TEXTMETRICA();
                NativeMethods.GetTextMetricsA(pDC, ref tm);
                nYChar = tm.tmHeight + tm.tmExternalLeading;
                nDescent = tm.tmExternalLeading;
            }
            else
            {
                NativeMethods.TEXTMETRICW tm = new NativeMethods.TEXTMETRICW();
                NativeMethods.GetTextMetricsW(pDC, ref tm);
                nYChar = tm.tmHeight + tm.tmExternalLeading;
                nDescent = tm.tmExternalLeading;
            }

            // Zero or negative line height means no usable font metrics, so no lines are laid out.
            if (nYChar <= 0)
                return 0;

            // Extra lines allowed after the first: a 40-high rectangle with a 15-pixel line gives
            // 40 - 5 = 35 > 15, so 40 / 15 = 2; an 18-high one gives 13, which is not over 15, so
            // 0.
            int nYLimit = rc.Height - (nYChar / 3) > nYChar ? Math.Max(0, rc.Height / nYChar) : 0;

            int nInputLen = sz.Length;
            NativeMethods.SIZE size = new NativeMethods.SIZE();

            int i = 0;

            while (i < nInputLen)
            {
                int nLoop = 0;
                int s = i;
                int nWordStart;
                int nWordLen = 0;
                int nPrevWordLen = 0;

                bool bKeepWrapping;
                // Each pass adds one word: its leading blanks, then characters up to a blank, CR
                // or LF. nWordLen keeps growing across passes, so the measure from i covers the
                // whole candidate line, and nPrevWordLen keeps the length before the latest word
                // for backing off.
                do
                {
                    nPrevWordLen = nWordLen;

                    nWordStart = s;

                    // now look for end of next word
                    //  every word may have one trailing blank

                    while (s < nInputLen && sz[s] == ' ')	// words may have one preceding blank
                    {
                        s++;
                        nWordLen++;	// word len is one larger
                    }
                    while (s < nInputLen && (" \r\n").IndexOf(sz[s]) == -1)
                    {
                        nWordLen++;
                        s++;
                    }

                    NativeMethods.GetTextExtentPoint32(pDC, sz.Substring(i), nWordLen, ref size);
                    nLoop++;

                    // Trailing blanks are added after measuring, so they count toward the line's
                    // length but not its width.
                    while (s < nInputLen && sz[s] == ' ')
                    {
                        s++;
                        nWordLen++;
                    }

                    // Keep adding words while the line fits, text remains, and the next character
                    // is not a line break.
                    bKeepWrapping =	size.cx <= nRightLimit &&
                                        s < nInputLen &&
                                        sz[s] != '\r' &&
                                        sz[s] != '\n';

                }
                while (bKeepWrapping);

                // rect.top tracks the height used by the lines so far, one pixel extra per line,
                // for the vertical adjustment at the end.
                rect.top += (size.cy + 1);	// Add one space line
                LineBreaks[nBreaks] = i;

                // A CR ends the line, and both the CR and a following LF are skipped. When that
                // reaches the end of the text, an empty final line is recorded: "ab\r\n" yields
                // lines (0, 2) and (4, 0).
                if (s < nInputLen && sz[s] == '\r' && size.cx <= nRightLimit)
                {
                    NativeMethods.GetTextExtentPoint32(pDC, sz.Substring(i), nWordLen, ref size);
                    LineLengths[nBreaks++] = nWordLen;
                    i = s + 1;
                    if (i < nInputLen && sz[i] == '\n')
                        i++;

                    if (i == nInputLen)
                    {
                        LineBreaks[nBreaks] = i;
                        LineLengths[nBreaks++] = 0;
                    }

                }
                else if (s < nInputLen && sz[s] == '\n' && size.cx <= nRightLimit)
                {
                    // A bare LF works like CR but skips only that one character.
                    NativeMethods.GetTextExtentPoint32(pDC, sz.Substring(i), nWordLen, ref size);
                    LineLengths[nBreaks++] = nWordLen;
                    i = s + 1;

                    if (i == nInputLen)
                    {
                        LineBreaks[nBreaks] = i;
                        LineLengths[nBreaks++] = 0;
                    }
                }
                else if (size.cx <= nRightLimit)
                {
                    // The remaining text fits on this line, so it is recorded and the outer loop
                    // stops.
                    LineLengths[nBreaks++] = nWordLen;
                    break;
                }
                else
                {
                    // The line became too wide. If several words were tried, wrapping is on and
                    // more lines are allowed, the line ends before the last word, which starts the
                    // next line. Otherwise the text is cut character by character; at least one
                    // character is taken, so the loop always advances.
                    if (nLoop > 1 && nYLimit > 0 && Wrap)
                    {
                        LineLengths[nBreaks++] = nPrevWordLen;
                        i = nWordStart;
                    }
                    else
                    {
                        /* exceeding the x span, try use substrings until we fit */
                        s = i;
                        nWordLen = 0;
                        size.cx = 0;
                        do
                        {
                            nWordLen++;
                            s++;
                            NativeMethods.GetTextExtentPoint32(pDC, sz.Substring(i), nWordLen + 1, ref size);
                        }
                        while (s < nInputLen && size.cx <= nRightLimit);
                        LineLengths[nBreaks++] = nWordLen;
                        i = s;
                    }
                }

                // Post-decrement allows nYLimit + 1 lines, so a limit of 2 records a third line
                // before stopping. Without DT_WORDBREAK only one line is computed, and the
                // nMaxBreaks test stops further lines once the arrays are full.
                if (nYLimit-- == 0 || nBreaks == nMaxBreaks || !Wrap)
                {
                    break;
                }
            }

            if (rect.top < rect.bottom)
            {
                if ((nFormat & NativeMethods.DT_VCENTER) != 0)
                    rc.Y = rc.Y + (rc.Bottom - rect.top + nDescent) / 2;
                else if ((nFormat & NativeMethods.DT_BOTTOM) != 0)
                    rc.Y = rc.Y + (rc.Bottom - rect.top);
            }

            return nBreaks;
        }

        /// <summary>
        /// Fills the style, border and bit slots of one draw struct cell. The style is fetched only
        /// if the slot is empty, and the border slot gets ReadOnlyBorders. Cells with positive
        /// width and height also get line bits for each side whose style is not Standard, and
        /// uncertainty bits where no back-color bit is present.
        /// </summary>
        private void InternalLoadCell(DrawStruct ds, int rowIndex, int colIndex)
        {
            int nStyleIndex = rowIndex * ds.nCols + colIndex;
            bool useColorBits = true;
            int nmskLeft;
            int nmskRight;

            if (useColorBits)
            {
                nmskRight = (int)DrawStruct.CellAttr.RightBackColor;
                nmskLeft = (int)DrawStruct.CellAttr.LeftBackColor;
            }
            else
            {
                nmskRight = (int)DrawStruct.CellAttr.RightGridLine;
                nmskLeft = (int)DrawStruct.CellAttr.LeftGridLine;
            }

            // DrawClientRowCol allocates abBits fresh, with all bits zero, so on a new draw struct
            // every cell passes this test.
            if ((ds.abBits[nStyleIndex] & (int)DrawStruct.CellAttr.LoadStyle) == 0)
            {
                bool skipComputing = false;

                if (!skipComputing)
                {
                    if (ds.apStyles[nStyleIndex] == null)
                    {
                        ds.apStyles[nStyleIndex] = m_Footer.GetPaintStyleInfo(ds.anRows[rowIndex], ds.anCols[colIndex], true);
                    }

                    ds.apBorders[nStyleIndex] = ReadOnlyBorders;

                    // 그릴 셀이 없는 경우 오류 방지 추가
                    if (ds.anHeights[rowIndex] > 0 && ds.anWidths[colIndex] > 0)
                    {
                        // need to update back drawing
                        if ((ds.abBits[nStyleIndex] & (int)DrawStruct.CellAttr.DrawBackColorBG) != 0)
                            ds.abBits[nStyleIndex] |= (int)DrawStruct.CellAttr.DrawBackColor;

                        SpFooterCellBordersInfo Borders = ds.apBorders[nStyleIndex];

                        if (Borders.Left.Style != SpFooterBorderStyle.Standard)
                            ds.abBits[nStyleIndex] |= (int)DrawStruct.CellAttr.LeftLine;
                        if (Borders.Right.Style != SpFooterBorderStyle.Standard)
                            ds.abBits[nStyleIndex] |= (int)DrawStruct.CellAttr.RightLine;
                        if (Borders.Top.Style != SpFooterBorderStyle.Standard)
                            ds.abBits[nStyleIndex] |= (int)DrawStruct.CellAttr.TopLine;
                        if (Borders.Bottom.Style != SpFooterBorderStyle.Standard)
                            ds.abBits[nStyleIndex] |= (int)DrawStruct.CellAttr.BottomLine;

                        if ((ds.abBits[nStyleIndex] & nmskRight) == 0)
                        {
                            ds.abBits[nStyleIndex] |= (int)DrawStruct.CellAttr.RightBackColorUncertain;
                        }

                        if ((ds.abBits[nStyleIndex] & nmskLeft) == 0)
                        {
                            ds.abBits[nStyleIndex] |= (int)DrawStruct.CellAttr.LeftBackColorUncertain;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills backgrounds for one draw struct row between columns left and right, joining
        /// neighbouring cells that need a plain fill into one rectangle. Cells to the right are
        /// added while they qualify, then rows below while every cell in the span qualifies. Each
        /// absorbed cell loses its DrawBackColor bit so it is not filled again. Three qualifying
        /// columns 50, 60 and 70 wide in a 20-high row become one 180 by 20 fill.
        /// </summary>
        protected virtual void InternalDrawBackground(DrawStruct ds, int rowIndex, int top, int left, int bottom, int right)
        {
            Color newBackColor = Color.White;

            int colIndex;
            Rectangle rectClip = ds.rectClip;

            ds.rectItem.Y = ds.anYOffset[rowIndex];
            ds.rectItem.Height = ds.anHeights[rowIndex];

            colIndex = left;
            for (; colIndex <= right; colIndex++)
            {

                ds.rectItem.X = ds.anXOffset[colIndex];
                ds.rectItem.Width = ds.anWidths[colIndex];

                int nStyleIndex = rowIndex * ds.nCols + colIndex;

                // A cell starts a span when it needs a back fill, is not folded, and either has no
                // LoadStyle bit or has the background bit set.
                if (((ds.abBits[nStyleIndex] & (int)DrawStruct.CellAttr.LoadStyle) == 0
                    || (ds.abBits[nStyleIndex] & (int)DrawStruct.CellAttr.DrawBackColorBG) != 0)
                    && (ds.abBits[nStyleIndex] & (int)DrawStruct.CellAttr.DrawBackColor) > 0
                    && (ds.abBits[nStyleIndex] & (int)DrawStruct.CellAttr.Folded) == 0)

                {
                    int nHeight = ds.anHeights[rowIndex];
                    int nWidth = ds.anWidths[colIndex];

                    int rightIndex = colIndex + 1;

                    int nLeftStyleIndex = rowIndex * ds.nCols + rightIndex;

                    // Cells to the right join only when they have neither LoadStyle nor background
                    // bit and still need a fill.
                    while (rightIndex <= right
                        && (ds.abBits[nLeftStyleIndex] & (int)DrawStruct.CellAttr.LoadStyle) == 0
                        && (ds.abBits[nLeftStyleIndex] & (int)DrawStruct.CellAttr.DrawBackColorBG) == 0
                        && (ds.abBits[nLeftStyleIndex] & (int)DrawStruct.CellAttr.DrawBackColor) != 0)
                    {
                        // 다시 그려지지 않도록 막는다.
                        ds.abBits[nLeftStyleIndex] &= ~(int)DrawStruct.CellAttr.DrawBackColor; 
                        nWidth += ds.anWidths[rightIndex];

                        nLeftStyleIndex++;
                        rightIndex++;
                    }

                    // move to the last blank col
                    // merge height
                    rightIndex--;

                    // loop is initialized for current child cell
                    int lowerRowIndex = rowIndex + 1;
                    bool SameBackColor = true;    // 다음 블럭의 BackColor과 같은가를 판단하는변수
                    // A lower row joins only if every column from colIndex to rightIndex
                    // qualifies; the first cell that does not ends the downward search.
                    while (SameBackColor == true && nWidth > 0 && lowerRowIndex <= bottom)
                    {
                        // check cells of next row
                        nLeftStyleIndex = lowerRowIndex * ds.nCols + colIndex;

                        for (int i = colIndex; (SameBackColor == true) && (i <= rightIndex); i++)
                        {
                            SameBackColor = ((ds.abBits[nLeftStyleIndex] & (int)DrawStruct.CellAttr.LoadStyle) == 0
                                        && (ds.abBits[nLeftStyleIndex] & (int)DrawStruct.CellAttr.DrawBackColorBG) == 0
                                        && (ds.abBits[nLeftStyleIndex] & (int)DrawStruct.CellAttr.DrawBackColor) > 0);

                            nLeftStyleIndex++;
                        }

                        // if we have a valid merge range
                        if (SameBackColor == true)
                        {
                            // mark the pointer
                            nLeftStyleIndex = lowerRowIndex * ds.nCols + colIndex;

                            // mark each cell of current row as already drawn
                            for (int i = colIndex; i <= rightIndex; i++)
                            {
                                ds.abBits[nLeftStyleIndex] &= ~(int)DrawStruct.CellAttr.DrawBackColor;
                                nLeftStyleIndex++;
                            }
                            nHeight += ds.anHeights[lowerRowIndex];
                            nLeftStyleIndex++;
                            lowerRowIndex++;
                        }
                    }

                    lowerRowIndex--;

                    // compensate overflowing
                    if (nWidth > 0 && nHeight > 0 && (rightIndex > colIndex || lowerRowIndex > rowIndex))
                    {
                        // clear the first merged child to notify next run that we already drew this merge batch
                        ds.abBits[nStyleIndex] &= ~(int)DrawStruct.CellAttr.DrawBackColor;

                        Rectangle rc = GetCellRectangle(ds.rectItem.Left,
                            ds.rectItem.Top,
                            nWidth, nHeight);

                        if (ds.bColor)
                        {
                            FillRectangle(ds.graphics, rc, m_Footer.GetBackColor());
                        }
                        else
                        {
                            FillRectangle(ds.graphics, rc, Color.White);
                        }
                    }

                    //reset last right & pointer to right
                    ds.rectItem.X = ds.rectItem.Right;
                    ds.rectItem.Width = 0;
                }
            }
        }

        #endregion Cell Drawing

        #region Helper Drawing Routines
        /// <summary>
        /// Zero-width or zero-height rectangles are skipped; the brush is disposed after one fill.
        /// </summary>
        private void FillRectangle(System.Drawing.Graphics g, RectangleF r, System.Drawing.Color color)
        {
            if (r.Height == 0 || r.Width == 0)
                return;

            using (Brush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, r);
            }
        }
        #endregion

        #region ClientRowCol
        /// <summary>
        /// Top-left corner of the grid's display rectangle for the last fixed row in the given
        /// column.
        /// </summary>
        private System.Drawing.Point ClientRowColToPoint(int left)
        {
            Rectangle r = 
                Footer.Grid.GetCellRectDisplay(Footer.Grid.Rows.Fixed - 1, left);

            return new System.Drawing.Point(r.X, r.Y);
        }
        #endregion ClientRowCol
        #endregion Cell Drawing Helpers

        /// <summary>
        /// Table filled by the latest DrawClientRowCol. Columns outside that paint's start and end
        /// range stay Rectangle.Empty, and the next paint replaces whatever the setter stored.
        /// </summary>
        public Rectangle[,] CellRectangle
        {
            get
            {
                return _cellRect;
            }
            set
            {
                _cellRect = value;
            }
        }

        #region DrawClientRowCol Helpers
        /// <summary>
        /// Paints every footer cell. It builds a new DrawStruct with row and column maps, sizes and
        /// offsets, loads each cell, then draws the visible columns row by row. With a data source
        /// and fixed or frozen columns, those columns are drawn again after each row so they cover
        /// the scrolled cells. The clip and the previous draw struct are restored in finally, so
        /// nested or failing paints leave both as they were.
        /// </summary>
        public void DrawClientRowCol(System.Drawing.Graphics g, System.Drawing.Rectangle rectClip)
        {
            // Clip kept so the footer bounds narrowing below can be undone in finally.
            Rectangle old = Rectangle.Ceiling(g.ClipBounds);
            if (Footer.HasFooterBounds)
                g.IntersectClip(Footer.FooterBounds);

            try
            {
                // Saves the current struct before replacing it, so a paint started inside this one
                // hands control back with the outer struct intact.
                m_nNestedDraw++;
                m_pOldDrawStruct = m_pDrawStruct;
                m_pDrawStruct = m_pDrawStruct = new DrawStruct();
                DrawStruct ds = m_pDrawStruct;

                ds.graphics = g;

                // An empty rectClip means use the whole current clip of the graphics.
                if (rectClip.IsEmpty)
                    ds.rectClip = Rectangle.Ceiling(g.ClipBounds);
                else
                    ds.rectClip = rectClip;

                ds.TopRow = 0;
                ds.LeftCol = Footer.Grid.LeftCol;
                ds.BottomRow = Footer.RowCount;
                ds.RightCol = Math.Max(0, Footer.Grid.RightCol);
                ds.FixedCols = Footer.Grid.Cols.Fixed;
                ds.FrozenCols = Footer.Grid.Cols.Frozen;

                ds.nRows = ds.BottomRow - ds.TopRow;
                // RightCol 7 gives 8 columns (0 to 7); a negative RightCol uses every grid column.
                ds.nCols = (Footer.Grid.RightCol < 0) ? Footer.Grid.Cols.Count : Math.Max(0, Footer.Grid.RightCol) + 1;

                ds.anHeights = new int[ds.nRows];
                ds.anWidths = new int[ds.nCols];
                ds.anYOffset = new int[ds.nRows];
                ds.anXOffset = new int[ds.nCols];

                // One slot beyond the last row and column is filled after the loops below.
                ds.anRows = new int[ds.nRows + 1];
                ds.anCols = new int[ds.nCols + 1];

                int nSize = ds.nRows * ds.nCols;
                ds.abBits = new int[nSize];
                ds.apStyles = new SpFooterCellStyle[nSize];
                ds.apBorders = new SpFooterCellBordersInfo[nSize];

                ds.nxMin = 0;
                ds.nyMin = 0;
                ds.nxMax = ds.nxMin;
                ds.nyMax = ds.nyMin;
                ds.bColor = true;

                // Fixed and frozen columns together; they stay in place while the other columns
                // scroll.
                int LoadFixedCols = ds.FixedCols + ds.FrozenCols;

                int row;
                int col;

                for (row = 0; row < ds.nRows; row++)
                {
                    ds.anRows[row] = Footer.GetRow(row); ;
                    ds.anHeights[row] = Footer.GetRowHeight(ds.anRows[row]);
                    // Offsets add up from 0: heights 20 and 22 give offsets 0 and 20, and nyMax
                    // ends at 42.
                    ds.anYOffset[row] = ds.nyMax;
                    ds.nyMax += ds.anHeights[row];
                }
                // The extra row slot is set here and reset to 0 if it is not below RowCount.
                ds.anRows[row] = Footer.GetRowHeight(ds.TopRow + row);

                if (ds.anRows[row] >= Footer.RowCount)
                    ds.anRows[row] = 0;

                // Without a data source, columns are laid out side by side from x 0 in grid order.
                if (!Footer.Grid.HasDataSource)
                {
                    for (col = 0; col < ds.nCols; col++)
                    {
                        ds.anCols[col] = Footer.GetCol(col);
                        ds.anWidths[col] = Footer.GetColWidthDisplay(ds.anCols[col]);
                        ds.anXOffset[col] = ds.nxMax;
                        ds.nxMax += ds.anWidths[col];
                    }
                    
                }
                else
                {
                    // LeftCol clamped to 0 for the scrolled column loop.
                    int cL = Math.Max(0, ds.LeftCol);
                    if (LoadFixedCols > 0)
                    {
                        for (col = 0; col < LoadFixedCols; col++)
                        {
                            ds.anCols[col] = Footer.GetCol(col);
                            ds.anWidths[col] = Footer.GetColWidthDisplay(ds.anCols[col]);
                            ds.anXOffset[col] = ds.nxMax;
                            ds.nxMax += ds.anWidths[col];
                        }

                        // Scrolled columns start at the grid's own x for LeftCol, so the footer
                        // follows horizontal scrolling. With fixed widths 40 and 60 the fixed
                        // columns sit at 0 and 40. Columns between the fixed ones and LeftCol keep
                        // zero offset and width in these arrays.
                        ds.nxMax = Footer.Grid.GetCellRectDisplay(Footer.Grid.BottomRow, ds.LeftCol).X;
                        for (col = cL; col <= ds.RightCol; col++)
                        {
                            ds.anCols[col] = Footer.GetCol(col);
                            ds.anWidths[col] = Footer.GetColWidthDisplay(ds.anCols[col]);
                            ds.anXOffset[col] = ds.nxMax;
                            ds.nxMax += ds.anWidths[col];
                        }
                    }
                    else
                    {
                        for (col = 0; col < ds.nCols; col++)
                        {
                            ds.anCols[col] = Footer.GetCol(col);
                            ds.anWidths[col] = Footer.GetColWidthDisplay(ds.anCols[col]);
                            ds.anXOffset[col] = ds.nxMax;
                            ds.nxMax += ds.anWidths[col];
                        }
                    }

                    
                }
                // col holds the index just past the last column filled, so the extra slot is
                // filled there and reset to 0 when it reaches ColCount.
                ds.anCols[col] = Footer.GetCol(ds.LeftCol + col);
                if (ds.anCols[col] >= Footer.ColCount)
                    ds.anCols[col] = 0;

                // Load pass over every cell before any drawing, filling the style, border and bit
                // arrays.
                for (row = 0; row < ds.nRows; row++)
                {
                    for (col = 0; col < ds.nCols; col++)
                    {
                        InternalLoadCell(ds, row, col);
                    }
                }

                // Every cell is then marked as needing a background fill.
                for (row = 0; row < ds.nRows; row++)
                {
                    for (col = 0; col < ds.nCols; col++)
                    {
                        ds.abBits[row * ds.nCols + col] |= (int)DrawStruct.CellAttr.DrawBackColor;
                    }
                }

                // Without fixed or frozen columns, drawing starts at the first scrolled column;
                // otherwise it starts at column 0 and the fixed columns are drawn again below.
                int startCol = 0;
                if (Footer.Grid.Cols.Fixed == 0 && Footer.Grid.Cols.Frozen == 0)
                    startCol = Math.Max(0, Footer.Grid.LeftCol);

                int endCol = (Footer.Grid.RightCol < 0) ? Footer.Grid.Cols.Count : Math.Max(0, Footer.Grid.RightCol) + 1;

                int minrow = 0;
                int maxrow = ds.nRows - 1;

                // A new table each paint, sized to the draw struct, so earlier rectangles are
                // discarded.
                _cellRect = new Rectangle[ds.nRows, ds.nCols];
                for (row = minrow; row <= maxrow; row++)
                {
                    for (col = startCol; col < endCol; col++)
                    {
                        try
                        {
                            int x = ds.anXOffset[col];
                            int y = ds.anYOffset[row];
                            int width = ds.anWidths[col];
                            int height = ds.anHeights[row];

                            ds.rectItem = GetCellRectangle(x, y, width, height);
                            _cellRect[row, col] = ds.rectItem;

                            // InternalDrawCell reads ds.rectItem, so it must be set for this cell
                            // first.
                            InternalDrawCell(ds, row, col);
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }

                    // Drawn last in each row so the fixed columns paint over any scrolled cell
                    // that overlaps them.
                    if (Footer.Grid.HasDataSource && LoadFixedCols > 0)
                    {
                        for (col = 0; col < LoadFixedCols; col++)
                        {
                            ds.rectItem = GetCellRectangle(
                                ds.anXOffset[col],
                                ds.anYOffset[row],
                                ds.anWidths[col],
                                ds.anHeights[row]);

                            InternalDrawCell(ds, row, col);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is written to debug output and rethrown; the finally block still
                // restores the draw struct and the clip.
                System.Diagnostics.Debug.WriteLine(string.Format("FooterPaint : DrawClientRowCol Exception : {0}", ex));
                throw;
            }
            finally
            {
                m_nNestedDraw--;
                m_pDrawStruct = m_pOldDrawStruct;
                if (m_Footer.HasFooterBounds)
                    g.SetClip(old);
            }
        }
        #endregion DrawClientRow Helpers
        /// <summary>
        /// Plain construction from position and size; every cell rectangle in this class is made
        /// here.
        /// </summary>
        public System.Drawing.Rectangle GetCellRectangle(int x, int y, int width, int height)
        {
            return new System.Drawing.Rectangle(x, y, width, height);
        }
    }
}
