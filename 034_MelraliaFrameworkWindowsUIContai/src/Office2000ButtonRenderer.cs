/*
 * Paints a button's background from its state flags and then its text and image. The checks are
 * tested in order: Pressed comes first, then Default, then MouseOver. When none of these flags is
 * set, no background is drawn.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    internal class Office2000ButtonRenderer : ButtonRenderer
    {
        public Office2000ButtonRenderer(SpButtonAdv button)
            : base(button)
        {
        }

        #region Render
        public override void Render(Graphics g)
        {
            Rectangle rectangle = this.Button.ClientRectangle;

            if (((this.Button.State & SpButtonAdvState.Pressed) == SpButtonAdvState.Pressed))
            {
                // Pressed while the pointer is still over the button draws a selection frame with
                // the button's BackColor. Pressed without MouseOver draws a pushed button.
                if ((this.Button.State & SpButtonAdvState.MouseOver) == SpButtonAdvState.MouseOver)
                {
                    ControlPaint.DrawSelectionFrame(g, true,
                        new Rectangle(1, 1, Button.Bounds.Width - 1, Button.Bounds.Height - 1),
                        new Rectangle(2, 2, Button.Bounds.Width - 3, Button.Bounds.Height - 3),
                        Button.BackColor);
                }
                else
                {
                    ControlPaint.DrawButton(g, rectangle, ButtonState.Pushed);
                }
            }
            else if ((this.Button.State & SpButtonAdvState.Default) == SpButtonAdvState.Default)
            {
                ControlPaint.DrawButton(g, rectangle, ButtonState.Flat);
            }
            else if ((this.Button.State & SpButtonAdvState.MouseOver) == SpButtonAdvState.MouseOver)
            {
                ControlPaint.DrawButton(g, rectangle, ButtonState.Normal);
            }

            // Runs for every state, after the background, so text and image always lie on top.
            this.DrawTextAndImage(g);
        }
        #endregion
    }
}
