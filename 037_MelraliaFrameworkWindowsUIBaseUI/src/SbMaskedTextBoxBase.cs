using System;
using System.ComponentModel;

using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// Masked TextBox를 재정의합니다.
    /// </summary>
    [ToolboxItem(false)]
    public class SbMaskedTextBoxBase : System.Windows.Forms.MaskedTextBox
    {
        ValidateEnum m_validateEnum;
        bool m_bAutoFrontCursor;

        #region Delegate 및 내부 변수 정의

        /// <summary>
        /// Starts true and is cleared whenever a key ends input. OnLeave raises InputEnd only while
        /// it is true, so input ended by Enter, Escape or a full mask is not reported again on
        /// leaving.
        /// </summary>
        bool m_bLostFocusByMouse = true;
        string m_strTempText = string.Empty;
        /// <summary>
        /// True by default, so a full mask ends input unless a caller turns this off.
        /// </summary>
        private bool m_bAutoSkip = true;		// 값 입력 후 마지막 입력이 끝났을 때 처리

        /// <summary>
        /// Private delegates behind explicit add and remove accessors. Each On method checks for
        /// null, so having no subscribers is allowed.
        /// </summary>
        private InputEndHandler InputEndEvent;
		private KeyDownEditHandler KeyDownEditEvent;
		private KeyUpEditHandler KeyUpEditEvent;
		private KeyPressEditHandler KeyPressEditEvent;

        #endregion

        #region Public Event

		/// <summary>
		/// TextBox에서 유효한 Text를 기입하고 Focus를 잃어버렸을때 발생하는 이벤트입니다.
		/// 이벤트 형식은 InputEndHandler형식을 사용합니다.
		/// </summary>
        public event InputEndHandler InputEnd
        {
            add { InputEndEvent += value; }
            remove { InputEndEvent -= value; }
        }

        /// <summary>
		/// Edit의 Key Down 이벤트 핸들러.
		/// 이벤트 형식은 KeyDownEditHandler 형식을 사용합니다.
		/// </summary>
        public event KeyDownEditHandler KeyDownEdit
        {
            add { KeyDownEditEvent += value; }
            remove { KeyDownEditEvent -= value; }
        }

        /// <summary>
		/// Edit의 Key Up 이벤트 핸들러.
		/// 이벤트 형식은 KeyUpEditHandler 형식을 사용합니다.
		/// </summary>
        public event KeyUpEditHandler KeyUpEdit
        {
            add { KeyUpEditEvent += value; }
            remove { KeyUpEditEvent -= value; }
        }

        /// <summary>
		/// Edit의 Key Press 이벤트 핸들러.
		/// 이벤트 형식은 KeyPressEditHandler 형식을 사용합니다.
		/// </summary>
        public event KeyPressEditHandler KeyPressEdit
        {
            add { KeyPressEditEvent += value; }
            remove { KeyPressEditEvent -= value; }
        }

		#endregion

        #region Constructor & Initalize

        /// <summary>
        /// SbMaskedTextBoxBase 생성자
        /// </summary>
        public SbMaskedTextBoxBase()
		{
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Margin = new System.Windows.Forms.Padding(0);
        }
        #endregion

        /// <summary>
        /// ImeMode 속성이 바뀐경우
        /// 부모 컨트롤의 ImeMode를 같은 값으로 설정합니다.
        /// </summary>
        /// <param name="e"> </param>
        protected override void OnImeModeChanged(System.EventArgs e)
        {
            //### 1트랙 에디트윈도우가 활성화된 상태에서 부모의 ImeMode를 변경하면 
            //### 에디트 윈도우를 비활성화 시키는 현상 수정

            if (this.Parent != null && this.ImeMode != System.Windows.Forms.ImeMode.Disable)
                this.Parent.ImeMode = this.ImeMode;

            // The parent is updated before the base raises ImeModeChanged. A null parent or
            // Disable leaves the parent's mode unchanged.
            base.OnImeModeChanged(e);
        }
        #region Protected OnEvents


        /// <summary>
        /// Focus를 받았을 때
        /// </summary>
        protected override void OnEnter(System.EventArgs e)
        {
            // Reset on every entry, so prompt characters stay visible while the field is edited.
            this.HidePromptOnLeave = false;

            base.OnEnter(e);
        }

        /// <summary>
        /// 컨트롤 편집이 끝났을 때 발생하는 이벤트
        /// </summary>
        /// <param name="bOk">입력된 값이 OK일 때 TRUE, Cancel이면 FALSE</param>
        /// <param name="bUseKeyPress">키 눌렀을 때 종료 여부</param>
        /// <param name="Direction">컨트롤을 빠져나가기 위해 누른 키</param>
        protected virtual void OnEnd(bool bOk, bool bUseKeyPress, 
            DirectionEnum Direction, bool bLostFocusByMouse)
        {
			// Passes whether input was accepted, whether a key ended it, the exit direction
			// (always Right in this class) and whether it ended by leaving the field.
			if(InputEndEvent != null)
				InputEndEvent(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
        }

        /// <summary>
        /// 문자 입력했을 때
        /// </summary>
        /// <param name="e">이벤트</param>
        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
			// Subscribers see the character before the base class processes it.
			if(KeyPressEditEvent != null)
				KeyPressEditEvent(e);

            base.OnKeyPress(e);

            // Checked after the base call, so the character just typed counts towards MaskFull. A
            // blank mask never triggers the skip.
            if (this.AutoSkip == true && this.Mask.Trim().Length > 0 &&
                this.MaskFull == true)
            {
                // Cleared so the following leave does not raise InputEnd a second time.
                m_bLostFocusByMouse = false;
                this.OnEnd(true, true, DirectionEnum.Right, false);
            } 
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
			if(KeyDownEditEvent != null)
				KeyDownEditEvent(e);

            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
			if(KeyUpEditEvent != null)
				KeyUpEditEvent(e);

            base.OnKeyUp(e);
        }

        /// <summary>
        /// 특수 키를 누를 경우
        /// </summary>
        /// <param name="msg">Host키</param>
        /// <param name="keyData">키</param>
        /// <returns>이벤트 성공시 TRUE</returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // 입력 취소
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                // Escape ends input with bOk false. The flag blocks a second report from OnLeave.
                m_bLostFocusByMouse = false;
                OnEnd(false, true, DirectionEnum.Right, false);
            }
			// 입력 OK
			else if (keyData == System.Windows.Forms.Keys.Return)
			{
				m_bLostFocusByMouse = false;
				OnEnd(true, true, DirectionEnum.Right, false);
			}
            // The key still goes to the base, so ending input here does not consume Enter or
            // Escape. keyData includes modifiers, so Shift+Enter or Ctrl+Escape matches neither
            // branch.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Focus를 잃어버렸을 경우
        /// </summary>
        /// <param name="e">이벤트</param>
        protected override void OnLeave(System.EventArgs e)
        {
			// 입력 OK
            if(m_bLostFocusByMouse == true)
                OnEnd(true, false, DirectionEnum.Right, true);
            m_bLostFocusByMouse = true;

            // InputEnd is raised before the base Leave event, with bUseKeyPress false.
            base.OnLeave(e);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Mask에 정의된 값을 모두 입력했을 때 자동으로 포커스를 삭제
        /// </summary>
        public bool AutoSkip 
        { 
            get
            {
                return m_bAutoSkip;
            }
            set 
            { 
                m_bAutoSkip = value;
            } 
        }

        /// <summary>
        /// Only stored here. Nothing in this class reads it.
        /// </summary>
        public bool AutoFrontCursor
        {
            get
            {
                return m_bAutoFrontCursor;
            }
            set
            {
                m_bAutoFrontCursor = value;
            }
        }

        /// <summary>
        /// Only stored here. Nothing in this class reads it.
        /// </summary>
        public ValidateEnum Validate
        {
            get
            {
                return m_validateEnum;
            }
            set
            {
                m_validateEnum = value;
            }
        }
        #endregion


    }
}
