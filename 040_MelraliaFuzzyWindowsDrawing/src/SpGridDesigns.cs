using System;
using System.Drawing;

namespace Melralia.Fuzzy.Windows.Drawing
{
    /// <summary>
    /// 그리드 셀 색 코드(SpGridItemEnum)의 배경색.
    /// </summary>
    public static class SpGridDesigns
    {
        public static Color GetBackColor(SpGridItemEnum item)
        {
            // 코드 안의 색 이름(G_FLUOR_GREEN, CheckPenYellow, dOrange)은 그 색이다.
            string name = item.ToString().Replace("_", "");
            foreach (string color in new string[] { "Green", "Yellow", "Orange" })
                if (name.IndexOf(color, StringComparison.OrdinalIgnoreCase) >= 0) return Color.FromName(color);
            switch (item)
            {
                case SpGridItemEnum.G_ERROR: return Color.MistyRose;
                case SpGridItemEnum.G_DISABLE: return SystemColors.Control;
                case SpGridItemEnum.G_HEADER_SEARCH:
                case SpGridItemEnum.G_HEADER_SORT:
                case SpGridItemEnum.G_HEADER_EXTRA: return SystemColors.Control;
                default: return SystemColors.Window;
            }
        }
    }
}
