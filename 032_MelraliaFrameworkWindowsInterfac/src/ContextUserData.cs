namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// 컨텍스트 메뉴 사용자 데이타
	/// </summary>
	public class ContextUserData
	{
		private ContextMenuWhere m_Where;
		/// <summary>
		/// Starts as five empty slots; the setter can replace it with an array of any length or
		/// null, so check the length before indexing.
		/// </summary>
		private object[] m_UserData = new object[5];

		/// <summary>
		/// Where defaults to Grid, the enum's zero value.
		/// </summary>
		public ContextUserData()
		{ }

		public ContextUserData(ContextMenuWhere where)
		{
			Where = where;
		}

		/// <summary>
		/// 컨텍스트 메뉴가 열린 위치
		/// </summary>
		public ContextMenuWhere Where
		{
			get { return m_Where; }
			set { m_Where = value; }
		}

		/// <summary>
		/// 사용자 데이타
		/// </summary>
		public object[] UserData
		{
			get { return m_UserData; }
			set { m_UserData = value; }
		}
	}
}
