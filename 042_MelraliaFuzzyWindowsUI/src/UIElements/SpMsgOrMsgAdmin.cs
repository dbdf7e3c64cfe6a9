namespace Melralia.Fuzzy.Windows.UI.UIElements{
	#region - SpMsgOrMsgAdmin : 나열형 -
	/// <summary>
	/// SpMsgOrMsgAdmin의 요약 설명입니다.
	/// </summary>
	public enum SpMsgOrMsgAdmin
	{
		///<summary>Message</summary>
		Message = 0,
		///<summary>MessageAdmin</summary>
		MessageAdmin = 1
	}
	#endregion
}
