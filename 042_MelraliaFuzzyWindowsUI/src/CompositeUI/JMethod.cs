using System;
using Melralia.Framework.Windows.Shared.Common;
namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
	/// <summary>
	/// 각종 함수를 담은 펑션 타입
	/// </summary>
	public class JMethod
	{
        /// <summary>
        /// SpFlexGrid (GridName) 에서 날짜 앞에 "0" 을 넣어주는 함수 
        /// </summary>
        /// <param name="_Value"></param>
        /// <returns></returns>
        public static string GetAddZeroText(string _Value)
        {
            // Trim comes first so that " 3" pads to "03" and not to " 3". A null value throws
            // here.
            _Value = _Value.Trim();
            
            // Only one-character values are padded; an empty string stays empty, and "123" passes
            // through unchanged.
            if (_Value.Length == 1)
            {
                return "0" + _Value;
            }
            else
            {
                return _Value;
            }
        }
        /// <summary>
        /// SpFlexGrid (GridName) 에서 날짜 앞에 "0" 을 제거해주는 함수 
        /// </summary>
        /// <param name="_Value">"0" 을 제거할 문자열</param>
        /// <returns></returns>
        public static string GetRemoveZeroText(string _Value)
        {
            // Throws on an empty string. Only one leading zero is removed: "007" becomes "07", and
            // "0" becomes "".
            if(_Value.Substring(0, 1).Equals("0"))
            {
                return _Value.Substring(1 , _Value.Length - 1);
            }
            else
            {
                return _Value;
            }  
        }

        /// <summary>
        /// 특정 설정값이 정상적인 날짜 인지 확인
        /// </summary>
        /// <param name="_Year"></param>
        /// <param name="_Month"></param>
        /// <param name="_Day"></param>
        /// <returns></returns>
        public static bool CheckDate(string _Year, string _Month, string _Day)
        {

            string sYear = null;
            string sMonth = null;
            string sDay = null;
            int i;

            // Month and day that are present must be numeric; a non-numeric year is left to
            // HfxIsDate.
            if (!string.IsNullOrEmpty(_Month))
                if (!int.TryParse(_Month, out i))
                    return false;

            if (!string.IsNullOrEmpty(_Day))
                if (!int.TryParse(_Day, out i))
                    return false;

            // Missing parts are filled with a fixed valid value so that partial input such as a
            // year alone or a year and month can still be checked.
            if (!string.IsNullOrEmpty(_Year))
                sYear = _Year;
            else
                sYear = "2007";

            if (!string.IsNullOrEmpty(_Month))
                sMonth = _Month;
            else
                sMonth = "01";

            if (!string.IsNullOrEmpty(_Day))
                sDay = _Day;
            else
                sDay = "01";

            return Melralia.Framework.Windows.Shared.Common.CheckUtil.HfxIsDate(sYear, sMonth, sDay);
        }

        /// <summary>
        /// 시작일과 종료일을 체크 하는 함수 
        /// </summary>
        /// <param name="_StartYMD">시작일</param>
        /// <param name="_EndYMD">종료일</param>
        /// <returns></returns>
        public static bool CheckPeriod(string _StartYMD, string _EndYMD)
        {
            // Any parse or range failure, such as a short string, a month of 13 or a non-numeric
            // part, ends in the catch and returns false.
            try
            {
                if (_StartYMD == null || _EndYMD == null)
                {
                    return false;
                }

                // A yyyyMM start is taken as the first of that month: "200402" becomes "20040201".
                if (_StartYMD.Length == 6)
                {
                    _StartYMD = _StartYMD + "01";
                }

                // A yyyyMM end is taken as the last day of its month: "200402" becomes "20040229"
                // in a leap year. The result is built from the string HfxGetLastDay returns.
                if (_EndYMD.Length == 6)
                {
                    _EndYMD = _EndYMD +
                        CheckUtil.HfxGetLastDay(Convert.ToInt32(_EndYMD.Substring(0, 4)), Convert.ToInt32(_EndYMD.Substring(4, 2)));
                }

                DateTime StartTime =
                    new DateTime(Convert.ToInt32(_StartYMD.Substring(0, 4)),
                    Convert.ToInt32(_StartYMD.Substring(4, 2)),
                    Convert.ToInt32(_StartYMD.Substring(6, 2)));

                DateTime EndTime =
                    new DateTime(Convert.ToInt32(_EndYMD.Substring(0, 4)),
                    Convert.ToInt32(_EndYMD.Substring(4, 2)),
                    Convert.ToInt32(_EndYMD.Substring(6, 2)));

                // An equal start and end count as a valid period.
                if (StartTime.Ticks <= EndTime.Ticks)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        ///스트링이 NULL 이면 0 이고 스트링이 숫자이면 숫자로 변환 시켜 줌
        /// </summary>
        /// <param name="_Value">스트링 값</param>
        /// <returns></returns>
        public static int GetInt(string _Value)
        {
            // Null and empty give 0; any other non-numeric text throws FormatException instead of
            // returning 0.
            if (string.IsNullOrEmpty(_Value))
                return 0;
            else
                return  Convert.ToInt32(_Value);
        }

        /// <summary>
        /// 일자의 갯수를 반환해주는 함수 
        /// </summary>
        /// <param name="_Year">년도</param>
        /// <param name="_Month">월</param>
        /// <returns></returns>
        public static int GetDayofMonth(int _Year, int _Month)
        {
            return CheckUtil.HfxGetLastDay(_Year, _Month);
        }

        /// <summary>
        /// 비어 있는 항목이 있는지 있으면 true 없으면 false 반환 
        /// </summary>
        /// <param name="args">스트링 인수</param>
        /// <returns></returns>
        public static bool isNullorEmpty(params string[] args)
        {
            // Despite its name, this returns true only when every argument is non-null and
            // non-empty, and false as soon as one is empty. No arguments give true.
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] != null)
                {
                    if (args[i].ToString().Equals(string.Empty))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 년월일 = 년 + (월이 10이하일 경우 (앞에 0을 붙임) + 월) + (월이 10이하일 경우 (앞에 0을 붙임) + 일)
        /// </summary>
        /// <param name="_Year">년도</param>
        /// <param name="_Month">월</param>
        /// <param name="_Day">일</param>
        /// <returns></returns>
        public static string GetDateStr(string _Year, string _Month, string _Day)
        {
            // Only single-digit month and day are padded: ("2004", "3", "5") gives "20040305". The
            // year is used as it is.
            return _Year + GetAddZeroText(_Month) + GetAddZeroText(_Day);
        }

        /// <summary>
        /// 년월일에서 년 월만 출력 (2004 1 -1 입력 일경우 EX => 200312)
        /// </summary>
        /// <param name="_YM">년월</param>
        /// <param name="_AddYear">년</param>
        /// <param name="_AddMonth">월</param>
        /// <returns></returns>
        public static string GetDateStr(string _YM, int _AddYear, int _AddMonth)
        {
            // The day is fixed at 1, so adding months never overflows the day: "200401" plus (0,
            // -1) gives "200312".
            DateTime Date = new DateTime(Convert.ToInt32(_YM.Substring(0, 4)), Convert.ToInt32(_YM.Substring(4, 2)), 1);
            
            // Years are added before months. With a day of 1 the order does not change the result.
            Date = Date.AddYears(_AddYear);

            Date = Date.AddMonths(_AddMonth);

            return Date.Year.ToString() + GetAddZeroText(Date.Month.ToString());
        }

        /// <summary>
        /// 년월일에서 년 월만 출력 (2004 1 -1 입력 일경우 EX => 200312)
        /// </summary>
        /// <param name="_YMD">년월일</param>
        /// <param name="_AddYear">년</param>
        /// <param name="_AddMonth">월</param>
        /// <param name="_AddDay">일</param>
        /// <returns></returns>
        public static string GetDateStr(string _YMD, int _AddYear, int _AddMonth, int _AddDay)
        {
            // Years, then months, then days are added in that order. Month steps clamp the day, so
            // 20040131 plus one month gives 20040229.
            DateTime Date = new DateTime(Convert.ToInt32(_YMD.Substring(0, 4)), Convert.ToInt32(_YMD.Substring(4, 2)), Convert.ToInt32(_YMD.Substring(6, 2)));

            Date = Date.AddYears(_AddYear);

            Date = Date.AddMonths(_AddMonth);

            Date = Date.AddDays(_AddDay);

            return Date.Year.ToString() + GetAddZeroText(Date.Month.ToString()) + GetAddZeroText(Date.Day.ToString());
        }

        /// <summary>
        /// 현재 년 월 일 만큼 표시
        /// </summary>
        /// <returns></returns>
        public static string GetDateStr()
        {
            // DateTime.Now is read three times. At midnight the parts can come from different
            // days.
            return DateTime.Now.Year.ToString() + GetAddZeroText(DateTime.Now.Month.ToString()) + GetAddZeroText(DateTime.Now.Day.ToString());
        }

        /// <summary>
        ///_Month 가 _EndYMD 보다 전 월 이면 (_StartYMD) 보다 후월 이면 ( _EndYMD )
        ///의 년도 만큼 표시 - 2004-01-01 , 2005-12-31 , 1 (전 월) => 년 2004
        ///                 2004-01-01 , 2005-12-31 , 2 (전 월) => 년 2004
        ///                 2004-01-01 , 2005-12-31 , 3 (전 월) => 년 2004
        ///                 2004-01-01 , 2005-12-31 , 4 (전 월) => 년 2004
        ///                 2004-01-01 , 2005-12-31 , 5 (전 월) => 년 2004
        ///                 2004-01-01 , 2005-12-31 , 6 (전 월) => 년 2004
        ///                 2004-01-01 , 2005-12-31 , 7 (전 월) => 년 2004
        ///                 2004-01-01 , 2005-12-31 , 8 (전 월) => 년 2004
        ///                 2004-01-01 , 2005-12-31 , 9 (전 월) => 년 2004
        ///                 2004-01-01 , 2005-12-31 , 10(전 월) => 년 2004
        ///                 2004-01-01 , 2005-12-31 , 11(전 월) => 년 2004
        ///                 2004-01-01 , 2005-12-31 , 12(전 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 1 (후 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 2 (후 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 3 (후 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 4 (후 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 5 (후 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 6 (후 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 7 (후 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 8 (후 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 9 (후 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 10(후 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 11(후 월) => 년 2005
        ///                 2004-01-01 , 2005-12-31 , 12(후 월) => 년 2005
        /// </summary>
        /// <param name="_StartYMD"></param>
        /// <param name="_EndYMD"></param>
        /// <param name="_Month"></param>
        /// <returns></returns>
        public static string GetPeriodYear(string _StartYMD, string _EndYMD, string _Month)
        {
            try
            {
                // A month later than the end month belongs to the start year. Otherwise it belongs
                // to the end year. Example: start 20040401, end 20050331, month 5 gives 2004, and
                // month 2 gives 2005.
                if (Convert.ToInt32(_Month) > Convert.ToInt32(_EndYMD.Substring(4, 2)))
                {
                    return _StartYMD.Substring(0, 4);
                }
                else
                {
                    return _EndYMD.Substring(0, 4);
                }
            }
            catch
            {
                // Non-numeric month or short date strings give an empty year, not an exception.
                return string.Empty;
            }
        }

        /// <summary>
        /// 시작일과 종료일의 기간에 해당 일자가 속해 있는지 체크 해주는 펑션
        /// </summary>
        /// <param name="_StartYMD"></param>
        /// <param name="_EndYMD"></param>
        /// <param name="_YMD"></param>
        /// <returns></returns>
        public static bool CheckInPeriod(string _StartYMD, string _EndYMD, string _YMD)
        {
            // All three strings must be full yyyyMMdd. Unlike CheckPeriod, there is no try block,
            // so bad input throws.
            DateTime StartTime =
                    new DateTime(Convert.ToInt32(_StartYMD.Substring(0, 4)),
                    Convert.ToInt32(_StartYMD.Substring(4, 2)),
                    Convert.ToInt32(_StartYMD.Substring(6, 2)));

            DateTime EndTime =
                    new DateTime(Convert.ToInt32(_EndYMD.Substring(0, 4)),
                    Convert.ToInt32(_EndYMD.Substring(4, 2)),
                    Convert.ToInt32(_EndYMD.Substring(6, 2)));

            DateTime Time =
                 new DateTime(Convert.ToInt32(_YMD.Substring(0, 4)),
                 Convert.ToInt32(_YMD.Substring(4, 2)),
                 Convert.ToInt32(_YMD.Substring(6, 2)));

            // Both bounds are inclusive.
            if (StartTime.Ticks <= Time.Ticks && EndTime.Ticks >= Time.Ticks)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 여러개의 컨트롤에 일괄적으로 값을 넣을시에 사용
        /// </summary>
        /// <param name="_Value"></param>
        /// <param name="_args"></param>
        public static void SetString(string _Value, params System.Windows.Forms.Control[] _args)
        {
            // All controls get the same text. A null entry in the array throws.
            for (int i = 0; i < _args.Length; i++)
            {
                _args[i].Text = _Value;
            }
        }
    }
}
