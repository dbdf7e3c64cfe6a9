using System;
using System.ComponentModel;
using System.Windows.Forms;

using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{

	#region Enums
	/// <summary>
	/// 입력 형식을 나타냅니다.
	/// </summary>
	public enum SpValidateEnum
	{
		None,
		/// <summary>2005-12-12</summary>
		FullDate,
		/// <summary>051212</summary>
		ShortDate,
		/// <summary>123-45-67890</summary>
		BusinessNo,
		/// <summary>123456-1234567</summary>
		ResidentNo,
		/// <summary>123456-1234567</summary>
		CorporationNo,
		/// <summary>123456-1234567</summary>
		ForeignerNo
	}

	#endregion
	
	/// <summary>
	/// MaskedTextBox 에서 상속받아 새로운 기능을 추가함.
	/// </summary>
	[ToolboxItem(false)]
	public class SpMaskedTextBoxBase: MaskedTextBox
	{
		/// <summary>
		/// 사용자가 [Enter], [Tab], Mouse로 값을 입력했을때 호출하는 이벤트
		/// </summary>
		public event InputEndHandler InputEnd;

        /// <summary>
        /// KeyDown 이벤트를 사용자가 사용함을 알림
        /// </summary>
        public event KeyDownEditHandler KeyDownEdit;

        /// <summary>
        /// KeyUp 이벤트를 사용자가 사용함을 알림
        /// </summary>
        public event KeyUpEditHandler KeyUpEdit;
        
        /// <summary>
        /// KeyPress 이벤트를 사용자가 사용함을 알림
        /// </summary>
        public event KeyPressEditHandler KeyPressEdit;

		#region Fields
		private SpValidateEnum m_validateEnum = SpValidateEnum.None;
		/// <summary>
		/// Starts true, so leaving the field before any keyboard end raises InputEnd from OnLeave.
		/// Reset to true on entry; set to false after an Enter, Escape or auto skip, so OnLeave
		/// does not raise InputEnd again until the field is entered anew.
		/// </summary>
		private bool m_bLostFocusByMouse = true;
        /// <summary> 자동 스킵 여부 </summary>
        private bool m_bAutoSkip    = true;
        /// <summary> 만자가 차면 커서를 앞으로 옮길것인가? </summary>
        private bool m_bAutoFrontCursor    = false;
        /// <summary>
        /// 텍스트 지우는 작업 전 임시 텍스트
        /// </summary>
        private string m_strTempText = string.Empty;
		/// <summary>
		/// 0 turns off the length-based skip in OnKeyUp. This is separate from the inherited
		/// MaxLength.
		/// </summary>
		private int m_maxLength = 0;
		#endregion



		/// <summary>
		/// SpMaskedTextBoxBase의 새 인스턴스를 초기화합니다.
		/// </summary> 
		public SpMaskedTextBoxBase()
		{
            this.BorderStyle = BorderStyle.None;
            this.Margin = new Padding(0);
		}        

        protected override void OnImeModeChanged(EventArgs e)
        {
            // The IME mode is copied to the parent so the host uses the same input mode; Disable
            // is never copied.
            if (this.Parent != null && this.ImeMode != ImeMode.Disable)
            {
                this.Parent.ImeMode = this.ImeMode;
            }
            base.OnImeModeChanged(e);
        }

        protected override void OnEnter(System.EventArgs e)
        {
            // Prompt characters stay visible while the field is being edited.
            this.HidePromptOnLeave = false;
            this.m_bLostFocusByMouse = true;
            base.OnEnter(e);
        }
        /// <summary>
        /// InputEnd 이벤트를 발생시킵니다.
        /// </summary>
        protected virtual void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse)
        {
            if (InputEnd != null)
                InputEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // KeyPressEdit runs before the base processing and before the KeyPress event.
            if (KeyPressEdit != null) KeyPressEdit(e);

            base.OnKeyPress(e);

            // MaskFull is read after the base has taken the character, so the key that fills the
            // last position ends input. An empty or blank mask skips this test.
            if (this.AutoSkip && this.Mask.Trim().Length > 0 && this.MaskFull)
            {
                this.m_bLostFocusByMouse = false;
                this.OnEnd(true, true, DirectionEnum.Right, false);
            }
        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.KeyDownEdit != null) KeyDownEdit(e);
            base.OnKeyDown(e);
        }


        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (this.KeyUpEdit != null) KeyUpEdit(e);
            // Example: with maxLength 4, InputEnd fires on the key-up of the fourth character. It
            // fires again on every later key-up, an arrow key included, while the length stays 4.
            if (this.AutoSkip && this.maxLength != 0 && this.Text.Length == this.maxLength)
            {
                this.m_bLostFocusByMouse = false;
                this.OnEnd(true, true, DirectionEnum.Right, false);
            }
            base.OnKeyUp(e);
        }
        
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape ends input with bOk false and Enter with bOk true. The base still sees both
            // keys, so neither is consumed here.
            if (keyData == Keys.Escape)
            {
                this.m_bLostFocusByMouse = false;
                this.OnEnd(false, true, DirectionEnum.Right, false);
            }           
            else if (keyData == Keys.Enter)
            {
                this.m_bLostFocusByMouse = false;
                this.OnEnd(true, true, DirectionEnum.Right, false);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnLeave(System.EventArgs e)
        {
            // A focus change not preceded by a keyboard end is reported as bUseKeyPress false,
            // bLostFocusByMouse true.
            if (this.m_bLostFocusByMouse)
                this.OnEnd(true, false, DirectionEnum.Right, true);

            base.OnLeave(e);
        }

        /// <summary>
        /// 자동 스킵 여부를 가져오거나 설정합니다.
        /// </summary>
        public bool AutoSkip
        {
            get { return this.m_bAutoSkip; }
            set { this.m_bAutoSkip = value; }
        }

        /// <summary>
        /// The lowercase name is separate from the inherited MaxLength property.
        /// </summary>
        public int maxLength
        {
            get { return this.m_maxLength; }
            set { this.m_maxLength = value; }
        }

        /// <summary>
        /// 자동 전진 삽입 여부를 가져오거나 설정합니다.
        /// </summary>
        public bool AutoFrontCursor
        {
            get { return this.m_bAutoFrontCursor; }
            set { this.m_bAutoFrontCursor = value; }
        }


        /// <summary>
        /// 입력형식을 가져오거나 설정합니다.
        /// </summary>
        public SpValidateEnum Validate
        {
            get { return this.m_validateEnum; }
            set { this.m_validateEnum = value; }
        }
    }
}
