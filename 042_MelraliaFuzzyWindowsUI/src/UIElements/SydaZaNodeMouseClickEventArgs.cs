using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// MenuNode를 마우스로 클릭했을 때 발생하는 이벤트 정보를 가지고 있는 클래스
    /// </summary>
    public class SydaZaNodeMouseClickEventArgs : MouseEventArgs
    {
        /// <summary>
        /// Set only by the constructor. The Node setter below stores nothing, so the node cannot
        /// change after construction.
        /// </summary>
        private IMenuNode node;

        /// <summary>
        /// SydaZaNodeMouseClickEventArgs 생성자
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="button">button</param>
        /// <param name="clicks">clicks</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        public SydaZaNodeMouseClickEventArgs(IMenuNode node,
            System.Windows.Forms.MouseButtons button, int clicks, int x, int y):base(button,clicks,x,y,0)
        {
            // The mouse wheel delta passed to the base constructor is always 0.
            this.node = node;
        }
        /// <summary>
        /// Node
        /// </summary>
        public IMenuNode Node
        {
            get { return node; }
            private set { }
        }
    }
}
