/*
 * A double-buffered board that shows one BoardImage scaled by its Ratio and offset by
 * ShiftX/ShiftY. The user can pan it with the left mouse button on any axis where the scaled image
 * is larger than the client area. LoadImage replaces the image and runs the resize logic, which
 * passes the client rectangle to the image and calls FitToScreen. The mouse handlers share
 * isMoving and oldX/oldY to turn drag movement into shift changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace CONTROL.ImageZoom.ImageControls 
{
	/// <summary>
	/// ImageBoard의 요약 설명입니다.
	/// </summary>
	public class ImageBoard : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Null when no image is loaded. Paint, resize, zoom and mouse down/move check for null
		/// before using it.
		/// </summary>
		public BoardImage boardImage;
		/// <summary>
		/// Set by a left-button press and cleared on mouse up or on a press of any other button.
		/// MouseMove pans only while it is set.
		/// </summary>
		private bool isMoving;
		private bool isDraging = false;
		/// <summary>
		/// The last mouse position, used as the origin for the next drag delta.
		/// </summary>
		private int oldX;
		private int oldY;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region
		public ImageBoard()
		{
			// 이 호출은 Windows.Forms 디자이너에서 필요합니다.
			InitializeComponent();
		}
		
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // ImageBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.Name = "ImageBoard";
            this.Size = new System.Drawing.Size(344, 431);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImageBoard_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageBoard_MouseDown);
            this.Resize += new System.EventHandler(this.ImageBoard_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageBoard_MouseUp);
            this.ResumeLayout(false);

		}
		#endregion

		public void LoadImage(string imageFilePath) 
		{
			try 
			{
				if(boardImage != null) 
				{
					// The old image is disposed and cleared first. If the new constructor throws,
					// the board is left empty instead of holding a disposed image.
					boardImage.Dispose();
					boardImage = null;
				}
				boardImage = new BoardImage(imageFilePath);
				// The resize handler ignores its arguments, so calling it directly with nulls fits
				// the new image to the current client area.
				this.ImageBoard_Resize(null, null);
			}
			catch(Exception ex) 
			{
				throw ex;
			}	
		}
		public void Zoom(double ratio)
		{
			if(this.boardImage != null)
			{
				// The ratio goes to ZoomByFitToScreenRatio. With no image loaded, the call does
				// nothing.
				this.boardImage.ZoomByFitToScreenRatio(ratio);
				this.Invalidate();
			}
		}

		public void ClearImage()
		{
			if(this.boardImage != null)
			{
				this.boardImage.Dispose();
				this.boardImage = null;
				this.Invalidate();
			}
		}
		private void ImageBoard_Resize(object sender, System.EventArgs e)
		{
			if(this.boardImage == null) 
			{
				return;		
			}
			// Every resize passes the new client rectangle to the image and calls FitToScreen
			// before repainting.
			this.boardImage.ResizeClient(this.ClientRectangle);

			this.boardImage.FitToScreen();
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) 
		{
			if(this.boardImage == null)
			{
				base.OnPaint (e);
				return;
			}

			Graphics g = e.Graphics;
			Rectangle r = this.ClientRectangle;

			// The drawn size is the source size times Ratio, truncated. For example, 800×600 at
			// Ratio 0.5 draws 400×300 at (ShiftX, ShiftY).
			int width = (int)(this.boardImage.Width * this.boardImage.Ratio);
			int height = (int)(this.boardImage.Height * this.boardImage.Ratio);
			int shiftX = this.boardImage.ShiftX;
			int shiftY = this.boardImage.ShiftY;

			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			g.DrawImage(this.boardImage.CurrentImage, this.boardImage.ShiftX, this.boardImage.ShiftY, width, height);
		}

		private void ImageBoard_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.boardImage == null) 
			{
				return;		
			}
			// Pressing any other button cancels a pan in progress.
			if(e.Button == MouseButtons.Left) 
			{
				this.isMoving = true;
				Cursor = Cursors.Hand;
				this.oldX = e.X;
				this.oldY = e.Y;
			}
			else 
			{
				isMoving = false;
				isDraging = false;
			}
		}

		private void ImageBoard_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.isDraging == true)
			{
				int shiftX = this.boardImage.ShiftX;
				int shiftY = this.boardImage.ShiftY;
			}
			Cursor = Cursors.Default;
			isMoving = false;
			isDraging = false;
		}
		
		private void ImageBoard_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.boardImage == null) 
			{
				return;		
			}
			int width = (int)(this.boardImage.Width * this.boardImage.Ratio);
			int height = (int)(this.boardImage.Height * this.boardImage.Ratio);

			if(this.isMoving)
			{
				// On each axis, panning happens only when the scaled image is larger than the
				// client. Shift is clamped between (client size − image size) and 0. For example,
				// client 400 and width 1000 gives ShiftX in [−600, 0], and ShiftX −10 dragged
				// right by 20 yields min(10, 0) = 0.
				if(this.ClientRectangle.Width < width)
				{
					if(e.X - oldX > 0)
					{
						this.boardImage.ShiftX = Math.Min(this.boardImage.ShiftX + (e.X - oldX), 0);
						// The stored position moves to the clamped pointer, so the next delta is
						// measured from here.
						this.oldX = Math.Min(e.X, width);
					}
					else 
					{
						this.boardImage.ShiftX = Math.Max(this.boardImage.ShiftX + (e.X - oldX), this.ClientRectangle.Width - width);
						this.oldX = Math.Max(e.X, this.ClientRectangle.Width - width);;
					}
				}
				if(this.ClientRectangle.Height < height)
				{
					if(e.Y - oldY > 0)
					{
						this.boardImage.ShiftY = Math.Min(this.boardImage.ShiftY + (e.Y - oldY), 0);
						this.oldY = Math.Min(e.Y, height);
					}
					else 
					{
						this.boardImage.ShiftY = Math.Max(this.boardImage.ShiftY + (e.Y - oldY), this.ClientRectangle.Height - height);
						this.oldY = Math.Max(e.Y, this.ClientRectangle.Height - height);
					}
				}

				// The board repaints on every move while panning, even if neither axis could
				// shift.
				this.Invalidate();
			}
		}
	}
}
