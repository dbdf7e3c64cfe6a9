/*
 * A panel with a fixed light background that paints a border of 6 by 6 pixel images on top of its
 * normal painting. Edge pieces are tiled along the four sides first, then the four corner pieces
 * are drawn. ResizeRedraw makes the whole border repaint whenever the size changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 테두리 이미지를 그리는 커스터마이즈 된 Panel.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.Panel)), ToolboxItem(true)]
    sealed public class SydaZaDesignedPanel : Panel
    {
        Color m_backColor = Color.FromArgb(246, 248, 251);
        public SydaZaDesignedPanel()
            : base()
        {
            this.AutoScroll = true;
            this.TabStop = false;
            this.BackColor = m_backColor;  // 색변경
            BorderStyle = BorderStyle.None;

            // Turning off StandardClick and StandardDoubleClick means the panel does not raise its
            // own Click and DoubleClick from mouse input. Turning off Selectable keeps it from
            // taking focus.
            this.SetStyle(ControlStyles.Selectable, false);
            this.SetStyle(ControlStyles.StandardClick, false);
            this.SetStyle(ControlStyles.StandardDoubleClick, false);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #region Override Method
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawBorder(e.Graphics);
        }
        #endregion Override Method

        #region Private Method
        private void DrawBorder(System.Drawing.Graphics g)
        {
            
            // Edge tiles start 6 pixels in, past the corner, and step by 6 while i is less than
            // Width - 6. For Width 30 they sit at 6, 12 and 18, meeting the right corner at 24.
            // For Width 32 the last tile sits at 24 and runs under the corner drawn at 26.
            for (int i = 6; i < this.Width - 6; i = i + 6)
            {
                g.DrawImage(MelraliaGraphics.GetImage(ImageEnum.tdTop), i, 0, 6, 6);
                g.DrawImage(MelraliaGraphics.GetImage(ImageEnum.tdBottom), i, this.Height - 6, 6, 6);
            }

            for (int i = 6; i < this.Height - 6; i = i + 6)
            {
                g.DrawImage(MelraliaGraphics.GetImage(ImageEnum.tdRight), this.Width - 6, i, 6, 6);
                g.DrawImage(MelraliaGraphics.GetImage(ImageEnum.tdLeft), 0, i, 6, 6);
            }
            // Corners are drawn after the edges so they cover any edge tile that overlaps them.
            g.DrawImage(MelraliaGraphics.GetImage(ImageEnum.tdLeftTop), 0, 0, 6, 6);
            g.DrawImage(MelraliaGraphics.GetImage(ImageEnum.tdRightTop), this.Width - 6, 0, 6, 6);
            g.DrawImage(MelraliaGraphics.GetImage(ImageEnum.tdLeftBottom), 0, this.Height - 6, 6, 6);
            g.DrawImage(MelraliaGraphics.GetImage(ImageEnum.tdRightBottom), this.Width - 6, this.Height - 6, 6, 6);
        }
        #endregion
    }
}
