using System;
using System.Runtime.InteropServices;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// user32 GetComboBoxInfo의 COMBOBOXINFO.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct ComboBoxInfo
    {
        public int cbSize;
        public RECT rcItem;
        public RECT rcButton;
        public int stateButton;
        public IntPtr hwndCombo;
        public IntPtr hwndEdit;
        public IntPtr hwndList;

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left, Top, Right, Bottom;
            public int Width { get { return Right - Left; } }
            public int Height { get { return Bottom - Top; } }
        }
    }
}
