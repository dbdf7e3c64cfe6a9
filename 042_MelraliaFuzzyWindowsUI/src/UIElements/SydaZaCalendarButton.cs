/*
 * A 16x16 Windows Forms arrow button that follows the mouse and hands all drawing to a separate
 * renderer object picked by its style. Setting NowButtonStyle swaps the renderer between the
 * angle-bracket and double-angle-bracket implementations. The mouse overrides change a private
 * state property that repaints on every set. OnPaint then passes style, state and arrow direction
 * to the renderer as zero-based indexes. Releasing the left button raises the custom Click event.
 * The other binding, code-help, key and error members only store values or handler delegates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.ComponentModel;

using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Framework.Windows.UI.BaseUIElements;
using Melralia.Framework.Windows.Interfaces;


namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    #region 클래스 SydaZaCalendarButton
    /// <summary>
    /// ToolboxItem(false) keeps this control out of the designer toolbox, so it is placed from code
    /// or by other controls.
    /// </summary>
    [ToolboxItem(false)]
    public sealed class SydaZaCalendarButton : SpButtonBase, IDzControl, IDzCodeHelpable, IText, IKeyboardBase, IControlBase, IMouseBase
	{
		#region 상수정의
		/// <summary>
		/// Values start at 1, and OnPaint subtracts 1 to get the renderer index, so AngleBracket is
		/// drawn as index 0 and DoubleAngleBracket as index 1.
		/// </summary>
		public enum ButtonStyle
		{
			AngleBracket = 1, //꺽쇠스타일
			DoubleAngleBracket = 2, //두겹꺽쇠스타일
		};	

		/// <summary>
		/// OnPaint passes these as zero-based indexes, so MouseDown = 3 reaches the renderer as 2.
		/// </summary>
		public enum ButtonState
		{
			Normal = 1, //기본
			MouseOver = 2, //마우스롤오버
			MouseDown = 3, //마우스클릭
			Disable = 4, //비활성
		};	

		public enum ArrowDirection
		{
			Left = 1, //왼쪽
			Right = 2, //오른쪽
		};	
		#endregion

		#region 속성부
		#region 객체
		/// <summary>
		/// The renderer that does all painting; it must always match m_ButtonStyle, which the
		/// constructor and the NowButtonStyle setter keep in step.
		/// </summary>
		private IDzCalendarButton m_IDzCalendarButton;
		#endregion

		#region 이벤트 핸들러
		private DzBindDataChangeEventHandler BindDataChangeEvent;
		private DzBindTextChangeEventHandler BindTextChangeEvent;
		private DzCodeHelpEventHandler  CodeHelpEvent;
		private DzCodeHelpEventHandler  CodeSearchEvent;
		private DzKeyEventHandler		DzKeyDownEvent;
		private DzKeyPressEventHandler	DzKeyPressEvent;
		private DzKeyEventHandler		DzKeyUpEvent;
		private DzErrorEventHandler		DzErrorEvent;
		private DzMouseEventHandler		DzMouseClickEvent;
		private DzMouseEventHandler		DzMouseDoubleClickEvent;
		#endregion    

		#region 바인딩관련
		string m_strBindingText = string.Empty;
		private ValidateionField m_ValidationField = ValidateionField.None;
		#endregion

		#region 상태정보
		private ButtonStyle m_ButtonStyle;
		private ButtonState m_ButtonState;
		private ArrowDirection m_ArrowDirection;
        /// <summary>
        /// Read by CanFocusing and GetFocusControl; it is separate from the Selectable style that
        /// the constructor turns off.
        /// </summary>
        private bool _Focusable = false;
		#endregion

		#region 코드도움 관련
		string m_strCodeHelpID = string.Empty;
		string m_strCodeHelpClsID = string.Empty;
		string m_strCodeHelpAssemblyPath = string.Empty;
		#endregion

		#region 내부 인터페이스 변
		/// <summary>
		/// Shared by the DefaultSize override and the design-mode layout snap, so both use 16x16.
		/// </summary>
		private Size m_DefaultSize;
		#endregion

		#region TextKey Property 생성
		private string _textKey = string.Empty;
		#endregion
		#endregion        

		#region 컨스트럭터
		public SydaZaCalendarButton() 
		{
			// The renderer is assigned before any paint can happen, because OnPaint calls it
			// without a null check.
			this.m_IDzCalendarButton = AngleBracketButton.CreateInstance;
			this.m_ButtonStyle = ButtonStyle.AngleBracket;
			this.m_ButtonState = ButtonState.Normal;
			this.m_ArrowDirection = ArrowDirection.Left;

            // Base constructors run before this body, so anything they read from DefaultSize sees
            // an empty size; setting Width and Height here applies the 16x16 size directly.
            this.m_DefaultSize = new Size(16, 16);
            this.Width = 16;
            this.Height = 16;

			//포커스
			this.SetStyle(ControlStyles.Selectable, false);


			//디자인 펭 설정
			SetStyle(ControlStyles.UserPaint, true);
			// Double buffering with all painting done in WM_PAINT prevents flicker, since every
			// mouse state change invalidates and redraws the whole control.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }       
		#endregion

		#region 오버라이드 함수
		
		protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
		{
			// In the designer, every layout pass forces the size back to 16x16, so resizing in
			// design view does not stick.
			if(this.DesignMode) 
				this.Size = m_DefaultSize;			

			base.OnLayout (levent);
		}
		
		protected override void OnHandleCreated(EventArgs  e)
		{
			base.OnHandleCreated (e);
            // Once the window handle exists the size is forced to 16x16 again, overriding any size
            // set before the handle was created.
            this.Width = 16;
            this.Height = 16;
        }
		
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// For example, DoubleAngleBracket, MouseOver and Right arrive as indexes 1, 1, 1; the
			// drawing area is DisplayRectangle, not the clip rectangle.
			this.m_IDzCalendarButton.DrawButton(e.Graphics, this.DisplayRectangle, (int)this.m_ButtonStyle - 1, (int)this.m_ButtonState - 1, (int)this.m_ArrowDirection - 1 );
		}


		#region 마우스이벤트
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			// Going through NowButtonState rather than the field triggers Invalidate, so the
			// pressed look is drawn at once.
			this.NowButtonState = ButtonState.MouseDown;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			// The state returns to Normal even if the pointer is still over the button, so the
			// hover look reappears only on the next MouseEnter.
			this.NowButtonState = ButtonState.Normal;
			// Click is raised only for the left button and only when a handler is attached; the
			// WinForms arguments are wrapped in the framework's own mouse event args.
			if(this.DzMouseClickEvent != null && (e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
                Melralia.Framework.Windows.Interfaces.DzMouseEventArgs DzClickMouseEvent = new Melralia.Framework.Windows.Interfaces.DzMouseEventArgs(e);

                this.DzMouseClickEvent(this, DzClickMouseEvent);
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			// Hover state is driven only by enter and leave, so pressing and releasing in between
			// overwrites it.
			this.NowButtonState = ButtonState.MouseOver;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			this.NowButtonState = ButtonState.Normal;
		}
		#endregion
		#endregion

		#region 공용속성
		[Category("_Melralia"), Description("버튼 스타일을 지정 합니다."), Browsable(true)]
		public ButtonStyle NowButtonStyle
		{
			get
			{
				return this.m_ButtonStyle;
			}
			set
			{
				// A value that is neither defined style keeps the previous renderer but is still
				// stored, so OnPaint would pass an index that renderer was not chosen for.
				switch(value)
				{
				case ButtonStyle.AngleBracket:          //꺽쇠          
					this.m_IDzCalendarButton = AngleBracketButton.CreateInstance;
					break;

				case ButtonStyle.DoubleAngleBracket:    //두겹꺽쇠
					this.m_IDzCalendarButton = DoubleAngleBracketButton.CreateInstance;
					break;
				}
				this.m_ButtonStyle = value;
				this.Invalidate();
			}
		}        

		[Category("_Melralia"), Description("화살표 방향을 지정 합니다."), Browsable(true)]
		public ArrowDirection NowArrowDirection
		{
			get
			{
				return this.m_ArrowDirection;
			}
			set
			{
				this.m_ArrowDirection = value;
				this.Invalidate();
			}
		}
		#endregion

		#region 비공개 상태정보
		/// <summary>
		/// Every set calls Invalidate, even when the value is unchanged.
		/// </summary>
		private ButtonState NowButtonState
		{
			get 
			{
				return this.m_ButtonState;
			}
			set
			{
				this.m_ButtonState = value;
				this.Invalidate();
			}
		}

		[Category("_Melralia"), Description("포커스를 받을지를 선택한다")]
        public bool Focusable
        {
            get
            {
                return this._Focusable;
            }
            set
            {
                _Focusable = value;
            }
        }

		#endregion       
                
		#region 디폴트 속성 오버라이드
		/// <summary>
		/// Returns the 16x16 size held in m_DefaultSize, which the constructor assigns.
		/// </summary>
		protected override System.Drawing.Size DefaultSize
		{
			get
			{
				return m_DefaultSize;
			}
		}        
		#endregion

		#region 이벤트
		[Category("_Melralia")]
		public event DzBindDataChangeEventHandler BindDataChange
		{
			add
			{
				// Handlers are combined into a private delegate field; removing a handler that was
				// never added leaves the field unchanged, and removing the last one sets it to
				// null.
				this.BindDataChangeEvent = (DzBindDataChangeEventHandler)Delegate.Combine(this.BindDataChangeEvent, value);
			}
			remove
			{
				this.BindDataChangeEvent = (DzBindDataChangeEventHandler)Delegate.Remove(this.BindDataChangeEvent, value);
			}
		}

		[Category("_Melralia")]
		public event DzBindTextChangeEventHandler BindTextChange
		{
			add
			{
				this.BindTextChangeEvent = (DzBindTextChangeEventHandler)Delegate.Combine(this.BindTextChangeEvent, value);
			}
			remove
			{
				this.BindTextChangeEvent = (DzBindTextChangeEventHandler)Delegate.Remove(this.BindTextChangeEvent, value);
			}
		}
		#endregion
		#region IDzControl 멤버
		
		public void Clear()
		{
			// Clears by assigning an empty string to the inherited Text.
			this.Text = string.Empty;
		}
		
		public void SetBindData(object data)
		{
			// A null argument throws NullReferenceException from the ToString call.
			this.Text = data.ToString();
		}
		
		public void SetReadOnly(bool bReadOnly)
		{
			// Read-only is mapped to Enabled = false, which also stops the mouse handlers from
			// changing state or raising Click.
			this.Enabled = !bReadOnly;
		}
		#endregion

		#region 폰트
		/// <summary>폰트를 시스템 디폴트 폰트로 고정시켜 놨음.</summary>
		new public System.Drawing.Font Font
		{
			get { return base.Font; }
			// The assigned value is discarded; any set replaces the font with the framework's
			// default control font.
			set { base.Font = MelraliaDesigns.GetControlDefaultFont(); }
		}
		#endregion

		#region 바인드텍스트
		/// <summary>
		/// 바인딩할 컬럼이름.
		/// <para>Text가 아님. 실제로 컬럼 이름이 설정되는 것임.</para>
		/// </summary>
		[Category("_Melralia")]
		[DefaultValue("")]
		public string BindText
		{
			get { return this.m_strBindingText; }
			// Stores the bound column name only; nothing in this class reads it back.
			set { this.m_strBindingText = value; }
		}
		#endregion

		#region 유효성검사필드 옵션
		/// <summary>유효성검사필드 옵션</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("_Melralia")]
		public ValidateionField ValidatingField
		{
			get { return this.m_ValidationField; }
			set { this.m_ValidationField = value; }
		}
		#endregion

		#region 코드도움이벤트
		/// <summary>코드도움 얻기 이벤트</summary>
		[Category("_Melralia")]
		public event DzCodeHelpEventHandler CodeHelp
		{
			// Stored the same way as the other custom events, in a private delegate field.
			add { CodeHelpEvent = (DzCodeHelpEventHandler)Delegate.Combine(CodeHelpEvent, value); }
			remove { CodeHelpEvent = (DzCodeHelpEventHandler)Delegate.Remove(CodeHelpEvent, value); }
		}

		/// <summary>코드도움 검색 이벤트</summary>
		[Category("_Melralia")]
		public event DzCodeHelpEventHandler CodeSearch
		{
			add { CodeSearchEvent = (DzCodeHelpEventHandler)Delegate.Combine(CodeSearchEvent, value); }
			remove { CodeSearchEvent = (DzCodeHelpEventHandler)Delegate.Remove(CodeSearchEvent, value); }
		}
		#endregion

		#region 코드도움 property
		/// <summary>연결 코드도움ID</summary>
		[Category("_Melralia")]
		[DefaultValue("")]
		public string CodeHelpID
		{
			get { return this.m_strCodeHelpID; }
			set { this.m_strCodeHelpID = value; }
		}

		/// <summary>연결 코드도움 ClassID</summary>
		[DefaultValue("")]
		[Category("_Melralia")]
		public string CodeHelpClsID
		{
			get { return this.m_strCodeHelpClsID; }
			set { this.m_strCodeHelpClsID = value; }
		}

		/// <summary>연결 코드도움 AssemblyPath</summary>
		[Category("_Melralia")]
		[DefaultValue("")]
		public string CodeHelpAssemblyPath
		{
			get { return this.m_strCodeHelpAssemblyPath; }
			set { this.m_strCodeHelpAssemblyPath = value; }
		}
		#endregion

		#region TextKey Property 생성
		/// <summary>
		/// Resource Key 를 지정하거나 읽습니다.
		/// </summary>
		[Category("_Melralia")]
		[Description("Resource Key 를 지정하거나 읽습니다.")]
		public string TextKey
		{ 
			get { return _textKey; }
			set { _textKey = value; }
		}
		#endregion

		#region DzControl 추가

		#region KeyEvent
		/// <summary>
		/// 키이벤트 발생시
		/// </summary>
		[Category("_Melralia")]
		public event DzKeyEventHandler KeyDown
		{
			add
			{
				// These key events are stored in their own delegate fields, separate from the base
				// control's key events.
				this.DzKeyDownEvent = (DzKeyEventHandler)Delegate.Combine(this.DzKeyDownEvent, value);
			}
			remove
			{
				this.DzKeyDownEvent = (DzKeyEventHandler)Delegate.Remove(this.DzKeyDownEvent, value);
			}
		}

		[Category("_Melralia")]
		public event DzKeyPressEventHandler  KeyPress
		{
			add
			{
				this.DzKeyPressEvent = (DzKeyPressEventHandler)Delegate.Combine(this.DzKeyPressEvent, value);
			}
			remove
			{
				this.DzKeyPressEvent = (DzKeyPressEventHandler)Delegate.Remove(this.DzKeyPressEvent, value);
			}
		}

		[Category("_Melralia")]
		public event DzKeyEventHandler KeyUp
		{
			add
			{
				this.DzKeyUpEvent = (DzKeyEventHandler)Delegate.Combine(this.DzKeyUpEvent, value);
			}
			remove
			{
				this.DzKeyUpEvent = (DzKeyEventHandler)Delegate.Remove(this.DzKeyUpEvent, value);
			}
		}
		#endregion

		#region DzError
		/// <summary>
		/// DzError 발생시
		/// </summary>
		[Category("_Melralia")]
		public event DzErrorEventHandler DzError
		{
			add
			{
				this.DzErrorEvent = (DzErrorEventHandler)Delegate.Combine(this.DzErrorEvent, value);
			}
			remove
			{
				this.DzErrorEvent = (DzErrorEventHandler)Delegate.Remove(this.DzErrorEvent, value);
			}
		}
		#endregion

        #region Focusable
        public bool CanFocusing()
        {
            // The result is exactly the Focusable property.
            if (this.Focusable == true)
            {
                return (true);
            }

            return (false);
        }

        /// <summary>
        /// The position argument is ignored; the control returns itself when Focusable is true, and
        /// null otherwise so callers can skip it.
        /// </summary>
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            if (this.CanFocusing())
                return this;
            else
                return null;
        }
        #endregion   
        
		#region 마우스 이벤트

		/// <summary>
		/// Handlers added here are invoked from OnMouseUp after a left-button release.
		/// </summary>
		public event DzMouseEventHandler Click
		{
			add
			{
				this.DzMouseClickEvent = (DzMouseEventHandler)Delegate.Combine(this.DzMouseClickEvent, value);
			}
			remove
			{
				this.DzMouseClickEvent = (DzMouseEventHandler)Delegate.Remove(this.DzMouseClickEvent, value);
			}
		}

		public event DzMouseEventHandler DoubleClick
		{
			add
			{
				// Handlers are kept in DzMouseDoubleClickEvent.
				this.DzMouseDoubleClickEvent = (DzMouseEventHandler)Delegate.Combine(this.DzMouseDoubleClickEvent, value);
			}
			remove
			{
				this.DzMouseDoubleClickEvent = (DzMouseEventHandler)Delegate.Remove(this.DzMouseDoubleClickEvent, value);
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
