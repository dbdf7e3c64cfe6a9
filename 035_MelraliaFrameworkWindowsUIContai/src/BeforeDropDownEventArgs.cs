/*
 * Carries a cell's row, column and identifier as read-only values, plus an item font, item height,
 * show direction and size-restriction flag that handlers of the event can overwrite.
 */
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class BeforeDropDownEventArgs:MelraliaCancelEventArgs
	{
		private int m_row, m_col;
		private string m_cellId;
		private System.Drawing.Font m_itemFont;
		private int m_itemHeight;
		/// <summary>
		/// The constructor does not set this, so it holds the enum's default (zero) value until a
		/// handler assigns it.
		/// </summary>
		private ListShowDirection m_direction;
		/// <summary>
		/// Starts true, while the other settings come from the constructor or default to zero.
		/// </summary>
		private bool m_isRestrictize = true;// dn리스트 사이즈 조정

		public BeforeDropDownEventArgs(int row, int col, string cellId, System.Drawing.Font itemFont, int itemHeight)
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
		
		public System.Drawing.Font ItemFont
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

		public ListShowDirection ShowDirection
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
