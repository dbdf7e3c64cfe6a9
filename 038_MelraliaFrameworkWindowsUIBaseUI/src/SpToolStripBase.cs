using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	/// <summary>
	/// Summary description for SpToolStripBase.
	/// </summary>
	public class SpToolStripBase : System.Windows.Forms.ToolStrip
    {
        #region 생성자

        /// <summary>
        /// 생성자
        /// </summary>
        public SpToolStripBase()
        {
        }
        #endregion
    }
}
