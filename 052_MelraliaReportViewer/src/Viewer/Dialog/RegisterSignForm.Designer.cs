namespace Melralia.ReportViewer.Viewer.Dialog
{
	partial class RegisterSignForm
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 폼 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterSignForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_decide = new Melralia.ReportViewer.UI.RDCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_approvalTableCount = new System.Windows.Forms.TextBox();
            this.textBox_decideStart = new System.Windows.Forms.TextBox();
            this.textBox_decideEnd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel6 = new Melralia.ReportViewer.Viewer.Dialog.SignPanel();
            this.panel8 = new Melralia.ReportViewer.Viewer.Dialog.SignPanel();
            this.panel4 = new Melralia.ReportViewer.Viewer.Dialog.SignPanel();
            this.panel5 = new Melralia.ReportViewer.Viewer.Dialog.SignPanel();
            this.panel3 = new Melralia.ReportViewer.Viewer.Dialog.SignPanel();
            this.panel7 = new Melralia.ReportViewer.Viewer.Dialog.SignPanel();
            this.panel2 = new Melralia.ReportViewer.Viewer.Dialog.SignPanel();
            this.panel1 = new Melralia.ReportViewer.Viewer.Dialog.SignPanel();
            this.signTextBox8 = new Melralia.ReportViewer.Viewer.Dialog.SignTextBox();
            this.signTextBox7 = new Melralia.ReportViewer.Viewer.Dialog.SignTextBox();
            this.signTextBox6 = new Melralia.ReportViewer.Viewer.Dialog.SignTextBox();
            this.signTextBox5 = new Melralia.ReportViewer.Viewer.Dialog.SignTextBox();
            this.signTextBox4 = new Melralia.ReportViewer.Viewer.Dialog.SignTextBox();
            this.signTextBox3 = new Melralia.ReportViewer.Viewer.Dialog.SignTextBox();
            this.signTextBox2 = new Melralia.ReportViewer.Viewer.Dialog.SignTextBox();
            this.signTextBox1 = new Melralia.ReportViewer.Viewer.Dialog.SignTextBox();
            this.button_OK = new Melralia.ReportViewer.UI.RDImageButton();
            this.button_Cancel = new Melralia.ReportViewer.UI.RDImageButton();
            this.uxHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIcon)).BeginInit();
            this.uxBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxHeader
            // 
            resources.ApplyResources(this.uxHeader, "uxHeader");
            // 
            // uxIcon
            // 
            resources.ApplyResources(this.uxIcon, "uxIcon");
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
            resources.ApplyResources(this.uxBody, "uxBody");
            this.uxBody.Controls.Add(this.label1);
            this.uxBody.Controls.Add(this.button_Cancel);
            this.uxBody.Controls.Add(this.label2);
            this.uxBody.Controls.Add(this.checkBox_decide);
            this.uxBody.Controls.Add(this.button_OK);
            this.uxBody.Controls.Add(this.label3);
            this.uxBody.Controls.Add(this.panel6);
            this.uxBody.Controls.Add(this.textBox_approvalTableCount);
            this.uxBody.Controls.Add(this.panel8);
            this.uxBody.Controls.Add(this.textBox_decideStart);
            this.uxBody.Controls.Add(this.panel4);
            this.uxBody.Controls.Add(this.textBox_decideEnd);
            this.uxBody.Controls.Add(this.panel5);
            this.uxBody.Controls.Add(this.label4);
            this.uxBody.Controls.Add(this.panel3);
            this.uxBody.Controls.Add(this.signTextBox1);
            this.uxBody.Controls.Add(this.panel7);
            this.uxBody.Controls.Add(this.signTextBox2);
            this.uxBody.Controls.Add(this.panel2);
            this.uxBody.Controls.Add(this.signTextBox3);
            this.uxBody.Controls.Add(this.panel1);
            this.uxBody.Controls.Add(this.signTextBox4);
            this.uxBody.Controls.Add(this.signTextBox8);
            this.uxBody.Controls.Add(this.signTextBox5);
            this.uxBody.Controls.Add(this.signTextBox7);
            this.uxBody.Controls.Add(this.signTextBox6);
            // 
            // uxMinimize
            // 
            resources.ApplyResources(this.uxMinimize, "uxMinimize");
            this.uxMinimize.FlatAppearance.BorderSize = 0;
            this.uxMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.uxMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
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
            // checkBox_decide
            // 
            resources.ApplyResources(this.checkBox_decide, "checkBox_decide");
            this.checkBox_decide.Name = "checkBox_decide";
            this.checkBox_decide.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox_approvalTableCount
            // 
            resources.ApplyResources(this.textBox_approvalTableCount, "textBox_approvalTableCount");
            this.textBox_approvalTableCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_approvalTableCount.Name = "textBox_approvalTableCount";
            this.textBox_approvalTableCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // textBox_decideStart
            // 
            resources.ApplyResources(this.textBox_decideStart, "textBox_decideStart");
            this.textBox_decideStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_decideStart.Name = "textBox_decideStart";
            this.textBox_decideStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // textBox_decideEnd
            // 
            resources.ApplyResources(this.textBox_decideEnd, "textBox_decideEnd");
            this.textBox_decideEnd.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_decideEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_decideEnd.Name = "textBox_decideEnd";
            this.textBox_decideEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.SystemColors.Control;
            this.panel6.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.panel6.Name = "panel6";
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackColor = System.Drawing.SystemColors.Control;
            this.panel8.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.panel8.Name = "panel8";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.panel4.Name = "panel4";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.panel5.Name = "panel5";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.panel3.Name = "panel3";
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.SystemColors.Control;
            this.panel7.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.panel7.Name = "panel7";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.panel1.Name = "panel1";
            // 
            // signTextBox8
            // 
            resources.ApplyResources(this.signTextBox8, "signTextBox8");
            this.signTextBox8.BackColor = System.Drawing.Color.White;
            this.signTextBox8.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.signTextBox8.Name = "signTextBox8";
            // 
            // signTextBox7
            // 
            resources.ApplyResources(this.signTextBox7, "signTextBox7");
            this.signTextBox7.BackColor = System.Drawing.Color.White;
            this.signTextBox7.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.signTextBox7.Name = "signTextBox7";
            // 
            // signTextBox6
            // 
            resources.ApplyResources(this.signTextBox6, "signTextBox6");
            this.signTextBox6.BackColor = System.Drawing.Color.White;
            this.signTextBox6.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.signTextBox6.Name = "signTextBox6";
            // 
            // signTextBox5
            // 
            resources.ApplyResources(this.signTextBox5, "signTextBox5");
            this.signTextBox5.BackColor = System.Drawing.Color.White;
            this.signTextBox5.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.signTextBox5.Name = "signTextBox5";
            // 
            // signTextBox4
            // 
            resources.ApplyResources(this.signTextBox4, "signTextBox4");
            this.signTextBox4.BackColor = System.Drawing.Color.White;
            this.signTextBox4.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.signTextBox4.Name = "signTextBox4";
            // 
            // signTextBox3
            // 
            resources.ApplyResources(this.signTextBox3, "signTextBox3");
            this.signTextBox3.BackColor = System.Drawing.Color.White;
            this.signTextBox3.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.signTextBox3.Name = "signTextBox3";
            // 
            // signTextBox2
            // 
            resources.ApplyResources(this.signTextBox2, "signTextBox2");
            this.signTextBox2.BackColor = System.Drawing.Color.White;
            this.signTextBox2.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.signTextBox2.Name = "signTextBox2";
            // 
            // signTextBox1
            // 
            resources.ApplyResources(this.signTextBox1, "signTextBox1");
            this.signTextBox1.BackColor = System.Drawing.Color.White;
            this.signTextBox1.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.signTextBox1.Name = "signTextBox1";
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackColor = System.Drawing.Color.Transparent;
            this.button_OK.CenterClickImage = ((System.Drawing.Image)(resources.GetObject("button_OK.CenterClickImage")));
            this.button_OK.CenterDisableImage = ((System.Drawing.Image)(resources.GetObject("button_OK.CenterDisableImage")));
            this.button_OK.CenterNormalImage = ((System.Drawing.Image)(resources.GetObject("button_OK.CenterNormalImage")));
            this.button_OK.CenterOverImage = ((System.Drawing.Image)(resources.GetObject("button_OK.CenterOverImage")));
            this.button_OK.FlatAppearance.BorderSize = 0;
            this.button_OK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_OK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_OK.LeftClickImage = ((System.Drawing.Image)(resources.GetObject("button_OK.LeftClickImage")));
            this.button_OK.LeftDisableImage = ((System.Drawing.Image)(resources.GetObject("button_OK.LeftDisableImage")));
            this.button_OK.LeftNormalImage = ((System.Drawing.Image)(resources.GetObject("button_OK.LeftNormalImage")));
            this.button_OK.LeftOverImage = ((System.Drawing.Image)(resources.GetObject("button_OK.LeftOverImage")));
            this.button_OK.Name = "button_OK";
            this.button_OK.RightClickImage = ((System.Drawing.Image)(resources.GetObject("button_OK.RightClickImage")));
            this.button_OK.RightDisableImage = ((System.Drawing.Image)(resources.GetObject("button_OK.RightDisableImage")));
            this.button_OK.RightNormalImage = ((System.Drawing.Image)(resources.GetObject("button_OK.RightNormalImage")));
            this.button_OK.RightOverImage = ((System.Drawing.Image)(resources.GetObject("button_OK.RightOverImage")));
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_Cancel.CenterClickImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.CenterClickImage")));
            this.button_Cancel.CenterDisableImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.CenterDisableImage")));
            this.button_Cancel.CenterNormalImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.CenterNormalImage")));
            this.button_Cancel.CenterOverImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.CenterOverImage")));
            this.button_Cancel.FlatAppearance.BorderSize = 0;
            this.button_Cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_Cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_Cancel.LeftClickImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.LeftClickImage")));
            this.button_Cancel.LeftDisableImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.LeftDisableImage")));
            this.button_Cancel.LeftNormalImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.LeftNormalImage")));
            this.button_Cancel.LeftOverImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.LeftOverImage")));
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.RightClickImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.RightClickImage")));
            this.button_Cancel.RightDisableImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.RightDisableImage")));
            this.button_Cancel.RightNormalImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.RightNormalImage")));
            this.button_Cancel.RightOverImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.RightOverImage")));
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // RegisterSignForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(62)))), ((int)(((byte)(81)))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterSignForm";
            this.ShowInTaskbar = false;
            this.uxHeader.ResumeLayout(false);
            this.uxHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIcon)).EndInit();
            this.uxBody.ResumeLayout(false);
            this.uxBody.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
		private SignTextBox signTextBox1;
		private SignTextBox signTextBox2;
		private SignTextBox signTextBox3;
		private SignTextBox signTextBox4;
		private SignTextBox signTextBox5;
		private SignTextBox signTextBox6;
		private SignTextBox signTextBox7;
		private SignPanel panel1;
		private SignPanel panel2;
		private SignPanel panel3;
		private SignPanel panel4;
		private SignPanel panel6;
		private SignPanel panel7;
		private SignPanel panel5;
		private SignPanel panel8;
		private SignTextBox signTextBox8;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private UI.RDImageButton button_OK;
		private UI.RDImageButton button_Cancel;
		private UI.RDCheckBox checkBox_decide;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox_approvalTableCount;
		private System.Windows.Forms.TextBox textBox_decideStart;
		private System.Windows.Forms.TextBox textBox_decideEnd;
	}
}
