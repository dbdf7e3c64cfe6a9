/*
 * Static helpers that read the current modifier-key state from Control.ModifierKeys, and that
 * split or pack 32-bit Windows message parameters into 16-bit halves. The IntPtr overloads cast to
 * int and pass the value to the int versions, so every word extraction uses the same
 * mask-and-shift arithmetic.
 */
using System;
using System.Windows.Forms;
using Melralia.Framework.Win32;



namespace Melralia.Framework.Windows.Shared.Common
{
    public static class ControlUtil
    {

        #region Key 입력 처리 메소드

        public static bool IsControlPress()
        {
            return ((Control.ModifierKeys & Keys.Control) != 0);
        }

        public static bool IsAltPress()
        {
            return ((Control.ModifierKeys & Keys.Alt) != 0);
        }

        public static bool IsShiftPress()
        {
            return ((Control.ModifierKeys & Keys.Shift) != 0);
        }

        #endregion
        #region WinMSG 처리관련

        internal static int HIWORD(IntPtr n)
        {
            return HIWORD((int)n);
        }

        public static int HIWORD(int n)
        {
            // The value is shifted right by 16 and then masked, so 0x12345678 gives 0x1234. The
            // mask also clears the sign bits that an arithmetic shift brings in from a negative
            // value.
            return (n >> 0x10) & 0xffff;
        }

        public static int LOWORD(int n)
        {
            return n & 0xffff;
        }
        public static int LOWORD(IntPtr n)
        {
            return LOWORD((int)n);
        }
        public static int MAKELONG(int low, int high)
        {
            // Only low is masked to 16 bits. For example, low 0x0010 and high 0x0020 give
            // 0x00200010.
            return ((high << 0x10) | (low & 0xffff));
        }
        public static IntPtr MAKELPARAM(int low, int high)
        {
            return (IntPtr)((high << 0x10) | (low & 0xffff));
        }

        public static int SignedHIWORD(IntPtr n)
        {
            return SignedHIWORD((int)n);
        }
        public static int SignedLOWORD(IntPtr n)
        {
            return SignedLOWORD((int)n);
        }

        public static int SignedHIWORD(int n)
        {
            // The cast to short restores the sign of a packed coordinate, so a high word of 0xFFFF
            // yields -1 rather than 65535.
            int i = (short)((n >> 0x10) & 0xffff);
            return i;
        }

        public static int SignedLOWORD(int n)
        {
            int i = (short)(n & 0xffff);
            return i;
        }
        #endregion
    }
}
