using System;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
    /// <summary>
    /// MemoryChecker가 지켜보는 컨트롤 트리(WRTreeNode)를 보여 주는 창. 해제된 컨트롤은 회색이 된다.
    /// </summary>
    internal class RefStatusViewer : Form
    {
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill };

        public RefStatusViewer()
        {
            Text = "Reference Status";
            Controls.Add(_tree);
        }

        public TreeNodeCollection Nodes
        {
            get { return _tree.Nodes; }
        }
    }
}
