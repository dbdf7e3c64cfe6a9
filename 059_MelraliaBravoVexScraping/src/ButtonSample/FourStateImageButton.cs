/*
 * An image button that switches between normal, hover, pressed and disabled bitmaps as the mouse
 * and the enabled state change. The bitmap to draw is kept in currentImage, and OnPaint draws it.
 * Each mouse handler picks the bitmap for its state, falls back to the normal image when that
 * state's image is null, and then calls Refresh so the change paints at once. ImageNormal should
 * be set first, because it sizes the control and seeds currentImage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ButtonSample
{
	public class FourStateImageButton : ButtonSample.ButtonBase
	{
		private Image normalImage = null;
		private Image hoverImage = null;
		private Image clickImage = null;
		private Image disableImage = null;
		/// <summary>
		/// The bitmap OnPaint draws. When it is null nothing is painted, apart from the red outline
		/// shown in the designer.
		/// </summary>
		private Image currentImage = null;
		public FourStateImageButton()
		{
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = System.Drawing.Color.Transparent;	
        }
		public Image ImageNormal
		{
			get { return this.normalImage; }
			// The control takes the image's size, so an 80x24 image makes an 80x24 button. A null
			// value keeps the old size but clears currentImage.
			set
			{
                if (value != null)
                {
                    this.Size = new Size(value.Width, value.Height);
                }
				this.currentImage = this.normalImage = value;
				this.Refresh();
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
		/// Declared with new, so the image swap runs only when Enabled is set through a
		/// FourStateImageButton reference; setting it through a Control reference changes only the
		/// base state.
		/// </summary>
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
				if (!value && disableImage != null)
				{
					this.currentImage = disableImage;
				}
				else
				{
					this.currentImage = normalImage;
				}
				this.Refresh();
			}
		}
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// The early return while disabled also skips base.OnMouseDown, so no MouseDown event
			// is raised.
			if (!Enabled) return;
			if (e.Button == MouseButtons.Left)
			{
				if (this.clickImage != null)
					this.currentImage = this.clickImage;
				else
					this.currentImage = this.normalImage;
				this.Refresh();
			}
			base.OnMouseDown(e);
		}
        protected override void OnMouseLeave(EventArgs e)
        {
            // While disabled this returns before base.OnMouseLeave, so ButtonBase does not hide
            // its tooltip from here.
            if (!Enabled) return;

            if (this.normalImage != null)
                this.currentImage = this.normalImage;
            else
                this.currentImage = null;
            this.Refresh();

            base.OnMouseLeave (e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!Enabled) return;

            // Hover shows whenever the left button is not held, so dragging with the left button
            // down keeps the pressed image.
            if (e.Button != MouseButtons.Left)
            {
                if (this.hoverImage != null)
                    this.currentImage = this.hoverImage;
                else
                    this.currentImage = this.normalImage;
                this.Refresh();
            }

            base.OnMouseMove(e);
        }

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rc = this.ClientRectangle;
			// Shrinks by one pixel on each side so the one-pixel outline stays inside the client
			// area.
			rc.Inflate(-1, -1);
			if (this.currentImage == null)
			{
                if (DesignMode)
                {
                    Pen p = new Pen(Color.Red);
                    e.Graphics.DrawRectangle(p, rc);
                    p.Dispose();
                }
			}
			else
			{
				// The disabled image is chosen again at paint time whatever currentImage holds.
				// Images are drawn from the origin at their own pixel size, without scaling.
				if(!Enabled && disableImage != null)
				{
					e.Graphics.DrawImage(this.disableImage, new Rectangle(0,0, disableImage.Width, disableImage.Height));
				}
				else
				{
					e.Graphics.DrawImage(this.currentImage, new Rectangle(0, 0, this.currentImage.Width, this.currentImage.Height));
				}
			}
			base.OnPaint(e);
		}
	}
}
