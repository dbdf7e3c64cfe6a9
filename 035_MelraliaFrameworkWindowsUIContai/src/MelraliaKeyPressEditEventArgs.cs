/*
 * Holds the cell ID, row, column and typed character of a key press inside a cell editor. Handled
 * and KeyChar can be changed by whoever receives it. Row and column start at -1, but the only
 * constructor overwrites them, and the setters assign only when the value differs, which has the
 * same effect as plain assignment.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class MelraliaKeyPressEditEventArgs : MelraliaEventArgs
	{
		private string m_cellId;
		private bool m_handled;
		private char m_keyChar;
		private int m_row = -1;
		private int m_col = -1;

		public MelraliaKeyPressEditEventArgs(string cellId, int row, int col, char key)	{
			this.m_cellId = cellId;
			this.m_row = row;
			this.m_col = col;
			this.m_keyChar = key;
		}

		public string CellID {
			get { return this.m_cellId; }
		}

		public int Row {
			get { return this.m_row; }
		}

		public int Col {
			get { return this.m_col; }
		}

		public bool Handled {
			get { return this.m_handled; }
			set {
				if (this.m_handled != value)
					this.m_handled = value;
			}
		}
		public char KeyChar{
			get { return this.m_keyChar; }
			set {
				if (this.m_keyChar != value)
					this.m_keyChar = value;
			}
		}
	}
}
