using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 메뉴 노드(IMenuNode)를 위에서 아래로 그리는 메뉴 트리. 펼친 노드의 하위 노드를 들여 그리고,
    /// 누른 노드를 NodeMouseClick으로 알린다.
    /// </summary>
    [ToolboxItem(true)]
    public class SydaZaMenuTree : Control
    {
        private const int RowHeight = 20;
        private const int Indent = 12;
        private readonly MenuNodeCollection nodes;

        public event SydaZaNodeMouseClickEventHandler NodeMouseClick;

        public SydaZaMenuTree()
        {
            nodes = new MenuNodeCollection(null);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public MenuNodeCollection Nodes
        {
            get { return nodes; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 0;
            using (Brush brush = new SolidBrush(ForeColor))
                Walk(nodes, 0, ref y, (node, depth, top) => e.Graphics.DrawString(node.NodeText, Font, brush, depth * Indent + 2, top + 3));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            IMenuNode hit = null;
            int y = 0;
            Walk(nodes, 0, ref y, (node, depth, top) => { if (e.Y >= top && e.Y < top + RowHeight) hit = node; });
            if (hit == null) return;
            hit.IsExpend = !hit.IsExpend;
            hit.IsCollapse = !hit.IsExpend;
            Invalidate();
            if (NodeMouseClick != null) NodeMouseClick(this, new SydaZaNodeMouseClickEventArgs(hit, e.Button, e.Clicks, e.X, e.Y));
        }

        private void Walk(MenuNodeCollection list, int depth, ref int y, Action<IMenuNode, int, int> visit)
        {
            foreach (IMenuNode node in list)
            {
                node.MenuTree = this;
                node.Location = new Point(depth * Indent, y);
                visit(node, depth, y);
                y += RowHeight;
                if (node.IsExpend && node.Nodes != null) Walk(node.Nodes, depth + 1, ref y, visit);
            }
        }
    }
}
