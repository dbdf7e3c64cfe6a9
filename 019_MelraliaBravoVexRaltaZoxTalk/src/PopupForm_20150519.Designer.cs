namespace Melralia.BravoVex.RaltaZo.xTalk
{
	partial class PopupForm_20150519
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PopupForm_20150519 ) );
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnClose = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
			this.chkDonotNeverDisplay = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox();
			this.panel_비즈니스버튼영역.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).BeginInit();
			this.SuspendLayout();
			// 
			// panel_비즈니스버튼영역
			// 
			this.panel_비즈니스버튼영역.Controls.Add( this.chkDonotNeverDisplay );
			this.panel_비즈니스버튼영역.Controls.Add( this.btnClose );
			this.panel_비즈니스버튼영역.Location = new System.Drawing.Point( 2, 779 );
			this.panel_비즈니스버튼영역.Size = new System.Drawing.Size( 644, 41 );
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBox1.Image" ) ) );
			this.pictureBox1.Location = new System.Drawing.Point( 2, 28 );
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size( 644, 773 );
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.Focusable = false;
			this.btnClose.ForeColor = System.Drawing.Color.Black;
			this.btnClose.GuideKey = null;
			this.btnClose.Location = new System.Drawing.Point( 568, 10 );
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size( 65, 22 );
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "닫기";
			this.btnClose.TextKey = "";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler( this.btnClose_Click );
			// 
			// chkDonotNeverDisplay
			// 
			this.chkDonotNeverDisplay.Location = new System.Drawing.Point( 26, 10 );
			this.chkDonotNeverDisplay.Margin = new System.Windows.Forms.Padding( 5, 5, 3, 0 );
			this.chkDonotNeverDisplay.Name = "chkDonotNeverDisplay";
			this.chkDonotNeverDisplay.Size = new System.Drawing.Size( 265, 22 );
			this.chkDonotNeverDisplay.TabIndex = 8;
			this.chkDonotNeverDisplay.Text = "이 메시지를 다음부터 표시하지 않습니다";
			this.chkDonotNeverDisplay.TextKey = "";
			this.chkDonotNeverDisplay.UseVisualStyleBackColor = true;
			// 
			// PopupForm_20150519
			// 
			this.AutoCenterButtons = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 648, 822 );
			this.Controls.Add( this.pictureBox1 );
			this.Name = "PopupForm_20150519";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Smart UC 무료가입 신청안내";
			this.Title = "Smart UC 무료가입 신청안내";
			this.Controls.SetChildIndex( this.pictureBox1, 0 );
			this.Controls.SetChildIndex( this.panel_비즈니스버튼영역, 0 );
			this.panel_비즈니스버튼영역.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private System.Windows.Forms.PictureBox pictureBox1;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnClose;
		private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox chkDonotNeverDisplay;
	}
}
