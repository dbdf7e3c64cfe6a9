/*
 * A numeric edit control that adds code-help lookup, data-binding notifications and a hover memo
 * note on top of SpNumericEditorBase. Double-click or the configured help key raises CodeHelp when
 * a CodeHelpID is set. Finishing an edit either raises CodeSearch, which may cancel it, or runs
 * the base finish logic and then BindDataChange. A companion memo control is created in the
 * constructor, shows MemoText on hover and is disposed with the editor. RaiseFinishEdit lets
 * outside code run the finish step and move focus when it succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.Interface;
using Melralia.Framework.Windows.UI.BaseUIElements;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
    public sealed class SydaZaNumericEditor : SpNumericEditorBase
                                           , IDzControl
                                           , IDzCodeHelpable
                                           , IGuideKey
    {
        //- Member Variables -----------------------------------
        private SydaZaEditCtrlMemo m_editMemo = null;
        #region 디비 바인드 기능추가
        /// <summary>
        /// Starts empty, so OnDzFinishEdit raises no BindDataChange until BindText is given a
        /// non-empty value.
        /// </summary>
        private string m_strBindingText = string.Empty;
        #endregion

        private ValidateionField m_ValidationField = ValidateionField.None;
        #region < DzCodeHelpable >
        private UIModeEnum m_UIMode = UIModeEnum.UIFRAMEWORK;
        /// <summary>
        /// OnKeyDown compares this against KeyCode, which excludes modifiers, so Shift+F2 or
        /// Ctrl+F2 also opens help with the default key.
        /// </summary>
        private Keys m_SCKey_HelpWindow = Keys.F2;

        #endregion

        #region < Interface Member >
        object _guideKey = null;
        #endregion

        public SydaZaNumericEditor() : base()
        {
            // The memo gets this editor as its caller; SydaZaEditCtrlMemo casts it to IMemoBase to
            // write memo text in SetBindData.
            this.m_editMemo = new SydaZaEditCtrlMemo(this);
        }

        #region < DzCodeHelpable >

        public event DzCodeHelpEventHandler CodeHelp;

        public event DzCodeHelpEventHandler CodeSearch;

        [DefaultValue("")]
        [Category("_Melralia")]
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
        [DefaultValue("")]
        [Category("_Melralia")]
        public string CodeHelpAssemblyPath
        {
            get { return this.m_strCodeHelpAssemblyPath; }
            set { this.m_strCodeHelpAssemblyPath = value; }
        }

        [Browsable(false)]
        [DefaultValue(UIModeEnum.UIFRAMEWORK)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("세무통합용이면 UIFRAMEWORK, 아이플러스 전용이면 IPLUS 입니다")]
        public UIModeEnum UIMode
        {
            get { return this.m_UIMode; }
            set { this.m_UIMode = value; }
        }


        [Browsable(false)]
        [DefaultValue(Keys.F2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("기본 키값은 F2 입니다.")]
        public Keys SCKey_HelpWindow
        {
            get
            {
                return this.m_SCKey_HelpWindow;
            }
            set
            {
                this.m_SCKey_HelpWindow = value;
            }
        }

        /// <summary>
        /// Help is raised before the base double-click handling runs.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            this.CallCodeHelp();
            base.OnDoubleClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == this.m_SCKey_HelpWindow)
                this.CallCodeHelp();
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Does nothing unless CodeHelpID is non-empty and CodeHelp has subscribers; the event args
        /// carry the three code-help settings, this control and the UI mode.
        /// </summary>
        private void CallCodeHelp()
        {
            if (this.CodeHelpID != string.Empty
                && this.CodeHelpID != null)
            {
                if (CodeHelp != null)
                    CodeHelp(this, new DzCodeHelpEventArgs(this.CodeHelpID
                                                   , this.CodeHelpClsID
                                                   , this.CodeHelpAssemblyPath
                                                   , this as Control
                                                   , this.m_UIMode));
            }

        }

        #endregion


        #region < IDZBinding >
        public event DzBindDataChangeEventHandler BindDataChange;

        public event DzBindTextChangeEventHandler BindTextChange;

        [Category("_Melralia"), DefaultValue("")]
        public string BindText
        {
            get { return this.m_strBindingText; }
            set
            {
                // Raised with the old and new text before the field changes, and raised even when
                // the new value equals the current one.
                if (this.BindTextChange != null)
                    this.BindTextChange(this, new DzBindTextChangeEventArgs(this.m_strBindingText, value));
                this.m_strBindingText = value;
            }
        }
        public void SetBindData(object data)
        {
            // Uses data.ToString(), so a null argument throws NullReferenceException.
            this.Text = data.ToString();
        }
        #endregion


        #region < DzFinishable >
        #region DB 금액 필드 소숫점 자릿수에 의해 데이타 잘림.
        /// <summary>
        /// DB 금액 필드 소숫점 자릿수에 의해 데이타 잘림.
        /// </summary>
        private string CheckDownDecimalPlaces(string strCheckStr)
        {
            // Truncates, never rounds, the text after the first '.'. Example: "12.3456" with
            // DownDecimalPlaces 2 gives nIndex 2, strIndex "12." (length 3), and Min(7, 5) = 5, so
            // "12.34". With 0 places it gives "12". Text without a dot is returned unchanged, and
            // a value shorter than the limit is kept whole through Math.Min.
            int nIndex = strCheckStr.IndexOf('.');
            if (nIndex == -1) return strCheckStr;
            string strIndex = strCheckStr.Substring(0, nIndex + 1);
            if (this.DownDecimalPlaces == 0)
                strCheckStr = strCheckStr.Substring(0, nIndex);
            else
                strCheckStr = strCheckStr.Substring(0, Math.Min(strCheckStr.Length, strIndex.Length + this.DownDecimalPlaces));
            return strCheckStr;
        }
        #endregion

        [Category("_Melralia"), DefaultValue(ValidateionField.None)]
        public ValidateionField ValidatingField
        {
            get { return m_ValidationField; }
            set { m_ValidationField = value; }
        }

        /// <summary>
        /// When code help is configured and CodeSearch has a handler, the search replaces the base
        /// finish step entirely: base.OnDzFinishEdit is not called, BindDataChange is not raised,
        /// and the result is true unless a handler sets Cancel.
        /// </summary>
        protected override bool OnDzFinishEdit(DzEditEventArgs e)
        {
            bool rtnVal = true;

            if (this.CodeHelpID != string.Empty
                && this.CodeHelpID != null
                && this.CodeSearch != null)
            {
                DzCodeHelpEventArgs args = new DzCodeHelpEventArgs(this.CodeHelpID
                                                   , this.CodeHelpClsID
                                                   , this.CodeHelpAssemblyPath
                                                   , this as Control
                                                   , this.m_UIMode);
                // Copies the incoming cancel state, so an edit that is already cancelled stays
                // cancelled unless a handler clears the flag.
                args.Cancel = e.Cancel;
                // NewValue is converted with ToString(), so a null NewValue throws here.
                args.SearchData = e.NewValue.ToString();
                this.CodeSearch(this, args);
                if (args.Cancel) return false;
            }
            else
            {
                rtnVal = base.OnDzFinishEdit(e);
                if (rtnVal)
                {
                    #region 디비 바인드 기능추가
                    // Bound data is announced only after the base finish step accepts the edit and
                    // a non-empty BindText names the binding.
                    if (this.BindDataChange != null
                        && this.BindText != null
                        && this.BindText.Length > 0)
                    {
                        this.BindDataChange(this, new DzBindDataChangeEventArgs(e.NewValue));
                    }
                    #endregion

                }
            }
            return rtnVal;
        }
        #endregion


        #region < DzInputable >
        public void Clear()
        {
            base.Text = "";
        }

        public void SetReadOnly(bool bReadOnly)
        {
            base.ReadOnly = bReadOnly;
        }
        #endregion

        protected override void OnMouseHover(EventArgs e)
        {
            // Shows no note when there is no memo text, the control is not a memo column, or it
            // has child controls; this early return also skips base.OnMouseHover.
            if (this.MemoText == string.Empty
                || !this.IsMemoCol
                || this.Controls.Count > 0) return;

            System.Drawing.Rectangle rRect = this.ClientRectangle;
            // The client area is turned into screen coordinates before it is handed to ShowNote.
            rRect = this.RectangleToScreen(rRect);
            m_editMemo.NoteText = this.MemoText;
            m_editMemo.ShowNote(rRect);

            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_editMemo.HideNote();
            base.OnMouseLeave(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The null check and reset keep a second Dispose call from disposing the memo again.
            if (this.m_editMemo != null)
            {

                this.m_editMemo.Dispose();
                this.m_editMemo = null;
            }
            base.Dispose(disposing);
        }
        [Category("_Melralia"), DefaultValue("")]
        public override string MemoBindText
        {
            get
            {
                return base.MemoBindText;
            }
            set
            {
                // The sender here is the memo control rather than the editor, so handlers can tell
                // a memo binding change from a value binding change; old and new text are passed
                // before the base value changes.
                if (this.BindTextChange != null)
                    this.BindTextChange(this.m_editMemo, new DzBindTextChangeEventArgs(base.MemoBindText, value));
                base.MemoBindText = value;
            }
        }

        // 엔터키 포커스 이동하도록 외부에서 처리
        public void RaiseFinishEdit(DzEditEventArgs e) 
        {
            // Focus moves only when the finish step returns true; on the CodeSearch path that
            // means no handler cancelled.
            if (this.OnDzFinishEdit(e))
            {
                base.OnDzMoveFocus(new DzMoveFocusEventArgs());
            }
        }

        #region < Interface member >
        [Description("GuideKey를 설정 합니다."), Category("_Melralia")]
        public object GuideKey { get { return _guideKey; } set { _guideKey = value; } }
        #endregion

        public override System.Drawing.Color FontBrush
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
    }

    #region SydaZaEditCtrlMemo
    /// <summary>
    /// Memo note used by SydaZaNumericEditor: it shows and hides the note for its owning control
    /// and writes bound memo data into it through IMemoBase.
    /// </summary>
    public sealed class SydaZaEditCtrlMemo : SpEditCtrlMemo
    , IDzControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container is disposed only on an explicit dispose, not from a finalizer
                // path.
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #region 디비 바인드 기능추가

        public event DzBindDataChangeEventHandler BindDataChange;

        public event DzBindTextChangeEventHandler BindTextChange;
        #endregion

        #region 디비 바인드 기능추가
        private string m_strBindingText = null;
        #endregion

        public string BindText
        {
            get { return m_strBindingText; }
            set 
            {
                m_strBindingText = value; 
            }
        }

        public void SetBindData(object data)
        {
            // Writes into the owner's memo text; throws if the owner is not an IMemoBase, since
            // the cast then left this field null, or if data is null.
            m_IMemoBase.MemoText = data.ToString();
        }

        private ValidateionField m_ValidationField = ValidateionField.None;
        public ValidateionField ValidatingField
        {
            get { return m_ValidationField; }
            set { m_ValidationField = value; }
        }
        private IMemoBase m_IMemoBase = null;

        public SydaZaEditCtrlMemo(object objCalled)
            : base(objCalled)
        {
            // The "as" cast gives null rather than throwing when the calling object does not
            // implement IMemoBase.
            this.m_IMemoBase = m_objCalledObject as IMemoBase;
        }

        /// <summary>
        /// Clearing hides the note but leaves the memo text as it is.
        /// </summary>
        public void Clear()
        {
            base.HideNote();
        }

        /// <summary>
        /// Has no effect: the memo keeps no editable state of its own here.
        /// </summary>
        public void SetReadOnly(bool bReadOnly)
        {

        }

    }
    #endregion
}
