/*
 * Shows a login dialog that collects an ID and password, plus optional check boxes, and returns
 * them through properties when the dialog closes with OK. The constructor builds a row of link
 * buttons from the caller's label-to-address map and stretches either those buttons or the login
 * fields and fixed buttons so both rows end up the same width. OnLoad then removes the check-box
 * panels the caller turned off, shrinking the form by each panel's height. OnInitLoadData copies
 * the stored ID, password and auto-login flag into the controls and wires the handlers;
 * Button_Click validates the input and writes the values back.
 */
using System;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;
using System.Collections.Generic;
using Melralia.Fuzzy.Windows.UI.Forms;
using System.Linq;
using Melralia.Fuzzy.Framework;
namespace Melralia.SPlus.Dev3.Business.Dialog {
    public partial class Bill36524Dialog : SydaZaDialog {
        /// <summary>
        /// Keys of manualButtons become button captions and values the addresses opened on click; a
        /// null or empty map drops the whole manual area instead.
        /// </summary>
        public Bill36524Dialog(System.Collections.Generic.Dictionary<string, string> manualButtons) {
            try {
                InitializeComponent();

                if (manualButtons == null || manualButtons.Count < 1) {
                    // Removing the panel and subtracting its height (60 in the designer) keeps the
                    // form tight; _spButtonURL stays null here, which Button_Click checks for.
                    this._panelManual.Parent.Controls.Remove(this._panelManual);
                    this.Height -= this._panelManual.Height;
                    return;
                }

                _spButtonURL = new Dictionary<Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton, string>();
                int btnX = 0;
                int tempWidth = 0;
                Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton maxLenButton = null;
                foreach (KeyValuePair<string, string> item in manualButtons) {
                    // Buttons are auto-sized to their captions and laid out left to right with
                    // BUTTON_GAP between them, each wired to Button_Click here since
                    // OnInitLoadData only wires the fixed buttons.
                    Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btn = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
                    btn.AutoSize = true;
                    btn.Text = item.Key;
                    btn.Location = new System.Drawing.Point(btnX, 0);
                    btn.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.Button_Click);
                    _panelFlexButtons.Controls.Add(btn);

                    _spButtonURL.Add(btn, item.Value);
                    // After the loop tempWidth is the right edge of the last button, i.e. the
                    // total width of the row including gaps.
                    tempWidth = btnX + btn.Width;
                    btnX += btn.Width + BUTTON_GAP;

                    // Keeps the widest button; on a tie the earlier one stays, because an equal
                    // width skips the reassignment.
                    if (maxLenButton != null && maxLenButton.Width >= btn.Width) continue;

                    maxLenButton = btn;
                }

                // Only an exact fit skips resizing; any other total goes to
                // ResizeRelocationButtons, which either pads the buttons or widens the form.
                if (tempWidth == _panelFlexButtons.Width) return;

                ResizeRelocationButtons(tempWidth, maxLenButton);
            }
            catch (System.Exception ex) {
                throw ex;
            }
        }
        /// <summary>
        /// With no map the manual button area is removed.
        /// </summary>
        public Bill36524Dialog() : this(null) {
        }
        /// <summary>
        /// maxWidth is the width of the manual button row; iGap is how far it falls short of the
        /// panel (positive) or overflows it (negative).
        /// </summary>
        private void ResizeRelocationButtons(int maxWidth, Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton maxLenButton) {
            try {
                int xIdx = 0;
                int iGap = this._panelFlexButtons.Width - maxWidth;
                int portion, lastPortionGap;

                // When the row is too wide, the form grows by the overflow so the panel can hold
                // it.
                if (maxWidth > this._panelFlexButtons.Width) this.Width = this.Width - this._panelFlexButtons.Width + maxWidth;

                if (iGap > 0) {  // 수동버튼 
                    // The gap is split evenly and the remainder goes to the widest button.
                    // Example: gap 50 over 3 buttons gives portion 16 and remainder 2, so the
                    // widest gains 18 and the others 16, filling exactly 50.
                    portion = iGap / this._spButtonURL.Count;
                    lastPortionGap = iGap - (portion * this._spButtonURL.Count);
                    xIdx = 0;
                    foreach (var item in this._spButtonURL) {
                        if (item.Key == maxLenButton) {
                            if (portion > 0) item.Key.Width += portion + lastPortionGap;
                            else item.Key.Width += iGap;

                            item.Key.AutoSize = false;  // AutoSize를 false로 설정하지 않으면, 비동일하게 뿌려짐.
                        }
                        else {
                            if (portion > 0) {
                                item.Key.Width += portion;
                                item.Key.AutoSize = false;
                            }
                        }
                        // Buttons are repositioned from x = 0 because their widths changed; the
                        // new row spans the old total plus the gap, which equals the panel width.
                        item.Key.Location = new System.Drawing.Point(xIdx, 0);
                        xIdx += item.Key.Width + BUTTON_GAP;
                    }
                }
                else { // 로그인
                    // ID, PW
                    portion = -(iGap / 2);
                    // The form has already grown by -iGap, so the login row absorbs it: an
                    // overflow of 30 gives portion 15, added to both the ID and password editors.
                    if (portion > 0) {
                        _textID.Width += portion;
                        _textPW.Width += portion;
                    }
                    else _textPW.Width += -(iGap / 2);

                    // Forces the composite login control to lay out its children again after the
                    // editor widths change.
                    _sydaZaCompositeLogin.ForceLayout();

                    // Buttons (Join, LinkCert, OK, Cancel)
                    portion = -(iGap / 4);
                    // The four fixed buttons share the overflow with the remainder going to the
                    // join button. Example: overflow 30 gives portion 7 and remainder 2, so join
                    // gains 9 and the other three gain 7 each.
                    lastPortionGap = -(iGap) - (portion * 4);
                    List<Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton> buttons = new List<Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton>() { _btnJoin, _btnLinkCert, _btnOK, this._btnCancel };
                    xIdx = 0;
                    foreach (Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton item in buttons) {
                        if (item == _btnJoin) {
                            if (portion > 0) item.Width += portion + lastPortionGap;
                            else item.Width += iGap;
                        }
                        else {
                            if (portion > 0) item.Width += portion;
                        }
                        item.Location = new System.Drawing.Point(xIdx, 0);
                        xIdx += item.Width + BUTTON_GAP;
                    }
                }
            }
            catch (System.Exception ex) {
                throw ex;
            }
        }
        /// <summary>
        /// The Show… properties must be set before the dialog loads; each hidden option removes its
        /// panel (22 or 45 pixels) and shortens the form, before base.OnLoad runs.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            #region 체크항목 표시여부처리
            if (!this.ShowAutoLogoinCheckBox) {
                this._panelAutoLogin.Parent.Controls.Remove(this._panelAutoLogin);
                this.Height -= this._panelAutoLogin.Height;
            }

            if (!this.ShowGetAddedInfoCheckbox) {
                this._panelSupllyInfo.Parent.Controls.Remove(this._panelSupllyInfo);
                this.Height -= this._panelSupllyInfo.Height;
            }

            if (!this.ShowSemuDelegate) {
                this._panelSemuDelegate.Parent.Controls.Remove(this._panelSemuDelegate);
                this.Height -= this._panelSemuDelegate.Height;
            }
            #endregion 체크항목 표시여부처리

            base.OnLoad(e);
        }
        /// <summary>
        /// The ID editor gets the initial focus.
        /// </summary>
        protected override void OnSetInitFocus() {
            this._textID.Focus();
        }
        #region 속성
        /// <summary>
        /// Horizontal spacing in pixels between adjacent buttons, used both when first placing and
        /// when relaying them.
        /// </summary>
        private const int BUTTON_GAP = 4;
        /// <summary>
        /// Maps each generated manual button to the address it opens; built only when the
        /// constructor received at least one entry.
        /// </summary>
        private Dictionary<Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton, string> _spButtonURL = null;
        /// <summary>
        /// Spaces are stripped on both set and get; the setter calls Replace on the value, so
        /// assigning null throws.
        /// </summary>
        public string EBANKID {
            get {
                return this._strID.Replace(" ", string.Empty);
            }
            set {
                this._strID = value.Replace(" ", string.Empty);
            }
        }

        public string EBANKPW {
            get {
                return this._strPW.Replace(" ", string.Empty);
            }
            set {
                this._strPW = value.Replace(" ", string.Empty);
            }
        }

        public bool ShowAutoLogoinCheckBox {
            get {
                return _bShowAutoLogin;
            }
            set {
                _bShowAutoLogin = value;
            }
        }

        public bool AutoLogin {
            get {
                return _bAutoLogin;
            }
            set {
                _bAutoLogin = value;
            }
        }

        public bool ShowGetAddedInfoCheckbox {
            get {
                return _bAddedInfoVisible;
            }
            set {
                _bAddedInfoVisible = value;
            }
        }

        /// <summary>
        /// Reads and writes the check box directly, so the value stays readable after the dialog
        /// closes and even if its panel was removed in OnLoad.
        /// </summary>
        public bool CheckAddedInfo {
            get {
                return this._checkGetAddedInfo.Checked;
            }
            set {
                this._checkGetAddedInfo.Checked = value;
            }
        }
        public bool ShowSemuDelegate {
            get {
                return _bSemuDelegateVisible;
            }
            set {
                _bSemuDelegateVisible = value;
            }
        }

        public bool CheckSemuDelegate {
            get {
                return this._checkGetSemuDelegate.Checked;
            }
            set {
                this._checkGetSemuDelegate.Checked = value;
            }
        }
        #endregion 속성

        #region 메소드
        private void _sydaZaContainerLogin_MoveCell(object sender, Melralia.Framework.Windows.Interfaces.DzMoveFocusEventArgs e) {
        }

        /// <summary>
        /// Runs the base initialization first, then fills the editors from the properties the
        /// caller set before showing the dialog.
        /// </summary>
        protected override void OnInitLoadData() {
            base.OnInitLoadData();
            this._textID.Text = this.EBANKID;
            this._textPW.Text = this.EBANKPW;
            this._checkAutoLogin.Checked = this.AutoLogin;

            this._btnJoin.Click += new DzMouseEventHandler(this.Button_Click);
            this._btnLinkCert.Click += new DzMouseEventHandler(this.Button_Click);
            this._btnOK.Click += new DzMouseEventHandler(this.Button_Click);
            this._btnCancel.Click += new DzMouseEventHandler(this.Button_Click);
            // Form-level KeyUp lets Tab and Escape act as the OK and Cancel shortcuts shown in the
            // button captions.
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(Bill36524Dialog_KeyUp);

            this._sydaZaContainerLogin.MoveCell += new DzMoveFocusEventHandler(this._sydaZaContainerLogin_MoveCell);

            // When the "Platform" global object reads "2" the Tab hint is dropped from the OK
            // caption, matching the Tab handling skipped in Bill36524Dialog_KeyUp.
            if (FuzzyFramework.GlobalObjects.Exists("Platform") && FuzzyFramework.GlobalObjects["Platform"].ToString() == "2") {
                this._btnOK.Text = "확인";
            }
        }

        private void Bill36524Dialog_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab) {
                // 웹 설정창에서는 키처리 안합니다.
                if (FuzzyFramework.GlobalObjects.Exists("Platform") && FuzzyFramework.GlobalObjects["Platform"].ToString() == "2") {
                    return;
                }
                // The event args are passed as null; Button_Click decides by sender only and never
                // reads them.
                Button_Click(_btnOK, null);
                e.Handled = true;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
                Button_Click(_btnCancel, null);
                e.Handled = true;
            }
        }

        private void Button_Click(object sender, DzMouseEventArgs e) {
            if (sender == this._btnOK) {
                // 로그인정보 체크
                string strValidCheck = null;
                // Both fields are checked with spaces removed, so input of only spaces counts as
                // empty; the combined message is chosen first, then the single-field ones.
                if (string.IsNullOrEmpty(this._textID.Text.Replace(" ", string.Empty)) &&
                    string.IsNullOrEmpty(this._textPW.Text.Replace(" ", string.Empty)))
                    strValidCheck = "아이디/비밀번호를 입력해 주십시오.";
                else if (string.IsNullOrEmpty(this._textID.Text.Replace(" ", string.Empty)))
                    strValidCheck = "아이디를 입력해 주십시오.";
                else if (string.IsNullOrEmpty(this._textPW.Text.Replace(" ", string.Empty)))
                    strValidCheck = "비밀번호를 입력해 주십시오.";

                if (strValidCheck != null) {
                    Util.ShowWarnning(strValidCheck);

                    // Focus goes to the ID editor if it is empty, otherwise to the password
                    // editor.
                    if (string.IsNullOrEmpty(this._textID.Text.Replace(" ", string.Empty))) this._textID.Focus();
                    else this._textPW.Focus();
                }
                else {
                    // Values go through the properties so the stored ID and password are saved
                    // without spaces.
                    this.EBANKID = this._textID.Text;
                    this.EBANKPW = this._textPW.Text;
                    this.AutoLogin = this._checkAutoLogin.Checked;

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else if (sender == this._btnCancel) {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (sender == this._btnJoin)
                Util.ExecuteURL("https://www.bill36524.com/BillRegistUser.jsp");
            else if (sender == this._btnLinkCert)
                Util.ExecuteURL("http://www.tradesign.net/certification/new/bill36524RegPay.htm");
            else if (this._spButtonURL != null && this._spButtonURL.ContainsKey(sender as Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton))
                Util.ExecuteURL(_spButtonURL[sender as Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton]);
        }
        #endregion
        /// <summary>
        /// Backing values start empty so the getters have a string to call Replace on before any
        /// value is assigned.
        /// </summary>
        string _strID = string.Empty;
        string _strPW = string.Empty;

        /// <summary>
        /// By default the auto-login option is shown while the supplier-info and delegate options
        /// are hidden.
        /// </summary>
        bool _bShowAutoLogin = true;
        bool _bAutoLogin = false;

        bool _bAddedInfoVisible = false;

        bool _bSemuDelegateVisible = false;
    }
}
