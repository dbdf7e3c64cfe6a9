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

        [DllImport("user32.dll")] public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll")] public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        [DllImport("user32.dll")] public static extern bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        [DllImport("user32.dll")] public static extern bool PeekMessage(ref MSG msg, IntPtr hWnd, int filterMin, int filterMax, int remove);
        [DllImport("user32.dll")] public static extern bool TranslateMessage(ref MSG msg);
        [DllImport("user32.dll")] public static extern IntPtr DispatchMessage(ref MSG msg);
        [DllImport("user32.dll")] public static extern bool ShowWindow(IntPtr hWnd, int cmd);
        [DllImport("user32.dll")] public static extern bool SetWindowPos(IntPtr hWnd, IntPtr after, int x, int y, int cx, int cy, int flags);
        [DllImport("user32.dll")] public static extern bool GetWindowRect(int hWnd, ref RECT rect);
        [DllImport("user32.dll")] public static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll")] public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)] public static extern int DrawText(IntPtr hDC, string text, int count, ref RECT rect, int format);
        [DllImport("gdi32.dll")] public static extern IntPtr SelectObject(IntPtr hDC, IntPtr obj);
        [DllImport("gdi32.dll")] public static extern bool DeleteObject(IntPtr obj);
        [DllImport("gdi32.dll")] public static extern int SetTextColor(IntPtr hDC, int color);
        [DllImport("gdi32.dll")] public static extern int SetBkMode(IntPtr hDC, int mode);
        [DllImport("gdi32.dll")] public static extern int GetClipBox(IntPtr hDC, ref RECT rect);
        [DllImport("gdi32.dll")] public static extern int IntersectClipRect(IntPtr hDC, int left, int top, int right, int bottom);
        [DllImport("gdi32.dll")] public static extern int SelectClipRgn(IntPtr hDC, IntPtr rgn);
        [DllImport("gdi32.dll")] public static extern int CombineRgn(IntPtr dest, IntPtr src1, IntPtr src2, int mode);
        [DllImport("gdi32.dll")] public static extern int GetRgnBox(IntPtr rgn, ref RECT rect);
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)] public static extern bool ExtTextOut(IntPtr hDC, int x, int y, int options, ref RECT rect, string text, int count, int[] dx);
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)] public static extern bool GetTextExtentPoint32(IntPtr hDC, string text, int count, ref SIZE size);
        [DllImport("gdi32.dll", CharSet = CharSet.Ansi)] public static extern bool GetTextMetricsA(IntPtr hDC, ref TEXTMETRICA tm);
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)] public static extern bool GetTextMetricsW(IntPtr hDC, ref TEXTMETRICW tm);
        [DllImport("imm32.dll")] public static extern IntPtr ImmGetContext(IntPtr hWnd);
        [DllImport("imm32.dll")] public static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hImc);
        [DllImport("imm32.dll")] public static extern bool ImmGetConversionStatus(IntPtr hImc, ref int conversion, ref int sentence);
        [DllImport("imm32.dll")] public static extern bool ImmSetConversionStatus(IntPtr hImc, int conversion, int sentence);
    }

    internal static class CommonConst
    {
        public const int WM_KEYDOWN = 0x0100;
    }
}
