/*
 * A toolbar button that shows one of four images (normal, hover, pressed or disabled) and falls
 * back to the normal image when a state image is missing. The mouse handlers and the Enabled
 * setter only choose currentImage and call Refresh, and OnPaint then draws that image. Setting
 * ImageNormal resizes the control to that image and replaces any size set earlier.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using Melralia.BravoVex.SuperBook.Tools;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    /// <summary>
    /// 툴바의 이미지만 있는 버튼입니다. 현재 4상태(보통, 마우스오버, 클릭, 사용불가)에 대해서만 지원합니다.
    /// </summary>
    public class FourStateImageButton : Control
    {
        private Image normalImage;
        private Image hoverImage;
        private Image clickImage;
        private Image disableImage;
        private Image currentImage;

        /// <summary>
        /// 컨스트럭터
        /// </summary>
        public FourStateImageButton()
            : base()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        
        }

        /// <summary>
        /// 보통 상태의 이미지를 지정합니다.
        /// 이미지 사이즈에 따라ㅏ 컨트롤의 사이즈가 조정됩니다.
        /// </summary>
        public Image ImageNormal
        {
            get { return this.normalImage; }
            set
            {
                if (value != null)
                    this.Size = new Size(value.Width, value.Height);

                // The normal image also becomes the shown image. A null value leaves the size
                // unchanged and clears the shown image, so OnPaint draws the outline instead.
                this.currentImage = this.normalImage = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 마우스 오버 상태의 이미지를 지정합니다.
        /// </summary>
        public Image ImageHover
        {
            get { return hoverImage; }
            // Unlike ImageNormal, these setters do not refresh, so a new image shows only once a
            // handler assigns it to currentImage again.
            set { hoverImage = value; }
        }

        /// <summary>
        /// 클릭 상태의 이미지를 지정합니다.
        /// </summary>
        public Image ImageClick
        {
            get { return clickImage; }
            set { clickImage = value; }
        }

        /// <summary>
        /// 사용불가 상태의 이미지를 지정합니다.
        /// </summary>
        public Image ImageDisable
        {
            get { return disableImage; }
            set { disableImage = value; }
        }

        /// <summary>
        /// 활성화|비활성화 상태 변경
        /// </summary>
        public new bool Enabled
        {
            // This property hides Control.Enabled with new, so code that holds the button as a
            // Control sets base.Enabled without updating currentImage.
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;

                // Disabling shows the disable image if there is one. Enabling, or disabling
                // without a disable image, goes back to the normal image.
                if (!value && disableImage != null)
                    currentImage = disableImage;
                else
                    currentImage = normalImage;

                this.Refresh();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // While the control is disabled, each mouse handler returns early, so it changes no
            // image and does not raise the base event.
            if (!base.Enabled)
                return;

            if (e.Button == MouseButtons.Left)
            {
                // Only the left button shows the pressed image. With other buttons the image stays
                // as it is.
                if (clickImage != null)
                    currentImage = clickImage;
                else
                    currentImage = normalImage;

                this.Refresh();
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (!base.Enabled)
                return;

            // Leaving restores the normal image after hover or press. With no normal image, the
            // last image stays.
            if (normalImage != null)
            {
                currentImage = normalImage;
                this.Refresh();
            }

            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!base.Enabled)
                return;

            // Moving without the left button held shows the hover image, so dragging with it held
            // keeps the pressed image.
            if (e.Button != MouseButtons.Left)
            {
                if (hoverImage != null)
                    currentImage = hoverImage;
                else
                    currentImage = normalImage;

                this.Refresh();
            }

            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle clientRC = base.ClientRectangle;
            // Inflate(-1,-1) shrinks each side by one pixel, so a 20x20 control gets an 18x18
            // outline at (1,1).
            clientRC.Inflate(-1, -1);

            if (currentImage == null)
            {
                e.Graphics.DrawRectangle(ResourceLoader.GetPen(PenStyle.TEST), clientRC);
            }
            else if (!base.Enabled && disableImage != null)
            {
                // When the control is disabled, the disable image is drawn whatever currentImage
                // holds.
                e.Graphics.DrawImage(disableImage, new Rectangle(0, 0, disableImage.Width, disableImage.Height));
            }
            else
            {
                // The image is drawn at its own size from the top-left corner and is not stretched
                // to the control.
                e.Graphics.DrawImage(currentImage, new Rectangle(0, 0, currentImage.Width, currentImage.Height));
            }

            base.OnPaint(e);
        }

    }
}
