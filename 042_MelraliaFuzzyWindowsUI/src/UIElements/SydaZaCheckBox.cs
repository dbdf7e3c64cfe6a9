/*
 * A Windows Forms check box that draws its own face through SydaZaCheckBoxUtil and offers the
 * editing events of the Dz interfaces. The constructor creates the util with a reference back to
 * this control and turns on owner painting, and OnPaint then passes the graphics and client
 * rectangle to the util. The mouse and enabled-state overrides keep a private visual State, which
 * is exposed internally through CheckBoxState. A click first raises FinishEdit with the before and
 * after values as "0"/"1", and then toggles only when ReadOnly is false. CustomAppearance maps
 * three appearance choices onto the base Appearance and reruns layout, so the design-time size
 * follows the choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Melralia.Framework.Windows.UI.BaseUIElements;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	/// <summary>
	/// The class draws its whole face itself through SydaZaCheckBoxUtil. The stock check box only
	/// supplies the Checked, Appearance and Text state that the drawing reads.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.CheckBox))]		// 툴박스 아이콘
	[ToolboxItem(true)]
	public sealed class SydaZaCheckBox : SpCheckBoxBase, IDzControl, IEditableBase, IText
	{
		#region ☆ Enum
        public enum ButtonColor { GreenButton = 0, BoraButton = 1 };
		public enum TextPoint { Horizontal = 0, Vertical = 1 };
		/// <summary>
		/// Values start at 1. Disable is set only from OnEnabledChanged, and MouseOver and
		/// MouseDown only from the mouse overrides.
		/// </summary>
		internal enum State { Normal = 1, MouseOver = 2, MouseDown = 3, Disable = 4 }
        /// <summary>
        /// IPLUS draws through the same base Appearance.Button as Button, but OnLayout gives it the
        /// util's small size in the designer.
        /// </summary>
        public enum CustomAppearances { Normal = 0, Button = 1, IPLUS = 2 };
		#endregion
		#region ☆ Member Variables
		/// <summary>
		/// The mouse and enabled overrides write this field directly and do not invalidate; only
		/// the CheckBoxState setter forces a repaint.
		/// </summary>
		private State _state = State.Normal;
		/// <summary>
		/// The util holds a reference back to this control. OnPaint dereferences it without a
		/// check, so replacing it through CheckBoxUtil with null breaks painting.
		/// </summary>
		private SydaZaCheckBoxUtil _util = null;

		/// <summary>
		/// This flag blocks only the user toggle in OnClick. Setting Checked in code still works,
		/// and the control stays enabled, unlike SetReadOnly.
		/// </summary>
		private bool _readOnly = false;
		private ButtonColor _ButtonColor = ButtonColor.GreenButton;

		private string m_strBindingText = string.Empty;

		/// <summary>
		/// Each field holds the combined handler list for the event of the same name below, and the
		/// lock-free add and remove accessors swap it.
		/// </summary>
		private DzBindDataChangeEventHandler bindDataChangeEvent;
		private DzBindTextChangeEventHandler bindTextChangeEvent;
		private DzEditEventHandler finishEditEvent;
		private DzKeyEventHandler keyDownEditEvent;
		private DzKeyPressEventHandler keyPressEditEvent;
		private DzKeyEventHandler keyUpEditEvent;
		private DzEditEventHandler startEditEvent;

		private ValidateionField m_ValidationField = ValidateionField.NONE;
		private string m_TextKey = string.Empty;

        /// <summary>
        /// This is a public field, so writing it directly skips the Appearance mapping, Invalidate
        /// and relayout that the CustomAppearance setter performs.
        /// </summary>
        public CustomAppearances m_customAppearance = CustomAppearances.Normal;
		#endregion

		#region ♠ Constructor
		public SydaZaCheckBox()
		{
			_util = new SydaZaCheckBoxUtil(this);

            // With UserPaint the control paints itself through OnPaint. AllPaintingInWmPaint skips
            // the separate background erase, and OptimizedDoubleBuffer draws off screen, which
            // together avoid flicker.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
		}
		#endregion

		#region ▣ Override Method (Click & Paint)
        /// <summary>
        /// In design mode every layout pass replaces the size with the util's size, so a designer
        /// resize does not stick. At run time the size is left alone.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            //디자인 상태일때만 쓰인다. 사이즈를 셋팅한다.
            if (this.DesignMode)
            {
                if (this.CustomAppearance == CustomAppearances.IPLUS)
                {
                    base.Size = _util.GetSmallSize();
                }
                else
                { 
                    base.Size = _util.GetDefalutSize();
                }
            }

            base.OnLayout(levent);
        }
		/// <summary>
		/// Click 이벤트
		/// </summary>
		protected override void OnClick(System.EventArgs e)
		{
			// FinishEdit is raised before base.OnClick toggles Checked. prevText is therefore the
			// current value and newText the value after the toggle. For example, a checked box sends
			// ("1", "0").
			if (this.finishEditEvent != null)
			{
				// The two branches below cover both values of Checked, so these empty defaults are
				// always overwritten.
				string newText = "";
				string prevText = "";
				if (this.Checked)
				{
					newText = "0";
					prevText = "1";
				}
				else if (!this.Checked)
				{
					newText = "1";
					prevText = "0";
				}
				// prevText is the current state and newText the state the toggle would produce.
				// These values are sent even when ReadOnly later suppresses the toggle.
				DzEditEventArgs dzEventArgs = new DzEditEventArgs(prevText, newText);
				this.finishEditEvent(this, dzEventArgs);
			}
			// FinishEdit has already fired by this point. Skipping base.OnClick keeps Checked
			// unchanged.
			if (!this._readOnly)
			{
				base.OnClick(e);
			}			
		}
		
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// Space raises FinishEdit with empty arguments, so handlers get no previous or new
			// text here, unlike the "0"/"1" pair from OnClick. The event fires before base
			// handling of the key.
			if ((e.KeyCode == System.Windows.Forms.Keys.Space) && (this.finishEditEvent != null))
			{
				DzEditEventArgs dzEventArgs = new DzEditEventArgs();				
				this.finishEditEvent(this, dzEventArgs);
			}

			base.OnKeyDown(e);			
		}

		/// <summary>
		/// MouseEnter 이벤트
		/// </summary>
		/// <param name="eventargs"></param>
		protected override void OnMouseEnter(System.EventArgs eventargs)
		{
			// The state is set before base.OnMouseEnter, so handlers of MouseEnter already see
			// MouseOver.
			this._state = State.MouseOver;
			base.OnMouseEnter(eventargs);
		}

		/// <summary>
		/// MouseLeave 이벤트
		/// </summary>
		/// <param name="eventargs"></param>
		protected override void OnMouseLeave(System.EventArgs eventargs)
		{
			this._state = State.Normal;
			base.OnMouseLeave(eventargs);
		}

		/// <summary>
		/// MouseDown 이벤트
		/// </summary>
		/// <param name="eventargs"></param>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs eventargs)
		{
			// Any press without the left button returns before base.OnMouseDown, so MouseDown
			// subscribers see only left presses and the state stays as it was.
			if((eventargs.Button & System.Windows.Forms.MouseButtons.Left) != System.Windows.Forms.MouseButtons.Left)
				return;
			this._state = State.MouseDown;

			base.OnMouseDown(eventargs);
		}

		/// <summary>
		/// MouseUp 이벤트
		/// </summary>
		/// <param name="eventargs"></param>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs eventargs)
		{
			// Only a left release resets the state, but base.OnMouseUp runs for every button.
			if((eventargs.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
				this._state = State.Normal;

			base.OnMouseUp(eventargs);
		}

		/// <summary>
		/// EnableChanged 이벤트
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			// Leaving the disabled state always goes to Normal, even if the pointer is still over
			// the control.
			if(base.Enabled)
				this._state = State.Normal;
			else
				this._state = State.Disable;

			base.OnEnabledChanged(e);
		}
		
		/// <summary>
		/// CheckBox를 그림 OnPaint
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Base painting runs first, then the util draws over the whole client rectangle, so
			// the util's output is what shows.
			base.OnPaint ( e );
			this._util.DrawCheckBox(e.Graphics, base.ClientRectangle);
		}
		#endregion

		#region ★ Properties
		internal State CheckBoxState
		{
			get { return this._state; }
			set 
			{
				this._state = value;
				// Invalidate makes a state change through this property visible at once.
				Invalidate();
			}
		}
		internal SydaZaCheckBoxUtil CheckBoxUtil
		{
			get { return this._util; }
			set { this._util = value; }
		}
		
		/// <summary>
		/// ReadOnly
		/// </summary>
		[Description("체크박스 ReadOnly 설정 사용자 Action 막고 소스상 처리는 가능하도록")]
		[Category("_Melralia")]
		[DefaultValue(false)]
		public bool ReadOnly 
		{ 
			get { return this._readOnly; }
			// A plain store: the new value takes effect on the next click and does not repaint.
			set { this._readOnly = value; }
		}

		/// <summary>
		/// ButtonDepsColor ( Green or Bora )
		/// </summary>
		[Description("버튼일 경우 버튼의 색을 설정한다. 연두(2Deps) -> 왼족 사용 , 보라(3Deps) -> 오른쪽 사용")]		
		[Category("_Melralia")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(ButtonColor.GreenButton)]
		public ButtonColor ButtonDepsColor 
		{ 
			get { return this._ButtonColor; }
			set
			{
				// The color is only stored, and no repaint is requested.
				if(this._ButtonColor != value)
				{
					this._ButtonColor = value;
				}
			}
		}
		#endregion

		#region ▶ Event Declaration
		/// <summary>
		/// BindDataChange
		/// </summary>
		public event DzBindDataChangeEventHandler BindDataChange
		{
			// Read the field, combine the handler and swap it with Interlocked.CompareExchange. If
			// another thread changed the field in between, the returned value differs and the loop
			// retries with it. Every accessor below uses this pattern.
			add
			{
				DzBindDataChangeEventHandler current = this.bindDataChangeEvent;
				DzBindDataChangeEventHandler original;
				do
				{
					original = current;
					DzBindDataChangeEventHandler updated = (DzBindDataChangeEventHandler)System.Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange <DzBindDataChangeEventHandler> (ref this.bindDataChangeEvent, updated, original);
				}
				while(current != original);
			}
			remove
			{
				DzBindDataChangeEventHandler current = this.bindDataChangeEvent;
				DzBindDataChangeEventHandler original;
				do
				{
					original = current;
					// Delegate.Remove returns null once the last handler is gone, which keeps the
					// null checks before raising valid.
					DzBindDataChangeEventHandler updated = (DzBindDataChangeEventHandler)System.Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange < DzBindDataChangeEventHandler>(ref this.bindDataChangeEvent, updated, original);
				}
				while(current != original);
			}
		}

		/// <summary>
		/// BindTextChange
		/// </summary>
		public event DzBindTextChangeEventHandler BindTextChange
		{
			add
			{
				DzBindTextChangeEventHandler current = this.bindTextChangeEvent;
				DzBindTextChangeEventHandler original;
				do
				{
					original = current;
					DzBindTextChangeEventHandler updated = (DzBindTextChangeEventHandler)System.Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange<DzBindTextChangeEventHandler> (ref this.bindTextChangeEvent, updated, original);
				}
				while(current != original);
			}
			remove
			{
				DzBindTextChangeEventHandler current = this.bindTextChangeEvent;
				DzBindTextChangeEventHandler original;
				do
				{
					original = current;
					DzBindTextChangeEventHandler updated = (DzBindTextChangeEventHandler)System.Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange<DzBindTextChangeEventHandler> (ref this.bindTextChangeEvent, updated, original);
				}
				while(current != original);
			}
		}
		[Category("_Melralia")]
		[DefaultValue("")]
		public string BindText
		{
			get
			{
				return this.m_strBindingText;
			}
			set
			{
				// The event fires before the store, with the old and new text, so a handler
				// reading BindText still sees the old value. It fires even when the value is
				// unchanged.
				if(this.bindTextChangeEvent!=null)
					this.bindTextChangeEvent(this,new DzBindTextChangeEventArgs(this.m_strBindingText,value));

				this.m_strBindingText=value;
			}
		}
		/// <summary>
		/// Clear()
		/// </summary>
		public void Clear()
		{
			// Clear resets only the caption text. Checked is not changed.
			this.Text=string.Empty;
		}
		
		/// <summary>
		/// SetBindData()
		/// </summary>
		/// <param name="data"></param>
		public void SetBindData(object data)
		{
			// The value is converted with ToString, so a null argument throws
			// NullReferenceException.
			this.Text = data.ToString();
		}

		/// <summary>
		/// SetReadOnly()
		/// </summary>
		/// <param name="bReadOnly"></param>
		public void SetReadOnly(bool bReadOnly)
		{
			// Read-only here means disabled: OnEnabledChanged then sets the Disable state. This is
			// separate from the ReadOnly property, which leaves the control enabled.
			base.Enabled=(!(bReadOnly));
		}

		/// <summary>
		/// ValidatingField
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ValidateionField ValidatingField
		{
			get
			{
				// The value is only stored and returned; nothing in this class acts on it.
				return this.m_ValidationField;
			}
			set
			{
				this.m_ValidationField=value;
			}
		}

		/// <summary>
		/// FinishEdit
		/// </summary>
		public event DzEditEventHandler FinishEdit
		{
			add
			{
				DzEditEventHandler current = this.finishEditEvent;
				DzEditEventHandler original;
				do
				{
					original = current;
					DzEditEventHandler updated = (DzEditEventHandler)System.Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange <DzEditEventHandler> (ref this.finishEditEvent, updated, original);
				}
				while(current != original);
			}
			remove
			{
				DzEditEventHandler current = this.finishEditEvent;
				DzEditEventHandler original;
				do
				{
					original = current;
					DzEditEventHandler updated = (DzEditEventHandler)System.Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange <DzEditEventHandler> (ref this.finishEditEvent, updated, original);
				}
				while(current != original);
			}
		}
		
		/// <summary>
		/// KeyDownEdit
		/// </summary>
		[Browsable(false)]
		public event DzKeyEventHandler KeyDownEdit
		{
			add
			{
				DzKeyEventHandler current = this.keyDownEditEvent;
				DzKeyEventHandler original;
				do
				{
					original = current;
					DzKeyEventHandler updated = (DzKeyEventHandler)System.Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange <DzKeyEventHandler> (ref this.keyDownEditEvent, updated, original);
				}
				while(current != original);
			}
			remove
			{
				DzKeyEventHandler current = this.keyDownEditEvent;
				DzKeyEventHandler original;
				do
				{
					original = current;
					DzKeyEventHandler updated = (DzKeyEventHandler)System.Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange <DzKeyEventHandler>(ref this.keyDownEditEvent, updated, original);
				}
				while(current != original);
			}
		}

		/// <summary>
		/// KeyPressEdit
		/// </summary>
		[Browsable(false)]
		public event DzKeyPressEventHandler KeyPressEdit
		{
			add
			{
				DzKeyPressEventHandler current = this.keyPressEditEvent;
				DzKeyPressEventHandler original;
				do
				{
					original = current;
					DzKeyPressEventHandler updated = (DzKeyPressEventHandler)System.Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange <DzKeyPressEventHandler> (ref this.keyPressEditEvent, updated, original);
				}
				while(current != original);
			}
			remove
			{
				DzKeyPressEventHandler current = this.keyPressEditEvent;
				DzKeyPressEventHandler original;
				do
				{
					original = current;
					DzKeyPressEventHandler updated = (DzKeyPressEventHandler)System.Delegate.Remove(original, value);
					current= System.Threading.Interlocked.CompareExchange <DzKeyPressEventHandler> (ref this.keyPressEditEvent, updated, original);
				}
				while(current != original);
			}
		}

		/// <summary>
		/// KeyUpEdit
		/// </summary>
		[Browsable(false)]
		public event DzKeyEventHandler KeyUpEdit
		{
			add
			{
				DzKeyEventHandler current = this.keyUpEditEvent;
				DzKeyEventHandler original;
				do
				{
					original = current;
					DzKeyEventHandler updated=(DzKeyEventHandler)System.Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange <DzKeyEventHandler> (ref this.keyUpEditEvent, updated, original);
				}
				while(current != original);
			}
			remove
			{
				DzKeyEventHandler current = this.keyUpEditEvent;
				DzKeyEventHandler original;
				do
				{
					original = current;
					DzKeyEventHandler updated = (DzKeyEventHandler)System.Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange <DzKeyEventHandler> (ref this.keyUpEditEvent, updated, original);
				}
				while(current != original);
			}
		}

		/// <summary>
		/// StartEdit
		/// </summary>
		[Browsable(false)]
		public event DzEditEventHandler StartEdit
		{			
			add
			{
				DzEditEventHandler current = this.startEditEvent;
				DzEditEventHandler original;
				do
				{
					original = current;
					DzEditEventHandler updated = (DzEditEventHandler)System.Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange <DzEditEventHandler> (ref this.startEditEvent, updated, original);
				}
				while(current != original);
			}
			remove
			{
				DzEditEventHandler current = this.startEditEvent;
				DzEditEventHandler original;
				do
				{
					original = current;
					DzEditEventHandler updated = (DzEditEventHandler)System.Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange <DzEditEventHandler> (ref this.startEditEvent, updated, original);
				}
				while(current != original);
			}
		}
		[Description("Resource Key 를 지정하거나 읽습니다.")]
		[Category("_Melralia")]
		public string TextKey 
		{ 
			// The resource key is only stored; this class does not load any text from it.
			get{return this.m_TextKey;}
			set{this.m_TextKey = value;}
		}
		#endregion

		#region ▲ CustomAppearance ( new Property )
        [Category("_Melralia")]
        public CustomAppearances CustomAppearance
		{
			get 
			{
                return this.m_customAppearance;
			}
			set 
			{
                // Normal maps to Appearance.Normal, and both Button and IPLUS map to
                // Appearance.Button. For example, IPLUS sets Appearance.Button and, in the
                // designer, the small size.
                if (value == CustomAppearances.Normal)
				{
					base.Appearance = Appearance.Normal;
				}
                else if (value == CustomAppearances.Button)
				{
					base.Appearance = Appearance.Button;
				}
                else if (value == CustomAppearances.IPLUS)
                {
                    base.Appearance = Appearance.Button;
                }
                // The field is stored before OnLayout runs, because OnLayout reads
                // CustomAppearance to choose the design-time size.
                this.m_customAppearance = value;
				base.Invalidate();
                // Calling OnLayout directly applies the size at once in the designer instead of
                // waiting for the next layout pass.
                this.OnLayout(null);
			}
		}

		#endregion
	}
}
