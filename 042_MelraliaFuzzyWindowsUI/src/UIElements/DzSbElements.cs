using System.ComponentModel;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>SuperBook 화면의 단추: SydaZaButton에 SuperBook 단추 모양(Style1, Style2)을 더한 것</summary>
    public class DzSbButton : SydaZaButton
    {
        public new enum ButtonStyle
        {
            Style1,
            Style2,
        }

        private ButtonStyle buttonStyle = ButtonStyle.Style1;

        public new ButtonStyle NowButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; Invalidate(); }
        }
    }

    /// <summary>SuperBook 화면의 오른쪽 단추 메뉴</summary>
    [ToolboxItem(true)]
    public class DzSbContextMenuStrip : SydaZaContextMenuStrip
    {
    }

    /// <summary>SuperBook 오른쪽 단추 메뉴의 한 줄</summary>
    public class DzSbToolStripMenuItem : ToolStripMenuItem
    {
    }
}
