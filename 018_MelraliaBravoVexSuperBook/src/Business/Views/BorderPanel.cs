/*
 * A panel that paints its own background and a one-pixel border in BorderColor, and repaints after
 * each resize or color change.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    /// <summary>
    /// 기본 Board Panel 컨트롤입니다.
    /// </summary>
    public class BorderPanel : Panel
    {
        private Color borderColor = Color.Black;
  
        /// <summary>
        /// 컨스트럭터
        /// </summary>
        public BorderPanel()
            : base()
        {
            // These user-paint and double-buffer styles let OnPaint draw the whole surface without
            // flicker, and ResizeRedraw repaints the border after each resize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// 테두리 색상
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            // Refresh redraws at once, so the new border color shows immediately.
            set { borderColor = value; this.Refresh(); }
        }

        /// <summary>
        /// Paint 메시지 처리기
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // DrawRectangle covers width+1 by height+1 pixels, so a 100x50 panel gets a 99x49
            // rectangle and keeps its right and bottom edges visible.
            Rectangle rc = new Rectangle(0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            Brush backBrush = new SolidBrush(this.BackColor);
            Pen borPen = new Pen(this.BorderColor);
            borPen.Width = 1f;

            e.Graphics.FillRectangle(backBrush, rc);
            e.Graphics.DrawRectangle(borPen, rc);

            borPen.Dispose();
            backBrush.Dispose();
        }
    }
}
