namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// Summary description for SpTreeTableCounterCookies.
    /// </summary>
    public class SpTreeTableCounterCookies
    {
        /// <summary>
        /// All child nodes will be aggregated.
        /// </summary>
        public const int CountAll = ushort.MaxValue;
        /// <summary>
        /// Only child nodes in a visual state will be aggregated in
        /// </summary>
        public const int CountVisible = 0x8000;
    }
}
