using System.Windows.Forms;
using System.Drawing;

namespace Melralia.Application.ExpansionPack.Forms.Contols
{
    /// <summary>
    /// Panel that paints its own one-pixel border in BorderColor instead of using the built-in
    /// BorderStyle.
    /// </summary>
    public class BorderPanel :Panel
    {
        private Color _borderColor = Color.FromArgb(0x82, 0x87, 0x90);

        public BorderPanel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // The border hugs the edges, so the whole panel must repaint on resize.
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            this.BorderStyle = BorderStyle.None;
        }

        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;

                // Repaint right away so a new color shows without waiting for another
                // invalidation.
                this.Refresh();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);

            Pen pen = new Pen(this.BorderColor);
            Rectangle rect = this.ClientRectangle;
            // DrawRectangle with a one-pixel pen covers Width+1 by Height+1 pixels. Shrinking by
            // one keeps the right and bottom edges inside the client area.
            rect.Width -= 1;
            rect.Height -= 1;

             e.Graphics.DrawRectangle(pen, rect);
            pen.Dispose();

            base.OnPaint(e);
        }
    }
}
