using Melralia.Common.Windows.Forms.ProgressBar;
namespace Melralia.Common.Windows.Forms
{
	partial class SbProgressBarForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Timer timer;
		private SbProgressControl sbProgressControl;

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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.sbProgressControl = new Melralia.Common.Windows.Forms.ProgressBar.SbProgressControl();
			this.SuspendLayout();
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// sbProgressControl
			// 
			this.sbProgressControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.sbProgressControl.Location = new System.Drawing.Point(25, 80);
			this.sbProgressControl.Name = "sbProgressControl";
			this.sbProgressControl.Percentage = 0;
			this.sbProgressControl.Size = new System.Drawing.Size(296, 23);
			this.sbProgressControl.TabIndex = 0;
			this.sbProgressControl.Text = "sbProgressControl1";
			// 
			// SbProgressBarForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(347, 114);
			this.Controls.Add(this.sbProgressControl);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SbProgressBarForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "SplashBarForm";
			this.TopMost = true;
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProgressBarForm_MouseUp);
			this.Shown += new System.EventHandler(this.ProgressBarForm_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressBarForm_FormClosed);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProgressBarForm_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProgressBarForm_MouseMove);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProgressBarForm_KeyDown);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
