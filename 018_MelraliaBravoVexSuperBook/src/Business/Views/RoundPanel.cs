/*
 * Paints a rounded-border panel from 5-pixel image pieces and redraws on every resize. Corners are
 * drawn unscaled at the four corners. Top and bottom edges are stretched across the width minus
 * 10, and the side edges down the height minus 10. The interior is then filled with a brush.
 */
using System.Windows.Forms;
using Melralia.BravoVex.Windows.Forms.Utility;
using System.Drawing;
using Melralia.BravoVex.SuperBook.Tools;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    public class RoundPanel : Panel
    {
        public RoundPanel()
        {
            // Double buffering, painting only in WM_PAINT and user painting avoid flicker.
            // ResizeRedraw repaints the whole panel so stretched edges follow the new size.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ///// 위 그림들 그리기
            e.Graphics.DrawImage(ResourceLoader.GetImage(ImageStyle.ROUNDPANEL_TOP_LEFT), 0, 0);
            // Stretched pieces are new images made on each paint and disposed after drawing. For a
            // width of 100, the top edge is 90 wide at x=5 and the right corner sits at x=95.
            Image img = Drawing.CreateStretchImage(ResourceLoader.GetImage(ImageStyle.ROUNDPANEL_TOP_CENTER), this.ClientRectangle.Width - 10, 5);
            e.Graphics.DrawImage(img, 5, 0);
            img.Dispose();
            e.Graphics.DrawImage(ResourceLoader.GetImage(ImageStyle.ROUNDPANEL_TOP_RIGHT), this.ClientRectangle.Width - 5, 0);

            e.Graphics.DrawImage(ResourceLoader.GetImage(ImageStyle.ROUNDPANEL_BOTTOM_LEFT), 0, this.ClientRectangle.Height - 5);
            img = Drawing.CreateStretchImage(ResourceLoader.GetImage(ImageStyle.ROUNDPANEL_BOTTOM_CENTER), this.ClientRectangle.Width - 10, 5);
            e.Graphics.DrawImage(img, 5, this.ClientRectangle.Height-5);
            img.Dispose();
            e.Graphics.DrawImage(ResourceLoader.GetImage(ImageStyle.ROUNDPANEL_BOTTOM_RIGHT), this.ClientRectangle.Width - 5, this.ClientRectangle.Height - 5);
            
            img = Drawing.CreateStretchImage(ResourceLoader.GetImage(ImageStyle.ROUNDPANEL_MIDLLE_LEFT), new Rectangle( 0,0, 5, this.ClientRectangle.Height - 10 ));
            e.Graphics.DrawImage(img, 0, 5);
            img.Dispose();
            img = Drawing.CreateStretchImage(ResourceLoader.GetImage(ImageStyle.ROUNDPANEL_MIDLLE_RIGHT), new Rectangle(0, 0, 5, this.ClientRectangle.Height - 10));
            e.Graphics.DrawImage(img, this.ClientRectangle.Width - 5, 5);
            img.Dispose();

            // The fill is inset 5 pixels on every side, so a 100x60 panel gets a 90x50 interior at
            // (5,5).
            e.Graphics.FillRectangle(ResourceLoader.GetBrush(BrushStyle.ROUNDPANEL_BACKGROUND), 5, 5, this.ClientRectangle.Width - 10, this.ClientRectangle.Height - 10);

            // Called last, so Paint handlers draw on top of the border.
            base.OnPaint(e);
        }
    }
}
