using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.Drawing;


namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// A node in a menu tree, which links both ways: Parent points up, Nodes holds the children,
    /// and MenuTree names the owning tree.
    /// </summary>
    public interface IMenuNode
    {
        /// <summary>
        /// Add
        /// </summary>
        void Add(string text);

        /// <summary>
        /// 하위 제목 목록
        /// </summary>
        MenuNodeCollection Nodes { get; }

        /// <summary>
        /// 상위 제목
        /// </summary>
        IMenuNode Parent{get; set;}

        /// <summary>
        /// MenuTree
        /// </summary>
        SydaZaMenuTree MenuTree { get; set; }

        /// <summary>
        /// Location and Width together give the area the node takes up when the tree lays out and
        /// draws its nodes.
        /// </summary>
        Point Location { get; set; }

        /// <summary>
        /// 확장 여부
        /// </summary>
        bool IsExpend { get; set; }

        /// <summary>
        /// 축소 여부
        /// </summary>
        bool IsCollapse { get; set; }

        /// <summary>
        /// Node 폭
        /// </summary>
        int Width { get; set; }  

        /// <summary>
        /// Node 이름
        /// </summary>
        string NodeText { get; set; }
    }
}
