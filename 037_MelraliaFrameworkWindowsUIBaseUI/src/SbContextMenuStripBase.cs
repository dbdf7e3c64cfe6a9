/*
 * Context menu strip base that joins the framework's control interface but never takes focus.
 * CanFocusing always returns false, so GetFocusControl always returns null, and OnDzError lets
 * derived classes raise DzError.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    [ToolboxItem(false)]
    public class SbContextMenuStripBase : ContextMenuStrip, IControlBase
    {
        #region IControlBase 멤버

        public event DzErrorEventHandler DzError = null;			// 에러 이벤트

        protected virtual void OnDzError(DzErrorEventArgs e)
        {
            // DzError 이벤트를 발생시킨다.
            if (this.DzError != null) this.DzError(this, e);
        }

        public SbContextMenuStripBase()
        {
        }

        public bool CanFocusing()
        {
            return false;
        }

        public Control GetFocusControl(FocusPositionEnum pos)
        {
            return this.CanFocusing() ? this : null;
        }
        #endregion
    }
}
