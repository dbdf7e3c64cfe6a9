/*
 * Provides a borderless panel that cannot take focus and scrolls automatically. It paints its own
 * 6-pixel frame from images: edge pieces are tiled along each side between the corners, and the
 * four corner pieces are drawn last.
 */
namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    #region Using
    using System.Windows.Forms;
    using System.Drawing;
    using Melralia.Fuzzy.Windows.UI.Forms;
    #endregion

    [System.ComponentModel.ToolboxItem(true)
    , System.Drawing.ToolboxBitmap(typeof(Panel))]
    public sealed class SydaZaOneGridContainer : Panel
    {
        public SydaZaOneGridContainer()
        {
            AutoScroll = true;
            TabStop = false;
            // m_backColor is set by its field initializer before this constructor body runs, so
            // the panel already gets that color here.
            BackColor = this.m_backColor;
            BorderStyle = BorderStyle.None;

            SetStyle(ControlStyles.Selectable, false);          //포커스가 가지 않도록 설정.
            SetStyle(ControlStyles.StandardClick, false);       //마우스 UP클릭이 되지 않도록 함.
            SetStyle(ControlStyles.StandardDoubleClick, false); //마우스 더블클릭 이벤트가 일어나지 않도록 함.
            SetStyle(ControlStyles.UserPaint, true);            //그림을 사용자가 그림을 그리도록 설정.
            // Repaints the whole surface on every resize so the frame follows the moved edges.
            SetStyle(ControlStyles.ResizeRedraw, true);  
        }

        private Color m_backColor = Color.FromArgb(246, 248, 251);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The frame is drawn after the base painting, so it sits on top of the background.
            DrawBorder(e.Graphics);
        }

        private void DrawBorder(Graphics g)
        { 
            // Edge tiles start after the 6-pixel corner and repeat while a tile still starts
            // before the far corner. For a width of 30, the top and bottom tiles go at X 6, 12 and
            // 18, and the corners cover 0 and 24.
            int pos = 6;

            while (pos < this.Width - 6)
            {
                g.DrawImage(Drawing.MelraliaGraphics.GetImage(Drawing.ImageEnum.WT_상단끝), pos, 0, 6, 6);
                g.DrawImage(Drawing.MelraliaGraphics.GetImage(Drawing.ImageEnum.WT_하단끝), pos, (this.Height - 6), 6, 6);
                pos += 6;
            }
            pos = 6;
            while(pos < this.Height - 6)
            {
                g.DrawImage(Drawing.MelraliaGraphics.GetImage(Drawing.ImageEnum.WT_오른쪽끝세로), (this.Width - 6), pos, 6, 6);
                g.DrawImage(Drawing.MelraliaGraphics.GetImage(Drawing.ImageEnum.WT_왼쪽끝세로), 0, pos, 6, 6);
                pos += 6;
            
            }            
            g.DrawImage(Drawing.MelraliaGraphics.GetImage(Drawing.ImageEnum.WT_모서리좌상), 0, 0, 6, 6);
            g.DrawImage(Drawing.MelraliaGraphics.GetImage(Drawing.ImageEnum.WT_모서리우상), this.Width-6, 0, 6, 6);
            g.DrawImage(Drawing.MelraliaGraphics.GetImage(Drawing.ImageEnum.WT_모서리좌하), 0, this.Height - 6, 6, 6);
            g.DrawImage(Drawing.MelraliaGraphics.GetImage(Drawing.ImageEnum.WT_모서리우하), this.Width - 6, this.Height - 6, 6, 6);
        }
    }
}
