/*
 * Carries one key press made while a grid cell is being edited. The constructor fixes the cell ID,
 * row, column and key, and a handler may later replace KeyChar or set Handled.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class SpMelraliaKeyPressEditEventArgs : SpMelraliaEventArgs
	{
		string m_cellId;
		/// <summary>
		/// The -1 defaults are always replaced by the constructor's row and col arguments.
		/// </summary>
		int m_row = -1;
		int m_col = -1;
		bool m_handled;
		char m_keyChar;

		public SpMelraliaKeyPressEditEventArgs(string cellId, int row, int col, char key)
		{
			this.m_cellId = cellId;
			this.m_row = row;
			this.m_col = col;
			this.m_keyChar = key;
		}

		#region ¼Ó¼º

		public string CellID
		{
			get
			{
				return m_cellId;
			}
		}

		public int Row
		{
			get
			{
				return m_row;
			}
		}

		public int Col
		{
			get
			{
				return m_col;
			}
		}

		/// <summary>
		/// Starts as false, because the constructor never sets it.
		/// </summary>
		public bool Handled
		{
			get
			{
				return m_handled;
			}
			set
			{
				if (this.m_handled != value)
				this.m_handled = value;
			}
		}

		/// <summary>
		/// Writable, so whoever receives the event can replace the key.
		/// </summary>
		public char KeyChar
		{
			get
			{
				return this.m_keyChar;
			}
			set
			{
				if (this.m_keyChar != value)
				this.m_keyChar = value;
			}
		}

		#endregion
	}
}
