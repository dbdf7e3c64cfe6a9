/*
 * Immutable event data naming one cell by row, column and cell ID. CurrentCell.BeginEdit passes
 * one to the grid's OnSetupEditor once the cell's editor has been initialized.
 */
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class CellEventArgs : MelraliaEventArgs
	{
		private int rowIndex;
		private int colIndex;
		private string cellId;
		
		public CellEventArgs(int rowIndex, int colIndex, string cellId) {
			this.rowIndex = rowIndex;
			this.colIndex = colIndex;
			this.cellId = cellId;
		}
		
		public int RowIndex{ 
			get { return rowIndex; }
		}

		public int ColIndex { 
			get { return colIndex; }
		}

		public string CellID {
			get { return cellId; }
		}
	}
}
