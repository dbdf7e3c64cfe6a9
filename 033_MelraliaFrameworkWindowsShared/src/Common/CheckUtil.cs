namespace Melralia.Framework.Windows.Shared.Common
{
	/// <summary>
	/// Static checks of dates and Korean registration numbers, handed on to the report
	/// designer's CheckUtil that holds them.
	/// </summary>
	public static class CheckUtil
	{
		private static readonly Melralia.ReportDesigner.Components.Environment.CheckUtil s_check =
			new Melralia.ReportDesigner.Components.Environment.CheckUtil();

		public static bool HfxIsDate(string sDate) { return s_check.HfxIsDate(sDate); }
		public static bool HfxCheckID(string strPN) { return s_check.HfxCheckID(strPN); }
		public static bool HfxCheckCID(string strCN) { return s_check.HfxCheckCID(strCN); }
		public static bool HfxCheckBN(string strBN) { return s_check.HfxCheckBN(strBN); }
		public static bool HfxIsDigit(string strValue) { return s_check.HfxIsDigit(strValue); }
		public static string HfxWon(string strWon, bool bMode) { return s_check.HfxWon(strWon, bMode); }
		public static int HfxGetLastDay(int nYear, int nMonth) { return s_check.HfxGetLastDay(nYear, nMonth); }
		public static bool BL<T>(T a, T b, T c) where T : System.IComparable<T> { return s_check.BL(a, b, c); }
		public static bool HfxIsDate(string sYear, string sMonth, string sDay) { return s_check.HfxIsDigit(sYear + sMonth + sDay) && s_check.HfxIsDate(sYear + sMonth + sDay); }
		/// <summary>True when the date (yyyyMMdd) lies within the accounting period sDate..eDate.</summary>
		public static bool IsInAccountYear(string sDate, string eDate, string date) { return string.CompareOrdinal(sDate, date) <= 0 && string.CompareOrdinal(date, eDate) <= 0; }
		/// <summary>True when both ends lie within the period and the range runs forward.</summary>
		public static bool IsInAccountYear(string sDate, string eDate, string fDate, string tDate) { return IsInAccountYear(sDate, eDate, fDate) && IsInAccountYear(sDate, eDate, tDate) && string.CompareOrdinal(fDate, tDate) <= 0; }
	}
}
