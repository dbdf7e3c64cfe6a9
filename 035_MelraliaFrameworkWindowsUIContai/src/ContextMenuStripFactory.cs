/*
 * Gives callers one static point that builds a context menu strip bound to a grid.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	internal class ContextMenuStripFactory
	{
		#region Public Methods

		public static ContextMenuStripExt CreateInstance(OneGridControlBase grid)
		{
			return new ContextMenuStripExt(grid);
		}

		#endregion Public Methods
	}
}
