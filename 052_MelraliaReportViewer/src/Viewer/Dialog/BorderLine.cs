/*
 * A user control that draws one straight line from its top-left corner, across the top when
 * IsHorizontal is true and down the left side otherwise, in BorderColor at LineThickness pixels.
 * By default the line is 1 pixel, red and horizontal. Painting also shrinks the control's height
 * or width to the line thickness.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer.Dialog
{
    public class BorderLine : UserControl
    {
        private System.ComponentModel.IContainer components;
        private int lineThickness;
        private Color borderColor;
        private bool isHorizontal;
        public BorderLine()
        {
            this.lineThickness = 1;
            this.borderColor = Color.Red;
            this.isHorizontal = true;
            this.InitializeComponent();
        }

        /// <summary>
        /// The setters here and in the two properties below only store the value. The line uses it
        /// at the next paint.
        /// </summary>
        public int LineThickness
        {
            get
            {
                return this.lineThickness;
            }
            set
            {
                this.lineThickness = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
            }
        }

        public bool IsHorizontal
        {
            get
            {
                return this.isHorizontal;
            }
            set
            {
                this.isHorizontal = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(this.borderColor, this.lineThickness))
            {
                if (this.isHorizontal)
                {
                    // Collapses the control to the line thickness, so a horizontal line of
                    // thickness 3 leaves the control 3 pixels tall whatever height it had before.
                    this.Height = this.lineThickness;
                    e.Graphics.DrawLine(pen, 0, 0, this.Location.X + this.Size.Width, 0);
                }
                else if (!this.isHorizontal)
                {
                    // In the vertical case the width collapses the same way, so a thickness of 2
                    // leaves a control 2 pixels wide.
                    this.Width = this.lineThickness;
                    e.Graphics.DrawLine(pen, 0, 0, 0, this.Location.Y + this.Size.Height);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
