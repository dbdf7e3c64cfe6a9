/*
 * A menu strip kept out of the designer toolbox that always reports itself as not focusable, so
 * its focus lookup gives null. It also offers an error event, which subclasses raise through the
 * virtual method.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    [ToolboxItem(false)]
    public class SbMenuStripBase : MenuStrip, IControlBase
    {
        public event DzErrorEventHandler DzError;
        protected virtual void OnDzError(DzErrorEventArgs e)
        {
            if (this.DzError != null)
                this.DzError(this, e);
        }

        #region ▒▒▒▒▒ CanFocusing ▒▒▒▒▒

        public bool CanFocusing()
        {
            return false;
        }

        #endregion

        #region ▒▒▒▒▒ GetFocusControl ▒▒▒▒▒

        public Control GetFocusControl(Melralia.Framework.Windows.Interfaces.FocusPositionEnum pos)
        {
            // CanFocusing returns false, so this branch is never taken and the position argument
            // has no effect.
            if (this.CanFocusing())
                return this;

            return null;
        }

        #endregion
    }
}
