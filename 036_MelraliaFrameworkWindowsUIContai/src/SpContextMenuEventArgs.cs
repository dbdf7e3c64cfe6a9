/*
 * Carries the row, column, cell id and menu strip of a context-menu event. These are fixed by the
 * constructor and exposed read-only, and cancellation comes from SpMelraliaCancelEventArgs.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class SpContextMenuEventArgs : SpMelraliaCancelEventArgs
	{
		private int m_row;
		private int m_col;
		private string m_cellId;
		private SpContextMenuStripExt m_contextMenu;

		/// <summary>
		/// Values are stored exactly as given, with no range or null checks.
		/// </summary>
		public SpContextMenuEventArgs(int row, int col, string cellId, SpContextMenuStripExt contextMenu)
		{
			m_row = row;
			m_col = col;
			m_cellId = cellId;
			m_contextMenu = contextMenu;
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
		public string CellID
		{
			get
			{
				return m_cellId;
			}
		}
		public SpContextMenuStripExt ContextMenuStrip
		{
			get
			{
				return m_contextMenu;
			}
		}

	}
}
