/*
 * Cancelable event data raised before a grid drop-down opens. The cell's row, column and id are
 * read-only. Handlers can change the item font, item height, show direction and size restriction
 * to alter how the list appears.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	using System.Drawing;

	/// <summary>
	/// DropDownList, Calendar, Time에서 BeforeDropDown Event에 대한 두번째 인자.
	/// </summary>
	public class SpBeforeDropDownEventArgs : SpMelraliaCancelEventArgs
	{
		private int m_row = -1 , m_col = -1;
        private string m_cellId = string.Empty;
		private Font m_itemFont = null;
		private int m_itemHeight = -1;
		/// <summary>
		/// The direction is left unset by the constructor, so it keeps the enum's default value
		/// unless a handler sets it.
		/// </summary>
		private SpListShowDirection m_direction;
		/// <summary>
		/// Defaults to true, so size is restricted unless a handler turns it off.
		/// </summary>
		private bool m_isRestrictize = true;

		public SpBeforeDropDownEventArgs(int row, int col, string cellId, Font itemFont, int itemHeight)
		{
			m_row = row;
			m_col = col;
			m_cellId = cellId;
			m_itemFont = itemFont;
			m_itemHeight = itemHeight;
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

		public Font ItemFont
		{
			get
			{
				return m_itemFont;
			}
			set
			{
				m_itemFont = value;
			}
		}

		public int ItemHeight
		{
			get
			{
				return m_itemHeight;
			}
			set
			{
				m_itemHeight = value;
			}
		}

		public SpListShowDirection ShowDirection
		{
			get
			{
				return m_direction;
			}
			set
			{
				m_direction = value;
			}
		}
		/// <summary> 크기를 제한 할 것인가를 설정한다. 외부에서 나오는 넓이를 무시할 경우 Grid넓이 타입으로 나옴 </summary>
		public bool IsRestrictSize
		{
			get
			{
				return m_isRestrictize;
			}
			set
			{
				m_isRestrictize = value;
			}
		}
	}
}
