/*
 * Event data for a click on a link inside a grid cell. The constructor fixes the cell's row,
 * column, id and text, and the properties expose them read-only.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class CellLinkClickedEventArgs : SpMelraliaEventArgs
	{
		private int m_row = -1;
		private int m_col = -1;
        private string m_cellId = string.Empty;
		private string m_url = string.Empty;
		private string m_text = string.Empty;

        /// <summary>
        /// The values are stored as given, so a null cellId or text replaces the empty-string
        /// defaults.
        /// </summary>
        public CellLinkClickedEventArgs(int row, int col, string cellId, string text)
		{
			m_row = row;
			m_col = col;
			m_cellId = cellId;
			m_text = text;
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

		public string Text
		{
			get
			{
				return m_text;
			}
		}
	}
}
