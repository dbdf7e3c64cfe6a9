/*
 * Hosts a horizontal strip of Menu tabs, each tied through its Tag to a SuperBookFormBase2 form,
 * plus a painted "more" button at the right edge that opens a context menu listing the same tabs.
 * AddMenu creates a tab and a matching ToolStripMenuItem under the same id, so Controls and
 * contextMenuStrip.Items stay in step by key, and RemoveMenuTab and RemoveAllMenuTab remove from
 * both. Selection is exclusive: each path that selects a tab calls ClearSelected first, and a
 * click then raises OnMenuSelected. ResizeMenu lays the tabs out left to right after adds,
 * removals and size changes, while the more button is drawn in OnPaint and driven by the mouse
 * overrides.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.SuperBook.NewDesign;
using Melralia.BravoVex.SuperBook.NewDesign.Tools;
using Melralia.BravoVex.Windows.Forms.Utility;

namespace Melralia.BravoVex.SuperBook.Business.NewDesign.Controls
{
    public class MenuList : Control
    {
        /// <summary>
        /// Drawn by OnPaint and never added to Controls, so the layout loop and the Controls count
        /// only ever see tabs.
        /// </summary>
        private ButtonObject MoreButton;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds one item per tab, named with the tab's id, and pops up under the more button on a
        /// completed click.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;

        public event EventHandler<EventArgs> OnMenuClose;

        /// <summary>
        /// Raised with the newly selected Menu as sender when a tab or a context menu item selects
        /// it.
        /// </summary>
        public event EventHandler<EventArgs> OnMenuSelected;

        public MenuList()
            : base()
        {
            this.InitializeComponent();

            // Double-buffered user painting with redraw on resize, so OnPaint repaints the
            // full-width background without flicker when the width changes.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // The more button starts disabled, so every mouse handler ignores it until AddMenu
            // enables it.
            this.MoreButton = new ButtonObject(0);
            this.MoreButton.Key = "메뉴더보기";
            this.MoreButton.NormalImage = ResourceLoader2.GetImage(ImageStyle2.TAB_MORE_NORMAL);
            this.MoreButton.OverImage = ResourceLoader2.GetImage(ImageStyle2.TAB_MORE_OVER);
            this.MoreButton.ClickImage = ResourceLoader2.GetImage(ImageStyle2.TAB_MORE_CLICK);
            this.MoreButton.DisableImage = ResourceLoader2.GetImage(ImageStyle2.TAB_MORE_DISABLE);
            this.MoreButton.Disabled = true;
        }

        /// <summary>
        /// Unselects every Menu child; callers set the new selection afterwards, which keeps at
        /// most one tab selected.
        /// </summary>
        public void ClearSelected()
        {
            foreach (Control control in this.Controls)
            {
                if (control is Menu)
                    ((Menu)control).Selected = false;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Layout runs before the base handler, so tab widths already follow the new width when
            // resize listeners run.
            this.ResizeMenu();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Tabs are 155 px wide unless they don't fit left of the 30 px more button, in which case
        /// each gets an equal share; for example, a width of 1048 leaves 1018, eight tabs need
        /// 1240, so each becomes 1018 / 8 = 127 px (integer division), and height is always 25.
        /// </summary>
        private void ResizeMenu()
        {
            int width = 155;

            int count = this.Controls.Count * width;

            int workWidth = this.Width - 30;

            if (count > workWidth)
            {
                // When the control is narrower than 30 px, workWidth is negative and even zero
                // tabs exceed it, so this check avoids dividing by zero.
                if (this.Controls.Count != 0)
                    width = workWidth / this.Controls.Count;
            }

            int left = 0;

            // Positions follow Controls order, so a tab moved to index 0 by SetChildIndex is laid
            // out first.
            foreach (Control control in this.Controls)
            {
                if (control is Menu)
                {
                    control.Location = new Point(left, 0);
                    control.Size = new Size(width, 25);

                    left += width;
                }
            }
        }

        public Toolbar2 ToolbarControl
        {
            get;
            set;
        }

        /// <summary>
        /// Looks a tab up by the Name that AddMenu gave it.
        /// </summary>
        public Menu GetMenu(string id)
        {
            return (Menu)this.Controls[id];
        }

        public bool IsExistMenu(string id)
        {
            if (this.Controls.ContainsKey(id))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the form stored in the Tag of the first selected tab, or null when there are no
        /// tabs or none is selected.
        /// </summary>
        public SuperBookFormBase2 GetSelectedMenu()
        {
            if (this.IsExistMenu() == true)
            {
                foreach (Menu menu in this.Controls)
                {
                    if (menu.Selected == true)
                    {
                        return (SuperBookFormBase2)menu.Tag;
                    }
                }
            }

            return null;
        }

        public bool IsExistMenu()
        {
            if (this.Controls.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The new tab becomes the selected one: the others are cleared first, then it is added
        /// with Selected true. Its id is used as both the control Name and the menu item Name,
        /// which GetMenu, CloseMenu and RemoveMenuTab look up.
        /// </summary>
        public void AddMenu(string id, string text, object instance)
        {
            this.ClearSelected();

            Menu menu_ = new Menu();

            menu_.Name = id;
            menu_.Text = text;
            menu_.Visible = true;
            menu_.Tag = instance;
            menu_.Size = new Size(155, 25);
            menu_.ToolbarControl = this.ToolbarControl;
            menu_.Click += new EventHandler<EventArgs>(menu_Click);
            menu_.Close += new EventHandler<EventArgs>(menu_Close);
            menu_.Selected = true;

            this.Controls.Add(menu_);

            // The id "전체메뉴" is pinned to the first position both in the strip and in the context
            // menu; any other id is appended at the end.
            if (id == "전체메뉴")
                this.Controls.SetChildIndex(menu_, 0);

            ToolStripMenuItem menuItem = new ToolStripMenuItem();

            menuItem.Text = text;
            menuItem.Name = id;
            // The item's Tag points at the tab, so item_Click can select it without a lookup.
            menuItem.Tag = menu_;
            menuItem.Click += new EventHandler(item_Click);

            if (id == "전체메뉴")
            {
                this.contextMenuStrip.Items.Insert(0, menuItem);
            }
            else
            {
                this.contextMenuStrip.Items.Add(menuItem);
            }

            this.ResizeMenu();

            // At least one tab now exists, so the more button is enabled and only its area is
            // repainted.
            this.MoreButton.Disabled = false;
            this.Invalidate(this.MoreButtonArea);
        }

        public bool IsExistMenuTab(string key)
        {
            return this.Controls.ContainsKey(key);
        }

        /// <summary>
        /// Choosing a tab that is already selected from the context menu does nothing and raises no
        /// event.
        /// </summary>
        private void item_Click(Object sender, EventArgs e)
        {
            Menu menu = (Menu)((ToolStripMenuItem)sender).Tag;

            if (menu.Selected == false)
            {
                this.ClearSelected();

                menu.Selected = true;
                this.ResizeMenu();

                if (OnMenuSelected != null)
                {
                    this.OnMenuSelected(menu, e);
                }
            }
        }

        /// <summary>
        /// Closes the form held in the tab's Tag by the same route as the tab's own Close event;
        /// this method itself removes neither the tab nor its menu item.
        /// </summary>
        public void CloseMenu(string id)
        {
            Menu menu = (Menu)this.Controls[id];
            this.menu_Close(menu, new EventArgs());
        }

        public void RemoveAllMenuTab()
        {
            this.Controls.Clear();
            this.contextMenuStrip.Items.Clear();

            this.MoreButton.Disabled = true;
            this.Invalidate(this.MoreButtonArea);
        }

        /// <summary>
        /// Removes the tab and its menu item by key; when none remain, the more button is disabled
        /// and nothing is selected.
        /// </summary>
        public void RemoveMenuTab(string key)
        {
            this.Controls.RemoveByKey(key);
            this.contextMenuStrip.Items.RemoveByKey(key);

            if (this.Controls.Count == 0)
            {
                this.MoreButton.Disabled = true;
                this.Invalidate(this.MoreButtonArea);
                return;
            }

            // After a removal, the last remaining tab is selected and its form is brought to front
            // and focused. The other tabs' Selected flags are cleared first.
            this.ResizeMenu();

            this.ClearSelected();

            ((Menu)this.Controls[this.Controls.Count - 1]).Selected = true;
            ((SuperBookFormBase2)((Menu)this.Controls[this.Controls.Count - 1]).Tag).BringToFront();
            ((SuperBookFormBase2)((Menu)this.Controls[this.Controls.Count - 1]).Tag).Focus();
        }

        /// <summary>
        /// Handles a tab's Close event by closing the form stored in its Tag.
        /// </summary>
        void menu_Close(object sender, EventArgs e)
        {
            SuperBookFormBase2 form = ((SuperBookFormBase2)((Menu)sender).Tag);
            form.Close();
        }

        /// <summary>
        /// Unlike item_Click, this raises OnMenuSelected even when the tab was already selected,
        /// and it does not relayout.
        /// </summary>
        void menu_Click(object sender, EventArgs e)
        {
            this.ClearSelected();
            ((Menu)sender).Selected = true;

            if (OnMenuSelected != null)
            {
                this.OnMenuSelected(sender, e);
            }
        }

        /// <summary>
        /// A left press inside the button area arms a click with MouseStatus.Click and a press
        /// elsewhere resets it, so OnMouseUp opens the menu only when both press and release fall
        /// inside the button.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.MoreButton.Visible == false || this.MoreButton.Disabled == true) return;

                if (this.MoreButtonArea.Contains(e.X, e.Y))
                {
                    this.MoreButton.CurrentImage = this.MoreButton.ClickImage;
                    this.MoreButton.MouseStatus = MouseStatus.Click;
                    this.Invalidate(this.MoreButtonArea);
                }
                else
                {
                    this.MoreButton.MouseStatus = MouseStatus.None;
                    this.Invalidate(this.MoreButtonArea);
                }
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.MoreButton.Visible == false || this.MoreButton.Disabled == true) return;

                if (this.MoreButtonArea.Contains(e.X, e.Y) && this.MoreButton.MouseStatus == MouseStatus.Click)
                {
                    Rectangle screen = this.RectangleToScreen(MoreButtonArea);

                    // Right-aligns the 166 px menu with the button's right edge and places it one
                    // pixel above the button's bottom; for example, a button at screen x 1000 and
                    // 30 px wide gives x = 1000 + 30 - 166 = 864.
                    this.contextMenuStrip.Width = 166;
                    this.contextMenuStrip.Show(screen.X + this.MoreButtonArea.Width - this.contextMenuStrip.Width, screen.Y + MoreButtonArea.Height - 1);
                }
            }

            base.OnMouseUp(e);
        }

        /// <summary>
        /// Hover is tracked only while no mouse button is held, and the status checks stop repaints
        /// on every move within the same state.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
            {
                if (this.MoreButton.Visible == false || this.MoreButton.Disabled == true) return;

                if (this.MoreButtonArea.Contains(e.X, e.Y))
                {
                    if (this.MoreButton.MouseStatus != MouseStatus.Move)
                    {
                        this.MoreButton.CurrentImage = this.MoreButton.OverImage;
                        this.MoreButton.MouseStatus = MouseStatus.Move;
                        this.Invalidate(this.MoreButtonArea);
                    }
                }
                else
                {
                    if (this.MoreButton.MouseStatus != MouseStatus.None)
                    {
                        this.MoreButton.MouseStatus = MouseStatus.None;
                        this.Invalidate(this.MoreButtonArea);
                    }
                }
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (this.MoreButton.Visible == false || this.MoreButton.Disabled == true) return;

            if (this.MoreButton.MouseStatus != MouseStatus.None)
            {
                this.MoreButton.MouseStatus = MouseStatus.None;
                this.Invalidate(this.MoreButtonArea);
            }

            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Draws the stretched tab background, then the more button, then a 5 px shadow strip along
        /// the top edge over both; the stretched copies are disposed once drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = Drawing.CreateStretchImage(ResourceLoader2.GetImage(ImageStyle2.TAB_NORMAL_BG), this.Width, 25);
            e.Graphics.DrawImage(image, 0, 0, this.Width, 25);

            image.Dispose();

            Image shadow = Drawing.CreateStretchImage(ResourceLoader2.GetImage(ImageStyle2.MENU_SHADOW), this.Size.Width, 5);

            // CurrentImage is unset until a mouse event assigns it, so painting falls back to
            // NormalImage.
            if (this.MoreButton.CurrentImage == null)
            {
                this.MoreButton.CurrentImage = this.MoreButton.NormalImage;
            }

            e.Graphics.DrawImage(this.MoreButton.CurrentImage, this.MoreButtonArea);

            e.Graphics.DrawImage(shadow, 0, 0, this.Size.Width, shadow.Height);
            shadow.Dispose();

            base.OnPaint(e);
        }

        /// <summary>
        /// The rightmost 30 by 25 pixels, recomputed from the current width on each use; ResizeMenu
        /// keeps tabs out of it by subtracting the same 30.
        /// </summary>
        private Rectangle MoreButtonArea
        {
            get
            {
                return new Rectangle(this.Width - 30, 0, 30, 25);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 컴포넌트 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(153, 26);
            // 
            // MenuList
            // 
            this.Name = "MenuList";
            this.Size = new System.Drawing.Size(1048, 25);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
