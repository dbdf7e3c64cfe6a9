using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Melralia.Framework.Win32
{
    /// <summary>
    /// gdi32.dll 호출. Windows 밖에서는 DC마다 고른 글꼴, 글자색, 배경 모드를 기억해 User32.DrawText가 쓴다.
    /// </summary>
    public static class GDI32
    {
        private static readonly Dictionary<IntPtr, Region> regions = new Dictionary<IntPtr, Region>();

        public static int SetTextColor(IntPtr hdc, int crColor)
        {
            if (Platform.IsWindows) return Native.SetTextColor(hdc, crColor);
            DeviceContexts.State state = DeviceContexts.Get(hdc);
            Color old = state.TextColor;
            state.TextColor = Color.FromArgb(crColor & 0xFF, (crColor >> 8) & 0xFF, (crColor >> 16) & 0xFF);
            return old.R | (old.G << 8) | (old.B << 16);
        }

        public static int SetBkMode(IntPtr hdc, int iBkMode)
        {
            if (Platform.IsWindows) return Native.SetBkMode(hdc, iBkMode);
            DeviceContexts.State state = DeviceContexts.Get(hdc);
            int old = state.BkMode;
            state.BkMode = iBkMode;
            return old;
        }

        /// <summary>
        /// DC에 글꼴(Font.ToHfont의 핸들)을 고른다. 돌려주는 값은 앞서 고른 글꼴 핸들이다.
        /// </summary>
        public static IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj)
        {
            if (Platform.IsWindows) return Native.SelectObject(hdc, hgdiobj);
            DeviceContexts.State state = DeviceContexts.Get(hdc);
            IntPtr old = state.FontHandle;
            state.FontHandle = hgdiobj;
            if (state.Font != null) state.Font.Dispose();
            state.Font = FontFromHandle(hgdiobj);
            return old;
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            if (Platform.IsWindows) return Native.DeleteObject(hObject);
            // Mono의 글꼴 핸들은 Font 객체 자신의 것이라 풀지 않는다. 영역은 여기서 만든 것만 푼다.
            Region region;
            lock (regions)
            {
                if (!regions.TryGetValue(hObject, out region)) return true;
                regions.Remove(hObject);
            }
            region.Dispose();
            return true;
        }

        public static IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect)
        {
            if (Platform.IsWindows) return Native.CreateRectRgn(nLeftRect, nTopRect, nRightRect, nBottomRect);
            Region region = new Region(Rectangle.FromLTRB(nLeftRect, nTopRect, nRightRect, nBottomRect));
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                IntPtr handle = region.GetHrgn(g);
                lock (regions) regions[handle] = region;
                return handle;
            }
        }

        /// <summary>
        /// Mono의 Font.ToHfont 핸들은 libgdiplus의 글꼴이므로 그 이름, 크기, 모양으로 Font를 다시 만든다.
        /// </summary>
        private static Font FontFromHandle(IntPtr hfont)
        {
            float size;
            int style, unit;
            IntPtr family;
            StringBuilder name = new StringBuilder(64);
            if (hfont == IntPtr.Zero || LibGdiplus.GdipGetFontSize(hfont, out size) != 0
                || LibGdiplus.GdipGetFontStyle(hfont, out style) != 0 || LibGdiplus.GdipGetFontUnit(hfont, out unit) != 0
                || LibGdiplus.GdipGetFamily(hfont, out family) != 0 || LibGdiplus.GdipGetFamilyName(family, name, 0) != 0)
                return null;
            return new Font(name.ToString(), size, (FontStyle)style, (GraphicsUnit)unit);
        }

        private static class Native
        {
            [DllImport("gdi32.dll")] internal static extern int SetTextColor(IntPtr hdc, int crColor);
            [DllImport("gdi32.dll")] internal static extern int SetBkMode(IntPtr hdc, int iBkMode);
            [DllImport("gdi32.dll")] internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
            [DllImport("gdi32.dll")] internal static extern bool DeleteObject(IntPtr hObject);
            [DllImport("gdi32.dll")] internal static extern IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
        }

        private static class LibGdiplus
        {
            [DllImport("gdiplus")] internal static extern int GdipGetFontSize(IntPtr font, out float size);
            [DllImport("gdiplus")] internal static extern int GdipGetFontStyle(IntPtr font, out int style);
            [DllImport("gdiplus")] internal static extern int GdipGetFontUnit(IntPtr font, out int unit);
            [DllImport("gdiplus")] internal static extern int GdipGetFamily(IntPtr font, out IntPtr family);
            [DllImport("gdiplus", CharSet = CharSet.Unicode)] internal static extern int GdipGetFamilyName(IntPtr family, StringBuilder name, int language);
        }
    }

    /// <summary>
    /// Windows 밖에서 DC마다 고른 GDI 상태.
    /// </summary>
    internal static class DeviceContexts
    {
        internal class State
        {
            internal IntPtr FontHandle;
            internal Font Font;
            internal Color TextColor = SystemColors.WindowText;
            internal int BkMode = 2;
        }

        private static readonly Dictionary<IntPtr, State> states = new Dictionary<IntPtr, State>();

        internal static State Get(IntPtr hdc)
        {
            lock (states)
            {
                State state;
                if (!states.TryGetValue(hdc, out state)) states[hdc] = state = new State();
                return state;
            }
        }

        internal static void Forget(IntPtr hdc)
        {
            lock (states) states.Remove(hdc);
        }
    }
}
