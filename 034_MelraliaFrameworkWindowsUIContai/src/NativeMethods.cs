using System;
using System.Runtime.InteropServices;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>그리드가 쓰는 Win32 (user32, gdi32, imm32) 호출</summary>
    internal static class NativeMethods
    {
        public const int TRANSPARENT = 1;
        public const int DT_TOP = 0x0, DT_LEFT = 0x0, DT_CENTER = 0x1, DT_RIGHT = 0x2, DT_VCENTER = 0x4, DT_BOTTOM = 0x8, DT_WORDBREAK = 0x10,
            DT_SINGLELINE = 0x20, DT_NOCLIP = 0x100, DT_NOPREFIX = 0x800, DT_EDITCONTROL = 0x2000, DT_PATH_ELLIPSIS = 0x4000,
            DT_END_ELLIPSIS = 0x8000, DT_WORD_ELLIPSIS = 0x40000;

        public enum Msgs { WM_PAINT = 0x000F, WM_KEYDOWN = 0x0100, WM_CHAR = 0x0102 }
        public enum PeekFlags { PM_NOREMOVE = 0, PM_REMOVE = 1 }
        public enum ShowWindowFlags { SW_HIDE = 0, SW_SHOWNORMAL = 1, SW_SHOWNOACTIVATE = 4, SW_SHOW = 5 }
        [Flags]
        public enum SWPFlags { SWP_NOSIZE = 0x1, SWP_NOMOVE = 0x2, SWP_NOZORDER = 0x4, SWP_NOACTIVATE = 0x10, SWP_SHOWWINDOW = 0x40 }
        public enum HWND { HWND_TOP = 0, HWND_BOTTOM = 1, HWND_TOPMOST = -1, HWND_NOTOPMOST = -2 }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left, top, right, bottom;
            public int Width { get { return right - left; } }
            public int Height { get { return bottom - top; } }
            public static RECT FromXYWH(int x, int y, int width, int height) { RECT r; r.left = x; r.top = y; r.right = x + width; r.bottom = y + height; return r; }
        }
        [StructLayout(LayoutKind.Sequential)]
        public struct SIZE { public int cx, cy; }
        [StructLayout(LayoutKind.Sequential)]
        public struct MSG { public IntPtr hwnd; public int message; public IntPtr wParam, lParam; public int time; public int pt_x, pt_y; }
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TEXTMETRICA
        {
            public int tmHeight, tmAscent, tmDescent, tmInternalLeading, tmExternalLeading, tmAveCharWidth, tmMaxCharWidth, tmWeight, tmOverhang, tmDigitizedAspectX, tmDigitizedAspectY;
            public byte tmFirstChar, tmLastChar, tmDefaultChar, tmBreakChar, tmItalic, tmUnderlined, tmStruckOut, tmPitchAndFamily, tmCharSet;
        }
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TEXTMETRICW
        {
            public int tmHeight, tmAscent, tmDescent, tmInternalLeading, tmExternalLeading, tmAveCharWidth, tmMaxCharWidth, tmWeight, tmOverhang, tmDigitizedAspectX, tmDigitizedAspectY;
            public char tmFirstChar, tmLastChar, tmDefaultChar, tmBreakChar;
            public byte tmItalic, tmUnderlined, tmStruckOut, tmPitchAndFamily, tmCharSet;
        }

        public static int COLORREFToRGB(int argb) { return ((argb & 0xFF) << 16) | (argb & 0xFF00) | ((argb >> 16) & 0xFF); }

        static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        // Window messages, showing windows and DC text state go through Melralia.Framework.Win32, which
        // calls user32/gdi32 on Windows and Mono's Windows Forms elsewhere.
        public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam) { return (IntPtr)Melralia.Framework.Win32.User32.SendMessage(hWnd, msg, wParam.ToInt32(), lParam); }
        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam) { return (IntPtr)Melralia.Framework.Win32.User32.SendMessage(hWnd, msg, wParam, (IntPtr)lParam); }
        public static bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam) { return Melralia.Framework.Win32.User32.PostMessage(hWnd, msg, wParam, lParam); }
        public static bool ShowWindow(IntPtr hWnd, int cmd) { return Melralia.Framework.Win32.User32.ShowWindow(hWnd, cmd); }
        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC) { return Melralia.Framework.Win32.User32.ReleaseDC(hWnd, hDC); }
        public static int DrawText(IntPtr hDC, string text, int count, ref RECT rect, int format)
        {
            Melralia.Framework.Win32.RECT r = new Melralia.Framework.Win32.RECT { Left = rect.left, Top = rect.top, Right = rect.right, Bottom = rect.bottom };
            return Melralia.Framework.Win32.User32.DrawText(hDC, text, count, ref r, format);
        }
        public static IntPtr SelectObject(IntPtr hDC, IntPtr obj) { return Melralia.Framework.Win32.GDI32.SelectObject(hDC, obj); }
        public static bool DeleteObject(IntPtr obj) { return Melralia.Framework.Win32.GDI32.DeleteObject(obj); }
        public static int SetTextColor(IntPtr hDC, int color) { return Melralia.Framework.Win32.GDI32.SetTextColor(hDC, color); }
        public static int SetBkMode(IntPtr hDC, int mode) { return Melralia.Framework.Win32.GDI32.SetBkMode(hDC, mode); }

        /// <summary>창 위치/크기/순서를 바꿉니다 (Windows 밖에서는 컨트롤로).</summary>
        public static bool SetWindowPos(IntPtr hWnd, IntPtr after, int x, int y, int cx, int cy, int flags)
        {
            if (IsWindows) return Native.SetWindowPos(hWnd, after, x, y, cx, cy, flags);
            System.Windows.Forms.Control c = System.Windows.Forms.Control.FromHandle(hWnd);
            if (c == null) return false;
            if ((flags & (int)SWPFlags.SWP_NOMOVE) == 0) c.Location = new System.Drawing.Point(x, y);
            if ((flags & (int)SWPFlags.SWP_NOSIZE) == 0) c.Size = new System.Drawing.Size(cx, cy);
            if ((flags & (int)SWPFlags.SWP_NOZORDER) == 0) c.BringToFront();
            if ((flags & (int)SWPFlags.SWP_SHOWWINDOW) != 0) c.Visible = true;
            return true;
        }

        public static bool GetWindowRect(int hWnd, ref RECT rect)
        {
            if (IsWindows) return Native.GetWindowRect(hWnd, ref rect);
            System.Windows.Forms.Control c = System.Windows.Forms.Control.FromHandle((IntPtr)hWnd);
            if (c == null) return false;
            System.Drawing.Rectangle r = c.Parent == null ? c.Bounds : c.Parent.RectangleToScreen(c.Bounds);
            rect = RECT.FromXYWH(r.X, r.Y, r.Width, r.Height);
            return true;
        }

        /// <summary>대기 중인 메시지를 꺼냅니다 (Windows 밖에서는 없음).</summary>
        public static bool PeekMessage(ref MSG msg, IntPtr hWnd, int filterMin, int filterMax, int remove) { return IsWindows && Native.PeekMessage(ref msg, hWnd, filterMin, filterMax, remove); }
        public static bool TranslateMessage(ref MSG msg) { return IsWindows && Native.TranslateMessage(ref msg); }
        public static IntPtr DispatchMessage(ref MSG msg) { return IsWindows ? Native.DispatchMessage(ref msg) : IntPtr.Zero; }

        // The input method (Hangul/English) is switched only where imm32 exists.
        public static IntPtr ImmGetContext(IntPtr hWnd) { return IsWindows ? Native.ImmGetContext(hWnd) : IntPtr.Zero; }
        public static bool ImmReleaseContext(IntPtr hWnd, IntPtr hImc) { return IsWindows && Native.ImmReleaseContext(hWnd, hImc); }
        public static bool ImmGetConversionStatus(IntPtr hImc, ref int conversion, ref int sentence) { return IsWindows && Native.ImmGetConversionStatus(hImc, ref conversion, ref sentence); }
        public static bool ImmSetConversionStatus(IntPtr hImc, int conversion, int sentence) { return IsWindows && Native.ImmSetConversionStatus(hImc, conversion, sentence); }

        static class Native
        {
            [DllImport("user32.dll")] public static extern bool PeekMessage(ref MSG msg, IntPtr hWnd, int filterMin, int filterMax, int remove);
            [DllImport("user32.dll")] public static extern bool TranslateMessage(ref MSG msg);
            [DllImport("user32.dll")] public static extern IntPtr DispatchMessage(ref MSG msg);
            [DllImport("user32.dll")] public static extern bool SetWindowPos(IntPtr hWnd, IntPtr after, int x, int y, int cx, int cy, int flags);
            [DllImport("user32.dll")] public static extern bool GetWindowRect(int hWnd, ref RECT rect);
            [DllImport("imm32.dll")] public static extern IntPtr ImmGetContext(IntPtr hWnd);
            [DllImport("imm32.dll")] public static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hImc);
            [DllImport("imm32.dll")] public static extern bool ImmGetConversionStatus(IntPtr hImc, ref int conversion, ref int sentence);
            [DllImport("imm32.dll")] public static extern bool ImmSetConversionStatus(IntPtr hImc, int conversion, int sentence);
        }

        [DllImport("user32.dll")] public static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("gdi32.dll")] public static extern int GetClipBox(IntPtr hDC, ref RECT rect);
        [DllImport("gdi32.dll")] public static extern int IntersectClipRect(IntPtr hDC, int left, int top, int right, int bottom);
        [DllImport("gdi32.dll")] public static extern int SelectClipRgn(IntPtr hDC, IntPtr rgn);
        [DllImport("gdi32.dll")] public static extern int CombineRgn(IntPtr dest, IntPtr src1, IntPtr src2, int mode);
        [DllImport("gdi32.dll")] public static extern int GetRgnBox(IntPtr rgn, ref RECT rect);
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)] public static extern bool ExtTextOut(IntPtr hDC, int x, int y, int options, ref RECT rect, string text, int count, int[] dx);
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)] public static extern bool GetTextExtentPoint32(IntPtr hDC, string text, int count, ref SIZE size);
        [DllImport("gdi32.dll", CharSet = CharSet.Ansi)] public static extern bool GetTextMetricsA(IntPtr hDC, ref TEXTMETRICA tm);
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)] public static extern bool GetTextMetricsW(IntPtr hDC, ref TEXTMETRICW tm);
    }

    internal static class CommonConst
    {
        public const int WM_KEYDOWN = 0x0100;
    }
}
