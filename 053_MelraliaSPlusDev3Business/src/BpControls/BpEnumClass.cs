namespace Melralia.SPlus.Dev3.Business.BpControls
{
	/// <summary>
	/// 자주 사용되는 도우미 메소드 집합이다.
	/// ENUM 모음.
	/// </summary>   
	public class BpEnumClass
	{
		/// <summary>
		/// 날짜 구분
		/// </summary>
		public enum DateTypeEnum
		{
			/// <summary>
			/// 년도(YEAR)
			/// </summary>
			YEAR,

			/// <summary>
			/// 월(MON)
			/// </summary>
			MON,

			/// <summary>
			/// 일(DAY)
			/// </summary>
			DAY
		}


		/// <summary>
		/// 월 구분 BpMonthControl Date Yyyyp 에서 사용
		/// </summary>
		public enum MonthTypeEnum
		{
			/// <summary>
			/// 월(월) 콤보박스(ComboBox)
			/// </summary>
			ComboBox,

			/// <summary>
			/// 숫자 다이얼로그(TextEditor)
			/// </summary>
			TextEditor
		}
	}
}
