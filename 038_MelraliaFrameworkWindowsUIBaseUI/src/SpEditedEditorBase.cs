/*
 * A TextBox-based editor base that is always multiline underneath but can act as a single-line
 * field, draws its own border, and tints itself by state. ProcessCmdKey intercepts Enter (in
 * single-line mode) and Tab or Shift+Tab and turns them into an end of edit through OnEnd, which
 * raises FinishEdit and then MoveCell. Leaving the box any other way ends the edit through
 * OnLeave, with no move. SetBackColor picks fore, border and back colours from Enabled, ReadOnly
 * and RequireInput, and is re-run when any of these or a colour property changes. DrawBorder
 * paints over the window frame after the base handles paint messages, using this class's own
 * border fields.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Melralia.Framework.Win32;

using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.Shared.Common;
namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    public abstract partial class SpEditedEditorBase :
        TextBox, 
        IControlBase,
        IFocusableBase,
        IEditableBase,
        IKeyboardBase
    {
        #region Methods

        public SpEditedEditorBase() : base()
        {
            // Multiline stays on, and the overriding setter refuses to turn it off; single-line
            // behaviour comes from MultiLines instead.
            Multiline = true;
            // Tab is handled in ProcessCmdKey and reported through MoveCell, so the form's own tab
            // order skips this control.
            this.TabStop = false;
        }

        /// <summary>
        /// 한글전환모드가 바꼈을때
        /// </summary>
        /// <param name="e"></param>
        protected override void OnImeModeChanged(EventArgs e)
        {
            Form parentForm = this.FindForm();

            if(parentForm != null)
            {
                // Pushes the editor's IME mode to the form unless it is Disable, so the next
                // editor to gain focus picks it up in OnGotFocus.
                if(this.ImeMode != parentForm.ImeMode &&
                    this.ImeMode != ImeMode.Disable)
                {
                    parentForm.ImeMode = this.ImeMode;
                }
            }

            base.OnImeModeChanged (e);
        }

        /// <summary>
        /// 마우스 클릭으로 편집을 시작했음을 표시한다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Cleared only in OnLeave; while set, OnEnter does not select all the text.
            m_bMouseClickEdit = true;

            base.OnMouseClick (e);
        }

        /// <summary>
        /// LostFocus 되었을 때 발생
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            // Still set means the edit was not ended from the keyboard, so leaving finishes it
            // without a move request.
            if(m_bLostFocusByMouse)
                OnEnd(true, false, DirectionEnum.Right);

            m_bMouseClickEdit = false;

            base.OnLeave (e);
        }

        protected override void WndProc(ref Message msg)
        {
            // IME 관련 부분은 Command를 내리면 안된다.
            if(msg.Msg == 0x7B)
                return;

            // Border drawing runs after the base has handled the message so the frame is painted
            // on top; the message filtered above reaches neither.
            base.WndProc(ref msg);
            DrawBorder(ref msg, Width, Height);
        }

		protected virtual void DrawBorder(ref System.Windows.Forms.Message m, int width, int height)
		{
			// Called for every message but acts only on these two; all others pass untouched.
			if(m.Msg == 0xf || m.Msg == 0x85)		// WM_NCPAINT, WM_PAINT
			{
				try
				{
					// Get DC for (0,0)~(width,height) rect
                    IntPtr hdc = User32.GetDCEx(m.HWnd, m.WParam, 0x21);     // DCX_WINDOW(0x0000001), DCX_CACHE(0x0000020)

					// Get graphics object for painting border
					if( hdc != IntPtr.Zero )
					{
						System.Drawing.Graphics g = System.Drawing.Graphics.FromHdc(hdc);
						// The rectangle covers the whole window, frame included, because the DC is
						// the window DC; FixedSingle draws with BorderColor, Fixed3D with
						// BorderStyle3D, and any other style gets a white line.
						Rectangle r = new Rectangle(0, 0, width, height);
						
						// draw border
						if(this.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
							ControlPaint.DrawBorder(g, r, this.BorderColor, ButtonBorderStyle.Solid);
						else if(this.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
							ControlPaint.DrawBorder3D(g, r, this.BorderStyle3D);
						else
							ControlPaint.DrawBorder(g, r, Color.White, ButtonBorderStyle.Solid);

						// Set only after the border has been drawn.
						m.Result = (System.IntPtr)1;
						
						// cleanup
						User32.ReleaseDC(m.HWnd, hdc);
						g.Dispose();
						
					}
				}
				catch
				{
					throw;
				}
			}
		}
        #endregion
        #region Edited Methods

        /// <summary>
        /// No MoveCell event is raised when the end did not come from a key.
        /// </summary>
        private void DzCallMoveFocus(bool bUseKeyPress, DirectionEnum Direction, Keys key)
        {
            if(bUseKeyPress)
            {
                OnDzMoveFocus(new DzMoveFocusEventArgs(
                    Direction, FocusActorEnum.Keyboard, key));
            }
        }

        /// <summary>
        /// Nothing happens when bOk is false. Example: Tab leads here with (true, true, Right),
        /// raising FinishEdit with m_strPrevText and the current Text; if not cancelled, MoveCell
        /// follows with Right, Keyboard and Keys.Enter. The key reported is Keys.Enter even for
        /// Tab.
        /// </summary>
        protected virtual void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction)
        {
            if(bOk)
            {
                DzEditEventArgs e = new DzEditEventArgs(m_strPrevText, this.Text);

                if(OnDzFinishEdit(e))
                {
                    DzCallMoveFocus(bUseKeyPress, Direction, Keys.Enter);
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is taken over only when MultiLines is off; otherwise it falls through to the
            // base.
            if(keyData == Keys.Return && !m_bMultiLine)
            {
                if(!ControlUtil.IsControlPress() && !ControlUtil.IsAltPress())
                {
                    // Cleared during OnEnd so that, if a MoveCell handler moves focus away,
                    // OnLeave does not end the edit again.
                    m_bLostFocusByMouse = false;
                    OnEnd(true, true, DirectionEnum.Right);
                    // Re-armed only if focus stayed here, so a later leave by mouse still finishes
                    // the edit.
                    m_bLostFocusByMouse = Focused;

                    return true;
                }
            }
            else if(keyData == Keys.Tab ||
                    keyData == (Keys.Tab | Keys.Shift))
            {
                if(!ControlUtil.IsControlPress() && !ControlUtil.IsAltPress())
                {
                    // A synthesized key event runs the Tab logic in OnKeyDown; returning true
                    // stops the base from also processing the key.
                    KeyEventArgs ex = new KeyEventArgs(keyData);
                    OnKeyDown(ex);

                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Recolours at once so enabling or disabling switches between the grey and normal
            // looks.
            SetBackColor(BackColorType.Auto);
            base.OnEnabledChanged(e);
        }

        protected virtual void SetBackColor(BackColorType e)
        {
            // Starts from the current colour so the final assignment can be skipped when nothing
            // changes.
            Color col = this.BackColor;

            // Auto chooses by precedence: disabled first, then read-only, then required, then the
            // default look; for example, a disabled required editor gets the grey disabled
            // colours.
            if(e == BackColorType.Auto)
            {
                if(!this.Enabled)
                {
                    this.ForeColor = Color.FromArgb(150, 150, 150);
                    BorderColor = Color.FromArgb(120, 120, 120);
                    col = this.m_colorDisable;
                }
                else if(this.ReadOnly)
                {
                    this.ForeColor = Color.FromArgb(0, 0, 0);
                    BorderColor = Color.FromArgb(10, 56, 99);
                    col = this.m_colorReadOnly;
                }
                else if(this.m_bRequireInput)
                {
                    this.ForeColor = Color.FromArgb(0, 0, 0);
                    BorderColor = Color.FromArgb(49, 106, 197);
                    col = this.DefaultColor;
                }
                else
                {
                    this.ForeColor = Color.FromArgb(0, 0, 0);
                    BorderColor = Color.FromArgb(120, 120, 120);
                    col = this.DefaultColor;
                }                
            }
            else if(e == BackColorType.Disable)
            {
                this.ForeColor = Color.FromArgb(150, 150, 150);
                BorderColor = Color.FromArgb(120, 120, 120);
                col = this.m_colorDisable;
            }
            else if(e == BackColorType.ReadOnly)
            {
                this.ForeColor = Color.FromArgb(0, 0, 0);
                BorderColor = Color.FromArgb(10, 56, 99);
                col = this.m_colorReadOnly;
            }
            else if(this.m_bRequireInput)
            {
                // Any type other than Auto, Disable or ReadOnly reaches this branch or the last
                // one, so the look depends only on RequireInput.
                this.ForeColor = Color.FromArgb(0, 0, 0);
                BorderColor = Color.FromArgb(49, 106, 197);
                col = this.DefaultColor;
            }
            else
            {
                this.ForeColor = Color.FromArgb(0, 0, 0);
                BorderColor = Color.FromArgb(120, 120, 120);
                col = this.DefaultColor;
            }

            // Assigned only when the colour differs. BorderColor, set in every branch above,
            // invalidates on each call.
            if(col != this.BackColor)
                this.BackColor = col;
        }
        #endregion
        #region Edited Properties

        [Category("_Melralia")]
        [Description("읽기전용 설정")]
        public new bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                // Hides the TextBox property so that switching read-only also recolours the box.
                base.ReadOnly = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        /// <summary>
        /// Hidden from the designer and not serialized, so this colour has to be set in code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color ReadOnlyColor
        {
            get
            {
                return m_colorReadOnly;
            }
            set
            {
                m_colorReadOnly = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        [Category("_Melralia")]
        [Description("테두리 3D 그리기 설정, BorderStyle 을 Fixed3D 선택시 유효")]
        [DefaultValue(Border3DStyle.Flat)]
        public Border3DStyle BorderStyle3D
        {
            get
            {
                return m_BorderStyle3D;
            }
            set
            {
                m_BorderStyle3D = value;
                // Invalidate makes DrawBorder repaint the frame with the new style.
                Invalidate();
            }
        }

        /// <summary>
        /// Hides the TextBox property: the value is only stored for DrawBorder, and the base
        /// control's own border is left as it is.
        /// </summary>
        [Category("_Melralia")]
        [Description("테두리그리기 설정")]
        [DefaultValue(BorderStyle.FixedSingle)]
        public BorderStyle BorderStyle
        {
            get
            {
                return m_BorderStyle;
            }
            set
            {
                m_BorderStyle = value;
                Invalidate();
            }
        }

        [Category("_Melralia")]
        [Description("필수입력을 요하는지 설정")]
        [DefaultValue(false)]
        public bool RequireInput
        {
            get
            {
                return m_bRequireInput;
            }
            set
            {
                m_bRequireInput = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        /// <summary>
        /// Every SetBackColor call overwrites this, so a value set here lasts only until the next
        /// state or focus change.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BorderColor
        {
            get
            {
                return m_colorBorder;
            }
            set
            {
                m_colorBorder = value;
                Invalidate();
            }
        }

        [Category("_Melralia")]
        [Description("암호 입력에 표시할 문자를 나타냅니다.")]
        public new char PasswordChar
        {
            get
            {
                return base.PasswordChar;
            }
            set
            {
                base.PasswordChar = value;
            }
        }

        /// <summary>
        /// Back colour for enabled, writable editors, whether required or not.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color DefaultColor
        {
            get
            {
                return m_colorDefault;
            }
            set
            {
                m_colorDefault = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color DisableColor
        {
            get
            {
                return m_colorDisable;
            }
            set
            {
                m_colorDisable = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        [Category("_Melralia")]
        public override string Text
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

        [Browsable(false)]
        [DefaultValue(true)]
        public override bool Multiline
        {
            get
            {
                return base.Multiline;
            }
            // The value is ignored; Multiline always stays true.
            set
            {
                // never set base.Multiline = false;
                base.Multiline = true;
            }
        }

        /// <summary>
        /// Off means single-line behaviour (Enter ends the edit, text is selected on entry); on
        /// adds a vertical scroll bar and leaves Enter to the base.
        /// </summary>
        [Category("_Melralia")]
        [DefaultValue(false)]
        public bool MultiLines
        {
            get
            {
                return m_bMultiLine;
            }
            set
            {
                m_bMultiLine = value;

                if(m_bMultiLine)
                    ScrollBars = ScrollBars.Vertical;
                else
                    ScrollBars = ScrollBars.None;

                Invalidate();
            }
        }

        [Category("_Melralia")]
        [Description("최대 입력문자수")]
        public override int MaxLength
        {
            get
            {
                return base.MaxLength;
            }
            set
            {
                base.MaxLength = value;
            }
        }

        /// <summary>
        /// Empty allows any character; otherwise only the listed characters pass when typing or
        /// pasting.
        /// </summary>
        [Category("_Melralia")]
        [Description("입력 허용 문자를 설정 \n(스페이스바 설정에 유의하십시요)")]
        [DefaultValue("")]
        public string InputChars
        {
            get
            {
                return m_strInputChars;
            }
            set
            {
                m_strInputChars = value;
            }
        }

        /// <summary>
        /// Listed characters are blocked when typing or pasting, even if InputChars allows them;
        /// the default blocks the apostrophe.
        /// </summary>
        [Category("_Melralia")]
        [Description("입력 제한 문자를 설정 \n(스페이스바 설정에 유의하십시요)")]
        [DefaultValue("'")]
        public string RejectChars
        {
            get
            {
                return m_strRejectChars;
            }
            set
            {
                m_strRejectChars = value;
            }
        }
        #endregion
        #region Field

        System.Windows.Forms.Border3DStyle m_BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
        System.Windows.Forms.BorderStyle m_BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        /// <summary>
        /// Starting border colour only; SetBackColor replaces it on the first state refresh.
        /// </summary>
        Color m_colorBorder   = Color.FromArgb(120, 120, 120);
        /// <summary>
        /// Disabled and read-only start with the same light grey back; they differ in the fore and
        /// border colours SetBackColor applies.
        /// </summary>
        Color m_colorDisable  = Color.FromArgb(234, 234, 234);
        Color m_colorFocus    = Color.FromArgb(10 , 56 , 99 );
        Color m_colorReadOnly = Color.FromArgb(234, 234, 234);
        bool  m_bRequireInput = false;
        Color m_colorDefault  = Color.White;
        bool  m_bMultiLine = false;
        bool  m_bLostFocusByMouse = false;
        bool  m_bMouseClickEdit = false;
        /// <summary>
        /// Filled in OnEnter and reported as the old value when FinishEdit is raised.
        /// </summary>
        string m_strPrevText = string.Empty;
        string m_strInputChars = "";
        string m_strRejectChars = "'";
        /// <summary>
        /// Armed in OnEnter and cleared after the first StartEdit, so StartEdit fires once per
        /// focus entry.
        /// </summary>
        bool m_bStartEdit = false;

        /// <summary>
        /// SetBackColor tells apart only Auto, Disable and ReadOnly; any other value falls to the
        /// RequireInput branches.
        /// </summary>
        protected enum BackColorType
        {
            Default = 0x00,
            Focus   = 0x01,
            Disable = 0x02,
            Require = 0x03,
            ReadOnly = 0x04,
            Alert   = 0x05,
            Auto    = 0x06,
        }
        #endregion
        #region ◆ Override
        protected override System.Windows.Forms.Padding DefaultMargin
        {
            get
            {
                // Keeps the base side margins but sets the top and bottom margins to zero.
                return new System.Windows.Forms.Padding(base.DefaultMargin.Left, 0, base.DefaultMargin.Right, 0);
            }
        }
        #endregion
    }
}
