using System.ComponentModel;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// The tab control base of the Sp family, as SbTabControlExBase is for Sb.
    /// </summary>
    [ToolboxItem(false)]
    public class SpTabControlExBase : SbTabControlExBase
    {
    }
}
