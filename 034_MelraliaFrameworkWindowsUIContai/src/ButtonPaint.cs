/*
 * Paints a grid button as a vertical gradient inside two nested rectangle outlines, with centred
 * text on top. DrawButton sizes the rectangles, asks GetLinearBrushColor for the colours of the
 * given state, and then goes through DrawText. DrawText turns a ContentAlignment into StringFormat
 * settings using TranslateAlignment and TranslateLineAlignment. Every member is static, and the
 * caller's Graphics state is put back afterwards.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    internal class ButtonPaint
    {
        /// <summary>
        /// Each ContentAlignment value is a separate bit, so OR-ing the three values of one column
        /// or row gives a mask; AND-ing an alignment with it tells whether the alignment lies in
        /// that column or row.
        /// </summary>
        internal const ContentAlignment anyRight = ((ContentAlignment.BottomRight | ContentAlignment.MiddleRight) | ContentAlignment.TopRight);
        internal const ContentAlignment anyBottom = ((ContentAlignment.BottomRight | ContentAlignment.BottomCenter) | ContentAlignment.BottomLeft);
        internal const ContentAlignment anyCenter = ((ContentAlignment.TopCenter | ContentAlignment.MiddleCenter) | ContentAlignment.BottomCenter);
        internal const ContentAlignment anyMiddle = ((ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter) | ContentAlignment.MiddleRight);


        #region 생성자
        public ButtonPaint()
        {

        }
        #endregion

        #region 정적 메소드 - DrawButton(Graphics g, string text, Rectangle bounds, SpGridButtonStateEnum state, bool enabled)
        /// <summary>
        /// 정적 메소드 - DrawButton(Graphics g, string text, Rectangle bounds, SpGridButtonStateEnum state, bool enabled)
        /// </summary>
        /// <param name="g"></param>
        /// <param name="text"></param>
        /// <param name="bounds"></param>
        /// <param name="state"></param>
        /// <param name="enabled"></param>
        public static void DrawButton(Graphics g, string text, Rectangle bounds, SpGridButtonStateEnum state,
            bool enabled)
        {
            // Text is later drawn into the untouched bounds, so only this copy and innerRect are
            // shrunk.
            Rectangle rectangle = bounds;
            Rectangle innerRect = Rectangle.Empty;
            GraphicsState gs = null;

            try
            {
                // The saved state is restored in the finally block, so the caller's Graphics gets
                // its SmoothingMode back even if a draw call throws.
                gs = g.Save();
                g.SmoothingMode = SmoothingMode.AntiAlias;
                
                // Worked example for bounds (0,0,20,10): the outer rectangle becomes (1,1,16,6)
                // and the inner one (2,2,14,4). DrawRectangle covers width+1 by height+1 pixels,
                // so the outline stays within the bounds.
                rectangle.X += 1;
                rectangle.Y += 1;

                rectangle.Height -= 4;
                rectangle.Width -= 4;
                innerRect = rectangle;
                innerRect.X += 1;
                innerRect.Y += 1;
                innerRect.Width -= 2;
                innerRect.Height -= 2;

                Color gradientBottomColor;
                Color innerRectColor;
                Color gradientTopColor;
                Color borderColor = Color.Empty;

                // Every out colour is overwritten here, so the Color.Empty start value of
                // borderColor has no effect.
                ButtonPaint.GetLinearBrushColor(state, enabled, out borderColor, out innerRectColor, out gradientTopColor, out gradientBottomColor);

                using (LinearGradientBrush linearGradientBrush = new LinearGradientBrush(innerRect, gradientTopColor, gradientBottomColor,
                        LinearGradientMode.Vertical))
                {
                    // The gradient is filled before the two outlines are drawn, so the outlines
                    // stay visible on top of it.
                    g.FillRectangle(linearGradientBrush, innerRect);
                }

                using (Pen pen = new Pen(borderColor))
                {
                    g.DrawRectangle(pen, rectangle);
                }

                using (Pen innerPen = new Pen(innerRectColor))
                {
                    g.DrawRectangle(innerPen, innerRect);
                }

                Color textColor = Color.Black;
                // The disabled look comes only from this grey colour, because DrawText below is
                // always called with enabled true and shadow false, which goes to the SolidBrush
                // path.
                if (enabled == false) textColor = Color.FromArgb(150, 150, 150);

                using (Font textFont = new Font("굴림체", 9))
                {
                    ButtonPaint.DrawText(g, bounds, text, textColor, textFont, ContentAlignment.MiddleCenter, true, false);
                }
            }
            finally
            {
                g.Restore(gs);
            }
        }
        #endregion

        #region 정적 메소드 - GetLinearBrushColor(SpGridButtonStateEnum state, bool enabled, out Color borderColor, out Color innerRectColor, out Color color1, out Color color2)
        /// <summary>
        /// 정적 메소드 - GetLinearBrushColor(SpGridButtonStateEnum state, bool enabled, out Color borderColor, out Color innerRectColor, out Color color1, out Color color2)
        /// </summary>
        /// <param name="state"></param>
        /// <param name="enabled"></param>
        /// <param name="borderColor"></param>
        /// <param name="innerRectColor"></param>
        /// <param name="color1"></param>
        /// <param name="color2"></param>
        internal static void GetLinearBrushColor(SpGridButtonStateEnum state, bool enabled, out Color borderColor, 
            out Color innerRectColor, out Color color1, out Color color2)
        {
            // All four outputs start as Color.Empty, so a state that no case matches leaves them
            // empty.
            Color empty;
            borderColor = empty = Color.Empty;
            innerRectColor = empty = empty;
            color2 = empty = empty;
            color1 = empty;

            if (enabled)
            {
                switch (state)
                {
                    case SpGridButtonStateEnum.Normal:
                        color1 = Color.FromArgb(245, 249, 253);
                        color2 = Color.FromArgb(167, 199, 231);
                        borderColor = Color.FromArgb(60, 120, 190);
                        innerRectColor = Color.FromArgb(255, 255, 255);
                        break;

                    // MouseOver differs from Normal only in innerRectColor.
                    case SpGridButtonStateEnum.MouseOver:
                        color1 = Color.FromArgb(245, 249, 253);
                        color2 = Color.FromArgb(167, 199, 231);
                        borderColor = Color.FromArgb(60, 120, 190);
                        innerRectColor = Color.FromArgb(184, 214, 248);
                        break;

                    // Pressed swaps Normal's two gradient colours and draws the border and inner
                    // outline in other colours.
                    case SpGridButtonStateEnum.Pressed:
                        color1 = Color.FromArgb(167, 199, 231);
                        color2 = Color.FromArgb(245, 249, 253);
                        borderColor = Color.FromArgb(235, 115, 12);
                        innerRectColor = Color.FromArgb(250, 204, 158);
                        break;
                }
            }
            else
            {
                // When disabled, both gradient ends get the same grey, so the fill is flat, and
                // borderColor stays Color.Empty whatever the state.
                color2 = empty = Color.FromArgb(234, 234, 234);
                color1 = empty;
                innerRectColor = Color.FromArgb(226, 224, 222);
            }
        }
        #endregion

        #region 정적 메소드 - DrawText(Graphics g, Rectangle bounds, string text,...)
        /// <summary>
        /// 정적 메소드 - DrawText(Graphics g, Rectangle bounds, string text, Color textColor, Font textFont, ContentAlignment align, bool enabled, bool drawShodow)
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bounds"></param>
        /// <param name="text"></param>
        /// <param name="textColor"></param>
        /// <param name="textFont"></param>
        /// <param name="align"></param>
        /// <param name="enabled"></param>
        /// <param name="drawShodow"></param>
        internal static void DrawText(Graphics g, Rectangle bounds, string text, Color textColor, 
            Font textFont, ContentAlignment align, bool enabled, bool drawShodow)
        {
            // The shadow branch always paints with SystemBrushes.ControlDark and ignores textColor
            // and enabled.
            if (drawShodow)
            {
                using (StringFormat format = new StringFormat())
                {
                    format.Alignment = ButtonPaint.TranslateAlignment(align);
                    format.LineAlignment = ButtonPaint.TranslateLineAlignment(align);
                    // NoWrap keeps the text on one line, and EllipsisWord cuts overflow at a word
                    // boundary and adds an ellipsis.
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                    format.Trimming = StringTrimming.EllipsisWord;

                    g.DrawString(text, textFont, SystemBrushes.ControlDark, bounds, format);
                }
            }
            else
                ButtonPaint.DrawText(g, text, bounds, textColor, textFont, align, enabled);
        }

        /// <summary>
        /// 정적 메소드 - DrawText(Graphics g, string text, Rectangle bounds, Color textColor, Font textFont, ContentAlignment align, bool enabled)
        /// </summary>
        /// <param name="g"></param>
        /// <param name="text"></param>
        /// <param name="bounds"></param>
        /// <param name="textColor"></param>
        /// <param name="textFont"></param>
        /// <param name="align"></param>
        /// <param name="enabled"></param>
        internal static void DrawText(Graphics g, string text, Rectangle bounds, Color textColor, Font textFont,
            ContentAlignment align, bool enabled)
        {
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = ButtonPaint.TranslateAlignment(align);
                format.LineAlignment = ButtonPaint.TranslateLineAlignment(align);
                format.FormatFlags |= StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisWord;

                RectangleF layoutRectangle = bounds;
                // When disabled, ControlPaint.DrawStringDisabled draws the text with textColor in
                // place of the solid brush.
                if (enabled)
                {
                    using (SolidBrush brush = new SolidBrush(textColor))
                    {
                        g.DrawString(text, textFont, brush, layoutRectangle, format);
                    }
                }
                else
                    ControlPaint.DrawStringDisabled(g, text, textFont, textColor, (RectangleF)bounds, format);
            }
        }
        #endregion

        #region 정적 메소드 - TranslateAlignment(ContentAlignment align)
        /// <summary>
        /// 정적 메소드 - TranslateAlignment(ContentAlignment align)
        /// </summary>
        /// <param name="align"></param>
        /// <returns></returns>
        internal static StringAlignment TranslateAlignment(ContentAlignment align)
        {
            // Right is tested before center, so an alignment with bits in both masks gives Far.
            // Example: MiddleCenter is not in anyRight but is in anyCenter, so it gives Center,
            // and TopLeft matches neither mask and gives Near.
            if ((align & anyRight) != ((ContentAlignment)0))
            {
                return StringAlignment.Far;
            }
            else if ((align & anyCenter) != ((ContentAlignment)0))
            {
                return StringAlignment.Center;
            }
            return StringAlignment.Near;
        }

        /// <summary>
        /// 정적 메소드 - TranslateLineAlignment(ContentAlignment align)
        /// </summary>
        /// <param name="align"></param>
        /// <returns></returns>
        internal static StringAlignment TranslateLineAlignment(ContentAlignment align)
        {
            // Bottom is tested before middle. Example: BottomLeft gives Far, MiddleRight gives
            // Center, and TopCenter gives Near.
            if ((align & anyBottom) != ((ContentAlignment)0))
            {
                return StringAlignment.Far;
            }
            else if ((align & anyMiddle) != ((ContentAlignment)0))
            {
                return StringAlignment.Center;
            }
            return StringAlignment.Near;
        }
        #endregion
    }
}
