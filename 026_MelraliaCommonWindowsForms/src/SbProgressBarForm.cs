/*
 * Shows a borderless, topmost progress window with a title, a "[completed/total]" counter, a
 * message line and an embedded percentage bar. The constructor stores the parent, title, message
 * and total, then SettingLayout sizes the width to the message and centres the window over the
 * parent or over an open form named "BusinessForm". Assigning CompletedCount clamps it, pushes a
 * percentage to the progress control and repaints, while OnPaint redraws the frame, tiled header
 * strip and all text each time. The window can be dragged with the mouse and closed with F12,
 * shows the wait cursor while open, and the timer fades it in.
 */
using System;
using System.Windows.Forms;
using Melralia.Common.Windows.Forms.ProgressBar;
using System.Drawing;

namespace Melralia.Common.Windows.Forms
{
	internal sealed partial class SbProgressBarForm : Form
	{
		private string _message = string.Empty;
		private Point _캡션마우스포인트 = Point.Empty;
		private string _title = string.Empty;

		private Form _parent;
		private int _x;
		private int _y;
		private int _completedCount;

		private int _totalCount;
		private Rectangle remarkRect = Rectangle.Empty;
		private string _remark = string.Empty;

		/// <summary>
		/// InitializeComponent runs first so the designer's controls and size exist, and the
		/// message is stored before SettingLayout because the width is measured from it.
		/// </summary>
		internal SbProgressBarForm(Form parent, string title, string message, int totalCount)
		{
			this.InitializeComponent();
			
			this._parent = parent;
			this._message = message;
			this._title = title;
			this._message = message;
			this._totalCount = totalCount;
			this.SettingLayout();
			
		}

		/// <summary>
		/// Refresh repaints at once, so the new text appears without waiting for a later paint.
		/// </summary>
		public string Message
		{
			get
			{
		return this._message;
			}
			set
			{
				this._message = value;
				this.Refresh();
			}
		}

		/// <summary>
		/// Changing the total neither recomputes the bar nor repaints; it takes effect on the next
		/// CompletedCount assignment or paint.
		/// </summary>
		public int TotalCount
		{
			get
			{
				return _totalCount;
			}
			set
			{
				this._totalCount = value;
			}
		}

		public string Title
		{
			get
			{
				return this._title;
			}
			set
			{
				this._title = value;
				this.Refresh();
			}
		}

		/// <summary>
		/// The value is clamped to 0..TotalCount before the percentage is truncated to int; for
		/// example 3 of 8 gives 37.5 and the bar gets 37, and 12 of 8 is clamped to 8, giving 100.
		/// </summary>
		public int CompletedCount
		{
			get
			{
				return this._completedCount;
			}
			set
			{
				this._completedCount = value;
				if (this._completedCount > this._totalCount)
				{
					this._completedCount = this._totalCount;
				}
				if (this._completedCount < 0)
				{
					this._completedCount = 0;
				}
				double _per = ( (double)_completedCount / (double)_totalCount) * 100.0;
				this.sbProgressControl.Percentage = (int)_per;
				this.Refresh();
			}
		}

		/// <summary>
		/// The width is 111 + measured message width + 57, so a 200-pixel message gives 368.
		/// </summary>
		private void SettingLayout()
		{
			Graphics _g = this.CreateGraphics();
			try
			{
				SizeF _size = _g.MeasureString(this._message, System.Drawing.SystemFonts.DefaultFont);

				int _width = 111 + (int)_size.Width + 57;

				this.Width = _width;

				int pW = 0;
				int pH = 0;
				int pX = 0;
				int pY = 0;

				string _name = this._parent.Name;

				bool find = false;
				// When the parent's name matches, an open form named "BusinessForm" is preferred;
				// the loop does not break, so the last match wins.
				if (_name.IndexOf("BusinessForm") > -1 || _name.IndexOf("BusinessView") > -1 || _name.IndexOf("BusinessView") > -1)
				{
					foreach (Form form in System.Windows.Forms.Application.OpenForms)
					{
						if (form.Name == "BusinessForm")
						{
							pW = form.Width;
							pH = form.Height;
							pX = form.Location.X;
							pY = form.Location.Y;
							find = true;
						}
					}

					if (!find)
					{
						pW = this._parent.Width;
						pH = this._parent.Height;
						pX = this._parent.Location.X;
						pY = this._parent.Location.Y;
					}
				}
				else
				{
					pW = this._parent.Width;
					pH = this._parent.Height;
					pX = this._parent.Location.X;
					pY = this._parent.Location.Y;
				}

				// A parent with X or Y equal to 0 is treated as unplaced; without a "BusinessForm"
				// the window is centred on screen and Location is left unset.
				if (pX == 0 || pY == 0)
				{
					foreach (Form form in System.Windows.Forms.Application.OpenForms)
					{
						if (form.Name == "BusinessForm")
						{
							pW = form.Width;
							pH = form.Height;
							pX = form.Location.X;
							pY = form.Location.Y;
							find = true;
						}
					}
					if (!find)
					{
						this.StartPosition = FormStartPosition.CenterScreen;
						return;
					}
				}



				// For pW 1000, pX 100 and Width 368, _x is 500 - 184 + 100 = 416; for pH 800, pY
				// 50 and Height 114, _y is 400 - 57 + 50 = 393.
				this._x = pW / 2 - this.Width / 2 + pX;
				this._y = pH / 2 - this.Height / 2 + pY;

				this.Location = new Point(this._x, this._y);
			}
			finally
			{
				_g.Dispose();
			}
		}

		/// <summary>
		/// image를 타일링하여 새로운 이미지를 생성
		/// </summary>
		/// <param name="image">대상 이미지</param>
		/// <param name="width">가로</param>
		/// <param name="height">세로</param>
		private Image CreateImage(Image image, int width, int height)
		{
			// Returns null for a zero or negative size, so the caller receives no bitmap.
			if (width <= 0 || height <= 0)
			{
				return null;
			}
			Bitmap bitmap = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(bitmap);
			Image clone= (Image)image.Clone();

			// If the tile is as wide as the target it repeats downward, otherwise it repeats
			// sideways stretched to the full height.
			if (clone.Width == width)
			{
				for (int y = 0; y < height; y++)
				{
					g.DrawImage(clone, 0, y, image.Width, image.Height);
					y += clone.Height;
					// Adding the tile size minus one, plus the loop's increment, advances exactly
					// one tile per pass.
					y -= 1;
				}
			}
			else
			{
				for (int x = 0; x < width; x++)
				{
					g.DrawImage(clone, x, 0, image.Width, height);
					x += clone.Width;
					x -= 1;
				}
			}
			clone.Dispose();
			g.Dispose();
			return bitmap;
		}

		/// <summary>
		/// Draws a 2-pixel border and a header strip made of a left cap, a tiled middle as wide as
		/// the client minus both caps, and a right cap.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			
			Pen pen = new Pen(System.Drawing.Color.FromArgb(175, 168, 158) , 2.0f );
			e.Graphics.DrawRectangle(pen, new Rectangle(1, 1, this.Width-2, this.Height-2));			
			
			pen.Dispose();
			
			Image leftImage = Melralia.Common.Windows.Forms.Properties.Resources.progress_leftbg;
			Image rightImage = Melralia.Common.Windows.Forms.Properties.Resources.loading_rightbg;
			Image patternImage = this.CreateImage(Melralia.Common.Windows.Forms.Properties.Resources.loading_patternbg, this.ClientRectangle.Width - (leftImage.Width + rightImage.Width), leftImage.Height);

			e.Graphics.DrawImage(leftImage,1,1, leftImage.Width, leftImage.Height);
			e.Graphics.DrawImage(patternImage, leftImage.Width, 1, patternImage.Width, patternImage.Height);
			e.Graphics.DrawImage(rightImage, this.ClientRectangle.Width -rightImage.Width-1, 1, rightImage.Width, rightImage.Height);
			

			// The title is centred in the top 30 pixels, with a grey and a white line at y 25 and
			// 26 below it.
			if (!string.IsNullOrEmpty(Title))
			{
				Brush brush = new SolidBrush(Color.FromArgb(255, 170, 0));
				Font font = new Font("굴림", 9.0f, FontStyle.Bold);
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				Rectangle r = new Rectangle(0, 0, this.Width , 30);
				e.Graphics.DrawString(this.Title, font, brush, r, format);

				Pen pen1 = new Pen(Color.FromArgb(175, 168, 158));
				Pen pen2 = new Pen(Color.FromArgb(255, 255, 255));

				e.Graphics.DrawLine(pen1, new Point(1, 25), new Point(this.ClientRectangle.Width - 2, 25));
				e.Graphics.DrawLine(pen2, new Point(1, 26), new Point(this.ClientRectangle.Width - 2, 26));
			
				pen1.Dispose();
				pen2.Dispose();
				format.Dispose();
				brush.Dispose();
				font.Dispose();
			}

			// The counter is centred in the band from y 28 and the message in the band from y 48.
			string st = string.Format("[{0}/{1}]", this.CompletedCount, this.TotalCount);
			Brush brush2 = new SolidBrush(Color.FromArgb(0,0,0));
			StringFormat format2 = new StringFormat();
			format2.Alignment = StringAlignment.Center;
			format2.LineAlignment = StringAlignment.Center;
			Rectangle r2 = new Rectangle(0, 0 + 28, this.Width, 30);
			e.Graphics.DrawString(st, this.Font, brush2, r2, format2);
		

			format2.Dispose();

			StringFormat format3 = new StringFormat();
			format3.Alignment = StringAlignment.Center;
			format3.LineAlignment = StringAlignment.Center;
			Rectangle r3 = new Rectangle(0, 0 + 48, this.Width, 30);
			e.Graphics.DrawString(this.Message, this.Font, brush2, r3, format3);
		

			format3.Dispose();
			brush2.Dispose();

			leftImage.Dispose();
			patternImage.Dispose();
			rightImage.Dispose();
			
		}

		/// <summary>
		/// Setting Remark only invalidates remarkRect, and only when that rectangle is non-empty.
		/// </summary>
		public string Remark
		{
			get
			{
		return this._remark;
			}
			set
			{
				this._remark = value;
				if (remarkRect != Rectangle.Empty)
				{
					this.Invalidate(remarkRect);
				}

			}

		}

		private void ProgressBarForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Shows the wait cursor for as long as the window is open; FormClosed restores the default
		/// cursor.
		/// </summary>
		private void ProgressBarForm_Shown(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
		}

		private void ProgressBarForm_MouseUp(object sender, MouseEventArgs e)
		{
			this._캡션마우스포인트 = Point.Empty;
		}

		private void ProgressBarForm_MouseDown(object sender, MouseEventArgs e)
		{
			// Records the press point in client coordinates; Point.Empty means no drag is in
			// progress.
			this._캡션마우스포인트 = new Point(e.X, e.Y);
		}

		private void ProgressBarForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (this._캡션마우스포인트 != Point.Empty)
			{
				// Moving by the offset from the recorded point keeps the grabbed spot under the
				// cursor.
				Point _차이 = new Point(this.Left + e.X - this._캡션마우스포인트.X, this.Top + e.Y - this._캡션마우스포인트.Y);
				this.Location = _차이;
				this.Refresh();
			}
		}

		private void ProgressBarForm_KeyDown(object sender, KeyEventArgs e)
		{
			// F12 marks the key handled and closes the window.
			if (e.KeyCode == Keys.F12)
			{
				e.Handled = true;
		this.Close();
			}
		}


		/// <summary>
		/// Each tick raises Opacity by 0.1 until it passes 0.9, roughly ten ticks, after which the
		/// timer is disabled.
		/// </summary>
		private double _opacity=0;
		private void timer_Tick(object sender, EventArgs e)
		{
			if (_opacity <= 0.9)
			{
				_opacity += 0.1;
				this.Opacity = _opacity;
			}
			else
			{
				this.timer.Enabled = false;
			}
		}
	}
}
