using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer.Dialog
{
	partial class AddUserFileAliasDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private UI.RDImageButton button_cancel;
		private UI.RDImageButton button_ok;
		private System.Windows.Forms.TextBox textBox1;
		private BorderLine borderLine1;
		private System.Windows.Forms.Label label1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUserFileAliasDialog));
			this.panel1 = new System.Windows.Forms.Panel();
			this.button_cancel = new Melralia.ReportViewer.UI.RDImageButton();
			this.button_ok = new Melralia.ReportViewer.UI.RDImageButton();
			this.label1 = new System.Windows.Forms.Label();
			this.borderLine1 = new Melralia.ReportViewer.Viewer.Dialog.BorderLine();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.uxHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxIcon)).BeginInit();
			this.uxBody.SuspendLayout();
			this.panel1.SuspendLayout();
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
			this.uxBody.BackColor = System.Drawing.Color.FromArgb(246, 248, 251);
			this.uxBody.Controls.Add(this.textBox1);
			this.uxBody.Controls.Add(this.borderLine1);
			this.uxBody.Controls.Add(this.label1);
			this.uxBody.Controls.Add(this.panel1);
			// 
			// uxMinimize
			// 
			resources.ApplyResources(this.uxMinimize, "uxMinimize");
			this.uxMinimize.FlatAppearance.BorderSize = 0;
			this.uxMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.uxMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.FromArgb(241, 241, 240);
			this.panel1.Controls.Add(this.button_cancel);
			this.panel1.Controls.Add(this.button_ok);
			this.panel1.Name = "panel1";
			// 
			// button_cancel
			// 
			resources.ApplyResources(this.button_cancel, "button_cancel");
			this.button_cancel.BackColor = System.Drawing.Color.Transparent;
			this.button_cancel.CenterClickImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterClickImage")));
			this.button_cancel.CenterDisableImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterDisableImage")));
			this.button_cancel.CenterNormalImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterNormalImage")));
			this.button_cancel.CenterOverImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.CenterOverImage")));
			this.button_cancel.FlatAppearance.BorderSize = 0;
			this.button_cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.button_cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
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
			// button_ok
			// 
			resources.ApplyResources(this.button_ok, "button_ok");
			this.button_ok.BackColor = System.Drawing.Color.Transparent;
			this.button_ok.CenterClickImage = ((System.Drawing.Image)(resources.GetObject("button_ok.CenterClickImage")));
			this.button_ok.CenterDisableImage = ((System.Drawing.Image)(resources.GetObject("button_ok.CenterDisableImage")));
			this.button_ok.CenterNormalImage = ((System.Drawing.Image)(resources.GetObject("button_ok.CenterNormalImage")));
			this.button_ok.CenterOverImage = ((System.Drawing.Image)(resources.GetObject("button_ok.CenterOverImage")));
			this.button_ok.FlatAppearance.BorderSize = 0;
			this.button_ok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.button_ok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.button_ok.LeftClickImage = ((System.Drawing.Image)(resources.GetObject("button_ok.LeftClickImage")));
			this.button_ok.LeftDisableImage = ((System.Drawing.Image)(resources.GetObject("button_ok.LeftDisableImage")));
			this.button_ok.LeftNormalImage = ((System.Drawing.Image)(resources.GetObject("button_ok.LeftNormalImage")));
			this.button_ok.LeftOverImage = ((System.Drawing.Image)(resources.GetObject("button_ok.LeftOverImage")));
			this.button_ok.Name = "button_ok";
			this.button_ok.RightClickImage = ((System.Drawing.Image)(resources.GetObject("button_ok.RightClickImage")));
			this.button_ok.RightDisableImage = ((System.Drawing.Image)(resources.GetObject("button_ok.RightDisableImage")));
			this.button_ok.RightNormalImage = ((System.Drawing.Image)(resources.GetObject("button_ok.RightNormalImage")));
			this.button_ok.RightOverImage = ((System.Drawing.Image)(resources.GetObject("button_ok.RightOverImage")));
			this.button_ok.UseVisualStyleBackColor = true;
			this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.FromArgb(182, 108, 14);
			this.label1.Name = "label1";
			// 
			// borderLine1
			// 
			resources.ApplyResources(this.borderLine1, "borderLine1");
			this.borderLine1.BorderColor = System.Drawing.Color.FromArgb(200, 211, 227);
			this.borderLine1.IsHorizontal = true;
			this.borderLine1.LineThickness = 1;
			this.borderLine1.Name = "borderLine1";
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.Name = "textBox1";
			// 
			// AddUserFileAliasDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "AddUserFileAliasDialog";
			this.uxHeader.ResumeLayout(false);
			this.uxHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxIcon)).EndInit();
			this.uxBody.ResumeLayout(false);
			this.uxBody.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
