/*
 * A masked text editor that adds code-help lookup, common-variable binding notifications and a
 * hover memo popup to its base editor. Double-click or the help key (F2 by default) calls
 * CallCodeHelp, which raises CodeHelp when CodeHelpID is set. When an edit finishes, a set
 * CodeHelpID with a CodeSearch subscriber sends the entered text to that handler, which may cancel
 * the edit. Otherwise base validation runs and, on success, BindDataChange fires if BindText is
 * set. Setting BindText or MemoBindText raises BindTextChange with the old and new text, and the
 * constructor takes its colors from MelraliaDesigns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Fuzzy.Windows.Interface;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	/// <summary>
	/// 입력형편집조 : MaskTextbox
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(System.Windows.Forms.MaskedTextBox))]
	public sealed class SydaZaMaskedEditor : 
		Melralia.Framework.Windows.UI.BaseUIElements.SpMaskedEditorBase, 
		Melralia.Fuzzy.Windows.Interface.IDzControl, 
		Melralia.Fuzzy.Windows.Interface.IDzCodeHelpable, 
		Melralia.Fuzzy.Windows.Interface.IGuideKey
	{
		#region 필드 / 프라퍼티 / 메서드

		/// <summary>
		/// Popup that displays MemoText on hover. It is created in the constructor with this
		/// control as owner, then disposed and nulled in Dispose.
		/// </summary>
		private SydaZaEditCtrlMemo m_editMemo					= null;

		#region Event
		/// <summary>
		/// 코드도움창 호출 이벤트 핸들러.
		/// </summary>
		private Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventHandler				m_codeHelpHandler;
		
		/// <summary>
		/// 코드 도움창 호출 이벤트핸들러
		/// </summary>
		private Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventHandler				m_codeSearchHandler;

		/// <summary>
		/// 공통변수 바인딩 이벤트 핸들러
		/// </summary>
		private Melralia.Fuzzy.Windows.Interface.DzBindDataChangeEventHandler	m_bindDataChangeHandler;

		/// <summary>
		/// 바인딩 문자열 변경 이벤트 핸들러
		/// </summary>
		private Melralia.Fuzzy.Windows.Interface.DzBindTextChangeEventHandler m_bindTextChangeHandler;
		#endregion END Event

		#region 코드도움 표시 변수
		/// <summary>
		/// 코드도움창 호출 이벤트.
		/// </summary>
		public event Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventHandler CodeHelp 
		{
			add{ m_codeHelpHandler += value; }
			remove{ m_codeHelpHandler -= value; }
		}
		
		/// <summary>
		/// 코드도움창 호출 이벤트.
		/// </summary>
		public event Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventHandler CodeSearch 
		{
			add{ m_codeSearchHandler += value; }
			remove{ m_codeSearchHandler -= value; }
		}

		/// <summary>
		/// A null or empty ID turns off both lookups: CallCodeHelp raises nothing, and
		/// OnDzFinishEdit falls back to base validation.
		/// </summary>
		[Category("_Melralia")]
		[DefaultValue("")]
		public string CodeHelpID 
		{
			get
			{
				return this.m_strCodeHelpID;
			}
			set
			{
				this.m_strCodeHelpID = value;
			}
		}
		
		[Category("_Melralia")]
		[DefaultValue("")]
		public string CodeHelpClsID 
		{
			get
			{
				return this.m_strCodeHelpClsID;
			}
			set
			{
				this.m_strCodeHelpClsID = value;
			}
		}
		
		[Category("_Melralia")]
		[DefaultValue("")]
		public string CodeHelpAssemblyPath 
		{
			get
			{
				return this.m_strCodeHelpAssemblyPath;
			}
			set
			{
				this.m_strCodeHelpAssemblyPath = value;
			}
		}

		/// <summary>
		/// Runs the code-help lookup before the base double-click handling.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			CallCodeHelp();
			base.OnDoubleClick (e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// The help key calls this class's OnDoubleClick override, so CallCodeHelp
			// is run from here as well.
			if(e.KeyCode == this.SCKey_HelpWindow)
				this.OnDoubleClick (e);

			base.OnKeyDown (e);
		}

		/// <summary>
		/// Raises CodeHelp with the three code-help properties, this control and the current
		/// UIMode. Nothing happens when CodeHelpID is null or empty or when no handler is attached.
		/// </summary>
		private void CallCodeHelp()
		{
			// The empty-string test runs first, but a null ID still fails the second test, so both
			// null and "" stop here.
			if(this.CodeHelpID != string.Empty && this.CodeHelpID != null)
			{
				if(m_codeHelpHandler != null)
					m_codeHelpHandler(this,new DzCodeHelpEventArgs(CodeHelpID,CodeHelpClsID,CodeHelpAssemblyPath,this,m_UIMode));
			}
		}

		#endregion END 코드도움 표시 변수

		#region 공통변수 바인딩 변수
		/// <summary>
		/// 공통변수 바인딩 이벤트
		/// </summary>
		public event Melralia.Fuzzy.Windows.Interface.DzBindDataChangeEventHandler BindDataChange 
		{
			add{ m_bindDataChangeHandler += value; }
			remove{ m_bindDataChangeHandler -= value; }
		}

		public event Melralia.Fuzzy.Windows.Interface.DzBindTextChangeEventHandler BindTextChange 
		{
			add{ m_bindTextChangeHandler += value; }
			remove{ m_bindTextChangeHandler -= value; }
		}
		
		/// <summary>
		/// 공통변수 바인딩 텍스트
		/// </summary>
		private string m_strBindingText			= string.Empty;

		[Category("_Melralia")]
		[DefaultValue("")]
		public string BindText
		{
			// Handlers are raised before the field changes, so the event carries both the old and
			// the new text. They run on every set, even when the value is unchanged.
			set
			{
				if(m_bindTextChangeHandler != null)
					m_bindTextChangeHandler(this,new DzBindTextChangeEventArgs(this.m_strBindingText,value));

				m_strBindingText = value;
			}
			get
			{
				return m_strBindingText;
			}
		}
		#endregion END 공통변수 바인딩 변수


		/// <summary>
		/// Shows the bound value as its ToString() text. A null argument throws
		/// NullReferenceException, so callers must pass an object.
		/// </summary>
		public void SetBindData(object data)
		{
			this.Text = data.ToString();
		}

		/// <summary>
		/// EDI 유효성 체크 필드
		/// </summary>
		private ValidateionField m_ValidationField = ValidateionField.None;
		/// <summary>
		/// EDI 유효성 체크 필드를 가져오거나 설정합니다.
		/// </summary>
		[DefaultValue(ValidateionField.None), Category("_Melralia")]
		public ValidateionField ValidatingField
		{
			set
			{
				this.m_ValidationField = value;
			}
			get
			{
				return this.m_ValidationField;
			}
		}

		/// <summary>
		/// Passed into every DzCodeHelpEventArgs so code-help handlers can tell which UI mode
		/// raised them.
		/// </summary>
		UIModeEnum m_UIMode = UIModeEnum.UIFRAMEWORK; 
		/// <summary>
		/// Compared with the key code in OnKeyDown; it can be changed through SCKey_HelpWindow.
		/// </summary>
		Keys m_SCKey_HelpWindow = Keys.F2;		// 돋음말 표시 키
		

		#region SydaZaMaskedEditor()

		private object _guideKey = null;
		/// <summary>
		/// 생성자.
		/// </summary>
		public SydaZaMaskedEditor()
		{
			// Creates the memo popup before any hover or leave event can use it. Each color below
			// comes from the shared design table for the DzMaskedEdit control type.
			this.m_editMemo	= new SydaZaEditCtrlMemo( this );

			this.DefaultColor		= MelraliaDesigns.GetControlColor(ControlType.DzMaskedEdit, PropertyType.DefaultColor);
			this.BorderColor		= MelraliaDesigns.GetControlColor(ControlType.DzMaskedEdit, PropertyType.BorderColor);
			this.DisableColor		= MelraliaDesigns.GetControlColor(ControlType.DzMaskedEdit, PropertyType.DisableColor);
			this.FocusColor			= MelraliaDesigns.GetControlColor(ControlType.DzMaskedEdit, PropertyType.FocusColor);
			this.ReadOnlyColor		= MelraliaDesigns.GetControlColor(ControlType.DzMaskedEdit, PropertyType.ReadOnlyColor);
			this.AlertColor			= MelraliaDesigns.GetControlColor(ControlType.DzMaskedEdit, PropertyType.AlertColor);
			this.FocusBackColorReadOnly	= MelraliaDesigns.GetControlColor(ControlType.DzMaskedEdit, PropertyType.FocusReadOnlyColor);
		}
		#endregion

		#region override OnDzFinishEdit

		/// <summary>
		/// 수정 완료시 발생하는 이벤트
		/// </summary>
		/// <param name="e">에디트 정보</param>
		/// <returns></returns>
		protected override bool OnDzFinishEdit(Melralia.Framework.Windows.Interfaces.DzEditEventArgs e)
		{
			bool boolResult = true;
            // The search path is taken only when a code-help ID is set and CodeSearch has a
            // subscriber. It replaces both the base validation and the BindDataChange
            // notification.
            if (this.CodeHelpID != string.Empty && this.CodeHelpID != null && this.m_codeSearchHandler != null)
			{
				DzCodeHelpEventArgs ea = new DzCodeHelpEventArgs(CodeHelpID,CodeHelpClsID,CodeHelpAssemblyPath,this,m_UIMode);

				// Copies the edit's cancel flag and entered value so the handler can read them and
				// cancel. NewValue must be non-null here, because ToString is called on it.
				ea.Cancel		= e.Cancel;
				ea.SearchData	= e.NewValue.ToString();

				m_codeSearchHandler(this,ea);

				// A handler that sets Cancel makes the edit fail. Otherwise boolResult is still
				// true: with an ID set and a handler that leaves Cancel false, the method returns
				// true without ever calling the base.
				if(ea.Cancel)
					return false;
			}
			else
			{
				boolResult = base.OnDzFinishEdit(e);
			
				if(boolResult == true)
				{
					// Raised only when base validation passed and BindText is non-empty, and it
					// carries the new value.
					if(this.m_bindDataChangeHandler != null && this.BindText != null && this.BindText.Length>0)
						m_bindDataChangeHandler(this,new DzBindDataChangeEventArgs(e.NewValue));
				}
			}

			return boolResult;
		}

		#endregion
		#endregion END 필드 / 프라퍼티 / 메서드

		#region 필드 / 프라퍼티 / 메서드(IDzControl 구현)

		#region void SetReadOnly( bool 읽기전용여부 )

		/// <summary>
		/// 읽기전용여부를 지정합니다.
		/// </summary>
		/// <param name="bReadOnly">
		/// true:읽기전용.
		/// false:읽기전용아님
		/// </param>
		public void SetReadOnly(bool bReadOnly)
		{
			base.ReadOnly = bReadOnly;
		}

		#endregion void SetReadOnly( bool 읽기전용여부 )

		#region void Clear()

		/// <summary>
		/// 정보를 삭제합니다.
		/// </summary>
		public void Clear()
		{
			this.Text	 = "";
		}

		#endregion void Clear()

		#endregion 필드 / 프라퍼티 / 메서드(IDzControl 구현)
		
		#region 필드 / 프라퍼티 / 메서드(메모 처리)

		#region void OnMouseHover( e EventArgs )

		/// <summary>
		/// 아소시에이트 메모 표시 처리.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseHover (EventArgs e)
		{
			// No memo is shown when MemoText is empty, memo display is off, or the control hosts
			// child controls. In those cases the base hover handling is skipped as well.
			if ( base.MemoText == string.Empty
				|| base.IsMemoCol == false
				|| this.Controls.Count > 0 ) return;

			Rectangle rect;

			rect = ClientRectangle;
			// The popup is placed in screen coordinates, so the client rectangle is converted
			// first.
			rect = this.RectangleToScreen( rect );

			this.m_editMemo.NoteText = base.MemoText;
			this.m_editMemo.ShowNote( rect );

			base.OnMouseHover (e);
		}

		#endregion void OnMouseHover( e EventArgs )

		#region void OnMouseLeave( e EventArgs )

		/// <summary>
		/// 메모 숨기기 처리.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave (EventArgs e)
		{
			// Hides the note on every leave, whether or not one was shown.
			this.m_editMemo.HideNote();

			base.OnMouseLeave (e);
		}

		#endregion void OnMouseLeave( e EventArgs )

		#region void Dispose( bool disposing )

		/// <summary>
		/// 자원을 해제합니다.
		/// </summary>
		/// <param name="disposing">true:완전해제. false:봉인.</param>
		protected override void Dispose(bool disposing)
		{
			// The memo is released whatever the disposing flag, and before the base disposal.
			if ( this.m_editMemo != null )
			{
				this.m_editMemo.Dispose();
				this.m_editMemo = null;
			}

			base.Dispose (disposing);
		}

		#endregion void Dispose( bool disposing )

		#region string MemoBindText
		/// <summary>
		/// 공통변수 바인딩 텍스트
		/// </summary>
		[Category("_Melralia")]
		[DefaultValue("")]
		public override string MemoBindText
		{
			set
			{
				// The memo object is the sender here, while BindText uses this control, so one
				// handler can tell the two bindings apart. The old value is read from the base
				// before it is replaced.
				if(m_bindTextChangeHandler != null)
					m_bindTextChangeHandler(this.m_editMemo,new DzBindTextChangeEventArgs(base.MemoBindText,value));

				base.MemoBindText = value;
			}
			get
			{
				return base.MemoBindText;
			}
		}
		#endregion

		#endregion 필드 / 프라퍼티 / 메서드(메모 처리)

		#region 세무통합 구성용 추가 기능 구현

		#region UIMode
		/// <summary>
		/// 인풋먹스 사용 모드
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("세무통합용이면 UIFRAMEWORK, 아이플러스 전용이면 IPLUS 입니다")]
		[DefaultValue(UIModeEnum.UIFRAMEWORK)]
		public UIModeEnum UIMode
		{
			set
			{
				this.m_UIMode = value;
			}
			get
			{
				return this.m_UIMode;
			}
		}
		#endregion

		#region SCKey_HelpWindow
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("기본 키값은 F2 입니다.")]
		[DefaultValue(Keys.F2)]
		public Keys SCKey_HelpWindow	// 돋음말 표시 키
		{
			set
			{
				this.m_SCKey_HelpWindow = value;
			}
			get
			{
				return this.m_SCKey_HelpWindow;
			}
		}
		#endregion

		#region GuideKey
		[Category("_Melralia")]
		[Description("GuideKey를 설정 합니다.")]
		public object GuideKey
		{
			get
			{
				return _guideKey;
			}
			set
			{
				_guideKey = value;
			}
		}
		#endregion

		#region FontBrush
		/// <summary>
		/// Overrides only to pass reads and writes straight through to the base property.
		/// </summary>
		public override Color FontBrush
		{
			get
			{
				return base.FontBrush;
			}
			set
			{
				base.FontBrush = value;
			}
		}
		#endregion

		#endregion 세무통합 구성용 추가 기능 구현
	}
}
