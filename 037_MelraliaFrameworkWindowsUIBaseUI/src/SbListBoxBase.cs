using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    [ToolboxItem(false)]
    public class SbListBoxBase : ListBox, IControlBase
    {
        /// <summary>
        /// The default size is the fixed value of the base list box.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return base.DefaultSize;
            }
        }

        #region >> Event <<

        public event DzErrorEventHandler DzError;

        #endregion

        #region >> 생성자 <<

        public SbListBoxBase()
        {
        }

        #endregion

        #region >> Public Method <<
        
        #region >> 행사 이벤트 Focus 이동 가능여부 <<
        
        /// <summary>
        /// 행사 이벤트 Focus 이동 가능여부
        /// </summary>
        public bool CanFocusing()
        {
            // Always reports that focus may move to this control.
            return true;
        }

        #endregion

        #region >> Focus Control 얻기<<

        /// <summary>
        /// Focus Control 얻기
        /// </summary>
        /// <param name="pos">Focus 대상, File - Control 연결, Text - 첫번째 Control 연결</param>
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            // There is no inner control to hand back, so callers get null for every position.
            return null;
        }

        #endregion

        #endregion

        #region >> Protected Method <<

        #region >> 에러 이벤트 <<

        /// <summary>
        /// 에러 이벤트
        /// </summary>
        protected virtual void OnError(DzErrorEventArgs e)
        {
            // Raised only when a handler is attached; with none, the error is dropped.
            if (DzError != null)
            {
                DzError(this, e);
            }
        }

        #endregion

        #endregion
    }
}
