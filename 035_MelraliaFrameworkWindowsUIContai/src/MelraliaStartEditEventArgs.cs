using Melralia.Framework.Windows.UI.Containers.OneGrid;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// This adds nothing to MelraliaRowColEventArgs. The separate type marks the start of a cell
	/// edit.
	/// </summary>
	public class MelraliaStartEditEventArgs : Melralia.Framework.Windows.UI.Containers.OneGrid.MelraliaRowColEventArgs 
	{

		public MelraliaStartEditEventArgs(string cellId, int row, int col) 
			: base(cellId, row, col)
		{
		}
	}

}
