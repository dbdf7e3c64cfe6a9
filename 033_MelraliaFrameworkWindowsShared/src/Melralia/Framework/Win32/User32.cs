using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Melralia.Framework.Win32
{
    /// <summary>
    /// user32.dll 호출. Windows 밖에서는 같은 일을 Mono Windows Forms로 한다.
    /// </summary>
    public static class User32
    {
        public const int WM_KEYDOWN = 0x0100;
        private const int EM_CHARFROMPOS = 0x00D7;
        private const uint RDW_UPDATENOW = 0x0100;
        private const uint RDW_FRAME = 0x0400;

        private static readonly Dictionary<IntPtr, Graphics> windowDCs = new Dictionary<IntPtr, Graphics>();

        public static int SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam)
        {
            if (Platform.IsWindows) return Native.SendMessage(hWnd, msg, (IntPtr)wParam, lParam).ToInt32();
            if (msg == EM_CHARFROMPOS) return CharFromPos(hWnd, lParam.ToInt32());
            return Platform.SendMessage(hWnd, msg, (IntPtr)wParam, lParam).ToInt32();
        }

        public static int SendMessage(int hWnd, uint msg, int wParam, int lParam)
        {
            return SendMessage((IntPtr)hWnd, (int)msg, wParam, (IntPtr)lParam);
        }

        public static bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            return PostMessage(hWnd, (uint)msg, (IntPtr)wParam, (IntPtr)lParam);
        }

        public static bool PostMessage(IntPtr hWnd, uint msg, uint wParam, int lParam)
        {
            return PostMessage(hWnd, msg, (IntPtr)(long)wParam, (IntPtr)lParam);
        }

        public static bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            if (Platform.IsWindows) return Native.PostMessage(hWnd, (int)msg, wParam, lParam);
            return Platform.PostMessage(hWnd, (int)msg, wParam, lParam);
        }

        /// <summary>
        /// 입력 포커스를 가진 창의 핸들.
        /// </summary>
        public static int GetFocus()
        {
            return (Platform.IsWindows ? Native.GetFocus() : Platform.GetFocus()).ToInt32();
        }

        /// <summary>
        /// 포커스를 가진 창 안의 캐럿 위치(클라이언트 좌표).
        /// </summary>
        public static bool GetCaretPos(ref Point lpPoint)
        {
            if (Platform.IsWindows) return Native.GetCaretPos(ref lpPoint);
            TextBoxBase box = Control.FromHandle(Platform.GetFocus()) as TextBoxBase;
            if (box == null) return false;
            lpPoint = box.GetPositionFromCharIndex(box.SelectionStart);
            return true;
        }

        public static bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint)
        {
            if (Platform.IsWindows) return Native.ClientToScreen(hWnd, ref lpPoint);
            Control control = Control.FromHandle(hWnd);
            if (control == null) return false;
            Point p = control.PointToScreen(new Point(lpPoint.x, lpPoint.y));
            lpPoint.x = p.X;
            lpPoint.y = p.Y;
            return true;
        }

        public static IntPtr GetDCEx(IntPtr hWnd, IntPtr hrgnClip, int flags)
        {
            if (Platform.IsWindows) return Native.GetDCEx(hWnd, hrgnClip, flags);
            Graphics g = Graphics.FromHwnd(hWnd);
            IntPtr hdc = g.GetHdc();
            lock (windowDCs) windowDCs[hdc] = g;
            return hdc;
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            if (Platform.IsWindows) return Native.ReleaseDC(hWnd, hDC);
            Graphics g;
            lock (windowDCs)
            {
                if (!windowDCs.TryGetValue(hDC, out g)) return 0;
                windowDCs.Remove(hDC);
            }
            g.ReleaseHdc(hDC);
            g.Dispose();
            DeviceContexts.Forget(hDC);
            return 1;
        }

        /// <summary>
        /// DC에 고른 글꼴과 글자색으로 사각형 안에 글을 쓴다. format은 DT_* 값이다.
        /// </summary>
        public static int DrawText(IntPtr hdc, string lpString, int nCount, ref RECT lpRect, int uFormat)
        {
            if (Platform.IsWindows) return Native.DrawText(hdc, lpString, nCount, ref lpRect, uFormat);
            Rectangle bounds = Rectangle.FromLTRB(lpRect.Left, lpRect.Top, lpRect.Right, lpRect.Bottom);
            DeviceContexts.State state = DeviceContexts.Get(hdc);
            using (Graphics g = Graphics.FromHdc(hdc))
            {
                Font font = state.Font ?? Control.DefaultFont;
                TextRenderer.DrawText(g, lpString, font, bounds, state.TextColor, (TextFormatFlags)uFormat);
                return TextRenderer.MeasureText(g, lpString, font).Height;
            }
        }

        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            if (Platform.IsWindows) return Native.ShowWindow(hWnd, nCmdShow);
            Control control = Control.FromHandle(hWnd);
            if (control == null) return false;
            bool wasVisible = control.Visible;
            control.Visible = nCmdShow != 0;
            return wasVisible;
        }

        public static bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, uint flags)
        {
            if (Platform.IsWindows) return Native.RedrawWindow(hWnd, lprcUpdate, hrgnUpdate, flags);
            Control control = Control.FromHandle(hWnd);
            if (control == null) return false;
            if ((flags & RDW_FRAME) != 0) Platform.InvalidateNC(hWnd);
            control.Invalidate(true);
            if ((flags & RDW_UPDATENOW) != 0) control.Update();
            return true;
        }

        /// <summary>
        /// 제목으로 최상위 창을 찾는다. Mono에서는 이 프로세스가 연 폼 가운데서 찾는다.
        /// </summary>
        public static int FindWindow(string lpClassName, string lpWindowName)
        {
            if (Platform.IsWindows) return Native.FindWindow(lpClassName, lpWindowName).ToInt32();
            foreach (Form form in System.Windows.Forms.Application.OpenForms)
                if (lpWindowName == null || form.Text == lpWindowName) return form.Handle.ToInt32();
            return 0;
        }

        public static bool SetWindowText(IntPtr hWnd, string lpString)
        {
            if (Platform.IsWindows) return Native.SetWindowText(hWnd, lpString);
            Control control = Control.FromHandle(hWnd);
            if (control == null) return Platform.SetText(hWnd, lpString);
            control.Text = lpString;
            return true;
        }

        /// <summary>
        /// EM_CHARFROMPOS: 점(x 하위 워드, y 상위 워드)에 가장 가까운 글자의 위치, 상위 워드는 줄 번호.
        /// </summary>
        private static int CharFromPos(IntPtr hWnd, int lParam)
        {
            TextBoxBase box = Control.FromHandle(hWnd) as TextBoxBase;
            if (box == null) return -1;
            int index = box.GetCharIndexFromPosition(new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF)));
            return (box.GetLineFromCharIndex(index) << 16) | (index & 0xFFFF);
        }

        private static class Native
        {
            [DllImport("user32.dll")] internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
            [DllImport("user32.dll")] internal static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
            [DllImport("user32.dll")] internal static extern IntPtr GetFocus();
            [DllImport("user32.dll")] internal static extern bool GetCaretPos(ref Point lpPoint);
            [DllImport("user32.dll")] internal static extern bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint);
            [DllImport("user32.dll")] internal static extern IntPtr GetDCEx(IntPtr hWnd, IntPtr hrgnClip, int flags);
            [DllImport("user32.dll")] internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
            [DllImport("user32.dll")] internal static extern int DrawText(IntPtr hdc, string lpString, int nCount, ref RECT lpRect, int uFormat);
            [DllImport("user32.dll")] internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
            [DllImport("user32.dll")] internal static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, uint flags);
            [DllImport("user32.dll")] internal static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
            [DllImport("user32.dll")] internal static extern bool SetWindowText(IntPtr hWnd, string lpString);
        }
    }
}
