using System;
using System.Reflection;
using System.Windows.Forms;

namespace Melralia.Framework.Win32
{
    /// <summary>
    /// Windows에서는 user32/gdi32를 직접 부르고, 그 밖(Mono)에서는 Mono Windows Forms의 창 관리(XplatUI)와
    /// 컨트롤로 같은 일을 한다.
    /// </summary>
    internal static class Platform
    {
        internal static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        private static readonly Type xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
        private static readonly Type msgType = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
        private const BindingFlags Flags = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private static object Call(string name, Type[] types, params object[] args)
        {
            MethodInfo method = xplatUI.GetMethod(name, Flags, null, types, null);
            return method.Invoke(null, args);
        }

        internal static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return (IntPtr)Call("SendMessage", new Type[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) },
                hWnd, Enum.ToObject(msgType, msg), wParam, lParam);
        }

        internal static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return (bool)Call("PostMessage", new Type[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) },
                hWnd, Enum.ToObject(msgType, msg), wParam, lParam);
        }

        internal static IntPtr GetFocus()
        {
            return (IntPtr)Call("GetFocus", Type.EmptyTypes);
        }

        internal static void InvalidateNC(IntPtr hWnd)
        {
            Call("InvalidateNC", new Type[] { typeof(IntPtr) }, hWnd);
        }

        internal static bool SetText(IntPtr hWnd, string text)
        {
            return (bool)Call("Text", new Type[] { typeof(IntPtr), typeof(string) }, hWnd, text);
        }
    }
}
