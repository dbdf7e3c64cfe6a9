/*
 * A multi-line text editor that takes its colours from the MultiLineText theme entries and checks
 * each finished edit. If InputChars holds only digits (commas ignored), the new value must also be
 * digits. The edit then goes either to CodeSearch handlers, when CodeHelpID is set, or to the base
 * finish-edit followed by BindDataChange. Double-click or the help key (F2 by default) raises
 * CodeHelp with the same ID, class ID, path and UIMode. A memo helper shows MemoText as a note on
 * hover and hides it on leave. BindText and MemoBindText raise BindTextChange with the old and new
 * value before storing.
 */
using System; 
using System.ComponentModel; 
using System.Drawing; 
using System.Windows.Forms; 
using System.Data.Common; 

using Melralia.Fuzzy.Windows.Interface; 
using Melralia.Fuzzy.Windows.Drawing; 
using Melralia.Fuzzy.Windows.Resources.Controls; 
using Melralia.Framework.Windows.UI.BaseUIElements;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	/// <summary>
	/// 복수행 입력 연산 컨트롤 입니다.
	/// </summary>
	[ToolboxItem(false)] 
	[ToolboxBitmapAttribute(typeof(TextBox))]
	public class SydaZaRichTextEditor : Melralia.Framework.Windows.UI.BaseUIElements.SpRichTextEditorBase, IDzControl, IDzCodeHelpable, IGuideKey
	{
		//형식 코드 도움
		public event DzCodeHelpEventHandler CodeHelp;
		public event DzCodeHelpEventHandler CodeSearch;
		public event DzBindDataChangeEventHandler BindDataChange;
        public event DzBindTextChangeEventHandler BindTextChange;

		public SydaZaRichTextEditor()
		{
			// Created before anything else because the mouse hover and leave handlers use
			// m_editMemo without a null check.
			m_editMemo = new SydaZaEditCtrlMemo(this);

			DefaultColor		= MelraliaDesigns.GetControlColor(ControlType.MultiLineText, PropertyType.DefaultColor);
			BorderColor			= MelraliaDesigns.GetControlColor(ControlType.MultiLineText, PropertyType.BorderLineColor);
			DisableColor		= MelraliaDesigns.GetControlColor(ControlType.MultiLineText, PropertyType.DisabledColor);
			FocusColor			= MelraliaDesigns.GetControlColor(ControlType.MultiLineText, PropertyType.FocusingColor);
			ReadOnlyColor		= MelraliaDesigns.GetControlColor(ControlType.MultiLineText, PropertyType.ReadOnlyColor);
			AlertColor			= MelraliaDesigns.GetControlColor(ControlType.MultiLineText, PropertyType.ErrorColor);
			FocusBackColorReadOnly = MelraliaDesigns.GetControlColor(ControlType.MultiLineText, PropertyType.FocusingColorReadOnly);
		}
		protected override void Dispose( bool disposing )
		{
			// Nulling the field makes a second Dispose call skip this block.
			if (m_editMemo != null)
			{
				m_editMemo.Dispose();
				m_editMemo = null;
			}
			base.Dispose( disposing );
		}

		protected override bool OnDzFinishEdit(Melralia.Framework.Windows.Interfaces.DzEditEventArgs e)
		{
            // Stays true unless code search cancels the edit or the base finish-edit rejects it.
            bool bResult = true;
            
            if (!string.IsNullOrEmpty(this.InputChars))     // 입력 허용 문자가 숫자뿐이면 숫자가 아닌 값은 받지 않는다.
            {
                bool bIsNumeric = true;
                // Commas are dropped first, so an InputChars of "0123456789," still counts as
                // digits-only and turns the rule on. Backspace also passes IsNumberKeyChar.
                string inputChars = this.InputChars.Replace(",", string.Empty);

                foreach (char checkChar in inputChars)
                {
                    if (!IsNumberKeyChar(checkChar))
                    {
                        bIsNumeric = false;
                        break;
                    }
                }

                if (bIsNumeric)
                {
                    // Returning false here rejects the edit before any code search or
                    // BindDataChange is raised. Commas in the new value are ignored too, so
                    // "1,000" is accepted.
                    foreach (char char1 in e.NewValue.ToString().Replace(",", string.Empty))
                    {
                        // Backspace passes here too, so only ASCII digits and '\b' survive. "12a"
                        // fails at 'a', and "-5" fails at '-'.
                        if (!IsNumberKeyChar(char1))
                            return false;
                    }
                }
            }

			// When code search applies, it replaces the base finish-edit: base.OnDzFinishEdit and
			// BindDataChange do not run. The result is false only if a handler leaves Cancel set.
			if (this.CodeHelpID != string.Empty && this.CodeHelpID != null && CodeSearch != null)
			{
				DzCodeHelpEventArgs e1 = new DzCodeHelpEventArgs(this.CodeHelpID, this.CodeHelpClsID, this.CodeHelpAssemblyPath, this, this.m_UIMode);
                // Starting from e.Cancel means an edit that is already cancelled stays rejected
                // unless a handler clears Cancel.
                e1.Cancel = e.Cancel;
				e1.SearchData = e.NewValue.ToString();

				CodeSearch.Invoke(this, e1);
				
				if (e1.Cancel) bResult = false;
			}
			else
			{

				// BindDataChange follows only a successful base finish-edit, a non-empty BindText
				// and an attached handler.
				bResult = base.OnDzFinishEdit (e);
				if (bResult)
				{
					// 기존 코드 도움과의 호환을 위해 base class에서 제공하는 이벤트를 사용합니다.
                    if (BindDataChange != null && this.BindText != null && this.BindText.Length > 0)
                        BindDataChange(this, new DzBindDataChangeEventArgs(e.NewValue));
				}
			}

			return bResult;
		}
		
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
		}
		protected override void OnMouseHover(EventArgs e)
		{
			//툴팁으로 뿌려줄 텍스트가 없으면 표시하지 않는다.
			if( MemoText == string.Empty || IsMemoCol == false )
				return;

			// No note is shown while the control hosts child controls.
			if( this.Controls.Count > 0 )
				return;
			
			Rectangle rect = this.ClientRectangle;
			// ShowNote takes screen coordinates, so the client rectangle is converted first.
			rect = this.RectangleToScreen( rect );
			
			// 메모 텍스트를 컨트롤의 주석으로 뿌려준다.
			m_editMemo.NoteText = MemoText;
			m_editMemo.ShowNote( rect );
			// Both early returns above also skip base.OnMouseHover.
			base.OnMouseHover (e);
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			// Hidden on every leave, whether or not a note was shown.
			m_editMemo.HideNote();
			base.OnMouseLeave (e);
		}
		public void Clear()
		{
			this.Text = "";
		}
		public void SetReadOnly(bool bReadOnly)
		{
			this.ReadOnly = bReadOnly;
		}
		/// <summary>
		/// Calls this class's finish-edit, so the digit rule, code search and BindDataChange
		/// in this class run.
		/// </summary>
		public void RaiseFinishEdit(Melralia.Framework.Windows.Interfaces.DzEditEventArgs e)
		{
			//값이 변경되었으면 다음 컨트롤로 이동
			if (this.OnDzFinishEdit(e))
				base.OnDzMoveFocus( new Melralia.Framework.Windows.Interfaces.DzMoveFocusEventArgs());
		}

        /// <summary>
        /// Accepts only '0' to '9' and backspace, so no signs, decimal points or other digit forms
        /// pass.
        /// </summary>
        private bool IsNumberKeyChar(char ch)
        {
            switch (ch)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    return true;

                default:
                    if (ch == '\b') // 백 스페이스 키는 허용한다.
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

		/// <summary>
		/// Only forwards to base.Text; setting it does not run the finish-edit checks.
		/// </summary>
		override public string Text
		{
			get 
			{ 
				return base.Text; 
			}
			set
			{
				base.Text = value;
			}
		}

        [DefaultValue("")]
        [Category("_Melralia")]
        public override string MemoBindText
        {
            get
            {
                return base.MemoBindText;
            }
            set
            {
                // The sender is the memo helper, not this control. Handlers can use it to tell a
                // memo binding change from a BindText change. The old value is read before the
                // base property is assigned.
                if (BindTextChange != null) BindTextChange(this.m_editMemo, new DzBindTextChangeEventArgs(base.MemoBindText, value));
                base.MemoBindText = value;
            }
        }

		[Category("_Melralia")]
		[DefaultValue("")]
		public string CodeHelpID
		{
			get { return this.m_strCodeHelpID; }
			set { this.m_strCodeHelpID = value; }
		}

		[DefaultValue("")]
		[Category("_Melralia")]
		public string CodeHelpClsID
		{
			get { return this.m_strCodeHelpClsID; }
			set { this.m_strCodeHelpClsID = value; }
		}

		[Category("_Melralia")]
		[DefaultValue("")]
		public string CodeHelpAssemblyPath
		{
			get { return this.m_strCodeHelpAssemblyPath; }
			set { this.m_strCodeHelpAssemblyPath = value; }
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			this.CallCodeHelp();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			// KeyCode ignores modifiers, so Shift+F2 or Ctrl+F2 also opens help when the key is
			// F2. The check runs after the base handler.
			if (e.KeyCode == this.m_SCKey_HelpWindow)
				this.CallCodeHelp();
		}

		private void CallCodeHelp()
		{
			// With no CodeHelpID, double-click and the help key do nothing.
			if (this.CodeHelpID != string.Empty && this.CodeHelpID != null)
			{
				if (this.CodeHelp != null) this.CodeHelp(this, new DzCodeHelpEventArgs(this.CodeHelpID, this.CodeHelpClsID, this.CodeHelpAssemblyPath, this, this.m_UIMode));
			}
		}

		/// <summary>
		/// 데이터 원본의 테이블과 필드 정보를 가지고 있는 프로퍼티 값을 문자열로 변환 
		/// </summary>
		[Category("_Melralia")]
		[DefaultValue("")]
		public string BindText
		{
			get { return m_strBindingText; }
			set
			{
                // Raised before the store, so the event carries the current value as the old
                // value.
                if (BindTextChange != null) BindTextChange(this, new DzBindTextChangeEventArgs(m_strBindingText, value));
				m_strBindingText = value;
			}
		}

		[Description("세무통합용이면 UIFRAMEWORK, 아이플러스 전용이면 IPLUS 입니다.")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(UIModeEnum.UIFRAMEWORK)]
		public UIModeEnum UIMode
		{
			get { return m_UIMode; }
			set { m_UIMode = value; }
		}

		[DefaultValue(System.Windows.Forms.Keys.F2)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("기본 키값은 F2 입니다.")]
		public Keys SCKey_HelpWindow
		{
			get	{ return m_SCKey_HelpWindow; }
			set	{ m_SCKey_HelpWindow = value; }
		}

		/// <summary>
		/// Sets Text directly, so no digit check, code search or BindDataChange runs.
		/// </summary>
		public void SetBindData(object data)
		{
			this.Text = data.ToString();
		}

		[DefaultValue(Melralia.Fuzzy.Windows.Interface.ValidateionField.None)]
		[Category("_Melralia")]
		public Melralia.Fuzzy.Windows.Interface.ValidateionField ValidatingField
		{
			get
			{
				return this.m_ValidationField;
			}
			set { this.m_ValidationField = value; }
		}

		private SydaZaEditCtrlMemo	m_editMemo = null; 
		private string				m_strBindingText = string.Empty;
		private ValidateionField	m_ValidationField = ValidateionField.None;
		/// <summary>
		/// Passed into every DzCodeHelpEventArgs this control creates, for both CodeHelp and
		/// CodeSearch.
		/// </summary>
		private UIModeEnum			m_UIMode = UIModeEnum.UIFRAMEWORK;
		/// <summary>
		/// Matches the DefaultValue attribute on SCKey_HelpWindow.
		/// </summary>
		private Keys				m_SCKey_HelpWindow = Keys.F2;

		/// <summary>
		/// Only stored and returned here; nothing in this class reads it.
		/// </summary>
		private object _guideKey = null;
		/// <summary>
		/// GuideKey를 설정 합니다.
		/// </summary>
		[Category("_Melralia"), Description("GuideKey를 설정 합니다.")]
		public object GuideKey
		{
			get { return _guideKey; }
			set { _guideKey = value; }
		}
	}
}
