/*
 * A text button built from three slices for each state: a left cap, a middle strip tiled to fill
 * the remaining width, and a right cap, with Text centered on top. Mouse handlers and Enabled copy
 * one state's whole set of three slices into the current fields and call Refresh. A state is used
 * only when all three of its slices are non-null; otherwise the normal set is used. OnPaint reads
 * the current fields and builds the middle strip with Utility.Drawing.CreateStretchImage. When any
 * current slice is null it draws a plain black outline instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ButtonSample
{
	public class FourStateTextButton : ButtonSample.ButtonBase
	{
		//Nomal 상태의 이미지들
		private Image normalLeftImage = null;
		private Image normalRightImage = null;
		private Image normalCenterImage = null;
		//Hover 상태의 이미지들
		private Image hoverLeftImage = null;
		private Image hoverRightImage = null;
		private Image hoverCenterImage = null;
		//Click 상태의 이미지들
		private Image clickLeftImage = null;
		private Image clickRightImage = null;
		private Image clickCenterImage = null;
		//Disable 상태의 이미지들
		private Image disableLeftImage = null;
		private Image disableRightImage = null;
		private Image disableCenterImage = null;
		/// <summary>
		/// The slices OnPaint draws. State changes replace all three together, while each Normal
		/// setter replaces only its own slice.
		/// </summary>
		private Image currentLeftImage = null;
		private Image currentRightImage = null;
		private Image currentCenterImage = null;
        /// <summary>
        /// This field belongs to this class alone. The DialogResult property below hides the one in
        /// ButtonBase, so a value set through a ButtonBase reference lands in the other field.
        /// </summary>
        private DialogResult dalogResult;

        #region Normal State Image
        public Image NormalLeftImage
        {
            get { return this.normalLeftImage; }
            // The control height follows the left cap and the width is kept, so a 120x30 control
            // given a 24-pixel-tall cap becomes 120x24. The right and center setters never resize.
            set
            {
                normalLeftImage = value;
                if (value != null)
                {
                    this.Size = new Size(this.Width, value.Height);
                }
                this.currentLeftImage = this.normalLeftImage = value;
                this.Refresh();
            }
        }
        public Image NormalRightImage
        {
            get { return this.normalRightImage; }
            set
            {
                normalRightImage = value;
                this.currentRightImage = this.normalRightImage = value;
                this.Refresh();
            }
        }
        public Image NormalCenterImage
        {
            get { return this.normalCenterImage; }
            set
            {
                normalCenterImage = value;
                this.currentCenterImage = this.normalCenterImage = value;
                this.Refresh();
            }
        }
        #endregion

        #region Hover State Image
        public Image HoverLeftImage
        {
            get { return this.hoverLeftImage; }
            // The hover, click and disable setters only store the image and do not repaint. The
            // images show up at the next mouse event or Enabled change.
            set { this.hoverLeftImage = value; }
        }
        public Image HoverRightImage
        {
            get { return this.hoverRightImage; }
            set { this.hoverRightImage = value; }
        }
        public Image HoverCenterImage
        {
            get { return this.hoverCenterImage; }
            set { this.hoverCenterImage = value; }
        }
        #endregion

        #region Click State Image
        public Image ClickLeftImage
        {
            get { return this.clickLeftImage; }
            set { this.clickLeftImage = value; }
        }
        public Image ClickRightImage
        {
            get { return this.clickRightImage; }
            set { this.clickRightImage = value; }
        }
        public Image ClickCenterImage
        {
            get { return this.clickCenterImage; }
            set { this.clickCenterImage = value; }
        }
        #endregion

        #region Disable State Image
        public Image DisableLeftImage
        {
            get { return this.disableLeftImage; }
            set { this.disableLeftImage = value; }
        }
        public Image DisableRightImage
        {
            get { return this.disableRightImage; }
            set { this.disableRightImage = value; }
        }
        public Image DisableCenterImage
        {
            get { return this.disableCenterImage; }
            set { this.disableCenterImage = value; }
        }
		#endregion
		// DialogResult와 비슷하게 활용하기 위해 만든 멤버 변수
		public DialogResult DialogResult
		{
			get
			{
				return dalogResult;
			}
			set
			{
				dalogResult = value;
			}
		}
		/// <summary>
		/// Declared with new, so the slice swap runs only when Enabled is set through a
		/// FourStateTextButton reference.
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

				// The disabled look needs all three disable slices. Otherwise the normal set is
				// restored, which is also what re-enabling does.
				if (!value && disableLeftImage != null && disableRightImage != null && disableCenterImage != null)
				{
					this.currentLeftImage = disableLeftImage;
					this.currentRightImage = disableRightImage;
					this.currentCenterImage = disableCenterImage;
				}
				else
				{
					this.currentLeftImage = normalLeftImage;
					this.currentRightImage = normalRightImage;
					this.currentCenterImage = normalCenterImage;
				}
				this.Refresh();
			}
        }

        public FourStateTextButton()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = System.Drawing.Color.Transparent;	
        }

		protected override void OnTextChanged(EventArgs e)
		{
			// Repaints before base raises TextChanged, so the new text is already on screen when
			// handlers run.
			this.Refresh();
			base.OnTextChanged (e);
		}
		protected override void OnSizeChanged(EventArgs e)
		{
			// The middle strip's width depends on the control width, so every size change needs a
			// full repaint.
			this.Refresh();
			base.OnSizeChanged (e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rc = this.ClientRectangle;
			rc.Inflate(-1, -1);   //Paint 이벤트 핸들러를 오버라이딩 한다.
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			SolidBrush sb = new SolidBrush(this.ForeColor);
			// If any current slice is null the images are skipped and only a black outline is
			// drawn around rc. The text is still drawn below.
			if (this.currentLeftImage == null || this.currentRightImage == null || this.currentCenterImage == null)
			{
				Pen p = new Pen(Color.Black);
				e.Graphics.DrawRectangle(p, rc);
				p.Dispose();
			}
			else
			{
				// Checks the disabled state again at paint time, using the disable slices directly
				// rather than the current fields.
				if(!Enabled && disableLeftImage != null && disableRightImage != null && disableCenterImage != null)
				{
					e.Graphics.DrawImage(this.disableLeftImage, new Rectangle(0,0, disableLeftImage.Width, disableLeftImage.Height));
					// The middle target width is the client width minus both caps; the same trace
					// as below applies.
					Image img = Utility.Drawing.CreateStretchImage(disableCenterImage , ClientRectangle.Width - (disableLeftImage.Width  + disableRightImage.Width)  ,disableCenterImage.Height );
					if (img != null)
					{
						e.Graphics.DrawImage(img, disableLeftImage.Width, 0,  rc.Width - (disableLeftImage.Width  + disableRightImage.Width ), img.Height );
						img.Dispose();
					}
					e.Graphics.DrawImage(this.disableRightImage, new Rectangle(rc.Width - this.disableRightImage.Width, 0, this.disableRightImage.Width, this.disableRightImage.Height));
				}
				else
				{
					e.Graphics.DrawImage(this.currentLeftImage, new Rectangle(0, 0, this.currentLeftImage.Width, this.currentLeftImage.Height));
					// Example: a 100-pixel-wide control with a 10-pixel left cap, a 12-pixel right
					// cap and a 4-pixel middle image. CreateStretchImage builds a 78-pixel strip;
					// since 4 is not 78, it tiles copies at x = 0, 4, … 76. The strip is then
					// drawn at x = 10 into 98 - 22 = 76 pixels.
					Image img = Utility.Drawing.CreateStretchImage(currentCenterImage , ClientRectangle.Width - (currentLeftImage.Width  + currentRightImage.Width)   , currentCenterImage.Height);
					// A null strip means the control is no wider than both caps together. In that
					// case the middle is skipped and the caps are still drawn.
					if (img != null)
					{
						e.Graphics.DrawImage(img, currentLeftImage.Width,0, rc.Width - (currentLeftImage.Width  + currentRightImage.Width)  , img.Height );
						img.Dispose();
					}
					// The right cap sits at rc.Width minus its own width, which is 98 - 12 = 86 in
					// the example above. That is where the middle strip ends.
					e.Graphics.DrawImage(this.currentRightImage, new Rectangle(rc.Width - this.currentRightImage.Width, 0, this.currentRightImage.Width,this.currentRightImage.Height));
				}
			}
			// The text is centered on both axes within rc in ForeColor, drawn over the images or
			// the outline.
			e.Graphics.DrawString(this.Text,this.Font,sb,rc,sf);
			sb.Dispose();
			sf.Dispose();
			base.OnPaint(e);
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Returning here also skips base.OnMouseDown, so no MouseDown event is raised while
			// disabled.
			if (!Enabled) return; // Enabled 여부 - 속성에 따라 처리

			if (e.Button == MouseButtons.Left)
			{//마우스 다운 처리
				// The pressed look needs all three click slices; otherwise the normal set is shown
				// while the button is held.
				if(this.clickLeftImage != null && clickRightImage != null && clickCenterImage != null)
				{
					this.currentLeftImage = this.clickLeftImage;
					this.currentRightImage = this.clickRightImage;
					this.currentCenterImage = this.clickCenterImage;
				}
				else
				{
					this.currentLeftImage = normalLeftImage;
					this.currentRightImage = normalRightImage;
					this.currentCenterImage = normalCenterImage;
				}
				this.Refresh();
			}
			base.OnMouseDown(e);
		}
        protected override void OnMouseLeave(EventArgs e)
        {
            if (!Enabled) return; // Enabled 여부 - 속성에 따라 처리
            // If any normal slice is null, leaving keeps whatever hover or click slices were
            // current.
            if (normalLeftImage != null && normalRightImage != null && normalCenterImage != null)
            {//마우스가 Control에서 벋어났을때 처리
                this.currentLeftImage = this.normalLeftImage;
                this.currentRightImage = this.normalRightImage;
                this.currentCenterImage = this.normalCenterImage;
                this.Refresh();
            }

            base.OnMouseLeave(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!Enabled) return; // Enabled 여부 - 속성에 따라 처리

            // Hover applies only when no mouse button is held, so a press-and-drag keeps the
            // pressed slices. Returning early while disabled also skips ButtonBase's tooltip
            // display.
            if (e.Button == MouseButtons.None)
            {//Control위에 마우스가 있을때 마우스의 액션에 따라 처리
                if (this.hoverLeftImage != null && hoverRightImage != null && hoverCenterImage != null)
                {
                    this.currentLeftImage = this.hoverLeftImage;
                    this.currentRightImage = this.hoverRightImage;
                    this.currentCenterImage = this.hoverCenterImage;
                }
                else
                {
                    this.currentLeftImage = normalLeftImage;
                    this.currentRightImage = normalRightImage;
                    this.currentCenterImage = normalCenterImage;
                }
                this.Refresh();
            }

            base.OnMouseMove(e);
        }
    }
}
