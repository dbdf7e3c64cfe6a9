/*
 * Shows a borderless, top-most loading window with an image on the left, a tiled pattern and the
 * message in the middle, and an image on the right. SettingLayout sizes the window to the measured
 * message and centers it over the parent or an open form named "MainForm". OnPaint widens and
 * recenters it when a later message set through Message is wider. The window can be dragged,
 * closed with F12, and shows a wait cursor while visible.
 */
namespace Melralia.Common.Windows.Forms
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	internal sealed class SpSplashBarForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Form	_parent;
		private string _message;
		/// <summary>
		/// _x and _y hold the centered position, and _stringWidht the widest message measured so
		/// far, which OnPaint compares against.
		/// </summary>
		private int _x, _y, _stringWidht;
		private double _opacity;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox picLoading;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.PictureBox picBackImage;
	    private Point 캡션마우스포인트 = Point.Empty;
        private Color _borderColor = Color.DarkGray;
        private Color _foreColor = Color.DarkGray;

		internal SpSplashBarForm(System.Windows.Forms.Form parent, string message)
		{
			InitializeComponent();

			_parent = parent;
			_message = message;
			SettingLayout();
		}
		#region Override Method

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			//Message 길이 계산하여 폼 크기 변경
			SizeF size = e.Graphics.MeasureString(_message, SystemFonts.DefaultFont);
			int stringWidht = (int)size.Width;
			// A wider message grows the form to 168 plus the text width and moves it left by half
			// the growth to stay centered: going from 200 to 260 pixels moves it 30 left and makes
			// it 428 wide.
			if (stringWidht > _stringWidht)
			{
				this.Location = new Point(_x + (_stringWidht-stringWidht)/2, _y);
				_x = this.Location.X;
				this.Width = 168+stringWidht;
				_stringWidht = stringWidht;
			}
			
			//정적으로 굴러가는 바깥선 그림.
			using (Pen pen = new Pen(Color.FromArgb(175, 168, 158), 2))
			{
				e.Graphics.DrawRectangle(pen, new Rectangle(1, 1, this.Width-2, this.Height-2));
			}
			
			//정적으로 굴러가는 사인그림
			int center = this.Width - 111 - 57; //57: bgimage사이즈
			using (Image pattern = Melralia.Common.Windows.Forms.Properties.Resources.loading_patternbg)
			{
				for(int i=0; i<center; i+=10)
				{
					e.Graphics.DrawImage(pattern, 111+i, 2, 10, 112);
				}
			}

			//글씨 그림
			float x = 111; //길이에 따라 x변경함(메시지가 짧아졌을때만.)
			float y = this.Height/2 - this.Font.Height/2;
			// A shorter message is centered inside the width kept for the widest one, so a message
			// 60 pixels narrower starts at x 141.
			if(stringWidht < _stringWidht)
			{
				x = 111 + (_stringWidht-stringWidht)/2;
			}

			using (Brush br = new SolidBrush(Color.Black))
			{
			    e.Graphics.DrawString(_message, SystemFonts.DefaultFont, br, x, y);
			}
		}

		#endregion

		#region private Method

		//폼 정보 만들기, 중앙정렬 로케이션 계산해서 넣어줌
		private void SettingLayout()
		{
			Graphics g = this.CreateGraphics();
			SizeF size = g.MeasureString(_message, SystemFonts.DefaultFont);
			g.Dispose();
			//폼 사이즈 계산
			_stringWidht = (int)size.Width;
			int formWidth = 111 + (int)size.Width + 57; //57: bgimage사이즈

			this.Width = formWidth;
			//로케이션 계산
			int parentWidth = 0;
			int parentHeight = 0;
			int parentLeft = 0;
			int parentTop = 0;

			string parentName = _parent.Name;

			bool isMDIMain = false;//MDI메인폼으로 스플래시바가 생성되도록
			// For a parent whose name contains any of these codes, or is "DzForm", the window
			// centers over an open form named "MainForm", the last one found, and otherwise over
			// the parent.
			if(parentName.IndexOf("FX") > -1 || parentName.IndexOf("FD") > -1 || parentName.IndexOf("FR") > -1 || parentName.IndexOf("FA") > -1 || parentName.IndexOf("FH") > -1 || parentName.IndexOf("FP") > -1 || parentName.IndexOf("FC") > -1 || parentName.IndexOf("FW") > -1 || parentName == "DzForm")
			{
				foreach (Form frm in Application.OpenForms)
				{
					if (frm.Name == "MainForm")
					{
						parentWidth = frm.Width;
						parentHeight = frm.Height;
						parentLeft = frm.Location.X;
						parentTop = frm.Location.Y;
						isMDIMain = true;
					}
				}

				if (!isMDIMain)
				{
					parentWidth = _parent.Width;
					parentHeight = _parent.Height;
					parentLeft = _parent.Location.X;
					parentTop = _parent.Location.Y;
				}
			}
			else
			{
				parentWidth = _parent.Width;
				parentHeight = _parent.Height;
				parentLeft = _parent.Location.X;
				parentTop = _parent.Location.Y;
			}

			// When the chosen position has x or y of zero, "MainForm" is searched again; without
			// one the window is centered on screen instead.
			if(parentLeft == 0 || parentTop == 0)
			{
 				foreach (Form frm in Application.OpenForms)
				{
					if (frm.Name == "MainForm")
					{
						parentWidth	 = frm.Width;
						parentHeight = frm.Height;
						parentLeft	 = frm.Location.X;
						parentTop	 = frm.Location.Y;
						isMDIMain = true;
					}
				}

				if (!isMDIMain)
				{
					this.StartPosition = FormStartPosition.CenterScreen;
					return;
				}
			}

			_x = parentWidth/2 - this.Width/2 + parentLeft;
			_y = parentHeight/2 - this.Height/2 + parentTop;
			this.Location = new Point(_x, _y);
		}

		/// <summary>
		/// Each tick raises Opacity by 0.1 until it exceeds 0.9, then stops the timer.
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e)
		{
			if(_opacity <= 0.9)
			{
				_opacity += 0.1;
				this.Opacity = _opacity;
			}
			else
				timer.Enabled = false;	
		}

		private void SplashBarForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void SplashBarForm_Shown(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
		}
		#endregion
		#region public Property

		/// <summary>
		/// Setting the message repaints at once, and that repaint resizes the window when the text
		/// is wider.
		/// </summary>
		public string Message
		{
			set
			{
				_message = value;
				this.Refresh();
			}
		}

		#endregion

		#region 타이틀바Drag

		private void SplashBarForm_MouseUp(object sender, MouseEventArgs e)
		{
			this.캡션마우스포인트 = Point.Empty;
		}

		/// <summary>
		/// Any mouse button stores the press point; moves then add the pointer's travel to the
		/// location until release.
		/// </summary>
		private void SplashBarForm_MouseDown(object sender, MouseEventArgs e)
		{
			this.캡션마우스포인트 = new Point(e.X, e.Y);
		}

		private void SplashBarForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (캡션마우스포인트 != Point.Empty)
			{
				Point p = new Point(this.Left + e.X - 캡션마우스포인트.X, this.Top + e.Y - 캡션마우스포인트.Y);
				this.Location = p;
				this.Refresh();
			}
		}
		#endregion

		private void SplashBarForm_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.F12)
			{
				e.Handled = true;
				this.Close();
			}
			 
		}

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.picLoading = new System.Windows.Forms.PictureBox();
			this.picBackImage = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBackImage)).BeginInit();
			this.SuspendLayout();
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// picLoading
			// 
			this.picLoading.Image = Melralia.Common.Windows.Forms.Properties.Resources.loading;
			this.picLoading.Location = new System.Drawing.Point(2, 2);
			this.picLoading.Name = "picLoading";
			this.picLoading.Size = new System.Drawing.Size(111, 112);
			this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLoading.TabIndex = 0;
			this.picLoading.TabStop = false;
			// 
			// picBackImage
			// 
			this.picBackImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.picBackImage.Image = Melralia.Common.Windows.Forms.Properties.Resources.loading_rightbg;
			this.picBackImage.Location = new System.Drawing.Point(556, 2);
			this.picBackImage.Name = "picBackImage";
			this.picBackImage.Size = new System.Drawing.Size(57, 112);
			this.picBackImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picBackImage.TabIndex = 1;
			this.picBackImage.TabStop = false;
			// 
			// SplashBarForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(615, 116);
			this.Controls.Add(this.picBackImage);
			this.Controls.Add(this.picLoading);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashBarForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "SplashBarForm";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SplashBarForm_FormClosed);
			this.Shown += new System.EventHandler(this.SplashBarForm_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SplashBarForm_KeyDown);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SplashBarForm_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SplashBarForm_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SplashBarForm_MouseUp);
			((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBackImage)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
