/*
 * Text editor control that links text entry to code-help lookups and data binding.
 * Double-clicking, or pressing the help key (F2 by default), raises CodeHelp, but only when
 * CodeHelpID is set. When an edit finishes, OnDzFinishEdit first rejects non-numeric results of
 * all-digit typing. It then hands the value to CodeSearch, whose handler can cancel it, or it
 * falls back to base handling and raises BindDataChange. On mouse hover a memo note shows the
 * MemoText in screen coordinates, and the note hides when the mouse leaves.
 */
namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;

	using Melralia.Framework.Windows.UI.BaseUIElements;
	using Melralia.Framework.Windows.Interfaces;
	using Melralia.Fuzzy.Windows.Interface;

	/// <summary>
	/// Besides the base editor's behaviour, adds the code-help, binding, memo and guide-key members
	/// below.
	/// </summary>
	[ToolboxBitmap( typeof(TextBox)), ToolboxItem( true )]
	public sealed class SydaZaTextEditor : Melralia.Framework.Windows.UI.BaseUIElements.SpTextEditorBase, IDzControl, IDzCodeHelpable, IGuideKey
	{
		/// <summary>
		/// Created in the constructor, used by hover and leave to show and hide the note, and
		/// disposed in Dispose.
		/// </summary>
		SydaZaEditCtrlMemo	m_editMemo = null;

		/// <summary>
		/// Raised by CallCodeHelp, from a double-click or the help key.
		/// </summary>
		public event DzCodeHelpEventHandler	CodeHelp;
		/// <summary>
		/// Raised from OnDzFinishEdit. The handler sees the typed value in SearchData and can set
		/// Cancel to reject the edit.
		/// </summary>
		public event DzCodeHelpEventHandler	CodeSearch;

		#region property

		[Category( "_Melralia" ), DefaultValue("")]
		public string CodeHelpID
		{
			get { return this.m_strCodeHelpID; }
			set { this.m_strCodeHelpID = value; }
		}

		[Category( "_Melralia" ), DefaultValue("")]
		public string CodeHelpClsID
		{
			get { return this.m_strCodeHelpClsID; }
			set { this.m_strCodeHelpClsID = value; }
		}

		[Category( "_Melralia" ), DefaultValue("")]
		public string CodeHelpAssemblyPath
		{
			get { return this.m_strCodeHelpAssemblyPath; }
			set { this.m_strCodeHelpAssemblyPath = value; }
		}

		#endregion property

		// ctor
		public SydaZaTextEditor()
			: base()
		{
			m_editMemo = new SydaZaEditCtrlMemo( this );
		}

		#region protected override void OnDoubleClick(EventArgs e)
		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			CallCodeHelp();
		}
		#endregion protected override void OnDoubleClick(EventArgs e)

		#region protected override void OnKeyDown(KeyEventArgs e)
		protected override void OnKeyDown ( KeyEventArgs e )
		{
			base.OnKeyDown( e );
			// Only KeyCode is compared, so modifiers are ignored; Shift+F2 also opens help while
			// the key is F2.
			if ( e.KeyCode == this.m_SCKey_HelpWindow ) // i.Plus Code Help Key
			{
				CallCodeHelp();
			}
		}
		#endregion protected override void OnKeyDown(KeyEventArgs e)

		#region private void CallCodeHelp()
		private void CallCodeHelp()
		{
			// With no CodeHelpID, nothing is raised, even when CodeHelp has subscribers.
			if ( this.CodeHelpID != string.Empty && this.CodeHelpID != null )
			{
				if ( null != ( object ) this.CodeHelp )
					this.CodeHelp( this, new DzCodeHelpEventArgs( this.CodeHelpID, this.CodeHelpClsID, this.CodeHelpAssemblyPath, this, this.m_UIMode ) );
			}			
		}
		#endregion private void CallCodeHelp()
		
		#region BindTextChange Event
		public event	DzBindDataChangeEventHandler		BindDataChange;
		public event	DzBindTextChangeEventHandler		BindTextChange;
		
		private string	m_strBindingText = string.Empty;
		[ Category( "_Melralia" ), DefaultValue( "" ) ] 
		public string		BindText
		{
			get	{ return this.m_strBindingText;	}
			set	
			{
				// The event is raised before the new value is stored and carries both old and new
				// text. It fires even when the value does not change.
				if ( this.BindTextChange != null )
					this.BindTextChange( this, new DzBindTextChangeEventArgs( this.m_strBindingText, value ) );
				
				this.m_strBindingText = value;
			}
		}
		#endregion BindTextChange Event

		#region UIMode
		private UIModeEnum m_UIMode = UIModeEnum.UIFRAMEWORK;

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Description("세무통합용이면 UIFRAMEWORK, 아이플러스 전용이면 IPLUS 입니다.")]
		[DefaultValue( UIModeEnum.UIFRAMEWORK )]
		public UIModeEnum UIMode
		{
			get	{ return this.m_UIMode;		}
			set	{ this.m_UIMode = value;	}
		}
		#endregion UIMode

		#region SCKey_HelpWindow
		private Keys m_SCKey_HelpWindow = Keys.F2;

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Description("기본 키값은 F2 입니다.")]
		[DefaultValue( Keys.F2 )]
		public Keys		SCKey_HelpWindow
		{
			get	{ return this.m_SCKey_HelpWindow;	}
			set	{ this.m_SCKey_HelpWindow = value; }
		}
		#endregion SCCodeHelpWindow

		#region interface member
		#region void SetBindData( object data )
		public void SetBindData(object data)
		{
			// A null data throws NullReferenceException from ToString.
			this.Text = data.ToString();
		}
		#endregion void SetBindData( object data )

		#region validation field
		private	ValidateionField m_ValidationField = ValidateionField.NONE;

		[Category( "_Melralia" )]
		[DefaultValue( ValidateionField.NONE )]
		public ValidateionField ValidatingField
		{
			get { return m_ValidationField; }
			set { m_ValidationField = value; }
		}
		#endregion

		#endregion interface member

		#region protected override bool OnDzFinishEdit(DzEditEventArgs e)
		/// <summary>
		/// Returns false to reject the edit. When every typed character is a digit, backspace or
		/// comma, the final value must hold only digits, backspace or commas, so "1,234" typed is
		/// accepted.
		/// </summary>
		protected override bool OnDzFinishEdit(DzEditEventArgs e)
		{
			// 입력되는 값이 숫자로만 입력되는지 확인한다.
			bool	ret = true;

			if ( this.InputChars != null && this.InputChars.Length > 0 )
			{
				bool	isOnlyNumber = true;
				// Commas are ignored in the typed characters and in the final value checked below.
				string	temp = this.InputChars.Replace( ",", string.Empty );

				// For typed "12a", the 'a' stops the loop, so the final value is not checked at
				// all.
				foreach ( char ch in temp )
				{
					if ( !IsNumberKeyChar(ch) )
					{
						isOnlyNumber = false;
						break;
					}
				}

				if ( isOnlyNumber )		// 숫자만 있다면
				{
					// Typed "1,2" with a final value of "1.2" fails on '.'. The method then
					// returns false before CodeSearch or the base handling runs. A null NewValue
					// throws here.
					string	finalVals = e.NewValue.ToString().Replace( ",", string.Empty );
					foreach ( char ch in finalVals )
					{
						if ( !IsNumberKeyChar(ch) )
							return false;
					}
				}
			}

			// 코드도움창을 확인합니다.
			if ( this.CodeHelpID != string.Empty && this.CodeHelpID != null && this.CodeSearch != null )
			{
				DzCodeHelpEventArgs	args = new DzCodeHelpEventArgs( this.CodeHelpID, this.CodeHelpClsID, this.CodeHelpAssemblyPath, this, this.m_UIMode );

				// The existing cancel state carries over, so an edit that is already cancelled
				// stays rejected unless the handler clears it.
				args.Cancel = e.Cancel;
				args.SearchData = e.NewValue.ToString();
				this.CodeSearch( this, args );

				// In this branch the base handling is skipped and BindDataChange is not raised. An
				// uncancelled search returns true.
				if ( args.Cancel )	// WorkCancel
					return false;
			}
				// 코드도움창이 아닌 입력창 이벤트.
			else
			{
				// 1. 스프레드의 이벤트를 받습니다.
				ret = base.OnDzFinishEdit(e);

				// 2. 입력 허용시
				if ( ret )
				{
					// 3. 바인딩되는 객체에 대한 정보를 줍니다.
					if ( this.BindDataChange != null && this.BindText != null && this.BindText.Length > 0 )
					{
						// Raised only after the base accepts the edit and only when BindText is
						// non-empty.
						this.BindDataChange( this, new DzBindDataChangeEventArgs( e.NewValue ) );
					}
				}
			}
			return ret;
		}

		private bool IsNumberKeyChar( char	ch )
		{
			switch ( ch )
			{
				case '0' : case '1' : case '2' : case '3' : case '4' : 
				case '5' : case '6' : case '7' : case '8' : case '9' :
					return true;
				// Keys.Back is 8, the backspace character code, so a typed backspace counts as
				// numeric input.
				case (char)System.Windows.Forms.Keys.Back :
					return true;
			}
			return false;
		}
		#endregion protected override bool OnDzFinishEdit(DzEditEventArgs e)

		#region Method
		public void Clear()
		{
			this.Text = "";
		}
		public void SetReadOnly( bool bReadOnly )
		{
			this.ReadOnly	=	bReadOnly;
		}

		public void RaiseFinishEdit(DzEditEventArgs e)
		{
			// This class's edit handling runs here, with the digit check, CodeSearch and
			// BindDataChange; focus moves on only if it accepts the edit.
			if (this.OnDzFinishEdit(e))
			{
				OnDzMoveFocus(new DzMoveFocusEventArgs());
			}
		}
		#endregion Method

		#region override string Text 속성
		public override string Text
		{	// 텍스트 컨트롤 상에 표시되는 문자열
			get
			{
				// Only CRLF pairs are removed, so "ab\r\ncd" reads as "abcd", while a lone '\r' or
				// '\n' stays. The setter strips them the same way and throws on null.
				return base.Text.Replace("\r\n","");
			}
			set
			{
				base.Text = value.Replace("\r\n","");
			}
		}
		#endregion override string Text 속성

		#region override void OnTextChanged(EventArgs e)
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
		}
		#endregion override void OnTextChanged(EventArgs e)

		// 마우스가 컨트롤의 영역내에 머물러있을때 컨트롤의 클라이언트 영역의 호버 이벤트가 발생했을때 일어난다
		#region void OnMouseHover(EventArgs e)
		protected override void OnMouseHover(EventArgs e)
		{
			// These early returns also skip base.OnMouseHover, so MouseHover subscribers get no
			// event in these cases.
			if( this.MemoText == string.Empty || !this.IsMemoCol ) return;
			if( this.Controls.Count > 0 ) return;

			// 즉, 컨트롤 자신만큼의 영역을 말하는데 이때의 left, top은, 어떤 자식 윈도우에 대한 것이다.
			Rectangle r = this.ClientRectangle;
            
			// ShowNote receives the control's area converted to screen coordinates.
			r = this.RectangleToScreen(r);
			m_editMemo.NoteText = this.MemoText;
			m_editMemo.ShowNote( r );

			base.OnMouseHover( e );
		}
		#endregion void OnMouseHover(EventArgs e)

		#region void OnMouseLeave(EventArgs e)
		protected override void OnMouseLeave(EventArgs e)
		{
			// Called on every leave, whether or not a note is showing.
			m_editMemo.HideNote( );
			base.OnMouseLeave(e);
		}
		#endregion void OnMouseLeave(EventArgs e)

		#region Dispose(bool disposing)
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Clearing the events drops the references to subscriber objects before the memo
				// is disposed.
				if( null != ( object ) this.BindDataChange )
				{
					this.BindDataChange = null;
				}

				if( null != ( object ) this.BindTextChange )
				{
					this.BindTextChange = null;
				}
				if( null != ( object ) this.CodeHelp )
				{
					this.CodeHelp = null;
				}
				if( null != ( object ) this.CodeSearch )
				{
					this.CodeSearch = null;
				}

				if ( null != m_editMemo )
				{
					m_editMemo.Dispose( );
					m_editMemo = null;
				}
			}
			base.Dispose(disposing);
		}
		#endregion Dispose(bool disposing)

		#region override string MemoBindText
		[Category("_Melralia")    , DefaultValue("")]
		public override string MemoBindText
		{
			get	{ return base.MemoBindText;	}
			set	
			{
				// The sender is the memo helper, not this control, which tells memo text changes
				// apart from BindText changes. The old value is read before the base property is
				// updated.
				if ( this.BindTextChange != null )
					this.BindTextChange( this.m_editMemo , new DzBindTextChangeEventArgs( base.MemoBindText , value) );
				
				base.MemoBindText = value;
			}
		}
		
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
		
		//--------------------------------------------
		// GuideKey
		private object _guideKey = null;
		[Category("_Melralia"), Description("GuideKey를 설정 합니다.")]
		public object GuideKey
		{
			get	{ return this._guideKey; }
			set	{ this._guideKey =  value; }
		}
	}
}
