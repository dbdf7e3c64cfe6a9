using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 업무 화면의 오른쪽 단추 메뉴.
    /// </summary>
    [ToolboxItem(true)]
    public class SydaZaContextMenuStrip : ContextMenuStrip
    {
        public SydaZaContextMenuStrip()
        {
        }

        public SydaZaContextMenuStrip(IContainer container) : base(container)
        {
        }
    }

    /// <summary>
    /// 업무 화면의 풍선 도움말.
    /// </summary>
    public class SydaZaToolTip : ToolTip
    {
    }
}
