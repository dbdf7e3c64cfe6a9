using System;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.SPlus.Dev3.Business.HelpHelper
{
    #region 이벤트 아규먼트
    /// <summary>
    /// BpContainer.MoveCell 에서 보낸 이벤트 아규먼트
    /// </summary>
    /// <remarks>
    /// sender 와 내부 아규먼트를 분리해 넣을 수 있도록 만듬.
    /// </remarks>
    public class BpContainerMoveCellEventArgs : EventArgs
    {
        #region Fields
        private Boolean _isFrom = false;
        private object _innerSender = null;
        private DzMoveFocusEventArgs _innerEventArgs = null;
        #endregion
        /// <overloads>생성자.</overloads>
        /// <param name="sender">BpContainer의 moveFocus 의 sender 값</param>
        /// <param name="dzMoveFocusEventArgs">BpContainer 의 moveFocus 의 아규먼트 값</param>
        /// <param name="isFrom">From 이벤트라면 true , To 이벤트라면 false</param>
        public BpContainerMoveCellEventArgs(object sender, DzMoveFocusEventArgs dzMoveFocusEventArgs, Boolean isFrom)
        {
            // isFrom alone drives both IsFrom and IsTo, so every instance is exactly one of the
            // two. There is no state that is neither.
            this._isFrom = isFrom;
            this._innerSender = sender;
            this._innerEventArgs = dzMoveFocusEventArgs;
        }

        /// <summary>
        /// moveFocus 이벤트가 from 이벤트인지 체크
        /// </summary>
        public Boolean IsFrom
        {
            get
            {
                return this._isFrom;
            }
        }
        /// <summary>
        /// moveFocus 이벤트가 To 이벤트인지 체크
        /// </summary>
        public Boolean IsTo
        {
            get
            {
                // This is always the negation of IsFrom, so only the one flag needs setting in the
                // constructor.
                return !this._isFrom;
            }
        }
    }
    #endregion
}
