/*
 * An empty internal class with only a parameterless constructor and no state.
 */
namespace Melralia.Framework.Windows.UI.Forms
{
    internal class SpFormBase
    {
        public SpFormBase()
        {
        }
    }
}
