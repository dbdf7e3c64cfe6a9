using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// Static helpers for painting grid borders, outlines and shadows.
    /// </summary>
    class DrawingUtils
    {
        /// <summary>
        /// Centres a box of the given size in rect and shrinks it to fit. For a 100-wide rect and a
        /// 31-wide size, x = 70 and the left edge moves in by 35. An oversize dimension keeps
        /// rect's origin and extent.
        /// </summary>
        public static Rectangle CenterInRect(Rectangle rect, Size size)
        {
            int x = 0;
            if (size.Width < rect.Width)
                x = rect.Width - size.Width + 1;
            int y = 0;
            if (size.Height < rect.Height)
                y = rect.Height - size.Height + 1;
            return new Rectangle(rect.Left + x / 2, rect.Top + y / 2, Math.Min(size.Width, rect.Width), Math.Min(size.Height, rect.Height));
        }

        /// <summary>
        /// Returns the window's bounds in screen coordinates, non-client frame included.
        /// </summary>
        static Rectangle GetDesktopBounds(Control c)
        {
            NativeMethods.RECT rect = new NativeMethods.RECT();
            NativeMethods.GetWindowRect((int)c.Handle, ref rect);
            return new Rectangle(rect.left, rect.top, rect.Width, rect.Height);
        }

        /// <summary>
        /// Hands non-client painting to the delegate. With no delegate it returns zero and leaves
        /// the message unchanged.
        /// </summary>
        public static IntPtr NCPaintHelper(Control control, INonClientPaintingSupport ncPaintDelegate, ref Message m)
        {
            if (ncPaintDelegate == null)
                return IntPtr.Zero;                    

            IntPtr ret = IntPtr.Zero;
            Graphics g = null;
            IntPtr ptrDC = IntPtr.Zero;
            IntPtr hWnd = m.HWnd;
            IntPtr unionRegion = IntPtr.Zero;

            try
            {
                Rectangle windowRect, desktopRect;

                Rectangle desktopBounds = DrawingUtils.GetDesktopBounds(control);
                desktopRect = desktopBounds;
                // Same size but at the origin, because a window DC draws relative to the window's
                // own top-left corner.
                desktopRect.X = desktopRect.Y = 0;

                // WParam is either 1 (paint the whole frame) or the region to update.
                if (m.WParam.ToInt32() == 1)
                {
                    ptrDC = NativeMethods.GetWindowDC(m.HWnd);
                    windowRect = desktopRect;
                }
                else
                {
                    ptrDC = NativeMethods.GetWindowDC(m.HWnd);

                    NativeMethods.RECT rect = new NativeMethods.RECT();
                    // The update region arrives in screen coordinates. It is clipped to the window
                    // and then shifted to window-relative coordinates.
                    NativeMethods.GetRgnBox(m.WParam, ref rect);
                    windowRect = new Rectangle(rect.left, rect.top, rect.Width, rect.Height);

                    Rectangle intersect = desktopBounds;
                    windowRect.Intersect(intersect);

                    Point pt = new Point(intersect.Left, intersect.Top);
                    windowRect.Offset(-pt.X, -pt.Y);
                }

                if (ptrDC != IntPtr.Zero)
                {
                    g = Graphics.FromHdc(ptrDC);
                    g.Clip = new Region(windowRect);

                    PaintEventArgs paint
                        = new PaintEventArgs(g, windowRect);

                    // Any region the delegate returns must be a live GDI region; it is either
                    // handed back through WParam or combined and deleted here.
                    unionRegion = ncPaintDelegate.NonClientPaint(paint, desktopRect, desktopBounds);
                }

                if (m.WParam.ToInt32() == 1)
                {
                    // For a whole-frame paint the delegate's region replaces the update region,
                    // and this method returns it.
                    m.WParam = unionRegion;
                }
                else
                {
                    // Mode 1 intersects the update region with the delegate's region. The region
                    // is then freed, so this branch returns zero.
                    NativeMethods.CombineRgn(m.WParam, m.WParam, unionRegion, 1);
                    NativeMethods.DeleteObject(unionRegion);
                    unionRegion = IntPtr.Zero;
                }
            }
            finally
            {
                // The Graphics must be disposed before its DC is released.
                if (g != null)
                    g.Dispose();
                if (ptrDC != IntPtr.Zero)
                    NativeMethods.ReleaseDC(hWnd, ptrDC);
            }
            return unionRegion;
        }



        public static void DrawDesignTimeBorder(Graphics g, Control control)
        {
            // draw a dashed rectangle around the control
            Rectangle dotRect = control.ClientRectangle;
            Color dashColor;
            // Light backgrounds get a darker dash and dark ones a lighter dash, so the outline
            // stays visible.
            if (control.BackColor.GetBrightness() >= 0.5)
                dashColor = ControlPaint.Dark(control.BackColor);
            else
                dashColor = ControlPaint.Light(control.BackColor);
            Pen pen = new Pen(dashColor);
            pen.DashStyle = DashStyle.Dash;
            // DrawRectangle covers width + 1 pixels. Shrinking by one keeps the right and bottom
            // edges inside the client area.
            dotRect.Width--;
            dotRect.Height--;
            g.DrawRectangle(pen, dotRect);
            pen.Dispose();
        }

        /// <summary>
        /// Draws a shadow of an image (by creating a grayscale version of it).
        /// </summary>
        /// <remarks>
        /// <para class="body">The image is presumed to have a transparent background so that only the grayscale
        /// version of the iamge shows.</para>
        /// </remarks>
        /// <param name="g">Graphics object onto which the grayscale is painted.</param>
        /// <param name="iconImage">The image for which a grayscale has to placed.</param>
        /// <param name="left">The left co-ordinates of the image.</param>
        /// <param name="top">The top co-ordinates of the image.</param>
        public static void DrawShadow(System.Drawing.Graphics g, System.Drawing.Image iconImage, int left, int top)
        {
            // Create image attributes object and set the color matrix to make it color in grayscale.
            using (ImageAttributes imAtt = new ImageAttributes())
            {
                ColorMatrix colorMatrix = new ColorMatrix();
                colorMatrix.Matrix00 = 0;
                colorMatrix.Matrix11 = 0;
                colorMatrix.Matrix22 = 0;
                // Colour channels become zero and alpha is scaled by a quarter. Opaque pixels turn
                // black at about 64 alpha, and transparent pixels stay invisible.
                colorMatrix.Matrix33 = 0.25f;
                imAtt.SetColorMatrix(colorMatrix);

                // Draw the grayscale image (which is the icon image being colored in grayscale).
                g.DrawImage(iconImage,
                    new System.Drawing.Rectangle(left, top, iconImage.Width, iconImage.Height),
                    0, 0, iconImage.Width, iconImage.Height, System.Drawing.GraphicsUnit.Pixel, imAtt);
            }
        }
    }
}
