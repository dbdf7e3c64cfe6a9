/*
 * Defines a button control that draws a glyph over the base painting, chosen by its style: nothing
 * extra for Normal and MenuButton, three dots for CodeHelp, and one or two triangles for the other
 * styles. Keyboard, click and double-click notifications are raised again as framework event args
 * through events that hide the base ones. A click runs in a fixed order: it pops up the menu items
 * (MenuButton style only), raises Click, then raises CodeHelp (CodeHelp style only). Binding sets
 * Text from the data and reports the raw value. The two top-level state enums share the numeric
 * values of the nested State enum.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    #region - TSB_State : 상수(Const) -
    /// <summary>
    /// This provides the attribute for TSB_State.
    /// </summary>
    public enum TSB_State
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 1,
        /// <summary>
        /// MouseOver
        /// </summary>
        MouseOver = 2,
        /// <summary>
        /// MouseDown
        /// </summary>
        MouseDown = 3,
        /// <summary>
        /// Disable
        /// </summary>
        Disable = 4,
    }
    #endregion

    #region - TSBCMN_State : 상수(Const) -
    /// <summary>
    /// This provides the attribute for TSBCMN_State.
    /// </summary>
    public enum TSBCMN_State
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 1,
        /// <summary>
        /// MouseOver
        /// </summary>
        MouseOver = 2,
        /// <summary>
        /// MouseDown
        /// </summary>
        MouseDown = 3,
        /// <summary>
        /// Disable
        /// </summary>
        Disable = 4,
    }
    #endregion

    #region - SydaZaButton : 업무 버튼 -
    /// <summary>
    /// 업무 화면의 버튼: 일반, 코드도움, 화살표, 메뉴 모양. Click은 DzMouseEventHandler로 알린다(마우스와 키보드 모두).
    /// </summary>
    [ToolboxItem(true)]
    public class SydaZaButton : Melralia.Framework.Windows.UI.BaseUIElements.SpButtonBase, Melralia.Framework.Windows.Interfaces.IText,
        Melralia.Fuzzy.Windows.Interface.IDzControl, Melralia.Fuzzy.Windows.Interface.IDzCodeHelpable, Melralia.Framework.Windows.Interfaces.IControlBase,
        Melralia.Framework.Windows.Interfaces.IKeyboardBase, Melralia.Framework.Windows.Interfaces.IMouseBase
    {
        /// <summary>
        /// SMALL_HELP and Help share CodeHelp's value, and SmallButton shares Normal's, so each
        /// alias paints and clicks exactly like its target; Clear and Color_SandGray get no branch
        /// of their own in OnPaint and therefore draw a single triangle.
        /// </summary>
        public enum ButtonStyle
        {
            Normal, CodeHelp, Arrow_1, Arrow_2, MenuButton,
            Clear, Color_SandGray,
            SMALL_HELP = CodeHelp,
            Help = CodeHelp,
            SmallButton = Normal
        }

        public enum ArrowDirection
        {
            Left, Right, Up, Down
        }

        /// <summary>
        /// Values 1 to 4 match TSB_State and TSBCMN_State, so a cast between these enums keeps the
        /// meaning.
        /// </summary>
        public enum State
        {
            Normal = 1, MouseOver = 2, MouseDown = 3, Disable = 4
        }

        private ButtonStyle _style = ButtonStyle.Normal;
        private ArrowDirection _arrow = ArrowDirection.Right;
        private State _state = State.Normal;
        private bool _isSmallHeight;

        /// <summary>
        /// MenuItems starts as an empty array rather than null, and Focusable starts true, so
        /// GetFocusControl returns this button until Focusable is cleared.
        /// </summary>
        public SydaZaButton()
        {
            this.TextKey = string.Empty;
            this.MenuItems = new string[0];
            this.Focusable = true;
        }

        [Category("_Melralia"), Description("버튼 스타일을 지정 합니다.")]
        public ButtonStyle NowButtonStyle
        {
            get { return _style; }
            set { _style = value; Invalidate(); }
        }

        [Category("_Melralia"), Description("화살표 방향을 지정 합니다.")]
        public ArrowDirection ArrowBtnDirection
        {
            get { return _arrow; }
            set { _arrow = value; Invalidate(); }
        }

        [Category("_Melralia")]
        public string TextKey { get; set; }

        [Category("_Melralia")]
        public string GuideKey { get; set; }

        [Category("_Melralia")]
        public string CodeHelpID { get; set; }

        [Category("_Melralia")]
        public string BindText { get; set; }

        [Category("_Melralia"), Description("포커스를 받을지를 선택한다")]
        public bool Focusable { get; set; }

        /// <summary>
        /// 메뉴 버튼(MenuButton)이 누르면 펼치는 항목.
        /// </summary>
        [Category("_Melralia")]
        public string[] MenuItems { get; set; }

        /// <summary>
        /// 낮은 버튼(높이 18).
        /// </summary>
        [Category("_Melralia")]
        public bool IsSmallHeight
        {
            get { return _isSmallHeight; }
            // Only setting true changes the size (Height becomes 18); setting false leaves the
            // current Height as it is.
            set { _isSmallHeight = value; if (value) Height = 18; }
        }

        /// <summary>
        /// These events hide the base events with 'new', so handlers attached through a base-typed
        /// reference go to the base events and are not raised by the overrides below.
        /// </summary>
        public new event Melralia.Framework.Windows.Interfaces.DzMouseEventHandler Click;
        public new event Melralia.Framework.Windows.Interfaces.DzMouseEventHandler DoubleClick;
        public new event Melralia.Framework.Windows.Interfaces.DzKeyEventHandler KeyUp;
        public new event Melralia.Framework.Windows.Interfaces.DzKeyPressEventHandler KeyPress;
        public event Melralia.Framework.Windows.Interfaces.DzErrorEventHandler DzError;
        public event Melralia.Fuzzy.Windows.Interface.DzBindDataChangeEventHandler BindDataChange;
        public event Melralia.Fuzzy.Windows.Interface.DzBindTextChangeEventHandler BindTextChange;

        /// <summary>
        /// 코드도움 모양 버튼을 누르면 알린다(CodeHelpID, 클래스ID, 어셈블리).
        /// </summary>
        public event Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventHandler CodeHelp;
        public event Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventHandler CodeSearch;

        [Category("_Melralia")]
        public string CodeHelpClsID { get; set; }

        [Category("_Melralia")]
        public string CodeHelpAssemblyPath { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Melralia.Fuzzy.Windows.Interface.ValidateionField ValidatingField { get; set; }

        public void SetBindData(object data)
        {
            // Null data becomes an empty Text, but BindDataChange still receives the original
            // value, null included.
            Text = data == null ? string.Empty : data.ToString();
            if (BindDataChange != null) BindDataChange(this, new Melralia.Fuzzy.Windows.Interface.DzBindDataChangeEventArgs(data));
        }

        public void Clear()
        {
            Text = string.Empty;
        }

        public void SetReadOnly(bool bReadOnly)
        {
            // Read-only is expressed as disabled, which also makes OnPaint draw the glyph in
            // GrayText.
            Enabled = !bReadOnly;
        }

        public bool CanFocusing()
        {
            return Focusable;
        }

        public Control GetFocusControl(Melralia.Framework.Windows.Interfaces.FocusPositionEnum pos)
        {
            // The position argument is ignored; the result is this button or null, depending only
            // on Focusable.
            return CanFocusing() ? this : null;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (KeyUp != null) KeyUp(this, new Melralia.Framework.Windows.Interfaces.DzKeyEventArgs(e.KeyData));
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (KeyPress != null) KeyPress(this, new Melralia.Framework.Windows.Interfaces.DzKeyPressEventArgs(e.KeyChar));
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // The args are fixed (left button, two clicks, zero coordinates), so handlers do not
            // learn the real pointer position.
            if (DoubleClick != null) DoubleClick(this, new Melralia.Framework.Windows.Interfaces.DzMouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The menu opens at (0, Height) in button coordinates, just below the bottom-left
            // corner, and only if at least one item exists.
            if (_style == ButtonStyle.MenuButton && MenuItems != null && MenuItems.Length > 0)
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                foreach (string item in MenuItems) menu.Items.Add(item);
                menu.Show(this, 0, Height);
            }
            // Event args that already are DzMouseEventArgs are passed through unchanged; otherwise
            // a synthetic single left click at 0,0 is sent, which is the case for
            // keyboard-triggered clicks.
            if (Click != null)
                Click(this, e as Melralia.Framework.Windows.Interfaces.DzMouseEventArgs ?? new Melralia.Framework.Windows.Interfaces.DzMouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            if (_style == ButtonStyle.CodeHelp && CodeHelp != null)
                CodeHelp(this, new Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventArgs(CodeHelpID, CodeHelpClsID, CodeHelpAssemblyPath, this));
        }

        /// <summary>
        /// 그리는 상태(눌린 채로 보이게 할 때 MouseDown).
        /// </summary>
        [Browsable(false)]
        public State ButtonState
        {
            get { return _state; }
            set { _state = value; Invalidate(); }
        }

        public new event Melralia.Framework.Windows.Interfaces.DzKeyEventHandler KeyDown;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (KeyDown != null) KeyDown(this, new Melralia.Framework.Windows.Interfaces.DzKeyEventArgs(e.KeyData));
        }

        /// <summary>
        /// These write the field directly instead of going through ButtonState, so no Invalidate is
        /// requested here.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e) { _state = State.MouseOver; base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { _state = State.Normal; base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The base painting is drawn first; for the other styles the glyph is then drawn on
            // top of it.
            if (_style == ButtonStyle.Normal || _style == ButtonStyle.MenuButton) return;
            // 코드도움은 점 세 개, 화살표는 한 겹 또는 두 겹 삼각형을 가운데에 그린다.
            Rectangle r = ClientRectangle;
            // Centre in client coordinates; for a 20x20 button c is (10,10).
            Point c = new Point(r.Width / 2, r.Height / 2);
            using (Brush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                if (_style == ButtonStyle.CodeHelp)
                {
                    // For i = -1, 0, 1 the squares start at x = c.X-4, c.X-1 and c.X+2; with
                    // c=(10,10) that gives 2x2 dots at x 6, 9, 12 on row y 12.
                    for (int i = -1; i <= 1; i++) e.Graphics.FillRectangle(b, c.X + i * 3 - 1, c.Y + 2, 2, 2);
                    return;
                }
                int n = _style == ButtonStyle.Arrow_2 ? 2 : 1;
                for (int i = 0; i < n; i++)
                {
                    // Arrow_2 draws two triangles shifted -3 and +3 along the arrow's axis (x for
                    // Left/Right, y for Up/Down); a single arrow gets no shift.
                    int o = n == 1 ? 0 : (i == 0 ? -3 : 3);
                    Point[] p;
                    switch (_arrow)
                    {
                        case ArrowDirection.Left: p = new[] { new Point(c.X - 2 + o, c.Y), new Point(c.X + 2 + o, c.Y - 4), new Point(c.X + 2 + o, c.Y + 4) }; break;
                        case ArrowDirection.Up: p = new[] { new Point(c.X, c.Y - 2 + o), new Point(c.X - 4, c.Y + 2 + o), new Point(c.X + 4, c.Y + 2 + o) }; break;
                        case ArrowDirection.Down: p = new[] { new Point(c.X, c.Y + 2 + o), new Point(c.X - 4, c.Y - 2 + o), new Point(c.X + 4, c.Y - 2 + o) }; break;
                        // Right, the default direction, lands here: the tip is at c.X+2 and the
                        // base is at c.X-2, so with c=(10,10) the points are (12,10), (8,6) and
                        // (8,14).
                        default: p = new[] { new Point(c.X + 2 + o, c.Y), new Point(c.X - 2 + o, c.Y - 4), new Point(c.X - 2 + o, c.Y + 4) }; break;
                    }
                    e.Graphics.FillPolygon(b, p);
                }
            }
        }
    }
    #endregion
}
