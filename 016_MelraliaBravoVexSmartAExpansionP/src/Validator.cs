using System;
using System.Data;
using System.Text;
using System.Reflection;
using Melralia.Interface.Data;
using Melralia.Fuzzy;
using Melralia.Fuzzy.Windows.UI.Forms;

namespace Melralia.BravoVex.SmartA.ExpansionPack
{

	public class Validator
	{

		/// <summary>
		/// 기본타입 변환 메서드, 변환작업의 에러방지와 코드 중복 작업을 줄이기 위한 구조
		/// </summary>
		public static bool TryParse <T>(string s, out T result) where T:struct, IFormattable, IComparable, IConvertible
		{

			// On any failure the result is default(T), for example 0 for int.
			try
			{
				Type t = typeof(T);

				Type[] paramTypes = new Type[2] { typeof(string), t.MakeByRefType() };

				MethodInfo tryParseMethod = typeof(T).GetMethod("TryParse", paramTypes);

				object[] parameters = new object[2] { s, null };

				// If T has no public static TryParse(string, out T), GetMethod returns null and
				// Invoke throws. The catch below turns that into false.
				bool succeed = (bool)tryParseMethod.Invoke(null, parameters);

				if (!succeed)
				{
					result = default(T);
					return false;
				}

				// Invoke copies the out argument back into the parameters array, so the parsed
				// value is read from here.
				result = (T)parameters[1];
				return true;
			}
			catch (Exception)
			{
				result = default(T);
				return false;
			}
		}

		/// <summary>
		/// 기본타입 DefaultValue 변환 메서드, 변환실패시 기본값을 지정
		/// </summary>
		public static bool TryParse <T>(string s, out T result, T defaultValue) where T:struct, IFormattable, IComparable, IConvertible
		{
			// On any failure the result is the supplied defaultValue. The return value still
			// reports whether parsing succeeded.
			try
			{
				Type t = typeof(T);

				Type[] paramTypes = new Type[2] { typeof(string), t.MakeByRefType() };

				MethodInfo tryParseMethod = typeof(T).GetMethod("TryParse", paramTypes);

				object[] parameters = new object[2] { s, null };

				bool succeed = (bool)tryParseMethod.Invoke(null, parameters);

				if (!succeed)
				{
					result = defaultValue;
					return false;
				}

				result = (T)parameters[1];
				return true;
			}
			catch (Exception)
			{
				result = defaultValue;
				return false;
			}
		}

		/// <summary>
		/// DataResult의 유효성검사
		/// 함수의 결과로 IDataResult.ResultDataSet 전체검사(IsSafeDataSet)한다.
		/// </summary>
		/// <param name="dataResult">IDataResult 인스턴스</param>
		/// <param name="validateType">유효성검사 항목</param>
		/// <returns>유효성 <c>true</c>이면 유효함, <c>false</c>이면 유효하지 않음</returns>
		public static bool IsSafeDataResult (IDataResult dataResult, ValidateType validateType)
		{
			if (dataResult == null)
				return false;

			// The checks cascade by enum order. Each higher ValidateType also runs every lower
			// check, for example TABLE_COLUMN_ROW_TYPE requires a table, a column and a row.
			if (validateType >= ValidateType.NULL_TYPE)
				return IsSafeDataSet(dataResult.ResultDataSet, validateType);

			return true;
		}

		/// <summary>
		/// DataSet의 유효성검사
		/// DataSet의 결과로 Table(0번재 Table) 1개 몇(IsSafeDataTable)하고 검사한다. 
		/// </summary>
		/// <param name="dataSet">IDataResult.ResultDataSet 인스턴스</param>
		/// <param name="validateType">유효성검사 항목</param>
		/// <returns>유효성 <c>true</c>이면 유효함, <c>false</c>이면 유효하지 않음</returns>
		public static bool IsSafeDataSet (DataSet dataSet, ValidateType validateType)
		{
			if (dataSet == null)
				return false;
			if (validateType >= ValidateType.TABLE_TYPE)
			{
				if (dataSet.Tables == null || dataSet.Tables.Count == 0)
					return false;

				// Only the first table is checked; any further tables are ignored.
				return IsSafeDataTable(dataSet.Tables[0], validateType);
			}

			return true;
		}

		/// <summary>
		/// DataTable의 dataTable의 Data유효성검사
		/// 1번째 Column이 존재하는지 검사(드폴트)
		/// </summary>
		/// <param name="dataTable">검사대상 DataSet/param>
		/// <param name="validateType">유효성검사 항목</param>
		/// <returns>유효성 <c>true</c>이면 유효함, <c>false</c>이면 유효하지 않음</returns>
		public static bool IsSafeDataTable (DataTable dataTable, ValidateType validateType)
		{
			if (dataTable == null)
				return false;

			if (validateType >= ValidateType.TABLE_COLUMN_TYPE)
				return IsExistDataColumn(dataTable, validateType);

			return true;
		}

		/// <summary>
		/// DataTable의 dataTable의 Column유효성검사
		/// 1번째 row가 존재하는지 검사(드폴트)
		/// </summary>
		/// <param name="dataTable">검사대상 DataSet/param>
		/// <param name="validateType">유효성검사 항목</param>
		/// <returns>유효성 <c>true</c>이면 유효함, <c>false</c>이면 유효하지 않음</returns>
		private static bool IsExistDataColumn (DataTable dataTable, ValidateType validateType)
		{
			if (dataTable == null || dataTable.Columns.Count == 0)
				return false;

			if (validateType >= ValidateType.TABLE_COLUMN_ROW_TYPE)
				return IsExistDataRow(dataTable, validateType);

			return true;
		}

		/// <summary>
		/// DataTable의 Data유효성검사 
		/// </summary>
		/// <param name="dataTable">검사대상 DataSet/param>
		/// <param name="validateType">유효성검사 항목</param>
		/// <returns>유효성 <c>true</c>이면 유효함, <c>false</c>이면 유효하지 않음</returns>
		private static bool IsExistDataRow (DataTable dataTable, ValidateType validateType)
		{
			return dataTable != null && dataTable.Rows.Count != 0;
		}

		/// <summary>
		/// DataTable에 dataTable의 Column유효성검사
		/// </summary>
		/// <param name="dataTable">검사대상 DataSet/param>
		/// <param name="columnName">검사할 Column 이름</param>
		/// <returns>유효성 <c>true</c>이면 유효함, <c>false</c>이면 유효하지 않음</returns>
		public static bool IsExistDataColumn (DataTable dataTable, string columnName)
		{
			// This returns false for a table with no rows even when the column exists, so an empty
			// query result never passes.
			if (dataTable == null || dataTable.Rows.Count == 0)
				return false;

			return dataTable.Columns.Contains(columnName);
		}

		/// <summary>
		/// 유효한 값 여부
		/// null or DBNull 검사
		/// MessageUtil의 메서드와 유사
		/// </summary>
		/// <param name="o">검사값</param>
		/// <returns>유효성 <c>true</c>이면 유효함, <c>false</c>이면 유효하지 않음</returns>
		/// <remarks>
		/// true를 반환하는 경우 - Value가 null도 아니고, empty도 아닌 객체인 경우
		/// false를 반환하는 경우 -Value가  null 인 경우, DBNull.Value인 경우 Empty인 경우
		/// </remarks>
		public static bool IsSafeValue (object o)
		{
			if (o == null || o == DBNull.Value)
				return false;
			// Strings made only of whitespace count as not safe, just like null and DBNull.
			if (o is String)
				return !String.IsNullOrEmpty((o as string).Trim());

			return true;
		}

		/// <summary>
		/// 유효한 값 여부(문자열의 경우 trim한다)
		/// null or DBNull 검사, MessageUtil의 메서드와 유사 
		/// </summary>
		/// <param name="o">검사값</param>
		/// <param name="runTrim"><c>true</c>이면 trim 실행, <c> false</c>이면 실행하지 않음</param>
		/// <returns>유효성 <c>true</c>이면 유효함, <c>false</c>이면 유효하지 않음</returns>
		/// <remarks>
		/// true를 반환하는 경우 - Value가 null도 아니고, empty도 아닌 객체인 경우
		/// false를 반환하는 경우 -Value가  null 인 경우, DBNull.Value인 경우 Empty인 경우
		///</remarks>
		public static bool IsSafeValue (object o, bool runTrim)
		{
			if (runTrim)
			{
				if (o == null || o == DBNull.Value)
					return false;
				if (o is string)
					return !String.IsNullOrEmpty((o as string).Trim());

				return true;
			}

			return IsSafeValue(o);
		}

		/// <summary>
		/// 문자열을 자르는데 오류 발생시 오류처리
		/// </summary>
		/// <param name="input">대상 문자열</param>
		/// <param name="startIndex">시작위치</param>
		/// <param name="length">길이</param>
		/// <param name="result">결과값</param>
		///<returns>
		/// <c>true</c> 문자열잘라내기 성공시 결과값 리턴,
		/// <c>false</c> 인 경우 문자열 길이 초과하거나 음수 등 오류시 null 리턴
		///</returns>
		public static bool TrySubString (string input, int startIndex, int length, out string result)
		{
			try
			{
				// A null input, a negative index or a range past the end throws here. The catch
				// maps every such case to a null result and false.
				result = input.Substring(startIndex, length);
				return true;
			}
			catch
			{
				result = null;
				return false;
			}
		}

		/// <summary>
		/// o 변수의  not null여부를 검사하여  NullReferenceException 예외를 발생시킨다.
		/// </summary>
		/// <param name="o">검사값</param>
		/// <param name="message">예외처리 메세지</param>
		/// <exception cref="System.NullReferenceException">
		/// 유효하지 않은 값인 경우 NullReferenceException 예외 발생
		/// </exception>
		public static void ThrowNotSafeValue (object o, string message)
		{
			// This also throws NullReferenceException for DBNull and for blank strings, not only
			// for null.
			if (!IsSafeValue(o))
				throw new NullReferenceException(message);
		}

		#region 계좌번호와 은행코드 불일치 경고
		// 계좌번호와 은행코드 불일치 경고
		/// <summary>
		/// [계좌번호와 은행코드 불일치 경고]
		/// 환급금 계좌번호 입력 시 농협은행(011)과 지역농·축협(012)을 정확하게 입력하여 주시기 바랍니다.
		/// </summary>
		/// <param name="strBankCode">은행코드(ex: "011", "012" )</param>
		/// <param name="strBankAccNo">은행계좌번호</param>
		/// <returns>유효성 <c>true</c>이면 정상적인 은행코드와 계좌번호, <c>false</c>이면 농협은행(011)과 지역농·축협(012)혼용에 따른 알림메시지를 출력</returns>
		public bool IsValidBank (string strBankCode, string strBankAccNo)
		{

			//유효성
			bool isValid = false;

			//은행코드가 011 또는 012 인경우
			if ((strBankCode == "011" || strBankCode == "012") && !string.IsNullOrEmpty(strBankAccNo))
			{
				//은행계좌번호가 10인경우
				if (strBankAccNo.Length == 10)
				{
					// For 10 digits the last digit decides. 8 matches 011 and 9 matches 012, and
					// any other last digit leaves the number invalid for both codes.
					if (strBankAccNo.Substring(9, 1) == "8" && strBankCode == "011")
						isValid = true;

					if (strBankAccNo.Substring(9, 1) == "9" && strBankCode == "012")
						isValid = true;
				}
				// 은행계좌번호가 11, 12자리인경우
				else if (strBankAccNo.Length == 11 || strBankAccNo.Length == 12)
				{
					// Accounts of 11 or 12 digits are accepted only with 011. Choosing 012 for
					// them always shows the warning.
					if (strBankCode == "011")
						isValid = true;
				}
				// 13자리인경우
				else if (strBankAccNo.Length == 13)
				{
					// For 13 digits the last digit decides. 1, 2 or 8 match 011, while 3, 4, 5 or
					// 9 match 012. Any other last digit matches neither code, so the warning is
					// shown.
					if ((strBankAccNo.Substring(12, 1) == "1" || strBankAccNo.Substring(12, 1) == "2" || strBankAccNo.Substring(12, 1) == "8") && strBankCode == "011")
						isValid = true;

					if ((strBankAccNo.Substring(12, 1) == "3" || strBankAccNo.Substring(12, 1) == "4" || strBankAccNo.Substring(12, 1) == "5" || strBankAccNo.Substring(12, 1) == "9") && strBankCode == "012")
						isValid = true;
				}
				// 14자리인경우
				else if (strBankAccNo.Length == 14)
				{
					// A 14-digit account counts as 011 when it starts with 790 or 791, or when its
					// 7th and 8th digits are 64 or 65. Every other 14-digit number counts as 012.
					if (strBankAccNo.Substring(0, 3) == "790" || strBankAccNo.Substring(0, 3) == "791" || (strBankAccNo.Substring(6, 2) == "64" || strBankAccNo.Substring(6, 2) == "65"))
					{
						if (strBankCode == "011")
							isValid = true;
					}
					else
					{
						if (strBankCode == "012")
							isValid = true;
					}
				}

				// This is reached only for code 011 or 012 with a non-empty account. Lengths other
				// than 10 to 14 never set isValid, so they always warn. The message box blocks
				// until the user closes it.
				if (!isValid)
				{
					StringBuilder sb = new StringBuilder();
					sb.Append("2012.3월부터 농협이 농협은행(011)과 지역농·축협(012)으로 분리되었습니다.\r\n");
					sb.Append("환급금 계좌번호 입력 시 농협은행(011)과 지역농·축협(012)을 정확하게 입력\r\n");
					sb.Append("하여 주시기 바랍니다.\r\n");

					SydaZaMessageBox.Show(sb.ToString(), "계좌번호와 은행코드 불일치 경고", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
				}
			}
			else
			{
				// Any other bank code, or an empty account number, is accepted without checking
				// the account.
				isValid = true;
			}

			return isValid;
		}
		#endregion

		/// <summary>
		/// dateString이 올바른 날짜형식인지 검사(8자리의 숫자만 허용됨)
		/// </summary>
		/// <param name="dateString">날짜문자열</param>
		/// <returns>
		/// <c>true</c> 값이 8자리의 숫자인경우(ex: 20090817)
		/// <c>false</c> 8자리의 숫자가 아닌경우(ex: 20090817%, 2009/08/17, 20090817111)
		/// </returns>
		public static bool IsValidDateString (string dateString)
		{
			if (string.IsNullOrEmpty(dateString)) return false;
			if (dateString.Length != 8) return false;

			// This value is only a target for the out parameter; it is never read.
			DateTime temp = DateTime.Now;

			string strYear = dateString.Substring(0, 4);
			string strMonth = dateString.Substring(4, 2);
			string strDay = dateString.Substring(6, 2);

			// DateTime.TryParse checks the calendar as well as the format, so 20090230 fails even
			// though it has 8 digits. Parsing uses the current culture with a yyyy-MM-dd shaped
			// string.
			if (!DateTime.TryParse(String.Format("{0}-{1}-{2}", strYear, strMonth, strDay), out temp))
				return false;

			return true;
		}

	}
}
