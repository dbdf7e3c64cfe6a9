using System;
using System.Runtime.InteropServices;

namespace Melralia.Framework.Win32
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// 창 메시지 번호.
    /// </summary>
    public static class MessageConst
    {
        public const int WM_KEYDOWN = 0x0100;
    }

    /// <summary>
    /// 창 메시지 번호 (Msg.WM_KEYDOWN 형식).
    /// </summary>
    public static class Msg
    {
        public const int WM_KEYDOWN = 0x0100;
    }

    public enum WindowsMessages : uint
    {
        WM_KEYDOWN = 0x0100,
    }

    public enum VirtualKeyStates : int
    {
        VK_END = 0x23,
        VK_HOME = 0x24,
    }
}
