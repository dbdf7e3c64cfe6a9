/*
 * Reads and rewrites fixed-width fields in a record string, measuring positions in bytes under
 * SmartAGlobal.ANSI rather than in characters. Each field's byte offset, byte length and type come
 * from a row of the DataTable given to the constructor. That row is found by the record's first
 * byte, its next two bytes and the field number. Reads go through MY_Get_At_There_String or
 * MY_Get_At_There_Decimal, writes go through MY_Auto_replace, and all of them cut text with
 * SubString_BYTE.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace Melralia.SOLNONEX.SmartA
{
	public class UNITY_MAKE_HELPER
	{
		/// <summary>
		/// Layout table; the lookup reads its CD_FORM, FG_RPT, NUM_NO, ST, ED and DC_TYPE columns
		/// by name.
		/// </summary>
		DataTable dt_L_info;

		public UNITY_MAKE_HELPER(DataTable _dt_L_info)
		{
			this.dt_L_info = _dt_L_info;
		}

		/// <summary>
		/// ED is used as the field's byte length, not its end offset; with no matching row, start
		/// and length are 0 and the type is "X".
		/// </summary>
		private void MY_GetLength_Info(string original, int num, out int start, out int end, out string dc_type)
		{
			// Single quotes are doubled so the values can sit inside the quoted literals of the
			// Select filter.
			string FG_RPT = SubString_BYTE(original, 0, 1).Replace("'", "''");
			string CD_FORM = SubString_BYTE(original, 1, 2).Replace("'", "''");

			DataRow[] ddd = dt_L_info.Select("CD_FORM ='" + CD_FORM + "' and FG_RPT ='" + FG_RPT + "' and NUM_NO ='" + num + "'");
			start = ddd.Length == 0 ? 0 : Convert.ToInt32(ddd[0]["ST"].ToString());
			end = ddd.Length == 0 ? 0 : Convert.ToInt32(ddd[0]["ED"].ToString());
			dc_type = ddd.Length == 0 ? "X" : ddd[0]["DC_TYPE"].ToString();
		}

		public string MY_Auto_replace(int num, string original, string replace)
		{
			int start;
			int end;
			string dc_type;

			MY_GetLength_Info(original, num, out start, out end, out dc_type);
			replace = GetStringByteCollection(replace, end);
			// Any type other than "X" is handled as a number: trimmed, then left-filled with
			// zeros, so "12" in a 5-byte field becomes "00012".
			if (dc_type == "X" ? false : true)
			{
				// 숫자 일경우 0으로채운다
				replace = replace.Trim();
				replace = replace.PadLeft(end, '0');
			}

			int orilen = SmartAGlobal.ANSI.GetByteCount(original);
			// Splices the new value between the bytes before start and the bytes from start +
			// length to the end of the record.
			return SubString_BYTE(original, 0, start) + replace + SubString_BYTE(original, start + (end), orilen - (start + (end)));
		}

		/// <summary>
		/// Pads with spaces, then cuts to exactly ByteCnt bytes under SmartAGlobal.ANSI. If a
		/// two-byte character would cross the limit, a space takes its place. For example, "가나" in
		/// 3 bytes becomes "가 ".
		/// </summary>
		private string GetStringByteCollection(string StringValue, int ByteCnt)
		{
			string strResult = String.Empty;
			string strResult1 = String.Empty;
			int nReal = 0;

			try
			{
				StringValue = StringValue.PadRight(ByteCnt, ' ');
				for (int i = 0; i < StringValue.Length; i++)
				{
					strResult += StringValue.Substring(i, 1);
					nReal = SmartAGlobal.ANSI.GetByteCount(strResult);

					if (nReal == ByteCnt)
					{
						strResult1 = strResult.ToString();
						break;
					}
					else if (nReal > ByteCnt)
					{
						strResult1 = strResult.Substring(0, strResult.Length - 1);
						strResult1 += string.Empty.PadRight(ByteCnt - SmartAGlobal.ANSI.GetByteCount(strResult1), ' ');
						break;
					}
				}

				return strResult1.ToString();
			}
			catch
			{
				// Any failure yields ByteCnt spaces instead.
				return string.Empty.PadRight(ByteCnt, ' ');
			}
		}

		public string MY_Get_At_There_String(int num, string original)
		{
			int start;
			int end;
			string dc_type;
			int orilen;
			MY_GetLength_Info(original, num, out start, out end, out dc_type);
			orilen = SmartAGlobal.ANSI.GetByteCount(original);
			return SubString_BYTE(original, start, end);
		}

		public decimal MY_Get_At_There_Decimal(int num, string original)
		{
			decimal value;
			value = 0;
			int start;
			int end;
			string dc_type;
			MY_GetLength_Info(original, num, out start, out end, out dc_type);
			SmartAGlobal.ANSI.GetByteCount(original);
			// A blank field reads as 0; other text goes to Convert.ToDecimal, which throws if it
			// is not a number.
			if (SubString_BYTE(original, start, end).Trim() == "")
			{
				value = 0;
			}
			else
			{
				value = Convert.ToDecimal(SubString_BYTE(original, start, end).Trim());
			}
			return value;
		}

		/// <summary>
		/// 문자열에서 지정한 갯수(Byte기준)만큼의 문자열을 리턴
		/// </summary>
		/// <param name="sInString">문자열</param>
		/// <param name="n_Start">Byte기준 시작위치</param>
		/// <param name="n_Length">Byte기준 추출갯수</param>
		/// <returns>문자열 추출상태</returns>
		public static string SubString_BYTE(string sInString, int n_Start, int n_Length)
		{
			string SubSource = string.Empty;
			string strResult = string.Empty;
			int nReal = 0;

			try
			{
				// Padding is to n_Length characters only, so when the input ends before n_Start +
				// n_Length bytes the result comes back short or empty.
				sInString = sInString.PadRight(n_Length, ' ');
				// Characters are taken whole, starting with the one whose bytes reach past
				// n_Start; with two-byte Hangul syllables, "가나다" from byte 2 for 2 bytes gives
				// "나".
				for (int i = 0; i < sInString.Length; i++)
				{
					SubSource += sInString.Substring(i, 1);
					nReal = SmartAGlobal.ANSI.GetByteCount(SubSource);

					if (nReal > n_Start)
					{
						strResult += sInString.Substring(i, 1);
						nReal = SmartAGlobal.ANSI.GetByteCount(strResult);

						if (nReal == n_Length)
						{
							break;
						}
						else if (nReal > n_Length)
						{
							// A two-byte character crossing the limit is dropped and spaces fill
							// the rest, as in GetStringByteCollection.
							strResult = strResult.Substring(0, strResult.Length - 1);
							strResult += string.Empty.PadRight(n_Length - SmartAGlobal.ANSI.GetByteCount(strResult), ' ');

							break;
						}
					}

				}

				return strResult.ToString();
			}
			catch
			{
				return string.Empty.PadRight(n_Length, ' ');
			}
		}
	}
}
