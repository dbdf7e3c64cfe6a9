using System.Windows.Forms;

using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// Label의 Base 컨트롤입니다.
    /// </summary>
    /// <remarks>Label의 Base 컨트롤입니다.</remarks>
    public abstract class SbLabelBase : Label, IControlBase
    {
        #region DzError 이벤트의 핸들러, 아규먼트 삽입

        /// <summary>
        /// Error가 발생했을때의 이벤트 핸들러입니다. 
        /// </summary>
        public event DzErrorEventHandler DzError;

        /// <summary>
        /// Labels never take focus, so this always returns false.
        /// </summary>
        public bool CanFocusing()
        {
            return false;
        }

        /// <summary>
        /// Returns null for every position, consistent with CanFocusing.
        /// </summary>
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            return null;
        }

        /// <summary>
        /// DzError 이벤트를 일으킵니다. 
        /// </summary>
        /// <param name="e">인자값으로는 객체에 대한 정보를 가진 DzErrorEventArgs를 사용합니다.</param>
        protected virtual void OnError(DzErrorEventArgs e)
        {
            // The sender is this label. With no subscribers the error is dropped.
            if (DzError != null)
                DzError(this, e);
        }

        /// <summary>
        /// CreateControl 메소드를 재정의합니다.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }
        #endregion

        
    }
}
