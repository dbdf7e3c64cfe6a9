namespace Melralia.BravoVex.SuperBook.Business.Views
{
	/// <summary>
	/// BusinessCommandArgument에 사용될 객체
	/// </summary>
	public class BusinessCommandArgument
	{
		/// <summary>
		/// 기본 Tag로 user 사용자 인터페이스쪽에 전달할 인자
		/// </summary>
		public object Tag;
		/// <summary>
		/// 시작일자(To_date, 사용자 인터페이스에서 해당 일자로 입력되어야 함)
		/// </summary>
		public string FromDateTime = string.Empty;
		/// <summary>
		/// 마감일자(To_date, 사용자 인터페이스에서 해당 일자로 입력되어야 함)
		/// </summary>
		public string ToDateTime = string.Empty;

		/// <summary>
		/// user 소스에 전달될 수 있는 Arguement 형태
		/// </summary>
		public object Dummy1 { get; set; }
		/// <summary>
		/// Dummy1 to Dummy5 start null and are untyped. The receiving screen must know what each
		/// slot holds and cast it. FromDateTime and ToDateTime start as empty strings, not null.
		/// </summary>
		public object Dummy2 { get; set; }
		public object Dummy3 { get; set; }
		public object Dummy4 { get; set; }
		public object Dummy5 { get; set; }

		/// <summary>
		/// 기본 생성자
		/// </summary>
		public BusinessCommandArgument() { }
	}
}
