namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
	/// <summary>
	/// 열 변경 후 발생하는 이벤트를 처리합니다.
	/// </summary>
	public delegate void SydaZaAfterColChangeEventHandler(object sender, SydaZaTableRowColChangeEventArgs e);

	/// <summary>
	/// 행 변경 후 발생하는 이벤트를 처리합니다.
	/// </summary>
	public delegate void SydaZaAfterRowChangeEventHandler(object sender, SydaZaTableRowColChangeEventArgs e);

	/// <summary>
	/// 열 변경 전 발생하는 이벤트를 처리합니다.
	/// </summary>
	public delegate void SydaZaBeforeColChangeEventHandler(object sender, SydaZaTableRowColChangeEventArgs e);

	/// <summary>
	/// 행 변경 전 발생하는 이벤트를 처리합니다.
	/// </summary>
	public delegate void SydaZaBeforeRowChangeEventHandler(object sender, SydaZaTableRowColChangeEventArgs e);

	/// <summary>
	/// - Broswer 이용 application구현시 browser에서 page bind가 끝나는 시점을 얻기위함
	/// </summary>
	public delegate void SydaZaContainerBindEventHandler(object sender, SydaZaContainerBindEventArgs e);
}
