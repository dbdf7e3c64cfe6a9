using Melralia.Framework.Windows.Interfaces;
using Melralia.Fuzzy.Windows.UI.CompositeUI;
using Melralia.Fuzzy.Windows.UI.UIElements;
using System;
using System.Windows.Forms;

namespace DIALOG.CloudFaxReceiver
{
    partial class ReceriverDalog
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSendFax = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnCancel = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.sydaZaContainer = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer();
            this.sydaZaCompositeControl1 = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.sydaZaLabel10 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtCode = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.btnHelp = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.txtName = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.sydaZaCompositeControl2 = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.sydaZaLabel2 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtFax1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.sydaZaLabel3 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtFax2 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.sydaZaLabel5 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtFax3 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.sydaZaTableLayout1 = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaTableLayout();
            this.lblFaxPoint = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.sydaZaLabel9 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.sydaZaLabel7 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.lblFaxNumber = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.sydaZaContainer1 = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer();
            this.sydaZaCompositeControl3 = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.sydaZaLabel1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtReceiverTel1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.sydaZaLabel4 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtReceiverTel2 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.sydaZaLabel14 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtReceiverTel3 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.btnSenderList = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.txtSMS = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaEditedText();
            this.btnClear = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.lblBytes = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.lblLMS1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.lblLMS = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.btnSMSAuth = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnReSearch = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.sydaZaButton3 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.chkHeaderUse = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton();
            this.sydaZaLabel6 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.chkHeaderNotUse = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton();
            this.btnFaxCover = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.rdFaxCoverNotUse = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton();
            this.sydaZaLabel11 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.rdFaxCoverUse = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton();
            this.btnSenFaxAndSMS = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.myProgressControl1 = new Melralia.BravoVex.SmartA.ExpansionPack.Forms.MyProgressControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnBatchSendFax = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.lblPage = new System.Windows.Forms.Label();
            this.dzBtn_Point = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.수신자정보 = new DIALOG.CloudFaxReceiver.Ctl.수신자정보();
            this.발신자정보 = new DIALOG.CloudFaxReceiver.Ctl.발신자정보();
            this.sydaZaLabel13 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.sydaZaLabel12 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.sydaZaLabel8 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.panel_비즈니스버튼영역.SuspendLayout();
            this.sydaZaContainer.SuspendLayout();
            this.sydaZaCompositeControl1.SuspendLayout();
            this.sydaZaCompositeControl2.SuspendLayout();
            this.sydaZaTableLayout1.SuspendLayout();
            this.sydaZaContainer1.SuspendLayout();
            this.sydaZaCompositeControl3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Controls.Add(this.btnBatchSendFax);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnSenFaxAndSMS);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnCancel);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnSendFax);
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 596);
            this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(454, 41);
            // 
            // btnSendFax
            // 
            this.btnSendFax.BackColor = System.Drawing.Color.Transparent;
            this.btnSendFax.Focusable = false;
            this.btnSendFax.ForeColor = System.Drawing.Color.Black;
            this.btnSendFax.GuideKey = null;
            this.btnSendFax.Location = new System.Drawing.Point(6, 9);
            this.btnSendFax.Name = "btnSendFax";
            this.btnSendFax.Size = new System.Drawing.Size(85, 22);
            this.btnSendFax.TabIndex = 15;
            this.btnSendFax.Text = "팩스 보내기";
            this.btnSendFax.TextKey = "";
            this.btnSendFax.UseVisualStyleBackColor = true;
            this.btnSendFax.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnSendFax_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Focusable = false;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.GuideKey = null;
            this.btnCancel.Location = new System.Drawing.Point(382, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 22);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "닫기";
            this.btnCancel.TextKey = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnCancel_Click);
            // 
            // sydaZaContainer
            // 
            this.sydaZaContainer.BackGroundMode = Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer.ContainerBgMode.UserPaint;
            this.sydaZaContainer.Controls.Add(this.sydaZaCompositeControl1);
            this.sydaZaContainer.Controls.Add(this.sydaZaCompositeControl2);
            this.sydaZaContainer.Location = new System.Drawing.Point(40, 249);
            this.sydaZaContainer.Name = "sydaZaContainer";
            this.sydaZaContainer.Size = new System.Drawing.Size(398, 63);
            this.sydaZaContainer.TabIndex = 28;
            this.sydaZaContainer.CodeHelp += new Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventHandler(this.sydaZaContainer_CodeHelp);
            this.sydaZaContainer.CodeSearch += new Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventHandler(this.sydaZaContainer_CodeSearch);
            this.sydaZaContainer.MoveCell += new Melralia.Framework.Windows.Interfaces.DzMoveFocusEventHandler(this.sydaZaContainer_MoveCell);
            // 
            // sydaZaCompositeControl1
            // 
            this.sydaZaCompositeControl1.CodeHelpID = "CUSTOM";
            this.sydaZaCompositeControl1.Controls.Add(this.sydaZaLabel10);
            this.sydaZaCompositeControl1.Controls.Add(this.txtCode);
            this.sydaZaCompositeControl1.Controls.Add(this.btnHelp);
            this.sydaZaCompositeControl1.Controls.Add(this.txtName);
            this.sydaZaContainer.SetFlowBreak(this.sydaZaCompositeControl1, true);
            this.sydaZaCompositeControl1.Location = new System.Drawing.Point(3, 5);
            this.sydaZaCompositeControl1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 1);
            this.sydaZaCompositeControl1.Name = "sydaZaCompositeControl1";
            this.sydaZaCompositeControl1.Size = new System.Drawing.Size(387, 22);
            this.sydaZaCompositeControl1.TabIndex = 0;
            // 
            // sydaZaLabel10
            // 
            this.sydaZaLabel10.CodeHelpID = "CUSTOM";
            this.sydaZaLabel10.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel10.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel10.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel10.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel10.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel10.LabelToolTip = false;
            this.sydaZaLabel10.Location = new System.Drawing.Point(3, 0);
            this.sydaZaLabel10.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.sydaZaLabel10.Name = "sydaZaLabel10";
            this.sydaZaLabel10.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel10.Size = new System.Drawing.Size(71, 21);
            this.sydaZaLabel10.Text = "수신처";
            this.sydaZaLabel10.TextKey = "";
            this.sydaZaLabel10.TextSpace = true;
            // 
            // txtCode
            // 
            this.txtCode.CodeHelpID = "CUSTOM";
            this.txtCode.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Default;
            this.txtCode.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtCode.GuideKey = null;
            this.txtCode.HAlign = System.Drawing.StringAlignment.Center;
            this.txtCode.Location = new System.Drawing.Point(77, 0);
            this.txtCode.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtCode.MaxLength = ((ushort)(((ushort)(10))));
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(69, 21);
            this.txtCode.TabIndex = 1;
            this.txtCode.TabStop = false;
            this.txtCode.UsePlusKeyZeroInput = true;
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.CodeHelpID = "CUSTOM";
            this.btnHelp.Focusable = false;
            this.btnHelp.ForeColor = System.Drawing.Color.Black;
            this.btnHelp.GuideKey = null;
            this.btnHelp.Location = new System.Drawing.Point(149, 0);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnHelp.MenuItems = new string[0];
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Help;
            this.btnHelp.Size = new System.Drawing.Size(21, 21);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "dzButton5";
            this.btnHelp.TextKey = "";
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.CodeHelpID = "CUSTOM";
            this.txtName.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Default;
            this.txtName.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtName.GuideKey = null;
            this.txtName.HAlign = System.Drawing.StringAlignment.Near;
            this.txtName.Location = new System.Drawing.Point(173, 0);
            this.txtName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtName.MaxLength = ((ushort)(((ushort)(50))));
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(211, 21);
            this.txtName.TabIndex = 3;
            this.txtName.TabStop = false;
            // 
            // sydaZaCompositeControl2
            // 
            this.sydaZaCompositeControl2.Controls.Add(this.sydaZaLabel2);
            this.sydaZaCompositeControl2.Controls.Add(this.txtFax1);
            this.sydaZaCompositeControl2.Controls.Add(this.sydaZaLabel3);
            this.sydaZaCompositeControl2.Controls.Add(this.txtFax2);
            this.sydaZaCompositeControl2.Controls.Add(this.sydaZaLabel5);
            this.sydaZaCompositeControl2.Controls.Add(this.txtFax3);
            this.sydaZaContainer.SetFlowBreak(this.sydaZaCompositeControl2, true);
            this.sydaZaCompositeControl2.Location = new System.Drawing.Point(3, 33);
            this.sydaZaCompositeControl2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 1);
            this.sydaZaCompositeControl2.Name = "sydaZaCompositeControl2";
            this.sydaZaCompositeControl2.Size = new System.Drawing.Size(258, 22);
            this.sydaZaCompositeControl2.TabIndex = 1;
            // 
            // sydaZaLabel2
            // 
            this.sydaZaLabel2.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel2.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel2.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel2.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel2.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel2.LabelToolTip = false;
            this.sydaZaLabel2.Location = new System.Drawing.Point(3, 0);
            this.sydaZaLabel2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.sydaZaLabel2.Name = "sydaZaLabel2";
            this.sydaZaLabel2.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel2.Size = new System.Drawing.Size(71, 21);
            this.sydaZaLabel2.Text = "팩스번호";
            this.sydaZaLabel2.TextKey = "";
            this.sydaZaLabel2.TextSpace = true;
            // 
            // txtFax1
            // 
            this.txtFax1.CodeHelpID = "CUSTOM";
            this.txtFax1.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Default;
            this.txtFax1.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtFax1.GuideKey = null;
            this.txtFax1.HAlign = System.Drawing.StringAlignment.Center;
            this.txtFax1.InputChars = "0,1,2,3,4,5,6,7,8,9";
            this.txtFax1.Location = new System.Drawing.Point(77, 0);
            this.txtFax1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtFax1.MaxLength = ((ushort)(((ushort)(4))));
            this.txtFax1.Name = "txtFax1";
            this.txtFax1.Size = new System.Drawing.Size(41, 21);
            this.txtFax1.TabIndex = 1;
            this.txtFax1.TabStop = false;
            this.txtFax1.UsePlusKeyZeroInput = true;
            // 
            // sydaZaLabel3
            // 
            this.sydaZaLabel3.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel3.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel3.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel3.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel3.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel3.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel3.LabelToolTip = false;
            this.sydaZaLabel3.Location = new System.Drawing.Point(124, 0);
            this.sydaZaLabel3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.sydaZaLabel3.Name = "sydaZaLabel3";
            this.sydaZaLabel3.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel3.Size = new System.Drawing.Size(19, 21);
            this.sydaZaLabel3.Text = "-";
            this.sydaZaLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel3.TextKey = "";
            // 
            // txtFax2
            // 
            this.txtFax2.CodeHelpID = "CUSTOM";
            this.txtFax2.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Default;
            this.txtFax2.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtFax2.GuideKey = null;
            this.txtFax2.HAlign = System.Drawing.StringAlignment.Center;
            this.txtFax2.InputChars = "0,1,2,3,4,5,6,7,8,9";
            this.txtFax2.Location = new System.Drawing.Point(146, 0);
            this.txtFax2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtFax2.MaxLength = ((ushort)(((ushort)(4))));
            this.txtFax2.Name = "txtFax2";
            this.txtFax2.Size = new System.Drawing.Size(41, 21);
            this.txtFax2.TabIndex = 3;
            this.txtFax2.TabStop = false;
            this.txtFax2.UsePlusKeyZeroInput = true;
            // 
            // sydaZaLabel5
            // 
            this.sydaZaLabel5.CodeHelpID = "CUSTOM";
            this.sydaZaLabel5.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel5.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel5.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel5.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel5.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel5.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel5.LabelToolTip = false;
            this.sydaZaLabel5.Location = new System.Drawing.Point(193, 0);
            this.sydaZaLabel5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.sydaZaLabel5.Name = "sydaZaLabel5";
            this.sydaZaLabel5.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel5.Size = new System.Drawing.Size(18, 21);
            this.sydaZaLabel5.Text = "-";
            this.sydaZaLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel5.TextKey = "";
            // 
            // txtFax3
            // 
            this.txtFax3.CodeHelpID = "CUSTOM";
            this.txtFax3.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Default;
            this.txtFax3.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtFax3.GuideKey = null;
            this.txtFax3.HAlign = System.Drawing.StringAlignment.Center;
            this.txtFax3.InputChars = "0,1,2,3,4,5,6,7,8,9";
            this.txtFax3.Location = new System.Drawing.Point(214, 0);
            this.txtFax3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtFax3.MaxLength = ((ushort)(((ushort)(4))));
            this.txtFax3.Name = "txtFax3";
            this.txtFax3.Size = new System.Drawing.Size(41, 21);
            this.txtFax3.TabIndex = 5;
            this.txtFax3.TabStop = false;
            this.txtFax3.UsePlusKeyZeroInput = true;
            // 
            // sydaZaTableLayout1
            // 
            this.sydaZaTableLayout1.ColumnCount = 4;
            this.sydaZaTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.sydaZaTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.sydaZaTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.sydaZaTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.sydaZaTableLayout1.Controls.Add(this.lblFaxPoint, 3, 0);
            this.sydaZaTableLayout1.Controls.Add(this.sydaZaLabel9, 2, 0);
            this.sydaZaTableLayout1.Controls.Add(this.sydaZaLabel7, 0, 0);
            this.sydaZaTableLayout1.Controls.Add(this.lblFaxNumber, 1, 0);
            this.sydaZaTableLayout1.Location = new System.Drawing.Point(40, 68);
            this.sydaZaTableLayout1.Name = "sydaZaTableLayout1";
            this.sydaZaTableLayout1.RowCount = 1;
            this.sydaZaTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sydaZaTableLayout1.Size = new System.Drawing.Size(298, 18);
            this.sydaZaTableLayout1.TabIndex = 41;
            // 
            // lblFaxPoint
            // 
            this.lblFaxPoint.BackColor = System.Drawing.Color.White;
            this.lblFaxPoint.CurrentBackColor = System.Drawing.Color.White;
            this.lblFaxPoint.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblFaxPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFaxPoint.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.lblFaxPoint.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.lblFaxPoint.dZTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFaxPoint.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblFaxPoint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblFaxPoint.LabelToolTip = false;
            this.lblFaxPoint.Location = new System.Drawing.Point(222, 1);
            this.lblFaxPoint.Margin = new System.Windows.Forms.Padding(0);
            this.lblFaxPoint.Name = "lblFaxPoint";
            this.lblFaxPoint.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblFaxPoint.Size = new System.Drawing.Size(75, 16);
            this.lblFaxPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFaxPoint.TextKey = "";
            this.lblFaxPoint.DoubleClick += new System.EventHandler(this.lblFaxPoint_DoubleClick);
            // 
            // sydaZaLabel9
            // 
            this.sydaZaLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.sydaZaLabel9.CurrentBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.sydaZaLabel9.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sydaZaLabel9.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel9.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel9.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel9.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel9.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel9.LabelToolTip = false;
            this.sydaZaLabel9.Location = new System.Drawing.Point(178, 1);
            this.sydaZaLabel9.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel9.Name = "sydaZaLabel9";
            this.sydaZaLabel9.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel9.Size = new System.Drawing.Size(43, 16);
            this.sydaZaLabel9.Text = "포인트";
            this.sydaZaLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel9.TextKey = "";
            // 
            // sydaZaLabel7
            // 
            this.sydaZaLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.sydaZaLabel7.CurrentBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.sydaZaLabel7.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sydaZaLabel7.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel7.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel7.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel7.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel7.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel7.LabelToolTip = false;
            this.sydaZaLabel7.Location = new System.Drawing.Point(1, 1);
            this.sydaZaLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel7.Name = "sydaZaLabel7";
            this.sydaZaLabel7.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel7.Size = new System.Drawing.Size(58, 16);
            this.sydaZaLabel7.Text = "팩스 번호";
            this.sydaZaLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel7.TextKey = "";
            // 
            // lblFaxNumber
            // 
            this.lblFaxNumber.BackColor = System.Drawing.Color.White;
            this.lblFaxNumber.CurrentBackColor = System.Drawing.Color.White;
            this.lblFaxNumber.CurrentForeColor = System.Drawing.Color.Blue;
            this.lblFaxNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFaxNumber.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.lblFaxNumber.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.lblFaxNumber.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFaxNumber.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblFaxNumber.ForeColor = System.Drawing.Color.Blue;
            this.lblFaxNumber.LabelToolTip = false;
            this.lblFaxNumber.Location = new System.Drawing.Point(60, 1);
            this.lblFaxNumber.Margin = new System.Windows.Forms.Padding(0);
            this.lblFaxNumber.Name = "lblFaxNumber";
            this.lblFaxNumber.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblFaxNumber.Size = new System.Drawing.Size(117, 16);
            this.lblFaxNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFaxNumber.TextKey = "";
            // 
            // sydaZaContainer1
            // 
            this.sydaZaContainer1.BackGroundMode = Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer.ContainerBgMode.UserPaint;
            this.sydaZaContainer1.Controls.Add(this.sydaZaCompositeControl3);
            this.sydaZaContainer1.Location = new System.Drawing.Point(40, 426);
            this.sydaZaContainer1.Name = "sydaZaContainer1";
            this.sydaZaContainer1.Size = new System.Drawing.Size(401, 30);
            this.sydaZaContainer1.TabIndex = 55;
            this.sydaZaContainer1.MoveCell += new Melralia.Framework.Windows.Interfaces.DzMoveFocusEventHandler(this.sydaZaContainer1_MoveCell);
            this.sydaZaContainer1.KeyDown += new Melralia.Framework.Windows.Interfaces.DzKeyEventHandler(this.sydaZaContainer1_KeyDown);
            // 
            // sydaZaCompositeControl3
            // 
            this.sydaZaCompositeControl3.CodeHelpID = "CUSTOM";
            this.sydaZaCompositeControl3.Controls.Add(this.sydaZaLabel1);
            this.sydaZaCompositeControl3.Controls.Add(this.txtReceiverTel1);
            this.sydaZaCompositeControl3.Controls.Add(this.sydaZaLabel4);
            this.sydaZaCompositeControl3.Controls.Add(this.txtReceiverTel2);
            this.sydaZaCompositeControl3.Controls.Add(this.sydaZaLabel14);
            this.sydaZaCompositeControl3.Controls.Add(this.txtReceiverTel3);
            this.sydaZaCompositeControl3.Controls.Add(this.btnSenderList);
            this.sydaZaContainer1.SetFlowBreak(this.sydaZaCompositeControl3, true);
            this.sydaZaCompositeControl3.Location = new System.Drawing.Point(3, 5);
            this.sydaZaCompositeControl3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 1);
            this.sydaZaCompositeControl3.Name = "sydaZaCompositeControl3";
            this.sydaZaCompositeControl3.Size = new System.Drawing.Size(284, 22);
            this.sydaZaCompositeControl3.TabIndex = 0;
            // 
            // sydaZaLabel1
            // 
            this.sydaZaLabel1.CodeHelpID = "CUSTOM";
            this.sydaZaLabel1.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel1.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel1.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel1.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel1.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel1.LabelToolTip = false;
            this.sydaZaLabel1.Location = new System.Drawing.Point(3, 0);
            this.sydaZaLabel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.sydaZaLabel1.Name = "sydaZaLabel1";
            this.sydaZaLabel1.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel1.Size = new System.Drawing.Size(71, 21);
            this.sydaZaLabel1.Text = "보내는 사람";
            this.sydaZaLabel1.TextKey = "";
            this.sydaZaLabel1.TextSpace = true;
            // 
            // txtReceiverTel1
            // 
            this.txtReceiverTel1.CodeHelpID = "CUSTOM";
            this.txtReceiverTel1.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Default;
            this.txtReceiverTel1.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtReceiverTel1.GuideKey = null;
            this.txtReceiverTel1.HAlign = System.Drawing.StringAlignment.Center;
            this.txtReceiverTel1.InputChars = "0,1,2,3,4,5,6,7,8,9";
            this.txtReceiverTel1.Location = new System.Drawing.Point(77, 0);
            this.txtReceiverTel1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtReceiverTel1.MaxLength = ((ushort)(((ushort)(3))));
            this.txtReceiverTel1.Name = "txtReceiverTel1";
            this.txtReceiverTel1.ReadOnly = true;
            this.txtReceiverTel1.Size = new System.Drawing.Size(41, 21);
            this.txtReceiverTel1.TabIndex = 1;
            this.txtReceiverTel1.TabStop = false;
            this.txtReceiverTel1.UsePlusKeyZeroInput = true;
            // 
            // sydaZaLabel4
            // 
            this.sydaZaLabel4.CodeHelpID = "CUSTOM";
            this.sydaZaLabel4.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel4.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel4.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel4.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel4.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel4.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel4.LabelToolTip = false;
            this.sydaZaLabel4.Location = new System.Drawing.Point(124, 0);
            this.sydaZaLabel4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.sydaZaLabel4.Name = "sydaZaLabel4";
            this.sydaZaLabel4.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel4.Size = new System.Drawing.Size(18, 21);
            this.sydaZaLabel4.Text = "-";
            this.sydaZaLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel4.TextKey = "";
            this.sydaZaLabel4.TextSpace = true;
            // 
            // txtReceiverTel2
            // 
            this.txtReceiverTel2.CodeHelpID = "CUSTOM";
            this.txtReceiverTel2.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Default;
            this.txtReceiverTel2.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtReceiverTel2.GuideKey = null;
            this.txtReceiverTel2.HAlign = System.Drawing.StringAlignment.Center;
            this.txtReceiverTel2.InputChars = "0,1,2,3,4,5,6,7,8,9";
            this.txtReceiverTel2.Location = new System.Drawing.Point(145, 0);
            this.txtReceiverTel2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtReceiverTel2.MaxLength = ((ushort)(((ushort)(4))));
            this.txtReceiverTel2.Name = "txtReceiverTel2";
            this.txtReceiverTel2.ReadOnly = true;
            this.txtReceiverTel2.Size = new System.Drawing.Size(41, 21);
            this.txtReceiverTel2.TabIndex = 3;
            this.txtReceiverTel2.TabStop = false;
            this.txtReceiverTel2.UsePlusKeyZeroInput = true;
            // 
            // sydaZaLabel14
            // 
            this.sydaZaLabel14.CodeHelpID = "CUSTOM";
            this.sydaZaLabel14.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel14.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel14.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel14.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel14.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel14.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel14.LabelToolTip = false;
            this.sydaZaLabel14.Location = new System.Drawing.Point(192, 0);
            this.sydaZaLabel14.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.sydaZaLabel14.Name = "sydaZaLabel14";
            this.sydaZaLabel14.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel14.Size = new System.Drawing.Size(18, 21);
            this.sydaZaLabel14.Text = "-";
            this.sydaZaLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel14.TextKey = "";
            this.sydaZaLabel14.TextSpace = true;
            // 
            // txtReceiverTel3
            // 
            this.txtReceiverTel3.CodeHelpID = "CUSTOM";
            this.txtReceiverTel3.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.Default;
            this.txtReceiverTel3.FontBrush = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtReceiverTel3.GuideKey = null;
            this.txtReceiverTel3.HAlign = System.Drawing.StringAlignment.Center;
            this.txtReceiverTel3.InputChars = "0,1,2,3,4,5,6,7,8,9";
            this.txtReceiverTel3.Location = new System.Drawing.Point(213, 0);
            this.txtReceiverTel3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtReceiverTel3.MaxLength = ((ushort)(((ushort)(4))));
            this.txtReceiverTel3.Name = "txtReceiverTel3";
            this.txtReceiverTel3.ReadOnly = true;
            this.txtReceiverTel3.Size = new System.Drawing.Size(41, 21);
            this.txtReceiverTel3.TabIndex = 5;
            this.txtReceiverTel3.TabStop = false;
            this.txtReceiverTel3.UsePlusKeyZeroInput = true;
            // 
            // btnSenderList
            // 
            this.btnSenderList.BackColor = System.Drawing.Color.Transparent;
            this.btnSenderList.CodeHelpID = "CUSTOM";
            this.btnSenderList.Focusable = false;
            this.btnSenderList.ForeColor = System.Drawing.Color.Black;
            this.btnSenderList.GuideKey = null;
            this.btnSenderList.Location = new System.Drawing.Point(260, 0);
            this.btnSenderList.Name = "btnSenderList";
            this.btnSenderList.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Help;
            this.btnSenderList.Size = new System.Drawing.Size(21, 21);
            this.btnSenderList.TabIndex = 6;
            this.btnSenderList.Text = "전체 내용 삭제";
            this.btnSenderList.TextKey = "";
            this.btnSenderList.UseVisualStyleBackColor = true;
            this.btnSenderList.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnSenderList_Click);
            // 
            // txtSMS
            // 
            this.txtSMS.BackColor = System.Drawing.Color.White;
            this.txtSMS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSMS.BorderStyle3D = System.Windows.Forms.Border3DStyle.Etched;
            this.txtSMS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtSMS.GuideKey = null;
            this.txtSMS.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtSMS.Location = new System.Drawing.Point(43, 483);
            this.txtSMS.MaxLength = 2000;
            this.txtSMS.MultiLines = true;
            this.txtSMS.Name = "txtSMS";
            this.txtSMS.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSMS.Size = new System.Drawing.Size(398, 85);
            this.txtSMS.TabIndex = 0;
            this.txtSMS.TabStop = false;
            this.txtSMS.KeyPressEdit += new Melralia.Framework.Windows.Interfaces.DzKeyPressEventHandler(this.txtSMS_KeyPressEdit);
            this.txtSMS.TextChanged += new System.EventHandler(this.txtSMS_TextChanged);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Focusable = false;
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.GuideKey = null;
            this.btnClear.Location = new System.Drawing.Point(353, 463);
            this.btnClear.Name = "btnClear";
            this.btnClear.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Clear;
            this.btnClear.Size = new System.Drawing.Size(88, 18);
            this.btnClear.TabIndex = 56;
            this.btnClear.Text = "전체 내용 삭제";
            this.btnClear.TextKey = "";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnClear_Click);
            // 
            // lblBytes
            // 
            this.lblBytes.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblBytes.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.lblBytes.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.lblBytes.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblBytes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblBytes.LabelToolTip = false;
            this.lblBytes.Location = new System.Drawing.Point(44, 460);
            this.lblBytes.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblBytes.Name = "lblBytes";
            this.lblBytes.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblBytes.Size = new System.Drawing.Size(117, 21);
            this.lblBytes.Text = "0/90 Bytes";
            this.lblBytes.TextKey = "";
            // 
            // lblLMS1
            // 
            this.lblLMS1.CodeHelpID = "CUSTOM";
            this.lblLMS1.CurrentForeColor = System.Drawing.Color.Blue;
            this.lblLMS1.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.lblLMS1.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.lblLMS1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblLMS1.ForeColor = System.Drawing.Color.Blue;
            this.lblLMS1.LabelToolTip = false;
            this.lblLMS1.Location = new System.Drawing.Point(165, 570);
            this.lblLMS1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblLMS1.Name = "lblLMS1";
            this.lblLMS1.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblLMS1.Size = new System.Drawing.Size(160, 21);
            this.lblLMS1.Text = " LMS 로 전환 되었습니다.";
            this.lblLMS1.TextKey = "";
            this.lblLMS1.Visible = false;
            // 
            // lblLMS
            // 
            this.lblLMS.CodeHelpID = "CUSTOM";
            this.lblLMS.CurrentForeColor = System.Drawing.Color.Black;
            this.lblLMS.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.lblLMS.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.lblLMS.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblLMS.ForeColor = System.Drawing.Color.Black;
            this.lblLMS.LabelToolTip = false;
            this.lblLMS.Location = new System.Drawing.Point(40, 570);
            this.lblLMS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblLMS.Name = "lblLMS";
            this.lblLMS.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblLMS.Size = new System.Drawing.Size(132, 21);
            this.lblLMS.Text = "※  글자 수가 초과되어";
            this.lblLMS.TextKey = "";
            this.lblLMS.Visible = false;
            // 
            // btnSMSAuth
            // 
            this.btnSMSAuth.BackColor = System.Drawing.Color.Transparent;
            this.btnSMSAuth.Focusable = false;
            this.btnSMSAuth.ForeColor = System.Drawing.Color.Black;
            this.btnSMSAuth.GuideKey = null;
            this.btnSMSAuth.Location = new System.Drawing.Point(352, 405);
            this.btnSMSAuth.Name = "btnSMSAuth";
            this.btnSMSAuth.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Clear;
            this.btnSMSAuth.Size = new System.Drawing.Size(88, 18);
            this.btnSMSAuth.TabIndex = 68;
            this.btnSMSAuth.Text = "발신 번호 인증";
            this.btnSMSAuth.TextKey = "";
            this.btnSMSAuth.UseVisualStyleBackColor = true;
            this.btnSMSAuth.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnSMSAuth_Click);
            // 
            // btnReSearch
            // 
            this.btnReSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnReSearch.Focusable = false;
            this.btnReSearch.ForeColor = System.Drawing.Color.Black;
            this.btnReSearch.GuideKey = null;
            this.btnReSearch.Location = new System.Drawing.Point(337, 68);
            this.btnReSearch.Name = "btnReSearch";
            this.btnReSearch.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Clear;
            this.btnReSearch.Size = new System.Drawing.Size(45, 18);
            this.btnReSearch.TabIndex = 66;
            this.btnReSearch.Text = "재조회";
            this.btnReSearch.TextKey = "";
            this.btnReSearch.UseVisualStyleBackColor = true;
            this.btnReSearch.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnReSearch_Click);
            // 
            // sydaZaButton3
            // 
            this.sydaZaButton3.BackColor = System.Drawing.Color.Transparent;
            this.sydaZaButton3.Focusable = false;
            this.sydaZaButton3.ForeColor = System.Drawing.Color.Black;
            this.sydaZaButton3.GuideKey = null;
            this.sydaZaButton3.Location = new System.Drawing.Point(351, 342);
            this.sydaZaButton3.Name = "sydaZaButton3";
            this.sydaZaButton3.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Clear;
            this.sydaZaButton3.Size = new System.Drawing.Size(88, 22);
            this.sydaZaButton3.TabIndex = 68;
            this.sydaZaButton3.Text = "발신 번호 인증";
            this.sydaZaButton3.TextKey = "";
            this.sydaZaButton3.UseVisualStyleBackColor = true;
            // 
            // chkHeaderUse
            // 
            this.chkHeaderUse.ApperanceButtonHeight = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonHeight.Normal;
            this.chkHeaderUse.BindText = "";
            this.chkHeaderUse.ButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonStyles.Normal;
            this.chkHeaderUse.Checked = true;
            this.chkHeaderUse.ForeColor = System.Drawing.Color.Blue;
            this.chkHeaderUse.GuideKey = null;
            this.chkHeaderUse.Location = new System.Drawing.Point(214, 0);
            this.chkHeaderUse.Name = "chkHeaderUse";
            this.chkHeaderUse.Size = new System.Drawing.Size(51, 22);
            this.chkHeaderUse.TabIndex = 78;
            this.chkHeaderUse.TabStop = true;
            this.chkHeaderUse.Text = "표시";
            this.chkHeaderUse.TextKey = "";
            this.chkHeaderUse.UseVisualStyleBackColor = true;
            this.chkHeaderUse.ValidatingField = Melralia.Fuzzy.Windows.Interface.ValidateionField.NONE;
            this.chkHeaderUse.CheckedChanged += new System.EventHandler(this.chkHeader);
            // 
            // sydaZaLabel6
            // 
            this.sydaZaLabel6.BackColor = System.Drawing.Color.White;
            this.sydaZaLabel6.CurrentBackColor = System.Drawing.Color.White;
            this.sydaZaLabel6.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel6.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel6.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel6.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.Title;
            this.sydaZaLabel6.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel6.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel6.LabelToolTip = false;
            this.sydaZaLabel6.Location = new System.Drawing.Point(0, 0);
            this.sydaZaLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel6.Name = "sydaZaLabel6";
            this.sydaZaLabel6.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel6.Size = new System.Drawing.Size(213, 20);
            this.sydaZaLabel6.Text = "용지 상단 발(송)신자 표시 여부";
            this.sydaZaLabel6.TextKey = "";
            this.sydaZaLabel6.TitleLabel = true;
            // 
            // chkHeaderNotUse
            // 
            this.chkHeaderNotUse.ApperanceButtonHeight = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonHeight.Normal;
            this.chkHeaderNotUse.BindText = "";
            this.chkHeaderNotUse.ButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonStyles.Normal;
            this.chkHeaderNotUse.ForeColor = System.Drawing.Color.Blue;
            this.chkHeaderNotUse.GuideKey = null;
            this.chkHeaderNotUse.Location = new System.Drawing.Point(270, 0);
            this.chkHeaderNotUse.Name = "chkHeaderNotUse";
            this.chkHeaderNotUse.Size = new System.Drawing.Size(111, 22);
            this.chkHeaderNotUse.TabIndex = 81;
            this.chkHeaderNotUse.Text = "표시하지 않음";
            this.chkHeaderNotUse.TextKey = "";
            this.chkHeaderNotUse.UseVisualStyleBackColor = true;
            this.chkHeaderNotUse.ValidatingField = Melralia.Fuzzy.Windows.Interface.ValidateionField.NONE;
            // 
            // btnFaxCover
            // 
            this.btnFaxCover.BackColor = System.Drawing.Color.Transparent;
            this.btnFaxCover.Focusable = false;
            this.btnFaxCover.ForeColor = System.Drawing.Color.Black;
            this.btnFaxCover.GuideKey = null;
            this.btnFaxCover.Location = new System.Drawing.Point(308, 2);
            this.btnFaxCover.Name = "btnFaxCover";
            this.btnFaxCover.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Clear;
            this.btnFaxCover.Size = new System.Drawing.Size(88, 18);
            this.btnFaxCover.TabIndex = 90;
            this.btnFaxCover.Text = "팩스 표지 작성";
            this.btnFaxCover.TextKey = "";
            this.btnFaxCover.UseVisualStyleBackColor = true;
            this.btnFaxCover.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnFaxCover_Click);
            // 
            // rdFaxCoverNotUse
            // 
            this.rdFaxCoverNotUse.ApperanceButtonHeight = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonHeight.Normal;
            this.rdFaxCoverNotUse.BindText = "";
            this.rdFaxCoverNotUse.ButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonStyles.Normal;
            this.rdFaxCoverNotUse.Checked = true;
            this.rdFaxCoverNotUse.ForeColor = System.Drawing.Color.Blue;
            this.rdFaxCoverNotUse.GuideKey = null;
            this.rdFaxCoverNotUse.Location = new System.Drawing.Point(195, 0);
            this.rdFaxCoverNotUse.Name = "rdFaxCoverNotUse";
            this.rdFaxCoverNotUse.Size = new System.Drawing.Size(111, 22);
            this.rdFaxCoverNotUse.TabIndex = 93;
            this.rdFaxCoverNotUse.TabStop = true;
            this.rdFaxCoverNotUse.Text = "포함하지 않음";
            this.rdFaxCoverNotUse.TextKey = "";
            this.rdFaxCoverNotUse.UseVisualStyleBackColor = true;
            this.rdFaxCoverNotUse.ValidatingField = Melralia.Fuzzy.Windows.Interface.ValidateionField.NONE;
            // 
            // sydaZaLabel11
            // 
            this.sydaZaLabel11.BackColor = System.Drawing.Color.White;
            this.sydaZaLabel11.CurrentBackColor = System.Drawing.Color.White;
            this.sydaZaLabel11.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel11.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel11.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel11.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.Title;
            this.sydaZaLabel11.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel11.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel11.LabelToolTip = false;
            this.sydaZaLabel11.Location = new System.Drawing.Point(0, 0);
            this.sydaZaLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel11.Name = "sydaZaLabel11";
            this.sydaZaLabel11.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel11.Size = new System.Drawing.Size(136, 20);
            this.sydaZaLabel11.Text = "팩스 표지 포함 여부";
            this.sydaZaLabel11.TextKey = "";
            this.sydaZaLabel11.TitleLabel = true;
            // 
            // rdFaxCoverUse
            // 
            this.rdFaxCoverUse.ApperanceButtonHeight = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonHeight.Normal;
            this.rdFaxCoverUse.BindText = "";
            this.rdFaxCoverUse.ButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonStyles.Normal;
            this.rdFaxCoverUse.ForeColor = System.Drawing.Color.Blue;
            this.rdFaxCoverUse.GuideKey = null;
            this.rdFaxCoverUse.Location = new System.Drawing.Point(139, 0);
            this.rdFaxCoverUse.Name = "rdFaxCoverUse";
            this.rdFaxCoverUse.Size = new System.Drawing.Size(53, 22);
            this.rdFaxCoverUse.TabIndex = 92;
            this.rdFaxCoverUse.Text = "포함";
            this.rdFaxCoverUse.TextKey = "";
            this.rdFaxCoverUse.UseVisualStyleBackColor = true;
            this.rdFaxCoverUse.ValidatingField = Melralia.Fuzzy.Windows.Interface.ValidateionField.NONE;
            this.rdFaxCoverUse.CheckedChanged += new System.EventHandler(this.rdFaxCoverUse_CheckedChanged);
            // 
            // btnSenFaxAndSMS
            // 
            this.btnSenFaxAndSMS.BackColor = System.Drawing.Color.Transparent;
            this.btnSenFaxAndSMS.Focusable = false;
            this.btnSenFaxAndSMS.ForeColor = System.Drawing.Color.Black;
            this.btnSenFaxAndSMS.GuideKey = null;
            this.btnSenFaxAndSMS.Location = new System.Drawing.Point(94, 9);
            this.btnSenFaxAndSMS.Name = "btnSenFaxAndSMS";
            this.btnSenFaxAndSMS.Size = new System.Drawing.Size(126, 22);
            this.btnSenFaxAndSMS.TabIndex = 95;
            this.btnSenFaxAndSMS.Text = "팩스 + 문자 보내기";
            this.btnSenFaxAndSMS.TextKey = "";
            this.btnSenFaxAndSMS.UseVisualStyleBackColor = true;
            this.btnSenFaxAndSMS.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnSenFaxAndSMS_Click);
            // 
            // myProgressControl1
            // 
            this.myProgressControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(120)))), ((int)(((byte)(151)))));
            this.myProgressControl1.Location = new System.Drawing.Point(445, 68);
            this.myProgressControl1.Name = "myProgressControl1";
            this.myProgressControl1.Size = new System.Drawing.Size(353, 66);
            this.myProgressControl1.TabIndex = 94;
            this.myProgressControl1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkHeaderNotUse);
            this.panel1.Controls.Add(this.sydaZaLabel6);
            this.panel1.Controls.Add(this.chkHeaderUse);
            this.panel1.Location = new System.Drawing.Point(40, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(396, 20);
            this.panel1.TabIndex = 103;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.sydaZaLabel11);
            this.panel2.Controls.Add(this.rdFaxCoverNotUse);
            this.panel2.Controls.Add(this.rdFaxCoverUse);
            this.panel2.Controls.Add(this.btnFaxCover);
            this.panel2.Location = new System.Drawing.Point(41, 198);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(399, 20);
            this.panel2.TabIndex = 104;
            // 
            // btnBatchSendFax
            // 
            this.btnBatchSendFax.BackColor = System.Drawing.Color.Transparent;
            this.btnBatchSendFax.Focusable = false;
            this.btnBatchSendFax.ForeColor = System.Drawing.Color.Black;
            this.btnBatchSendFax.GuideKey = null;
            this.btnBatchSendFax.Location = new System.Drawing.Point(223, 9);
            this.btnBatchSendFax.Name = "btnBatchSendFax";
            this.btnBatchSendFax.Size = new System.Drawing.Size(156, 22);
            this.btnBatchSendFax.TabIndex = 105;
            this.btnBatchSendFax.Text = "일괄팩스 보내기(인포미)";
            this.btnBatchSendFax.TextKey = "";
            this.btnBatchSendFax.UseVisualStyleBackColor = true;
            this.btnBatchSendFax.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnBatchSendFax_Click);
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(323, 574);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(117, 12);
            this.lblPage.TabIndex = 111;
            this.lblPage.Text = "발신 페이지수 : 10장";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dzBtn_Point
            // 
            this.dzBtn_Point.BackColor = System.Drawing.Color.Transparent;
            this.dzBtn_Point.Focusable = false;
            this.dzBtn_Point.ForeColor = System.Drawing.Color.Black;
            this.dzBtn_Point.GuideKey = null;
            this.dzBtn_Point.Location = new System.Drawing.Point(381, 68);
            this.dzBtn_Point.Name = "dzBtn_Point";
            this.dzBtn_Point.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Clear;
            this.dzBtn_Point.Size = new System.Drawing.Size(66, 18);
            this.dzBtn_Point.TabIndex = 149;
            this.dzBtn_Point.Text = "포인트충전";
            this.dzBtn_Point.TextKey = "";
            this.dzBtn_Point.UseVisualStyleBackColor = true;
            this.dzBtn_Point.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.dzBtn_Point_Click);
            // 
            // 수신자정보
            // 
            this.수신자정보.BackColor = System.Drawing.Color.White;
            this.수신자정보.ExecuteMode = null;
            this.수신자정보.Location = new System.Drawing.Point(42, 318);
            this.수신자정보.Name = "수신자정보";
            this.수신자정보.Parameters = null;
            this.수신자정보.ParentContainer = null;
            this.수신자정보.Size = new System.Drawing.Size(398, 76);
            this.수신자정보.TabIndex = 145;
            // 
            // 발신자정보
            // 
            this.발신자정보.BackColor = System.Drawing.Color.White;
            this.발신자정보.Location = new System.Drawing.Point(40, 116);
            this.발신자정보.Name = "발신자정보";
            this.발신자정보.Size = new System.Drawing.Size(398, 80);
            this.발신자정보.TabIndex = 139;
            // 
            // sydaZaLabel13
            // 
            this.sydaZaLabel13.BackColor = System.Drawing.Color.White;
            this.sydaZaLabel13.CurrentBackColor = System.Drawing.Color.White;
            this.sydaZaLabel13.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel13.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel13.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel13.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.Title;
            this.sydaZaLabel13.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel13.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel13.LabelToolTip = false;
            this.sydaZaLabel13.Location = new System.Drawing.Point(10, 403);
            this.sydaZaLabel13.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel13.Name = "sydaZaLabel13";
            this.sydaZaLabel13.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel13.Size = new System.Drawing.Size(213, 20);
            this.sydaZaLabel13.Text = "문자 메시지 내용 작성";
            this.sydaZaLabel13.TextKey = "";
            this.sydaZaLabel13.TitleLabel = true;
            // 
            // sydaZaLabel12
            // 
            this.sydaZaLabel12.BackColor = System.Drawing.Color.White;
            this.sydaZaLabel12.CurrentBackColor = System.Drawing.Color.White;
            this.sydaZaLabel12.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel12.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel12.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel12.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.Title;
            this.sydaZaLabel12.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel12.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel12.LabelToolTip = false;
            this.sydaZaLabel12.Location = new System.Drawing.Point(10, 223);
            this.sydaZaLabel12.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel12.Name = "sydaZaLabel12";
            this.sydaZaLabel12.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel12.Size = new System.Drawing.Size(213, 20);
            this.sydaZaLabel12.Text = "팩스 수신자 정보";
            this.sydaZaLabel12.TextKey = "";
            this.sydaZaLabel12.TitleLabel = true;
            // 
            // sydaZaLabel8
            // 
            this.sydaZaLabel8.BackColor = System.Drawing.Color.White;
            this.sydaZaLabel8.CurrentBackColor = System.Drawing.Color.White;
            this.sydaZaLabel8.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel8.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.GreenBar;
            this.sydaZaLabel8.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.Normal;
            this.sydaZaLabel8.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.Title;
            this.sydaZaLabel8.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel8.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel8.LabelToolTip = false;
            this.sydaZaLabel8.Location = new System.Drawing.Point(10, 45);
            this.sydaZaLabel8.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel8.Name = "sydaZaLabel8";
            this.sydaZaLabel8.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel8.Size = new System.Drawing.Size(213, 20);
            this.sydaZaLabel8.Text = "팩스 발(송)신자 정보";
            this.sydaZaLabel8.TextKey = "";
            this.sydaZaLabel8.TitleLabel = true;
            // 
            // ReceriverDalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 639);
            this.Controls.Add(this.sydaZaLabel13);
            this.Controls.Add(this.sydaZaLabel12);
            this.Controls.Add(this.sydaZaLabel8);
            this.Controls.Add(this.dzBtn_Point);
            this.Controls.Add(this.수신자정보);
            this.Controls.Add(this.발신자정보);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.myProgressControl1);
            this.Controls.Add(this.sydaZaContainer);
            this.Controls.Add(this.sydaZaTableLayout1);
            this.Controls.Add(this.btnReSearch);
            this.Controls.Add(this.txtSMS);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.sydaZaContainer1);
            this.Controls.Add(this.lblBytes);
            this.Controls.Add(this.btnSMSAuth);
            this.Controls.Add(this.lblLMS);
            this.Controls.Add(this.lblLMS1);
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.Name = "ReceriverDalog";
            this.Text = "스마트팩스보내기";
            this.Title = "스마트팩스보내기";
            this.Controls.SetChildIndex(this.lblLMS1, 0);
            this.Controls.SetChildIndex(this.lblLMS, 0);
            this.Controls.SetChildIndex(this.btnSMSAuth, 0);
            this.Controls.SetChildIndex(this.lblBytes, 0);
            this.Controls.SetChildIndex(this.sydaZaContainer1, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.txtSMS, 0);
            this.Controls.SetChildIndex(this.btnReSearch, 0);
            this.Controls.SetChildIndex(this.sydaZaTableLayout1, 0);
            this.Controls.SetChildIndex(this.sydaZaContainer, 0);
            this.Controls.SetChildIndex(this.myProgressControl1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.lblPage, 0);
            this.Controls.SetChildIndex(this.발신자정보, 0);
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.Controls.SetChildIndex(this.수신자정보, 0);
            this.Controls.SetChildIndex(this.dzBtn_Point, 0);
            this.Controls.SetChildIndex(this.sydaZaLabel8, 0);
            this.Controls.SetChildIndex(this.sydaZaLabel12, 0);
            this.Controls.SetChildIndex(this.sydaZaLabel13, 0);
            this.panel_비즈니스버튼영역.ResumeLayout(false);
            this.sydaZaContainer.ResumeLayout(false);
            this.sydaZaCompositeControl1.ResumeLayout(false);
            this.sydaZaCompositeControl2.ResumeLayout(false);
            this.sydaZaTableLayout1.ResumeLayout(false);
            this.sydaZaContainer1.ResumeLayout(false);
            this.sydaZaCompositeControl3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnCancel;
        Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnSendFax;
        Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer sydaZaContainer;
        Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl sydaZaCompositeControl1;
        SydaZaLabel sydaZaLabel10;
        SydaZaTextEditor txtCode;
        SydaZaButton btnHelp;
        Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl sydaZaCompositeControl2;
        SydaZaLabel sydaZaLabel2;
        SydaZaTextEditor txtFax1;
        SydaZaLabel sydaZaLabel3;
        SydaZaTextEditor txtFax2;
        SydaZaLabel sydaZaLabel5;
        SydaZaTextEditor txtFax3;
        Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaTableLayout sydaZaTableLayout1;
        SydaZaLabel lblFaxNumber;

        private string CodeHelpID;

        public Melralia.Windows.Print.Common.PrintController PrintHandle { get; set; }

        public int TotalPageCount { get; set; }
        

        public System.Data.DataTable _Login_data; // 조회시 저장되는 데이터

        private System.Data.DataTable DT_company = null;
        private System.Data.DataTable Semusa_data = null;
        public string 세무대리CNO = "";

        Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer sydaZaContainer1;
        SydaZaCompositeControl sydaZaCompositeControl3;
        SydaZaLabel sydaZaLabel1;
        SydaZaTextEditor txtReceiverTel1;
        SydaZaLabel sydaZaLabel4;
        SydaZaTextEditor txtReceiverTel2;
        SydaZaLabel sydaZaLabel14;
        SydaZaTextEditor txtReceiverTel3;
        SydaZaEditedText txtSMS;
        SydaZaButton btnClear;
        SydaZaLabel lblBytes;
        SydaZaButton btnSenderList;
        SydaZaLabel lblFaxPoint;
        SydaZaLabel sydaZaLabel9;
        SydaZaLabel sydaZaLabel7;
        SydaZaButton btnReSearch;
        SydaZaButton btnSMSAuth;
        SydaZaButton sydaZaButton3;
        SydaZaRadioButton chkHeaderUse;
        SydaZaLabel sydaZaLabel6;
        SydaZaRadioButton chkHeaderNotUse;
        SydaZaLabel lblLMS;
        SydaZaLabel lblLMS1;
        SydaZaButton btnFaxCover;
        SydaZaRadioButton rdFaxCoverNotUse;
        SydaZaLabel sydaZaLabel11;
        SydaZaRadioButton rdFaxCoverUse;
        Melralia.BravoVex.SmartA.ExpansionPack.Forms.MyProgressControl myProgressControl1;
        SydaZaButton btnSenFaxAndSMS;
        Panel panel1;
        Panel panel2;
        SydaZaButton btnBatchSendFax;
        Label lblPage;
        SydaZaTextEditor txtName;

        private Ctl.발신자정보 발신자정보;
        
        SydaZaButton dzBtn_Point;

        private Ctl.수신자정보 수신자정보;

        public static string _domain = "";
        public static string _menuid = "";
        public static string _menuName = ""; // 팩스 파일의 제목 에 포함
        
        public string Membership { get; set; }

        SydaZaLabel sydaZaLabel13;
        SydaZaLabel sydaZaLabel12;
        SydaZaLabel sydaZaLabel8;

        
    }
}
