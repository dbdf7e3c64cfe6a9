namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// SpFlexGrid under the older Sb name that 042's screens test for.
    /// </summary>
    public class SbFlexGrid : SpFlexGrid
    {
    }

    /// <summary>
    /// SpFlexGridControlBase (the grid surface inside SpFlexGrid) under the older Sb name.
    /// </summary>
    public class SbFlexGridControlBase : SpFlexGridControlBase
    {
    }
}
