/*
 * Converts between DateTime values and fixed-width digit strings in the form yyyyMMdd (or yyyyMM
 * for months), and does date arithmetic on those strings. String input is parsed by
 * GetDateTimeFromString, shifted with the DateTime Add methods, and rebuilt by MakeDateString,
 * which zero-pads the year to four digits and the month and day to two. Day differences are
 * computed as day counts from year 1. GetDateStringFillSpace pads missing parts with spaces
 * instead of zeros.
 */
using System;
using System.Text;



namespace Melralia.Framework.Windows.Shared.Common
{
    public static class DateUtil
    {
        public static string AddMonths(string strDate, int month)
        {
            // Input that is not exactly eight characters parses as year 1, month 1, day 1, so the
            // shift is applied to that date rather than failing.
            DateTime time = GetDateTimeFromString(strDate);
            time = time.AddMonths(month);
            return MakeDateString(time);
        }

        public static string AddYears(string strDate, int year)
        {
            DateTime time = GetDateTimeFromString(strDate);
            time = time.AddYears(year);
            return MakeDateString(time);
        }

        public static string AddDays(string strDate, int day)
        {
            DateTime time = GetDateTimeFromString(strDate);
            time = time.AddDays(day);
            return MakeDateString(time);
        }

        public static string MakeYearString(int d)
        {
            // Pads to at least four digits, so 7 gives "0007". A year with more digits is kept
            // whole.
            return string.Format("{0:0000}", d);
        }

        public static string MakeYearString(string s)
        {
            return MakeYearString(int.Parse(s));
        }

        public static string MakeYearMonthString(int year, int month)
        {
            return string.Format("{0:0000}{1:00}", year, month);
        }

        public static string MakeYearMonthString(string year, string month)
        {
            // Returns an empty string when either part is missing, instead of letting int.Parse
            // throw.
            if (string.IsNullOrEmpty(year) || string.IsNullOrEmpty(month))
                return string.Empty;

            return MakeYearMonthString(int.Parse(year), int.Parse(month));
        }

        public static string MakeYearMonthString(DateTime t)
        {
            return string.Format("{0:0000}{1:00}", t.Year, t.Month);
        }

        public static string MakeMonthOrDayString(int d)
        {
            return string.Format("{0:00}", d);
        }

        public static string MakeMonthOrDayString(string s)
        {
            return MakeMonthOrDayString(int.Parse(s));
        }

        public static string MakeDateString(int y, int m, int d)
        {
            // For example, (5, 3, 9) gives "00050309".
            return MakeYearString(y) + MakeMonthOrDayString(m) + MakeMonthOrDayString(d);
        }

        public static string MakeDateString(string y, string m, string d)
        {
            return MakeDateString(int.Parse(y), int.Parse(m), int.Parse(d));
        }

        public static string MakeDateString(DateTime date)
        {
            return MakeDateString(date.Year, date.Month, date.Day);
        }

        public static string GetStringDateFromTermDays(DateTime date, int term)
        {
            return MakeDateString(date.AddDays(term));
        }

        public static string GetStringDateFromTermMonths(DateTime date, int term)
        {
            return MakeDateString(date.AddMonths(term));
        }

        public static string GetStringDateFromTermYears(DateTime date, int term)
        {
            return MakeDateString(date.AddYears(term));
        }

        public static DateTime GetDateTimeFromString(string strDate)
        {
            // Any string whose length is not exactly 8, including an empty one, returns year 1,
            // month 1, day 1. strDate must not be null, because Equals is called on it.
            if (strDate.Equals("") || strDate.Length != 8)
            {
                return new DateTime(1, 1, 1);
            }
            else
            {
                DateTime dt = new DateTime(1, 1, 1);
                // Rewrites yyyyMMdd as yyyy-MM-dd so Convert.ToDateTime can parse it. An
                // eight-character string that is not a real date makes that call throw.
                string strDateTime = string.Format("{0}-{1}-{2}", strDate.Substring(0, 4), strDate.Substring(4, 2), strDate.Substring(6, 2));
                dt = System.Convert.ToDateTime(strDateTime);
                return dt;
            }
        }

        public static int GetDayCount(int year, int month, int day)
        {
            // Counts whole days from midnight of year 1, month 1, day 1 to the given date.
            // Out-of-range year, month or day values make the DateTime constructor throw.
            DateTime ndt = new DateTime(year, month, day, 0, 0, 0);

            DateTime StandardDate = new DateTime(1, 1, 1, 0, 0, 0);
            System.TimeSpan ts;
            ts = ndt - StandardDate;
            return (int)ts.TotalDays;
        }

        public static int DaysDiff(DateTime startDt, DateTime endDt)
        {
            int iDateDiff = 0;

            // Both dates are reduced to year, month and day through GetDayCount, so the time of
            // day is ignored. The result is negative when endDt is earlier than startDt.
            iDateDiff = GetDayCount(endDt.Year, endDt.Month, endDt.Day) - GetDayCount(startDt.Year, startDt.Month, startDt.Day);
            return iDateDiff;
        }

        public static int DaysDiff(string start, string end)
        {
            // A malformed string parses as year 1, so a bad start produces a very large positive
            // difference.
            DateTime from = GetDateTimeFromString(start);
            DateTime to = GetDateTimeFromString(end);
            return DaysDiff(from, to);
        }

        public static int MonthsDiff(string start, string end)
        {
            int totalMonth = 0;
            // Both arguments must be six-character yyyyMM strings; otherwise 0 is returned.
            if (start.Length == 6 && end.Length == 6)
            {
                int y1 = int.Parse(start.Substring(0, 4));
                int m1 = int.Parse(start.Substring(4, 2));
                int y2 = int.Parse(end.Substring(0, 4));
                int m2 = int.Parse(end.Substring(4, 2));
                // Both end months are counted. For example, "200001" to "200003" gives (2000*12+3)
                // - (2000*12+1) + 1 = 3, and equal months give 1.
                totalMonth = (y2 * 12 + m2) - (y1 * 12 + m1) + 1;
            }
            return totalMonth;
        }

        public static string GetDateStringFillSpace(int year, int month, int day)
        {
            StringBuilder _sb = new StringBuilder();
            // A zero or negative part is replaced by blanks of the same width, so (2020, 0, 0)
            // gives "2020" followed by four spaces.
            if (year > 0)
                _sb.Append(MakeYearString(year));
            else
                _sb.Append("    ");
            if (month > 0)
                _sb.Append(MakeMonthOrDayString(month));
            else
                _sb.Append("  ");
            if (day > 0)
                _sb.Append(MakeMonthOrDayString(day));
            else
                _sb.Append("  ");

            return _sb.ToString();
        }

        public static string GetDateStringFillSpace(string year, string month, string day)
        {
            try
            {
                // An empty part becomes "0", which the int overload turns into blanks. A null or
                // non-numeric part fails, and the catch replaces that failure with a new Exception
                // that has no message.
                if (year.Length == 0)
                    year = "0";
                if (month.Length == 0)
                    month = "0";
                if (day.Length == 0)
                    day = "0";
                return GetDateStringFillSpace(int.Parse(year), int.Parse(month), int.Parse(day));
            }
            catch
            {
                throw new Exception();
            }
        }
    }
}
