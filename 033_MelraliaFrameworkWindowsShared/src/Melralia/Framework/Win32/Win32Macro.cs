using System;

namespace Melralia.Framework.Win32
{
    /// <summary>
    /// 창 메시지 값과 LOWORD/HIWORD 매크로.
    /// </summary>
    public static class Win32Macro
    {
        public const int WM_PARENTNOTIFY = 0x0210;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_RBUTTONDOWN = 0x0204;

        public static int LOWORD(int value)
        {
            return unchecked((short)value);
        }

        public static int HIWORD(int value)
        {
            return unchecked((short)(value >> 16));
        }

        public static int LOWORD(IntPtr value)
        {
            return LOWORD(unchecked((int)(long)value));
        }

        public static int HIWORD(IntPtr value)
        {
            return HIWORD(unchecked((int)(long)value));
        }
    }
}
