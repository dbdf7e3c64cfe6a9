/*
 * Hosts a single-line TextBox as an in-cell editor for the grid. The public Editor* methods are
 * thin entry points into protected virtual or abstract hooks, so subclasses supply value
 * formatting, parsing and validation. InitializeEditor copies display attributes and the starting
 * value into fields; on each focus entry OnEnter writes that value back into Text and then applies
 * the start-edit mode to clear, keep or place the caret. Static helpers send Win32 edit messages
 * to read caret lines, so key handling can tell when arrow keys should leave the editor instead of
 * moving the caret.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;

    //
    // Summary:
    //     Base embedded editor implementation for TextBox based editors.
    public abstract class TextEditorBase : TextBox, IEmbeddedEditor
    {
        //
        // Summary:
        //     Protected properties and members

        //
        // Summary:
        //     Gets the editor representation string value.
        //
        // Parameters:
        //   value:
        //     Object value to format.
        //
        //   mask:
        //     Mask to use.
        //
        // Returns:
        //     string containing the inner representation of the value in the culture
        protected abstract string GetEditorFormat(object value, string mask);

        //
        // Summary:
        //     Gets the editor object value.
        //
        // Returns:
        //     object containing the inner representation of the value in the culture.
        protected abstract object GetEditorValue();

        //
        // Summary:
        //     Check if the current edition value is valid.
        //
        // Returns:
        //     if the value is valid.
        protected abstract bool GetEditorValueIsValid();

        //
        // Summary:
        //     Protected members

        protected object m_oldData;

        /// <summary>
        /// Controls what happens to the text and caret each time the editor gains focus; defaults
        /// to clearing the text.
        /// </summary>
        private CellStartEditModeEnum m_startEditMode = CellStartEditModeEnum.Clear;
        private OneGridControlBase m_grid;

        /// <summary>
        /// Read from the "MaxLength" attribute; Int32.MaxValue when the attribute is absent.
        /// </summary>
        protected internal int maxLength = Int32.MaxValue;

        /// <summary>
        /// When set, the first mouse-up selects all text and then clears this flag. While it is
        /// set, entering in Clear or Select mode keeps the text so there is something to select.
        /// </summary>
        private bool m_bNeedAllSelectOnMouseDown = false;

        private char[] m_allowInputChar;

        private bool hasCodeHelp;

        private bool expandWidth = false;

        //
        // Summary:
        //     Public constructor
        public TextEditorBase(OneGridControlBase grid)
        {
            // Selectable lets the control take focus, while TabStop is false so the Tab key never
            // cycles onto the editor.
            SetStyle(ControlStyles.Selectable, true);
            m_grid = grid;
            TabStop = false;
        }

        internal OneGridControlBase Grid
        {
            get
            {
                return m_grid;
            }
            set
            {
                m_grid = value;
            }
        }

        public CellStartEditModeEnum CellStartEditMode
        {
            get { return m_startEditMode; }
            set { m_startEditMode = value; }
        }

        public char[] AllowInputChar
        {
            get { return this.m_allowInputChar; }
            set { this.m_allowInputChar = value; }
        }

        //
        // Summary:
        //     Initialize method.
        //
        // Parameters:
        //   value:
        //     Initial valid.
        //
        //   attr:
        //     Attribase to aplly to the embedded editor.
        protected virtual void InitializeEditor(object value, IDictionary attr)
        {
            // Initialize default attributes.
            this.Font = (Font)EmbeddedEditor.GetAttribute(attr, "Font", this.Parent.Font);
            // Colors and font fall back to the parent's values, so Parent must be set before
            // initialization or these lines throw.
            this.ForeColor = (Color)EmbeddedEditor.GetAttribute(attr, "ForeColor", this.Parent.ForeColor);
            this.BackColor = (Color)EmbeddedEditor.GetAttribute(attr, "BackColor", this.Parent.BackColor);
            // The grid's HAlignEnum is mapped to the WinForms HorizontalAlignment; any value other
            // than Center or Right ends up as Left.
            this.TextAlign = this.GetTextAlingment((HAlignEnum)EmbeddedEditor.GetAttribute(attr, "TextHAlign", HAlignEnum.Left));
            this.ReadOnly = (bool)EmbeddedEditor.GetAttribute(attr, "ReadOnly", false);
            this.maxLength = (int)EmbeddedEditor.GetAttribute(attr, "MaxLength", Int32.MaxValue);
            this.m_bNeedAllSelectOnMouseDown = (bool)EmbeddedEditor.GetAttribute(attr, "SelectAllOnMouseDown", false);

            this.hasCodeHelp = (bool)EmbeddedEditor.GetAttribute(attr, "HasCodeHelp", false);

            this.m_startEditMode = (CellStartEditModeEnum)EmbeddedEditor.GetAttribute(attr, "CellStartEditMode", CellStartEditModeEnum.Clear);

            // The incoming value is kept rather than written to Text here; OnEnter copies it into
            // Text each time the editor is entered.
            this.m_oldData = value;

            this.Multiline = false;
            this.AcceptsTab = true;

            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Padding = new Padding(10, 10, 10, 10);
            this.Margin = new Padding(10, 10, 10, 10);
        }

        private HorizontalAlignment GetTextAlingment(HAlignEnum align)
        {
            HorizontalAlignment result = HorizontalAlignment.Left;
            switch (align)
            {
                case HAlignEnum.Center:
                    result = HorizontalAlignment.Center;
                    break;
                case HAlignEnum.Right:
                    result = HorizontalAlignment.Right;
                    break;
                default: break;
            }
            return result;
        }

        //
        // Summary:
        //     Check if the key event must end to edition
        //
        // Parameters:
        //   e:
        //     Keys event.
        //
        // Returns:
        //     true if the keydown event ends the edition session
        protected virtual bool KeyDownFinishEdit(KeyEventArgs e)
        {
            // KeyData includes modifier bits, so only the bare key matches: Shift+Tab or
            // Ctrl+Enter do not end the edit here.
            if (e.KeyData == Keys.Return || e.KeyData == Keys.Enter || e.KeyData == Keys.Up
                || e.KeyData == Keys.Down || e.KeyData == Keys.Escape || e.KeyData == Keys.Tab)
            {
                return true;
            }

            return false;
        }

        //
        // Summary:
        //     Set the into the visual cell.
        //
        // Parameters:
        //   rc:
        //     Rectangle handle.
        protected virtual void SetEditorUpdateBound(Rectangle rc)
        {
            int left = rc.X;

            int top = rc.Y;

            int width = rc.Width;

            int height = rc.Height;


            // Centers the editor vertically using its current height before that height changes.
            // Example: a cell at (0,0) sized 100x24 with the editor 20 high gives top 2, then 3
            // after the one-pixel inset, left 1, width 98 and height 22.
            top = top + (rc.Height - this.Size.Height) / 2;



            left++;

            top++;

            width = width - 2;

            height = height - 2;


            this.Location = new Point(left, top);

            this.Size = new Size(width, height);
        }

        //
        // Summary:
        //     Public Members

        public string EditorFormat(object value, string mask)
        {
            return this.GetEditorFormat(value, mask);
        }

        public UITypeEditorEditStyle EditorGetStyle()
        {
            // None tells callers the editor opens no drop-down or modal dialog.
            return UITypeEditorEditStyle.None;
        }

        public object EditorGetValue()
        {
            return GetEditorValue();
        }

        public void EditorInitialize(object value, IDictionary editorAttributes)
        {
            this.InitializeEditor(value, editorAttributes);
        }

        public bool EditorKeyDownFinishEdit(KeyEventArgs e)
        {
            return this.KeyDownFinishEdit(e);
        }

        public void EditorUpdateBounds(Rectangle rc)
        {
            this.SetEditorUpdateBound(rc);
        }

        public bool EditorValueIsValid()
        {
            return GetEditorValueIsValid();
        }

        internal int SendMessage(int msg, int wParam)
        {
            // Builds the message and passes it straight to this control's WndProc, so it runs
            // synchronously without the Windows message queue and passes through the filtering
            // below; the reply comes from m.Result.
            Message m = Message.Create(this.Handle, msg, (IntPtr)wParam, IntPtr.Zero);
            WndProc(ref m);
            return (int)m.Result;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        protected virtual int GetMeasureString(string text)
        {
            int nWidth = 0;
            // Measures with this editor's current Font; reading Handle or calling CreateGraphics
            // creates the window handle if it does not exist yet.
            using (Graphics g = this.CreateGraphics())
            {
                nWidth = g.MeasureString(text, this.Font).ToSize().Width;
            }
            return nWidth;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // Runs only once per flagged session, because the flag is cleared after the first
            // selection.
            if (this.m_bNeedAllSelectOnMouseDown && this.m_startEditMode == CellStartEditModeEnum.Clear)
            {
                this.SelectAll();
                this.m_bNeedAllSelectOnMouseDown = false;
            }
        }

        private void ApplyStartEditMode()
        {
            switch (this.m_startEditMode)
            {
                case CellStartEditModeEnum.Clear:
                case CellStartEditModeEnum.Select:
                    // Clear and Select both empty the text unless a select-all on mouse-up is
                    // pending, in which case the text is kept for that selection.
                    if (this.m_bNeedAllSelectOnMouseDown == false)
                        this.Text = string.Empty;
                    break;
                case CellStartEditModeEnum.Remain:
                    object value = this.GetEditorValue();
                    if (value != null)
                    {
                        // Puts the caret after the last character of the value's string form, with
                        // nothing selected; a null value leaves the caret where it is.
                        this.SelectionStart = value.ToString().Length;
                        this.SelectionLength = 0;
                    }
                    break;
                case CellStartEditModeEnum.Front:
                    this.SelectionStart = 0;
                    this.SelectionLength = 0;
                    break;
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (this.m_oldData != null)
            {
                // Text is restored before ApplyStartEditMode runs, so Clear wipes the restored
                // value while Remain and Front position the caret within it.
                this.Text = this.m_oldData.ToString();
            }

            this.ApplyStartEditMode();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            AutoSizeEditor();
        }

        void AutoSizeEditor()
        {
        }

        [DllImport("user32")]
        static extern int PostMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// PostMessage queues the message and returns at once without waiting for it to be
        /// processed.
        /// </summary>
        internal static int PostMessage(Control control, int msg)
        {
            return PostMessage(control.Handle, msg, IntPtr.Zero, IntPtr.Zero);
        }

        [DllImport("user32")]
        static extern int SendMessage(IntPtr hwnd, int msg,
            IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// Unlike PostMessage, the user32 SendMessage waits until the window has processed the
        /// message and returns its result.
        /// </summary>
        internal static int SendMessage(Control control, int msg)
        {
            return SendMessage(control.Handle, msg,
                IntPtr.Zero, IntPtr.Zero);
        }

        internal static int SendMessage(Control control, int msg, int wParam)
        {
            return SendMessage(control.Handle, msg, (IntPtr)wParam, IntPtr.Zero);
        }
        /// <summary>
        /// Decides from the caret position whether a key should leave the editor, so arrows only
        /// move between cells once the caret is at an edge.
        /// </summary>
        internal static bool KeyDownFinishEdit(TextBoxBase textBox, KeyEventArgs args)
        {
            // Shift means the user is extending a selection, so shifted arrows never end the edit.
            bool shift = (args.Modifiers & Keys.Shift) != 0;
            switch (args.KeyCode)
            {
                case Keys.Tab:
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
                case Keys.Left:
                case Keys.Right:
                    // Left ends the edit only with the caret at position 0 and no selection; Right
                    // only when the caret sits after the last character. Example: text "abc",
                    // caret at 3, no selection, Right returns true.
                    int sel_start = textBox.SelectionStart;
                    int sel_length = textBox.SelectionLength;
                    if (args.KeyCode == Keys.Left)
                        return sel_start == 0 && sel_length == 0 && !shift;
                    else
                        return (sel_start == textBox.TextLength && sel_length == 0 && !shift);
                case Keys.Up:
                case Keys.Down:
                    // EM_LINEFROMCHAR gives the zero-based line of the caret. In a one-line box
                    // nLines is 1 and the line is 0, so both Up and Down end the edit.
                    int nLines = SendMessage(textBox, (int)Win32.EditMessages.EM_GETLINECOUNT);
                    int nCurrentLine = SendMessage(textBox,
                        (int)Win32.EditMessages.EM_LINEFROMCHAR,
                        textBox.SelectionStart);
                    if (args.KeyCode == Keys.Up)
                        return nCurrentLine == 0 && !shift;
                    else
                        return ((nCurrentLine >= nLines - 1) && !shift);
                case Keys.Escape:
                    // Escape is marked handled so the TextBox does not process it any further.
                    args.Handled = true;
                    return true;
                case Keys.Enter:
                    // Enter ends the edit only when no modifier keys are held.
                    return args.Modifiers == Keys.None;
            }
            return false;
        }

        protected override void WndProc(ref Message m)
        {
            int iMsg = m.Msg;
            // A message with id 517 is swallowed and never reaches the base TextBox; every other
            // message goes through normal processing.
            if ((iMsg == 517))
            {
                return;
            }
            base.WndProc(ref m);
        }
    }
}
