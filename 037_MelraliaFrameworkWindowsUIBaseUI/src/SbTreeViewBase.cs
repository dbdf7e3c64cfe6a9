using System.Windows.Forms;
using System.Drawing.Design;

using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// Represents the base for most of the Windows TreeView control.
    /// </summary>
    public abstract class SbTreeViewBase : System.Windows.Forms.TreeView, IControlBase
    {
        /// ////////////////////////////////////////////////////////////////////
        ///
        /// IControlBase Interface
        ///
        /// ////////////////////////////////////////////////////////////////////
        #region IControlBase 멤버

        public event DzErrorEventHandler DzError;

        /// <summary>
        /// 컨트롤의 포커스 활성을 확인한다.
        /// </summary>
        public bool CanFocusing()
        {
            // A disabled or hidden tree view never reports that it can take focus.
            return Enabled && Visible;
        }

        /// <summary>
        /// 포커스 순서에 의해 호출됨
        /// </summary>
        /// <param name="pos">Focus 위치 정보</param>
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            // pos is not used. The control either takes focus itself or returns null.
            if (CanFocusing())		// canfocusing의 return이 true인 개체에서만 focus를 가질 수 있다.
                return this;

            return null;
        }

        /// <summary>
        /// 컨트롤의 이벤트 처리 중 예외사항이 발생했을 경우, 컨트롤의 사용자가 이벤트 처리를 핸들링하도록
        /// 이벤트를 던지는 함수
        /// </summary>
        protected virtual void OnError(DzErrorEventArgs e)
        {
            // With no listeners attached, the error is dropped without being raised.
            if (DzError != null)
                DzError(this, e);
        }

        #endregion

        public SbTreeViewBase()
        {
            // Lines are hidden from construction onward. Callers can still turn them back on
            // afterwards.
            this.ShowLines = false;
        }
    }

}
