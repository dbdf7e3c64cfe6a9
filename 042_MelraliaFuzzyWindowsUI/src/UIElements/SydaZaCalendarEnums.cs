/*
 * Declares two nested enums for a calendar's buttons: the button kinds, and the visual states,
 * whose numbering starts at 1 with Normal.
 */
using System;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    public class SydaZaCalendarEnums
    {
        #region 버튼 Enum
        /// <summary>
        /// 버튼 타입
        /// </summary>
        public enum ButtonType
        {
            Type_a, Type_a0, Type_b, Type_c, CloseBtn
        }
        /// <summary>
        /// 버튼 상태
        /// </summary>
        public enum ButtonState
        {
            Normal = 1, MouseOver, MouseDown, Disable
        }
        #endregion
    }
}
