/*
 * A WinForms control that toggles between two images on each click and raises CheckedChanged after
 * every assignment to Checked. The image setters resize the control to the image just assigned.
 * They swap the displayed image only when it matches the current state. OnPaint draws that
 * displayed image, or an outline while none is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Melralia.BravoVex.SuperBook.Tools;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    public class CheckBoxButton : Control
    {
        private Image imageChecked = null;
        private Image imageUnchecked = null;

        private Image imageCurrent = null;

        public event EventHandler<EventArgs> CheckedChanged;

        private bool value = false;

        public CheckBoxButton()
            : base()
        {
            // The control cannot take focus, so it is driven only by mouse clicks or code.
            this.SetStyle(ControlStyles.Selectable, false);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // This pairs with the transparent-background style set above, so areas not covered by
            // the image show the parent through.
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// The setter does not compare old and new values: setting the same value still repaints
        /// and still raises CheckedChanged.
        /// </summary>
        public bool Checked
        {
            get { return this.value; }
            set
            {
                this.value = value;
                if (value)
                    imageCurrent = imageChecked;
                else
                    imageCurrent = imageUnchecked;

                // Refresh repaints synchronously, so the new image is on screen before
                // CheckedChanged handlers run.
                this.Refresh();
                if (CheckedChanged != null)
                    CheckedChanged(this, new EventArgs());
            }
        }

        public Image ImageChecked
        {
            get { return imageChecked; }
            set
            {
                // Each image setter resizes the control, whatever the state. Whichever image was
                // assigned last decides the size, e.g. a 24x16 unchecked image set after a 32x32
                // checked one leaves the control 24x16.
                if (value != null) this.Size = new Size(value.Width, value.Height);

                // The displayed image changes only if this image belongs to the current state;
                // otherwise it is stored for the next toggle.
                if (this.Checked)
                    imageCurrent = imageChecked = value;
                else
                    imageChecked = value;
                this.Refresh();
            }
        }

        public Image ImageUnchecked
        {
            get { return imageUnchecked; }
            set
            {
                if (value != null) this.Size = new Size(value.Width, value.Height);

                if (!this.Checked)
                    imageCurrent = imageUnchecked = value;
                else
                    imageUnchecked = value;
                this.Refresh();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // The state flips before base.OnClick, so Click handlers already see the new Checked
            // value and CheckedChanged has already fired.
            this.Checked = !this.Checked;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            // Shrinking by one pixel on each side keeps the one-pixel outline inside the client
            // area, which excludes the last row and column.
            rect.Inflate(-1, -1);

            if (imageCurrent == null)
            {
                e.Graphics.DrawRectangle(Melralia.BravoVex.SuperBook.Tools.ResourceLoader.GetPen(PenStyle.TEST), rect);
            }
            else
            {
                // The image is drawn at its own size from the top-left corner. It is not scaled to
                // the control, which the image setters already sized to match.
                e.Graphics.DrawImage(imageCurrent, new Rectangle(0, 0, imageCurrent.Width, imageCurrent.Height));
            }
            base.OnPaint(e);
        }
    }
}
