/*
 * Paints an Office XP style button, using fill brushes and a border pen created once from the
 * button. Render picks a background fill from the button's state flags, draws a border for the
 * default border style, and then hands text and image drawing to the base class.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    internal class OfficeXPButtonRenderer : ButtonRenderer
    {
        private Brush grayBrush;
        private Brush orangeBrush;
        private Brush redBrush;
        private Pen borderPen;

        public OfficeXPButtonRenderer(SpButtonAdv button) : base(button)
        {
            // This brush keeps the back color the button has when the renderer is built, so later
            // BackColor changes are not reflected.
            this.grayBrush = new SolidBrush(button.BackColor);
            this.orangeBrush = new SolidBrush(Color.FromArgb(233, 234, 237));
            this.redBrush = new SolidBrush(Color.FromArgb(132, 146, 181));
            this.borderPen = new Pen(SpButtonOfficeXPColors.BorderColor, 1.0f);
        }

        /// <summary>
        ///    Draws the button's background, border and text.
        /// </summary>
        /// <param name="g">A System.Drawing.Graphics object representing the mean by which to draw.</param>
        public override void Render(System.Drawing.Graphics g)
        {
            // Pressed is tested first, so it wins over Default and MouseOver; if no tested flag is
            // set, no background is filled.
            if ((Button.State & SpButtonAdvState.Pressed) == SpButtonAdvState.Pressed)
            {
                if ((Button.State & SpButtonAdvState.MouseOver) == SpButtonAdvState.MouseOver)
                {
                    g.FillRectangle(new SolidBrush(Color.OrangeRed), bounds);
                }
                else
                {
                    g.FillRectangle(redBrush, bounds);
                }
            }
            else if ((Button.State & SpButtonAdvState.Default) == SpButtonAdvState.Default)
            {
                g.FillRectangle(grayBrush, bounds);
            }
            else if ((Button.State & SpButtonAdvState.MouseOver) == SpButtonAdvState.MouseOver)
            {
                g.FillRectangle(orangeBrush, bounds);
            }

            // Width - 1 and Height - 1 keep the one-pixel pen inside bounds, because DrawRectangle
            // covers one pixel more than its width and height.
            if (this.Button.BorderStyleAdv == SpButtonAdvBorderStyle.Default)
                g.DrawRectangle(borderPen, 0, 0, this.bounds.Width - 1, this.bounds.Height - 1);

            this.DrawTextAndImage(g);
        }
    }
}
