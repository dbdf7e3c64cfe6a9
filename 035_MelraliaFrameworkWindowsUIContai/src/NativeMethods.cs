using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Melralia.Framework.Win32;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// The grid's Windows calls. Messages go through Melralia.Framework.Win32 (user32 on Windows,
    /// Mono Windows Forms elsewhere); IME, world transforms and window placement are Windows-only
    /// and are left to Windows Forms elsewhere.
    /// </summary>
    internal static class NativeMethods
    {
        public const int WM_KEYDOWN = 0x0100, WM_CHAR = 0x0102, WM_GETDLGCODE = 0x0087;
        public const int WM_LBUTTONDOWN = 0x0201, WM_LBUTTONUP = 0x0202, WM_RBUTTONDOWN = 0x0204;
        public const int WM_IME_STARTCOMPOSITION = 0x010D, WM_IME_COMPOSITION = 0x010F;
        public const int DLGC_WANTARROWS = 0x0001, DLGC_WANTCHARS = 0x0080;
        public const int SW_SHOWNA = 8;
        public const int SWP_NOACTIVATE = 0x0010, SWP_SHOWWINDOW = 0x0040;
        public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT { public int left, top, right, bottom; }

        [StructLayout(LayoutKind.Sequential)]
        public struct XFORM { public float eM11, eM12, eM21, eM22, eDx, eDy; }

        public static class Util
        {
            public static int SignedLOWORD(IntPtr n) { return (short)((long)n & 0xFFFF); }
            public static int SignedHIWORD(IntPtr n) { return (short)(((long)n >> 16) & 0xFFFF); }
        }

        public static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return User32.PostMessage(hWnd, (uint)msg, wParam, lParam);
        }

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            return User32.SendMessage(hWnd, msg, wParam, (IntPtr)lParam);
        }

        public static int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return User32.SendMessage(hWnd, msg, (int)wParam, lParam);
        }

        public static int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam)
        {
            if (msg == 0x000C) { Control c = Control.FromHandle(hWnd); if (c != null) { c.Text = lParam; return 1; } return 0; }
            return 0;
        }

        public static bool ShowWindow(IntPtr hWnd, int nCmdShow) { return User32.ShowWindow(hWnd, nCmdShow); }

        public static IntPtr SetFocus(IntPtr hWnd)
        {
            Control c = Control.FromHandle(hWnd);
            if (c != null) c.Focus();
            return IntPtr.Zero;
        }

        public static short GetKeyState(int key)
        {
            if (IsWindows) return Native.GetKeyState(key);
            if (key == (int)Keys.CapsLock) return (short)(Control.IsKeyLocked(Keys.CapsLock) ? 1 : 0);
            return (short)((Control.ModifierKeys & (Keys)key) != 0 ? unchecked((short)0x8000) : 0);
        }

        public static bool SetWindowPos(IntPtr hWnd, IntPtr after, int x, int y, int cx, int cy, int flags)
        {
            if (IsWindows) return Native.SetWindowPos(hWnd, after, x, y, cx, cy, flags);
            Control c = Control.FromHandle(hWnd);
            if (c == null) return false;
            c.Bounds = new Rectangle(x, y, cx, cy);
            if ((flags & SWP_SHOWWINDOW) != 0) c.Visible = true;
            Form f = c as Form;
            if (f != null && after == HWND_TOPMOST) f.TopMost = true;
            return true;
        }

        public static IntPtr ImmGetContext(IntPtr hWnd) { return IsWindows ? Native.ImmGetContext(hWnd) : IntPtr.Zero; }
        public static bool ImmSetOpenStatus(IntPtr hIMC, bool open) { return hIMC != IntPtr.Zero && Native.ImmSetOpenStatus(hIMC, open); }

        public static int SetGraphicsMode(HandleRef hdc, int mode) { return IsWindows ? Native.SetGraphicsMode(hdc.Handle, mode) : 0; }
        public static bool SetWorldTransform(HandleRef hdc, XFORM xform) { return IsWindows && Native.SetWorldTransform(hdc.Handle, ref xform); }
        public static bool ModifyWorldTransform(HandleRef hdc, XFORM xform, int mode) { return IsWindows && Native.ModifyWorldTransform(hdc.Handle, ref xform, mode); }

        private static class Native
        {
            [DllImport("user32.dll")] internal static extern short GetKeyState(int nVirtKey);
            [DllImport("user32.dll")] internal static extern bool SetWindowPos(IntPtr hWnd, IntPtr after, int x, int y, int cx, int cy, int flags);
            [DllImport("imm32.dll")] internal static extern IntPtr ImmGetContext(IntPtr hWnd);
            [DllImport("imm32.dll")] internal static extern bool ImmSetOpenStatus(IntPtr hIMC, bool open);
            [DllImport("gdi32.dll")] internal static extern int SetGraphicsMode(IntPtr hdc, int mode);
            [DllImport("gdi32.dll")] internal static extern bool SetWorldTransform(IntPtr hdc, ref XFORM xform);
            [DllImport("gdi32.dll")] internal static extern bool ModifyWorldTransform(IntPtr hdc, ref XFORM xform, int mode);
        }
    }

    /// <summary>
    /// Whether Windows visual styles are on; there are none off Windows.
    /// </summary>
    internal static class XPThemes
    {
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
        public static bool IsThemedOS { get { return IsWindows && Environment.OSVersion.Version.Major >= 5; } }
        public static bool IsThemeActive { get { return IsWindows && System.Windows.Forms.VisualStyles.VisualStyleInformation.IsEnabledByUser; } }
        public static bool IsAppThemed { get { return IsWindows && System.Windows.Forms.Application.RenderWithVisualStyles; } }
    }

    internal static class Utilities
    {
        public static bool IsNumber(object value)
        {
            decimal d;
            return value != null && !(value is DBNull) && decimal.TryParse(value.ToString(), out d);
        }

        public static bool IsNumberType(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
            }
            return false;
        }
    }

    internal static class GridUtil
    {
        public static Rectangle CenterInRect(Rectangle rect, Size size)
        {
            return new Rectangle(rect.X + (rect.Width - size.Width) / 2, rect.Y + (rect.Height - size.Height) / 2, size.Width, size.Height);
        }

        /// <summary>
        /// The part of outer that inner leaves uncovered on its right or bottom (the cell's
        /// button strip beside the editor).
        /// </summary>
        public static Rectangle GetDifferenceRect(Rectangle outer, Rectangle inner)
        {
            if (inner.Right < outer.Right) return Rectangle.FromLTRB(inner.Right, outer.Top, outer.Right, outer.Bottom);
            if (inner.Bottom < outer.Bottom) return Rectangle.FromLTRB(outer.Left, inner.Bottom, outer.Right, outer.Bottom);
            return Rectangle.Empty;
        }

        public static bool IsEmpty(object value)
        {
            return value == null || value is DBNull || value.ToString().Length == 0;
        }
    }

    internal static class DrawUtility
    {
        public static StringAlignment TranslateAlignment(ContentAlignment align)
        {
            if ((align & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0) return StringAlignment.Near;
            if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) return StringAlignment.Far;
            return StringAlignment.Center;
        }

        public static StringAlignment TranslateLineAlignment(ContentAlignment align)
        {
            if ((align & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0) return StringAlignment.Near;
            if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) return StringAlignment.Far;
            return StringAlignment.Center;
        }

        /// <summary>
        /// The cell rectangle less the style's margins, where its text is drawn.
        /// </summary>
        public static Rectangle GetTextRenderRect(Rectangle cellRect, CellStyle style, string text)
        {
            Rectangle r = cellRect;
            r.Inflate(-2, -1);
            return r;
        }
    }
}

namespace importModule
{
    public static class Win32API
    {
        public static class Win32API_User32
        {
            public const int WM_CHAR = 0x0102;
            public const uint WM_LBUTTONDOWN = 0x0201;
            public const uint WM_LBUTTONUP = 0x0202;
        }
    }
}
