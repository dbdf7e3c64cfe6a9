/*
 * Static helpers that paint small navigation arrows (first, previous, next, last) pixel by pixel
 * inside a rectangle, and draw a bitmap centered in bounds with its black pixels recolored.
 * PaintIcon uses CenterInRect to place the image, then reuses a per-thread color map to set up the
 * recoloring before drawing.
 */
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;

    internal sealed class ArrowPaint
    {
        /// <summary>
        /// Each thread gets its own map, so concurrent PaintIcon calls cannot overwrite each
        /// other's colors. The initializer runs only on the thread that first touches the class, so
        /// other threads see null until PaintIcon creates their map.
        /// </summary>
        [ThreadStatic]
        private static ColorMap[] colorMap = new ColorMap[] { new ColorMap() };

        /// <summary>
        /// Private constructor blocks instantiation; every member is static.
        /// </summary>
        private ArrowPaint()
        {
        }

        /// <summary>
        /// Centers size in rect and clips it to rect. For a width of 20 and a size of 9, the slack
        /// is 12 and the left margin is 6, so an odd leftover pixel goes to the left side. When
        /// size is larger, the result sits at rect's top-left corner at rect's size.
        /// </summary>
        public static Rectangle CenterInRect(Rectangle rect, Size size)
        {
            int widthSlack = 0;
            if (size.Width < rect.Width)
            {
                widthSlack = (rect.Width - size.Width) + 1;
            }
            int heightSlack = 0;
            if (size.Height < rect.Height)
            {
                heightSlack = (rect.Height - size.Height) + 1;
            }
            return new Rectangle(rect.Left + (widthSlack / 2), rect.Top + (heightSlack / 2), Math.Min(size.Width, rect.Width), Math.Min(size.Height, rect.Height));
        }

        public static void DrawArrow(Graphics g, Rectangle bounds, SpArrowType arrowType, Point offset, Color arrowColor)
        {
            SolidBrush brush = new SolidBrush(arrowColor);
            try
            {
                Rectangle rectangle = bounds;
                // Bounds taller than 19 pixels get the larger arrow, 8 wide with a 9-row bar;
                // smaller bounds get 7 and 7.
                int arrowWidth = (rectangle.Height > 0x13) ? 8 : 7;
                int height = (rectangle.Height > 0x13) ? 9 : 7;
                // y centers a 9-row triangle. With a height of 24 it lands 7 rows down; with 16 it
                // lands 3 rows down, while barTop lands 4.
                int y = (rectangle.Top + ((rectangle.Height - 9) / 2)) + offset.Y;
                int barTop = rectangle.Top + ((rectangle.Height - height) / 2);
                switch (arrowType)
                {
                    // A bar at x, then columns of 1, 3, 5, 7 (and 9) rows centered on y + 4,
                    // widening rightward, so the tip points left toward the bar.
                    case SpArrowType.First:
                    {
                        int x = ((rectangle.Left + ((rectangle.Width - arrowWidth) / 2)) - 1) + offset.X;
                        g.FillRectangle(brush, x, barTop, 1, height);
                        g.FillRectangle(brush, x + 2, y + 4, 1, 1);
                        g.FillRectangle(brush, x + 3, y + 3, 1, 3);
                        g.FillRectangle(brush, x + 4, y + 2, 1, 5);
                        g.FillRectangle(brush, x + 5, y + 1, 1, 7);
                        if (rectangle.Height > 0x13)
                        {
                            g.FillRectangle(brush, x + 6, y, 1, 9);
                        }
                        break;
                    }
                    // Mirror of Previous: the columns widen leftward from nextX - 2, so the tip
                    // points right. No bar is drawn.
                    case SpArrowType.Next:
                    {
                        int nextX = (rectangle.Right - ((rectangle.Width - arrowWidth) / 2)) + offset.X;
                        g.FillRectangle(brush, nextX - 2, y + 4, 1, 1);
                        g.FillRectangle(brush, nextX - 3, y + 3, 1, 3);
                        g.FillRectangle(brush, nextX - 4, y + 2, 1, 5);
                        g.FillRectangle(brush, nextX - 5, y + 1, 1, 7);
                        if (rectangle.Height > 0x13)
                        {
                            g.FillRectangle(brush, nextX - 6, y, 1, 9);
                        }
                        break;
                    }
                    case SpArrowType.Last:
                    {
                        // Same triangle as Next, with a bar added at lastX beyond the tip.
                        int lastX = (rectangle.Right - ((rectangle.Width - arrowWidth) / 2)) + offset.X;
                        g.FillRectangle(brush, lastX, barTop, 1, height);
                        g.FillRectangle(brush, lastX - 2, y + 4, 1, 1);
                        g.FillRectangle(brush, lastX - 3, y + 3, 1, 3);
                        g.FillRectangle(brush, lastX - 4, y + 2, 1, 5);
                        g.FillRectangle(brush, lastX - 5, y + 1, 1, 7);
                        if (rectangle.Height > 0x13)
                        {
                            g.FillRectangle(brush, lastX - 6, y, 1, 9);
                        }
                        break;
                    }
                    case SpArrowType.Previous:
                    {
                        // Same triangle as First, without the bar.
                        int previousX = ((rectangle.Left + ((rectangle.Width - arrowWidth) / 2)) - 1) + offset.X;
                        g.FillRectangle(brush, previousX + 2, y + 4, 1, 1);
                        g.FillRectangle(brush, previousX + 3, y + 3, 1, 3);
                        g.FillRectangle(brush, previousX + 4, y + 2, 1, 5);
                        g.FillRectangle(brush, previousX + 5, y + 1, 1, 7);
                        if (rectangle.Height > 0x13)
                        {
                            g.FillRectangle(brush, previousX + 6, y, 1, 9);
                        }
                        break;
                    }
                }
            }
            finally
            {
                // Runs even if a fill throws, so the brush is always released.
                brush.Dispose();
            }
        }

        /// <summary>
        /// Returns the rectangle actually drawn. The source region uses that rectangle's size, so a
        /// bitmap larger than the bounds is cropped from its top-left corner rather than scaled.
        /// </summary>
        public static Rectangle PaintIcon(Graphics g, Rectangle visualBounds, Point offset, Bitmap bmp, Color foreColor)
        {
            Size size = bmp.Size;
            Rectangle rect = CenterInRect(visualBounds, size);
            rect.Offset(offset);
            if (colorMap == null)
            {
                colorMap = new ColorMap[] { new ColorMap() };
            }
            // Both colors are set on every call because the map entry is shared across calls on
            // this thread.
            colorMap[0].NewColor = foreColor;
            colorMap[0].OldColor = Color.Black;
            ImageAttributes imageAttr = new ImageAttributes();
            imageAttr.SetRemapTable(colorMap, ColorAdjustType.Bitmap);
            g.DrawImage(bmp, rect, 0, 0, rect.Width, rect.Height, GraphicsUnit.Pixel, imageAttr);
            imageAttr.Dispose();
            return rect;
        }
    }
}
