using System;
using System.Collections.Generic;
using System.Drawing;

namespace Melralia.Fuzzy.Windows.Drawing
{
    /// <summary>
    /// 컨트롤의 기본 글꼴, 높이와 색상 체계(PropertyType)의 색.
    /// 색은 역할 이름에서 정한다: 이름 안의 색 이름(Red, SkyBlue, Gold 등)이 있으면 그 색,
    /// 없으면 역할(전경, 경계선, 사용불가, 읽기전용, 포커스, 선택, 오류)에 맞는 시스템 색.
    /// </summary>
    public static class MelraliaDesigns
    {
        public const string DefaultFontName = "굴림";
        public const float DefaultFontSize = 9F;
        public const int DefaultHeight = 21;

        public static Font GetControlDefaultFont()
        {
            return new Font(DefaultFontName, DefaultFontSize);
        }

        public static int GetControlDefaultHeight()
        {
            return DefaultHeight;
        }

        public static Color GetControlColor(ControlType controlType, PropertyType propertyType)
        {
            string name = propertyType.ToString();
            bool back = Has(name, "Back") || !Has(name, "Fore", "Font", "Border", "Boarder", "Line", "Under", "Upper");
            Color named;
            if (DesignColors.TryFindNamedColor(name, out named)) return named;
            if (Has(name, "Error", "Alert", "Fail")) return back ? Color.MistyRose : Color.Red;
            if (Has(name, "Border", "Boarder", "Line")) return SystemColors.ControlDark;
            if (Has(name, "Disable", "DisBack")) return back ? SystemColors.Control : SystemColors.GrayText;
            if (Has(name, "ReadOnly")) return SystemColors.Control;
            if (Has(name, "Focus")) return SystemColors.Info;
            if (Has(name, "Sel")) return back ? SystemColors.Highlight : SystemColors.HighlightText;
            if (!back || Has(name, "Fore", "Title")) return SystemColors.ControlText;
            return controlType == ControlType.Label ? SystemColors.Control : SystemColors.Window;
        }

        private static bool Has(string name, params string[] words)
        {
            foreach (string word in words)
                if (name.IndexOf(word, StringComparison.Ordinal) >= 0) return true;
            return false;
        }
    }

    /// <summary>
    /// 역할 이름 안의 색 이름을 찾는다(가장 긴 이름 우선; Yello, Sky 같은 줄임도 받는다).
    /// </summary>
    internal static class DesignColors
    {
        private static readonly string[] names = BuildNames();

        private static string[] BuildNames()
        {
            List<string> list = new List<string>();
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(known);
                if (!color.IsSystemColor && color.A == 255) list.Add(known.ToString());
            }
            list.AddRange(new string[] { "Yello", "Sky", "MudYellow" });
            list.Sort((a, b) => b.Length.CompareTo(a.Length));
            return list.ToArray();
        }

        internal static bool TryFindNamedColor(string roleName, out Color color)
        {
            foreach (string name in names)
            {
                if (roleName.IndexOf(name, StringComparison.Ordinal) < 0) continue;
                switch (name)
                {
                    case "Yello": color = Color.Yellow; break;
                    case "Sky": color = Color.SkyBlue; break;
                    case "MudYellow": color = Color.DarkKhaki; break;
                    default: color = Color.FromName(name); break;
                }
                return true;
            }
            color = Color.Empty;
            return false;
        }
    }
}
