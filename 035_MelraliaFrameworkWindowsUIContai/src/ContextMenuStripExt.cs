/*
 * Builds the grid's right-click menu and sends clicks on its items back to the owning grid.
 * CreateMenuItem adds a text item and hooks its Click to item_Click. AddMenuItem stores the
 * caller's data in the item's Tag and may subscribe the caller's handler to the grid's
 * ContextMenuItemClick event. On a click, the grid raises that event with the item and its Tag.
 */
using System;

using System.Windows.Forms;
using System.ComponentModel;

using System.Drawing.Drawing2D;


namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// 그리드에서 우클릭한 컨텍스트 메뉴
    /// </summary>
    [ToolboxItem(false)]
    public class ContextMenuStripExt : ContextMenuStrip
    {
        /// <summary>
        /// Owning grid, given at construction; used to check and subscribe handlers and to raise
        /// the click event.
        /// </summary>
        OneGridControlBase _grid;

        /// <param name="grid"></param>
        public ContextMenuStripExt(OneGridControlBase grid)
            : base()
        {
            this._grid = grid;
        }

        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }


        /// <param name="text">컨텍스트 메뉴 추가시 표시할 texts</param>
        /// <param name="OnMenuItemClick">컨텍스트 메뉴 추가시 클릭할 이벤트 핸들러</param>
        /// <param name="userData">컨텍스트 메뉴 항목에 저장할 사용자 데이터</param>
        /// <returns></returns>
        public ToolStripItem AddMenuItem(string text, ContextMenuItemClickHandler OnMenuItemClick, object userData)
        {
            ToolStripItem item = CreateMenuItem(text);
            // Tag carries userData through item_Click to the grid's handlers.
            item.Tag = userData;
            this.Items.Add(item);

            // Subscribes only while the grid reports no handler for this event, so once one is
            // registered, later OnMenuItemClick arguments are not attached.
            if (_grid.IsRegisterEvent(OneGridControlBase.EventContextMenuItemClick) == false)
            {
                _grid.ContextMenuItemClick += OnMenuItemClick;
            }

            return item;
        }

        /// <param name="text"></param>
        /// <returns></returns>
        internal ToolStripItem CreateMenuItem(string text)
        {
            ToolStripItem item = this.Items.Add(text);
            item.Click += item_Click;
            return item;
        }

        void item_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            // The cast gives null for a sender that is not a ToolStripItem, and such a click is
            // ignored.
            if (item != null)
            {
                _grid.RaiseContextMenuItemClick(item, item.Tag);
            }        
        }
    }
}
