namespace Melralia.ReportViewer.Viewer.Dialog
{
	partial class PrintPropertySetForm
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPropertySetForm));
            this.radioButton_PaperHor = new Melralia.ReportViewer.UI.RDRadioButton();
            this.radioButton_PaperVer = new Melralia.ReportViewer.UI.RDRadioButton();
            this.comboBox_PaperSel = new Melralia.ReportViewer.UI.RDComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdRadioButton4 = new Melralia.ReportViewer.UI.RDRadioButton();
            this.radioButton_FontGulim = new Melralia.ReportViewer.UI.RDRadioButton();
            this.radioButton_FontBatang = new Melralia.ReportViewer.UI.RDRadioButton();
            this.checkMoneyItailc = new Melralia.ReportViewer.UI.RDCheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDown_Scape = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.radioButton_PrintDateNo = new Melralia.ReportViewer.UI.RDRadioButton();
            this.radioButton_PrintDateYes = new Melralia.ReportViewer.UI.RDRadioButton();
            this.panel14 = new System.Windows.Forms.Panel();
            this.radioButton_PrintCountNo = new Melralia.ReportViewer.UI.RDRadioButton();
            this.radioButton_PrintCountYes = new Melralia.ReportViewer.UI.RDRadioButton();
            this.checkBox_HeadText = new Melralia.ReportViewer.UI.RDCheckBox();
            this.checkBox_TailText = new Melralia.ReportViewer.UI.RDCheckBox();
            this.comboBox_HeadText = new Melralia.ReportViewer.UI.RDComboBox();
            this.textBox_HeadText = new System.Windows.Forms.TextBox();
            this.comboBox_TailText = new Melralia.ReportViewer.UI.RDComboBox();
            this.textBox_TailText = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton_approvalUnderTitle = new Melralia.ReportViewer.UI.RDRadioButton();
            this.radioButton_approvalUpTitle = new Melralia.ReportViewer.UI.RDRadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton_ApprovalPrint = new Melralia.ReportViewer.UI.RDRadioButton();
            this.radioButton_approvalNotPrint = new Melralia.ReportViewer.UI.RDRadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.button_register = new Melralia.ReportViewer.UI.RDImageButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.rdRadioButton1 = new Melralia.ReportViewer.UI.RDRadioButton();
            this.rdRadioButton2 = new Melralia.ReportViewer.UI.RDRadioButton();
            this.rdRadioButton3 = new Melralia.ReportViewer.UI.RDRadioButton();
            this.checkAutoFontSize = new Melralia.ReportViewer.UI.RDCheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.button_cancel = new Melralia.ReportViewer.UI.RDImageButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.uxHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIcon)).BeginInit();
            this.uxBody.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Scape)).BeginInit();
            this.panel15.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxHeader
            // 
            resources.ApplyResources(this.uxHeader, "uxHeader");
            // 
            // rdtitlelabel
            // 
            resources.ApplyResources(this.rdtitlelabel, "rdtitlelabel");
            // 
            // uxMaximize
            // 
            resources.ApplyResources(this.uxMaximize, "uxMaximize");
            this.uxMaximize.FlatAppearance.BorderSize = 0;
            this.uxMaximize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxMaximize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // uxClose
            // 
            resources.ApplyResources(this.uxClose, "uxClose");
            this.uxClose.FlatAppearance.BorderSize = 0;
            this.uxClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // uxBody
            // 
            this.uxBody.BackColor = System.Drawing.Color.White;
            this.uxBody.Controls.Add(this.button_cancel);
            this.uxBody.Controls.Add(this.label18);
            this.uxBody.Controls.Add(this.label17);
            this.uxBody.Controls.Add(this.label16);
            this.uxBody.Controls.Add(this.label13);
            this.uxBody.Controls.Add(this.label12);
            this.uxBody.Controls.Add(this.panel19);
            this.uxBody.Controls.Add(this.panel16);
            this.uxBody.Controls.Add(this.panel10);
            this.uxBody.Controls.Add(this.panel7);
            this.uxBody.Controls.Add(this.panel4);
            resources.ApplyResources(this.uxBody, "uxBody");
            // 
            // uxMinimize
            // 
            resources.ApplyResources(this.uxMinimize, "uxMinimize");
            this.uxMinimize.FlatAppearance.BorderSize = 0;
            this.uxMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // radioButton_PaperHor
            // 
            resources.ApplyResources(this.radioButton_PaperHor, "radioButton_PaperHor");
            this.radioButton_PaperHor.Name = "radioButton_PaperHor";
            this.radioButton_PaperHor.UseVisualStyleBackColor = true;
            this.radioButton_PaperHor.CheckedChanged += new System.EventHandler(this.radioButton_PaperHor_CheckedChanged);
            // 
            // radioButton_PaperVer
            // 
            resources.ApplyResources(this.radioButton_PaperVer, "radioButton_PaperVer");
            this.radioButton_PaperVer.Checked = true;
            this.radioButton_PaperVer.Name = "radioButton_PaperVer";
            this.radioButton_PaperVer.TabStop = true;
            this.radioButton_PaperVer.UseVisualStyleBackColor = true;
            this.radioButton_PaperVer.CheckedChanged += new System.EventHandler(this.radioButton_PaperVer_CheckedChanged);
            // 
            // comboBox_PaperSel
            // 
            this.comboBox_PaperSel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_PaperSel, "comboBox_PaperSel");
            this.comboBox_PaperSel.Name = "comboBox_PaperSel";
            this.comboBox_PaperSel.SelectedValueChanged += new System.EventHandler(this.comboBox_PaperSel_SelectedValueChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdRadioButton4);
            this.panel1.Controls.Add(this.radioButton_FontGulim);
            this.panel1.Controls.Add(this.radioButton_FontBatang);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rdRadioButton4
            // 
            resources.ApplyResources(this.rdRadioButton4, "rdRadioButton4");
            this.rdRadioButton4.Name = "rdRadioButton4";
            this.rdRadioButton4.UseVisualStyleBackColor = true;
            this.rdRadioButton4.CheckedChanged += new System.EventHandler(this.rdRadioButton4_CheckedChanged);
            // 
            // radioButton_FontGulim
            // 
            resources.ApplyResources(this.radioButton_FontGulim, "radioButton_FontGulim");
            this.radioButton_FontGulim.Checked = true;
            this.radioButton_FontGulim.Name = "radioButton_FontGulim";
            this.radioButton_FontGulim.TabStop = true;
            this.radioButton_FontGulim.UseVisualStyleBackColor = true;
            this.radioButton_FontGulim.CheckedChanged += new System.EventHandler(this.radioButton_FontGulim_CheckedChanged);
            // 
            // radioButton_FontBatang
            // 
            resources.ApplyResources(this.radioButton_FontBatang, "radioButton_FontBatang");
            this.radioButton_FontBatang.Name = "radioButton_FontBatang";
            this.radioButton_FontBatang.TabStop = true;
            this.radioButton_FontBatang.UseVisualStyleBackColor = true;
            this.radioButton_FontBatang.CheckedChanged += new System.EventHandler(this.radioButton_FontBatang_CheckedChanged);
            // 
            // checkMoneyItailc
            // 
            resources.ApplyResources(this.checkMoneyItailc, "checkMoneyItailc");
            this.checkMoneyItailc.Name = "checkMoneyItailc";
            this.checkMoneyItailc.UseVisualStyleBackColor = true;
            this.checkMoneyItailc.CheckedChanged += new System.EventHandler(this.checkMoneyItailc_CheckedChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // numericUpDown_Scape
            // 
            resources.ApplyResources(this.numericUpDown_Scape, "numericUpDown_Scape");
            this.numericUpDown_Scape.Name = "numericUpDown_Scape";
            this.numericUpDown_Scape.ValueChanged += new System.EventHandler(this.numericUpDown_Scape_ValueChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.radioButton_PrintDateNo);
            this.panel15.Controls.Add(this.radioButton_PrintDateYes);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // radioButton_PrintDateNo
            // 
            resources.ApplyResources(this.radioButton_PrintDateNo, "radioButton_PrintDateNo");
            this.radioButton_PrintDateNo.Checked = true;
            this.radioButton_PrintDateNo.Name = "radioButton_PrintDateNo";
            this.radioButton_PrintDateNo.TabStop = true;
            this.radioButton_PrintDateNo.UseVisualStyleBackColor = true;
            this.radioButton_PrintDateNo.CheckedChanged += new System.EventHandler(this.radioButton_PrintDateNo_CheckedChanged);
            // 
            // radioButton_PrintDateYes
            // 
            resources.ApplyResources(this.radioButton_PrintDateYes, "radioButton_PrintDateYes");
            this.radioButton_PrintDateYes.Name = "radioButton_PrintDateYes";
            this.radioButton_PrintDateYes.UseVisualStyleBackColor = true;
            this.radioButton_PrintDateYes.CheckedChanged += new System.EventHandler(this.radioButton_PrintDateYes_CheckedChanged);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.radioButton_PrintCountNo);
            this.panel14.Controls.Add(this.radioButton_PrintCountYes);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // radioButton_PrintCountNo
            // 
            resources.ApplyResources(this.radioButton_PrintCountNo, "radioButton_PrintCountNo");
            this.radioButton_PrintCountNo.Checked = true;
            this.radioButton_PrintCountNo.Name = "radioButton_PrintCountNo";
            this.radioButton_PrintCountNo.TabStop = true;
            this.radioButton_PrintCountNo.UseVisualStyleBackColor = true;
            this.radioButton_PrintCountNo.CheckedChanged += new System.EventHandler(this.radioButton_PrintCountNo_CheckedChanged);
            // 
            // radioButton_PrintCountYes
            // 
            resources.ApplyResources(this.radioButton_PrintCountYes, "radioButton_PrintCountYes");
            this.radioButton_PrintCountYes.Name = "radioButton_PrintCountYes";
            this.radioButton_PrintCountYes.TabStop = true;
            this.radioButton_PrintCountYes.UseVisualStyleBackColor = true;
            this.radioButton_PrintCountYes.CheckedChanged += new System.EventHandler(this.radioButton_PrintCountYes_CheckedChanged);
            // 
            // checkBox_HeadText
            // 
            resources.ApplyResources(this.checkBox_HeadText, "checkBox_HeadText");
            this.checkBox_HeadText.Name = "checkBox_HeadText";
            this.checkBox_HeadText.UseVisualStyleBackColor = true;
            this.checkBox_HeadText.CheckedChanged += new System.EventHandler(this.checkBox_HeadText_CheckedChanged);
            // 
            // checkBox_TailText
            // 
            resources.ApplyResources(this.checkBox_TailText, "checkBox_TailText");
            this.checkBox_TailText.Name = "checkBox_TailText";
            this.checkBox_TailText.UseVisualStyleBackColor = true;
            this.checkBox_TailText.CheckedChanged += new System.EventHandler(this.checkBox_TailText_CheckedChanged);
            // 
            // comboBox_HeadText
            // 
            this.comboBox_HeadText.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_HeadText, "comboBox_HeadText");
            this.comboBox_HeadText.Items.AddRange(new object[] {
            resources.GetString("comboBox_HeadText.Items"),
            resources.GetString("comboBox_HeadText.Items1"),
            resources.GetString("comboBox_HeadText.Items2")});
            this.comboBox_HeadText.Name = "comboBox_HeadText";
            this.comboBox_HeadText.SelectedValueChanged += new System.EventHandler(this.comboBox_HeadText_SelectedValueChanged);
            // 
            // textBox_HeadText
            // 
            resources.ApplyResources(this.textBox_HeadText, "textBox_HeadText");
            this.textBox_HeadText.Name = "textBox_HeadText";
            this.textBox_HeadText.TextChanged += new System.EventHandler(this.textBox_HeadText_TextChanged);
            // 
            // comboBox_TailText
            // 
            this.comboBox_TailText.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_TailText, "comboBox_TailText");
            this.comboBox_TailText.Items.AddRange(new object[] {
            resources.GetString("comboBox_TailText.Items"),
            resources.GetString("comboBox_TailText.Items1"),
            resources.GetString("comboBox_TailText.Items2")});
            this.comboBox_TailText.Name = "comboBox_TailText";
            this.comboBox_TailText.SelectedValueChanged += new System.EventHandler(this.comboBox_TailText_SelectedValueChanged);
            // 
            // textBox_TailText
            // 
            resources.ApplyResources(this.textBox_TailText, "textBox_TailText");
            this.textBox_TailText.Name = "textBox_TailText";
            this.textBox_TailText.TextChanged += new System.EventHandler(this.textBox_TailText_TextChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButton_approvalUnderTitle);
            this.panel3.Controls.Add(this.radioButton_approvalUpTitle);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // radioButton_approvalUnderTitle
            // 
            resources.ApplyResources(this.radioButton_approvalUnderTitle, "radioButton_approvalUnderTitle");
            this.radioButton_approvalUnderTitle.Checked = true;
            this.radioButton_approvalUnderTitle.Name = "radioButton_approvalUnderTitle";
            this.radioButton_approvalUnderTitle.TabStop = true;
            this.radioButton_approvalUnderTitle.UseVisualStyleBackColor = true;
            // 
            // radioButton_approvalUpTitle
            // 
            resources.ApplyResources(this.radioButton_approvalUpTitle, "radioButton_approvalUpTitle");
            this.radioButton_approvalUpTitle.Name = "radioButton_approvalUpTitle";
            this.radioButton_approvalUpTitle.TabStop = true;
            this.radioButton_approvalUpTitle.UseVisualStyleBackColor = true;
            this.radioButton_approvalUpTitle.CheckedChanged += new System.EventHandler(this.radioButton_approvalUpTitle_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton_ApprovalPrint);
            this.panel2.Controls.Add(this.radioButton_approvalNotPrint);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // radioButton_ApprovalPrint
            // 
            resources.ApplyResources(this.radioButton_ApprovalPrint, "radioButton_ApprovalPrint");
            this.radioButton_ApprovalPrint.Name = "radioButton_ApprovalPrint";
            this.radioButton_ApprovalPrint.TabStop = true;
            this.radioButton_ApprovalPrint.UseVisualStyleBackColor = true;
            this.radioButton_ApprovalPrint.CheckedChanged += new System.EventHandler(this.radioButton_ApprovalPrint_CheckedChanged);
            // 
            // radioButton_approvalNotPrint
            // 
            resources.ApplyResources(this.radioButton_approvalNotPrint, "radioButton_approvalNotPrint");
            this.radioButton_approvalNotPrint.Checked = true;
            this.radioButton_approvalNotPrint.Name = "radioButton_approvalNotPrint";
            this.radioButton_approvalNotPrint.TabStop = true;
            this.radioButton_approvalNotPrint.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(167, 167, 167);
            this.panel7.Controls.Add(this.panel8);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.panel8.Controls.Add(this.panel9);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel9.Controls.Add(this.pictureBox3);
            this.panel9.Controls.Add(this.pictureBox4);
            this.panel9.Controls.Add(this.button_register);
            this.panel9.Controls.Add(this.panel3);
            this.panel9.Controls.Add(this.label3);
            this.panel9.Controls.Add(this.panel2);
            this.panel9.Controls.Add(this.label11);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // button_register
            // 
            this.button_register.BackColor = System.Drawing.Color.Transparent;
            this.button_register.CenterClickImage = ((System.Drawing.Image)(resources.GetObject("button_register.CenterClickImage")));
            this.button_register.CenterDisableImage = ((System.Drawing.Image)(resources.GetObject("button_register.CenterDisableImage")));
            this.button_register.CenterNormalImage = ((System.Drawing.Image)(resources.GetObject("button_register.CenterNormalImage")));
            this.button_register.CenterOverImage = ((System.Drawing.Image)(resources.GetObject("button_register.CenterOverImage")));
            this.button_register.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_register.FlatAppearance.BorderSize = 0;
            this.button_register.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_register.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_register, "button_register");
            this.button_register.LeftClickImage = ((System.Drawing.Image)(resources.GetObject("button_register.LeftClickImage")));
            this.button_register.LeftDisableImage = ((System.Drawing.Image)(resources.GetObject("button_register.LeftDisableImage")));
            this.button_register.LeftNormalImage = ((System.Drawing.Image)(resources.GetObject("button_register.LeftNormalImage")));
            this.button_register.LeftOverImage = ((System.Drawing.Image)(resources.GetObject("button_register.LeftOverImage")));
            this.button_register.Name = "button_register";
            this.button_register.RightClickImage = ((System.Drawing.Image)(resources.GetObject("button_register.RightClickImage")));
            this.button_register.RightDisableImage = ((System.Drawing.Image)(resources.GetObject("button_register.RightDisableImage")));
            this.button_register.RightNormalImage = ((System.Drawing.Image)(resources.GetObject("button_register.RightNormalImage")));
            this.button_register.RightOverImage = ((System.Drawing.Image)(resources.GetObject("button_register.RightOverImage")));
            this.button_register.UseVisualStyleBackColor = true;
            this.button_register.Click += new System.EventHandler(this.button_register_Click);
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(167, 167, 167);
            this.panel10.Controls.Add(this.panel11);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.panel11.Controls.Add(this.panel13);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel13.Controls.Add(this.pictureBox2);
            this.panel13.Controls.Add(this.pictureBox1);
            this.panel13.Controls.Add(this.radioButton_PaperHor);
            this.panel13.Controls.Add(this.radioButton_PaperVer);
            this.panel13.Controls.Add(this.label15);
            this.panel13.Controls.Add(this.comboBox_PaperSel);
            this.panel13.Controls.Add(this.label14);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.FromArgb(167, 167, 167);
            this.panel16.Controls.Add(this.panel17);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.panel17.Controls.Add(this.panel18);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel18.Controls.Add(this.textBox_TailText);
            this.panel18.Controls.Add(this.label1);
            this.panel18.Controls.Add(this.comboBox_TailText);
            this.panel18.Controls.Add(this.label2);
            this.panel18.Controls.Add(this.textBox_HeadText);
            this.panel18.Controls.Add(this.panel15);
            this.panel18.Controls.Add(this.comboBox_HeadText);
            this.panel18.Controls.Add(this.panel14);
            this.panel18.Controls.Add(this.checkBox_TailText);
            this.panel18.Controls.Add(this.checkBox_HeadText);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.FromArgb(167, 167, 167);
            this.panel19.Controls.Add(this.panel20);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.panel20.Controls.Add(this.panel21);
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.Name = "panel20";
            // 
            // panel21
            // 
            this.panel21.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel21.Controls.Add(this.label5);
            this.panel21.Controls.Add(this.label4);
            this.panel21.Controls.Add(this.panel12);
            this.panel21.Controls.Add(this.checkAutoFontSize);
            this.panel21.Controls.Add(this.panel1);
            this.panel21.Controls.Add(this.checkMoneyItailc);
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.Name = "panel21";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.rdRadioButton1);
            this.panel12.Controls.Add(this.rdRadioButton2);
            this.panel12.Controls.Add(this.rdRadioButton3);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // rdRadioButton1
            // 
            resources.ApplyResources(this.rdRadioButton1, "rdRadioButton1");
            this.rdRadioButton1.Name = "rdRadioButton1";
            this.rdRadioButton1.UseVisualStyleBackColor = true;
            this.rdRadioButton1.CheckedChanged += new System.EventHandler(this.rdRadioButton1_CheckedChanged);
            // 
            // rdRadioButton2
            // 
            resources.ApplyResources(this.rdRadioButton2, "rdRadioButton2");
            this.rdRadioButton2.Checked = true;
            this.rdRadioButton2.Name = "rdRadioButton2";
            this.rdRadioButton2.TabStop = true;
            this.rdRadioButton2.UseVisualStyleBackColor = true;
            this.rdRadioButton2.CheckedChanged += new System.EventHandler(this.rdRadioButton2_CheckedChanged);
            // 
            // rdRadioButton3
            // 
            resources.ApplyResources(this.rdRadioButton3, "rdRadioButton3");
            this.rdRadioButton3.Name = "rdRadioButton3";
            this.rdRadioButton3.UseVisualStyleBackColor = true;
            this.rdRadioButton3.CheckedChanged += new System.EventHandler(this.rdRadioButton3_CheckedChanged);
            // 
            // checkAutoFontSize
            // 
            resources.ApplyResources(this.checkAutoFontSize, "checkAutoFontSize");
            this.checkAutoFontSize.Name = "checkAutoFontSize";
            this.checkAutoFontSize.UseVisualStyleBackColor = true;
            this.checkAutoFontSize.CheckedChanged += new System.EventHandler(this.checkAutoFontSize_CheckedChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_cancel.CenterClickImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterClickImage")));
            this.button_cancel.CenterDisableImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterDisableImage")));
            this.button_cancel.CenterNormalImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterNormalImage")));
            this.button_cancel.CenterOverImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterOverImage")));
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_cancel.FlatAppearance.BorderSize = 0;
            this.button_cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.LeftClickImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.LeftClickImage")));
            this.button_cancel.LeftDisableImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.LeftDisableImage")));
            this.button_cancel.LeftNormalImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.LeftNormalImage")));
            this.button_cancel.LeftOverImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.LeftOverImage")));
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.RightClickImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.RightClickImage")));
            this.button_cancel.RightDisableImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.RightDisableImage")));
            this.button_cancel.RightNormalImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.RightNormalImage")));
            this.button_cancel.RightOverImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.RightOverImage")));
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.panel5.Controls.Add(this.panel6);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.numericUpDown_Scape);
            this.panel6.Controls.Add(this.label9);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(167, 167, 167);
            this.panel4.Controls.Add(this.panel5);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // PrintPropertySetForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintPropertySetForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintPropertySetForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.PrintPropertySetForm_VisibleChanged);
            this.uxHeader.ResumeLayout(false);
            this.uxHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIcon)).EndInit();
            this.uxBody.ResumeLayout(false);
            this.uxBody.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Scape)).EndInit();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel16.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private Melralia.ReportViewer.UI.RDRadioButton radioButton_PaperHor;
		private Melralia.ReportViewer.UI.RDRadioButton radioButton_PaperVer;
		private Melralia.ReportViewer.UI.RDComboBox comboBox_PaperSel;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown numericUpDown_Scape;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panel1;
		private Melralia.ReportViewer.UI.RDRadioButton radioButton_FontGulim;
		private Melralia.ReportViewer.UI.RDRadioButton radioButton_FontBatang;
		private Melralia.ReportViewer.UI.RDCheckBox checkMoneyItailc;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel15;
		private Melralia.ReportViewer.UI.RDRadioButton radioButton_PrintDateNo;
		private Melralia.ReportViewer.UI.RDRadioButton radioButton_PrintDateYes;
		private System.Windows.Forms.Panel panel14;
		private Melralia.ReportViewer.UI.RDRadioButton radioButton_PrintCountNo;
		private Melralia.ReportViewer.UI.RDRadioButton radioButton_PrintCountYes;
		private Melralia.ReportViewer.UI.RDCheckBox checkBox_HeadText;
		private Melralia.ReportViewer.UI.RDCheckBox checkBox_TailText;
		private Melralia.ReportViewer.UI.RDComboBox comboBox_HeadText;
		private System.Windows.Forms.TextBox textBox_HeadText;
		private Melralia.ReportViewer.UI.RDComboBox comboBox_TailText;
		private System.Windows.Forms.TextBox textBox_TailText;
		private System.Windows.Forms.Panel panel2;
		private Melralia.ReportViewer.UI.RDRadioButton radioButton_approvalNotPrint;
		private Melralia.ReportViewer.UI.RDRadioButton radioButton_ApprovalPrint;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel3;
		private Melralia.ReportViewer.UI.RDRadioButton radioButton_approvalUnderTitle;
		private Melralia.ReportViewer.UI.RDRadioButton radioButton_approvalUpTitle;
		private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.Panel panel21;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Panel panel18;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private UI.RDImageButton button_cancel;
		private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
		private UI.RDImageButton button_register;
		private System.Windows.Forms.Label label12;
		private UI.RDCheckBox checkAutoFontSize;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel panel12;
		private UI.RDRadioButton rdRadioButton1;
		private UI.RDRadioButton rdRadioButton2;
		private UI.RDRadioButton rdRadioButton3;
		private UI.RDRadioButton rdRadioButton4;
	}
}
