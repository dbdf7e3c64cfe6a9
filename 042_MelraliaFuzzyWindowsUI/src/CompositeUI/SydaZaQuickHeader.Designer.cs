using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.UIElements;

namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
	partial class SydaZaQuickHeader
	{
		#region Component Designer generated code

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.dzContainer2 = new SydaZaContainer();
			this.dzCompositeControl6 = new SydaZaCompositeControl();
			this.dzLabel13 = new SydaZaLabel();
			this.dzComboBox1 = new SydaZaComboBox();
			this.dzLabel14 = new SydaZaLabel();
			this.dzCompositeControl4 = new SydaZaCompositeControl();
			this.dzLabel9 = new SydaZaLabel();
			this.dzTextEditor7 = new SydaZaTextEditor();
			this.dzButton4 = new SydaZaButton();
			this.dzTextEditor8 = new SydaZaTextEditor();
			this.dzLabel10 = new SydaZaLabel();
			this.dzTextEditor9 = new SydaZaTextEditor();
			this.dzButton5 = new SydaZaButton();
			this.dzTextEditor10 = new SydaZaTextEditor();
			this.dzCompositeControl5 = new SydaZaCompositeControl();
			this.dzLabel11 = new SydaZaLabel();
			this.dzTextEditor11 = new SydaZaTextEditor();
			this.dzButton6 = new SydaZaButton();
			this.dzTextEditor12 = new SydaZaTextEditor();
			this.dzLabel12 = new SydaZaLabel();
			this.dzTextEditor13 = new SydaZaTextEditor();
			this.dzButton7 = new SydaZaButton();
			this.dzTextEditor14 = new SydaZaTextEditor();
			this.dzCompositeControl7 = new SydaZaCompositeControl();
			this.dzLabel15 = new SydaZaLabel();
			this.dzTextEditor15 = new SydaZaTextEditor();
			this.dzButton8 = new SydaZaButton();
			this.dzTextEditor16 = new SydaZaTextEditor();
			this.dzLabel16 = new SydaZaLabel();
			this.dzTextEditor17 = new SydaZaTextEditor();
			this.dzButton9 = new SydaZaButton();
			this.dzTextEditor18 = new SydaZaTextEditor();
			this.dzCompositeControl8 = new SydaZaCompositeControl();
			this.dzLabel17 = new SydaZaLabel();
			this.dzTextEditor19 = new SydaZaTextEditor();
			this.dzButton10 = new SydaZaButton();
			this.dzTextEditor20 = new SydaZaTextEditor();
			this.dzLabel18 = new SydaZaLabel();
			this.dzTextEditor21 = new SydaZaTextEditor();
			this.dzButton11 = new SydaZaButton();
			this.dzTextEditor22 = new SydaZaTextEditor();
			this.dzContainer1 = new SydaZaContainer();
			this.dzCompositeControl1 = new SydaZaCompositeControl();
			this.dzLabel1 = new SydaZaLabel();
			this.dzTxtSYear = new SydaZaTextEditor();
			this.dzLabel2 = new SydaZaLabel();
			this.dzTxtSMth = new SydaZaTextEditor();
			this.dzLabel3 = new SydaZaLabel();
			this.dzTxtSDay = new SydaZaTextEditor();
			this.dzButton1 = new SydaZaButton();
			this.dzLabel4 = new SydaZaLabel();
			this.dzCompositeControl2 = new SydaZaCompositeControl();
			this.dzLabel5 = new SydaZaLabel();
			this.dzTxtEYear = new SydaZaTextEditor();
			this.dzLabel6 = new SydaZaLabel();
			this.dzTxtEMth = new SydaZaTextEditor();
			this.dzLabel7 = new SydaZaLabel();
			this.dzTxtEDay = new SydaZaTextEditor();
			this.dzButton2 = new SydaZaButton();
			this.dzLabel8 = new SydaZaLabel();
			this.dzCompositeControl3 = new SydaZaCompositeControl();
			this.dzButton3 = new SydaZaButton();
			this.dzCalendar1 = new SydaZaCalendar();
			this.dzContainer2.SuspendLayout();
			this.dzCompositeControl6.SuspendLayout();
			this.dzCompositeControl4.SuspendLayout();
			this.dzCompositeControl5.SuspendLayout();
			this.dzCompositeControl7.SuspendLayout();
			this.dzCompositeControl8.SuspendLayout();
			this.dzContainer1.SuspendLayout();
			this.dzCompositeControl1.SuspendLayout();
			this.dzCompositeControl2.SuspendLayout();
			this.dzCompositeControl3.SuspendLayout();
			this.SuspendLayout();
			// 
			// dzContainer2
			// 
			this.dzContainer2.AutoSize = true;
			this.dzContainer2.Controls.Add(this.dzCompositeControl6);
			this.dzContainer2.Controls.Add(this.dzCompositeControl4);
			this.dzContainer2.Controls.Add(this.dzCompositeControl5);
			this.dzContainer2.Controls.Add(this.dzCompositeControl7);
			this.dzContainer2.Controls.Add(this.dzCompositeControl8);
			this.dzContainer2.Location = new System.Drawing.Point(0, 20);
			this.dzContainer2.Margin = new System.Windows.Forms.Padding(0);
			this.dzContainer2.Name = "dzContainer2";
			this.dzContainer2.Size = new System.Drawing.Size(931, 50);
			this.dzContainer2.TabIndex = 15;
			this.dzContainer2.EnterCell += new Melralia.Framework.Windows.Interfaces.DzEventHandler(this.dzContainer2_EnterCell);
			this.dzContainer2.CodeHelp += new DzCodeHelpEventHandler(this.dzContainer2_CodeHelp);
			this.dzContainer2.KeyDown += new Melralia.Framework.Windows.Interfaces.DzKeyEventHandler(this.dzContainer2_KeyDown);
			this.dzContainer2.CodeSearch += new DzCodeHelpEventHandler(this.dzContainer2_CodeSearch);
			this.dzContainer2.MoveCell += new Melralia.Framework.Windows.Interfaces.DzMoveFocusEventHandler(this.dzContainer2_MoveCell);
			// 
			// dzCompositeControl6
			// 
			this.dzCompositeControl6.Controls.Add(this.dzLabel13);
			this.dzCompositeControl6.Controls.Add(this.dzComboBox1);
			this.dzCompositeControl6.Controls.Add(this.dzLabel14);
			this.dzCompositeControl6.Location = new System.Drawing.Point(0, 5);
			this.dzCompositeControl6.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.dzCompositeControl6.Name = "dzCompositeControl6";
			this.dzCompositeControl6.Size = new System.Drawing.Size(117, 18);
			this.dzCompositeControl6.TabIndex = 0;
			// 
			// dzLabel13
			// 
			this.dzLabel13.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel13.Location = new System.Drawing.Point(3, 0);
			this.dzLabel13.Name = "dzLabel13";
			this.dzLabel13.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel13.Size = new System.Drawing.Size(37, 18);
			this.dzLabel13.Text = "구분 :";
			this.dzLabel13.TextKey = "";
			this.dzLabel13.LabelToolTip = false;
			this.dzLabel13.Resize += new System.EventHandler(this.dzLabel13_Resize);
			// 
			// dzComboBox1
			// 
			this.dzComboBox1.DisplayMember = "ItemValue";
			this.dzComboBox1.Location = new System.Drawing.Point(46, 0);
			this.dzComboBox1.MaxLength = 1;
			this.dzComboBox1.Name = "dzComboBox1";
			this.dzComboBox1.SetComboType = SydaZaComboBox.ComboTypes.TypeCombo;
			this.dzComboBox1.Size = new System.Drawing.Size(62, 18);
			this.dzComboBox1.ValueMember = "ItemKey";
			this.dzComboBox1.Resize += new System.EventHandler(this.dzComboBox1_Resize);
			// 
			// dzLabel14
			// 
			this.dzLabel14.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel14.Location = new System.Drawing.Point(114, 0);
			this.dzLabel14.Name = "dzLabel14";
			this.dzLabel14.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel14.Size = new System.Drawing.Size(0, 18);
			this.dzLabel14.Text = "dzLabel14";
			this.dzLabel14.TextKey = "";
			this.dzLabel14.LabelToolTip = false;
			this.dzLabel14.Visible = false;
			// 
			// dzCompositeControl4
			// 
			this.dzCompositeControl4.Controls.Add(this.dzLabel9);
			this.dzCompositeControl4.Controls.Add(this.dzTextEditor7);
			this.dzCompositeControl4.Controls.Add(this.dzButton4);
			this.dzCompositeControl4.Controls.Add(this.dzTextEditor8);
			this.dzCompositeControl4.Controls.Add(this.dzLabel10);
			this.dzCompositeControl4.Controls.Add(this.dzTextEditor9);
			this.dzCompositeControl4.Controls.Add(this.dzButton5);
			this.dzCompositeControl4.Controls.Add(this.dzTextEditor10);
			this.dzCompositeControl4.Location = new System.Drawing.Point(117, 5);
			this.dzCompositeControl4.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.dzCompositeControl4.Name = "dzCompositeControl4";
			this.dzCompositeControl4.Size = new System.Drawing.Size(354, 18);
			this.dzCompositeControl4.TabIndex = 1;
			// 
			// dzLabel9
			// 
			this.dzLabel9.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel9.Location = new System.Drawing.Point(3, 0);
			this.dzLabel9.Name = "dzLabel9";
			this.dzLabel9.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel9.Size = new System.Drawing.Size(39, 18);
			this.dzLabel9.Text = "코드 :";
			this.dzLabel9.TextKey = "";
			this.dzLabel9.LabelToolTip = false;
			// 
			// dzTextEditor7
			// 
			this.dzTextEditor7.BindText = "QUK_FIR_START_CODE";
			this.dzTextEditor7.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor7.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTextEditor7.Location = new System.Drawing.Point(48, 0);
			this.dzTextEditor7.MaxLength = ((ushort)(0));
			this.dzTextEditor7.Name = "dzTextEditor7";
			this.dzTextEditor7.Size = new System.Drawing.Size(37, 18);
			this.dzTextEditor7.TabIndex = 1;
			this.dzTextEditor7.TabStop = false;
			// 
			// dzButton4
			// 
			this.dzButton4.Focusable = false;
			this.dzButton4.ForeColor = System.Drawing.Color.Black;
			this.dzButton4.Location = new System.Drawing.Point(88, 0);
			this.dzButton4.Margin = new System.Windows.Forms.Padding(0);
			this.dzButton4.MenuItems = new string[0];
			this.dzButton4.Name = "dzButton4";
			this.dzButton4.NowButtonStyle = SydaZaButton.ButtonStyle.CodeHelp;
			this.dzButton4.Size = new System.Drawing.Size(18, 18);
			this.dzButton4.TabIndex = 2;
			this.dzButton4.Text = "dzButton4";
			this.dzButton4.TextKey = "";
			this.dzButton4.UseVisualStyleBackColor = true;
			// 
			// dzTextEditor8
			// 
			this.dzTextEditor8.Enabled = false;
			this.dzTextEditor8.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor8.Location = new System.Drawing.Point(109, 0);
			this.dzTextEditor8.MaxLength = ((ushort)(0));
			this.dzTextEditor8.Name = "dzTextEditor8";
			this.dzTextEditor8.ReadOnly = true;
			this.dzTextEditor8.Size = new System.Drawing.Size(80, 18);
			this.dzTextEditor8.TabIndex = 3;
			this.dzTextEditor8.TabStop = false;
			// 
			// dzLabel10
			// 
			this.dzLabel10.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel10.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dzLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel10.Location = new System.Drawing.Point(195, 0);
			this.dzLabel10.Name = "dzLabel10";
			this.dzLabel10.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel10.Size = new System.Drawing.Size(9, 18);
			this.dzLabel10.Text = "~";
			this.dzLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dzLabel10.TextKey = "";
			this.dzLabel10.LabelToolTip = false;
			// 
			// dzTextEditor9
			// 
			this.dzTextEditor9.BindText = "QUK_SEC_CODE";
			this.dzTextEditor9.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor9.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTextEditor9.Location = new System.Drawing.Point(210, 0);
			this.dzTextEditor9.MaxLength = ((ushort)(0));
			this.dzTextEditor9.Name = "dzTextEditor9";
			this.dzTextEditor9.Size = new System.Drawing.Size(37, 18);
			this.dzTextEditor9.TabIndex = 5;
			this.dzTextEditor9.TabStop = false;
			// 
			// dzButton5
			// 
			this.dzButton5.Focusable = false;
			this.dzButton5.ForeColor = System.Drawing.Color.Black;
			this.dzButton5.Location = new System.Drawing.Point(250, 0);
			this.dzButton5.Margin = new System.Windows.Forms.Padding(0);
			this.dzButton5.MenuItems = new string[0];
			this.dzButton5.Name = "dzButton5";
			this.dzButton5.NowButtonStyle = SydaZaButton.ButtonStyle.CodeHelp;
			this.dzButton5.Size = new System.Drawing.Size(18, 18);
			this.dzButton5.TabIndex = 6;
			this.dzButton5.Text = "dzButton5";
			this.dzButton5.TextKey = "";
			this.dzButton5.UseVisualStyleBackColor = true;
			// 
			// dzTextEditor10
			// 
			this.dzTextEditor10.Enabled = false;
			this.dzTextEditor10.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor10.Location = new System.Drawing.Point(271, 0);
			this.dzTextEditor10.MaxLength = ((ushort)(0));
			this.dzTextEditor10.Name = "dzTextEditor10";
			this.dzTextEditor10.ReadOnly = true;
			this.dzTextEditor10.Size = new System.Drawing.Size(80, 18);
			this.dzTextEditor10.TabIndex = 7;
			this.dzTextEditor10.TabStop = false;
			// 
			// dzCompositeControl5
			// 
			this.dzCompositeControl5.Controls.Add(this.dzLabel11);
			this.dzCompositeControl5.Controls.Add(this.dzTextEditor11);
			this.dzCompositeControl5.Controls.Add(this.dzButton6);
			this.dzCompositeControl5.Controls.Add(this.dzTextEditor12);
			this.dzCompositeControl5.Controls.Add(this.dzLabel12);
			this.dzCompositeControl5.Controls.Add(this.dzTextEditor13);
			this.dzCompositeControl5.Controls.Add(this.dzButton7);
			this.dzCompositeControl5.Controls.Add(this.dzTextEditor14);
            this.dzContainer2.SetFlowBreak(this.dzCompositeControl5, true);
			this.dzCompositeControl5.Location = new System.Drawing.Point(471, 5);
			this.dzCompositeControl5.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.dzCompositeControl5.Name = "dzCompositeControl5";
			this.dzCompositeControl5.Size = new System.Drawing.Size(354, 18);
			this.dzCompositeControl5.TabIndex = 2;
			// 
			// dzLabel11
			// 
			this.dzLabel11.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel11.Location = new System.Drawing.Point(3, 0);
			this.dzLabel11.Name = "dzLabel11";
			this.dzLabel11.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel11.Size = new System.Drawing.Size(39, 18);
			this.dzLabel11.Text = "코드 :";
			this.dzLabel11.TextKey = "";
			this.dzLabel11.LabelToolTip = false;
			// 
			// dzTextEditor11
			// 
			this.dzTextEditor11.BindText = "QUK_SEC_START_CODE";
			this.dzTextEditor11.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor11.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTextEditor11.Location = new System.Drawing.Point(48, 0);
			this.dzTextEditor11.MaxLength = ((ushort)(0));
			this.dzTextEditor11.Name = "dzTextEditor11";
			this.dzTextEditor11.Size = new System.Drawing.Size(37, 18);
			this.dzTextEditor11.TabIndex = 1;
			this.dzTextEditor11.TabStop = false;
			// 
			// dzButton6
			// 
			this.dzButton6.Focusable = false;
			this.dzButton6.ForeColor = System.Drawing.Color.Black;
			this.dzButton6.Location = new System.Drawing.Point(88, 0);
			this.dzButton6.Margin = new System.Windows.Forms.Padding(0);
			this.dzButton6.MenuItems = new string[0];
			this.dzButton6.Name = "dzButton6";
			this.dzButton6.NowButtonStyle = SydaZaButton.ButtonStyle.CodeHelp;
			this.dzButton6.Size = new System.Drawing.Size(18, 18);
			this.dzButton6.TabIndex = 2;
			this.dzButton6.Text = "dzButton6";
			this.dzButton6.TextKey = "";
			this.dzButton6.UseVisualStyleBackColor = true;
			// 
			// dzTextEditor12
			// 
			this.dzTextEditor12.Enabled = false;
			this.dzTextEditor12.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor12.Location = new System.Drawing.Point(109, 0);
			this.dzTextEditor12.MaxLength = ((ushort)(0));
			this.dzTextEditor12.Name = "dzTextEditor12";
			this.dzTextEditor12.ReadOnly = true;
			this.dzTextEditor12.Size = new System.Drawing.Size(80, 18);
			this.dzTextEditor12.TabIndex = 3;
			this.dzTextEditor12.TabStop = false;
			// 
			// dzLabel12
			// 
			this.dzLabel12.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel12.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dzLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel12.Location = new System.Drawing.Point(195, 0);
			this.dzLabel12.Name = "dzLabel12";
			this.dzLabel12.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel12.Size = new System.Drawing.Size(9, 18);
			this.dzLabel12.Text = "~";
			this.dzLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dzLabel12.TextKey = "";
			this.dzLabel12.LabelToolTip = false;
			// 
			// dzTextEditor13
			// 
			this.dzTextEditor13.BindText = "QUK_SEC_END_CODE";
			this.dzTextEditor13.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor13.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTextEditor13.Location = new System.Drawing.Point(210, 0);
			this.dzTextEditor13.MaxLength = ((ushort)(0));
			this.dzTextEditor13.Name = "dzTextEditor13";
			this.dzTextEditor13.Size = new System.Drawing.Size(37, 18);
			this.dzTextEditor13.TabIndex = 5;
			this.dzTextEditor13.TabStop = false;
			// 
			// dzButton7
			// 
			this.dzButton7.Focusable = false;
			this.dzButton7.ForeColor = System.Drawing.Color.Black;
			this.dzButton7.Location = new System.Drawing.Point(250, 0);
			this.dzButton7.Margin = new System.Windows.Forms.Padding(0);
			this.dzButton7.MenuItems = new string[0];
			this.dzButton7.Name = "dzButton7";
			this.dzButton7.NowButtonStyle = SydaZaButton.ButtonStyle.CodeHelp;
			this.dzButton7.Size = new System.Drawing.Size(18, 18);
			this.dzButton7.TabIndex = 6;
			this.dzButton7.Text = "dzButton7";
			this.dzButton7.TextKey = "";
			this.dzButton7.UseVisualStyleBackColor = true;
			// 
			// dzTextEditor14
			// 
			this.dzTextEditor14.Enabled = false;
			this.dzTextEditor14.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor14.Location = new System.Drawing.Point(271, 0);
			this.dzTextEditor14.MaxLength = ((ushort)(0));
			this.dzTextEditor14.Name = "dzTextEditor14";
			this.dzTextEditor14.ReadOnly = true;
			this.dzTextEditor14.Size = new System.Drawing.Size(80, 18);
			this.dzTextEditor14.TabIndex = 7;
			this.dzTextEditor14.TabStop = false;
			// 
			// dzCompositeControl7
			// 
			this.dzCompositeControl7.Controls.Add(this.dzLabel15);
			this.dzCompositeControl7.Controls.Add(this.dzTextEditor15);
			this.dzCompositeControl7.Controls.Add(this.dzButton8);
			this.dzCompositeControl7.Controls.Add(this.dzTextEditor16);
			this.dzCompositeControl7.Controls.Add(this.dzLabel16);
			this.dzCompositeControl7.Controls.Add(this.dzTextEditor17);
			this.dzCompositeControl7.Controls.Add(this.dzButton9);
			this.dzCompositeControl7.Controls.Add(this.dzTextEditor18);
			this.dzCompositeControl7.Location = new System.Drawing.Point(0, 30);
			this.dzCompositeControl7.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
			this.dzCompositeControl7.Name = "dzCompositeControl7";
			this.dzCompositeControl7.Size = new System.Drawing.Size(354, 18);
			this.dzCompositeControl7.TabIndex = 3;
			// 
			// dzLabel15
			// 
			this.dzLabel15.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel15.Location = new System.Drawing.Point(3, 0);
			this.dzLabel15.Name = "dzLabel15";
			this.dzLabel15.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel15.Size = new System.Drawing.Size(39, 18);
			this.dzLabel15.Text = "코드 :";
			this.dzLabel15.TextKey = "";
			this.dzLabel15.LabelToolTip = false;
			// 
			// dzTextEditor15
			// 
			this.dzTextEditor15.BindText = "QUK_3RD_START_CODE";
			this.dzTextEditor15.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor15.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTextEditor15.Location = new System.Drawing.Point(48, 0);
			this.dzTextEditor15.MaxLength = ((ushort)(0));
			this.dzTextEditor15.Name = "dzTextEditor15";
			this.dzTextEditor15.Size = new System.Drawing.Size(37, 18);
			this.dzTextEditor15.TabIndex = 1;
			this.dzTextEditor15.TabStop = false;
			// 
			// dzButton8
			// 
			this.dzButton8.Focusable = false;
			this.dzButton8.ForeColor = System.Drawing.Color.Black;
			this.dzButton8.Location = new System.Drawing.Point(88, 0);
			this.dzButton8.Margin = new System.Windows.Forms.Padding(0);
			this.dzButton8.MenuItems = new string[0];
			this.dzButton8.Name = "dzButton8";
			this.dzButton8.NowButtonStyle = SydaZaButton.ButtonStyle.CodeHelp;
			this.dzButton8.Size = new System.Drawing.Size(18, 18);
			this.dzButton8.TabIndex = 2;
			this.dzButton8.Text = "dzButton8";
			this.dzButton8.TextKey = "";
			this.dzButton8.UseVisualStyleBackColor = true;
			// 
			// dzTextEditor16
			// 
			this.dzTextEditor16.Enabled = false;
			this.dzTextEditor16.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor16.Location = new System.Drawing.Point(109, 0);
			this.dzTextEditor16.MaxLength = ((ushort)(0));
			this.dzTextEditor16.Name = "dzTextEditor16";
			this.dzTextEditor16.ReadOnly = true;
			this.dzTextEditor16.Size = new System.Drawing.Size(80, 18);
			this.dzTextEditor16.TabIndex = 3;
			this.dzTextEditor16.TabStop = false;
			// 
			// dzLabel16
			// 
			this.dzLabel16.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel16.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dzLabel16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel16.Location = new System.Drawing.Point(195, 0);
			this.dzLabel16.Name = "dzLabel16";
			this.dzLabel16.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel16.Size = new System.Drawing.Size(9, 18);
			this.dzLabel16.Text = "~";
			this.dzLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dzLabel16.TextKey = "";
			this.dzLabel16.LabelToolTip = false;
			// 
			// dzTextEditor17
			// 
			this.dzTextEditor17.BindText = "QUK_3RD_CODE";
			this.dzTextEditor17.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor17.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTextEditor17.Location = new System.Drawing.Point(210, 0);
			this.dzTextEditor17.MaxLength = ((ushort)(0));
			this.dzTextEditor17.Name = "dzTextEditor17";
			this.dzTextEditor17.Size = new System.Drawing.Size(37, 18);
			this.dzTextEditor17.TabIndex = 5;
			this.dzTextEditor17.TabStop = false;
			// 
			// dzButton9
			// 
			this.dzButton9.Focusable = false;
			this.dzButton9.ForeColor = System.Drawing.Color.Black;
			this.dzButton9.Location = new System.Drawing.Point(250, 0);
			this.dzButton9.Margin = new System.Windows.Forms.Padding(0);
			this.dzButton9.MenuItems = new string[0];
			this.dzButton9.Name = "dzButton9";
			this.dzButton9.NowButtonStyle = SydaZaButton.ButtonStyle.CodeHelp;
			this.dzButton9.Size = new System.Drawing.Size(18, 18);
			this.dzButton9.TabIndex = 6;
			this.dzButton9.Text = "dzButton9";
			this.dzButton9.TextKey = "";
			this.dzButton9.UseVisualStyleBackColor = true;
			// 
			// dzTextEditor18
			// 
			this.dzTextEditor18.Enabled = false;
			this.dzTextEditor18.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor18.Location = new System.Drawing.Point(271, 0);
			this.dzTextEditor18.MaxLength = ((ushort)(0));
			this.dzTextEditor18.Name = "dzTextEditor18";
			this.dzTextEditor18.ReadOnly = true;
			this.dzTextEditor18.Size = new System.Drawing.Size(80, 18);
			this.dzTextEditor18.TabIndex = 7;
			this.dzTextEditor18.TabStop = false;
			// 
			// dzCompositeControl8
			// 
			this.dzCompositeControl8.Controls.Add(this.dzLabel17);
			this.dzCompositeControl8.Controls.Add(this.dzTextEditor19);
			this.dzCompositeControl8.Controls.Add(this.dzButton10);
			this.dzCompositeControl8.Controls.Add(this.dzTextEditor20);
			this.dzCompositeControl8.Controls.Add(this.dzLabel18);
			this.dzCompositeControl8.Controls.Add(this.dzTextEditor21);
			this.dzCompositeControl8.Controls.Add(this.dzButton11);
			this.dzCompositeControl8.Controls.Add(this.dzTextEditor22);
            this.dzContainer2.SetFlowBreak(this.dzCompositeControl8, true);
			this.dzCompositeControl8.Location = new System.Drawing.Point(354, 30);
			this.dzCompositeControl8.Margin = new System.Windows.Forms.Padding(0, 7, 0, 0);
			this.dzCompositeControl8.Name = "dzCompositeControl8";
			this.dzCompositeControl8.Size = new System.Drawing.Size(354, 18);
			this.dzCompositeControl8.TabIndex = 4;
			// 
			// dzLabel17
			// 
			this.dzLabel17.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel17.Location = new System.Drawing.Point(3, 0);
			this.dzLabel17.Name = "dzLabel17";
			this.dzLabel17.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel17.Size = new System.Drawing.Size(39, 18);
			this.dzLabel17.Text = "코드 :";
			this.dzLabel17.TextKey = "";
			this.dzLabel17.LabelToolTip = false;
			// 
			// dzTextEditor19
			// 
			this.dzTextEditor19.BindText = "QUK_4RD_START_CODE";
			this.dzTextEditor19.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor19.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTextEditor19.Location = new System.Drawing.Point(48, 0);
			this.dzTextEditor19.MaxLength = ((ushort)(0));
			this.dzTextEditor19.Name = "dzTextEditor19";
			this.dzTextEditor19.Size = new System.Drawing.Size(37, 18);
			this.dzTextEditor19.TabIndex = 1;
			this.dzTextEditor19.TabStop = false;
			// 
			// dzButton10
			// 
			this.dzButton10.Focusable = false;
			this.dzButton10.ForeColor = System.Drawing.Color.Black;
			this.dzButton10.Location = new System.Drawing.Point(88, 0);
			this.dzButton10.Margin = new System.Windows.Forms.Padding(0);
			this.dzButton10.MenuItems = new string[0];
			this.dzButton10.Name = "dzButton10";
			this.dzButton10.NowButtonStyle = SydaZaButton.ButtonStyle.CodeHelp;
			this.dzButton10.Size = new System.Drawing.Size(18, 18);
			this.dzButton10.TabIndex = 2;
			this.dzButton10.Text = "dzButton10";
			this.dzButton10.TextKey = "";
			this.dzButton10.UseVisualStyleBackColor = true;
			// 
			// dzTextEditor20
			// 
			this.dzTextEditor20.Enabled = false;
			this.dzTextEditor20.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor20.Location = new System.Drawing.Point(109, 0);
			this.dzTextEditor20.MaxLength = ((ushort)(0));
			this.dzTextEditor20.Name = "dzTextEditor20";
			this.dzTextEditor20.ReadOnly = true;
			this.dzTextEditor20.Size = new System.Drawing.Size(80, 18);
			this.dzTextEditor20.TabIndex = 3;
			this.dzTextEditor20.TabStop = false;
			// 
			// dzLabel18
			// 
			this.dzLabel18.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel18.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dzLabel18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel18.Location = new System.Drawing.Point(195, 0);
			this.dzLabel18.Name = "dzLabel18";
			this.dzLabel18.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel18.Size = new System.Drawing.Size(9, 18);
			this.dzLabel18.Text = "~";
			this.dzLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dzLabel18.TextKey = "";
			this.dzLabel18.LabelToolTip = false;
			// 
			// dzTextEditor21
			// 
			this.dzTextEditor21.BindText = "QUK_4RD_END_CODE";
			this.dzTextEditor21.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor21.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTextEditor21.Location = new System.Drawing.Point(210, 0);
			this.dzTextEditor21.MaxLength = ((ushort)(0));
			this.dzTextEditor21.Name = "dzTextEditor21";
			this.dzTextEditor21.Size = new System.Drawing.Size(37, 18);
			this.dzTextEditor21.TabIndex = 5;
			this.dzTextEditor21.TabStop = false;
			// 
			// dzButton11
			// 
			this.dzButton11.Focusable = false;
			this.dzButton11.ForeColor = System.Drawing.Color.Black;
			this.dzButton11.Location = new System.Drawing.Point(250, 0);
			this.dzButton11.Margin = new System.Windows.Forms.Padding(0);
			this.dzButton11.MenuItems = new string[0];
			this.dzButton11.Name = "dzButton11";
			this.dzButton11.NowButtonStyle = SydaZaButton.ButtonStyle.CodeHelp;
			this.dzButton11.Size = new System.Drawing.Size(18, 18);
			this.dzButton11.TabIndex = 6;
			this.dzButton11.Text = "dzButton11";
			this.dzButton11.TextKey = "";
			this.dzButton11.UseVisualStyleBackColor = true;
			// 
			// dzTextEditor22
			// 
			this.dzTextEditor22.Enabled = false;
			this.dzTextEditor22.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTextEditor22.Location = new System.Drawing.Point(271, 0);
			this.dzTextEditor22.MaxLength = ((ushort)(0));
			this.dzTextEditor22.Name = "dzTextEditor22";
			this.dzTextEditor22.ReadOnly = true;
			this.dzTextEditor22.Size = new System.Drawing.Size(80, 18);
			this.dzTextEditor22.TabIndex = 7;
			this.dzTextEditor22.TabStop = false;
			// 
			// dzContainer1
			// 
			this.dzContainer1.AutoFlowBreak = false;
			this.dzContainer1.AutoSize = true;
			this.dzContainer1.Controls.Add(this.dzCompositeControl1);
			this.dzContainer1.Controls.Add(this.dzCompositeControl2);
			this.dzContainer1.Controls.Add(this.dzCompositeControl3);
			this.dzContainer1.Location = new System.Drawing.Point(0, 0);
			this.dzContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.dzContainer1.Name = "dzContainer1";
			this.dzContainer1.Size = new System.Drawing.Size(874, 20);
			this.dzContainer1.TabIndex = 0;
			this.dzContainer1.EnterCell += new Melralia.Framework.Windows.Interfaces.DzEventHandler(this.dzContainer1_EnterCell);
			this.dzContainer1.CodeHelp += new DzCodeHelpEventHandler(this.dzContainer1_CodeHelp);
			this.dzContainer1.KeyDown += new Melralia.Framework.Windows.Interfaces.DzKeyEventHandler(this.dzContainer1_KeyDown);
			this.dzContainer1.CodeSearch += new DzCodeHelpEventHandler(this.dzContainer1_CodeSearch);
			this.dzContainer1.MoveCell += new Melralia.Framework.Windows.Interfaces.DzMoveFocusEventHandler(this.dzContainer1_MoveCell);
			// 
			// dzCompositeControl1
			// 
			this.dzCompositeControl1.CodeHelpID = "CUSTOM";
			this.dzCompositeControl1.Controls.Add(this.dzLabel1);
			this.dzCompositeControl1.Controls.Add(this.dzTxtSYear);
			this.dzCompositeControl1.Controls.Add(this.dzLabel2);
			this.dzCompositeControl1.Controls.Add(this.dzTxtSMth);
			this.dzCompositeControl1.Controls.Add(this.dzLabel3);
			this.dzCompositeControl1.Controls.Add(this.dzTxtSDay);
			this.dzCompositeControl1.Controls.Add(this.dzButton1);
			this.dzCompositeControl1.Controls.Add(this.dzLabel4);
			this.dzCompositeControl1.Location = new System.Drawing.Point(0, 0);
			this.dzCompositeControl1.Margin = new System.Windows.Forms.Padding(0);
			this.dzCompositeControl1.Name = "dzCompositeControl1";
			this.dzCompositeControl1.Size = new System.Drawing.Size(229, 18);
			this.dzCompositeControl1.TabIndex = 0;
			this.dzCompositeControl1.CodeHelp += new DzCodeHelpEventHandler(this.dzContainer2_CodeHelp);
			// 
			// dzLabel1
			// 
			this.dzLabel1.CodeHelpID = "CUSTOM";
			this.dzLabel1.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel1.Location = new System.Drawing.Point(3, 0);
			this.dzLabel1.Name = "dzLabel1";
			this.dzLabel1.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel1.Size = new System.Drawing.Size(38, 18);
			this.dzLabel1.Text = "일자 : ";
			this.dzLabel1.TextKey = "";
			this.dzLabel1.LabelToolTip = false;
			// 
			// dzTxtSYear
			// 
			this.dzTxtSYear.BindText = "YEAR_START";
			this.dzTxtSYear.CodeHelpID = "CUSTOM";
			this.dzTxtSYear.Enabled = false;
			this.dzTxtSYear.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTxtSYear.Location = new System.Drawing.Point(47, 0);
			this.dzTxtSYear.MaxLength = ((ushort)(0));
			this.dzTxtSYear.Name = "dzTxtSYear";
			this.dzTxtSYear.Size = new System.Drawing.Size(41, 18);
			this.dzTxtSYear.TabIndex = 1;
			this.dzTxtSYear.TabStop = false;
			// 
			// dzLabel2
			// 
			this.dzLabel2.CodeHelpID = "CUSTOM";
			this.dzLabel2.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel2.Location = new System.Drawing.Point(94, 0);
			this.dzLabel2.Name = "dzLabel2";
			this.dzLabel2.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel2.Size = new System.Drawing.Size(14, 18);
			this.dzLabel2.Text = "년";
			this.dzLabel2.TextKey = "";
			this.dzLabel2.LabelToolTip = false;
			// 
			// dzTxtSMth
			// 
			this.dzTxtSMth.BindText = "MONTH_START";
			this.dzTxtSMth.CodeHelpID = "CUSTOM";
			this.dzTxtSMth.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTxtSMth.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTxtSMth.Location = new System.Drawing.Point(114, 0);
			this.dzTxtSMth.MaxLength = ((ushort)(2));
			this.dzTxtSMth.Name = "dzTxtSMth";
			this.dzTxtSMth.Size = new System.Drawing.Size(25, 18);
			this.dzTxtSMth.TabIndex = 3;
			this.dzTxtSMth.TabStop = false;
			// 
			// dzLabel3
			// 
			this.dzLabel3.CodeHelpID = "CUSTOM";
			this.dzLabel3.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel3.Location = new System.Drawing.Point(145, 0);
			this.dzLabel3.Name = "dzLabel3";
			this.dzLabel3.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel3.Size = new System.Drawing.Size(14, 18);
			this.dzLabel3.Text = "월";
			this.dzLabel3.TextKey = "";
			this.dzLabel3.LabelToolTip = false;
			// 
			// dzTxtSDay
			// 
			this.dzTxtSDay.BindText = "DAY_START";
			this.dzTxtSDay.CodeHelpID = "CUSTOM";
			this.dzTxtSDay.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTxtSDay.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTxtSDay.Location = new System.Drawing.Point(165, 0);
			this.dzTxtSDay.MaxLength = ((ushort)(2));
			this.dzTxtSDay.Name = "dzTxtSDay";
			this.dzTxtSDay.Size = new System.Drawing.Size(23, 18);
			this.dzTxtSDay.TabIndex = 5;
			this.dzTxtSDay.TabStop = false;
			// 
			// dzButton1
			// 
			this.dzButton1.CodeHelpID = "CUSTOM";
			this.dzButton1.Focusable = false;
			this.dzButton1.ForeColor = System.Drawing.Color.Black;
			this.dzButton1.Location = new System.Drawing.Point(191, 0);
			this.dzButton1.Margin = new System.Windows.Forms.Padding(0);
			this.dzButton1.MenuItems = new string[0];
			this.dzButton1.Name = "dzButton1";
			this.dzButton1.NowButtonStyle = SydaZaButton.ButtonStyle.CodeHelp;
			this.dzButton1.Size = new System.Drawing.Size(18, 18);
			this.dzButton1.TabIndex = 6;
			this.dzButton1.Text = "dzButton1";
			this.dzButton1.TextKey = "";
			this.dzButton1.UseVisualStyleBackColor = true;
			this.dzButton1.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.dzButton1_Click);
			// 
			// dzLabel4
			// 
			this.dzLabel4.CodeHelpID = "CUSTOM";
			this.dzLabel4.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel4.Location = new System.Drawing.Point(212, 0);
			this.dzLabel4.Name = "dzLabel4";
			this.dzLabel4.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel4.Size = new System.Drawing.Size(14, 18);
			this.dzLabel4.Text = "일";
			this.dzLabel4.TextKey = "";
			this.dzLabel4.LabelToolTip = false;
			// 
			// dzCompositeControl2
			// 
			this.dzCompositeControl2.CodeHelpID = "CUSTOM";
			this.dzCompositeControl2.Controls.Add(this.dzLabel5);
			this.dzCompositeControl2.Controls.Add(this.dzTxtEYear);
			this.dzCompositeControl2.Controls.Add(this.dzLabel6);
			this.dzCompositeControl2.Controls.Add(this.dzTxtEMth);
			this.dzCompositeControl2.Controls.Add(this.dzLabel7);
			this.dzCompositeControl2.Controls.Add(this.dzTxtEDay);
			this.dzCompositeControl2.Controls.Add(this.dzButton2);
			this.dzCompositeControl2.Controls.Add(this.dzLabel8);
			this.dzCompositeControl2.Location = new System.Drawing.Point(229, 0);
			this.dzCompositeControl2.Margin = new System.Windows.Forms.Padding(0);
			this.dzCompositeControl2.Name = "dzCompositeControl2";
			this.dzCompositeControl2.Size = new System.Drawing.Size(204, 18);
			this.dzCompositeControl2.TabIndex = 1;
			// 
			// dzLabel5
			// 
			this.dzLabel5.CodeHelpID = "CUSTOM";
			this.dzLabel5.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel5.Location = new System.Drawing.Point(3, 0);
			this.dzLabel5.Name = "dzLabel5";
			this.dzLabel5.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel5.Size = new System.Drawing.Size(14, 18);
			this.dzLabel5.Text = "~ ";
			this.dzLabel5.TextKey = "";
			this.dzLabel5.LabelToolTip = false;
			// 
			// dzTxtEYear
			// 
			this.dzTxtEYear.BindText = "YEAR_END";
			this.dzTxtEYear.CodeHelpID = "CUSTOM";
			this.dzTxtEYear.Enabled = false;
			this.dzTxtEYear.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTxtEYear.Location = new System.Drawing.Point(23, 0);
			this.dzTxtEYear.MaxLength = ((ushort)(0));
			this.dzTxtEYear.Name = "dzTxtEYear";
			this.dzTxtEYear.Size = new System.Drawing.Size(41, 18);
			this.dzTxtEYear.TabIndex = 1;
			this.dzTxtEYear.TabStop = false;
			// 
			// dzLabel6
			// 
			this.dzLabel6.CodeHelpID = "CUSTOM";
			this.dzLabel6.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel6.Location = new System.Drawing.Point(70, 0);
			this.dzLabel6.Name = "dzLabel6";
			this.dzLabel6.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel6.Size = new System.Drawing.Size(14, 18);
			this.dzLabel6.Text = "년";
			this.dzLabel6.TextKey = "";
			this.dzLabel6.LabelToolTip = false;
			// 
			// dzTxtEMth
			// 
			this.dzTxtEMth.BindText = "MONTH_END";
			this.dzTxtEMth.CodeHelpID = "CUSTOM";
			this.dzTxtEMth.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTxtEMth.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTxtEMth.Location = new System.Drawing.Point(90, 0);
			this.dzTxtEMth.MaxLength = ((ushort)(2));
			this.dzTxtEMth.Name = "dzTxtEMth";
			this.dzTxtEMth.Size = new System.Drawing.Size(25, 18);
			this.dzTxtEMth.TabIndex = 3;
			this.dzTxtEMth.TabStop = false;
			// 
			// dzLabel7
			// 
			this.dzLabel7.CodeHelpID = "CUSTOM";
			this.dzLabel7.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel7.Location = new System.Drawing.Point(121, 0);
			this.dzLabel7.Name = "dzLabel7";
			this.dzLabel7.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel7.Size = new System.Drawing.Size(13, 18);
			this.dzLabel7.Text = "월";
			this.dzLabel7.TextKey = "";
			this.dzLabel7.LabelToolTip = false;
			// 
			// dzTxtEDay
			// 
			this.dzTxtEDay.BindText = "DAY_END";
			this.dzTxtEDay.CodeHelpID = "CUSTOM";
			this.dzTxtEDay.HAlign = System.Drawing.StringAlignment.Center;
			this.dzTxtEDay.InputChars = "0,1,2,3,4,5,6,7,8,9";
			this.dzTxtEDay.Location = new System.Drawing.Point(140, 0);
			this.dzTxtEDay.MaxLength = ((ushort)(2));
			this.dzTxtEDay.Name = "dzTxtEDay";
			this.dzTxtEDay.Size = new System.Drawing.Size(23, 18);
			this.dzTxtEDay.TabIndex = 5;
			this.dzTxtEDay.TabStop = false;
			// 
			// dzButton2
			// 
			this.dzButton2.CodeHelpID = "CUSTOM";
			this.dzButton2.Focusable = false;
			this.dzButton2.ForeColor = System.Drawing.Color.Black;
			this.dzButton2.Location = new System.Drawing.Point(166, 0);
			this.dzButton2.Margin = new System.Windows.Forms.Padding(0);
			this.dzButton2.MenuItems = new string[0];
			this.dzButton2.Name = "dzButton2";
			this.dzButton2.NowButtonStyle = SydaZaButton.ButtonStyle.CodeHelp;
			this.dzButton2.Size = new System.Drawing.Size(18, 18);
			this.dzButton2.TabIndex = 6;
			this.dzButton2.Text = "dzButton2";
			this.dzButton2.TextKey = "";
			this.dzButton2.UseVisualStyleBackColor = true;
			this.dzButton2.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.dzButton2_Click);
			// 
			// dzLabel8
			// 
			this.dzLabel8.CodeHelpID = "CUSTOM";
			this.dzLabel8.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.dzLabel8.Location = new System.Drawing.Point(187, 0);
			this.dzLabel8.Name = "dzLabel8";
			this.dzLabel8.OutterLIneColor = System.Drawing.Color.Empty;
			this.dzLabel8.Size = new System.Drawing.Size(14, 18);
			this.dzLabel8.Text = "일";
			this.dzLabel8.TextKey = "";
			this.dzLabel8.LabelToolTip = false;
			// 
			// dzCompositeControl3
			// 
			this.dzCompositeControl3.Controls.Add(this.dzButton3);
			this.dzCompositeControl3.Location = new System.Drawing.Point(433, 0);
			this.dzCompositeControl3.Margin = new System.Windows.Forms.Padding(0);
			this.dzCompositeControl3.Name = "dzCompositeControl3";
			this.dzCompositeControl3.Size = new System.Drawing.Size(81, 18);
			this.dzCompositeControl3.TabIndex = 2;
			// 
			// dzButton3
			// 
			this.dzButton3.Focusable = false;
			this.dzButton3.ForeColor = System.Drawing.Color.Black;
			this.dzButton3.Location = new System.Drawing.Point(3, 0);
			this.dzButton3.Name = "dzButton3";
			this.dzButton3.Size = new System.Drawing.Size(75, 22);
			this.dzButton3.TabIndex = 0;
			this.dzButton3.Text = "빠른검색";
			this.dzButton3.TextKey = "";
			this.dzButton3.UseVisualStyleBackColor = true;
			this.dzButton3.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.dzButton3_Click);
			// 
			// dzCalendar1
			// 
			this.dzCalendar1.CalNum = SydaZaCalendar.CALENDAR_NUM.One;
			this.dzCalendar1.CalRect = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.dzCalendar1.Direction = SydaZaCalendar.DERECTION.DOWN;
			this.dzCalendar1.EndDate = new System.DateTime(2008, 1, 4, 0, 0, 0, 0);
			this.dzCalendar1.SelectCtrl = null;
			this.dzCalendar1.SelectDate = new System.DateTime(2008, 1, 4, 0, 0, 0, 0);
			this.dzCalendar1.StartDate = new System.DateTime(2008, 1, 4, 0, 0, 0, 0);
			this.dzCalendar1.DateSelected += new SydaZaCalendarEventHandler(this.dzCalendar1_DateSelected);
			// 
			// DzQuickHeader
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.dzContainer2);
			this.Controls.Add(this.dzContainer1);
			this.Name = "DzQuickHeader";
            this.Size = new System.Drawing.Size(931, 89);
			this.dzContainer2.ResumeLayout(false);
			this.dzCompositeControl6.ResumeLayout(false);
			this.dzCompositeControl4.ResumeLayout(false);
			this.dzCompositeControl5.ResumeLayout(false);
			this.dzCompositeControl7.ResumeLayout(false);
			this.dzCompositeControl8.ResumeLayout(false);
			this.dzContainer1.ResumeLayout(false);
			this.dzCompositeControl1.ResumeLayout(false);
			this.dzCompositeControl2.ResumeLayout(false);
			this.dzCompositeControl3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
