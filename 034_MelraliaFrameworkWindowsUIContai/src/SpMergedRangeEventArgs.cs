using System;
using C1.Win.C1FlexGrid;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	#region C1FlexGrid와 동일한 MergedRangeEventArgs정의
	/// <summary>
	/// MergedRangeEventArgs class.
	/// </summary>
	public class SpMergedRangeEventArgs : SpMelraliaEventArgs
	{
		private int row;
		private int col;
		private bool clip;
		private CellRange cellRange;
		public SpMergedRangeEventArgs(int row, int col, bool clip,
			CellRange rg)
		{
			this.row = row;
			this.col = col;
			this.clip = clip;
			cellRange = rg;
		}
		/// <summary>
		/// Event 발생한 행
		/// </summary>
		public int Row
		{
			get
			{
				return row;
			}
		}
		/// <summary>
		/// Event 발생한 열
		/// </summary>
		public int Col
		{
			get
			{
				return col;
			}
		}
		/// <summary>
		/// Gets or sets the combined range containing multiple cells for the specified row and column indexes.
		/// </summary>
		public CellRange Range
		{
			get
			{
				return cellRange;
			} 
			// Handlers assign this to change the range reported for the cell.
			set
			{
				cellRange = value;	
			}
		}
	}
	#endregion
}
