/*
 * Carries a movement direction and a cell position for a query about where the current cell goes
 * next. Every property has a public setter, so handlers can rewrite the direction, row and column
 * in place and report back through Result.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// Summary description for SpQueryNextCurrentCellPositionEventArgs.
	/// </summary>
	public class GridQueryNextCurrentCellPositionEventArgs : SpMelraliaHandledEventArgs
	{
		private DirectionType direction;
		private int rowIndex;
		private int colIndex;
		/// <summary>
		/// Stays false until a handler sets it.
		/// </summary>
		private bool result;

		public GridQueryNextCurrentCellPositionEventArgs(DirectionType direction, int rowIndex, int colIndex)
		{
			this.direction = direction;
			this.rowIndex = rowIndex;
			this.colIndex = colIndex;
		}

		public DirectionType Direction
		{
			get { return this.direction; }
			set { this.direction = value; }
		}

		public int RowIndex
		{
			get { return this.rowIndex; }
			set { this.rowIndex = value; }
		}

		public int ColIndex
		{
			get { return this.colIndex; }
			set { this.colIndex = value; }
		}

		public bool Result
		{
			get { return this.result; }
			set { this.result = value; }
		}
	}
}
