using System.ComponentModel;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// Base of the screens' status strip; adds nothing to StatusStrip.
    /// </summary>
    [ToolboxItem(false)]
    public class SpStatusStripBase : StatusStrip
    {
    }
}
