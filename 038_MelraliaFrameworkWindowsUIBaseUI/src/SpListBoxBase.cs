using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// The list box base of the Sp family, as SbListBoxBase is for Sb.
    /// </summary>
    [ToolboxItem(false)]
    public class SpListBoxBase : SbListBoxBase
    {
    }
}
