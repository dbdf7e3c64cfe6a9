/*
 * Draws a percentage bar by hand. Setting ProgressValue updates the centred label and repaints.
 * The paint handler draws a grey rounded track and a blue fill whose length is the value's share
 * of the control width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Melralia.SOLNONEX.SmartA.Controls
{
    public partial class Progress : UserControl
    {
        private int _progressValue;

        public Progress()
        {
            InitializeComponent();
        }

        public int ProgressValue
        {
            get { return _progressValue; }
            set
            {
                _progressValue = value;
                label1.Text = value.ToString() + "%";
                Invalidate();
            }
        }

        private void Progress_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            using (Brush br = new SolidBrush(Color.FromArgb(234, 234, 234)))
            {
                g.FillEllipse(br, new Rectangle(0, 27, 8, 8));
                g.FillRectangle(br, new Rectangle(4, 27, this.Width - 8, 8));
                g.FillEllipse(br, new Rectangle(this.Width - 8, 27, 8, 8));
            }

            using (Brush br = new SolidBrush(Color.FromArgb(29, 144, 251)))
            {
                // Integer math truncates, e.g. a width of 388 at 25 gives 97: the fill rectangle
                // starts at 4 and the end cap sits at 89. At 0, the rectangle has negative width
                // and draws nothing, and the cap lands at the left end.
                int width = _progressValue == 0 ? 0 : this.Width * _progressValue / 100;
                g.FillEllipse(br, new Rectangle(0, 27, 8, 8));
                g.FillRectangle(br, new Rectangle(4, 28, width - 8, 7));
                width = width == 0 ? 0 : width - 8;
                g.FillEllipse(br, new Rectangle(width, 27, 8, 8));
            }
        }
    }
}
