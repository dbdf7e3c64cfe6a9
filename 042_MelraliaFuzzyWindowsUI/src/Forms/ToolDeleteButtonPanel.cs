/*
 * A panel with two image buttons: delete at the top and delete-all 30 pixels below it. Each button
 * swaps between its normal, hover and pressed images as the mouse enters, leaves, presses and
 * releases. A button raises its event (DeleteClick or AllDeleteClick) only on a left-button
 * release inside its bounds, so pressing and then dragging off does nothing. The images must be
 * loaded before the buttons are built, because each button's size comes from its normal image.
 * Hiding the panel shrinks it to zero size, and showing it restores 86 by 56.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Melralia.Fuzzy.Windows.Drawing;
namespace Melralia.Fuzzy.Windows.UI.Forms
{
    public class ToolDeleteButtonPanel : Panel
    {
        private Image top_s_del_normal;
        private Image top_s_del_over;
        private Image top_s_del_click;
        private Image top_del_normal;
        private Image top_del_over;
        private Image top_del_click;

        private PictureBox top_s_del;
        private PictureBox top_del;

        
        /// <summary>
        /// 삭제버튼 클릭 이벤트 핸들러
        /// </summary>
        public event EventHandler DeleteClick;
        /// <summary>
        /// 전체삭제버튼 클릭 이벤트 핸들러
        /// </summary>
        public event EventHandler AllDeleteClick; 

        public ToolDeleteButtonPanel()
            : base()
        {
            // Must run first, because the PictureBox sizes set below read the width and height of
            // the normal images.
            InitImage();

            this.top_s_del = new PictureBox();
            this.top_s_del.Location = new Point(0, 0);
            this.top_s_del.Size = new Size(top_s_del_normal.Width, top_s_del_normal.Height);
            this.top_s_del.Image = top_s_del_normal;
            this.top_s_del.MouseLeave += new EventHandler(top_s_del_MouseLeave);
            this.top_s_del.MouseEnter += new EventHandler(top_s_del_MouseEnter);
            this.top_s_del.MouseDown += new MouseEventHandler(top_s_del_MouseDown);
            this.top_s_del.MouseUp += new MouseEventHandler(top_s_del_MouseUp);
            this.top_s_del.Name = "_delete_Panel_삭제";

            this.top_del = new PictureBox();
            // Sits 30 pixels below the top button, inside the 86 by 56 panel set further down.
            this.top_del.Location = new Point(0, 30);
            this.top_del.Size = new Size(top_del_normal.Width, top_del_normal.Height);
            this.top_del.Image = top_del_normal;
            this.top_del.MouseLeave += new EventHandler(top_del_MouseLeave);
            this.top_del.MouseEnter += new EventHandler(top_del_MouseEnter);
            this.top_del.MouseDown += new MouseEventHandler(top_del_MouseDown);
            this.top_del.MouseUp += new MouseEventHandler(top_del_MouseUp);
            this.top_del.Name = "_delete_Panel_일괄삭제";

            this.Size = new Size(86, 56);
            this.BackColor = Color.FromArgb(115, 143, 191);
            this.Controls.Add(this.top_s_del);
            this.Controls.Add(this.top_del);
        }

        private void top_del_MouseLeave(object sender, EventArgs e)
        {
            this.top_del.Image = top_del_normal;
        }

        private void top_del_MouseEnter(object sender, EventArgs e)
        {
            this.top_del.Image = top_del_over;
        }

        /// <summary>
        /// The pressed image stays until MouseUp chooses between hover and normal. The PictureBox
        /// captures the mouse on press, so MouseUp still arrives if the pointer is released
        /// outside.
        /// </summary>
        private void top_del_MouseDown(object sender, MouseEventArgs e)
        {
            this.top_del.Image = top_del_click;
        }
        /// <summary>
        /// The click event fires on a left-button mouse up only when the pointer is released inside
        /// the button.
        /// </summary>
        private void top_del_MouseUp(object sender, MouseEventArgs e)
        {
            // Goes back to the hover image if the pointer is still over the button, otherwise to
            // the normal image.
            bool inside = this.top_del.ClientRectangle.Contains(e.Location);
            this.top_del.Image = inside ? top_del_over : top_del_normal;

            // A right or middle release only restores the image and raises nothing.
            if (e.Button == MouseButtons.Left && inside && this.AllDeleteClick != null)
            {
                this.AllDeleteClick(this, new EventArgs());
            }
        }

        private void top_s_del_MouseLeave(object sender, EventArgs e)
        {
            this.top_s_del.Image = top_s_del_normal;
        }

        private void top_s_del_MouseEnter(object sender, EventArgs e)
        {
            this.top_s_del.Image = top_s_del_over;
        }

        private void top_s_del_MouseDown(object sender, MouseEventArgs e)
        {
            this.top_s_del.Image = top_s_del_click;
        }
        /// <summary>
        /// Works the same way as top_del_MouseUp, but raises DeleteClick for the top button.
        /// </summary>
        private void top_s_del_MouseUp(object sender, MouseEventArgs e)
        {
            bool inside = this.top_s_del.ClientRectangle.Contains(e.Location);
            this.top_s_del.Image = inside ? top_s_del_over : top_s_del_normal;

            // e.Location is in the PictureBox's own client coordinates, so testing it against
            // ClientRectangle tells whether the release happened over the button.
            if (e.Button == MouseButtons.Left && inside && this.DeleteClick != null)
            {
                this.DeleteClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// Loads the normal, hover and pressed images for both buttons from the shared graphics
        /// helper.
        /// </summary>
        private void InitImage()
        {
         this.top_s_del_normal = Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.BOX02_01_BTN_TOP_S_DEL_NORMAL);
         this.top_s_del_over = Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.BOX01_01_BTN_TOP_S_DEL_OVER);
         this.top_s_del_click = Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.BOX01_01_BTN_TOP_S_DEL_CLICK);
         this.top_del_normal = Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.BOX01_04_BTN_TOP_DEL_NORMAL);
         this.top_del_over = Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.BOX01_04_BTN_TOP_DEL_OVER);
         this.top_del_click = Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.BOX01_04_BTN_TOP_DEL_CLICK);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Collapses to 0 by 0 while hidden and returns to a fixed 86 by 56 when shown,
            // replacing any size set in between. The base call then raises VisibleChanged.
            if (this.Visible == true)
            {
                this.Size = new Size(86, 56);
            }
            else
            {
                this.Size = new Size(0, 0);
            }
            base.OnVisibleChanged(e);
        }
    }
}
