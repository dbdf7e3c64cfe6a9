using System.Web;

namespace Melralia.BravoVex.Scraping.Base
{
    /// <summary>
    /// HTTP 전송용 문자열 도구
    /// </summary>
    public static class HTTPUtil
    {
        /// <summary>
        /// 폼 전송 값으로 URL 인코딩한다 (+, /, = 등).
        /// </summary>
        public static string EscapeURL(string value)
        {
            return HttpUtility.UrlEncode(value);
        }
    }
}
