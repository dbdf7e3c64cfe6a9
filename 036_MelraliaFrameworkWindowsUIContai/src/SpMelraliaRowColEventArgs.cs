namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// Adds a cell ID and position to the cancel arguments. The setters are internal, so handlers
	/// can read the cell but not redirect it.
	/// </summary>
	public class SpMelraliaRowColEventArgs : SpMelraliaCancelEventArgs
	{
		/// <summary>
		/// 해당 이벤트가발생한 셀 ID
		/// </summary>
		private string m_cellId;

		/// <summary>
		/// 해당 셀의 행의 위치정보 
		/// </summary>
		private int m_row = -1;

		/// <summary>
		/// 해당 셀의 열의 위치정보
		/// </summary>
		private int m_col = -1;
		
		/// <summary>
		/// 셀 ID, row, col을 설정하여 SpMelraliaRowColEventArgs를 초기화한다.
		/// </summary> 
		/// <param name="row">셀의 행</param>
		/// <param name="col">셀의 열</param>
		public SpMelraliaRowColEventArgs(string cellId, int row, int col)
		{
			this.m_cellId = cellId;
			this.m_row = row;
			this.m_col = col;
		} 

		/// <summary>
		/// SpMelraliaRowColEventArgs의 속성이 CellID인 get,set에 관한 property 이다.
		/// </summary>
		public string CellID
		{
			get{ return m_cellId; }
			internal set
			{ 
				if(m_cellId != value)
				{ 
					m_cellId = value;
				}
			}
		}
		/// <summary>
		/// SpMelraliaRowColEventArgs의 속성이 Row인 get,set에 관한 property 이다.
		/// </summary>
		public int Row
		{
			get{ return m_row; }
			internal set
			{ 
				if(m_row != value)
				{ 
					m_row = value;
				}
			}
		}
		/// <summary>
		/// SpMelraliaRowColEventArgs의 속성이 Col인 get,set에 관한 property 이다.
		/// </summary>
		public int Col
		{
			get { return m_col; }
			internal set
			{ 
				if(m_col != value)
				{ 
					m_col = value;
				}
			}
		}
	}
}
