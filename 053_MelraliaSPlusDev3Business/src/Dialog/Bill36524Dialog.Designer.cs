using System.Windows.Forms;
using System.Drawing;

namespace Melralia.SPlus.Dev3.Business.Dialog {
    partial class Bill36524Dialog {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form 디자이너에서 생성한 코드
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaDesignedPanel _panelMain;
        private Panel _panelManual;
        #region 로그인 컨트롤
        private Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer _sydaZaContainerLogin;
        private Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl _sydaZaCompositeLogin;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel4;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor _textID;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel3;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor _textPW;
        #endregion

        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel5;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton _btnJoin;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton _btnOK;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton _btnCancel;
        private Panel panel2;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton _btnLinkCert;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel6;
        private Panel _panelSemuDelegate;
        private CheckBox _checkGetSemuDelegate;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lable1;
        private Panel _panelSupllyInfo;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel2;
        private System.Windows.Forms.CheckBox _checkGetAddedInfo;
        private Panel _panelAutoLogin;
        private CheckBox _checkAutoLogin;
        private Panel panel7;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel7;
        private Panel panel11;
        private Panel _panelFlexButtons;




        #endregion


        /// <summary> 
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this._panelMain = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaDesignedPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.sydaZaLabel5 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this._panelSemuDelegate = new System.Windows.Forms.Panel();
            this._checkGetSemuDelegate = new System.Windows.Forms.CheckBox();
            this.lable1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this._panelSupllyInfo = new System.Windows.Forms.Panel();
            this.sydaZaLabel2 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this._checkGetAddedInfo = new System.Windows.Forms.CheckBox();
            this._panelAutoLogin = new System.Windows.Forms.Panel();
            this._checkAutoLogin = new System.Windows.Forms.CheckBox();
            this._sydaZaContainerLogin = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer();
            this._sydaZaCompositeLogin = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.sydaZaLabel4 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this._textID = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.sydaZaLabel3 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this._textPW = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.panel7 = new System.Windows.Forms.Panel();
            this.sydaZaLabel7 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.panel11 = new System.Windows.Forms.Panel();
            this._btnCancel = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this._btnOK = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this._btnLinkCert = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this._btnJoin = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this._panelManual = new System.Windows.Forms.Panel();
            this._panelFlexButtons = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.sydaZaLabel6 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this._panelMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this._panelSemuDelegate.SuspendLayout();
            this._panelSupllyInfo.SuspendLayout();
            this._panelAutoLogin.SuspendLayout();
            this._sydaZaContainerLogin.SuspendLayout();
            this._sydaZaCompositeLogin.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel11.SuspendLayout();
            this._panelManual.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 326);
            this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(426, 41);
            // 
            // _panelMain
            // 
            this._panelMain.AutoScroll = true;
            this._panelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this._panelMain.Controls.Add(this.panel2);
            this._panelMain.Controls.Add(this.panel11);
            this._panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelMain.Location = new System.Drawing.Point(11, 37);
            this._panelMain.Name = "_panelMain";
            this._panelMain.Padding = new System.Windows.Forms.Padding(5, 10, 5, 10);
            this._panelMain.Size = new System.Drawing.Size(408, 261);
            this._panelMain.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.sydaZaLabel5);
            this.panel2.Controls.Add(this._panelSemuDelegate);
            this.panel2.Controls.Add(this._panelSupllyInfo);
            this.panel2.Controls.Add(this._panelAutoLogin);
            this.panel2.Controls.Add(this._sydaZaContainerLogin);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 10);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panel2.Size = new System.Drawing.Size(398, 219);
            this.panel2.TabIndex = 5;
            // 
            // sydaZaLabel5
            // 
            this.sydaZaLabel5.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sydaZaLabel5.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.Red;
            this.sydaZaLabel5.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
            this.sydaZaLabel5.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel5.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel5.LabelToolTip = false;
            this.sydaZaLabel5.Location = new System.Drawing.Point(10, 165);
            this.sydaZaLabel5.MultiLine = true;
            this.sydaZaLabel5.Name = "sydaZaLabel5";
            this.sydaZaLabel5.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel5.Size = new System.Drawing.Size(378, 54);
            this.sydaZaLabel5.Text = "Bill36524의 아이디와 비밀번호를 입력하여 주십시오.\r\n아이디입력시, 대소문자를 구분하오니 유의하시기 바랍니다.";
            this.sydaZaLabel5.TextKey = "";
            // 
            // _panelSemuDelegate
            // 
            this._panelSemuDelegate.Controls.Add(this._checkGetSemuDelegate);
            this._panelSemuDelegate.Controls.Add(this.lable1);
            this._panelSemuDelegate.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelSemuDelegate.Location = new System.Drawing.Point(10, 120);
            this._panelSemuDelegate.Name = "_panelSemuDelegate";
            this._panelSemuDelegate.Padding = new System.Windows.Forms.Padding(10, 5, 0, 5);
            this._panelSemuDelegate.Size = new System.Drawing.Size(378, 45);
            this._panelSemuDelegate.TabIndex = 6;
            // 
            // _checkGetSemuDelegate
            // 
            this._checkGetSemuDelegate.AutoSize = true;
            this._checkGetSemuDelegate.Dock = System.Windows.Forms.DockStyle.Top;
            this._checkGetSemuDelegate.Location = new System.Drawing.Point(10, 26);
            this._checkGetSemuDelegate.Name = "_checkGetSemuDelegate";
            this._checkGetSemuDelegate.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._checkGetSemuDelegate.Size = new System.Drawing.Size(368, 16);
            this._checkGetSemuDelegate.TabIndex = 2;
            this._checkGetSemuDelegate.Text = "수임업체 데이터 불러오기";
            this._checkGetSemuDelegate.UseVisualStyleBackColor = true;
            // 
            // lable1
            // 
            this.lable1.CurrentForeColor = System.Drawing.Color.Black;
            this.lable1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lable1.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.Red;
            this.lable1.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
            this.lable1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.lable1.ForeColor = System.Drawing.Color.Black;
            this.lable1.LabelToolTip = false;
            this.lable1.Location = new System.Drawing.Point(10, 5);
            this.lable1.Name = "lable1";
            this.lable1.OutterLIneColor = System.Drawing.Color.Empty;
            this.lable1.Size = new System.Drawing.Size(368, 21);
            this.lable1.Text = "- 세무대리인 선택";
            this.lable1.TextKey = "";
            // 
            // _panelSupllyInfo
            // 
            this._panelSupllyInfo.Controls.Add(this.sydaZaLabel2);
            this._panelSupllyInfo.Controls.Add(this._checkGetAddedInfo);
            this._panelSupllyInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelSupllyInfo.Location = new System.Drawing.Point(10, 75);
            this._panelSupllyInfo.Name = "_panelSupllyInfo";
            this._panelSupllyInfo.Padding = new System.Windows.Forms.Padding(10, 5, 0, 5);
            this._panelSupllyInfo.Size = new System.Drawing.Size(378, 45);
            this._panelSupllyInfo.TabIndex = 5;
            // 
            // sydaZaLabel2
            // 
            this.sydaZaLabel2.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.sydaZaLabel2.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.Red;
            this.sydaZaLabel2.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
            this.sydaZaLabel2.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel2.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel2.LabelToolTip = false;
            this.sydaZaLabel2.Location = new System.Drawing.Point(10, 21);
            this.sydaZaLabel2.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.sydaZaLabel2.Name = "sydaZaLabel2";
            this.sydaZaLabel2.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel2.Size = new System.Drawing.Size(368, 21);
            this.sydaZaLabel2.Text = "(부서,담당자,연락처,휴대폰,EMail)";
            this.sydaZaLabel2.TextKey = "";
            // 
            // _checkGetAddedInfo
            // 
            this._checkGetAddedInfo.AutoSize = true;
            this._checkGetAddedInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this._checkGetAddedInfo.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this._checkGetAddedInfo.Location = new System.Drawing.Point(10, 5);
            this._checkGetAddedInfo.Name = "_checkGetAddedInfo";
            this._checkGetAddedInfo.Size = new System.Drawing.Size(368, 16);
            this._checkGetAddedInfo.TabIndex = 4;
            this._checkGetAddedInfo.Text = "Bill36524의 공급자 담당자 정보 반영";
            this._checkGetAddedInfo.UseVisualStyleBackColor = true;
            // 
            // _panelAutoLogin
            // 
            this._panelAutoLogin.Controls.Add(this._checkAutoLogin);
            this._panelAutoLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelAutoLogin.Location = new System.Drawing.Point(10, 53);
            this._panelAutoLogin.Name = "_panelAutoLogin";
            this._panelAutoLogin.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._panelAutoLogin.Size = new System.Drawing.Size(378, 22);
            this._panelAutoLogin.TabIndex = 4;
            // 
            // _checkAutoLogin
            // 
            this._checkAutoLogin.AutoSize = true;
            this._checkAutoLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this._checkAutoLogin.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this._checkAutoLogin.Location = new System.Drawing.Point(10, 0);
            this._checkAutoLogin.Name = "_checkAutoLogin";
            this._checkAutoLogin.Size = new System.Drawing.Size(368, 16);
            this._checkAutoLogin.TabIndex = 0;
            this._checkAutoLogin.Text = "자동로그인";
            this._checkAutoLogin.UseVisualStyleBackColor = true;
            // 
            // _sydaZaContainerLogin
            // 
            this._sydaZaContainerLogin.Controls.Add(this._sydaZaCompositeLogin);
            this._sydaZaContainerLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this._sydaZaContainerLogin.Location = new System.Drawing.Point(10, 26);
            this._sydaZaContainerLogin.Name = "_sydaZaContainerLogin";
            this._sydaZaContainerLogin.Size = new System.Drawing.Size(378, 27);
            this._sydaZaContainerLogin.TabIndex = 1;
            // 
            // _sydaZaCompositeLogin
            // 
            this._sydaZaCompositeLogin.Controls.Add(this.sydaZaLabel4);
            this._sydaZaCompositeLogin.Controls.Add(this._textID);
            this._sydaZaCompositeLogin.Controls.Add(this.sydaZaLabel3);
            this._sydaZaCompositeLogin.Controls.Add(this._textPW);
            this._sydaZaContainerLogin.SetFlowBreak(this._sydaZaCompositeLogin, true);
            this._sydaZaCompositeLogin.Location = new System.Drawing.Point(0, 0);
            this._sydaZaCompositeLogin.Margin = new System.Windows.Forms.Padding(0);
            this._sydaZaCompositeLogin.Name = "_sydaZaCompositeLogin";
            this._sydaZaCompositeLogin.Size = new System.Drawing.Size(378, 22);
            this._sydaZaCompositeLogin.TabIndex = 0;
            // 
            // sydaZaLabel4
            // 
            this.sydaZaLabel4.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel4.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.Red;
            this.sydaZaLabel4.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
            this.sydaZaLabel4.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel4.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel4.LabelToolTip = false;
            this.sydaZaLabel4.Location = new System.Drawing.Point(3, 0);
            this.sydaZaLabel4.Name = "sydaZaLabel4";
            this.sydaZaLabel4.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel4.Size = new System.Drawing.Size(46, 21);
            this.sydaZaLabel4.Text = "아이디";
            this.sydaZaLabel4.TextKey = "";
            this.sydaZaLabel4.TextSpace = true;
            // 
            // _textID
            // 
            this._textID.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Default;
            this._textID.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._textID.FormatFlags = ((System.Drawing.StringFormatFlags)((System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.NoClip)));
            this._textID.GuideKey = null;
            this._textID.HAlign = System.Drawing.StringAlignment.Near;
            this._textID.Location = new System.Drawing.Point(55, 0);
            this._textID.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0);
            this._textID.MaxLength = ((ushort)(12));
            this._textID.Name = "_textID";
            this._textID.Size = new System.Drawing.Size(115, 21);
            this._textID.TabIndex = 1;
            this._textID.TabStop = false;
            // 
            // sydaZaLabel3
            // 
            this.sydaZaLabel3.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel3.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.Red;
            this.sydaZaLabel3.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
            this.sydaZaLabel3.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel3.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel3.LabelToolTip = false;
            this.sydaZaLabel3.Location = new System.Drawing.Point(193, 0);
            this.sydaZaLabel3.Name = "sydaZaLabel3";
            this.sydaZaLabel3.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel3.Size = new System.Drawing.Size(61, 21);
            this.sydaZaLabel3.Text = "비밀번호";
            this.sydaZaLabel3.TextKey = "";
            this.sydaZaLabel3.TextSpace = true;
            // 
            // _textPW
            // 
            this._textPW.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Default;
            this._textPW.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._textPW.FormatFlags = ((System.Drawing.StringFormatFlags)((System.Drawing.StringFormatFlags.NoWrap | System.Drawing.StringFormatFlags.NoClip)));
            this._textPW.GuideKey = null;
            this._textPW.HAlign = System.Drawing.StringAlignment.Near;
            this._textPW.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this._textPW.Location = new System.Drawing.Point(260, 0);
            this._textPW.MaxLength = ((ushort)(12));
            this._textPW.Name = "_textPW";
            this._textPW.PasswordChar = '*';
            this._textPW.Size = new System.Drawing.Size(115, 21);
            this._textPW.TabIndex = 3;
            this._textPW.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.sydaZaLabel7);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(10, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(378, 26);
            this.panel7.TabIndex = 3;
            // 
            // sydaZaLabel7
            // 
            this.sydaZaLabel7.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.sydaZaLabel7.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.Red;
            this.sydaZaLabel7.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
            this.sydaZaLabel7.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.Title;
            this.sydaZaLabel7.DzTitleLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.TitleLabelType.Large;
            this.sydaZaLabel7.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel7.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel7.LabelToolTip = false;
            this.sydaZaLabel7.Location = new System.Drawing.Point(0, 0);
            this.sydaZaLabel7.Name = "sydaZaLabel7";
            this.sydaZaLabel7.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel7.Size = new System.Drawing.Size(378, 21);
            this.sydaZaLabel7.Text = "로그인하기";
            this.sydaZaLabel7.TextKey = "";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this._btnCancel);
            this.panel11.Controls.Add(this._btnOK);
            this.panel11.Controls.Add(this._btnLinkCert);
            this.panel11.Controls.Add(this._btnJoin);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(5, 229);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(398, 22);
            this.panel11.TabIndex = 6;
            // 
            // _btnCancel
            // 
            this._btnCancel.BackColor = System.Drawing.Color.Transparent;
            this._btnCancel.Focusable = false;
            this._btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btnCancel.GuideKey = null;
            this._btnCancel.Location = new System.Drawing.Point(310, 1);
            this._btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(88, 22);
            this._btnCancel.TabIndex = 0;
            this._btnCancel.Text = "취소(Esc)";
            this._btnCancel.TextKey = "";
            this._btnCancel.UseVisualStyleBackColor = false;
            // 
            // _btnOK
            // 
            this._btnOK.AutoSize = true;
            this._btnOK.BackColor = System.Drawing.Color.Transparent;
            this._btnOK.Focusable = false;
            this._btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btnOK.GuideKey = null;
            this._btnOK.Location = new System.Drawing.Point(218, 1);
            this._btnOK.Margin = new System.Windows.Forms.Padding(2);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(88, 22);
            this._btnOK.TabIndex = 0;
            this._btnOK.Text = "확인(Tab)";
            this._btnOK.TextKey = "";
            this._btnOK.UseVisualStyleBackColor = false;
            // 
            // _btnLinkCert
            // 
            this._btnLinkCert.BackColor = System.Drawing.Color.Transparent;
            this._btnLinkCert.Focusable = false;
            this._btnLinkCert.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btnLinkCert.GuideKey = null;
            this._btnLinkCert.Location = new System.Drawing.Point(112, 1);
            this._btnLinkCert.Margin = new System.Windows.Forms.Padding(2);
            this._btnLinkCert.Name = "_btnLinkCert";
            this._btnLinkCert.Size = new System.Drawing.Size(102, 22);
            this._btnLinkCert.TabIndex = 0;
            this._btnLinkCert.Text = "인증서 발급";
            this._btnLinkCert.TextKey = "";
            this._btnLinkCert.UseVisualStyleBackColor = false;
            // 
            // _btnJoin
            // 
            this._btnJoin.BackColor = System.Drawing.Color.Transparent;
            this._btnJoin.Focusable = false;
            this._btnJoin.ForeColor = System.Drawing.SystemColors.ControlText;
            this._btnJoin.GuideKey = null;
            this._btnJoin.Location = new System.Drawing.Point(0, 1);
            this._btnJoin.Margin = new System.Windows.Forms.Padding(2);
            this._btnJoin.Name = "_btnJoin";
            this._btnJoin.Size = new System.Drawing.Size(108, 22);
            this._btnJoin.TabIndex = 0;
            this._btnJoin.Text = "신규회원가입";
            this._btnJoin.TextKey = "";
            this._btnJoin.UseVisualStyleBackColor = false;
            // 
            // _panelManual
            // 
            this._panelManual.Controls.Add(this._panelFlexButtons);
            this._panelManual.Controls.Add(this.panel3);
            this._panelManual.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelManual.Location = new System.Drawing.Point(11, 298);
            this._panelManual.Name = "_panelManual";
            this._panelManual.Padding = new System.Windows.Forms.Padding(5, 10, 5, 0);
            this._panelManual.Size = new System.Drawing.Size(408, 60);
            this._panelManual.TabIndex = 3;
            // 
            // _panelFlexButtons
            // 
            this._panelFlexButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelFlexButtons.Location = new System.Drawing.Point(5, 38);
            this._panelFlexButtons.Name = "_panelFlexButtons";
            this._panelFlexButtons.Size = new System.Drawing.Size(398, 22);
            this._panelFlexButtons.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.sydaZaLabel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(5, 10);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(15, 0, 6, 0);
            this.panel3.Size = new System.Drawing.Size(398, 28);
            this.panel3.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(86, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.panel4.Size = new System.Drawing.Size(306, 28);
            this.panel4.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(239)))), ((int)(((byte)(245)))));
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panel5.Size = new System.Drawing.Size(306, 18);
            this.panel5.TabIndex = 3;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panel6.Size = new System.Drawing.Size(306, 16);
            this.panel6.TabIndex = 4;
            // 
            // sydaZaLabel6
            // 
            this.sydaZaLabel6.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(96)))), ((int)(((byte)(131)))));
            this.sydaZaLabel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.sydaZaLabel6.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.Red;
            this.sydaZaLabel6.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
            this.sydaZaLabel6.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sydaZaLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(96)))), ((int)(((byte)(131)))));
            this.sydaZaLabel6.LabelToolTip = false;
            this.sydaZaLabel6.Location = new System.Drawing.Point(15, 0);
            this.sydaZaLabel6.Name = "sydaZaLabel6";
            this.sydaZaLabel6.OutterLIneColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.sydaZaLabel6.Size = new System.Drawing.Size(71, 28);
            this.sydaZaLabel6.Text = "매뉴얼보기";
            this.sydaZaLabel6.TextKey = "";
            // 
            // Bill36524Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 369);
            this.Controls.Add(this._panelMain);
            this.Controls.Add(this._panelManual);
            this.HasButtonArea = false;
            this.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.Name = "Bill36524Dialog";
            this.Padding = new System.Windows.Forms.Padding(11, 37, 11, 11);
            this.Text = "Bill36524 로그인";
            this.Title = "Bill36524 로그인";
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.Controls.SetChildIndex(this._panelManual, 0);
            this.Controls.SetChildIndex(this._panelMain, 0);
            this._panelMain.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this._panelSemuDelegate.ResumeLayout(false);
            this._panelSemuDelegate.PerformLayout();
            this._panelSupllyInfo.ResumeLayout(false);
            this._panelSupllyInfo.PerformLayout();
            this._panelAutoLogin.ResumeLayout(false);
            this._panelAutoLogin.PerformLayout();
            this._sydaZaContainerLogin.ResumeLayout(false);
            this._sydaZaCompositeLogin.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this._panelManual.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
