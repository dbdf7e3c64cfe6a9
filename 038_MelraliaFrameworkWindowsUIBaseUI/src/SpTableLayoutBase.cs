namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// SbTableLayoutBase under the Sp name that 042's composite control tests its parent for.
    /// </summary>
    public abstract class SpTableLayoutBase : SbTableLayoutBase
    {
    }
}
