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
            // 열거형 설명이 이름 붙인 색 (039 SpGridItemEnum.cs)
            switch (item)
            {
                case SpGridItemEnum.G_ERROR: return Color.Red;
                case SpGridItemEnum.G_DISABLE: return SystemColors.Control;
                case SpGridItemEnum.G_DEPTH1: return Color.SkyBlue;
                case SpGridItemEnum.G_DEPTH2: return Color.Olive;
                case SpGridItemEnum.G_DEPTH3: return Color.Gold;
                case SpGridItemEnum.G_TY_MTH1: return Color.Yellow;
                case SpGridItemEnum.G_TY_MTH2: return Color.Orange;
                case SpGridItemEnum.G_TY_MTH3: return Color.Pink;
                case SpGridItemEnum.G_HEADER_SEARCH: return Color.FromArgb(0, 123, 167); // Cerulean
                case SpGridItemEnum.G_HEADER_SORT: return Color.Purple;
                case SpGridItemEnum.G_HEADER_EXTRA: return Color.Orange;
                case SpGridItemEnum.G_FLUOR_GREEN: return Color.Lime;
            }
            // 코드 안의 색 이름(G_FLUOR_YELLOW, CheckPenGreen, dOrange)은 그 색이다.
            string name = item.ToString().Replace("_", "");
            foreach (string color in new string[] { "Green", "Yellow", "Orange" })
                if (name.IndexOf(color, StringComparison.OrdinalIgnoreCase) >= 0) return Color.FromName(color);
            return SystemColors.Window;
        }
    }
}
