/*
 * Abstract tree view base that hides connecting lines by default, allows focus only while enabled
 * and visible, and lets subclasses report errors through the DzError event via OnError.
 */
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    public abstract class SpTreeViewBase : TreeView, IControlBase
    {
        #region DzError관련
        private DzErrorEventHandler _DzError;

        public event DzErrorEventHandler DzError
        {
            add { _DzError += value; }
            remove { _DzError -= value; }
        }
        #endregion

        #region 컨트롤 포커스 체크
        #region IsTabStop, CanFocusing
        public bool CanFocusing()
        {
            return (Enabled == true && Visible == true);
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

        /// <summary>
        /// Raises DzError with the tree as the sender, and does nothing when no handler is
        /// subscribed.
        /// </summary>
        protected virtual void OnError(DzErrorEventArgs e)
        {
            if (_DzError != null) _DzError(this, e);
        }

        public SpTreeViewBase()
        {
            // Derived constructors run after this one, so they can still turn lines back on.
            ShowLines = false;
        }
    }
}
