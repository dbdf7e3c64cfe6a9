using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Drawing2D = System.Drawing.Drawing2D;

using C1.Win.C1FlexGrid;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public partial class SpFlexGridControlBase : C1FlexGrid
    {
        /// <summary>
        /// Switches the border drawing at the end of OnOwnerDrawCell: false draws only a left
        /// border in the cell's back color, true draws every side except those set in the column's
        /// BorderSide.
        /// </summary>
        internal bool VisibleColLine
        {
            get { return m_colLineVisible; }
            set { m_colLineVisible = value; }
        }

        /// <summary>
        /// Runs for each painted cell; fixed cells with non-empty bounds return early, so the
        /// border and shadow code at the end only reaches data cells and fixed cells whose bounds
        /// are empty. This method sets e.Handled itself only in the fixed-cell branch.
        /// </summary>
        protected override void OnOwnerDrawCell(OwnerDrawCellEventArgs e)
        {
            // Trims the grid's column count to the size of the Columns collection before any
            // indexing, so Columns[col] lookups below stay in range; for example 12 grid columns
            // against 10 entries leaves 10 grid columns, dropping the last two. It runs on every
            // paint and outside the lock.
            this.Cols.Count = (null != this.Cols && null != this.Columns && this.Cols.Count > this.Columns.Count) ? this.Columns.Count : this.Cols.Count;
            // The lock is taken on the grid instance itself, so painting waits for any other code
            // holding that same monitor; every return below also releases it.
            lock (this)
            {
            int row = e.Row, col = e.Col;            

            // Negative coordinates are left unhandled, so the grid paints them itself.
            if (row < 0 || col < 0)
                return;
                        
            // Every failure below, including the rethrow in the numeric branch and parse errors in
            // the date branch, lands in the empty catch at the end, which stops painting the
            // current cell without ending the whole paint.
            try
            {
                // Header rows and fixed columns both enter this branch; data rows inside fixed
                // columns take the non-header path within it.
                if (row < this.Rows.Fixed || col < base.Cols.Fixed)
                {
                    // rect starts as the cell's own bounds and is widened only for merged header
                    // cells that no hook handled; the check-all image is placed within it.
                    Rectangle rect = e.Bounds;
                    // Stays false only when Columns or its entry for this column is null, which
                    // sends the cell to the generic fixed drawing below.
                    bool customDraw = false;

                    //frame set
                    if (rect != Rectangle.Empty)
                    {
                        // Margins scale with the font size of the cell's style and are set before
                        // any drawing, so every following DrawCell call uses them.
                        e.Style.Margins = this.GetFixedCellMargin(e.Style.Font.Size);                        

                        if (Columns != null && Columns[col] != null)
                        {
                            if (row < this.Rows.Fixed)
                            {
                                // The hook runs first and its Handled flag is read before
                                // e.DrawCell, so the flag reflects only the hook; when it is false
                                // the default paint is covered by the gradient and then borders
                                // and text are drawn again on top.
                                this.OnOwnerDrawFixedCell(e);
                                bool handled = e.Handled;
                                e.DrawCell();

                                if (!handled)
                                {
                                    Color cl = Color.Empty, cl2 = Color.Empty, cl3 = Color.Empty;

                                    this.GetColumnHeaderBackColor();
                                    this.GetColumnHeaderTextColor(out cl3);

                                    CellRange cr = this.GetMergedRange(row, col); // 머지된 경우 합쳐진 셀 위치에 해당되는 Rect로 그림
                                    if (!cr.IsSingleCell)
                                    {
                                        // For a header merged across, say, columns 2 to 4, the
                                        // union of the top-left and bottom-right display
                                        // rectangles gives one rectangle from the left edge of
                                        // column 2 to the right edge of column 4, so the gradient
                                        // is filled once across the whole span.
                                        Rectangle r1 = this.GetCellRectDisplay(cr.TopRow, cr.LeftCol);
                                        Rectangle r2 = this.GetCellRectDisplay(cr.BottomRow, cr.RightCol);
                                        rect = Rectangle.Union(r1, r2);
                                    }
                                    else
                                        rect = e.Bounds;

                                    // The gradient runs vertically from the first header color
                                    // field to the second.
                                    cl = this.m_HeaderBackColor1;
                                    cl2 = this.m_HeaderBackColor2;

                                        // The brush is disposed once the background is filled; the
                                        // theme lines are drawn while it is still open.
                                        using (Brush brush = this.GetFixedBrush(rect, cl, cl2, Drawing2D.LinearGradientMode.Vertical))
                                        {
                                            e.Graphics.FillRectangle(brush, rect);

                                            if (Theme == SpGridThemeEnum.MRI)
                                            {
                                                #region [계획관리 MRI]

                                                // [계획관리 MRI]
                                                using (Pen pen = new Pen(SpGridColors.HeaderBottomLineColor))
                                                {
                                                    // The bottom line sits on the last pixel row inside
                                                    // the rectangle, from its left edge to its last
                                                    // pixel column.
                                                    e.Graphics.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
                                                }
                                                using (Pen pen = new Pen(SpGridColors.FixedBorderColor))
                                                {
                                                    // This line lies one pixel left of the rectangle,
                                                    // over the right edge of the neighbouring cell, and
                                                    // runs the full height.
                                                    e.Graphics.DrawLine(pen, rect.X - 1, rect.Y, rect.X - 1, rect.Y + rect.Height - 1);
                                                }

                                                #endregion
                                            }
                                        }

                                    // Only border and content are redrawn, so the gradient stays
                                    // as the background while text and borders show above it.
                                    e.DrawCell(DrawCellFlags.Border | DrawCellFlags.Content);

                                }
                                // The check-all image is drawn whether or not the hook handled the
                                // cell, after all other header painting.
                                if (Columns[col].HasCheckBox && Columns[col].IsCheckBoxImageDrawing)
                                {
                                    Image image = null;
                                    // IsCheckAll chooses between the checked and unchecked header
                                    // images; a null image skips drawing but the cell still counts
                                    // as custom drawn.
                                    if (Columns[col].IsCheckAll) image = this.m_CheckAllImage;
                                    else image = this.m_UncheckAllImage;

                                    if (image != null)
                                    {
                                        Rectangle imageRect = GetImageRectangle(rect, image, ImageAlignEnum.LeftTop);
                                        // With the head text "CheckboxAndText" the caption is kept
                                        // and the image moves left by half the text width, half
                                        // the image width and one pixel; a 40-pixel caption and a
                                        // 16-pixel image move it 20 + 8 + 1 = 29 pixels. The width
                                        // is measured with Control.DefaultFont, not the cell's
                                        // font.
                                        if (Columns[e.Col].HeadText == "CheckboxAndText")
                                        {
                                            var g = e.Graphics;
                                            var l = System.Convert.ToInt32(g.MeasureString(e.Text, Control.DefaultFont).Width);


                                            imageRect.X = imageRect.X - (l/2 + imageRect.Width/2 +1);
                                            
                                        }
                                        else e.Text = "";

                                        // The image is drawn only when it lies wholly inside the
                                        // cell's own bounds, so a shifted image that would stick
                                        // out is not drawn at all.
                                        var bound = e.Bounds;
                                        if (bound.Contains(imageRect))
                                            e.Graphics.DrawImage(image, imageRect);
                                    }
                                    customDraw = true;
                                }

                                customDraw = true;
                            }
                            else
                            {
                                // Data rows inside fixed columns get the hook and then the
                                // standard cell drawing, with no further styling.
                                this.OnOwnerDrawFixedCell(e);
                                e.DrawCell();
                                customDraw = true;
                            }
                        }

                        // A hook that changed the back color away from the Fixed style gets a full
                        // draw; otherwise only border and content are drawn and no background is
                        // painted here.
                        if (!customDraw)
                        {
                            this.OnOwnerDrawFixedCell(e);
                            if (e.Style.BackColor != this.Styles.Fixed.BackColor)
                                e.DrawCell();
                            else
                                e.DrawCell(DrawCellFlags.Border | DrawCellFlags.Content);
                        }

                        // Marking the cell handled stops the grid's own paint, and returning here
                        // means the border, theme shadow and note drawing at the end never run for
                        // fixed cells with non-empty bounds.
                        e.Handled = true;
                        return;
                    }
                }

                // A null Columns skips all data-cell processing and goes straight to the border
                // drawing.
                if (this.Columns != null)
                {
                    // The column name is kept for the button lookup further down, which indexes
                    // Columns by name.
                    string cn = base.Cols[col].Name;

                    // 일반 셀 처리 시작
                    if (row >= this.Rows.Fixed && col >= base.Cols.Fixed)
                    {
                        #region [마스크 및 format 적용]
                        if (row >= this.Rows.Fixed)
                        {

                            // 1. 2D Node row 일 경우 SubTotal 색상 넣어주기
                            if (this.Rows[row].IsNode)
                            {
                                // Only node levels 1 and 2 get a subtotal style; level 0 and
                                // deeper levels keep the style they came with. The replaced style
                                // also supplies the Format read by the formatting steps below.
                                if (this.Rows[row].Node.Level == 1)
                                {
                                    e.Style = this.SubTotal_00;
                                }
                                else if (this.Rows[row].Node.Level == 2)
                                {
                                    e.Style = this.SubTotal_01;
                                }
                            }

                            // Formatted columns have their separator characters stripped before
                            // the column format is applied again, so "12-34/56" becomes "123456"
                            // first.
                            if(this.Columns[col].HasFormatCol)
                            {
                                if (this.Columns[col].HasDateCol)
                                {
                                    // After stripping, an eight-zero value and the text "NULL" are
                                    // removed, so a value made only of those becomes blank.
                                    // Anything left must parse as a decimal; otherwise
                                    // decimal.Parse throws and the outer catch ends drawing of the
                                    // cell.
                                    e.Text = e.Text.Replace("/", "")
                                           .Replace("-", "")
                                           .Replace(":", "")
                                           .Replace("_", "")
                                           .Replace(" ", "")
                                           .Replace("00000000", "")
                                           .Replace("NULL", "");

                                    // The remaining digits are parsed with NumberStyles.Any and
                                    // printed through string.Format with the style's Format, so
                                    // 123456 with the pattern "0000-00" gives "1234-56".
                                    if (e.Text != "")
                                        e.Text = string.Format("{0:" + e.Style.Format + "}", decimal.Parse(e.Text, System.Globalization.NumberStyles.Any));
                                }
                                else
                                {

                                    // Non-date formatted columns drop the same separators, without
                                    // the zero and NULL removal, and hand the rest to
                                    // ApplyFormattedString with the style's Format.
                                    e.Text = e.Text.Replace("/", "")
                                            .Replace("-", "")
                                            .Replace(":", "")
                                            .Replace("_", "")
                                            .Replace(" ", "");

                                    if (e.Text != "")
                                        e.Text = this.ApplyFormattedString(e.Style.Format, e.Text);
                                }
                            }
                            else if (this.Columns[col].HasNumberCol)
                            {
                                // Numeric columns are reformatted only when GridUtil.IsNumber
                                // accepts the text; any other text is shown as it is.
                                if (GridUtil.IsNumber(e.Text))
                                {
                                    try
                                    {
                                        string setText = e.Text;

                                        // 데이터값 반올림/내림 (ERD 커스터마이징 목록 생성시 소수점이하 자리수 지정한거)
                                        // 해당 컬럼에 작성된 반올림/내림 설정이 있으면
                                        if (setText != null &&  setText != String.Empty)
                                        {
                                            // Rounding applies only when the column has a rounding
                                            // mode and its sum option is Whole; the value is
                                            // rounded at rfgScale with that mode, and text that
                                            // does not parse as a decimal is left unrounded.
                                            if (Columns[col].rfgMode != RoundingFunctionsModeEnum.DoNotApply
                                                &&
                                                Columns[col].sumOpt == SpSumCalcOptionsEnum.Whole)
                                            {
                                                decimal result = 0m;
                                                bool isConvert = decimal.TryParse(setText, out result);

                                                // 숫자값임이 확인되면 반올림/내림 계산
                                                if (isConvert)
                                                    setText = MathFunctions.GetFloorCeilToDecimal(result,
                                                                                                    Columns[col].rfgScale,
                                                                                                    Columns[col].rfgMode).ToString();
                                            }
                                        }

                                        
                                        // Non-empty text goes through formatting and zero
                                        // suppression; empty text takes the default-zero branch
                                        // below.
                                        if (setText != String.Empty)
                                        {
                                            // The column's NumberFormatInfo is cloned so that
                                            // setting the decimal digits for this cell does not
                                            // change the object the column keeps.
                                            System.Globalization.NumberFormatInfo nfi = (System.Globalization.NumberFormatInfo)Columns[col].NumberFormatInfoObject.Clone();
                                            nfi.CurrencyDecimalDigits = this.Columns[e.Col].DecimalDigits;

                                            // 포맷 설정
                                            setText = this.ApplyFormatting(nfi, setText, Columns[col].RemoveDecimalZeros);

                                            // 값 0 일때 빈칸으로 표시할 것인지 설정
                                            if (!Columns[col].ZeroDisplay) // View모드에서 숫자컬럼 표시: 0일경우 blank 
                                            {
                                                // 값이 0일때도 그냥 정수로 0이 나오는 경우도 있고 0.0형식으로 나오는 경우도 있어 이렇게 처리함
                                                if (setText == "0")
                                                {
                                                    // The exact text "0" is blanked directly; other zero
                                                    // forms are checked below only when the column has
                                                    // decimal digits.
                                                    setText = "";
                                                }
                                                else if (Columns[col].DecimalDigits > 0)
                                                {
                                                    try
                                                    {
                                                        if (Convert.ToDouble(setText) == 0)
                                                        {
                                                            setText = "";
                                                        }
                                                    }
                                                    catch { }
                                                }
                                            }
                                        }
                                        else    // 값이 없으면 추가된 행이 아닐 때 기본값 0 표시
                                        {
                                            // Empty numeric text shows "0" only for rows whose
                                            // state is not Added and whose column has ZeroDisplay
                                            // set; newly added rows stay blank.
                                            if (this.GetDataRowState(row) != SpRowStateEnum.Added && columns[col].ZeroDisplay)
                                                setText = "0";
                                        }

                                        // The formatted, rounded or blanked result replaces only
                                        // the displayed text; the stored cell value is untouched.
                                        e.Text = setText;


                                    }
                                    catch (System.Exception ex)
                                    {
                                        // The rethrown error reaches the outer catch, which ends
                                        // drawing of this cell silently.
                                        throw ex;
                                    }
                                }
                            }
                        }
                        
                        object val;
                        string mapCol;

                        // Data-map columns show the lookup text from the column's drop-down host
                        // instead of the raw value; a null value keeps the text produced by the
                        // steps above.
                        if (this.Columns[col].HasDataMap)
                        {
                            // 데이터 맵 처리
                            val = this.GetData(row, col);
                            mapCol = this.Columns[col].dataMapApplyColumn;
                            // With no dataMapApplyColumn set, the column maps itself; when it
                            // names another column, the name check below fails and this cell's
                            // text is left unchanged.
                            if (mapCol == null || mapCol == string.Empty) mapCol = Cols[col].Name;

                            if (val != null)
                            {
                                if (base.Cols[col].Name == mapCol)
                                {
                                    SpIDropDownPopHost host = this.Columns[col].GetDropDownPopHost(this, row, val);

                                    // The host is fetched for this row and value, and its GetData
                                    // receives the value as a string.
                                    e.Text = host.GetData(val.ToString());
                                }
                            }
                        }

                        // 마스크 처리
                        if (e.Style.Format != null)
                        {
                            // Mask validation runs only when the style has a Format and the
                            // column's mask type is neither None nor Custom.
                            SpMaskTypeEnum maskType = this.Columns[col].MaskType;
                            if (maskType != SpMaskTypeEnum.None && maskType != SpMaskTypeEnum.Custom)
                            {
                                string str = e.Text;
                                string tempStr = str.Replace("/", "")
                                        .Replace("-", "")
                                        .Replace(":", "")
                                        .Replace("_", "")
                                        .Replace(" ", "");

                                // Text made only of separators and spaces is not validated.
                                if (tempStr.Trim() != string.Empty)
                                {
                                    bool isValid = this.ValidateMaskType(tempStr, maskType);
                                    if (!isValid)
                                    {
                                        // An invalid value is drawn at once with the named
                                        // ValidationError style, margins sized to its error font,
                                        // and its original unstripped text; because e.Style stays
                                        // this style, later DrawCell calls keep the error look
                                        // unless another step replaces the style.
                                        CellStyle c = GetNewEmptyCellStyle("ValidationError");
                                        c.BackColor = m_ErrorBackColor;
                                        c.Border.Color = m_ErrorBorderColor;
                                        c.ForeColor = SpGridColors.ErrorCellForeColor;
                                        c.Border.Direction = BorderDirEnum.Both;
                                        c.Border.Style = BorderStyleEnum.Flat;
                                        c.Font = GridFonts.Error;
                                        c.Margins = this.GetCellMargin(c.Font.Size);
                                        e.Style = c;
                                        e.Text = str;
                                        e.DrawCell();
                                    }
                                }
                            }
                        }
                        #endregion

                        #region [그리드 스타일 처리]

                        // Image spacing and margins are set on whatever style the steps above left
                        // in e.Style, so an error or subtotal style gets them too.
                        e.Style.ImageSpacing = 5;
                        e.Style.Margins = this.GetCellMargin(e.Style.Font.Size);

                        // AboveSum Style
                        if (TotalPostion == SubtotalPositionEnum.AboveData && this.Rows[e.Row].IsNode && this.Rows[e.Row].Node.Level == 0 && this.Rows.Fixed == e.Row)
                        {
                            // The grand-total row shown above the data, which is the first data
                            // row when it is a level-0 node, gets its own named style with fixed
                            // colors, and that style replaces e.Style for all later drawing of the
                            // cell.
                            CellStyle c = GetNewEmptyCellStyle("AboveSumStyle");
                            c.BackColor = Color.FromArgb(212, 218, 200);
                            c.ForeColor = Color.FromArgb(80, 80, 80);
                            e.Style = c;
                        }
                        #endregion

                        #region [비밀번호 마스크 처리]
                        // Each character is replaced by the column's PasswordChar, so "abc" with
                        // '*' shows "***"; node rows and empty text are left alone, and the masked
                        // text is drawn at once.
                        if (this.Columns[col].UsePasswordChar && !this.Rows[row].IsNode)
                        {
                            string str = e.Text;

                            if (!string.IsNullOrEmpty(str))
                            {
                                char pc = this.Columns[col].PasswordChar;
                                string newStr = string.Empty;
                                for (int i = 0; i < str.Length; i++)
                                {
                                    newStr += pc.ToString();
                                }
                                e.Text = newStr;
                                e.DrawCell();
                            }
                        }
                        #endregion

                        // Text size is measured with GridFonts.Default rather than the cell's
                        // style font, and these sizes drive every overflow decision below.
                        Graphics g = e.Graphics;

                        #region 셀 그리기
                        float strWidth = g.MeasureString(e.Text, GridFonts.Default).Width;
                        float strHeight = g.MeasureString(e.Text, GridFonts.Default).Height;

                        // strLen is how far the text overruns the column, truncated to whole
                        // pixels: 130.4 pixels of text in a 100-pixel column gives 30, and the
                        // value is negative when the text fits.
                        int strLen = (int)(strWidth - this.Cols[e.Col].Width);
                        // NoWrap keeps the overflow text on one line when it is drawn squeezed at
                        // the end.
                        StringFormat gr = new StringFormat();
                        gr.FormatFlags = StringFormatFlags.NoWrap;

                        Rectangle r = GetCellRect(e.Row, e.Col);
                        // r1 is where the text would start inside the cell after the margins, one
                        // pixel higher, sized to the full measured text plus five pixels.
                        RectangleF r1 = new RectangleF(r.X + e.Style.Margins.Left, r.Y + e.Style.Margins.Top - 1, strWidth + 5, strHeight);

                        // diff_X is how much wider the cell rectangle is than its column's width;
                        // it becomes r1's X when overflow text is drawn.
                        int diff_X = r.Width - this.Cols[e.Col].Width;

                        // The base call raises the grid's OwnerDrawCell event, so outside handlers
                        // see the text and style after all the formatting above.
                        base.OnOwnerDrawCell(e);

                        // The fore color is saved before it may be made transparent; the squeezed
                        // overflow text is later drawn in this saved color.
                        Color oriFc = e.Style.ForeColor;
                        // When overflowing text would be clipped, the grid draws it transparent so
                        // only background and borders appear, and the squeezed copy is painted
                        // over it later.
                        if (Columns[e.Col].UseTextAutoWidth)
                        {
                            if (strWidth > Cols[e.Col].Width)
                            {
                                e.Style.ForeColor = Color.Transparent;
                            }
                            else
                            {
                                e.Style.ForeColor = oriFc;
                            }
                        }

                            // Draws the cell with its current style and text; later steps may draw
                            // it again.
                            e.DrawCell();
                        #endregion

                        #region [행체크]
                        // 행체크 처리 - 행체크가 존재하는 경우 배경색을 변경해준다
                        if(UseCheckPen && !this.Rows[row].IsNode)
                        {
                            // The row must be a data row inside the grid's row count before its
                            // check color is read.
                            if(row >= this.Rows.Fixed && row < this.Rows.Count)
                            {
                                // An empty color means the row has no check mark; otherwise the
                                // cell is redrawn with a style named after the color, such as
                                // "CheckPenStyle_Color [Red]", so each color gets one style.
                                Color c = this.GetCheckPenColor(row);
                                if(!c.IsEmpty)
                                {
                                    CellStyle cs = this.GetNewEmptyCellStyle(string.Format("CheckPenStyle_{0}", c));
                                    cs.BackColor = c;
                                    e.Style = cs;
                                    e.DrawCell();
                                }
                            }
                        }
                        #endregion

                        #region [포커스에 따른 배경색 변경 처리]
                        // 포커스에 따른 배경색 변경 처리
                        bool bChg = false;
                        // Selection colors apply only to cells on the grid's current row; the
                        // merged range is normalized so its first row and column are not above its
                        // last before it is tested.
                        if (this.Row == row)
                        {
                            CellStyle cs = null;
                            CellRange cr = this.GetMergedRange(row, col);
                            if (cr.r1 > cr.r2)
                            {
                                int ti = cr.r1;
                                cr.r1 = cr.r2;
                                cr.r2 = ti;
                            }
                            if (cr.c1 > cr.c2)
                            {
                                int ti = cr.c1;
                                cr.c1 = cr.c2;
                                cr.c2 = ti;
                            }
                            if (cr.IsSingleCell)
                            {
                                // A single cell's selection style is built from its current style
                                // under the name "<grid name>_EmptyStyle".
                                cs = GetRowSelectionStyle(string.Format("{0}_EmptyStyle", this.Name), e.Style);
                            }
                            else
                            {
                                if (cr.IsValid)
                                {
                                    // 해당 스타일의 기본 정보는 임시로 넣어준다.
                                    if ((e.Style.DefinedElements & StyleElementFlags.TextDirection) != 0)
                                        cr.StyleDisplay.TextDirection = e.Style.TextDirection;
                                    // A valid merged range bases the selection style on the
                                    // range's display style, with the cell's text direction copied
                                    // in first when the cell style defines one.
                                    cs = GetRowSelectionStyle(string.Format("{0}_EmptyStyle", this.Name), cr.StyleDisplay);
                                }
                                else
                                {
                                    // An invalid range falls back to the display style of its
                                    // top-left cell.
                                    CellStyle cs2 = this.GetCellStyleDisplay(cr.TopRow, cr.LeftCol);
                                    cs = GetRowSelectionStyle(string.Format("{0}_EmptyStyle", this.Name), cs2);
                                }
                            }

                            // Edit mode highlights only the focused cell, or the merged range
                            // holding the focused column; other cells on the row keep a custom
                            // back color or get the Normal colors, and level 1 and 2 node rows
                            // take the subtotal styles.
                            if (m_layoutMode == SpGridLayoutModeEnum.Edit)
                            {
                                if (cr.IsSingleCell)
                                {
                                    if (this.Col == col)
                                    {
                                        cs.BackColor = this.Styles.Highlight.BackColor;

                                        // In every branch below, an overflowing text gets a
                                        // transparent fore color, so the squeezed copy drawn at
                                        // the end is the only visible text.
                                        if (Columns[e.Col].UseTextAutoWidth)
                                        {
                                            if (strWidth > Cols[e.Col].Width)
                                            {
                                                cs.ForeColor = Color.Transparent;
                                            }
                                            else
                                            {
                                                cs.ForeColor = this.Styles.Highlight.ForeColor;
                                            }
                                        }
                                        else
                                        {
                                            cs.ForeColor = this.Styles.Highlight.ForeColor;
                                        }
                                    }
                                    else
                                    {
                                        if (!this.Rows[row].IsNode)
                                        {
                                            // Colors are compared by ARGB value because Color
                                            // equality also compares whether a color is named, so
                                            // a named and an unnamed color with the same value
                                            // would otherwise differ.
                                            if (e.Style.BackColor.ToArgb() != Color.Empty.ToArgb() && e.Style.BackColor.ToArgb() != this.Styles.Normal.BackColor.ToArgb())
                                            {
                                                cs.BackColor = e.Style.BackColor;

                                                if (Columns[e.Col].UseTextAutoWidth)
                                                {
                                                    if (strWidth > Cols[e.Col].Width)
                                                    {
                                                        cs.ForeColor = Color.Transparent;
                                                    }
                                                    else
                                                    {
                                                        cs.ForeColor = e.Style.ForeColor;
                                                    }
                                                }
                                                else
                                                {
                                                    cs.ForeColor = e.Style.ForeColor;
                                                }
                                            }
                                            else
                                            {
                                                cs.BackColor = this.Styles.Normal.BackColor;

                                                if (Columns[e.Col].UseTextAutoWidth)
                                                {
                                                    if (strWidth > Cols[e.Col].Width)
                                                    {
                                                        cs.ForeColor = Color.Transparent;
                                                    }
                                                    else
                                                    {
                                                        cs.ForeColor = this.Styles.Normal.ForeColor;
                                                    }
                                                }
                                                else
                                                {
                                                    cs.ForeColor = this.Styles.Normal.ForeColor;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Node rows swap in the subtotal style for levels 1
                                            // and 2; other levels keep the selection style built
                                            // above without a new back color.
                                            if (this.Rows[row].Node.Level == 1)
                                                cs = this.SubTotal_00;
                                            else if (this.Rows[row].Node.Level == 2)
                                                cs = this.SubTotal_01;
                                        }
                                    }
                                }
                                else
                                {
                                    // For a merged cell, the highlight depends on whether the
                                    // range contains the current column, not on the cell's own
                                    // column.
                                    if (cr.ContainsCol(this.Col))
                                    {
                                        cs.BackColor = this.Styles.Highlight.BackColor;
                                        if (Columns[e.Col].UseTextAutoWidth)
                                        {
                                            if (strWidth > Cols[e.Col].Width)
                                            {
                                                cs.ForeColor = Color.Transparent;
                                            }
                                            else
                                            {
                                                cs.ForeColor = this.Styles.Highlight.ForeColor;
                                            }
                                        }
                                        else
                                        {
                                            cs.ForeColor = this.Styles.Highlight.ForeColor;
                                        }
                                    }
                                    else
                                    {
                                        if (!this.Rows[row].IsNode)
                                        {
                                            if (e.Style.BackColor.ToArgb() != Color.Empty.ToArgb() && e.Style.BackColor.ToArgb() != this.Styles.Normal.BackColor.ToArgb())
                                            {
                                                cs.BackColor = e.Style.BackColor;

                                                if (Columns[e.Col].UseTextAutoWidth)
                                                {
                                                    if (strWidth > Cols[e.Col].Width)
                                                    {
                                                        cs.ForeColor = Color.Transparent;
                                                    }
                                                    else
                                                    {
                                                        cs.ForeColor = e.Style.ForeColor;
                                                    }
                                                }
                                                else
                                                {
                                                    cs.ForeColor = e.Style.ForeColor;
                                                }
                                            }
                                            else
                                            {
                                                cs.BackColor = this.Styles.Normal.BackColor;
                                                if (Columns[e.Col].UseTextAutoWidth)
                                                {
                                                    if (strWidth > Cols[e.Col].Width)
                                                    {
                                                        cs.ForeColor = Color.Transparent;
                                                    }
                                                    else
                                                    {
                                                        cs.ForeColor = this.Styles.Normal.ForeColor;
                                                    }
                                                }
                                                else
                                                {
                                                    cs.ForeColor = this.Styles.Normal.ForeColor;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (this.Rows[row].Node.Level == 1)
                                                cs = this.SubTotal_00;
                                            else if (this.Rows[row].Node.Level == 2)
                                                cs = this.SubTotal_01;
                                        }
                                    }
                                }

                                bChg = true;
                            }
                            else if (m_layoutMode == (SpGridLayoutModeEnum.List | SpGridLayoutModeEnum.Edit))
                            {
                                // This branch runs only when the layout mode equals the List and
                                // Edit flags together; the focused cell gets the Focus colors, or
                                // custom column colors when a highlight border is used, while
                                // other cells on the row get the Highlight colors.
                                if (cr.IsSingleCell)
                                {
                                    if (col == this.Col)
                                    {
                                        if (m_UseHighLightBorder == true)
                                        {
                                            // An empty custom color falls back to the matching
                                            // Focus style color.
                                            cs.BackColor = m_CustomColSelectionBackColor == Color.Empty ? this.Styles.Focus.BackColor : m_CustomColSelectionBackColor;
                                            cs.ForeColor = m_CustomColSelectionForeColor == Color.Empty ? this.Styles.Focus.ForeColor : m_CustomColSelectionForeColor;
                                        }
                                        else
                                        {
                                            cs.BackColor = this.Styles.Focus.BackColor;
                                            if (Columns[e.Col].UseTextAutoWidth)
                                            {
                                                if (strWidth > Cols[e.Col].Width)
                                                {
                                                    cs.ForeColor = Color.Transparent;
                                                }
                                                else
                                                {
                                                    cs.ForeColor = this.Styles.Focus.ForeColor;
                                                }
                                            }
                                            else
                                            {
                                                cs.ForeColor = this.Styles.Focus.ForeColor;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (m_UseHighLightBorder == true)
                                        {
                                            cs.BackColor = cr.StyleNew.BackColor != m_CustomColSelectionBackColor ? cr.StyleNew.BackColor : m_CustomColSelectionBackColor;
                                            // This writes the grid-wide Highlight back color
                                            // during painting, so every later cell, in any mode,
                                            // reads the new value; an empty custom row color falls
                                            // back to SpGridColors.RowSelectionBackColor.
                                            this.Styles.Highlight.BackColor = m_CustomRowSelectionBackColor == Color.Empty ? SpGridColors.RowSelectionBackColor : m_CustomRowSelectionBackColor;
                                        }
                                        else
                                        {
                                            cs.BackColor = this.Styles.Highlight.BackColor;

                                            if (Columns[e.Col].UseTextAutoWidth)
                                            {
                                                if (strWidth > Cols[e.Col].Width)
                                                {
                                                    cs.ForeColor = Color.Transparent;
                                                }
                                                else
                                                {
                                                    cs.ForeColor = this.Styles.Highlight.ForeColor;
                                                }
                                            }
                                            else
                                            {
                                                cs.ForeColor = this.Styles.Highlight.ForeColor;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                     if (cr.ContainsCol(this.Col))
                                     {
                                            if (m_UseHighLightBorder == true)
                                            {
                                                // With a highlight border, a merged cell takes its
                                                // back color from the range's StyleNew, and the
                                                // grid's Highlight style is updated the same way as
                                                // for single cells.
                                                cs.BackColor = cr.StyleNew.BackColor != m_CustomColSelectionBackColor ? cr.StyleNew.BackColor : m_CustomColSelectionBackColor;
                                                this.Styles.Highlight.BackColor = m_CustomRowSelectionBackColor == Color.Empty ? SpGridColors.RowSelectionBackColor : m_CustomRowSelectionBackColor;
                                            }
                                            else
                                            {
                                                cs.BackColor = this.Styles.Focus.BackColor;

                                                if (Columns[e.Col].UseTextAutoWidth)
                                                {
                                                    if (strWidth > Cols[e.Col].Width)
                                                    {
                                                        cs.ForeColor = Color.Transparent;
                                                    }
                                                    else
                                                    {
                                                        cs.ForeColor = this.Styles.Focus.ForeColor;
                                                    }
                                                }
                                                else
                                                {
                                                    cs.ForeColor = this.Styles.Focus.ForeColor;
                                                }
                                            }

                                    }
                                    else
                                    {
                                        if (m_UseHighLightBorder == true)
                                        {
                                            cs.BackColor = cr.StyleNew.BackColor != m_CustomColSelectionBackColor ? cr.StyleNew.BackColor : m_CustomColSelectionBackColor;
                                            this.Styles.Highlight.BackColor = m_CustomRowSelectionBackColor == Color.Empty ? SpGridColors.RowSelectionBackColor : m_CustomRowSelectionBackColor;
                                        }
                                        else
                                        {
                                            cs.BackColor = this.Styles.Highlight.BackColor;

                                            if (Columns[e.Col].UseTextAutoWidth)
                                            {
                                                if (strWidth > Cols[e.Col].Width)
                                                {
                                                    cs.ForeColor = Color.Transparent;
                                                }
                                                else
                                                {
                                                    cs.ForeColor = this.Styles.Highlight.ForeColor;
                                                }
                                            }
                                            else
                                            {
                                                cs.ForeColor = this.Styles.Highlight.ForeColor;
                                            }
                                        }
                                    }
                                }
                                bChg = true;
                            }
                            else if (m_layoutMode == SpGridLayoutModeEnum.List)
                            {
                                // List mode colors the whole current row the same way whatever the
                                // column; with a highlight border it copies the custom row color
                                // and the custom column fore color into the grid's Highlight
                                // style, even when they are empty.
                                if (m_UseHighLightBorder == true)
                                {
                                    cs.BackColor = cr.StyleNew.BackColor != m_CustomColSelectionBackColor ? cr.StyleNew.BackColor : m_CustomColSelectionBackColor;
                                    this.Styles.Highlight.BackColor = m_CustomRowSelectionBackColor;
                                    this.Styles.Highlight.ForeColor = m_CustomColSelectionForeColor;
                                }
                                else
                                {
                                    cs.BackColor = this.Styles.Highlight.BackColor;

                                    if (Columns[e.Col].UseTextAutoWidth)
                                    {
                                        if (strWidth > Cols[e.Col].Width)
                                        {
                                            cs.ForeColor = Color.Transparent;
                                        }
                                        else
                                        {
                                            cs.ForeColor = this.Styles.Highlight.ForeColor;
                                        }
                                    }
                                    else
                                    {
                                        cs.ForeColor = this.Styles.Highlight.ForeColor;
                                    }
                                }

                                bChg = true;
                            }
                            else if (m_layoutMode == SpGridLayoutModeEnum.None)
                            {
                                // SelectAll Text 색상 변경 
                                if (Columns[e.Col].UseTextAutoWidth)
                                {
                                    if (strWidth > Cols[e.Col].Width)
                                    {
                                        cs.ForeColor = Color.Transparent;
                                    }
                                    else
                                    {
                                        cs.ForeColor = this.Styles.Highlight.ForeColor;
                                    }
                                }
                                else
                                {
                                    cs.ForeColor = this.Styles.Highlight.ForeColor;
                                }
                            }

                            // Only the Edit, List with Edit, and List modes set bChg, so in any
                            // other mode the current row keeps e.Style and cs is not applied.
                            if (bChg)
                            {
                                // Margins come from the font size of the style being replaced, and
                                // then the selection style takes its place.
                                cs.Margins = this.GetCellMargin(e.Style.Font.Size);// 폰트 적용.
                                e.Style = cs;
                            }

                            // The current-row cell is drawn again with whichever style is now in
                            // e.Style.
                            e.DrawCell();

                            if (!cr.IsSingleCell)
                            {
                                // A merged cell with empty text takes the raw value from the grid
                                // indexer and redraws only its content, so the value shows over
                                // the selection background.
                                if (string.IsNullOrEmpty(e.Text)) e.Text = this[row, col] != null ? this[row, col].ToString() : string.Empty;
                                e.DrawCell(DrawCellFlags.Content);
                            }

                            // 포커스 셀 높이 넓혀줌
                            if (e.Row == this.Row && m_UseHighLightBorder == true && m_layoutMode != SpGridLayoutModeEnum.Edit && m_layoutMode != SpGridLayoutModeEnum.None)
                            {
                                // The focus frame uses a 2-pixel pen in the custom row color, with
                                // a top line at Top + 1 and a bottom line at Bottom - 2 for every
                                // cell, so a cell from y 40 to 60 gets lines at 41 and 58. The
                                // first data column adds a left edge at Left + 1 and the last
                                // column a right edge at Right - 2. The frame is drawn only with a
                                // highlight border and outside Edit and None modes.
                                int line = 2;
                                Rectangle rect = GetCellRect(e.Row, e.Col);
                                Pen penLine = new Pen(new SolidBrush(m_CustomRowSelectionBackColor), line);
                                using (penLine)
                                {
                                    // Cols.Fixed is the index of the first data column because
                                    // fixed columns come first; that column is matched only while
                                    // it is visible.
                                    if (Cols[e.Col].Visible && e.Col == Cols.Fixed) // 데이터 필드 처음컬럼일때
                                        e.Graphics.DrawLine(penLine, rect.Left, rect.Top + 1, rect.Right, rect.Top + 1);
                                    else if (e.Col == Cols.Count - 1) // 데이터 필드 마지막컬럼일때
                                        e.Graphics.DrawLine(penLine, rect.Left, rect.Top + 1, rect.Right - 1, rect.Top + 1);
                                    else
                                        e.Graphics.DrawLine(penLine, rect.Left, rect.Top + 1, rect.Right, rect.Top + 1);

                                    if (Cols[e.Col].Visible && e.Col == Cols.Fixed) // 데이터 필드 처음컬럼일때
                                        e.Graphics.DrawLine(penLine, rect.Left, rect.Bottom - (line / 2) - 1, rect.Right, rect.Bottom - (line / 2) - 1);
                                    else if (e.Col == Cols.Count - 1) // 데이터 필드 마지막컬럼일때
                                        e.Graphics.DrawLine(penLine, rect.Left, rect.Bottom - (line / 2) - 1, rect.Right - 1, rect.Bottom - (line / 2) - 1);
                                    else
                                        e.Graphics.DrawLine(penLine, rect.Left, rect.Bottom - (line / 2) - 1, rect.Right, rect.Bottom - (line / 2) - 1);

                                    if (Cols[e.Col].Visible && e.Col == Cols.Fixed) // 데이터 필드 처음컬럼일때
                                        e.Graphics.DrawLine(penLine, rect.Left + 1, rect.Top, rect.Left + 1, rect.Bottom - 1);
                                    else if (e.Col == Cols.Count - 1) // 데이터 필드 마지막컬럼일때
                                        e.Graphics.DrawLine(penLine, rect.Right - 2, rect.Top, rect.Right - 2, rect.Bottom - 1);
                                }
                            }
                        }

                        #endregion

                        #region [ButtonCell Paint 처리]
                        // ButtonCell Paint 처리
                        if (Columns[cn].HasButton)
                        {
                            // Buttons are painted only on rows whose state is not Added and that
                            // are not nodes.
                            if (this.GetDataRowState(row) != SpRowStateEnum.Added && !this.Rows[row].IsNode)
                            {
                                SpGridButtonStateEnum bs = SpGridButtonStateEnum.Normal;
                                // A pressed state is read only for the cell under the mouse; a
                                // Normal result becomes MouseOver when the cell matches the stored
                                // hover row and column.
                                if (col == base.MouseCol && row == this.MouseRow)
                                    bs = this.GetButtonCellState();

                                if (bs == SpGridButtonStateEnum.Normal)
                                {
                                    if (col == mouseHoverCol && row == mouseHoverRow) bs = SpGridButtonStateEnum.MouseOver;
                                }

                                string str = e.Text;
                                // Empty cell text falls back to the column's ButtonText, and the
                                // button covers the cell's whole bounds, with the grid's Enabled
                                // state passed along.
                                if (str == null || str == string.Empty) str = Columns[cn].ButtonText;
                                ButtonPaint.DrawButton(e.Graphics, str, e.Bounds, bs, this.Enabled);
                            }
                        }
                        #endregion

                        #region [문자열이 넘칠시 UseTextAutoWidth 처리]
                        if (Columns[e.Col].UseTextAutoWidth)
                        {
                            if (strWidth > Cols[e.Col].Width)
                            {
                                // Squeezed overflow text starts at diff_X; r23 has the column's
                                // width, since strWidth - strLen equals the column width up to the
                                // truncated fraction, and is one pixel taller than the text.
                                r1.X = diff_X;
                                RectangleF r23 = new RectangleF(r1.X,
                                                                 r1.Y,
                                                                strWidth - strLen,
                                                                 strHeight + 1);

                                // The three points are r23's top-left, top-right and bottom-left,
                                // so the matrix maps r1 onto r23: with 130.4 pixels of text in a
                                // 100-pixel column, r1 is about 135 wide and r23 about 100,
                                // scaling the text horizontally by about 0.74 around their shared
                                // top-left corner.
                                PointF[] points = { new PointF(r23.Left, r23.Top),
                                                    new PointF(r23.Right, r23.Top),
                                                    new PointF(r23.Left, r23.Bottom) };

                                Drawing2D.Matrix m = new Drawing2D.Matrix(r1, points);
                                g.MultiplyTransform(m);

                                if (this.Row == row)
                                {
                                    if (this.Col == col)
                                    {
                                        // The focused cell's text is white; other cells use the
                                        // fore color saved before it was made transparent.
                                        g.DrawString(e.Text, GridFonts.Default, new SolidBrush(Color.White), r1, gr);
                                    }
                                    else
                                    {
                                        g.DrawString(e.Text, GridFonts.Default, new SolidBrush(oriFc), r1, gr);
                                    }
                                }
                                else
                                {
                                    g.DrawString(e.Text, GridFonts.Default, new SolidBrush(oriFc), r1, gr);
                                }

                                // Inverting the matrix and multiplying again undoes the scaling,
                                // so later drawing on this Graphics is not distorted.
                                m.Invert();
                                g.MultiplyTransform(m);
                            }
                        }
                        #endregion

                    }
                }
                // 라인 드로잉

                if (!this.VisibleColLine)
                    DrawCellBorder(e.Graphics, e.Bounds, SpBorderSideEnum.Left, e.Style.BackColor);
                else
                {
                    // Borders start from all sides and drop every side set in the column's
                    // BorderSide, so a column with Top and Left set gets only Right and Bottom.
                    if (Columns[col] != null)
                    {
                        SpBorderSideEnum border = SpBorderSideEnum.All;
                        if ((Columns[col].BorderSide & SpBorderSideEnum.Top) != 0) border &= (~SpBorderSideEnum.Top);
                        if ((Columns[col].BorderSide & SpBorderSideEnum.Left) != 0) border &= (~SpBorderSideEnum.Left);
                        if ((Columns[col].BorderSide & SpBorderSideEnum.Right) != 0) border &= (~SpBorderSideEnum.Right);
                        if ((Columns[col].BorderSide & SpBorderSideEnum.Bottom) != 0) border &= (~SpBorderSideEnum.Bottom);

                        DrawCellBorder(e.Graphics, e.Bounds, border, e.Style.BackColor);
                    }
                }

                // 고정셀에 그림자 표시
                if (Theme == SpGridThemeEnum.MRI)
                {
                    #region [계획관리 MRI]

                    //Fixed Border 그림자 처리. [계획관리 MRI]
                    using (Pen pen = new Pen(SpGridColors.FixedBorderColor))
                    {
                        // The theme shadow is a one-pixel line just left of the cell, over the
                        // right edge of its neighbour, drawn for every cell that reaches this
                        // point.
                        e.Graphics.DrawLine(pen, e.Bounds.X - 1, e.Bounds.Y, e.Bounds.X - 1, e.Bounds.Y + e.Bounds.Height - 1);
                    }

                    #endregion
                }

                // 노트-탭-갈매기 표시
                if ( row >= this.Rows.Fixed && col >= base.Cols.Fixed) 
                    DrawNotePart(e);
            }
            catch (Exception)
            {
                // 새로고침 시 특정 상황에서 Exception이 발생할 수 있으므로 처리.
            }
            }
        }

    }

}
