/*
 * Draws a button from up to four images. A single currentImage field switches between the normal,
 * hover, click and disable images as mouse events and the Enabled setter run, and the control
 * repaints after each switch. ImageNormal is the fallback whenever another state's image is null,
 * and setting it also resizes the control to that image. OnPaint draws the chosen image at its own
 * size from the top-left corner. With no image, only a red outline is drawn, and only in the
 * designer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Melralia.Application.ExpansionPack.Forms {
	public class FourStateImageButton : ButtonBase {
		private Image normalImage = null;
		private Image hoverImage = null;
		private Image clickImage = null;
		private Image disableImage = null;
		private Image currentImage = null;

		public FourStateImageButton(): base() {
			// The button never takes keyboard focus.
			this.SetStyle(ControlStyles.Selectable, false);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			this.BackColor = Color.Transparent;
		}

		public Image ImageNormal {
			get { return normalImage; }
			set { 
                // A null image leaves the current size unchanged.
                if(value!=null) this.Size = new System.Drawing.Size(value.Width, value.Height);
                currentImage = normalImage = value;

                this.Refresh(); 
            }
		}

		public Image ImageHover {
			get { return hoverImage; }
			set { hoverImage = value; }
		}

		public Image ImageClick {
			get { return clickImage; }
			set { clickImage = value; }
		}

		public Image ImageDisable {
			get { return disableImage; }
			set { disableImage = value; }
		}

		/// <summary>
		/// This hides base Enabled with new, so the image switch only runs when it is set through a
		/// FourStateImageButton reference. Setting it through a Control reference changes only the
		/// base state.
		/// </summary>
		public new bool Enabled {
			get { return base.Enabled; }
			set {
				base.Enabled = value;
				if(!value && disableImage != null)
					currentImage = disableImage;
				else
					currentImage = normalImage;
				this.Refresh();
			}
		}

		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			// While disabled it returns before base.OnMouseDown, so MouseDown handlers are not
			// raised.
			if(!base.Enabled) return;
			if(e.Button == MouseButtons.Left) {
				if(clickImage != null)
					currentImage = clickImage;
				else
					currentImage = normalImage;
				this.Refresh();
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseLeave(EventArgs e) {
			if(!base.Enabled) return;

			if(normalImage != null)
				currentImage = normalImage;
			else
				currentImage = null;
			this.Refresh();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			if(!base.Enabled) return;
			if(e.Button == MouseButtons.Left) {
				// If do anything here, may produce flicking problem when click and move mouse.
			}
			else {
				if(hoverImage != null)
					currentImage = hoverImage;
				else
					currentImage = normalImage;
				this.Refresh();
			}
			base.OnMouseMove(e);
		}

		protected override void OnPaint(PaintEventArgs e) {
			Rectangle clirc = this.ClientRectangle;
			clirc.Inflate(-1, -1);
			if(currentImage == null) {
				if(this.DesignMode) {
					Pen p = new Pen(Color.Red);
					e.Graphics.DrawRectangle(p, clirc);
					p.Dispose();
				}
			}
			else {
				// The disabled image wins here even if a mouse handler changed currentImage.
				if(!base.Enabled && disableImage != null)
					e.Graphics.DrawImage(disableImage, new Rectangle(0, 0, disableImage.Width, disableImage.Height));
				else
					e.Graphics.DrawImage(currentImage, new Rectangle(0, 0, currentImage.Width, currentImage.Height));
			}
			base.OnPaint(e);
		}
	}
}
