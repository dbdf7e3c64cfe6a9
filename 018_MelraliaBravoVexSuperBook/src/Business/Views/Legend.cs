namespace Melralia.BravoVex.SuperBook.Business.Views
{
	/// <summary>
	/// 범주
	/// </summary>
	public class Legend
	{
		/// <summary>
		/// 범주의 색상
		/// </summary>
		public LegendColor Color;
		/// <summary>
		/// 컨트롤로부터의 X 위치
		/// </summary>
		public int X;
		/// <summary>
		/// 컨트롤로부터의 Y 위치
		/// </summary>
		public int Y;
		/// <summary>
		/// 범주의 메시지
		/// </summary>
		public string Message = string.Empty;

		/// <summary>
		/// 기본 생성자
		/// </summary>
		/// <param name="color">범주의 색상</param>
		/// <param name="message">범주의 메시지</param>
		public Legend(LegendColor color, string message)
		{
			// X and Y are not set here and stay 0 until assigned. A null message replaces the
			// empty-string default.
			Message = message;
			Color = color;
		}
	}
}
