namespace Melralia.Fuzzy.Windows.UI.UIElements{
	#region - SydaZaCalendarEventHandler : CalendarEvent -
	///<summary>
	/// SydaZaCalendarEventHandler의 요약 설명입니다.
	///</summary>
	public delegate void SydaZaCalendarEventHandler(object sender, SydaZaCalendarEventArgs e);
	#endregion

	#region - SydaZaTitletChangeEventHandler : CalendarEvent -
	///<summary>
	/// SydaZaTitletChangeEventHandler의 요약 설명입니다.
	///</summary>
	public delegate void SydaZaTitletChangeEventHandler(object sender, SydaZaTitletChangeEventArgs e);
	#endregion

	#region - SydaZaNodeMouseClickEventHandler : Melralia CalendarEvent -
	///<summary>
	/// SydaZaNodeMouseClickEventHandler의 요약 설명입니다.
	///</summary>
	public delegate void SydaZaNodeMouseClickEventHandler(object sender, SydaZaNodeMouseClickEventArgs e);
	#endregion

	#region - SydaZaSelectedItemEventHandler : CalendarEvent -
	///<summary>
	/// SydaZaSelectedItemEventHandler의 요약 설명입니다.
	///</summary>
	public delegate void SydaZaSelectedItemEventHandler(object sender, SydaZaSelectedItemEventArgs e);
	#endregion
}
