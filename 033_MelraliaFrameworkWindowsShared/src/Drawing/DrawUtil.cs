/*
 * Draws a border over a window from inside its message handling, but only for messages 0x000F,
 * 0x0014 and 0x0085; any other message is left untouched. Each method gets a device context for
 * m.HWnd through User32.GetDCEx, wraps it in a Graphics object, and draws over the rectangle that
 * starts at (0, 0) with the given width and height. It then releases the context and sets m.Result
 * to 1. The Message is passed by ref so that this Result reaches the caller.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Melralia.Framework.Win32;



namespace Melralia.Framework.Windows.Shared.Drawing
{
    public class DrawUtil
    {
        public static void DrawBorder(ref Message m, int width, int height, Color borderColor,
                    ButtonBorderStyle borderStyle)
        {
            if (m.Msg == 0x000F || m.Msg == 0x0014 || m.Msg == 0x0085)
            {
                try
                {
                    IntPtr hDC = User32.GetDCEx(m.HWnd, (IntPtr)1, 33);
                    // If no device context comes back, nothing is drawn and m.Result keeps its
                    // previous value.
                    if (hDC != IntPtr.Zero)
                    {
                        Graphics g = Graphics.FromHdc(hDC);
                        Rectangle rc = new Rectangle(0, 0, width, height);
                        // Draws inside the client-relative rectangle, so width and height should
                        // match the window's own size.
                        ControlPaint.DrawBorder(g, rc, borderColor, borderStyle);

                        User32.ReleaseDC(m.HWnd, hDC);
                        g.Dispose();

                        m.Result = (IntPtr)1;
                    }
                }
                catch
                {
                    // The exception is rethrown unchanged, so drawing errors reach the caller.
                    throw;
                }
            }
        }

        public static void DrawBorder3D(ref Message m, int width, int height, Border3DStyle style, Border3DSide side)
        {
            if (m.Msg == 0x000F || m.Msg == 0x0014 || m.Msg == 0x0085)
            {
                try
                {
                    IntPtr hDC = User32.GetDCEx(m.HWnd, (IntPtr)1, 33);
                    if (hDC != IntPtr.Zero)
                    {
                        Graphics g = Graphics.FromHdc(hDC);
                        Rectangle rc = new Rectangle(0, 0, width, height);
                        // ControlPaint.DrawBorder3D draws the given style only on the sides
                        // selected by side.
                        ControlPaint.DrawBorder3D(g, rc, style, side);

                        User32.ReleaseDC(m.HWnd, hDC);
                        g.Dispose();

                        m.Result = (IntPtr)1;
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        public static void DrawBorderLeftRight(ref Message m, int width, int height, Color borderColor,
                    ButtonBorderStyle borderStyle)
        {
            if (m.Msg == 0x000F || m.Msg == 0x0014 || m.Msg == 0x0085)
            {
                try
                {
                    IntPtr hDC = User32.GetDCEx(m.HWnd, (IntPtr)1, 33);
                    if (hDC != IntPtr.Zero)
                    {
                        Graphics g = Graphics.FromHdc(hDC);

                        // Draws one red vertical line at x = 0, from the top down to height.
                        g.DrawLine(new Pen(Color.Red), 0, 0, 0, height);

                        User32.ReleaseDC(m.HWnd, hDC);
                        g.Dispose();

                        m.Result = (IntPtr)1;
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}
