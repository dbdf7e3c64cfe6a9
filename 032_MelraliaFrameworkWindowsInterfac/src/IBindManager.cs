using System;
using System.Windows.Forms;
using System.Data;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// 데이타 변경 event class
	/// </summary>
	public sealed class ModifiedEventArsg : EventArgs
	{
		/// <summary>
		/// Data-change event data raised by a bound source such as a grid; the receiver only
		/// applies the value.
		/// </summary>
		private int m_nRowIndex;
		private string m_strColumnName;
		private object m_data;

		/// <summary>
		/// No argument is checked; a negative row index, null column name or null data is stored as
		/// given.
		/// </summary>
		public ModifiedEventArsg(int nRowIndex, string strColumnName, object data)
		{
			m_nRowIndex = nRowIndex;
			m_strColumnName = strColumnName;
			m_data = data;
		}

		/// <summary>
		/// 변경된 데이타의 row index
		/// </summary>
		public int RowIndex
		{
			get { return m_nRowIndex; }
			set { m_nRowIndex = value; }
		}
		
		/// <summary>
		/// 변경된 데이타의 column name
		/// </summary>
		public string ColumnName
		{
			get { return m_strColumnName; }
			set { m_strColumnName = value; }
		}
		
		/// <summary>
		/// 변경된 데이타의 value
		/// </summary>
		public object Data
		{
			get { return m_data; }
			set { m_data = value; }
		}
	}

	/// <summary>
	/// Bind Manager class interface 정의;
	/// </summary>
	public interface IBindManager
	{
		/// <summary>
		/// bind Event Handller 정의
		/// </summary>
		event ModifiedEventHandler ModifiedData;
		
        /// <summary>
        /// datarow와 row index에 의해 데이타 값을 받는 method;
        /// </summary>
        /// <param name="nRowIndex"></param>
        /// <param name="RowData"></param>
		void SetDataRow(int nRowIndex, DataRow RowData);

		/// <summary>
		/// FIELDNAME과 값에 의해 데이타 값을 받는 method;
		/// </summary>
		/// <param name="ColumnName"></param>
		/// <param name="Value"></param>
		void SetModifiedData(string ColumnName, object Value);
	}
}
