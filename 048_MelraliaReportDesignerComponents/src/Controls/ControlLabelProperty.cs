/*
 * Draws a report label, which shows text or an image in a rectangle or ellipse with per-side
 * borders, on screen or through a separate PDF graphics object. It also decides whether a merged
 * group label prints on the current row, copies every label field into a clone, and picks the
 * text-distribution routine for the label's alignments. It builds designer edit controls, binds
 * the label to a dropped tree node, and validates its data settings. Draw runs in a fixed order:
 * size, font, border corners, rotation, fill, content, border, undo rotation, then the base draw.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.DataSchema;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Interface;
using Melralia.ReportDesigner.Components.ReportFrame;
using Localization;
using Microsoft.Win32;
using DevExpress.XtraPrinting;

namespace Melralia.ReportDesigner.Components.Controls
{
    #region ControlLabel

    /// <summary>
    /// Summary description for ControlLabel.
    /// </summary>
    public partial class ControlLabel : ControlObject, IDataBind, IDataBindContainer
    {
        #region IComponentsObject 멤버

        /// <summary>
        /// 화면에 텍스트, 이미지컨트롤을 그린다.
        /// </summary>
        /// <param name="e"></param>
        public override void Draw(PaintEventArgs e)
        {
            #region 도형의 사이즈를 그린다.
            
            // Reset on every draw, before any text is laid out, so the circled-number state from
            // an earlier draw does not carry over.
            _isContainsCircleNum = false;
            // Auto-sizing applies only while the designer is drawing. Labels grow or shrink in
            // height only; the width is never changed here.
            if (this.AutoSize && this.DrawingSources == EDrawingSources.Designer)
            {
                if (this.DrawingType == EdrawType.Label)
                {
                    // Extra characters are appended before measuring so the height is based on at
                    // least one line of visible text, even when Text is empty.
                    Single Height = e.Graphics.MeasureString(this.Text + "아 ", this.Font).Height;

                    // Example: a measured height of 14 with top and bottom margins of 2 each gives
                    // a label height of 18.
                    this.Size = new DzSize(this.Size.Width, Height + _interMargin.Top + _interMargin.Bottom);
                }
                else
                {
                    // Only text labels can auto-size, so any other drawing type has the flag
                    // switched off on its first designer draw.
                    this.AutoSize = false;
                }
            }

            #endregion
            
            #region 폰트를 구한다.

            // Fonts are rebuilt only when the rectangle width differs from _beforeRecWidth or a
            // recalculation was requested. Otherwise the fonts from an earlier draw are reused.
            if (this._beforeRecWidth != this.VirtualRec.Width || this._isNeedCalculate)
            {
                // When the shared private font collection holds any family, its first family is
                // used for user strings at the label's size and style.
                if (Environment.Common._privateFontCollection.Families.Length > 0)
                {
                    this._fontForUserString = new Font(Environment.Common._privateFontCollection.Families[0], this.Font.Size, this.Font.Style);
                }
                else
                {
                    this._fontForUserString = this.Font;
                }

                // The extra size is added only when automatic font sizing is off. Example: a 10pt
                // font with _addFontSize 2 draws at 12pt; with any AutoFontType the result of
                // CheckFontSize is used unchanged.
                if (this._addFontSize != 0f && this.AutoFontType == EAutoFont.None)
                {
                    Font font = CheckFontSize(this.AutoFontType, this.Font);

                    this.drawFont = new Font(font.FontFamily, font.Size + this._addFontSize, font.Style);
                }
                else
                {
                    this.drawFont = CheckFontSize(this.AutoFontType, this.Font);
                }
            }
            #endregion
            #region 테두리 점 정보를 구한다.
            DzPoint lt = new DzPoint();
            DzPoint rt = new DzPoint();
            DzPoint lb = new DzPoint();
            DzPoint rb = new DzPoint();
            // Fills the four corner points that Drawline later uses for the rectangle borders.
            CountDrawPoint(lt, rt, lb, rb);
            #endregion

            // Positive angles rotate whichever surface is in use, screen or PDF. The same angle is
            // undone after drawing, so the base draw and later controls are not rotated.
            if (this._rotatedAngle > 0f)
            {
                if (!this._isPdfPrint)
                {
                    e.Graphics.RotateTransform(this._rotatedAngle);
                }
                else
                {
                    this._pdfGraphics.RotateTransform(this._rotatedAngle);
                }
            }

            #region 배경색채우기

            // The solid background brush is disposed in the outer finally block, even if drawing
            // throws.
            Brush b = new SolidBrush(this.BackGroundColor);

            try
            {
                #region 변두리 정보 취합 그리기

                // Pens follow the fixed order left, top, right, bottom. Drawline and the disposal
                // loop rely on this index order.
                Pen leftBorder = new Pen(this.LeftBorderColor, this.BorderThickness.Left);
                Pen topBorder = new Pen(this.TopBorderColor, this.BorderThickness.Top);
                Pen rightBorder = new Pen(this.RightBorderColor, this.BorderThickness.Right);
                Pen bottomBorder = new Pen(this.BottomBorderColor, this.BorderThickness.Bottom);

                // A side with zero thickness gets a zero-width pen. Drawline skips any pen whose
                // width is not positive, so that side shows no line.
                if (this.BorderThickness.Left == 0)
                {
                    leftBorder.Width = 0;
                }
                if (this.BorderThickness.Right == 0)
                {
                    rightBorder.Width = 0;
                }
                if (this.BorderThickness.Top == 0)
                {
                    topBorder.Width = 0;
                }
                if (this.BorderThickness.Bottom == 0)
                {
                    bottomBorder.Width = 0;
                }

                leftBorder.DashStyle = this.BorderDottedLines.LeftDashStyle;
                topBorder.DashStyle = this.BorderDottedLines.TopDashStyle;
                rightBorder.DashStyle = this.BorderDottedLines.RightDashStyle;
                bottomBorder.DashStyle = this.BorderDottedLines.BottomDashStyle;

                Pen[] borderPens = new Pen[] { leftBorder, topBorder, rightBorder, bottomBorder };
                #endregion
                // Half-pixel offsets that trim the fill on the left and top edges.
                Single startPlus = 0f;
                Single topPlus = 0f;
                // Only a white background on a side with no border is shifted. Example: X=10 and
                // Width=100 with no left border fills from 10.5 with width 99.5.
                if (this.BackGroundColor.Equals(Color.White))
                {
                    if (this.BorderThickness.Left <=0)
                    {
                        startPlus = 0.5f;
                    }
                    if (this.BorderThickness.Top <= 0)
                    {
                        topPlus = 0.5f;
                    }
                }

                if (LabelShape == ELabelShape.Rectangle)
                {
                    // The gradient is re-pointed at a copy of the current rectangle and ends in
                    // the background colour. It is always painted on e.Graphics, even when
                    // printing to PDF.
                    if (GradientLB.IsUseGradient)
                    {
                        GradientLB.LbRec = (DzRectangle)this.Rectangle.Clone();
                        GradientLB.GradientEndColor = BackGroundColor;
                        e.Graphics.FillRectangle(GradientLB.GradientBrush, _rectangle.X + startPlus, _rectangle.Y + topPlus, _rectangle.Width - startPlus, _rectangle.Height - topPlus);
                    }
                    else
                    {
                        // For PDF the fill goes to _pdfGraphics. A transparent background skips
                        // the fill entirely.
                        if (_isPdfPrint)
                        {
                            if (this._pdfGraphics!=null)
                            {
                                if (BackGroundColor != Color.Transparent)
                                {
                                    using (Matrix m = e.Graphics.Transform)
                                    {
                                        // Screen coordinates are mapped by hand: each value is
                                        // scaled by the X scale of the screen transform (element
                                        // 0) and shifted by its translation (elements 4 and 5),
                                        // then multiplied by 3. The X scale is used for both axes.
                                        this._pdfGraphics.FillRectangle(b, ((_rectangle.X + startPlus) * m.Elements[0] + m.Elements[4]) * 3
                                           , ((_rectangle.Y + topPlus) * m.Elements[0] + m.Elements[5]) * 3,
                                            (_rectangle.Width - startPlus) * m.Elements[0] * 3, (_rectangle.Height - topPlus) * m.Elements[0] * 3);
                                    }
                                }
                            }                            
                        }
                        else
                        {
                            e.Graphics.FillRectangle(b, _rectangle.X + startPlus, _rectangle.Y + topPlus, _rectangle.Width - startPlus, _rectangle.Height - topPlus);
                        }
                        
                    }
                }
                else
                {
                    if (GradientLB.IsUseGradient)
                    {
                        GradientLB.LbRec = (DzRectangle)this.Rectangle.Clone();
                        GradientLB.GradientEndColor = BackGroundColor;
                        e.Graphics.FillEllipse(GradientLB.GradientBrush, _rectangle.X + startPlus, _rectangle.Y + topPlus, _rectangle.Width - startPlus, _rectangle.Height - topPlus);
                    }
                    else
                    {
                        // Same PDF mapping as the rectangle fill, applied to the ellipse bounds.
                        if (_isPdfPrint)
                        {
                            if (BackGroundColor != Color.Transparent)
                            {
                                using (Matrix m = e.Graphics.Transform)
                                {
                                    this._pdfGraphics.FillEllipse(b, (m.Elements[4] + (_rectangle.X + startPlus) * m.Elements[0]) * 3,
                                        (m.Elements[5] + (_rectangle.Y + topPlus) * m.Elements[0]) * 3,
                                         (_rectangle.Width - startPlus) * m.Elements[0] * 3, (_rectangle.Height - topPlus) * m.Elements[0] * 3);
                                }
                            }
                        }
                        else
                        {
                            e.Graphics.FillEllipse(b, _rectangle.X + startPlus, _rectangle.Y + topPlus, _rectangle.Width-startPlus, _rectangle.Height-topPlus);
                        }
                        
                    }
                }

                #endregion

                #region 텍스트 또는 이미지 컨트롤을 그린다.

                // Text labels go through DrawForText with the font prepared above. Every other
                // drawing type is drawn as an image.
                if (this.DrawingType == EdrawType.Label)
                {

                    // Data-bound labels drawn outside the viewer are clipped to their rectangle,
                    // so long bound values do not spill over neighbouring controls in the
                    // designer. The clip is reset right after.
                    if (this.DataType != Environment.DataTypes.NomalLabel && !this._isViewerDraw)
                    {
                        e.Graphics.SetClip(this.Rectangle);
                        DrawForText(e.Graphics, this.drawFont);
                        e.Graphics.ResetClip();
                    }
                    else
                    {
                        // Plain labels, and any label drawn by the viewer, are drawn without a
                        // clip.
                        this.DrawForText(e.Graphics, this.drawFont);
                    }
                }
                else
                {
                    this.DrawForImage(e.Graphics);
                }
                #endregion

                #region 테두리를 그린다.

                // Rectangle labels draw up to four separate border lines. Ellipse labels draw a
                // single outline using the circle colour and thickness.
                if (LabelShape == ELabelShape.Rectangle)
                {
                    Drawline(e.Graphics, borderPens, lt, rt, lb, rb);
                }
                else
                {
                    Pen p = new Pen(this.CircleLineColor, this.CirCleLineThickness);
                    try
                    {

                        if (_isPdfPrint)
                        {
                            // The pen width is scaled by 3 and by the transform scale, matching
                            // the coordinate mapping. It is restored before the pen is disposed.
                            using (Matrix m = e.Graphics.Transform)
                            {
                                float old = p.Width;
                                p.Width *= 3;
                                p.Width *= m.Elements[0];
                                float x = (m.Elements[4] + Rectangle.X * m.Elements[0]) * 3;
                                float y = (m.Elements[5] + Rectangle.Y * m.Elements[0]) * 3;
                                float width = Rectangle.Width * m.Elements[0] * 3;
                                float height = Rectangle.Height * m.Elements[0] * 3;
                                this._pdfGraphics.DrawEllipse(p, new RectangleF(x, y, width, height));
                                p.Width = old;
                            }
                        }
                        else
                        {
                            e.Graphics.DrawEllipse(p, this.Rectangle);
                        }
                    }
                    finally
                    {
                        p.Dispose();
                    }
                }
                #endregion

                // Border pens are disposed only after both the content and the border have been
                // drawn.
                foreach (Pen item in borderPens)
                {
                    item.Dispose();
                }

            }
            finally
            {
                if (b != null)
                {
                    b.Dispose();
                }
            }
            // Undoes the rotation applied before drawing, on the same surface, using the same
            // angle test.
            if (this._rotatedAngle > 0f)
            {
                if (!this._isPdfPrint)
                {
                    e.Graphics.RotateTransform(-this._rotatedAngle);
                }
                else
                {
                    this._pdfGraphics.RotateTransform(-this._rotatedAngle);
                }
            }
            // The base draw runs last, after the rotation has been removed.
            base.Draw(e);
        }

        /// <summary>
        /// Draws the left and right borders first, then the top and bottom. A side is drawn only
        /// when NoBorder is off, its EnableBorder flag is set and its pen width is positive. Each
        /// side goes to the PDF surface or to g depending on _isPdfPrint.
        /// </summary>
        protected virtual void Drawline(Graphics g, Pen[] borderPens, DzPoint lt, DzPoint rt, DzPoint lb, DzPoint rb)
        {
            // borderPens / EnableBorder 순서 : 0 왼쪽, 1 위, 2 오른쪽, 3 아래
            if (!this.NoBorder)
            {
                if (this.EnableBorder[0])
                {
                    if (borderPens[0].Width > 0)
                    {
                        if (_isPdfPrint)
                        {
                            this.DrawlineonePdf(this._pdfGraphics, g, borderPens[0], lt.X, lt.Y, lb.X, lb.Y);
                        }
                        else
                        {
                            g.DrawLine(borderPens[0], lt.X, lt.Y, lb.X, lb.Y);
                        }
                    }
                }
                if (this.EnableBorder[2])
                {
                    if (borderPens[2].Width > 0)
                    {
                        if (_isPdfPrint)
                        {
                            this.DrawlineonePdf(this._pdfGraphics, g, borderPens[2], rt.X, rt.Y, rb.X, rb.Y);
                        }
                        else
                        {
                            g.DrawLine(borderPens[2], rt.X, rt.Y, rb.X, rb.Y);
                        }
                    }
                }
                // The top and bottom lines are lengthened by half of the left and right thickness
                // so the corners are closed. Example: a left thickness of 2 and a right thickness
                // of 4 run the top line from lt.X-1 to rt.X+2.
                if (this.EnableBorder[1])
                {
                    if (borderPens[1].Width > 0)
                    {
                      
                        if (_isPdfPrint)
                        {
                            this.DrawlineonePdf(this._pdfGraphics, g, borderPens[1], lt.X - this.BorderThickness.Left / 2, lt.Y, rt.X + this.BorderThickness.Right / 2, rt.Y);
                        }
                        else
                        {
                            g.DrawLine(borderPens[1], lt.X - this.BorderThickness.Left / 2, lt.Y, rt.X + this.BorderThickness.Right / 2, rt.Y);
                        }
                    }
                }
                if (this.EnableBorder[3])
                {
                    if (borderPens[3].Width > 0)
                    {
                        
                        if (_isPdfPrint)
                        {
                            this.DrawlineonePdf(this._pdfGraphics, g, borderPens[3], lb.X - this.BorderThickness.Left / 2, lb.Y, rb.X + this.BorderThickness.Right / 2, rb.Y);
                        }
                        else
                        {
                            g.DrawLine(borderPens[3], lb.X - this.BorderThickness.Left / 2, lb.Y, rb.X + this.BorderThickness.Right / 2, rb.Y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 인쇄가 되는 라벨의 인쇄할 내용을 바인딩 한다.
        /// </summary>
        /// <param name="dzPrintInfo"></param>
        /// <returns> 출력 여부를 반환한다. 빈값이면 ,0 이하면, 데이타가 인쇄되지 않는다.</returns>
        private bool SetBorder(DzPrintInfo dzPrintInfo)
        {
            // Only group labels change RowSpan here. Every other data type returns whatever
            // RowSpan it already holds.
            if (this.DataType == Environment.DataTypes.GroupLabel)
            {
                // Merging needs at least one printing row. ValueHeight keeps, per label Id, the
                // height of the rows already skipped for the current merged run.
                if (this.GroupingRule == GroupingRules.Merge && dzPrintInfo.PrintingData != null && dzPrintInfo.PrintingData.Length > 0)
                {
                    if (!dzPrintInfo.ValueHeight.ContainsKey(Id))
                    {
                        dzPrintInfo.ValueHeight.Add(Id, 0);
                    }

                    // -1 means "do not print this row"; it stays -1 unless this row turns out to
                    // be the last of a run of equal values.
                    this.RowSpan = -1;
                    // Index of the group column in the data table. The cross-tab test also
                    // compares the column just before it.
                    int DistinctFieldNameIndex = dzPrintInfo.PrintingData[0].Table.Columns.IndexOf(FieldName);

                    // A run ends when printing the last row, when there is no next row, when the
                    // next row's value differs, or, for a cross-tab title, when the value is the
                    // same but the preceding column differs. The length test comes before any
                    // index of PrintRow+1, so later clauses are reached only when a next row
                    // exists.
                    if (dzPrintInfo.State == States.LastRowPrinting ||
                        dzPrintInfo.PrintingData.Length <= dzPrintInfo.PrintRow + 1 ||
                        (dzPrintInfo.PrintingData[dzPrintInfo.PrintRow + 1] != null &&
                        !dzPrintInfo.PrintingData[dzPrintInfo.PrintRow][this.FieldName].Equals(dzPrintInfo.PrintingData[dzPrintInfo.PrintRow + 1][this.FieldName])) ||
                        (this is CrossTabTitleLabel && DistinctFieldNameIndex > 0 && dzPrintInfo.PrintingData[dzPrintInfo.PrintRow][this.FieldName].Equals(dzPrintInfo.PrintingData[dzPrintInfo.PrintRow + 1][this.FieldName]) &&
                        !dzPrintInfo.PrintingData[dzPrintInfo.PrintRow][DistinctFieldNameIndex - 1].Equals(dzPrintInfo.PrintingData[dzPrintInfo.PrintRow + 1][DistinctFieldNameIndex - 1])))
                    {
                        // The run ends here, so the label prints. RowSpan then counts how many
                        // earlier rows on this page share the value.
                        this.RowSpan = 0;

                        if (dzPrintInfo.PrintRow < dzPrintInfo.PrintingData.Length)
                        {
                            int currentRow = dzPrintInfo.PrintRow - 1;

                            // If this row is the first on the page, there are no earlier rows to
                            // count and RowSpan stays 0.
                            if (currentRow + 1 != dzPrintInfo.StartRowInPage)
                            {
                                // Example: StartRowInPage 0, PrintRow 2 and rows 0 to 2 all equal.
                                // Row 1 raises RowSpan to 1, row 0 raises it to 2, then the index
                                // goes below 0 and the loop stops.
                                while (dzPrintInfo.PrintingData[dzPrintInfo.PrintRow][this.FieldName].Equals(dzPrintInfo.PrintingData[currentRow][this.FieldName]))
                                {
                                    RowSpan++;
                                    currentRow--;
                                    // The backward walk never counts rows from before the current
                                    // page.
                                    if (currentRow < 0 || currentRow < dzPrintInfo.StartRowInPage)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Inside a run the row does not print; its height is added to the total
                        // that the final row will absorb.
                        dzPrintInfo.ValueHeight[Id] += this._rectangle.Height;
                    }
                }
                else
                {
                    // Non-merging group labels only make sure an entry exists, so the lookups
                    // below always find one with 0.
                    if (!dzPrintInfo.ValueHeight.ContainsKey(Id))
                    {
                        dzPrintInfo.ValueHeight.Add(Id, 0);
                    }
                }
                // When printing, the rectangle is moved up and enlarged by the skipped height,
                // then the total is reset for the next run. Example: three equal rows of height 20
                // store 40, and the third prints at Y-40 with height 60.
                if (RowSpan >= 0)
                {
                    this.Rectangle.Y = this.Rectangle.Y - dzPrintInfo.ValueHeight[Id];
                    this.Rectangle.Height = this.Rectangle.Height + dzPrintInfo.ValueHeight[Id];
                    dzPrintInfo.ValueHeight[Id] = 0;
                }
            }

            // The return value follows RowSpan alone: zero or more prints, negative suppresses
            // this row.
            if (RowSpan >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
        #region 컨트롤 복사
        /// <summary>
        /// Creates a minimal 1x1 label at the origin and copies every field onto it.
        /// </summary>
        public override ComponentsObject Clone()
        {
            ControlLabel label1 = new ControlLabel(0, 0, 1, 1);
            // The _initialing flag is raised only for the duration of the copy and cleared before
            // the clone is returned.
            label1._initialing = true;
            this.FillControlLabelField(label1);
            label1._initialing = false;
            return label1;
        }

        /// <summary>
        /// Prepares the text lines and calls exactly one of DrawCaseOne to DrawCaseFour, chosen by
        /// the distributed alignments, the text direction and whether distribution fits.
        /// </summary>
        public void SetTextGraphics(string[] textArray, Graphics g, Font drawFont)
        {
            // The lines are measured and drawn with a font that has no underline or strikeout.
            // Each style is removed in turn, creating a new Font only when that style is present.
            if (drawFont.Underline)
            {
                drawFont = new Font(drawFont, drawFont.Style & ~FontStyle.Underline);
            }

            if (drawFont.Strikeout)
            {
                drawFont = new Font(drawFont, drawFont.Style & ~FontStyle.Strikeout);
            }

            List<string> list = new List<string>();

            int index;

            // When a number-to-text type is set, every line is converted by GetNumberToString.
            // Otherwise the lines are used as given.
            if(_numberToTextType != EnumToTextType.NONE)
            {
                for (index = 0; index < textArray.Length; index++)
                {
                    list.Add(GetNumberToString(textArray[index]));
                }

            }
            else
            {
                list.AddRange(textArray);
            }

            // 라벨 넓이에 맞추어 텍스트가 분배될 수 
            //  있는지를 봐서 true/false 를 함
            bool isVerticalDistribute = this.IsVerticalDistribute(list.ToArray(), g, drawFont);
            bool isHorizontalDistribute = this.IsHorizontalDistribute(list.ToArray(), g, drawFont);

            // Both distributed: fit in both directions uses case one, horizontal only uses two,
            // vertical only uses three, and neither uses four.
            if (this.HorizontalTextAlignment == HorizontalAlign.Distributed &&
                this.VerticalTextAlignment == VerticalAlign.Distributed)
            {
                if (isHorizontalDistribute && isVerticalDistribute)
                {// 가로값이 2개이상이고, 사이 간격이 5 이상 차이가 나서 글자간격을 채워줌.
                    this.DrawCaseOne(list.ToArray(), g, drawFont);
                }
                else if (isHorizontalDistribute && !isVerticalDistribute)
                {// 가로값이 2개이상이고, 사이 간격이 5 이상 차이가 나서 글자간격을 채워줌.
                    this.DrawCaseTwo(list.ToArray(), g, drawFont);
                }
                else if (!isHorizontalDistribute && isVerticalDistribute)
                {// 총 글자 길이와 라벨 길이의 차가 5이상 이라서 글자 간격을 늘려줌.
                    this.DrawCaseThree(list.ToArray(), g, drawFont);
                }
                else
                { // 총 글자 길이와 라벨 길이의 차가 5이상 이라서 글자 간격을 늘려줌.(check)
                    this.DrawCaseFour(list.ToArray(), g, drawFont);
                }
            }
            else if (this.VerticalTextAlignment == VerticalAlign.Distributed)
            {
                // With only vertical distribution, the case depends on text direction: horizontal
                // text uses case three, other directions use case two. When distribution does not
                // fit, case four is used.
                if (isVerticalDistribute)
                {
                    if (this.TextDirection == TextDirections.Horizontal)
                    {
                        // 총 글자 길이와 라벨 길이의 차가 5이상 이라서 글자 간격을 늘려줌.
                        this.DrawCaseThree(list.ToArray(), g, drawFont);
                    }
                    else
                    {
                        // 가로값이 2개이상이고, 사이 간격이 5 이상 차이가 나서 글자간격을 채워줌.
                        this.DrawCaseTwo(list.ToArray(), g, drawFont);
                    }
                }
                else
                {
                    this.DrawCaseFour(list.ToArray(), g, drawFont);
                }
            }
            else if (this.HorizontalTextAlignment == HorizontalAlign.Distributed)
            {
                // With only horizontal distribution the mapping is mirrored: horizontal text uses
                // case two, other directions use case three, and case four is used when
                // distribution does not fit.
                if (isHorizontalDistribute)
                {
                    if (this.TextDirection == TextDirections.Horizontal)
                    {
                        // 가로값이 2개이상이고, 사이 간격이 5 이상 차이가 나서 글자간격을 채워줌.
                        this.DrawCaseTwo(list.ToArray(), g, drawFont);
                    }
                    else
                    {
                        // 총 글자 길이와 라벨 길이의 차가 5이상 이라서 글자 간격을 늘려줌.(check)
                        this.DrawCaseThree(list.ToArray(), g, drawFont);
                    }
                }
                else
                {
                    this.DrawCaseFour(list.ToArray(), g, drawFont);
                }
            }
            else
            {
                // 총 글자 길이와 라벨 길이의 차가 5이상 이라서 글자 간격을 늘려줌.
                this.DrawCaseFour(list.ToArray(), g, drawFont);
            }
        }

        public override void SetBackColor(Color color)
        {
            this.BackGroundColor = color;
        }

        public override void SetTextColor(Color color)
        {
            this.TextColor = color;
        }

        /// <summary>
        /// Gives all four sides the same colour through the properties, while SetBorderColor below
        /// writes the backing fields directly.
        /// </summary>
        public override void SetLineColor(Color color)
        {
            this.LeftBorderColor = color;
            this.RightBorderColor = color;
            this.TopBorderColor = color;
            this.BottomBorderColor = color;
        }

        /// <summary>
        /// Copies this label's fields onto controlLabel, then the shared control fields via
        /// FillControlObjectField. Arrays and the border, margin, gradient, indent, underline and
        /// transparency objects are cloned. Other reference fields, such as _font, are assigned, so
        /// both labels point to the same object.
        /// </summary>
        public void FillControlLabelField(ControlLabel controlLabel)
        {
            //기타 
            if (this._imageData != null)
            {
                // Only byte-array or string image data is copied. Any other type leaves the
                // target's _imageData as it was.
                if (this._imageData is byte[])
                {
                    controlLabel._imageData = (this._imageData as byte[]).Clone();
                }
                else if (this._imageData is string)
                {
                    controlLabel._imageData = (this._imageData as string).Clone();
                }

            }

            controlLabel._addFontSize = this._addFontSize;
            controlLabel.reVectorValue = this.reVectorValue;
            controlLabel._rotatedAngle = this._rotatedAngle;
            controlLabel._isContainsCircleNum = this._isContainsCircleNum;
            controlLabel._isUseBasicInnerMargin = this._isUseBasicInnerMargin;
            controlLabel._formatFieldNone = this._formatFieldNone;

            controlLabel._formatFieldAmountSosu = this._formatFieldAmountSosu;
            controlLabel._formatFieldWonHwaDangaSosu = this._formatFieldWonHwaDangaSosu;
            controlLabel._formatFieldExchangeDangaSosu = this._formatFieldExchangeDangaSosu;
            controlLabel._formatFieldBiyulSosu = this._formatFieldBiyulSosu;
            controlLabel._formatFieldMoneySosu = this._formatFieldMoneySosu;
            controlLabel._formatFieldExchangeSosu = this._formatFieldExchangeSosu;
            controlLabel._formatFieldExchangeRateSosu = this._formatFieldExchangeRateSosu;
            controlLabel._formatFieldExchangeAmountSosu = this._formatFieldExchangeAmountSosu;

            controlLabel._isSaveImage = this._isSaveImage;
            controlLabel._isDrawStrikeOutLine = this._isDrawStrikeOutLine;
            controlLabel._base64ImageFromViewer = this._base64ImageFromViewer;

            controlLabel._formatType = this._formatType;
            controlLabel._autoFontType = this._autoFontType;
            controlLabel._isDrawUnderLine = this._isDrawUnderLine;

            controlLabel._text = this._text; 
            controlLabel._imagePath = this._imagePath;
            // A null InnerImage is not copied, so the target keeps its own image in that case.
            if (this.InnerImage != null)
            {
                controlLabel.InnerImage = (Image)InnerImage.Clone();
            }
            controlLabel._imageDataType = this._imageDataType;

            controlLabel._isVectorCharacter = this._isVectorCharacter;
            controlLabel._distinctFieldName = this._distinctFieldName;
            controlLabel._conditionFieldName = this._conditionFieldName;
            controlLabel._summaryType = this._summaryType;
            // _hideProperties is cloned without a null check, so the source must hold an array
            // here.
            controlLabel._hideProperties = (string[])this._hideProperties.Clone();
            controlLabel._priorLabel = this._priorLabel;
            controlLabel._groupingRule = this._groupingRule;
            controlLabel._fixNewPage = this._fixNewPage;
            controlLabel._parameterSetName = this._parameterSetName;
            controlLabel._parameterName = this._parameterName;
            controlLabel._systemFieldName = this._systemFieldName;
            controlLabel._separator = this._separator;
            controlLabel._expressText = this._expressText;
            controlLabel._dziName = this._dziName;
            controlLabel._dataTableName = this._dataTableName;
            controlLabel._fieldName = this._fieldName;
            controlLabel._dataType = this._dataType;
            controlLabel._drawingType = this._drawingType;
            controlLabel._detailWhere = this._detailWhere;
            //공란 설정
            controlLabel._showZeroState = this._showZeroState;
            //순번항목 설정
            controlLabel._tableOfContentsLevel = this._tableOfContentsLevel;
            //이미지 배경
            controlLabel._imageTransParent = (ImageTransParent)this._imageTransParent.Clone();
            //기본 속성
            controlLabel._leftSpaceLength = this._leftSpaceLength;
            controlLabel._indentLB = (LBIndent)this._indentLB.Clone();
            controlLabel._IndexUnderLine = (LBIndexUnderLine)this._IndexUnderLine.Clone();

            //스타일
            controlLabel._gradientLb = (LBGradient)this._gradientLb.Clone();
            controlLabel._backGroundColor = this._backGroundColor;
            controlLabel._leftBorderColor = this._leftBorderColor;
            controlLabel._topBorderColor = this._topBorderColor;
            controlLabel._rightBorderColor = this._rightBorderColor;
            controlLabel._bottomBorderColor = this._bottomBorderColor;
            controlLabel._transparent = this._transparent;
            controlLabel._transparency = this._transparency;
            controlLabel._clipping = this._clipping;
            controlLabel._noBorder = this._noBorder;
            // The border flag array is cloned so that toggling a side on the copy does not affect
            // this label.
            controlLabel._enableBorder = (Boolean[])this._enableBorder.Clone();
            controlLabel._borderDottedLineOffsets = this._borderDottedLineOffsets;
            controlLabel._borderLineLocation = this._borderLineLocation;
            controlLabel._textColor = this._textColor;
            controlLabel._font = this._font;
            controlLabel._textDirection = this._textDirection;
            controlLabel._horizontalTextAlignment = this._horizontalTextAlignment;
            controlLabel._verticalTextAlignment = this._verticalTextAlignment;
            controlLabel._writeDirection = this._writeDirection;
            controlLabel._effect = this._effect;
            controlLabel._characterSpacing = this._characterSpacing;
            controlLabel._lineSpacing = this._lineSpacing;
            controlLabel._indent = this._indent;
            controlLabel._gradient = this._gradient;
            controlLabel._borderDottedLines = this._borderDottedLines.Clone();
            controlLabel._borderThickness = this._borderThickness.Clone();
            //원
            controlLabel._labelShape = this._labelShape;
            controlLabel._circleLineColor = this._circleLineColor;
            controlLabel._circleLineThickness = this._circleLineThickness;

            controlLabel._isSameWidth = this._isSameWidth;
            controlLabel._isVectorCharacter = this._isVectorCharacter;
            controlLabel._vectorValue = this._vectorValue;
            controlLabel._labelTextType = this._labelTextType;
            controlLabel._autoSize = this._autoSize;
            controlLabel._enableToShrink = this._enableToShrink;
            controlLabel._autoFontSize = this._autoFontSize;
            controlLabel._wordWrap = this._wordWrap;
            //치환 및 개행문자 설정
            controlLabel._wordWropType = this._wordWropType;
            controlLabel._cRLFToLF = this._cRLFToLF;
            //서식문자열
            controlLabel._format = this._format;

            controlLabel._movable = this._movable;
            controlLabel._changeable = this._changeable;
            controlLabel._visible = this._visible;
            controlLabel._printable = this._printable;
            controlLabel._exportable = this._exportable;
            controlLabel._tooltipText = this._tooltipText;
            controlLabel._underLine = this._underLine;
            controlLabel._numberToTextType = this._numberToTextType;
            controlLabel._interMargin = this._interMargin.Clone();
            controlLabel._qrCodeEncodingType = this._qrCodeEncodingType;
            controlLabel._labelTypeForSetFont = this._labelTypeForSetFont;
            controlLabel._ImaegSizeType = this._ImaegSizeType;
            controlLabel._barcodeType = this._barcodeType;

            //컨트롤 공통 속성 복사
            FillControlObjectField(controlLabel);
        }

        /// <summary>
        /// 에디터 서버에서 화면에 보여줄 컨트롤을 반환한다.
        /// </summary>
        /// <param name="reportTemplete"></param>
        /// <param name="scale">배율</param>
        /// <returns></returns>
        public Control GetBoxControl(ReportTemplate reportTemplete, float scale)
        {
            // Plain and expression labels get an editable text box with no offsets. Any other data
            // type gets a list box built from the template, or null when no template is given.
            if (this.DataType == Environment.DataTypes.NomalLabel || this.DataType == Environment.DataTypes.Expression)
            {
                return GetTextBox(scale, false, 0 , 0);
            }
            else
            {
                if (reportTemplete != null)
                {
                    return GetListBox(reportTemplete);
                }
                return null;
            }
           
        }
        /// <summary>
        /// 에디터 서버에서 화면에 보여줄 컨트롤을 반환한다.
        /// </summary>
        /// <param name="reportTemplete"></param>
        /// <param name="scale">배율</param>
        /// <returns></returns>
        public Control GetBoxControl(ReportTemplate reportTemplete, float scale, int horizonValue, int vertiValue)
        {
            // Same choice as the overload above, but the text box is built with its offset flag
            // set and the given horizontal and vertical values.
            if (this.DataType == Environment.DataTypes.NomalLabel || this.DataType == Environment.DataTypes.Expression)
            {
                return GetTextBox(scale, true, horizonValue, vertiValue);
            }
            else
            {
                if (reportTemplete != null)
                {
                    return GetListBox(reportTemplete);
                }
                return null;
            }

        }
        /// <summary>
        /// 에디터 서버에서 화면에 보여줄 컨트롤을 반환한다.
        /// </summary>
        /// <param name="scale">배율</param>
        /// <returns></returns>
        public Control GetBoxControl(float scale, int horizonValue, int vertiValue)
        {
                // Always returns a text box, whatever the data type, using the given offsets.
                return GetTextBox(scale, true, horizonValue, vertiValue);         
        }
        
        /// <summary>
        /// DragAndDrop Event 에서 호출하는 Function.
        /// Label Type에 따라 DataType 값을 변경해줌.
        /// </summary>
        /// <param name="dragItem">Control부터 Drop되는 노드 정보</param>
        public override void SetDragAndDropItem(TreeNode dragItem, PointF pointf)
        {
            // The checks run in order, and the first match sets DataType. The dropped node must
            // have a parent, and also a grandparent once the first two checks fail.
            if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_SYSTEMVARIBLE))
            {// 드래그 한 노드의 parent가 시스템 변수인지 판단.
                this.DataType = Environment.DataTypes.SystemLabel;
            }
            else if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_PARAMETER))
            {// 드래그 한 노드의 parent가 파라미터인지 판단.
                this.DataType = Environment.DataTypes.ParameterLabel;
            }
            else if (dragItem.Parent.Parent.Text.Equals(LocalizationResource.DZITREE_PRODUCTVARIBLE))
            {// 드래그 한 노드의 parent가 시스템 파라미터인지 판단.
                // A node two levels below the product-variable root is treated as a parameter,
                // like a direct parameter node.
                this.DataType = Environment.DataTypes.ParameterLabel;
            }
            else if (this.DataTableName == dragItem.Parent.Text)
            {// 드래그 한 노드가 정의된 테이블인지 판단.
                // A field whose parent table matches the label's current table becomes a plain
                // data label.
                this.DataType = Environment.DataTypes.DataLabel;
            }
            else if (DialogResult.OK == MessageBox.Show(LocalizationResource.QUESTION_SUMMARYLABEL, LocalizationResource.QUSTIONMSG_QUSTION
                                                        , MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                this.DataType = Environment.DataTypes.SummaryLabel;
            }
            else
            {
                // If the user cancels the summary question, the method returns before binding, so
                // DataType and the bound names stay unchanged.
                return;
            }

            // 각 값을 라벨 컨트롤 속성에 설정한다.
            this.SetLabelDziData(this, dragItem);
        }
        /// <summary>
        /// 드래그해서 이미지 파일 가져왔을 때- 라벨컨트롤 속성값에 그림 경로 설정하기 위하여
        /// </summary>
        /// <param name="FilePath"></param>
        public void SetDragAndDropImageFile(string FilePath)
        {
            // A dropped file path becomes the Text of image labels only; data-bound labels and
            // text labels ignore it.
            if (this.DataType != Environment.DataTypes.DataLabel && this.DrawingType == EdrawType.Image)
            {
                this.Text = FilePath;
            }
        }
        /// <summary>라벨컨트롤 속성을 드래그 한 노드값으로 설정.</summary>
        /// <param name="label">라벨 컨트롤</param>
        /// <param name="dragItem">드래그 한 노드</param>
        private void SetLabelDziData(ControlLabel label, TreeNode dragItem)
        {
            // The property assignments below run with _initialing raised, the same flag Clone uses
            // during its copy.
            label._initialing = true;
            // Each branch expects the node's Tag to be a DZIField. Data and summary labels read
            // the source name from the grandparent and the table name from the parent.
            if (label.DataType == Environment.DataTypes.DataLabel)
            {
                label.DziName = dragItem.Parent.Parent.Text;
                label.DataTableName = dragItem.Parent.Text;
                label.FieldName = (dragItem.Tag as DZIField).Name;
            }
            else if (label.DataType == Environment.DataTypes.ParameterLabel)
            {
                label.ParameterSetName = dragItem.Parent.Text;
                label.ParameterName = (dragItem.Tag as DZIField).Name;
            }
            else if (label.DataType == Environment.DataTypes.SystemLabel)
            {
                label.SystemFieldName = (dragItem.Tag as DZIField).Name;
            }
            else if (label.DataType == Environment.DataTypes.SummaryLabel)
            {
                label.DziName = dragItem.Parent.Parent.Text;
                label.DataTableName = dragItem.Parent.Text;
                label.FieldName = (dragItem.Tag as DZIField).Name;
            }
            label._initialing = false;
        }

        public void SetBorderThickness(Direction direction, Single width)
        {
            // Writes straight to the border object. Any other Direction value leaves the thickness
            // unchanged.
            switch (direction)
            {
                case Direction.Top:
                    this._borderThickness.Top = width;
                    break;
                case Direction.Left:
                    this._borderThickness.Left = width;
                    break;
                case Direction.Right:
                    this._borderThickness.Right = width;
                    break;
                case Direction.Bottom:
                    this._borderThickness.Bottom = width;
                    break;
                default:
                    break;
            }
        }

        public void SetBorderDashStyle(Direction direction, DashStyle dashStyle)
        {
            // Same dispatch as SetBorderThickness, setting the dash style that Draw copies onto
            // each border pen.
            switch (direction)
            {
                case Direction.Top:
                    this._borderDottedLines.TopDashStyle = dashStyle;
                    break;
                case Direction.Left:
                    this._borderDottedLines.LeftDashStyle = dashStyle;
                    break;
                case Direction.Right:
                    this._borderDottedLines.RightDashStyle = dashStyle;
                    break;
                case Direction.Bottom:
                    this._borderDottedLines.BottomDashStyle = dashStyle;
                    break;
                default:
                    break;
            }
        }

        public void SetBorderColor(Direction direction, Color color)
        {
            // Writes the colour fields directly instead of going through the colour properties
            // used by SetLineColor.
            switch (direction)
            {
                case Direction.Top:
                    this._topBorderColor = color;
                    break;
                case Direction.Left:
                    this._leftBorderColor = color;
                    break;
                case Direction.Right:
                    this._rightBorderColor = color;
                    break;
                case Direction.Bottom:
                    this._bottomBorderColor = color;
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region 데이터 연결 관련
        /// <summary>
        /// Adds the label's own errors and warnings to the shared lists and returns false only when
        /// a summary label is missing a name. The value returned by base.CheckDataSetting is not
        /// used in the result.
        /// </summary>
        public override bool CheckDataSetting()
        {
            base.CheckDataSetting();
            bool result = true;
            // Data types other than the two below add nothing here and return true.
            switch (this.DataType)
            {
                case Environment.DataTypes.SummaryLabel:
                    if (this.DziName == "" || this.DziName == null)
                    {
                        // Each message is added at most once, so repeated checks do not duplicate
                        // entries. A name counts as missing when it is null or empty.
                        if (!this.ErrorList.Contains(ErrorResource.NOSET_DZINAME))
                        {
                            this.ErrorList.Add(ErrorResource.NOSET_DZINAME);
                        }
                        result = false;
                    }
                    if (this.DataTableName == "" || this.DataTableName == null)
                    {
                        if (!this.ErrorList.Contains(ErrorResource.NOSET_DATATABLENAME))
                        {
                            this.ErrorList.Add(ErrorResource.NOSET_DATATABLENAME);
                        }
                        result = false;
                    }
                    if (this.FieldName == "" || this.FieldName == null)
                    {
                        if (!this.ErrorList.Contains(ErrorResource.NOSET_FIELDNAME))
                        {
                            this.ErrorList.Add(ErrorResource.NOSET_FIELDNAME);
                        }
                        result = false;
                    }
                    break;
                case Environment.DataTypes.NomalLabel:
                    // A format on a plain label only raises a warning; the result stays true.
                    if (!String.IsNullOrEmpty(Format))
                    {
                        if (!WarningList.Contains(WarningResource.SET_FORMAT_NORMAL))
                        {
                            WarningList.Add(WarningResource.SET_FORMAT_NORMAL);
                        }
                    }
                    break;
            }
            return result;
        }
        #endregion
    }
    #endregion
}
