/*
 * Supplies fixed tab-control colors by role: GetColor forwards to ColorMediator, which maps each
 * ColorType to one RGB value. The private constructor means the class is used only through its
 * static members.
 */
using System.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    internal class SydaZaTabControlEx_Config
    {
        private SydaZaTabControlEx_Config()
        {
        }

        /// <summary>
        /// Public entry point; it returns the same color every time for a given type.
        /// </summary>
        public static Color GetColor(ColorType type)
        {
            return ColorMediator(type);
        }

        #region Color Property
        /// <summary>
        /// Twelve roles: text and background pairs for selected, normal, selected sub, normal sub
        /// and unable tabs, plus the overall back and border colors.
        /// </summary>
        public enum ColorType
        {
            BackColor, BorderColor, SelectedTextColor, SelectedBackTextColor, NormalTextColor, NormalBackTextColor, SelectedSubTextColor, SelectedSubBackTextColor, NormalSubTextColor, NormalSubBackTextColor, UnableTextColor, UnableBackTextColor
        }
        /// <summary>
        /// Shared field that ColorMediator writes the matched color into and then returns, so a
        /// value outside the twelve cases returns whatever the previous call stored (Color.Empty
        /// before any call).
        /// </summary>
        private static Color Tab_ResultColor = Color.Empty;

        /// <summary>
        /// 해당 타입의 버튼의 기본색상을 가져옵니다.
        /// </summary>
        /// <param name="type">타입</param>
        /// <returns></returns>
        private static Color ColorMediator(ColorType type)
        {
            // Each of the twelve members has its own case. Selected text and selected sub text are
            // both white, while their backgrounds differ: (70,105,150) against (88,94,110).
            switch (type)
            {
                case ColorType.BackColor:
                    Tab_ResultColor = Color.FromArgb(255, 255, 255);
                    break;
                case ColorType.BorderColor:
                    Tab_ResultColor = Color.FromArgb(194, 195, 195);
                    break;
                case ColorType.SelectedTextColor:
                    Tab_ResultColor = Color.FromArgb(255, 255, 255);
                    break;
                case ColorType.SelectedBackTextColor:
                    Tab_ResultColor = Color.FromArgb(70, 105, 150);
                    break;
                case ColorType.NormalTextColor:
                    Tab_ResultColor = Color.Black;
                    break;
                case ColorType.NormalBackTextColor:
                    Tab_ResultColor = Color.FromArgb(243, 243, 243);
                    break;
                case ColorType.SelectedSubTextColor:
                    Tab_ResultColor = Color.FromArgb(255, 255, 255);
                    break;
                case ColorType.SelectedSubBackTextColor:
                    Tab_ResultColor = Color.FromArgb(88, 94, 110);
                    break;
                case ColorType.NormalSubTextColor:
                    Tab_ResultColor = Color.FromArgb(116, 115, 106);
                    break;
                case ColorType.NormalSubBackTextColor:
                    Tab_ResultColor = Color.FromArgb(247, 247, 247);
                    break;
                case ColorType.UnableTextColor:
                    Tab_ResultColor = Color.FromArgb(166, 166, 166);
                    break;
                case ColorType.UnableBackTextColor:
                    Tab_ResultColor = Color.FromArgb(224, 224, 224);
                    break;
            }
            return Tab_ResultColor;
        }
        #endregion
    }
}
