/*
 * Draws a thin two-tone divider through the middle of the control, vertically or horizontally,
 * over a transparent background. Setting Orientation invalidates the control, so the next OnPaint
 * redraws the line in the new direction.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Melralia.BravoVex.RaltaZo.xTalk.Controls
{
    /// <summary>
    /// 분리선표시
    /// </summary>
    public class Seperator : Control
    {
        private Orientation orientation = Orientation.Vertical;

        /// <summary>
        /// 생성자
        /// </summary>
        public Seperator()
        {
            // 컨트롤 스타일 정의
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            // This style is needed before BackColor can be set to Color.Transparent below, because
            // WinForms rejects a transparent back color on a control without it.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // 배경을 투명으로..
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// 방향
        /// </summary>
        public Orientation Orientation
        {
            get { return orientation; }
            set
            {
                orientation = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 방향에 따라 분리선을 그린다.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int width = 0;
            int height = 0;
            Pen light = new Pen(Color.FromArgb(247, 247, 247));
            Pen dark = new Pen(Color.FromArgb(214, 214, 214));
            Point from = Point.Empty, to = Point.Empty;
            if (Orientation == Orientation.Vertical)
            {
                // The line sits at half the width, rounded down. A 10-pixel-wide control gets the
                // light line at x = 5 and the dark one at x = 6, each spanning the full height.
                width = this.Width / 2;
                height = this.Height;
                from = new Point(width, 0);
                to = new Point(width, this.Height);
                e.Graphics.DrawLine(light, from, to);
                from.X += 1;
                to.X += 1;
                e.Graphics.DrawLine(dark, from, to);
            }
            else
            {
                // Here width is still 0, so both lines run from the left edge to Width. A
                // 10-pixel-tall control gets the dark line at y = 5 and the light one at y = 6.
                height = this.Height / 2;
                from = new Point(width, height);
                to = new Point(this.Width, height);
                e.Graphics.DrawLine(dark, from, to);
                from.Y += 1;
                to.Y += 1;
                e.Graphics.DrawLine(light, from, to);
            }
            light.Dispose();
            dark.Dispose();
            base.OnPaint(e);
        }
    }
}
