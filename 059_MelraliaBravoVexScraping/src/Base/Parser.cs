using Melralia.BravoVex.Scraping.Exception;

namespace Melralia.BravoVex.Scraping.Base
{
    /// <summary>
    /// 문자열 파싱 도구
    /// </summary>
    public static class Parser
    {
        /// <summary>
        /// source 안에서 start 다음부터 end 앞까지의 문자열을 돌려준다. 둘 중 하나라도 없으면 ParseException.
        /// </summary>
        public static string SubString(string source, string start, string end)
        {
            int from = source == null ? -1 : source.IndexOf(start);
            if (from < 0)
            {
                throw new ParseException("[EPE4001] 문자열을 찾을 수 없습니다: " + start);
            }
            from += start.Length;
            int to = source.IndexOf(end, from);
            if (to < 0)
            {
                throw new ParseException("[EPE4001] 문자열을 찾을 수 없습니다: " + end);
            }
            return source.Substring(from, to - from);
        }

        /// <summary>
        /// 날짜 문자열(yyyyMMdd, yyyy-MM-dd, yyyy.MM.dd, yyyy/MM/dd)을 { 년, 월, 일 }로 나눈다.
        /// </summary>
        public static string[] SplitDateString(string date)
        {
            string digits = (date ?? "").Trim().Replace("-", "").Replace(".", "").Replace("/", "");
            if (digits.Length != 8)
            {
                throw new ParseException("[EPE4002] 날짜 형식 오류: " + date);
            }
            return new string[] { digits.Substring(0, 4), digits.Substring(4, 2), digits.Substring(6, 2) };
        }
    }
}
