using System;
using System.Data;
using System.Reflection;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;
using Melralia.Fuzzy.Windows.UI.Forms;

namespace Melralia.BravoVex.SmartA.ExpansionPack
{
	/// <summary>
	/// 결과값에 대한 안전 여부를 판단해주는 클래스 입니다.
	/// </summary>
	public class Validator
	{
		#region -;> public static bool TryParse<T>(string s, out T result) <-
		/// <summary>
		/// 문자열을 제너릭 형식으로 형변환 하는 함수 입니다.
		/// </summary>
		/// <typeparam name="T">값 유형</typeparam>
		/// <param name="s">원본 데이터</param>
		/// <param name="result">대상 데이터</param>
		/// <returns>성공 여부</returns>
		public static bool TryParse<T>(string s, out T result) where T : struct, IFormattable, IComparable, IConvertible
		{
			// Looks up T's public static TryParse(string, out T) by reflection. After Invoke, the
			// parsed value is read back from param[1]. If T has no such method, Invoke fails, the
			// catch runs and the method returns false.
			try
			{
				Type type = typeof(T);

				Type[] paramType = new Type[] { typeof(string), type.MakeByRefType() };
				MethodInfo method = typeof(T).GetMethod("TryParse", paramType);

				object[] param = new object[] { s, null };
				bool isSuccess = (bool)method.Invoke(null, param);

				if (!isSuccess)
				{
					result = default(T);
					return false;
				}

				result = (T)param[1];
				return true;
			}
			catch (Exception ex)
			{
				result = default(T);
				return false;
			}
		}
		#endregion

		#region -;> public static bool TryParse<T>(string s, out T result, T defaultValue) <-
		/// <summary>
		/// 문자열을 제너릭 형식으로 형변환 하는 함수 입니다.
		/// </summary>
		/// <typeparam name="T">값 유형</typeparam>
		/// <param name="s">원본 데이터</param>
		/// <param name="result">대상 데이터</param>
		/// <param name="defaultValue">예외 발생 시 사용할 값</param>
		/// <returns>성공 여부</returns>
		public static bool TryParse<T>(string s, out T result, T defaultValue) where T : struct, IFormattable, IComparable, IConvertible
		{
			// This overload does the same lookup as the one above. A string that simply fails to
			// parse still gives default(T); defaultValue is used only when an exception is caught.
			try
			{
				Type type = typeof(T);

				Type[] paramType = new Type[] { typeof(string), type.MakeByRefType() };
				MethodInfo method = typeof(T).GetMethod("TryParse", paramType);

				object[] param = new object[] { s, null };
				bool isSuccess = (bool)method.Invoke(null, param);

				if (!isSuccess)
				{
					result = default(T);
					return false;
				}

				result = (T)param[1];
				return true;
			}
			catch (Exception ex)
			{
				result = defaultValue;
				return false;
			}
		}
		#endregion

		#region -;> IsSafeDataResult(IDataResult dataResult) <-
		/// <summary>
		/// Business Logic 결과값의 Null 여부를 판단해주는 함수 입니다.
		/// </summary>
		/// <param name="dataResult">결과 값</param>
		/// <returns>사용 가능 여부</returns>
		public static bool IsSafeDataResult(IDataResult dataResult, ValidateType validateType)
		{
			if (dataResult == null) return false;

			// ValidateType is compared by its order. Each level returns true once validateType is
			// below it, so a higher value checks deeper, down to requiring at least one row.
			if (validateType < ValidateType.DataResult) return true;

			return IsSafeDataSet(dataResult.ResultDataSet, validateType);
		}
		#endregion

		#region -;> IsSafeDataSet(DataSet dataSet) <-
		/// <summary>
		/// 결과값이 담긴 테이블들의 Null 여부를 판단해주는 함수 입니다.
		/// </summary>
		/// <param name="dataSet">결과 값</param>
		/// <returns>사용 가능 여부</returns>
		public static bool IsSafeDataSet(DataSet dataSet, ValidateType validateType)
		{
			if (dataSet == null) return false;

			if (validateType < ValidateType.DataSet) return true;

			// Only the first table is inspected; later tables are never checked.
			if (!(dataSet.Tables != null && dataSet.Tables.Count > 0)) return false;

			return IsSafeDataTable(dataSet.Tables[0], validateType);
		}
		#endregion

		#region -;> IsSafeDataTable(DataTable dataTable) <-
		/// <summary>
		/// 결과값이 담긴 테이블의 Null 여부를 판단해주는 함수 입니다.
		/// </summary>
		/// <param name="dataTable">결과 테이블</param>
		/// <returns>사용 가능 여부</returns>
		public static bool IsSafeDataTable(DataTable dataTable, ValidateType validateType)
		{
			if (dataTable == null) return false;

			if (validateType < ValidateType.DataTable) return true;

			return IsExistDataColumn(dataTable, validateType);
		}
		#endregion

		#region -;> IsExistDataColumn(DataTable dataTable) <-
		/// <summary>
		/// 결과값이 담긴 테이블에 칼럼이 존재하는지 판단해주는 함수 입니다.
		/// </summary>
		/// <param name="dataTable">결과 테이블</param>
		/// <returns>사용 가능 여부</returns>
		private static bool IsExistDataColumn(DataTable dataTable, ValidateType validateType)
		{
			if (dataTable == null || !(dataTable.Columns.Count > 0)) return false;

			if (validateType < ValidateType.DataColumn) return true;

			return IsExistDataRow(dataTable, validateType);
		}
		#endregion

		#region -;> IsExistDataRow(DataTable dataTable) <-
		/// <summary>
		/// 결과값이 담긴 테이블에 Row가 존재하는지 판단해주는 함수 입니다.
		/// </summary>
		/// <param name="dataTable">결과 테이블</param>
		/// <returns>사용 가능 여부</returns>
		private static bool IsExistDataRow(DataTable dataTable, ValidateType validateType)
		{
			if (dataTable == null || !(dataTable.Rows.Count > 0)) return false;

			return true;
		}
		#endregion

		#region -;> IsExistDataColumn(DataTable dataTable, string columnName) <-
		/// <summary>
		/// 데이터 테이블에 존재하는 DB 테이블의 칼럼인지 여부를 체크하는 함수 입니다.
		/// </summary>
		/// <param name="dataTable">체크 대상</param>
		/// <param name="columnName">검색할 칼럼명</param>
		/// <returns>존재여부</returns>
		public static bool IsExistDataColumn(DataTable dataTable, string columnName)
		{
			// A table with no rows returns false even when the column exists.
			if (dataTable == null || !(dataTable.Rows.Count > 0)) return false;

			return dataTable.Columns.Contains(columnName);
		}
		#endregion

		#region -;> IsSafeValue(object o) <-
		/// <summary>
		/// 해당 값이 Null 또는 NullReference인지 판단하는 함수 입니다.
		/// </summary>
		/// <param name="o">체크 대상</param>
		/// <returns>체크 결과</returns>
		public static bool IsSafeValue(object o)
		{
			if (o == null || o == System.DBNull.Value) return false;

			// Whitespace-only strings count as unusable. Any non-string value, including 0 or
			// false, counts as usable.
			string value = o as string;

			if (value != null && String.IsNullOrEmpty(value.Trim())) return false;

			return true;
		}
		#endregion

		#region -;> IsSafeValue(object o, bool runTrim) <-
		/// <summary>
		/// 해당 값이 Null 또는 NullReference인지 판단하는 함수 입니다.
		/// </summary>
		/// <param name="o">체크 대상</param>
		/// <returns>체크 결과</returns>
		public static bool IsSafeValue(object o, bool runTrim)
		{
			if (!runTrim)
				return IsSafeValue(o);

			if (o == null || o == System.DBNull.Value) return false;

			string value = o as string;

			if (value != null && String.IsNullOrEmpty(value.Trim())) return false;

			return true;
		}
		#endregion

		#region -;> TrySubString(string input, int startIndex, int length, out string result) <-
		/// <summary>
		/// 문자열을 잘라서 추출하는 함수 입니다.
		/// </summary>
		/// <param name="input">원본 문자열</param>
		/// <param name="startIndex">시작 위치</param>
		/// <param name="length">문자열 길이</param>
		/// <param name="result">명령 수행 결과</param>
		/// <returns></returns>
		public static bool TrySubString(string input, int startIndex, int length, out string result)
		{
			// Any failure gives null and false instead of an exception, e.g. null input or a range
			// past the end ("ABC", 1, 5).
			try
			{
				result = input.Substring(startIndex, length);
				return true;
			}
			catch
			{
				result = null;
				return false;
			}
		}
		#endregion

		/// <summary>
		/// 해당 값이 Null 또는 NullReference인지 판단하는 함수 입니다.
		/// 결과값이 True 인 경우 Exception 을 발생시킵니다.
		/// </summary>
		/// <param name="o">체크 대상</param>
		/// <returns>체크 결과</returns>
		public static void ThrowNotSafeValue(object o, string message)
		{
			// Null, DBNull and blank strings all throw, always as NullReferenceException.
			if (!IsSafeValue(o))
			{
				throw new NullReferenceException(message);
			}
		}

		#region 은행코드와 계좌번호 체크
		/// <summary>
		/// 해당값이 NH 은행코드 일 경우 체크하기
		/// </summary>
		/// <param name="strBankCode"></param>
		/// <param name="strBankAccNo"></param>
		/// <returns></returns>
		public bool IsValidBank(string strBankCode, string strBankAccNo)
		{
			bool tmpRstv = false;

			// Only codes 011 and 012 are checked against the account number. Every other code
			// passes, and so does an empty account number for these two codes.
			if (strBankCode == "011" || strBankCode == "012")
			{
				if (strBankAccNo != string.Empty)
				{
					// For 10 digits the last digit decides: 8 belongs to 011 and 9 to 012, so
					// "1234567898" passes only with 011.
					if (strBankAccNo.Length == 10)
					{
						// 기존 농협은행통폐합전 신한국은행 채번규칙
						//1. NH농협은행: 0세대(8)
						//2. 지역농,축협: 1세대(9)
						if (strBankAccNo.Substring(9, 1) == "8" && strBankCode == "011")
						{
							tmpRstv = true;
						}

						if (strBankAccNo.Substring(9, 1) == "9" && strBankCode == "012")
						{
							tmpRstv = true;
						}
					}
					else if (strBankAccNo.Length == 11 || strBankAccNo.Length == 12)
					{
						// 기존 모든 농협은행의 채번규칙
						//1. 농협은행(011) 
						if (strBankCode == "011")
						{
							tmpRstv = true;
						}
					}
					else if (strBankAccNo.Length == 13)
					{
						//1. NH농협은행: 1세대(1)
						//2. NH농협은행: 2세대(2)   --- 2014.12.29 일부추가  8 계좌추가
						//3. 지역농,축협: 8세대(8)   --- 2014.12.29 일부추가
						if (strBankAccNo.Substring(12, 1) == "1" || strBankAccNo.Substring(12, 1) == "2" || strBankAccNo.Substring(12, 1) == "8")
						{
							// For 13 digits, a last digit of 1, 2 or 8 belongs to 011 and 3, 4, 5
							// or 9 to 012 below. A last digit of 0, 6 or 7 matches neither code.
							if (strBankCode == "011")
							{
								tmpRstv = true;
							}
						}

						//3. 지역농,축협: 3세대(3)  --- 2014.12.29 일부추가  5 계좌추가
						//4. 지역농,축협: 4세대(4)
						//5. 지역농,축협: 9세대(9)   --- 2014.12.29 일부추가
						if (strBankAccNo.Substring(12, 1) == "3" || strBankAccNo.Substring(12, 1) == "4" || strBankAccNo.Substring(12, 1) == "5" || strBankAccNo.Substring(12, 1) == "9")
						{
							if (strBankCode == "012")
							{
								tmpRstv = true;
							}
						}
					}
					else if (strBankAccNo.Length == 14)
					{
						//1. NH농협은행: 790세대
						//2. NH농협은행: 791세대
						if (strBankAccNo.Substring(0, 3) == "790" || strBankAccNo.Substring(0, 3) == "791" || strBankAccNo.Substring(6, 2) == "64" || strBankAccNo.Substring(6, 2) == "65")
						{
							// For 14 digits, prefix 790 or 791, or "64" or "65" at positions 6 and
							// 7, belongs to 011. Every other 14-digit number belongs to 012.
							if (strBankCode == "011")
							{
								tmpRstv = true;
							}
						}
						else
						{
							if (strBankCode == "012")
							{
								tmpRstv = true;
							}
						}
					}

					// Lengths other than 10 to 14 match neither code. The warning box is shown
					// here before false is returned, so callers need not show their own.
					if (!tmpRstv)
					{
						string tmpStr = string.Empty;
						tmpStr += "2012.3월부터 농협이 농협은행(011)과 지역농·축협(012)으로 분리되었습니다.\r\n";
						tmpStr += "환급금 계좌번호 입력 시 농협은행(011)과 지역농·축협(012)을 정확하게 입력" + "\r\n";
						tmpStr += "하여 주시기 바랍니다." + "\r\n";

						SydaZaMessageBox.Show(tmpStr, "계좌번호와 은행코드 불일치 경고", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Asterisk);
					}
				}
				else
				{
					tmpRstv = true;
				}
			}
			else
			{
				tmpRstv = true;
			}
			return tmpRstv;
		}

		#region 적합한 날짜인지 검사
		/// <summary>
		/// 날짜 문자열의 유효성을 검사합니다.
		/// </summary>
		/// <param name="dateString">검사할 날짜 문자열</param>
		/// <returns>검사결과</returns>
		public static bool IsValidDateString(string dateString)
		{
			if (string.IsNullOrEmpty(dateString))
			{
				return false;
			}
			// Only the compact yyyyMMdd form is accepted. It is rebuilt as yyyy-MM-dd, so TryParse
			// rejects non-digits and days the month does not have.
			if (dateString.Length != 8)
			{
				return false;
			}

			DateTime tmpDate = DateTime.Now;
			string tmpYear = dateString.Substring(0, 4);
			string tmpMonth = dateString.Substring(4, 2);
			string tmpDay = dateString.Substring(6, 2);

			if (!DateTime.TryParse(string.Format("{0}-{1}-{2}", tmpYear, tmpMonth, tmpDay), out tmpDate))
			{
				return false;
			}
			return true;
		}
		#endregion
		#endregion
	}
}
