/*
 * Builds a closed GraphicsPath for a rectangle in which the chosen corners are rounded with a
 * given radius. The path runs clockwise from the top-left corner, each corner being either an arc
 * or two straight segments that meet at the square point. The shorter overloads default to all
 * four corners and, without a radius, to 5. The caller owns the returned path and disposes it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Melralia.Common.Windows.Forms
{
    /// <summary>
    /// Holds only static members; being abstract, it cannot be instantiated.
    /// </summary>
    public abstract class RoundedRectangle
    {
        /// <summary>
        /// Bit values that can be combined; All equals 15, all four bits set.
        /// </summary>
        public enum RectangleCorners
        {
            None = 0,
            TopLeft = 1,
            TopRight = 2,
            BottomLeft = 4,
            BottomRight = 8,
            All = 15
        }
        public static GraphicsPath Create(int x, int y, int width, int height, int radius, RoundedRectangle.RectangleCorners corners)
        {
            // Example: x 0, y 0, width 100, height 40, radius 5 give xw 100, yh 40, xwr 95, yhr
            // 35, xr 5, yr 5, r2 10, xwr2 90, yhr2 30.
            int xw = x + width;
            int yh = y + height;
            int xwr = xw - radius;
            int yhr = yh - radius;
            int xr = x + radius;
            int yr = y + radius;
            int r2 = radius * 2;
            int xwr2 = xw - r2;
            int yhr2 = yh - r2;

            GraphicsPath p = new GraphicsPath();
            p.StartFigure();

            //  Top Left Corner
            if ((RoundedRectangle.RectangleCorners.TopLeft & corners) == RoundedRectangle.RectangleCorners.TopLeft)
            {
                // The 180° to 270° arc in the 2r box runs from (x, yr) to (xr, y), where the top
                // edge starts.
                p.AddArc(x, y, r2, r2, 180, 90);
            }
            else
            {
                // For a square corner the path goes up to the corner and then right, so it ends at
                // the same (xr, y) point as the arc would.
                p.AddLine(x, yr, x, y);
                p.AddLine(x, y, xr, y);
            }

            p.AddLine(xr, y, xwr, y);

            //  Top Right Corner
            if ((RoundedRectangle.RectangleCorners.TopRight & corners) == RoundedRectangle.RectangleCorners.TopRight)
            {
                // The radius is not clamped: above half the width or height the arcs overlap and
                // the straight edges run backwards.
                p.AddArc(xwr2, y, r2, r2, 270, 90);
            }
            else
            {
                p.AddLine(xwr, y, xw, y);
                p.AddLine(xw, y, xw, yr);
            }

            p.AddLine(xw, yr, xw, yhr);

            //  Bottom Right Corner
            if ((RoundedRectangle.RectangleCorners.BottomRight & corners) == RoundedRectangle.RectangleCorners.BottomRight)
            {
                p.AddArc(xwr2, yhr2, r2, r2, 0, 90);
            }
            else
            {
                p.AddLine(xw, yhr, xw, yh);
                p.AddLine(xw, yh, xwr, yh);
            }

            p.AddLine(xwr, yh, xr, yh);

            //  Bottom Left Corner
            if ((RoundedRectangle.RectangleCorners.BottomLeft & corners) == RoundedRectangle.RectangleCorners.BottomLeft)
            {
                p.AddArc(x, yhr2, r2, r2, 90, 90);
            }
            else
            {
                p.AddLine(xr, yh, x, yh);
                p.AddLine(x, yh, x, yhr);
            }

            p.AddLine(x, yhr, x, yr);

            // Closing the figure joins the left edge back to the starting point.
            p.CloseFigure();
            return p;
        }
        public static GraphicsPath Create(Rectangle rect, int radius, RoundedRectangle.RectangleCorners corners)
        {
            return RoundedRectangle.Create(rect.X, rect.Y, rect.Width, rect.Height, radius, corners);
        }
        public static GraphicsPath Create(int x, int y, int width, int height, int radius)
        {
            return RoundedRectangle.Create(x, y, width, height, radius, RoundedRectangle.RectangleCorners.All);
        }
        public static GraphicsPath Create(Rectangle rect, int radius)
        {
            return RoundedRectangle.Create(rect.X, rect.Y, rect.Width, rect.Height, radius);
        }
        public static GraphicsPath Create(int x, int y, int width, int height)
        {
            // Rounds all four corners with a 5-pixel radius.
            return RoundedRectangle.Create(x, y, width, height, 5, RoundedRectangle.RectangleCorners.All);
        }
        public static GraphicsPath Create(Rectangle rect)
        {
            return RoundedRectangle.Create(rect.X, rect.Y, rect.Width, rect.Height);
        }
    }
}
