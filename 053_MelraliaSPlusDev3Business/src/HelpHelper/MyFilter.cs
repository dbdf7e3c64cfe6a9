/*
 * Hands each Windows Forms message to an optional handler, whose true result stops that message
 * from being dispatched.
 */
using System.Windows.Forms;

namespace Melralia.SPlus.Dev3.Business.HelpHelper
{
    /// <summary>
    /// 메세지 필터 구현
    /// </summary>
    public class MyFilter : IMessageFilter
    {
        #region Declare
        public delegate bool PreTranslatMsg(ref Message message);

        public event PreTranslatMsg PreTranslateMessage = null;
        #endregion

        #region IMessageFilter 멤버

        /// <summary>
        /// 메세지 필터를 구현하는 곳...
        /// </summary>
        public bool PreFilterMessage(ref Message aMessage)
        {
            // Without handlers every message passes through; with several, only the last handler's
            // result counts.
            if (PreTranslateMessage != null)
                return PreTranslateMessage(ref aMessage);
            else
                return false;
        }
        #endregion
    }
}
