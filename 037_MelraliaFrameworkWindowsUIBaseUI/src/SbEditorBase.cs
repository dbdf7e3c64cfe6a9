/*
 * Shows a value as painted text and moves into an edit mode when a key, an IME composition or a
 * left double-click arrives; once a child control is added, that child takes the input. Throughout
 * the class, Controls.Count > 0 is the test for whether editing is under way. An edit passes
 * through OnDzStartEdit, ShowEditor, OnEnd and OnDzFinishEdit, and m_strCurrentEditText and
 * m_strPrevEditText hold the current and previous values across that cycle. SetBackColor chooses
 * the font, border and back colors from the enabled, focus, alert, read-only, required and
 * new-data flags, and most property setters call it again. ProcessCmdKey, IsInputChar and WndProc
 * turn keys and IME messages into edit starts or MoveCell focus events, while OnPaint and
 * DrawBorder paint the idle control through GDI.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Win32;
using Melralia.Framework.Windows.Shared.Common;

using System.Drawing;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	public abstract class SbEditorBase : System.Windows.Forms.Control, IControlBase, IEditableBase, IMouseBase,  IFocusableBase, IKeyboardBase, IMemoBase {
		/// <summary>
		/// Color states that SetBackColor accepts; Auto works out the state from the control's
		/// flags, and each other value forces its own palette.
		/// </summary>
		protected enum BackColorType {
			Default,
			Focus,
			Disable,
			Require,
			ReadOnly,
			Alert,
			Auto
		}
		/// <summary>
		/// Values 0, 1 and 2 match the Win32 DrawText flags DT_LEFT, DT_CENTER and DT_RIGHT, so
		/// DrawText ORs them straight into its format flags.
		/// </summary>
		protected enum HAlignEnum {
			Near,
			Center,
			Far
		}
		/// <summary>
		/// Values 0x00, 0x04 and 0x08 match the Win32 DrawText flags DT_TOP, DT_VCENTER and
		/// DT_BOTTOM; they only apply together with DT_SINGLELINE, which DrawText always sets.
		/// </summary>
		protected enum VAlignEnum {
			Top = 0x00,
			Center = 0x04,
			Bottom = 0x08
		}
		public enum ProductType {
			Splus,
			SBook
		}

		#region member

		/// <summary>
		/// Standard Win32 message, DrawText and GetDCEx constants used by WndProc, IsInputChar,
		/// DrawText and DrawBorder.
		/// </summary>
		private const int WM_PAINT = 0x000F;
		private const int WM_CHAR = 0x0102;
		private const int WM_IME_STARTCOMPOSITION = 0x010D;
		private const int WM_IME_COMPOSITION = 0x010F;
		private const int WM_IME_SETCONTEXT = 0x0281;
		private const int DT_SINGLELINE = 0x0020;
		private const int DCX_WINDOW = 0x0001;
		private const int DCX_PARENTCLIP = 0x0020;

		/// <summary>
		/// Text that OnPaint draws while no editor child exists; derived classes set it through
		/// ViewText, which also repaints.
		/// </summary>
		private string m_strViewText = string.Empty;
		StringFormat m_fmt = new StringFormat(StringFormat.GenericDefault);
		private HAlignEnum m_HAlignEnum;
		private VAlignEnum m_VAlignEnum = VAlignEnum.Center;
		bool m_bAutoSkip = true;
		bool m_bAutoFrontCursor = false;
		bool m_bAlert = false;
		bool m_bNotUseDisableColor = false;
		string m_strMemoBindText = String.Empty;
		bool m_bReadOnly = false;
		bool m_bRequireInput = false;
		bool m_bTextRemain = false;
		System.Windows.Forms.BorderStyle m_BorderStyle = BorderStyle.FixedSingle;
		Border3DStyle m_BorderStyle3D = Border3DStyle.Flat;

		private string m_strMemoText = string.Empty;
		private char m_cPasswordChar = '\0';

		/// <summary>
		/// Value being edited, and the value held before the last edit; the Text getter returns
		/// m_strCurrentEditText, and the Delete key path swaps and restores the pair.
		/// </summary>
		protected string m_strCurrentEditText = string.Empty;
		protected string m_strPrevEditText = string.Empty;

		/// <summary>
		/// A non-empty m_strCodeHelpID turns off the left double-click edit start in
		/// OnMouseDoubleClick.
		/// </summary>
		protected string m_strCodeHelpID = string.Empty;
        protected string m_strCodeHelpClsID = string.Empty;
        protected string m_strCodeHelpAssemblyPath = string.Empty;

		bool m_bIsMemoCol = false;
		/// <summary>
		/// True only while the Backspace path in ProcessCmdKey runs OnDzStartEdit and ShowEditor,
		/// so code called during that span can tell the edit was opened by Backspace.
		/// </summary>
		protected bool m_bBackSpaceKeyPress = false;
		/// <summary>
		/// When set at the moment OnEnd accepts an edit, focus stays on the control instead of
		/// moving on; OnEnd then clears the flag.
		/// </summary>
		protected bool m_bWrongDate = false;
		bool m_bEmptyToZero = false;
		bool m_bNewLoadedData = false;
		/// <summary>
		/// Read by OnDzFinishEdit: when an accepted edit ends and this is set, OnLostFocus is
		/// raised by hand.
		/// </summary>
		protected bool m_bLostFocusByMouse = false;
		bool m_bReadOnlyWhiteBackColor = false;
		bool m_bImeStartEditCancel = false;
		ProductType m_EditorStyle;

		/// <summary>
		/// Text color used by OnPaint; SetBackColor overwrites it each time it runs, so this
		/// initial value lasts only until the first recolor.
		/// </summary>
		Color m_fontBrush = Color.FromArgb(84, 77, 79);
		Color m_AlertColor = Color.FromArgb(253, 123, 36);
		Color m_FocusBackColorReadOnly = Color.FromArgb(164, 196, 225);
		Color m_colorDefault = Color.White;
		Color m_colorBorder = Color.FromArgb(120, 120, 120);
		Color m_colorDisable = Color.FromArgb(248, 247, 247);
		Color m_colorFocus = Color.FromArgb(255, 218, 170);
		Color m_colorReadOnly = Color.FromArgb(234, 234, 234);

		private static Color m_Brush80 = Color.FromArgb(80, 80, 80);
		private static Color m_Brush119 = Color.FromArgb(119, 119, 119);
		private static Color m_Brush255 = Color.FromArgb(255, 255, 255);

		Color m_crNewDataBackColor = Color.White;
		#endregion

		#region constructor

		/// <summary>
		/// Sets near horizontal and centered vertical alignment in the StringFormat and in the
		/// DrawText enums, so both stay in step before any property setter runs.
		/// </summary>
		public SbEditorBase()
		{
			m_fmt.Alignment = System.Drawing.StringAlignment.Near;
			m_fmt.LineAlignment = StringAlignment.Center;

			m_HAlignEnum = HAlignEnum.Near;
			m_VAlignEnum = VAlignEnum.Center;

			SetStyle(ControlStyles.Selectable, true);
			// UserMouse keeps mouse handling in this control while idle; ShowEditor turns it off
			// for editing and OnEnd turns it back on.
			SetStyle(ControlStyles.UserMouse, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			// Colors are applied once here; later flag changes recolor through their setters.
			SetBackColor(BackColorType.Auto);
			this.TabStop = false;
			this.Size = new System.Drawing.Size(75, 21);
		}

		#endregion

		#region Property

		[Description("제품에 따른 에디터 스타일을 결정 합니다.")]
		[Category("_Melralia")]
		public ProductType EditorStyle {
			get {
				return m_EditorStyle;
			}
			// Every change recolors at once, using the current flags.
			set {
				m_EditorStyle = value;
				// 컨트롤의 색상이 변경되지 않아 변경되므로
				SetBackColor(BackColorType.Auto);
			}
		}
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool NotUseDisableColor {
			get {
				return m_bNotUseDisableColor;
			}
			// The color pass runs again right away, so the new setting shows without waiting for
			// another state change.
			set {
				m_bNotUseDisableColor = value;
				// 컨트롤의 색상이 변경되지 않아 변경되므로
				SetBackColor(BackColorType.Auto);
			}
		}

		#endregion

		#region 상속

		protected override void OnCreateControl() {
			// Copies any Text assigned before the handle existed into the edit buffer, because the
			// Text getter reads m_strCurrentEditText and not base.Text.
			m_strCurrentEditText = base.Text;
			base.OnCreateControl ();
		}

		#region DzError
		/// <summary>EditorBase 가 일으키는 Error Event</summary>
		public event DzErrorEventHandler DzError;
		/// <summary>
		/// DzError 핸들러를 호출한다.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnDzError(DzErrorEventArgs e)
		{
			if (DzError != null)
				DzError(this, e);
		}
		#endregion
		#region IControlBase 멤버

		public bool CanFocusing()
		{
			return Enabled && Visible;
		}

		/// <summary>
		/// pos is ignored; the control returns itself whenever it is enabled and visible, and null
		/// otherwise.
		/// </summary>
		public System.Windows.Forms.Control GetFocusControl(FocusPositionEnum pos)
		{
			return this.CanFocusing() ? (System.Windows.Forms.Control)this : null;
		}

		#endregion

		#region DzEditEvent

		/// <summary>Control Edit 되는 순간 발생하는 Event, Cancel 시 Edit 를 시작하지 않는다.</summary>
		public event DzEditEventHandler StartEdit;
		/// <summary>
		/// SbFormularEditor, SbComboEditor 에서 DropDown 을 했을시 
		/// Edit 시작 함수를 호출하여 DropDwon 시 EditMode로 바뀌는것을 방지한다.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		protected virtual bool OnDzStartEdit(DzEditEventArgs e) {
			if (StartEdit != null)
				StartEdit(this, e);

			return !e.Cancel;
		}

		#endregion

		#region DzFinishEdit

		/// <summary>Control Edit 완료 되면서 발생하는 Event, Validation 작업을 사전 수행 </summary>
		public event DzEditEventHandler FinishEdit;

		/// <summary>
		/// Returns false when a handler cancels; the Delete path in ProcessCmdKey then restores the
		/// previous text.
		/// </summary>
		protected virtual bool OnDzFinishEdit(DzEditEventArgs e) 
		{
			if (FinishEdit != null)
				FinishEdit(this, e);

			// After an accepted edit that ended because of a mouse click, the lost-focus handling
			// (LeaveCell and the recolor) runs here.
			if (!e.Cancel && m_bLostFocusByMouse )
				this.OnLostFocus( new EventArgs() );

			return !e.Cancel;
		}

		#endregion

		#region DzKeyDown

		/// <summary>Control Edit 시 DzKeyDown Event</summary>
		public event DzKeyEventHandler KeyDownEdit;
		protected void OnKeyDownEdit(KeyEventArgs e)
		{
			DzKeyEventArgs dzargs = new DzKeyEventArgs( e );
			
			if ( KeyDownEdit != null )
				KeyDownEdit( this, dzargs );

			// A handler's Cancel becomes Handled on the original args, so cancelling stops further
			// processing of the key.
			e.Handled = dzargs.Cancel;
		}
		#endregion

		#region DzKeyUp

		/// <summary>Control Edit 시 Key 에서 손을 땔때 발생하는 Event</summary>
		public event DzKeyEventHandler KeyUpEdit;
		protected void OnKeyUpEdit(KeyEventArgs e)
		{
			DzKeyEventArgs dzargs = new DzKeyEventArgs( e );
			
			if ( KeyUpEdit != null )
				KeyUpEdit( this, dzargs );

			e.Handled = dzargs.Cancel;
		}
		#endregion

		#region DzKeyPress

		/// <summary>Control Edit 시 Control 의 Valid 여부 체크 Event</summary>
		/// <remarks>ScanCode 값들을 Validation 쉽게 처리</remarks>
		public event DzKeyPressEventHandler KeyPressEdit;
		protected void OnKeyPressEdit( KeyPressEventArgs e)
		{
			// Cancel and Handled start out equal to the incoming Handled, so a key that was
			// already handled still reads as cancelled unless a handler clears it.
			DzKeyPressEventArgs dzargs = new DzKeyPressEventArgs( e.KeyChar );
			dzargs.Cancel = dzargs.Handled = e.Handled;

			if ( KeyPressEdit != null )
				KeyPressEdit( this, dzargs );

			// Handlers may swap the character; the replacement is written back into the original
			// args before Handled is set from Cancel.
			e.KeyChar = dzargs.KeyChar;
			e.Handled = dzargs.Cancel;
		}
		#endregion

		#region DzMouseClick

		/// <summary>Control MouseClick Event</summary>
		/// <remarks>PK선택 버튼, DateControl 선택 버튼, Chart버튼 등 클릭관련 Event</remarks>
		public new event DzMouseEventHandler Click;
		protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
		{
			if( Click != null) 
				Click( this, new DzMouseEventArgs(e));
		
			base.OnMouseClick(e);
		}
		#endregion

		#region DzMouseDoubleClick

		/// <summary>Control Double_Click Event</summary>
		public new event DzMouseEventHandler DoubleClick;
		protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e)
		{
			if(DoubleClick != null)
			{
				DzMouseEventArgs args = new DzMouseEventArgs(e);
				DoubleClick( this, args);
			}

			// A left double-click starts editing only when no code-help ID is set; when an editor
			// child already exists it only gets focus, and otherwise ShowEditor runs.
			if(e.Button == MouseButtons.Left && string.IsNullOrEmpty(m_strCodeHelpID))
			{
				DzEditEventArgs de = new DzEditEventArgs(Text, m_strCurrentEditText);
				OnDzStartEdit(de);

				if( !de.Cancel) {
					if( Controls.Count > 0 ){
						Controls[0].Focus();
					}
					else {
						ShowEditor();
					}
				}
			}
			base.OnMouseDoubleClick(e);
		}

		#endregion
	
		#region DzEnterCell

		/// <summary>Control Focus 이동시 먼저 발생하는 Event</summary>
		public event DzEventHandler EnterCell;
		protected override void OnEnter(EventArgs e)
		{
			// Password input turns the IME off, so no composition window opens over masked text.
			if (this.PasswordChar != '\0')
				this.ImeMode = ImeMode.Disable;
			if( this.EnterCell != null ) this.EnterCell( this, new DzEventArgs() );
			base.OnEnter (e);
		}
		#endregion

		#region DzLeaveCell

		/// <summary>Control Foucs 이동 완료시 발생하는 Event</summary>
		public event DzEventHandler LeaveCell;
 		protected override void OnLostFocus(EventArgs e) 
		{
			// While an editor child exists, focus has only moved into that child, so only the
			// colors are refreshed; LeaveCell and base.OnLostFocus are skipped.
			if( Controls.Count > 0 ) {
				SetBackColor( BackColorType.Auto );
				return;
			}
			if ( this.LeaveCell != null) 
				this.LeaveCell( this, new DzEventArgs() );			
			
			SetBackColor( BackColorType.Auto );
			base.OnLostFocus (e);
		}

		#endregion
		#region IFocusableBase 멤버

		/// <summary>holding Event for Focus movement </summary>
		public event DzMoveFocusEventHandler MoveCell;
		protected virtual void OnDzMoveFocus (DzMoveFocusEventArgs e)
		{
			if ( this.MoveCell != null )
				this.MoveCell( this, e );
		}

		/// <summary>
		/// Blocks moving forward only when input is required and the current edit text is empty;
		/// for example RequireInput true with Text "" returns false.
		/// </summary>
		public bool CanMoveNext()
		{
			if ( this.m_bRequireInput && this.Text.Length == 0 )
				return false;
			return true;
		}

		/// <summary>
		/// Recolors before focusing; OnGotFocus then recolors again with Focused true.
		/// </summary>
		public void SetFocus(FocusPositionEnum pos)
		{
			SetBackColor( BackColorType.Auto );
			this.Focus();
		}
		#endregion

		#region DzKeyDown

		/// <summary>Control KeyDown Event</summary>
		public new event DzKeyEventHandler KeyDown;
		protected override void OnKeyDown(KeyEventArgs e)
		{
			DzKeyEventArgs dzargs = new DzKeyEventArgs(e);
			if(KeyDown != null)
				KeyDown(this, dzargs);

			e.Handled = dzargs.Cancel;
			base.OnKeyDown (e);
		}

		#endregion

		#region DzKeyUp

		/// <summary>Control KeyUp Event</summary>
		public new event DzKeyEventHandler KeyUp;
		protected override void OnKeyUp (KeyEventArgs e)
		{
			DzKeyEventArgs dzargs = new DzKeyEventArgs(e);
			if(KeyUp != null)
				KeyUp(this, dzargs);

			base.OnKeyUp (e);
		}

		#endregion

		#region DzKeyPress

		/// <summary>Control KeyPress Event</summary>
		public new event DzKeyPressEventHandler KeyPress;
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			DzKeyPressEventArgs dzargs = new DzKeyPressEventArgs(e.KeyChar);
			if(KeyPress != null)
				KeyPress(this, dzargs);

			e.Handled = dzargs.Cancel;
			base.OnKeyPress (e);
		}
		#endregion

		/// <summary>
		/// Raises MoveCell only when bUseKeyPress is true; the focus actor is always MyFocus.
		/// </summary>
		protected void DzCallMoveFocus(bool bUseKeyPress, DirectionEnum Direction, Keys key )
		{
			if( bUseKeyPress ) {
				this.OnDzMoveFocus( new DzMoveFocusEventArgs( Direction, FocusActorEnum.MyFocus, key ));
			}			
		}

		/// <summary>
		/// The base version returns a bare Control; derived classes can override it to supply a
		/// real editor.
		/// </summary>
		protected virtual Control CreateInnerControl()
		{
			return new Control();
		}


		protected override void OnImeModeChanged(EventArgs e)
		{

			// A password field forces ImeMode back to Disable and does not pass the mode on to the
			// form.
			if (this.PasswordChar != '\0') {
				this.ImeMode = ImeMode.Disable;
				base.OnImeModeChanged (e);
				return;
			}

			Form form = this.FindForm();
			// Passes the control's IME mode up to the owning form, unless the mode is Disable, so
			// that fields entered later start in the same input language.
			if (form != null && form.ImeMode != this.ImeMode && this.ImeMode != ImeMode.Disable) {
				form.ImeMode = this.ImeMode;
			}
			base.OnImeModeChanged (e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			// Colors are set first, so the focus palette shows even when AutoFrontCursor then
			// moves focus into a child.
			SetBackColor( BackColorType.Auto );
			
			Form form = this.FindForm();
			// Takes the form's IME mode, unless the form's mode is Disable, so the input language
			// carries from field to field.
			if (form != null && this.ImeMode != form.ImeMode && form.ImeMode != ImeMode.Disable) {
				this.ImeMode = form.ImeMode;
			}

			// With AutoFrontCursor on, focus opens the editor right away; a new TextBox child gets
			// the current text with the caret at position 0 and nothing selected.
			if ( AutoFrontCursor ) {
				if( Controls.Count > 0 )
					Controls[0].Focus();
				else {
					if ( ShowEditor() ) {
						TextBox tb = Controls[0] as TextBox;
						if ( tb != null ) {
							tb.Text = m_strCurrentEditText;
							tb.SelectionStart = 0;
							tb.SelectionLength = 0;
						}
					}
				}
			}
			base.OnGotFocus(e);
		}
		
		protected override void OnControlAdded(ControlEventArgs e)
		{
			Point pt;
			// The type is matched by its full name string; a rich text child covers the client
			// area inside a 1-pixel inset, so a 75x21 control holds a 73x19 child at (1,1).
			if( e.Control.GetType().ToString() == "Melralia.Framework.Windows.UI.BaseUIElements.RichTextBoxBase" ) {
				pt = new Point();
                pt.X = this.ClientRectangle.X + 1;
                pt.Y = this.ClientRectangle.Y + 1;

				e.Control.Location = pt;
				e.Control.Size = new Size( Size.Width - 2, Size.Height - 2 );
				e.Control.BackColor = this.DefaultColor;
			}
			else {
				// Any other child is placed 2 pixels from the left and centered vertically; with
				// height 21 and a child 17 high, Y = 10 - 8 = 2 and the width is 75 - 5 = 70.
				pt = new Point();
				pt.X = 2;
				// When the child is as tall as the control or taller, X is reset to 0 and Y stays
				// 0.
				if ( e.Control.Size.Height >= Size.Height ) {
					pt.X = 0;
				}
				else {
					pt.Y = Size.Height /2 - e.Control.Size.Height / 2;
				}
				e.Control.Location = pt;		

				e.Control.Size = new Size( Size.Width-5  , e.Control.Size.Height );
				e.Control.BackColor = this.DefaultColor;
			}
			base.OnControlAdded(e);
		}

		/// <summary>
		/// Ends an edit: mouse handling returns to this control and the edit buffer is pushed into
		/// Text. bLostFocusByMouse is not read here.
		/// </summary>
		protected virtual void OnEnd ( bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse ) {
			this.SetStyle(ControlStyles.UserMouse, true);
			this.Text = m_strCurrentEditText;
			// An accepted edit moves focus with a Return key in the given direction, unless a bad
			// date was flagged; a refused edit only recolors.
			if( bOk ) {
				if( !m_bWrongDate ) {
					DzCallMoveFocus( bUseKeyPress, Direction, Keys.Return );
				}
				else {
                    // 잘못된 날자 입력시 다음 필드로 넘어가지 않는다.
					m_bWrongDate = false;
				}
			}
			else {
				SetBackColor( BackColorType.Auto );
			}
		}

		/// <summary>
		/// Returns false when the control is read-only or disabled. Otherwise it hands mouse input
		/// on by clearing UserMouse and returns true; it adds no child itself, so callers check
		/// Controls.Count afterwards.
		/// </summary>
		protected virtual bool ShowEditor()
		{
			if ( this.ReadOnly || !this.Enabled )
				return false;

			this.SetStyle(ControlStyles.UserMouse, false);
			return true;
		}

		[Description("자동넘김 설정")]
		[Category("_Melralia")]
		[DefaultValue(true)]
		public bool AutoSkip {
			get {
				return this.m_bAutoSkip;
			}
			set {
				this.m_bAutoSkip = value;
			}
		}

		[DefaultValue(false)]
		[Description("첫칸에 커서위치")]
		[Category("_Melralia")]
		public bool AutoFrontCursor {
			get {
				return this.m_bAutoFrontCursor;
			}
			set {
				this.m_bAutoFrontCursor = value;
			}
		}

		[Description("읽기전용 설정")]
		[Category("_Melralia")]
		[DefaultValue(false)]
		public bool ReadOnly {
			get {
				return this.m_bReadOnly;
			}
			set {
				this.m_bReadOnly = value;
				SetBackColor( BackColorType.Auto );
			}
		}

		/// <summary>
		/// Picks between the two read-only palettes (_T and _F) that SetBackColor uses when the
		/// control is read-only, unfocused and not in alert.
		/// </summary>
		public void ReadOnlyWhiteBackColor( bool bCol )
		{
			this.m_bReadOnlyWhiteBackColor = bCol;
			this.SetBackColor( BackColorType.Auto );
		}

		[DefaultValue(Border3DStyle.Flat)]
		[Description("테두리 3D 그리기 설정, BorderStyle 을 Fixed3D 선택시 유효")]
		[Category("_Melralia")]
		public Border3DStyle BorderStyle3D {
			get {
				return m_BorderStyle3D;
			}
			set {
				m_BorderStyle3D = value;
				Invalidate();
			}
		}

		[Description("테두리그리기 설정")]
		[Category("_Melralia")]
		[DefaultValue(BorderStyle.FixedSingle)]
		public BorderStyle BorderStyle {
			get {
				return m_BorderStyle;
			}
			set {
				m_BorderStyle = value;
				Invalidate();
			}
		}

        [Category("_Melralia")]
        [Description("입력시 기존 Text 붙여 입력 여부")]
        [DefaultValue(false)]
		public virtual bool TextRemain 
		{
			get { return m_bTextRemain; }
			set { m_bTextRemain = value; }
		}

		[Description("필수입력을 요하는지 설정")]
		[Category("_Melralia")]
		[DefaultValue(false)]
		public bool RequireInput {
			get {
				return m_bRequireInput;
			}
			set {
				m_bRequireInput = value;
				SetBackColor( BackColorType.Auto );
			}
		}

		#region BackColor

		/// <summary>
		/// EditorBaseColorConfig is built on each call from this control's current settings and
		/// supplies the font, border and back colors for each state.
		/// </summary>
		protected virtual void SetBackColor( BackColorType e ) 
		{
			EditorBaseColorConfig cfg = new EditorBaseColorConfig( this );
			// While an editor child exists, the border and text are black and the back color is
			// DefaultColor, whatever e and the flags say.
			if ( Controls.Count > 0 ) {

				m_fontBrush = Color.FromArgb(0,0,0);
				BorderColor = Color.FromArgb(0,0,0);
				BackColor = DefaultColor;
				return;
			}
			else {
				// New-data coloring overrides every other state, including disabled and focused; a
				// NewDataBackColor left at White falls back to a fixed light blue.
				if ( IsNewDataColor ) {
					m_fontBrush = m_Brush80;
					BorderColor = Color.FromArgb(10,56,99);
					if ( this.m_crNewDataBackColor == Color.White ) {
						BackColor = Color.FromArgb(208,226,250);
					}
					else {
						BackColor = m_crNewDataBackColor;
					}
					return;
				}

				// For Auto the order of precedence is disabled, then focused, then alert, then
				// read-only, then required, then normal; an enabled, unfocused control with both
				// Alert and ReadOnly set gets the alert colors.
				if ( e == BackColorType.Auto ) {
					if(!this.Enabled) {
						m_fontBrush = cfg.DisableFontColor;
						BorderColor = cfg.DisableBorderColor;
						BackColor = cfg.DisableBackColor;
					}
					else if( this.Focused ) {
						if(this.ReadOnly) {
							m_fontBrush = cfg.FocusReadOnlyFontColor;
							BorderColor = cfg.FocusReadOnlyBorderColor;
							BackColor = cfg.FocusReadOnlyBackColor;
						}
						else {
							m_fontBrush = cfg.FocusEnalbeFontColor;
							BorderColor = cfg.FocusEnableBorderColor;
							BackColor = cfg.FocusEnableBackColor;
						}
					}
					else if ( this.Alert ) {
						m_fontBrush = cfg.AlertFontColor;
						BorderColor = cfg.AlertBorderColor;
						BackColor = cfg.AlertBackColor;
					}
					else if( this.ReadOnly ) {
						if ( !m_bReadOnlyWhiteBackColor ) {
							m_fontBrush = cfg.ReadOnlyFontColor_F;
							BorderColor = cfg.ReadOnlyBorderColor_F;
							BackColor = cfg.ReadOnlyBackColor_F;
						}
						else {
							m_fontBrush = cfg.ReadOnlyFontColor_T;
							BorderColor = cfg.ReadOnlyBorderColor_T;
							BackColor = cfg.ReadOnlyBackColor_T;
						}
						
					}
					else if(this.m_bRequireInput) {
						m_fontBrush = cfg.RequireFontColor;
						BorderColor = cfg.RequireBorderColor;
						BackColor = cfg.RequireBackColor;
					}
					else {
						m_fontBrush = cfg.EnableFontColor;
						BorderColor = cfg.EnableBorderColor;
						BackColor = cfg.EnableBackColor;
					}
				}
				else if( e == BackColorType.Disable ) {
					m_fontBrush = cfg.DisableFontColor;
					BorderColor = cfg.DisableBorderColor;
					BackColor = cfg.DisableBackColor;
				}
				else if( e == BackColorType.Alert ) {
					m_fontBrush = cfg.AlertFontColor;
					BorderColor = cfg.AlertBorderColor;
					BackColor = cfg.AlertBackColor;
				}
				else if( e == BackColorType.Focus ) {
					if(this.ReadOnly) {
						m_fontBrush = cfg.FocusReadOnlyFontColor;
						BorderColor = cfg.FocusReadOnlyBorderColor;
						BackColor = cfg.FocusReadOnlyBackColor;
					}
					else {
						m_fontBrush = cfg.FocusEnalbeFontColor;
						BorderColor = cfg.FocusEnableBorderColor;
						BackColor = cfg.FocusEnableBackColor;
					}
				}
				else if( e == BackColorType.ReadOnly ) {
					m_fontBrush = cfg.ReadOnlyFontColor_F;
					BorderColor = cfg.ReadOnlyBorderColor_F;
					BackColor = cfg.ReadOnlyBackColor_F;
				}
				else {
					if(this.m_bRequireInput) {
						m_fontBrush = cfg.RequireFontColor;
						BorderColor = cfg.RequireBorderColor;
						BackColor = cfg.RequireBackColor;
					}
					else {
						m_fontBrush = cfg.EnableFontColor;
						BorderColor = cfg.EnableBorderColor;
						BackColor = cfg.EnableBackColor;
					}
				}
			}

			if ( this.BackColor != BackColor )
				this.BackColor = BackColor;
		}

		#endregion

		/// <summary>
		/// These keys are handled only while no editor child exists; once a child is present most
		/// of them fall through to the base handling, so the child can process them.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData) {
				#region DD, Bscan, Mscan

				// Space opens the editor with the current text and an empty second value, and is
				// always consumed, even when the control is read-only or disabled.
				case Keys.Space:
					if( this.Controls.Count == 0 ) {
						if ( this.ReadOnly || !this.Enabled )
							return true;						
						DzEditEventArgs e = new DzEditEventArgs (this.m_strCurrentEditText, "");
						if(this.OnDzStartEdit(e)) 
							ShowEditor();
						return true;
					}
					break;
				#endregion

				#region DELETE

				case Keys.Delete:
					if( this.Controls.Count == 0 ) {
						if ( this.ReadOnly || !this.Enabled )
							return true;
						// The Delete path: the old previous value is backed up, current moves into
						// previous, current becomes "", and FinishEdit is asked; if it is
						// accepted, Text is cleared and focus moves right, and otherwise both
						// values are restored.
						string backup = this.m_strPrevEditText;
						DzEditEventArgs e = new DzEditEventArgs (this.m_strPrevEditText, this.m_strCurrentEditText);
						if(OnDzStartEdit(e)) {
							this.m_strPrevEditText = this.m_strCurrentEditText;
							this.m_strCurrentEditText = "";
							DzEditEventArgs ev = new DzEditEventArgs( this.m_strPrevEditText, this.m_strCurrentEditText );
							if( this.OnDzFinishEdit( ev )) {
								this.Text = "";
								DzCallMoveFocus( true, DirectionEnum.Right, Keys.Return );							
							}
							else {
								this.m_strCurrentEditText = this.m_strPrevEditText;
								this.m_strPrevEditText = backup;
							}
						}
						return true;
					}
					break;

				#endregion

				#region Back ( BackSpace )

				case Keys.Back:
					if( this.Controls.Count == 0 ) {
						if ( this.ReadOnly || !this.Enabled )
							return true;
						DzEditEventArgs e = new DzEditEventArgs( this.m_strPrevEditText, this.m_strCurrentEditText );
						// The Backspace flag is set only around the start call and ShowEditor, and
						// is cleared before returning.
						m_bBackSpaceKeyPress = true;
						if(OnDzStartEdit(e))
							ShowEditor();
						m_bBackSpaceKeyPress = false;
						return true;
					}
					break;

				#endregion

				#region Return

				case Keys.Return:
					// Return with no Ctrl or Alt moves focus to the right by raising MoveCell with
					// the Return key.
					if( this.Controls.Count == 0 && !ControlUtil.IsControlPress() && !ControlUtil.IsAltPress() ) {
						if( this.Controls.Count == 0 ) {
							OnDzMoveFocus( new DzMoveFocusEventArgs( DirectionEnum.Right, FocusActorEnum.MyFocus, keyData ));
						}
						else {
							OnEnd( true, true, DirectionEnum.Right, false );
						}
						return true;
					}
					break;

				#endregion

				#region Tab

				// Tab and Shift+Tab are always consumed, so WinForms does not move focus itself;
				// without Ctrl or Alt and with no child, they go to OnKeyDown, where KeyDown
				// handlers can act on them.
				case Keys.Tab:
					if( !ControlUtil.IsControlPress() && !ControlUtil.IsAltPress() ) {
						if( this.Controls.Count == 0 ) {
							KeyEventArgs e = new KeyEventArgs(keyData);
							OnKeyDown(e);
						} 
					}
					return true;

				#endregion

				#region Shift + Tab

				case Keys.Shift | Keys.Tab:
					if( !ControlUtil.IsControlPress() && !ControlUtil.IsAltPress() ) {
						if( this.Controls.Count == 0 ) {
							KeyEventArgs e = new KeyEventArgs(keyData);
							OnKeyDown(e);
						} 
					}
					return true;

				#endregion

				#region Arrows

				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
					// Plain arrow keys (no Ctrl, Shift or Alt) raise MoveCell in their own
					// direction; any modifier lets the key fall through to the base handling.
					if( this.Controls.Count == 0 && !ControlUtil.IsControlPress() && !ControlUtil.IsShiftPress() && !ControlUtil.IsAltPress() ) {
						if( keyData == Keys.Left ) { 
							if( this.Controls.Count == 0 ) {
								OnDzMoveFocus( new DzMoveFocusEventArgs( DirectionEnum.Left, keyData ));
							}
							else {
								OnEnd( true, true, DirectionEnum.Left, false );
							}
						}
						else if( keyData == Keys.Up ) {
							if( this.Controls.Count == 0 ) {
								OnDzMoveFocus( new DzMoveFocusEventArgs( DirectionEnum.Up, keyData ));
							}
							else {
								OnEnd( true, true, DirectionEnum.Up, false );
							}
						}
						else if( keyData == Keys.Right ) {
							if( this.Controls.Count == 0 ) {
								OnDzMoveFocus( new DzMoveFocusEventArgs( DirectionEnum.Right, keyData ));
							}
							else {
								OnEnd( true, true, DirectionEnum.Right, false );
							}
						}
						else if( keyData == Keys.Down ) {
							if( this.Controls.Count == 0 ) {
								OnDzMoveFocus( new DzMoveFocusEventArgs( DirectionEnum.Down, keyData ));
							}
							else {
								OnEnd( true, true, DirectionEnum.Down, false );
							}
						}
						return true;
					}
					break;
				#endregion
			}
		
			return base.ProcessCmdKey (ref msg, keyData);
		}
		#endregion

		/// <summary>
		/// The rectangle is inset 1 pixel at the top and 3 pixels at each side; the flags always
		/// include DT_SINGLELINE together with the current alignment enums.
		/// </summary>
		private void DrawText(IntPtr hdc, Rectangle clip, string str) {
			RECT r = new RECT();
			r.Top = clip.Top + 1;
			r.Left = clip.Left + 3;
			r.Bottom = clip.Bottom;
			r.Right = clip.Right - 3;
			
			int flags = DT_SINGLELINE | (int)this.m_VAlignEnum | (int)this.m_HAlignEnum;
			// The length passed is the byte count of the string in the system default encoding.
			User32.DrawText(hdc, str, System.Text.Encoding.Default.GetByteCount(str), ref r, flags);
		}

		public void SetTextColor(IntPtr hdc, Color color) {
			// Packs the color into Win32 COLORREF order 0x00BBGGRR; for example (84, 77, 79) gives
			// 0x4F4D54.
			int crTextColor = (color.B & 0xFF) << 16 | (color.G & 0xFF) << 8 | (color.R & 0xFF) << 0;
			GDI32.SetTextColor( hdc, crTextColor) ;
		}

		protected override void OnPaint(PaintEventArgs e) {
			// The text is painted only while idle; during editing the child draws the value.
			if (this.Controls.Count == 0) {
				try {
					Rectangle r = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.Width, this.Height);
					IntPtr hdc = e.Graphics.GetHdc();
					// Background mode 1 is TRANSPARENT, so the text is drawn over the back color
					// that was already painted.
					GDI32.SetBkMode(hdc, 1);
					// The HFONT made from Font is selected into the DC, then put back and deleted
					// once the text is drawn, before the HDC is released back to Graphics.
					IntPtr hfont = Font.ToHfont();
					IntPtr hOldFont = GDI32.SelectObject(hdc, hfont);
                    SetTextColor(hdc, m_fontBrush);

					DrawText( hdc, r, m_strViewText );
					
					GDI32.SelectObject(hdc, hOldFont);
					GDI32.DeleteObject(hfont);
					e.Graphics.ReleaseHdc(hdc);

					// A memo column with memo text gets a 5-pixel red triangle in the top-right
					// corner.
					if ( m_bIsMemoCol && MemoText != string.Empty ) {
						Point pt = new Point( this.ClientRectangle.Width -1, this.ClientRectangle.Y );
						Point[] points = new Point[] {
							new Point(pt.X-5, pt.Y),   
							new Point(pt.X,pt.Y) ,   
							new Point(pt.X,pt.Y+5)};
						e.Graphics.FillPolygon(System.Drawing.Brushes.Red, points);
					}
				}
				catch ( Exception ) {
				}
			}
		}

		protected override bool IsInputChar(char charCode)
		{
			// The character code is cast to Keys, so Tab (9), Escape (27) and Return (13) are
			// matched by their character values and passed to the base check.
			Keys cKey = (Keys)charCode;
			switch (cKey)
			{
				case Keys.Tab:
				case Keys.Escape:
				case Keys.Return:
					break;
				default: 
					// Any other character starts editing and is re-sent as WM_CHAR so the first
					// keystroke reaches the inner editor. True is returned even when the edit is
					// refused. Mono asks twice for one key: an open editor already has it.
					if (this.Controls.Count > 0) return true;
					if(!OnDzStartEdit(new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText)))
						return true;

					this.ShowEditor();
					if (this.Controls.Count > 0 ) {
						OnKeyDownEdit(new KeyEventArgs(cKey));
						User32.SendMessage(this.Controls[0].Handle, WM_CHAR, (int)cKey, (IntPtr)0);
					}
					return true;
			}

			return base.IsInputChar(charCode);
		}

		protected override void WndProc(ref System.Windows.Forms.Message msg)
		{
			// WM_IME_SETCONTEXT is answered with 0 and never reaches the base handler.
			if ( msg.Msg == WM_IME_SETCONTEXT) {
				msg.Result = (IntPtr)0;
				return;
			}

			// The start of an IME composition opens the editor and forwards the message to the new
			// child, so the first composed character lands there. If the start is refused, the
			// message is swallowed and m_bImeStartEditCancel is set; if the start is accepted but
			// no child appears, it goes on to the base handler.
			if (msg.Msg == WM_IME_STARTCOMPOSITION)
			{
				if (OnDzStartEdit(new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText)))
				{
					this.ShowEditor();
					if (this.Controls.Count > 0) {
						Keys key = (Keys)(int)msg.WParam;
						OnKeyDownEdit(new KeyEventArgs(key));
						User32.SendMessage(this.Controls[0].Handle, msg.Msg, (int)msg.WParam, msg.LParam);
						msg.Result = IntPtr.Zero;
						return;
					}
				}
				else
				{
					m_bImeStartEditCancel = true;
					msg.Result = IntPtr.Zero;
					return;
				}
			}
			else if (msg.Msg == WM_IME_COMPOSITION && this.Controls.Count > 0) {
				User32.SendMessage(this.Controls[0].Handle, msg.Msg, (int)msg.WParam, msg.LParam);
				msg.Result = IntPtr.Zero;
				return;
			}

			base.WndProc (ref msg);

			// The border is drawn after the base WM_PAINT handling, so it is painted over the
			// client painting, unless BorderStyle is None.
			if (msg.Msg == WM_PAINT) {

				if ( BorderStyle != BorderStyle.None ) {
					DrawBorder( ref msg, this.Width, this.Height );
				}
			}
		}

		protected override void OnEnabledChanged(EventArgs e) {
			SetBackColor( BackColorType.Auto );
			base.OnEnabledChanged (e);
		}

		protected virtual void DrawBorder( ref Message m, int width, int height) {
			try
			{
				// Takes a window DC clipped by the parent, with the message's WParam passed as the
				// region argument. FixedSingle draws a solid line in BorderColor; any other style
				// draws a 3D border in BorderStyle3D.
				IntPtr hdc = User32.GetDCEx(m.HWnd, m.WParam, DCX_WINDOW | DCX_PARENTCLIP);
				if (hdc != IntPtr.Zero)
				{
					Graphics g = Graphics.FromHdc(hdc);
					if ( this.BorderStyle == BorderStyle.FixedSingle )
						ControlPaint.DrawBorder(g, this.DisplayRectangle, this.BorderColor, ButtonBorderStyle.Solid);
					else
						ControlPaint.DrawBorder3D(g, this.DisplayRectangle, this.BorderStyle3D);
				
					m.Result = new System.IntPtr(1);
					User32.ReleaseDC(m.HWnd, hdc);
					g.Dispose();
				}
			}
			catch {
				throw;
			}	
		}

		#region IKeyboardBase 멤버

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Drawing.Color FocusColor
		{
			get
			{
				return this.m_colorFocus;
			}
			set
			{
				this.m_colorFocus = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color FocusBackColorReadOnly
		{
			get
			{
				return this.m_FocusBackColorReadOnly;
			}
			set
			{
				this.m_FocusBackColorReadOnly = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color DefaultColor
		{
			get
			{
				return m_colorDefault;
			}
			set
			{
				m_colorDefault = value;
				SetBackColor( BackColorType.Auto );
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color DisableColor
		{
			get
			{
				return m_colorDisable;
			}
			set
			{
				m_colorDisable = value;
				SetBackColor( BackColorType.Auto );
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color ReadOnlyColor
		{
			get
			{
				return m_colorReadOnly;
			}
			set
			{
				m_colorReadOnly = value;
				SetBackColor( BackColorType.Auto );
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color BorderColor
		{
			get
			{
				return m_colorBorder;
			}
			set
			{
				m_colorBorder = value;
				// Only repaints; the next SetBackColor call overwrites this value with the palette
				// color.
				Invalidate();
			}
		}

		#endregion

        #region Align

		[Category("_Melralia")]
		[Description("수직기준 텍스트 정렬 방법")]
		[DefaultValue(StringAlignment.Center)]
		public StringAlignment VAlign
		{
			get
			{
				// Getter and setter go through m_fmt, while the setter also keeps m_VAlignEnum in
				// step, because DrawText paints from the enum and not from the StringFormat; Far
				// maps to Bottom (0x08).
				return m_fmt.LineAlignment;
			}
			set
			{
				m_fmt.LineAlignment = value;
				switch( value )
				{
					case StringAlignment.Center:
						m_VAlignEnum = VAlignEnum.Center;
						break;
					case StringAlignment.Far:
						m_VAlignEnum = VAlignEnum.Bottom;
						break;
					case StringAlignment.Near:
						m_VAlignEnum = VAlignEnum.Top;
						break;
				}
				Invalidate();
			}
		}

		[Description("수평기준 텍스트 정렬 방법")]
		[Category("_Melralia")]
		public StringAlignment HAlign
		{
			get
			{
				return m_fmt.Alignment;
			}
			set
			{
				// Near, Center and Far map to HAlignEnum values 0, 1 and 2, which DrawText uses as
				// DT_LEFT, DT_CENTER and DT_RIGHT.
				m_fmt.Alignment = value;
				switch( value )
				{
					case StringAlignment.Center:
						m_HAlignEnum = HAlignEnum.Center;
						break;
					case StringAlignment.Far:
						m_HAlignEnum = HAlignEnum.Far;
						break;
					case StringAlignment.Near:
						m_HAlignEnum = HAlignEnum.Near;
						break;
				}
				Invalidate();
			}
		}

		[Description("텍스트를 나타내는 방법")]
		[Category("_Melralia")]
		[DefaultValue(StringFormatFlags.LineLimit)]
		public StringFormatFlags FormatFlags
		{
			get
			{
				return m_fmt.FormatFlags;
			}
			set
			{				
				// Stored in m_fmt; OnPaint draws with DrawText, which reads only the alignment
				// enums.
				m_fmt.FormatFlags = value;
				Invalidate();
			}
		}
		#endregion

		/// <summary>
		/// Gets or sets the character used to mask characters of a password in a <see cref="TextBox"/> control.
		/// </summary>
		/// <returns>The character to display in place of the character that typed by the user. The default is the null character (0).</returns>
		[Description("암호 입력에 표시할 문자를 나타냅니다.")]
		[Category("_Melralia")]
		[DefaultValue('\0')]
		public virtual char PasswordChar
		{
			// A non-null character disables the IME in OnEnter and OnImeModeChanged.
			get { return m_cPasswordChar; }
			set { m_cPasswordChar = value; }
		}

		#region IMemoBase 멤버

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Color AlertColor
		{
			get
			{
				return m_AlertColor;
			}
			set
			{
				m_AlertColor = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Alert {
			get {
				return this.m_bAlert;
			}
			// Setting Alert recolors right away; the alert palette shows only when the control is
			// enabled and unfocused.
			set {
				this.m_bAlert = value;
				SetBackColor( BackColorType.Auto );
			}
		}

        [Category("_Melralia")]
        [DefaultValue(false)]
        [Description("이 컨트롤에 메모를 띄울건지 설정하거나 해제합니다.")]
		public bool IsMemoCol {
			get {
				return m_bIsMemoCol;
			}
			set {
				// Repaints so that OnPaint adds or removes the memo corner marker.
				m_bIsMemoCol = value;
				Invalidate();
			}
		}

		[Description("메모에 띄울 컬럼을 바인드 합니다.\n이 속성값은 IsMemoCol이 true일 경우에만 적용됩니다.")]
		public virtual string MemoBindText {
			get {
				return m_strMemoBindText;
			}
			set {
				m_strMemoBindText = value;
				Invalidate();
			}
		}
        [Category("_Melralia")]
        [DefaultValue("")]
        [Description("메모를 기록합니다.")]
		public string MemoText {
			get {
				return m_strMemoText;
			}
			set {
				m_strMemoText = value;
				Invalidate();
			}
		}

		#endregion

        /// <summary>
        /// The getter returns the edit buffer m_strCurrentEditText, and the setter writes
        /// base.Text. With AutoFrontCursor on and a child present, the value is also copied into
        /// the child.
        /// </summary>
        [Category("_Melralia")]
		public override string Text
		{
            get
            {
                return m_strCurrentEditText;
            }
			set
			{
				if ( AutoFrontCursor && Controls.Count > 0 )
					Controls[0].Text = value;
                base.Text = value;
				Invalidate();
			}
		}

		[Browsable( false )]
		[DefaultValue( false )]
		public virtual bool EmptyToZero
		{
			get { return m_bEmptyToZero; }
			set { m_bEmptyToZero = value; }
		}

        #region NewData Color

        [Browsable(false)]
        [DefaultValue(false)]
        public bool IsNewDataColor
        {
            get
            {
                return m_bNewLoadedData;
            }
            set
            {
                // Recolors at once; while this is true, new-data coloring wins over every other
                // state in SetBackColor.
                m_bNewLoadedData = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        [Browsable(false)]
        [DefaultValue(typeof(Color), "White")]
        public Color NewDataBackColor
        {
            get 
            { 
                return m_crNewDataBackColor; 
            }
            // White means off: setting White clears the new-data flag, and any other color sets
            // it, for example Color.Yellow turns it on with a yellow back.
            set { 
                m_crNewDataBackColor = value;
                if ( value == Color.White ) {
                    m_bNewLoadedData = false;
                }
                else {
                    m_bNewLoadedData = true;
                }
                SetBackColor( BackColorType.Auto ); 
            }
        }

        #endregion

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		/// <summary>
		/// Keeps the base left and right margins and sets top and bottom to 0, so editors stacked
		/// in a layout touch vertically.
		/// </summary>
		protected override Padding DefaultMargin
		{
			get
			{
				Padding _Margin = base.DefaultMargin;
				return new Padding(_Margin.Left, 0, base.DefaultMargin.Right, 0);
			}
		}

		[Browsable( false )]
		protected string ViewText
		{
			get { return m_strViewText ; }
			// Each assignment calls Invalidate, so the control repaints with the new text.
			set { m_strViewText = value ; this.Invalidate() ; }
		}
	}
}
