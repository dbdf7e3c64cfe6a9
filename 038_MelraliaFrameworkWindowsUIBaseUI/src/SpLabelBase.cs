using System.Windows.Forms;

using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements {
    /// <summary>
    /// Abstract base label that is never a focus target.
    /// </summary>
    public abstract class SpLabelBase : Label , IControlBase
    {
        #region 이벤트 선언부
        /// <summary>Non-UI 20110628 Non-UI 이벤트 추가</summary>
        public event DzErrorEventHandler DzError;
        #endregion

        #region IControlBase 인터페이스 멤버
        /// <summary>SFW-294 Non-UI 포커싱[X]</summary>
        public bool CanFocusing()
        {
            return false;
        }
        /// <summary>SFW-294 Non-UI 포커싱 대상 반환[X]</summary>
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            // Always null whatever pos is, which matches CanFocusing returning false.
            return null;
        }
        #endregion

        #region override 멤버
        /// <summary>Non-UI 20110628 Non-UI 이벤트 추가</summary>
        protected virtual void OnError(DzErrorEventArgs e)
        {
            // Nothing is raised when no handler is attached.
            if (DzError != null)
                DzError(this, e);
        }
        /// <summary>
        /// 컨트롤 생성 시 호출됩니다.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }
        #endregion
    }
}
