namespace CONTROL.ImageZoom.ImageControls {
	partial class ImageControl {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.panelPageLeft = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.labelPageLeft = new System.Windows.Forms.Label();
			this.panel_Percent = new System.Windows.Forms.Panel();
			this.btZoom200 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
			this.btZoom150 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
			this.btZoom100 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
			this.panelPageRight = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.labelPageRight = new System.Windows.Forms.Label();
			this.imageBoardL = new CONTROL.ImageZoom.ImageControls.ImageBoard();
			this.imageBoardR = new CONTROL.ImageZoom.ImageControls.ImageBoard();
			this.btLastPageLeft = new CONTROL.ImageZoom.ImageButton();
			this.btNextPageLeft = new CONTROL.ImageZoom.ImageButton();
			this.btLastPageRight = new CONTROL.ImageZoom.ImageButton();
			this.btNextPageRight = new CONTROL.ImageZoom.ImageButton();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.panelPageLeft.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel_Percent.SuspendLayout();
			this.panelPageRight.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(589, 484);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel5, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(589, 449);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.Controls.Add(this.imageBoardL);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
			this.panel3.Name = "panel3";
			this.panel3.Padding = new System.Windows.Forms.Padding(1);
			this.panel3.Size = new System.Drawing.Size(290, 449);
			this.panel3.TabIndex = 23;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.White;
			this.panel5.Controls.Add(this.imageBoardR);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(298, 0);
			this.panel5.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Padding = new System.Windows.Forms.Padding(1);
			this.panel5.Size = new System.Drawing.Size(291, 449);
			this.panel5.TabIndex = 23;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(215)))), ((int)(((byte)(235)))));
			this.panel1.Controls.Add(this.tableLayoutPanel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 450);
			this.panel1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(589, 34);
			this.panel1.TabIndex = 1;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 4;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 171F));
			this.tableLayoutPanel3.Controls.Add(this.panelPageLeft, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.panel_Percent, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.panelPageRight, 3, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(589, 34);
			this.tableLayoutPanel3.TabIndex = 20;
			// 
			// panelPageLeft
			// 
			this.panelPageLeft.Controls.Add(this.btLastPageLeft);
			this.panelPageLeft.Controls.Add(this.panel7);
			this.panelPageLeft.Controls.Add(this.btNextPageLeft);
			this.panelPageLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPageLeft.Location = new System.Drawing.Point(173, 3);
			this.panelPageLeft.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
			this.panelPageLeft.Name = "panelPageLeft";
			this.panelPageLeft.Size = new System.Drawing.Size(116, 28);
			this.panelPageLeft.TabIndex = 23;
			this.panelPageLeft.Visible = false;
			// 
			// panel7
			// 
			this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel7.Controls.Add(this.labelPageLeft);
			this.panel7.Location = new System.Drawing.Point(43, 1);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(41, 27);
			this.panel7.TabIndex = 1;
			// 
			// labelPageLeft
			// 
			this.labelPageLeft.AutoSize = true;
			this.labelPageLeft.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.labelPageLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
			this.labelPageLeft.Location = new System.Drawing.Point(6, 5);
			this.labelPageLeft.Name = "labelPageLeft";
			this.labelPageLeft.Size = new System.Drawing.Size(30, 16);
			this.labelPageLeft.TabIndex = 0;
			this.labelPageLeft.Text = "0/0";
			this.labelPageLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel_Percent
			// 
			this.panel_Percent.Controls.Add(this.btZoom200);
			this.panel_Percent.Controls.Add(this.btZoom150);
			this.panel_Percent.Controls.Add(this.btZoom100);
			this.panel_Percent.Location = new System.Drawing.Point(3, 3);
			this.panel_Percent.Name = "panel_Percent";
			this.panel_Percent.Size = new System.Drawing.Size(164, 28);
			this.panel_Percent.TabIndex = 21;
			// 
			// btZoom200
			// 
			this.btZoom200.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btZoom200.BackColor = System.Drawing.Color.Transparent;
			this.btZoom200.Enabled = false;
			this.btZoom200.Focusable = false;
			this.btZoom200.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btZoom200.GuideKey = null;
			this.btZoom200.Location = new System.Drawing.Point(115, 3);
			this.btZoom200.Name = "btZoom200";
			this.btZoom200.Size = new System.Drawing.Size(50, 22);
			this.btZoom200.TabIndex = 21;
			this.btZoom200.Text = "200%";
			this.btZoom200.TextKey = "";
			this.btZoom200.UseVisualStyleBackColor = true;
			this.btZoom200.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btZoom200_Click);
			// 
			// btZoom150
			// 
			this.btZoom150.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btZoom150.BackColor = System.Drawing.Color.Transparent;
			this.btZoom150.Enabled = false;
			this.btZoom150.Focusable = false;
			this.btZoom150.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btZoom150.GuideKey = null;
			this.btZoom150.Location = new System.Drawing.Point(59, 3);
			this.btZoom150.Name = "btZoom150";
			this.btZoom150.Size = new System.Drawing.Size(50, 22);
			this.btZoom150.TabIndex = 20;
			this.btZoom150.Text = "150%";
			this.btZoom150.TextKey = "";
			this.btZoom150.UseVisualStyleBackColor = true;
			this.btZoom150.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btZoom150_Click);
			// 
			// btZoom100
			// 
			this.btZoom100.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btZoom100.BackColor = System.Drawing.Color.Transparent;
			this.btZoom100.Enabled = false;
			this.btZoom100.Focusable = false;
			this.btZoom100.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btZoom100.GuideKey = null;
			this.btZoom100.Location = new System.Drawing.Point(3, 3);
			this.btZoom100.Name = "btZoom100";
			this.btZoom100.Size = new System.Drawing.Size(50, 22);
			this.btZoom100.TabIndex = 19;
			this.btZoom100.Text = "100%";
			this.btZoom100.TextKey = "";
			this.btZoom100.UseVisualStyleBackColor = true;
			this.btZoom100.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btZoom100_Click);
			// 
			// panelPageRight
			// 
			this.panelPageRight.Controls.Add(this.btLastPageRight);
			this.panelPageRight.Controls.Add(this.panel4);
			this.panelPageRight.Controls.Add(this.btNextPageRight);
			this.panelPageRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPageRight.Location = new System.Drawing.Point(421, 3);
			this.panelPageRight.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
			this.panelPageRight.Name = "panelPageRight";
			this.panelPageRight.Size = new System.Drawing.Size(163, 28);
			this.panelPageRight.TabIndex = 22;
			this.panelPageRight.Visible = false;
			// 
			// panel4
			// 
			this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panel4.Controls.Add(this.labelPageRight);
			this.panel4.Location = new System.Drawing.Point(90, 1);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(41, 27);
			this.panel4.TabIndex = 1;
			// 
			// labelPageRight
			// 
			this.labelPageRight.AutoSize = true;
			this.labelPageRight.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.labelPageRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
			this.labelPageRight.Location = new System.Drawing.Point(6, 5);
			this.labelPageRight.Name = "labelPageRight";
			this.labelPageRight.Size = new System.Drawing.Size(30, 16);
			this.labelPageRight.TabIndex = 0;
			this.labelPageRight.Text = "0/0";
			this.labelPageRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// imageBoardL
			// 
			this.imageBoardL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
			this.imageBoardL.BackgroundImage = global::CONTROL.ImageZoom.Properties.Resources.bg_pattern_left;
			this.imageBoardL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageBoardL.Location = new System.Drawing.Point(1, 1);
			this.imageBoardL.Margin = new System.Windows.Forms.Padding(0);
			this.imageBoardL.Name = "imageBoardL";
			this.imageBoardL.Size = new System.Drawing.Size(288, 447);
			this.imageBoardL.TabIndex = 0;
			// 
			// imageBoardR
			// 
			this.imageBoardR.BackColor = System.Drawing.Color.White;
			this.imageBoardR.BackgroundImage = global::CONTROL.ImageZoom.Properties.Resources.bg_pattern_right;
			this.imageBoardR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageBoardR.ForeColor = System.Drawing.Color.Black;
			this.imageBoardR.Location = new System.Drawing.Point(1, 1);
			this.imageBoardR.Margin = new System.Windows.Forms.Padding(0);
			this.imageBoardR.Name = "imageBoardR";
			this.imageBoardR.Size = new System.Drawing.Size(289, 447);
			this.imageBoardR.TabIndex = 1;
			// 
			// btLastPageLeft
			// 
			this.btLastPageLeft.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btLastPageLeft.ImageClick = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_click;
			this.btLastPageLeft.ImageDisable = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_disable;
			this.btLastPageLeft.ImageHover = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_over;
			this.btLastPageLeft.ImageNormal = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_normal;
			this.btLastPageLeft.Location = new System.Drawing.Point(15, 3);
			this.btLastPageLeft.Name = "btLastPageLeft";
			this.btLastPageLeft.Size = new System.Drawing.Size(23, 23);
			this.btLastPageLeft.TabIndex = 2;
			this.btLastPageLeft.Text = "imageButton2";
			this.btLastPageLeft.Click += new System.EventHandler(this.btLastPageLeft_Click);
			// 
			// btNextPageLeft
			// 
			this.btNextPageLeft.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btNextPageLeft.ImageClick = global::CONTROL.ImageZoom.Properties.Resources.btn_next_click;
			this.btNextPageLeft.ImageDisable = global::CONTROL.ImageZoom.Properties.Resources.btn_next_disable;
			this.btNextPageLeft.ImageHover = global::CONTROL.ImageZoom.Properties.Resources.btn_next_over;
			this.btNextPageLeft.ImageNormal = global::CONTROL.ImageZoom.Properties.Resources.btn_next_normal;
			this.btNextPageLeft.Location = new System.Drawing.Point(90, 2);
			this.btNextPageLeft.Name = "btNextPageLeft";
			this.btNextPageLeft.Size = new System.Drawing.Size(23, 23);
			this.btNextPageLeft.TabIndex = 0;
			this.btNextPageLeft.Text = "imageButton1";
			this.btNextPageLeft.Click += new System.EventHandler(this.btNextPageLeft_Click);
			// 
			// btLastPageRight
			// 
			this.btLastPageRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btLastPageRight.ImageClick = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_click;
			this.btLastPageRight.ImageDisable = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_disable;
			this.btLastPageRight.ImageHover = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_over;
			this.btLastPageRight.ImageNormal = global::CONTROL.ImageZoom.Properties.Resources.btn_prev_normal;
			this.btLastPageRight.Location = new System.Drawing.Point(62, 3);
			this.btLastPageRight.Name = "btLastPageRight";
			this.btLastPageRight.Size = new System.Drawing.Size(23, 23);
			this.btLastPageRight.TabIndex = 2;
			this.btLastPageRight.Text = "imageButton2";
			this.btLastPageRight.Click += new System.EventHandler(this.btLastPageRight_Click);
			// 
			// btNextPageRight
			// 
			this.btNextPageRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btNextPageRight.ImageClick = global::CONTROL.ImageZoom.Properties.Resources.btn_next_click;
			this.btNextPageRight.ImageDisable = global::CONTROL.ImageZoom.Properties.Resources.btn_next_disable;
			this.btNextPageRight.ImageHover = global::CONTROL.ImageZoom.Properties.Resources.btn_next_over;
			this.btNextPageRight.ImageNormal = global::CONTROL.ImageZoom.Properties.Resources.btn_next_normal;
			this.btNextPageRight.Location = new System.Drawing.Point(137, 2);
			this.btNextPageRight.Name = "btNextPageRight";
			this.btNextPageRight.Size = new System.Drawing.Size(23, 23);
			this.btNextPageRight.TabIndex = 0;
			this.btNextPageRight.Text = "imageButton1";
			this.btNextPageRight.Click += new System.EventHandler(this.btNextPageRight_Click);
			// 
			// ImageControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ImageControl";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(591, 486);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.panelPageLeft.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel_Percent.ResumeLayout(false);
			this.panelPageRight.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel panel1;
		private ImageBoard imageBoardL;
		private ImageBoard imageBoardR;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Panel panel_Percent;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btZoom200;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btZoom150;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btZoom100;
		private System.Windows.Forms.Panel panelPageRight;
		private ImageButton btNextPageRight;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label labelPageRight;
		private ImageButton btLastPageRight;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panelPageLeft;
		private ImageButton btLastPageLeft;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label labelPageLeft;
		private ImageButton btNextPageLeft;
	}
}
