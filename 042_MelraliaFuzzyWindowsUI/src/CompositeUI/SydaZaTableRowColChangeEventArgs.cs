namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
	using System;

	/// <summary>
	/// SpTable의 row,col 변경 이벤트에 대한 데이터를 가지고 있다.
	/// </summary>
	public class SydaZaTableRowColChangeEventArgs : EventArgs
	{
		/// <summary>
		/// 취소 여부
		/// </summary>
		private bool m_Cancel = false;

		/// <summary>
		/// 변수
		/// </summary>
		private int	m_nOld = 0;

		/// <summary>
		/// 변수
		/// </summary>
		private int	m_nNew = 0;
	
		/// <summary>
		/// SydaZaTableRowColChangeEventArgs 생성자
		/// </summary>
		public SydaZaTableRowColChangeEventArgs()
		{
		}	
		
		/// <summary>
		/// SydaZaTableRowColChangeEventArgs 생성자
		/// </summary>
		/// <param name="nOld">변경 전</param>
		/// <param name="nNew">변경 후</param>
		public SydaZaTableRowColChangeEventArgs(int nOld, int nNew)
		{
			// The parameterless constructor leaves both values at zero.
			m_nOld = nOld;
			m_nNew = nNew;
		}	

		/// <summary>
		/// Cancel
		/// </summary>
		public bool Cancel 
		{ 
			// Raisers can read Cancel after handlers run to decide whether to block the row or
			// column change; it starts false.
			get
			{
				return m_Cancel;	
			}
			set
			{
				m_Cancel = value;
			}
		}
		
		/// <summary>
		/// 변경 전 OldValue
		/// </summary>
		public int OldValue 
		{ 
			get
			{
				return m_nOld;	
			}
			set
			{
				m_nOld = value;
			}
		}

		/// <summary>
		/// 변경 후 NewValue
		/// </summary>
		public int NewValue 
		{ 
			get
			{
				return m_nNew;	
			}
			set
			{
				m_nNew = value;
			}
		}
	}
}
