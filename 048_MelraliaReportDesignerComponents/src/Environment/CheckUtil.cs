using System;
using System.Text;
using System.Globalization;
using System.Windows.Forms;

namespace Melralia.ReportDesigner.Components.Environment
{
    /// <summary>
    /// Check기능을 구현하기 위한 클래스 입니다.
    /// </summary>
    public class CheckUtil
    {
        // 인자 3개의 값이 숫자 형식이면서 b이상 c이하인지 판정한다.
        public bool BL<T>(T a, T b, T c)
            where T : IComparable<T>
        {
            return (a.CompareTo(b) >= 0 && a.CompareTo(c) <= 0);
        }
        /// <summary>
        /// 해당되는 오브젝트의 값이 null인지을 판단
        /// </summary>
        /// <param name="obj">null인지 확인하려는 object</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public bool CheckNull(object obj)
        {
            if (obj == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 인자로 받은 값이 공피인지을 판단
        /// </summary>
        /// <param name="str">공피인 확인 하려는 문자열</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public bool CheckStringEmpty(string str)
        {
            if (str == string.Empty)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 인수로 넘어온 문자열 값이 null 이나 공백이 아니면 true, 공백이거나 null이면 false 리턴
        /// </summary>
        /// <param name="str">공백인지 확인하려는 문자열</param>
        /// <returns>true /false</returns>
        public bool NotEmpty(string str)
        {
            return (str != null) && (str.Length != 0);
        }

        /// <summary>
        /// 인수로 넘어온 문자열이 null 이거나 문자열 길이가 0인 문자열이면 true, 아니면 false 리턴
        /// </summary>
        /// <param name="str">공백 또는 null 문자인지 확인하려는 문자열</param>
        /// <returns>true /false</returns>
        public bool IsEmpty(string str)
        {
            return (str == null || str.Length == 0);
        }

        /// <summary>
        /// null 및 좌우 탭/스페이스를 제거한 문자열이 존재하는 경우 TRUE를 리턴한다.
        /// </summary>
        /// <param name="str">좌우 탭/스페이스를 제거한 문자열이 존재하는지 확인하려는 문자열</param>
        /// <returns>true or false</returns>
        public bool NotEmptyAfterTrim(string str)
        {
            return (str != null) && (str.Trim().Length > 0);
        }

		/// <summary>
		/// Culture 정보를 사용하여 두 스트링의 대소를 비교한다.
		/// </summary>
		/// <param name="str1">비교할 2개의 스트링 중 첫번째 스트링.</param>
		/// <param name="str2">비교할 2개의 스트링 중 두번째 스트링.</param>
		/// <param name="culture">Culture 정보.</param>
		/// <returns>두 스트링이 일치하면 True, 아니면 False.</returns>
		public bool StringEqual(string str1, string str2, CultureInfo culture)
		{
			if (str1 == null && str2 == null)
			{
				return true;
			}

			if (str1 == null || str2 == null)
			{
				return false;
			}

			return (string.Compare(str1, str2, false, culture) == 0);
		}

        /// <summary>
        /// 인수로 넘어온 값을 이용하여 문자열을 생성
        /// </summary>
        /// <param name="nValue">문자열로 변경되야하는 숫자값</param>
        /// <returns>생성된 문자열</returns>
        public string mkitoa(Int32 nValue)
        {

            return nValue.ToString();
        }

        /// <summary>
        ///	주어진 금액을 한글로 전환한다.(910000 -> 구십일만)
        /// </summary>
        public string ConvertMoneyNumToHangle(Decimal dcMoneyNum) //금액을 한글로 처리  
        {
            string[] str_digit_arr = { "", "일", "이", "삼", "사", "오", "육", "칠", "팔", "구" };
            string[] str_num_pos = { "천", "백", "십", "" };
            string[] str_cash_pos = { "", "만", "억", "조" };

            // The digits are cut into groups of four from the right (만, 억, 조 units), and group i
            // gets str_cash_pos[i] as its unit. More than four groups would run past that array. Any
            // fraction is dropped first. A sign in the text would reach Int32.Parse as a character,
            // and that parse throws on it.
            string str_num = decimal.Truncate(dcMoneyNum).ToString();
            System.Collections.ArrayList arr_giis1 = new System.Collections.ArrayList();

            int int_ct = 0;
            while (str_num.Length > 0)
            {
                int int_cut_size;
                if (str_num.Length > 4)
                {
                    int_cut_size = 4;
                }
                else
                {
                    int_cut_size = str_num.Length;
                }
                arr_giis1.Add(str_num.Substring(str_num.Length - int_cut_size, int_cut_size));
                // str_num is used up here and ends empty; the loop below reuses it to build the
                // result from right to left.
                str_num = str_num.Substring(0, str_num.Length - int_cut_size);
                int_ct++;
            }
            for (int i = 0; i < arr_giis1.Count; i++)
            {
                string str_temp = (string)arr_giis1[i];

                if (str_temp.Length < 4)
                {
                    str_temp = str_temp.PadLeft(4, '0');
                }

                // An all-zero group gets no 만/억 unit, so 1,0000,0000 reads 일억 and not 일억만.
                if (Int32.Parse(str_temp) != 0)
                {
                    str_num = str_cash_pos[i] + str_num;
                }

                for (int j = 3; j >= 0; j--)
                {
                    string str_giis2 = str_num_pos[j];
                    if (str_temp.Substring(j, 1) == "0")
                    {
                        str_giis2 = "";
                    }

                    // A digit 0 maps to "" and drops its place name. A digit 1 still prints "일",
                    // so 910000 gives 구십일만 and 1000 gives 일천. An input of 0 gives "".
                    str_num = str_digit_arr[Int32.Parse(str_temp.Substring(j, 1))] + str_giis2 + str_num;

                }
            }
            return str_num;
        }

        /// <summary>
        /// 해당되는 문자열의 앞과 뒤의 공백을 없앤다.
        /// </summary>
        /// <param name="val">문자열의 공백을 제외시킬 문자열</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public string Trim(string val)
        {

            if (val == null)
                return "";

            return val.Trim();
        }
        /// <summary>
        /// 첫번째 인자의 문자열에서 두번째 인자의 문자열을 세번째 인자의 문자로 바꾸어 계산된 결과를 돌아준다.
        /// </summary>
        /// <param name="val">문자열 입력값</param>
        /// <param name="oldChar">변경할 문자</param>
        /// <param name="newChar">변경 당할 문자</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public string Replace(string val, string oldChar, string newChar)
        {

            val = Trim(val);

            if (oldChar.Length == 0)
            {
                if (val.Equals(oldChar))
                {
                    return newChar;
                }
                else
                {
                    return val;
                }
            }
            return Trim(val).Replace(oldChar, newChar);
        }


        /// <summary>
        /// 인자로 받은 값이 null일 경우에는 0으로 바꾸어 준다.
        /// </summary>
        /// <param name="val">null 체크할 문자 값</param>
        /// <returns>조회에서 계산결과 포함</returns>

        public string NullToZero(string val)
        {
            return Replace(val, "", "0");

        }

        /// <summary>
        /// 인자로 받은 값중에서 0을 없앤다
        /// </summary>
        /// <param name="val">0을 없앨 문자</param>        
        public string ZeroTrim(string val)
        {
            return val.Trim().Replace("0", "");
        }

        /// <summary>
        /// 숫자형 문자열의 정수부에 세자리마다 쉼표를 붙여 돌려준다.
        /// </summary>
        /// <param name="str">쉼표를 붙일 문자열</param>        
        /// <returns>조회에서 계산결과 포함</returns>
        public string MarkComma(string str)
        {
            string result = "";

            if (IsEmpty(str))
            {
                return result;
            }

            // An empty string has already returned, so Substring(0, 1) is safe. Only a leading '-'
            // is recognized as a sign; any other character stays part of the integer digits.
            bool isMinus = (str.Substring(0, 1) == "-");

            if (isMinus)
            {
                str = str.Substring(1, str.Length - 1);
            }

            string[] strs = str.Split('.');

            //자리수에 쉼표 삽입
            for (int i = 0; i < strs[0].Length; i++)
            {
                // Digits are inserted from the right, and a comma goes before every third one.
                // "-1234567.89" gives "-1,234,567.89". The fraction is appended unchanged, and
                // only the part after the first '.' is kept.
                if (((i % 3) == 0) && (i != 0) && (i != strs[0].Length))
                {
                    result = result.Insert(0, ",");
                }

                result = result.Insert(0, strs[0].Substring(strs[0].Length - (i + 1), 1));
            }

            if (strs.Length > 1)
            {
                result = result + "." + strs[1];
            }

            if (isMinus)
            {
                result = "-" + result;
            }

            return result;
        }

        /// <summary>
        /// 해당되는 숫자형 문자를 넘겨 받아 소수점 하위 자리는 올림/절사/반올림(rfgRoundUp/rfgRoundCut/rfgRoundOff) 해준다.
        /// </summary>
        /// <param name="source">숫자형 문자</param>
        /// <param name="scale">소숫점 이하 길이</param>
        /// <param name="rfg">절사(rfgRoundCut), 올림(rfgRoundUp), 반올림(rfgRoundOff) 여부</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public decimal HfxFloorCeilToDecimal(decimal source, uint scale, CheckUtilEnum.Rfg rfg)
        {
            decimal returnDecimal = 0;
            string srcStr = source.ToString();
            string SetResultData = "";

            // A decimal without a '.' in its culture text is returned unchanged. This assumes '.'
            // is the decimal separator. scale is a uint, so the scale < 0 test below never passes.
            if (!srcStr.Contains(".")) return source;

            if (scale < 0) return source;

            int strLen = srcStr.Length;
            int dotIndex = srcStr.IndexOf('.');

            string intStr = srcStr.Substring(0, dotIndex);
            string decimalStr = srcStr.Substring(dotIndex + 1);
            int decimalLength = decimalStr.Length;

            switch (rfg)
            {
                case CheckUtilEnum.Rfg.rfgRoundOff:
                    // Half values go away from zero: 2.345 at scale 2 gives 2.35, and -2.345 gives
                    // -2.35.
                    returnDecimal = Math.Round(source, (int)scale, MidpointRounding.AwayFromZero);
                    SetResultData = String.Format("{0}", returnDecimal);
                    break;

                case CheckUtilEnum.Rfg.rfgRoundCut:

                    // 절사자리가 소수점보다 길면 그냥 리턴
                    if (scale >= decimalLength)
                        SetResultData = String.Format("{0}", intStr + "." + decimalStr);
                    else
                        SetResultData = String.Format("{0}", intStr + "." + decimalStr.Substring(0, (int)scale));

                    // The cut happens on the digit text, so for negative values it truncates
                    // toward zero: -1.239 at scale 2 gives -1.23.
                    returnDecimal = decimal.Parse(SetResultData);

                    break;

                case CheckUtilEnum.Rfg.rfgRoundUp:

                    // 절사자리가 소수점보다 길면 그냥 리턴
                    if (scale >= decimalLength)
                        SetResultData = String.Format("{0}", intStr + "." + decimalStr);

                    // 절사자리 이후에 0이 아닌 숫자가 있는 경우 올림 처리
                    else if (decimalStr.Substring((int)scale).TrimEnd('0').Length > 0)
                    {
                        // 예) 3.1233333333 을 소수점 두자리로 올림한다고 가정하면
                        // 소숫점 두자리까지 채운후 '9' 를 붙인다 => 3.129
                        // 위의 숫자를 소수점 두자리에 맞춰서 반올림한다 => 3.13

                        returnDecimal = Math.Round(decimal.Parse(intStr + "." + decimalStr.Substring(0, (int)scale) + "9"), (int)scale);

                        SetResultData = String.Format("{0}", returnDecimal.ToString());
                    }
                    else
                    {
                        SetResultData = String.Format("{0}", intStr + "." + decimalStr.Substring(0, (int)scale));
                    }

                    returnDecimal = decimal.Parse(SetResultData);
                    break;

                default:
                    throw (new Exception("Not Supported Parameter!"));
            }
            return returnDecimal;
        }

        /// <summary>
        /// 해당되는 문자가 숫자형 문자인지을 판단
        /// </summary>
        /// <param name="strValue">숫자형 문자인지 확인 하려느 문자</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public bool HfxIsDigit(string strValue)
        {
            // Every '.' and '-' is removed before the check, so "1.2.3" and "--5" pass, and so
            // does an empty string. Char.IsNumber also accepts non-ASCII digits, which Int32.Parse
            // may not accept later.
            strValue = strValue.Replace(".", "");
            strValue = strValue.Replace("-", "");

            foreach (char c in strValue)
            {
                if (!Char.IsNumber(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 특정 일자가 0001년01월01일에서 떨어진 일수(1년01월01일 0000년01월02일->Return 1 , 1년05월05일 0000년01월01일->Return 124)
        /// </summary>        
        /// <param name="year">년도</param>
        /// <param name="month">월</param>
        /// <param name="day">일</param>
        /// <returns>특정 일자가 0001년01월01일에서 떨어진 일수(1년01월01일 0000년01월02일->Return 1 , 1년05월05일 0000년01월01일->Return 124)</returns>
        public int GetDayCount(int year, int month, int day)
        {
            int dayCount = 0;

            System.DateTime dt1 = new DateTime(1, 1, 1);
            System.DateTime dt2 = new DateTime(year, month, day);

            // This steps one day at a time from 0001-01-01, so it loops up to about 740,000 times
            // for current dates. The result is the number of days since that date, which equals
            // dt2.Ticks / TimeSpan.TicksPerDay.
            while (!dt2.Equals(dt1))
            {
                dt1 = dt1.AddDays(1);
                dayCount++;
            }

            return dayCount;
        }

        /// <summary>
        /// 두일자 사이의 일수를 돌려준다(시작일자가 마지막 일자보다 크면 음수로 표시된다.)
        /// </summary>
        /// <param name="startDt">시작일자</param>
        /// <param name="endDt">마지막일자</param>
        /// <returns>두일자 사이의 일수를 돌려준다(시작일자가 마지막 일자보다 크면 음수로 표시된다.)</returns>
        public int DaysDiff(System.DateTime startDt, System.DateTime endDt)
        {
            int days = 0;

            days = GetDayCount(endDt.Year, endDt.Month, endDt.Day) - GetDayCount(startDt.Year, startDt.Month, startDt.Day);

            return days;
        }

        /// <summary>
        /// 인수로 넘어온 특정 일자가 0001년01월01일에서 떨어진 일수를 돌려준다
        /// </summary>
        /// <param name="nYear">년도</param>
        /// <param name="nMonth">월(1 ~ 12) </param>
        /// <param name="nDay">해당일(1 ~ )</param>
        /// <returns>인수로 넘어온 특정 일자가 0001년01월01일에서 떨어진 일수</returns>
        public Int32 HfxGetDay(Int32 nYear, Int32 nMonth, Int32 nDay)
        {

            return DaysDiff(new System.DateTime(1, 1, 1), new System.DateTime(nYear, nMonth, nDay));
        }


        /// <summary>
        /// 인수로 넘어온 특정 일자가 0001년01월01일에서 떨어진 일수를 돌려준다
        /// </summary>
        /// <param name="dtDate">System.DateTime형 일자</param>
        /// <returns>인수로 넘어온 특정 일자가 0001년01월01일에서 떨어진 일수</returns>
        public Int32 HfxGetDay(System.DateTime dtDate)
        {
            return HfxGetDay(dtDate.Year, dtDate.Month, dtDate.Day);
        }


        /// <summary>
        /// 인수로 넘어온 특정 일자가 0001년01월01일에서 떨어진 일수를 돌려준다
        /// </summary>
        /// <param name="strDate">yyyymmdd 형식의 문자열 일자</param>
        /// <returns>인수로 넘어온 특정 일자가 0001년01월01일에서 떨어진 일수</returns>
        public Int32 HfxGetDay(string strDate)
        {
            // A string that is not 8 characters long returns 0, the same value as 0001-01-01
            // itself.
            if (strDate.Length != 8) return 0;
            return HfxGetDay(Int32.Parse(strDate.Substring(0, 4)), Int32.Parse(strDate.Substring(4, 2)), Int32.Parse(strDate.Substring(6, 2)));
        }

        /// <summary>
        /// 인수로 넘어온 특정 년/월의 마지막 일자를 돌려준다.
        /// </summary>
        /// <param name="nYear">년도</param>
        /// <param name="nMonth">월</param>
        /// <returns>인수로 넘어온 특정 년/월의 마지막 일자(29/30/31)</returns>
        public Int32 HfxGetLastDay(Int32 nYear, Int32 nMonth)
        {

            return System.DateTime.DaysInMonth(nYear, nMonth);
        }

        /// <summary>
        /// 인수로 넘어온 대상 일자가 시작일자와 마지막 일자 사이인지 구한다.
        /// </summary>
        /// <param name="dtFromDate">시작일자</param>
        /// <param name="dtToDate">마지막일자</param>
        /// <param name="dtTargetDate">대상일자</param>
        /// <returns>시작일자와 마지막 일자 사이이면 True 아니면 False </returns>
        public bool HfxIsInDate(System.DateTime dtFromDate, System.DateTime dtToDate, System.DateTime dtTargetDate)
        {
            return dtFromDate <= dtTargetDate && dtTargetDate <= dtToDate;
        }

        /// <summary>
        /// 인수로 넘어온 대상 일자가 시작일자와 마지막 일자 사이인지 구한다.
        /// </summary>
        /// <param name="sFromDate">시작일자(배열[0]:년도 배열[1]:월 배열[2]:일)</param>
        /// <param name="sToDate">마지막일자(배열[0]:년도 배열[1]:월 배열[2]:일)</param>
        /// <param name="sTargetDate">대상일자(배열[0]:년도 배열[1]:월 배열[2]:일)</param>
        /// <returns>시작일자와 마지막 일자 사이이면 True 아니면 False </returns>
        public bool HfxIsInDate(Int32[] sFromDate, Int32[] sToDate, Int32[] sTargetDate)
        {
            if (sFromDate.Length != 3 || sToDate.Length != 3 || sTargetDate.Length != 3)
            {
                throw new ArgumentException("각 인자의 배열크기는 [0]년, [1]월, [2]일로 3개가 존재하여야 합니다.");
            }

            DateTime dtFromDate = new DateTime(sFromDate[0], sFromDate[1], sFromDate[2]);

            Int32 nToday = sToDate[2];
            // Only for February is an end day past the month's end pulled back to the last day, so
            // "20210230" ends on the 28th. Other months, and years outside 1900 to 2100, still go
            // to the DateTime constructor unchanged.
            if (sToDate[1] == 2 && !HfxIsDate(sToDate[0], sToDate[1], sToDate[2]))
            {
                nToday = HfxGetLastDay(sToDate[0], sToDate[1]);
            }
            DateTime dtToDate = new DateTime(sToDate[0], sToDate[1], nToday);

            DateTime dtTargetDate = new DateTime(sTargetDate[0], sTargetDate[1], sTargetDate[2]);

            return HfxIsInDate(dtFromDate, dtToDate, dtTargetDate);
        }

        /// <summary>
        /// 인수로 넘어온 대상 일자가 시작일자와 마지막 일자 사이인지 구한다.
        /// </summary>
        /// <param name="sFromDate">시작일자(YYYYMMDD)</param>
        /// <param name="sToDate">마지막일자(YYYYMMDD)</param>
        /// <param name="sTargetDate">대상일자(YYYYMMDD)</param>
        /// <returns>시작일자와 마지막 일자 사이이면 True 아니면 False </returns>
        public bool HfxIsInDate(string sFromDate, string sToDate, string sTargetDate)
        {
            if (sFromDate.Length != 8 || sToDate.Length != 8 || sTargetDate.Length != 8)
            {
                throw new ArgumentException("각 인자의 길이는 8 이여야 합니다.");
            }

            int[] nFromDate = { Int32.Parse(sFromDate.Substring(0, 4)), Int32.Parse(sFromDate.Substring(4, 2)), Int32.Parse(sFromDate.Substring(6, 2)) };
            int[] nToDate = { Int32.Parse(sToDate.Substring(0, 4)), Int32.Parse(sToDate.Substring(4, 2)), Int32.Parse(sToDate.Substring(6, 2)) };
            int[] nTargetDate = { Int32.Parse(sTargetDate.Substring(0, 4)), Int32.Parse(sTargetDate.Substring(4, 2)), Int32.Parse(sTargetDate.Substring(6, 2)) };
            return HfxIsInDate(nFromDate, nToDate, nTargetDate);
        }

        /// <summary>
        /// 인수로 넘어온 대상일자가 시작일자와 몇달차이가 생기는지 구한다.
        /// </summary>
        /// <param name="dtStartDate">시작일자</param>
        /// <param name="dtEndDate">마지막일자</param>
        /// <param name="bReflectRemainDay">기간계산시 나머지 일자를 반영할 지에 대한 정보(년월일 기준으로 True면 1개월차이가 나면 1개월 생김/False면 시작일자 이전이면 차월로 넘기지 않음)</param>
        /// <returns>몇달의 차이가 생기는지</returns>
        public Int32 HfxCalcMonth(System.DateTime dtStartDate, System.DateTime dtEndDate, bool bReflectRemainDay)
        {
            if (HfxGetDay(dtStartDate) > HfxGetDay(dtEndDate))
            {
                throw new ArgumentException("시작년도가 종료년도 보다 큰 값이 올 수 없습니다.");
            }

            Int32 nCalc = 0;

            //월로 계산할 경우에는 1일 기준으로 계산되어야한다.
            nCalc = (dtEndDate.Year * 12 + dtEndDate.Month) - (dtStartDate.Year * 12 + dtStartDate.Month);

            //일자가 마지막 일인 경우와 일수의 입력일자가 1과 동일한 경우에는 계산하지 않도록 ++;
            if (bReflectRemainDay && ((dtEndDate.Day + 1) > dtStartDate.Day))
            {
                nCalc++;
            }
            else if (!bReflectRemainDay && (dtEndDate.Day + 1) < dtStartDate.Day)
            {
                nCalc--;
            }

            return nCalc;
        }


        /// <summary>
        /// 인수로 넘어온 대상일자가 시작일자와 몇달차이가 생기는지 구한다.
        /// </summary>
        /// <param name="sStartDate">시작일자</param>
        /// <param name="sEndDate">마지막일자</param>
        /// <param name="bReflectRemainDay">기간계산시 나머지 일자를 반영할 지에 대한 정보(년월일 기준으로 True면 1개월차이가 나면 1개월 생김/False면 시작일자 이전이면 차월로 넘기지 않음)</param>
        /// <returns>몇달의 차이가 생기는지</returns>
        public Int32 HfxCalcMonth(Int32[] sStartDate, Int32[] sEndDate, bool bReflectRemainDay)
        {
            if (sStartDate.Length != 3 || sEndDate.Length != 3)
            {
                throw new ArgumentException("각 인자의 배열크기는 [0]년, [1]월, [2]일로 3개가 존재하여야 합니다.");
            }

            DateTime dtStartDate = new DateTime(sStartDate[0], sStartDate[1], sStartDate[2]);
            DateTime dtEndDate = new DateTime(sEndDate[0], sEndDate[1], sEndDate[2]);

            return HfxCalcMonth(dtStartDate, dtEndDate, bReflectRemainDay);

        }

        /// <summary>
        /// 인수로 넘어온 대상일자가 시작일자와 몇달차이가 생기는지 구한다.
        /// </summary>
        /// <param name="strStartDate">시작일자</param>
        /// <param name="strEndDate">마지막일자</param>
        /// <param name="bReflectRemainDay">기간계산시 나머지 일자를 반영할 지에 대한 정보(년월일 기준으로 True면 1개월차이가 나면 1개월 생김/False면 시작일자 이전이면 차월로 넘기지 않음)</param>
        /// <returns>몇달의 차이가 생기는지</returns>
        public Int32 HfxCalcMonth(string strStartDate, string strEndDate, bool bReflectRemainDay)
        {
            DateTime dtFromDate = ConvertStringToDateTime(strStartDate);
            DateTime dtEndDate = ConvertStringToDateTime(strEndDate);

            return HfxCalcMonth(dtFromDate, dtEndDate, bReflectRemainDay);
        }

        /// <summary>
        /// 기준일자와 대상일자를 비교해서 대상일자와의 관계를 리턴한다.
        /// </summary>
        /// <param name="dtComp_FromMonthDay">비교대상 일자</param>
        /// <param name="dtFromMonthDay">비교대상 일자</param>
        /// <returns>같은월 일자가 같을 경우 동일한 월, 일자가 같고 월만 다른경우 다른월, 동일한 월 같은 일이 일자가 1일경우 다른월, 아니면 동일월 다른일</returns>
        public Int32 HfxDateType(System.DateTime dtComp_FromMonthDay, System.DateTime dtFromMonthDay)
        {
            Int32 nCalc = 0;

            if (dtComp_FromMonthDay.Month == dtFromMonthDay.Month && dtComp_FromMonthDay.Day == dtFromMonthDay.Day)
            {
                nCalc = 1; //동일한 월 일
            }
            else if (dtComp_FromMonthDay.Month != dtFromMonthDay.Month && dtFromMonthDay.Day == 1)
            {
                nCalc = 2; //다른월 같은일
            }
            else
            {
                nCalc = 3; //동일한 월 다른 일
            }

            return nCalc;
        }

        /// <summary>
        /// 기준일자와 대상일자를 비교해서 대상일자와의 관계를 리턴한다.
        /// </summary>
        /// <param name="nComp_FromMonth">비교대상 월</param>
        /// <param name="nComp_FromDay">비교대상 일</param>
        /// <param name="nFromMonth">비교할 월</param>
        /// <param name="nFromDay">비교할 일</param>
        /// <returns>같은월 일자가 같을 경우 동일한 월, 일자가 같고 월만 다른경우 다른월, 동일한 월 같은 일이 일자가 1일경우 다른월, 아니면 동일월 다른일</returns>
        public Int32 HfxDateType(Int32 nComp_FromMonth, Int32 nComp_FromDay, Int32 nFromMonth, Int32 nFromDay)
        {
            DateTime dtComp_FromMonthDay = new DateTime(1, nComp_FromMonth, nComp_FromDay);
            DateTime dtFromMonthDay = new DateTime(1, nFromMonth, nFromDay);

            return HfxDateType(dtComp_FromMonthDay, dtFromMonthDay);
        }

        /// <summary>
        /// 해당되는 문자열의 주민번호 형식 체크
        /// </summary>
        /// <param name="strPN">체크하고자 하는 문자열</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public bool HfxCheckID(string strPN)
        {
            strPN = strPN.Replace("-", "");

            bool bRet = false;

            if (strPN.Length == 13 && HfxIsDigit(strPN))
            {
                Int32[] nArr = new Int32[3];
                nArr[0] = Int32.Parse(strPN.Substring(0, 2));
                nArr[1] = Int32.Parse(strPN.Substring(2, 2));
                nArr[2] = Int32.Parse(strPN.Substring(4, 2));

                // Only the month and a day of 1 to 31 are checked against the first six digits;
                // day counts per month are not checked.
                if (BL(nArr[1], 1, 12) && BL(nArr[2], 1, 31))
                {
                    Int32 nVal = Int32.Parse(strPN.Substring(12, 1));
                    Int32 nSum = 0;
                    Int32[] nCoef = { 2, 3, 4, 5, 6, 7, 8, 9, 2, 3, 4, 5 };


                    for (int i = 0; i < 12; i++)
                    {
                        // The weights 2 to 9 and then 2 to 5 are applied to the first 12 digits.
                        // The check digit is (11 - sum % 11) % 10, so a remainder of 0 or 1 needs
                        // check digit 1 or 0.
                        nSum += Int32.Parse(strPN.Substring(i, 1)) * nCoef[i];
                    }

                    if (nVal == (11 - (nSum % 11)) % 10)
                    {
                        bRet = true;
                    }
                }
            }
            return bRet;

        }

        /// <summary>
        /// 해당되는 오버로드된 문자열의 주민번호 형식 체크
        /// </summary>
        /// <param name="strPN1">체크하고자 하는 앞문자열</param>
        /// <param name="strPN2">체크하고자 하는 뒷문자열</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public bool HfxCheckID(string strPN1, string strPN2)
        {
            string strPN = strPN1 + strPN2;

            return HfxCheckID(strPN);
        }

        /// <summary>
        /// 해당되는 문자열의 외국인 주민번호 형식 체크
        /// </summary>
        /// <param name="strCN">체크하고자 하는 문자열</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public bool HfxCheckCID(string strCN)
        {
            strCN = strCN.Replace("-", "");

            bool bRet = false;

            if (strCN.Length == 13 && HfxIsDigit(strCN))
            {

                Int32 nVal = Int32.Parse(strCN.Substring(12, 1));
                Int32 nSum = 0;

                // The weights alternate 1 and 2, and the check digit is the amount that brings the
                // sum up to a multiple of 10. Products of two digits are added whole and not split
                // into their digits.
                Int32[] nCoef = { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };


                for (int i = 0; i < 12; i++)
                {
                    nSum += Int32.Parse(strCN.Substring(i, 1)) * nCoef[i];
                }

                if (nVal == (10 - (nSum % 10)) % 10)
                {
                    bRet = true;
                }
            }
            return bRet;

        }

        /// <summary>
        /// 해당되는 오버로드된 문자열의 외국인 주민번호 형식 체크
        /// </summary>
        /// <param name="strCN1">체크하고자 하는 앞문자열</param>
        /// <param name="strCN2">체크하고자 하는 뒷문자열</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public bool HfxCheckCID(string strCN1, string strCN2)
        {
            string strCN = strCN1 + strCN2;
            return HfxCheckCID(strCN);
        }

        /// <summary>
        /// 해당되는 문자열의 사업자번호 형식 체크
        /// </summary>
        /// <param name="strBN">체크하고자 하는 문자열</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public bool HfxCheckBN(string strBN)
        {
            strBN = strBN.Replace("-", "");

            bool bRet = false;

            if (strBN.Length == 10 && HfxIsDigit(strBN))
            {

                Int32 nVal = Int32.Parse(strBN.Substring(9, 1));

                Int32 nSum = 0;
                Int32[] nCoef = { 1, 3, 7, 1, 3, 7, 1, 3, 5 };

                for (int i = 0; i < 8; i++)
                {
                    nSum += Int32.Parse(strBN.Substring(i, 1)) * nCoef[i];
                }

                Int32 nVal2 = Int32.Parse(strBN.Substring(8, 1));

                // The ninth digit is weighted 5, and the tens and ones of that product are added
                // separately. With a ninth digit of 7 this adds 3 + 5 = 8. The check digit then
                // makes the total reach a multiple of 10.
                nSum += ((nVal2 * nCoef[8]) / 10) + ((nVal2 * nCoef[8]) % 10);

                if (nVal == (10 - (nSum % 10)) % 10)
                {
                    bRet = true;
                }
            }
            return bRet;

        }

        /// <summary>
        /// 해당되는 오버로드된 문자열의 사업자번호 형식 체크
        /// </summary>
        /// <param name="strBN1">체크하고자 하는 앞문자열</param>
        /// <param name="strBN2">체크하고자 하는 중간문자열</param>
        /// <param name="strBN3">체크하고자 하는 뒷문자열</param>
        /// <returns>조회에서 계산결과 포함</returns>
        public bool HfxCheckBN(string strBN1, string strBN2, string strBN3)
        {
            string strBN = strBN1 + strBN2 + strBN3;
            return HfxCheckBN(strBN);
        }

        /// <summary>
        /// 인자로 넘어온 값을 뒤에 ,를 모드별(true : ','만 붙은 값, false : '0' 교정이 된 값)로 리턴해준다.
        /// </summary>
        /// <param name="strWon">금액</param>
        /// <param name="bMode">모드(true : ','만 붙은 값, false : '0' 교정이 된 값)</param>
        /// <returns>모드에 맞게 리턴된 값</returns>
        public string HfxWon(string strWon, bool bMode)
        {

            if (String.IsNullOrEmpty(strWon))
            {
                return strWon;
            }
            string strrtnWon = string.Empty;

            // Non-numeric input is returned unchanged. Because HfxIsDigit rejects ',', text that
            // already has commas also comes back as it is, in both modes.
            if (!HfxIsDigit(strWon))
            {
                return (strWon);
            }

            if (!bMode)
            {
                strrtnWon = strWon.Replace(",", "");
            }
            else
            {
                // The #,### pattern prints 0 as an empty string, which is why an empty result
                // falls back to the input. Up to five decimal places are kept, and trailing zeros
                // are dropped.
                strrtnWon = String.Format("{0:#,###.#####}", System.Convert.ToDecimal(strWon));

                if (String.IsNullOrEmpty(strrtnWon))
                {
                    strrtnWon = strWon;
                }
            }

            return strrtnWon;

        }

        /// <summary>
        /// 해당되는 문자열이 한글로만 이루어져 있는지 검사
        /// </summary>
        /// <param name="strValue">한글로만 이루어져 있는지 확인할려는 문자열</param>
        /// <returns>모든 문자가 한글이면 true return</returns>
        public bool HfxCheckHanCode(string strValue)
        {
            bool bRet = true;

            foreach (char ch in strValue)
            {
                // Accepted characters are Hangul syllables (AC00 to D7AF, which also covers part
                // of the Jamo Extended-B block) and compatibility Jamo (3130 to 318F). An empty
                // string returns true.
                if (!((ch >= '\uAC00' && ch <= '\uD7AF') || (ch >= '\u3130' && ch <= '\u318F')))
                {
                    bRet = false;
                }

            }

            return bRet;
        }

        /// <summary>
        /// 해당되는 문자열안의 공백을 삭제 하는 계산결과 포함
        /// </summary>
        /// <param name="strValue">공백을 삭제시킬 문자 문자열</param>        
        public void HfxDelSpace(ref string strValue)
        {
            strValue = strValue.Replace(" ", "");
        }

        /// <summary>
        /// 올림/버림/반올림을 계산해준다.
        /// </summary>
        /// <param name="nMethod">올림/버림/반올림 호출값</param>
        /// <param name="nPos">n번째 자리</param>
        /// <param name="dMoney">금액</param>
        /// <returns>계산결과</returns>
        public double HfxDivTranslateNum(CheckUtilEnum.CalcMethodEnum nMethod, Int32 nPos, double dMoney)
        {
            double lDiv = 0;
            double lTempDiv;
            switch (nMethod)
            {
                case CheckUtilEnum.CalcMethodEnum.M_FLOOR:
                    // nPos counts decimal places, and a negative nPos works on the tens, hundreds
                    // and so on. FLOOR at nPos 2 on 1.239 gives 1.23. Because this is double
                    // arithmetic, binary error can move a result next to a boundary.
                    lTempDiv = Math.Pow(10d, nPos);
                    lDiv = Math.Floor(lTempDiv * dMoney) / lTempDiv;
                    break;
                case CheckUtilEnum.CalcMethodEnum.M_CEILING:
                    lTempDiv = Math.Pow(10d, nPos);
                    lDiv = Math.Ceiling(lTempDiv * dMoney) / lTempDiv;
                    break;
                case CheckUtilEnum.CalcMethodEnum.M_ROUNDUP:
                    lTempDiv = Math.Pow(10d, nPos);
                    lDiv = Math.Round(lTempDiv * dMoney, MidpointRounding.AwayFromZero) / lTempDiv;
                    break;
            }

            return lDiv;
        }

        /// <summary>
        /// 입력 수치가 유효하지 검사
        /// </summary>
        /// <param name="y">년도</param>
        /// <param name="m">월</param>
        /// <param name="d">일자</param>
        /// <returns>유효하지 않으면 false 유효하면 true 리턴</returns>
        public bool HfxIsDate(Int32 y, Int32 m, Int32 d)
        {
            // Only years 1900 to 2100 count as valid. The day limit is checked after the month, so
            // DaysInMonth never sees a month outside 1 to 12 from this path.
            if (BL(y, 1900, 2100) &&
                BL(m, 1, 12) &&
                BL(d, 1, HfxGetLastDay(y, m)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 입력 수치가 유효하지 검사
        /// </summary>
        /// <param name="y">년도</param>
        /// <param name="m">월</param>
        /// <param name="d">일자</param>
        public bool HfxIsDate(string y, string m, string d)
        {
            if (y.Length == 0)
            {
                return false;
            }
            if (m.Length == 0)
            {
                return false;
            }
            if (d.Length == 0)
            {
                return false;
            }

            try
            {
                return HfxIsDate(Int32.Parse(y), Int32.Parse(m), Int32.Parse(d));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 입력 수치가 유효하지 검사
        /// </summary>
        /// <param name="sDate">날짜</param>
        /// <returns>날짜는 유효하지 않으면 false 유효하면 true 리턴</returns>
        public bool HfxIsDate(string sDate)
        {
            sDate = sDate.Replace("-", "");
            sDate = sDate.Replace("/", "");

            if (sDate.Length == 8 && HfxIsDigit(sDate))
            {
                Int32[] intDate = new Int32[3];
                intDate[0] = Int32.Parse(sDate.Substring(0, 4));
                intDate[1] = Int32.Parse(sDate.Substring(4, 2));
                intDate[2] = Int32.Parse(sDate.Substring(6, 2));

                return HfxIsDate(intDate[0], intDate[1], intDate[2]);
            }

            return false;
        }

        public Int32 HfxGetAcTerm(DateTime dtFromDate, DateTime dtToDate, Int32 nMonth, CheckUtilEnum.AcTermDateEnum flag)
        {
            Int32 nRet = 0;
            Int32 nTempYear = 0;

            switch (flag)
            {
                case CheckUtilEnum.AcTermDateEnum.R_YEAR:
                    // A month before the period's starting month is taken to fall in the end year.
                    // With a period from 20201015 to 20211020, month 11 gives 2020 and month 3
                    // gives 2021.
                    if (nMonth < dtFromDate.Month)
                    {
                        nRet = dtToDate.Year;
                    }
                    else
                    {
                        nRet = dtFromDate.Year;
                    }
                    break;

                case CheckUtilEnum.AcTermDateEnum.R_DAY:
                    if (nMonth < dtFromDate.Month)
                    {
                        nTempYear = dtToDate.Year;
                    }
                    else
                    {
                        nTempYear = dtFromDate.Year;
                    }

                    // Months other than the end month use their last day, and the end month uses
                    // the period's own end day.
                    if (nMonth != dtToDate.Month)
                    {
                        nRet = HfxGetLastDay(nTempYear, nMonth);
                    }
                    else
                    {
                        nRet = dtToDate.Day;
                    }

                    break;

                case CheckUtilEnum.AcTermDateEnum.R_MONTH_MAX:
                    if (nMonth < dtFromDate.Month)
                    {
                        // R_MONTH_MAX puts months after the wrap past 12, and R_RVC_YEAR and
                        // R_RVC_MONTH turn such a value back into a year and a month from 1 to 12.
                        // Month 3 in a period starting in October becomes 15 and then 3 again.
                        nRet = nMonth + 12;
                    }
                    else
                    {
                        nRet = nMonth;
                    }
                    break;

                case CheckUtilEnum.AcTermDateEnum.R_RVC_YEAR:
                    if (nMonth > 12)
                    {
                        nRet = dtToDate.Year;
                    }
                    else
                    {
                        nRet = dtFromDate.Year;
                    }

                    break;

                case CheckUtilEnum.AcTermDateEnum.R_RVC_MONTH:
                    if (nMonth > 12)
                    {
                        nRet = nMonth - 12;
                    }
                    else
                    {
                        nRet = nMonth;
                    }
                    break;
            }
            return nRet;
        }

        /// <summary>
        /// 입력된 시작일자와 마지막 일자의 사이에 해당하는 년/월/일을 가져온다
        /// </summary>
        /// <param name="sFromDate">시작일(배열[0]:년도 배열[1]:월 배열[2]:일)</param>
        /// <param name="sToDate">마지막일(배열[0]:년도 배열[1]:월 배열[2]:일)</param>
        /// <param name="nMonth">월</param>
        /// <param name="flag">첫번째/두번재/세번째 조건을 통해 구할수 있는 조건(R_YEAR:년도 R_DAY:일자 R_MONTH_MAX:월(12~24) R_RVC_YEAR:월별실적용년도)</param>
        /// <returns>입력된 시작일자와 마지막 일자의 사이에 해당하는 년/월/일</returns>
        public Int32 HfxGetAcTerm(Int32[] sFromDate, Int32[] sToDate, Int32 nMonth, CheckUtilEnum.AcTermDateEnum flag)
        {
            if (sFromDate.Length != 3 || sToDate.Length != 3)
            {
                throw new ArgumentException("각 인자의 배열크기는 [0]년, [1]월, [2]일로 3개가 존재하여야 합니다.");
            }

            DateTime dtFromDate = new DateTime(sFromDate[0], sFromDate[1], sFromDate[2]);

            Int32 nToday = sToDate[2];
            if (sToDate[1] == 2 && !HfxIsDate(sToDate[0], sToDate[1], sToDate[2]))
            {
                nToday = HfxGetLastDay(sToDate[0], sToDate[1]);
            }
            DateTime dtToDate = new DateTime(sToDate[0], sToDate[1], nToday);

            return HfxGetAcTerm(dtFromDate, dtToDate, nMonth, flag);
        }

        /// <summary>
        ///  입력된 시작일자와 마지막 일자의 사이에 해당하는 년/월/일을 가져온다
        /// </summary>
        /// <param name="sFromDate">시작일자(YYYYMMDD)</param>
        /// <param name="sToDate">마지막일자(YYYYMMDD)</param>
        /// <param name="nMonth">월</param>
        /// <param name="flag">첫번째/두번재/세번째 조건을 통해 구할수 있는 조건(R_YEAR:년도 R_DAY:일자 R_MONTH_MAX:월(12~24) R_RVC_YEAR:월별실적용년도)</param>
        /// <returns>입력된 시작일자와 마지막 일자의 사이에 해당하는 년/월/일</returns>
        /// <example>
        ///  HfxGetAcTerm("20201015", "20211020", 11,  CheckUtilEnum.AcTermDateEnum.R_YEAR) => Return 2020 / HfxGetAcTerm("20201015", "20211020", 11, CheckUtilEnum.AcTermDateEnum.R_RVC_YEAR) = Return  2021
        /// </example>
        public Int32 HfxGetAcTerm(string sFromDate, string sToDate, Int32 nMonth, CheckUtilEnum.AcTermDateEnum flag)
        {
            if (sFromDate.Length != 8 || sToDate.Length != 8)
            {
                throw new ArgumentException("각 인자의 길이는 8이여야 합니다.");
            }

            Int32[] nFromDate = { Int32.Parse(sFromDate.Substring(0, 4)), Int32.Parse(sFromDate.Substring(4, 2)), Int32.Parse(sFromDate.Substring(6, 2)) };
            Int32[] nToDate = { Int32.Parse(sToDate.Substring(0, 4)), Int32.Parse(sToDate.Substring(4, 2)), Int32.Parse(sToDate.Substring(6, 2)) };

            return HfxGetAcTerm(nFromDate, nToDate, nMonth, flag);
        }

        private string strGetAt(string str, Int32 n)
        {
            return str.Substring(n, 1);
        }

        private string strLeft(string str, Int32 n)
        {
            return str.Substring(0, n);
        }

        private string strRight_(string str, Int32 n)
        {
            // The start index is Length - 1 whatever n is, so any n above 1 throws.
            return str.Substring(str.Length - 1, n);
        }
        /// <summary>
        /// 회계기간에 해당하는 일자를 반환한다.
        /// </summary>
        /// <param name="type">회계기간구분( Fr : 회계기간 시작일, To: 회계기간 종료일)</param>
        /// <param name="date">일자</param>
        /// <param name="accountFromDate">회계기간 시작일자</param>
        /// <param name="accountToDate">회계기간 종료일자</param>
        /// <returns>지정한 일자가 회계기간에 포함되지 않으면 회계기간 일자를 반환하고 회계기간 내에 포함되면 지정한 일자를 반환한다.</returns>
        public string GetDateByAccountDate(CheckUtilEnum.AccountDateType type, string date, string accountFromDate, string accountToDate)
        {
            // A date of 6 characters is taken as yyyyMM. It is compared as its first day, and a
            // clamped result is returned as yyyyMM too.
            if (accountFromDate.Length != 8 || accountToDate.Length != 8 || date.Length < 6)
            {
                return date;
            }

            var inputDate = date;

            if (date.Length == 6)
            {
                inputDate += "01";
            }

            var nAccountFromDate = Int32.Parse(accountFromDate);
            var nAccountToDate = Int32.Parse(accountToDate);
            var nDate = Int32.Parse(inputDate);

            if (type == CheckUtilEnum.AccountDateType.From)
            {
                if (nDate < nAccountFromDate)
                {
                    if (date.Length == 6)
                    {
                        return accountFromDate.Substring(0, 6);
                    }
                    else
                    {
                        return accountFromDate;
                    }
                }
            }
            else if (type == CheckUtilEnum.AccountDateType.To)
            {
                if (nDate > nAccountToDate)
                {
                    if (date.Length == 6)
                    {
                        return accountToDate.Substring(0, 6);
                    }
                    else
                    {
                        return accountToDate;
                    }
                }
            }

            return date;
        }
        /// <summary>
        /// 날짜(년월일 또는 년월)에대한 포함 여부를 판단한다.
        /// </summary>
        /// <param name="accountFromDate">회계기간 시작일자</param>
        /// <param name="accountToDate">회계기간 종료일자</param>
        /// <param name="fDate">날짜-From</param>
        /// <param name="tDate">날짜-To</param>
        /// <returns>회계기간 체크 결과 반환(회계기간에 해당하면 True값 반환, 해당하지 않으면 False값 반환)</returns>
        public bool IsInAccountYear(string accountFromDate, string accountToDate, string fDate, string tDate)
        {
            if (accountFromDate.Length != 8 || accountToDate.Length != 8 || fDate.Length < 6 || tDate.Length < 6)
            {
                return false;
            }

            var tempFDate = fDate;
            var tempTDate = tDate;

            if (fDate.Length == 6)
            {
                tempFDate += "01";
            }

            if (tDate.Length == 6)
            {
                // A yyyyMM end date is compared as the 2nd day of that month, so a period that
                // ends on the 1st of that month counts it as outside.
                tempTDate += "02";
            }

            var nAccountFromDate = Int32.Parse(accountFromDate);
            var nAccountToDate = Int32.Parse(accountToDate);

            var nFromDate = Int32.Parse(tempFDate);
            var nToDate = Int32.Parse(tempTDate);

            // Dates are compared as yyyyMMdd integers, which works because the digit order matches
            // the date order.
            return nAccountFromDate <= nFromDate && nToDate <= nAccountToDate;
        }

        /// <summary>
        /// 날짜(년월일 또는 년월)에대한 포함 여부를 판단한다.
        /// </summary>
        /// <param name="accountFromDate">회계기간 시작일자</param>
        /// <param name="accountToDate">회계기간 종료일자</param>
        /// <param name="date">날짜</param>
        /// <returns>회계기간 체크 결과 반환(회계기간에 해당하면 True값 반환, 해당하지 않으면 False값 반환)</returns>
        public bool IsInAccountYear(string accountFromDate, string accountToDate, string date)
        {
            if (accountFromDate.Length != 8 || accountToDate.Length != 8 || date.Length < 6)
            {
                return false;
            }

            var tempDate = date;

            if (date.Length == 6)
            {
                tempDate += "01";
            }

            var nAccountFromDate = Int32.Parse(accountFromDate);
            var nAccountToDate = Int32.Parse(accountToDate);
            var nDate = Int32.Parse(tempDate);

            return nAccountFromDate <= nDate && nDate <= nAccountToDate;
        }

        /// <summary>
        /// 회계기간으로부터 날짜에 해당하는 회계년도를 반환한다.
        /// </summary>
        /// <param name="fromDate">회계기간 시작일자</param>
        /// <param name="toDate">회계기간 종료일자</param>
        /// <param name="mon">회계년을 구하고자 하는 날짜의 월</param>
        /// <returns>구하고자 하는 월에 따른 회계년도를 반환한다</returns>
        public string GetYearByAccount(string fromDate, string toDate, string mon)
        {
            if (mon == "")
            {
               return "";
           }

           var nMon = Int32.Parse(mon);
           if (fromDate.Length == 8 && toDate.Length == 8)
           {
               var nYearFrom = Int32.Parse(fromDate.Substring(0, 4));
               var nYearTo = Int32.Parse(toDate.Substring(0, 4));
               var nMonthFrom = Int32.Parse(fromDate.Substring(4, 2));
               var nMonthTo = Int32.Parse(toDate.Substring(4, 2));

               // case1 : 회계기간이 2013년도 5월부터 2014년 4월까지인 경우 2014년 2월(parameter 값)을 넘기면 2014를 2014년 6월(parameter 값)을 넘기면 2013을 리턴시킨다.
               if (nMon < nMonthFrom)
               {
                    return nYearTo.ToString();
               }
               // case2 :  회계기간이 2013년 1월부터 12월까지인 경우 2013년 5월(parameter 값)을 넘기면 2013을 리턴시킨다.
               else
               {
                    return nYearFrom.ToString();
               }
           }
           return "";
       }

        /// <summary>
        /// 이전 회계기간의 날짜를 반환한다.
        /// </summary>
        /// <param name="fromDate">날짜-From</param>
        /// <param name="toDate">날짜-To</param>
        public void GetPrevAccountDate(ref string fromDate, ref string toDate)
        {
            if (fromDate.Length == 8 && toDate.Length == 8)
            {
                // The year is rebuilt without padding and February 29 is kept as it is, so the
                // result can be a date that does not exist.
                fromDate = (Int32.Parse(fromDate.Substring(0, 4)) - 1).ToString() + fromDate.Substring(4, 2) + fromDate.Substring(6, 2);
                toDate = (Int32.Parse(toDate.Substring(0, 4)) - 1).ToString() + toDate.Substring(4, 2) + toDate.Substring(6, 2);
            }
            else if (fromDate.Length == 6 && toDate.Length == 6)
            {
                fromDate = (Int32.Parse(fromDate.Substring(0, 4)) - 1).ToString() + fromDate.Substring(4, 2);
                toDate = (Int32.Parse(toDate.Substring(0, 4)) - 1).ToString() + toDate.Substring(4, 2);
            }
	    }

        /// <summary>
        /// string형을 DateTime형식으로 변환한다.
        /// </summary>
        /// <param name="strDate">변환하고자 하는 스트링</param>
        /// <returns>변환된 DateTime</returns>
        public DateTime ConvertStringToDateTime(string strDate)
        {
            strDate = strDate.Replace(" ", "");
            strDate = strDate.Replace("-", "");
            strDate = strDate.Replace("/", "");

            if (!HfxIsDigit(strDate))
            {
                throw new ArgumentException("string형을 DateTime형식으로 변환시 '-', '/' 이외의 문자는 포함시킬 수 없습니다.");
            }

            switch (strDate.Length)
            {
                case 4:
                    //연도만 왔을 경우는 1월로 잡는다.
                    strDate += "/01";

                    break;
                case 6:
                    //연도, 월만 들어왔을 경우
                    strDate = strDate.Insert(4, "/");

                    break;
                case 8:
                    //연도, 월일 모두 들어왔을 경우
                    strDate = strDate.Insert(4, "/");
                    strDate = strDate.Insert(7, "/");
                    break;
                default:
                    throw new ArgumentException("strDate의 길이는'-', '/' 문자를 제외한 [년도]4자리, [년월]6자리, [년월일]8자리만 가능합니다.");
            }

            return System.DateTime.Parse(strDate);
        }
        
        /// <summary>
        /// 두문자의 사이로 space를 넣는다.
        /// </summary>
        /// <param name="totalLength">길이</param>
        /// <param name="str">space가 들어갈 문자</param>
        /// <returns>변환된 문자열</returns>
        public string MakeInsertSpace(Int32 totalLength, string str)
        {
            // All spaces and tabs are removed first, so any spacing already in the text is thrown
            // away before the new spacing is worked out.
            str = str.Trim();
            str = str.Replace(" ", "");
            str = str.Replace("\t", "");

            Int32 i = 0;

            char[] temp = str.ToCharArray();
            // Encoding.Default is the system ANSI code page, so how many bytes a character counts
            // for depends on the machine; under a double-byte code page a Hangul letter counts as
            // 2.
            Int32 byteUnit = System.Text.Encoding.Default.GetByteCount(temp);

            if (str.Length > 1)
            {
                // With totalLength 10 and the text "가나다" at 6 bytes, rate is 4, which is split 2
                // and 2 between the two gaps. When rate is not positive the text is returned with
                // its whitespace stripped.
                Int32 rate = totalLength - byteUnit;
                if (rate > 0)
                {
                    Int32 space = rate / (str.Length - 1);
                    Int32 plus = rate % (str.Length - 1);

                    string result = "";

                    Int32[] arrSpace = new Int32[str.Length * 2];

                    for (i = 0; i < str.Length; i++)
                    {
                        arrSpace[i] = space;
                    }

                    for (i = 0; i < plus; i++)
                    {
                        arrSpace[i] += 1;
                    }

                    for (i = 0; i < str.Length; i++)
                    {
                        result += str.Substring(i, 1);

                        if (i < str.Length - 1)
                        {
                            for (int j = 0; j < arrSpace[i]; j++)
                            {
                                result += " ";
                            }
                        }
                    }

                    str = result;
                }
            }

            return str;
        }

        /// <summary>
        /// 두문자의 사이로 space를 넣는다.
        /// </summary>
        /// <param name="totalLength">길이</param>
        /// <param name="str">space가 들어갈 문자</param>
        /// <param name="font">적용할 글꼴</param>
        /// <returns>변환된 문자열</returns>
        public string MakeInsertSpace(Int32 totalLength, string str, System.Drawing.Font font)
        {
            str = str.Trim();
            str = str.Replace(" ", "");
            str = str.Replace("\t", "");

            if (str.Length > 1)
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(' ', totalLength);

                // The target width is the pixel width of totalLength spaces in this font. Spaces
                // are then appended until the text is at least that wide, and that count is spread
                // between the letters.
                Int32 targetWidth = TextRenderer.MeasureText(sb.ToString(), font).Width;
                System.Text.StringBuilder temp = new System.Text.StringBuilder(str);
                Int32 space = 0;

                while (TextRenderer.MeasureText(temp.ToString(), font).Width < targetWidth)
                {
                    temp.Append(" ");
                    space++;
                }

                if (space > 0)
                {
                    // The gaps between letters are str.Length - 1. The remainder goes one extra
                    // space at a time to the leftmost gaps. For 3 letters and 5 spaces the gaps
                    // get 3 and 2.
                    Int32 space2 = space / (str.Length - 1);
                    Int32 plus = space % (str.Length - 1);

                    string result = "";

                    int[] arrSpace = new Int32[str.Length * 2];

                    Int32 i;

                    for (i = 0; i < str.Length; i++)
                    {
                        arrSpace[i] = space2;
                    }

                    for (i = 0; i < plus; i++)
                    {
                        arrSpace[i] += 1;
                    }

                    for (i = 0; i < str.Length; i++)
                    {
                        result += str.Substring(i, 1);

                        if (i < str.Length - 1)
                        {
                            for (int j = 0; j < arrSpace[i]; j++)
                            {
                                result += " ";
                            }
                        }
                    }

                    str = result;
                }
            }

            return str;
        }

        /// <summary>
        /// 산업안전 보건자이행점검에 사용되는 시간을 구한다.
        /// </summary>
        /// <param name="sFromTime">시작시간</param>
        /// <param name="sToTime">종료 시간</param>
        /// <param name="str">시 분을 구분하는 연결 문자</param>
        /// <returns>hh분mm</returns>
        public string GetTimeSpan(string sFromTime, string sToTime, string str)
        {
            // 시분초 구분문자는 HH:mm:ss 방식으로 Space로 입력받는다.
            if (str == null)
            {
                str = string.Empty;
            }

            if (sFromTime == null || sFromTime.Length < 4)
            {
                throw new ArgumentException("시작시간을 입력 하세요");
            }

            if (sToTime == null || sToTime.Length < 4)
            {
                throw new ArgumentException("종료시간을 입력 하세요");
            }

            if (!HfxIsDigit(sFromTime))
            {
                throw new ArgumentException("시작시간은 숫자만 입력 가능 합니다(24시간).");
            }

            if (!HfxIsDigit(sToTime))
            {
                throw new ArgumentException("종료시간은 숫자만 입력 가능 합니다(24시간).");
            }

            // BL compares the strings ordinally, which works here only because both sides have
            // exactly two digits. Only the first four characters are checked, and any further
            // characters are carried into the date text.
            if (!BL(sFromTime.Substring(0, 2), "00", "24"))
            {
                throw new ArgumentException("시작시간의 시간은 00시~24시 입니다.");
            }

            if (!BL(sFromTime.Substring(2, 2), "00", "59"))
            {
                throw new ArgumentException("시작시간의 분은 00분~59분 입니다.");
            }

            if (!BL(sToTime.Substring(0, 2), "00", "24"))
            {
                throw new ArgumentException("종료시간의 시간은 00시~24시 입니다.");
            }

            if (!BL(sToTime.Substring(2, 2), "00", "59"))
            {
                throw new ArgumentException("종료시간의 분은 00분~59분 입니다.");
            }

            var sBaseYear = "2011";
            var sBaseMonth = "01";
            var sBaseDay = "01";

            // Both times are put on one fixed base date so that the gap between them can be
            // computed with DateTime; the year, month and day themselves have no meaning here.
            var sFTime = sBaseYear + sBaseMonth + sBaseDay + sFromTime;
            var sTTime = sBaseYear + sBaseMonth + sBaseDay + sToTime;

            // An end time earlier than the start is taken as the next day. With start 2230 and end
            // 0130 the end becomes 0102 of the base month, and the span comes out as 3 hours.
            if (decimal.Parse(sFTime) > decimal.Parse(sTTime))
            {
                sTTime = sBaseYear + sBaseMonth + "02" + sToTime;
            }

            // The times are built from the date parts with the hour and minute added, so "2400"
            // becomes midnight of the next day.
            var dtFromTime = new DateTime(Int32.Parse(sFTime.Substring(0, 4)), Int32.Parse(sFTime.Substring(4, 2)), Int32.Parse(sFTime.Substring(6, 2))).AddHours(Int32.Parse(sFTime.Substring(8, 2))).AddMinutes(Int32.Parse(sFTime.Substring(10, 2)));
            var dtToTime = new DateTime(Int32.Parse(sTTime.Substring(0, 4)), Int32.Parse(sTTime.Substring(4, 2)), Int32.Parse(sTTime.Substring(6, 2))).AddHours(Int32.Parse(sTTime.Substring(8, 2))).AddMinutes(Int32.Parse(sTTime.Substring(10, 2)));

            var result = dtToTime.Subtract(dtFromTime);

            // Only the Hours and Minutes parts of the TimeSpan are printed, so a span of a whole
            // day or more loses its days. With str ":" a 3 hour 5 minute span prints as "3:05".
            return string.Format("{0}{1}{2:D2}", result.Hours, str, result.Minutes);
        }

        /// <summary>
        /// 산업안전보건 자이행점검에 사용되는 실근로 시간을 구한다
        /// </summary>
        /// <param name="sWorkTime">연장근로시작시간/연장근무종료시간</param>
        /// <param name="sResetTime1">휴식시작시간/휴식종료시간</param>
        /// <param name="sResetTime2">휴식시작시간/휴식종료시간</param>
        /// <returns>문자형태로 시간을 반환한다.(보통은 소숫점2자리)</returns>
        public string GetWorkTime(string sWorkTime, string sResetTime1, string sResetTime2)
        {
            string result = "";

            string[] sWorkTimeArr = new string[4];  // [0]:시작시간 시간(H), [1]:시작시간 분(M), [2]:종료시간 시간(H), [3]:종료시간 분(M)
            string[] sResetTimeArr1 = new string[4]; // [0]:시작시간 시간(H), [1]:시작시간 분(M), [2]:종료시간 시간(H), [3]:종료시간 분(M)
            string[] sResetTimeArr2 = new string[4]; // [0]:시작시간 시간(H), [1]:시작시간 분(M), [2]:종료시간 시간(H), [3]:종료시간 분(M)

            // An input that is empty, not 8 characters after trimming, or not numeric counts as
            // "00000000", so it adds or subtracts zero hours.
            if (IsEmpty(sWorkTime) || Trim(sWorkTime).Length != 8 || !HfxIsDigit(sWorkTime))
            {
                sWorkTime = "";
            }
            if (IsEmpty(sResetTime1) || Trim(sResetTime1).Length != 8 || !HfxIsDigit(sResetTime1))
            {
                sResetTime1 = "";
            }
            if (IsEmpty(sResetTime2) || Trim(sResetTime2).Length != 8 || !HfxIsDigit(sResetTime2))
            {
                sResetTime2 = "";
            }

            if (sWorkTime != "")
            {
                sWorkTimeArr[0] = sWorkTime.Substring(0, 2);
                sWorkTimeArr[1] = sWorkTime.Substring(2, 2);
                sWorkTimeArr[2] = sWorkTime.Substring(4, 2);
                sWorkTimeArr[3] = sWorkTime.Substring(6, 2);
            }
            else
            {
                sWorkTimeArr[0] = sWorkTimeArr[1] = sWorkTimeArr[2] = sWorkTimeArr[3] = "00";
            }

            if (sResetTime1 != "")
            {
                sResetTimeArr1[0] = sResetTime1.Substring(0, 2);
                sResetTimeArr1[1] = sResetTime1.Substring(2, 2);
                sResetTimeArr1[2] = sResetTime1.Substring(4, 2);
                sResetTimeArr1[3] = sResetTime1.Substring(6, 2);
            } 
            else
            {
                sResetTimeArr1[0] = sResetTimeArr1[1] = sResetTimeArr1[2] = sResetTimeArr1[3] = "00";
            }

            if (sResetTime2 != "")
            {
                sResetTimeArr2[0] = sResetTime2.Substring(0, 2);
                sResetTimeArr2[1] = sResetTime2.Substring(2, 2);
                sResetTimeArr2[2] = sResetTime2.Substring(4, 2);
                sResetTimeArr2[3] = sResetTime2.Substring(6, 2);
            }
            else
            {
                sResetTimeArr2[0] = sResetTimeArr2[1] = sResetTimeArr2[2] = sResetTimeArr2[3] = "00";
            }

            // Each break is clipped to the work span on hours and minutes. A break that lies fully
            // outside the span becomes zero length, so it subtracts nothing.
            if (sWorkTime != "" && sResetTime1 != "")
            {
                // 1. 휴식시작시간이 연장근로시작시간보다 빠를 경우 연장근로시작시간으로 변경
                if (Int32.Parse(sResetTimeArr1[0] + sResetTimeArr1[1]) < Int32.Parse(sWorkTimeArr[0] + sWorkTimeArr[1]))
                {
                    sResetTimeArr1[0] = sWorkTimeArr[0];
                    sResetTimeArr1[1] = sWorkTimeArr[1];
                }

                // 2. 휴식 종료시간이 연장근로종료시간보다 늦을 경우 연장근로종료시간으로 변경
                if (Int32.Parse(sResetTimeArr1[2] + sResetTimeArr1[3]) > Int32.Parse(sWorkTimeArr[2] + sWorkTimeArr[3]))
                {
                    sResetTimeArr1[2] = sWorkTimeArr[2];
                    sResetTimeArr1[3] = sWorkTimeArr[3];
                }

                if (Int32.Parse(sResetTimeArr1[2] + sResetTimeArr1[3]) < Int32.Parse(sResetTimeArr1[0] + sResetTimeArr1[1]))
                {
                    sResetTimeArr1[2] = sResetTimeArr1[0];
                    sResetTimeArr1[3] = sResetTimeArr1[1];
                }
            } 

            if (sWorkTime != "" && sResetTime2 != "")
            {
                // 3. 휴식시작시간이 연장근로시작시간보다 빠를 경우 연장근로시작시간으로 변경
                if (Int32.Parse(sResetTimeArr2[0] + sResetTimeArr2[1]) < Int32.Parse(sWorkTimeArr[0] + sWorkTimeArr[1]))
                {
                    sResetTimeArr2[0] = sWorkTimeArr[0];
                    sResetTimeArr2[1] = sWorkTimeArr[1];
                }

                // 4. 휴식 종료시간이 연장근로종료시간보다 늦을 경우 연장근로종료시간으로 변경
                if (Int32.Parse(sResetTimeArr2[2] + sResetTimeArr2[3]) > Int32.Parse(sWorkTimeArr[2] + sWorkTimeArr[3]))
                {
                    sResetTimeArr2[2] = sWorkTimeArr[2];
                    sResetTimeArr2[3] = sWorkTimeArr[3];
                }

                if (Int32.Parse(sResetTimeArr2[2] + sResetTimeArr2[3]) < Int32.Parse(sResetTimeArr2[0] + sResetTimeArr2[1]))
                {
                    sResetTimeArr2[2] = sResetTimeArr2[0];
                    sResetTimeArr2[3] = sResetTimeArr2[1];
                }
            }

            // Hours are converted to minutes, subtracted, and then divided by 60. With a work span
            // of 18:00 to 21:30 and no breaks, (21*60+30 - 18*60)/60 = 3.5.
            decimal dWorkTimeDiff = ((decimal.Parse(sWorkTimeArr[2]) * 60 + decimal.Parse(sWorkTimeArr[3])) - (decimal.Parse(sWorkTimeArr[0]) * 60 + decimal.Parse(sWorkTimeArr[1]))) / 60;
            decimal dResetTimeDiff1 = ((decimal.Parse(sResetTimeArr1[2]) * 60 + decimal.Parse(sResetTimeArr1[3])) - (decimal.Parse(sResetTimeArr1[0]) * 60 + decimal.Parse(sResetTimeArr1[1]))) / 60;
            decimal dResetTimeDiff2 = ((decimal.Parse(sResetTimeArr2[2]) * 60 + decimal.Parse(sResetTimeArr2[3])) - (decimal.Parse(sResetTimeArr2[0]) * 60 + decimal.Parse(sResetTimeArr2[1]))) / 60;

            decimal dResultTime = dWorkTimeDiff - dResetTimeDiff1 - dResetTimeDiff2;

            result = dResultTime.ToString();

            // The fraction is cut to two places without rounding; 10/3 hours gives "3.33". This
            // text-based cut assumes the decimal separator is '.'.
            if (result.Contains("."))
            {
                string[] arrResult = result.Split('.');

                // 소숫점 2번째 자리까지만 표시
                if (arrResult[1].ToString().Length > 2)
                {
                    arrResult[1] = arrResult[1].Substring(0, 2);
                    result = string.Format("{0}.{1}", arrResult[0], arrResult[1]);
                }
	        }

            return result;
        }
    }
}
