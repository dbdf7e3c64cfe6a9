using Melralia.Framework.Windows.UI.BaseUIElements;

namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    /// <summary>
    /// The Fuzzy kit's table layout panel: the framework's table layout base under the SydaZa name
    /// that dialogs lay their rows out in.
    /// </summary>
    public class SydaZaTableLayout : SpTableLayoutBase
    {
    }
}
