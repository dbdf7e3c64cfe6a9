/*
 * Base menu strip, hidden from the toolbox, that always tells focus-search code it cannot take
 * focus and offers a DzError event that subclasses raise through OnDzError and that is emptied on
 * disposal.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    [ToolboxItem(false)]
    public class SpMenuStripBase : MenuStrip, IControlBase
    {
        #region DzError관련
        private DzErrorEventHandler _DzError;

        public event DzErrorEventHandler DzError
        {
            add { _DzError += value; }
            remove { _DzError -= value; }
        }
        /// <summary>
        /// Raises DzError with this strip as the sender, and does nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnDzError(DzErrorEventArgs e)
        {
            if (_DzError != null) _DzError(this, e);
        }
        #endregion

        #region 컨트롤 포커스 체크
        #region IsTabStop, CanFocusing
        /// <summary>
        /// Always false, so GetFocusControl below always returns null for a menu strip.
        /// </summary>
        public bool CanFocusing()
        {
            return false;
        }
        #endregion
        /// <summary>
        /// 자신포커스 체크, 자식 컨트롤 포커스 체크
        /// </summary>
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            // 포커싱 할 수 없는 경우
            if (!this.CanFocusing()) return null;
            return this;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dropping the handler list on dispose means the strip stops holding references to
                // its subscribers.
                if (this._DzError != null)
                {
                    this._DzError = null;
                }
            }

            base.Dispose(disposing);
        }
    }
}
