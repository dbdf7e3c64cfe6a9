/*
 * A non-focusable, owner-drawn button that paints one of four images: normal, hover, pressed or
 * disabled. Mouse overrides and the Enabled setter choose currentImage and repaint, and OnPaint
 * draws it at its own size from the top-left corner. Setting ImageNormal resizes the control to
 * that image and resets the shown image to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using CONTROL.ImageZoom.Properties;

namespace CONTROL.ImageZoom
{
	/// <summary>
	/// imageButton1에 대한 요약 설명입니다.
	/// </summary>
	public class ImageButton : System.Windows.Forms.Control
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Image normalImage = null;
		private Image hoverImage = null;
		private Image clickImage = null;
		private Image disableImage = null;

		/// <summary>
		/// The image OnPaint draws. It is null until ImageNormal is set, and nothing is drawn while
		/// it is null.
		/// </summary>
		private Image currentImage;
		
		public ImageButton()
		{
			// The control never takes focus. User painting with double buffering lets OnPaint draw
			// each image in a single pass.
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		}

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region 컴포넌트 디자이너에서 생성한 코드 

        //20091013 - IContainer타입을 못찾아서 임시적으로 재정의 했음
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
		
		#endregion

		public Image ImageNormal
		{
			get { return this.normalImage; }
			set
			{
				// A null image keeps the current size but still clears the displayed image.
				if (value != null
					)
				{				
					Size = new System.Drawing.Size(value.Width, value.Height);
				}
				// This also discards any hover or pressed image that was showing.
				this.currentImage = this.normalImage = value;
				Refresh();
			}
		}

		public Image ImageHover
		{
			get { return this.hoverImage; }
			set { this.hoverImage = value; }
		}

		public Image ImageClick
		{
			get { return this.clickImage; }
			set { this.clickImage = value; }
		}

		public Image ImageDisable
		{
			get { return this.disableImage; }
			set { this.disableImage = value; }
		}

		/// <summary>
		/// Hides Control.Enabled, so the image swap runs only when the property is set through an
		/// ImageButton reference. OnPaint still prefers the disabled image whenever the button is
		/// disabled.
		/// </summary>
		public new bool Enabled
		{
			get { return base.Enabled; }
			set
			{
				base.Enabled = value;
				// With no disabled image, a disabled button shows the normal image.
				if(value == false && this.disableImage != null){
					this.currentImage = this.disableImage;     
				}
				else {
					this.currentImage = this.normalImage;
				}
				Refresh();
			}
		}
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// While disabled, the method returns before the base handler, so the base processing
			// is skipped as well.
			if (!this.Enabled)
				return;

			if(e.Button == System.Windows.Forms.MouseButtons.Left) 
			{
				if(this.clickImage != null)
				{
					this.currentImage = clickImage;
				}
				else
				{
					this.currentImage = this.normalImage;
				}
				Refresh();
			}

			base.OnMouseDown (e);
		}
		
		protected override void OnMouseLeave(EventArgs e)
		{
			if (!this.Enabled)
				return;

			// With no normal image, leaving keeps whatever image is showing.
			if(this.normalImage !=null)
			{
				this.currentImage = this.normalImage;
				Refresh();
			}
			
			base.OnMouseLeave (e);
		}
		
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (!this.Enabled)
				return;

			// The hover image is used only when the left button isn't held, so a drag keeps the
			// pressed image.
			if(e.Button != System.Windows.Forms.MouseButtons.Left) 
			{
				if(this.hoverImage != null)
				{
					this.currentImage = this.hoverImage;
				}
				else
				{
					this.currentImage = this.normalImage;
				}
				Refresh();
			}

			base.OnMouseMove (e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle r = this.ClientRectangle;
			r.Inflate(-1,-1);
			if (currentImage != null)
			{
				// The image is drawn unscaled. A disabled image wins while disabled, but only if
				// currentImage isn't null.
				if(!this.Enabled && this.disableImage != null)
				{
					e.Graphics.DrawImage(disableImage, new System.Drawing.Rectangle(0,0, disableImage.Width, disableImage.Height));
				}
				else
				{
					e.Graphics.DrawImage(currentImage, new System.Drawing.Rectangle(0,0, currentImage.Width, currentImage.Height));
				}
			}
			base.OnPaint (e);				
		}
	}
}
