using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    #region - TSB_State : 상수(Const) -
    /// <summary>
    /// This provides the attribute for TSB_State.
    /// </summary>
    public enum TSB_State
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 1,
        /// <summary>
        /// MouseOver
        /// </summary>
        MouseOver = 2,
        /// <summary>
        /// MouseDown
        /// </summary>
        MouseDown = 3,
        /// <summary>
        /// Disable
        /// </summary>
        Disable = 4,
    }
    #endregion

    #region - TSBCMN_State : 상수(Const) -
    /// <summary>
    /// This provides the attribute for TSBCMN_State.
    /// </summary>
    public enum TSBCMN_State
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 1,
        /// <summary>
        /// MouseOver
        /// </summary>
        MouseOver = 2,
        /// <summary>
        /// MouseDown
        /// </summary>
        MouseDown = 3,
        /// <summary>
        /// Disable
        /// </summary>
        Disable = 4,
    }
    #endregion
}
