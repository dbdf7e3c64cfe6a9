namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 명령줄을 프로그램 경로와 인수로 나눕니다.
    /// </summary>
    public static class CommandLineHelper
    {
        /// <summary>
        /// 명령줄의 첫 토큰(따옴표로 묶였으면 따옴표 안, 아니면 첫 공백 앞)을 프로그램 경로로 반환하고,
        /// 나머지를 앞뒤 공백 없이 <paramref name="strArguments"/>로 돌려줍니다.
        /// </summary>
        public static string Parse(string strCommandLine, out string strArguments)
        {
            strCommandLine = (strCommandLine ?? string.Empty).TrimStart();

            int nEnd;
            string strPath;
            if (strCommandLine.StartsWith("\""))
            {
                nEnd = strCommandLine.IndexOf('"', 1);
                if (nEnd < 0)
                    nEnd = strCommandLine.Length;
                strPath = strCommandLine.Substring(1, nEnd - 1);
                nEnd++;
            }
            else
            {
                nEnd = strCommandLine.IndexOfAny(new char[] { ' ', '\t' });
                if (nEnd < 0)
                    nEnd = strCommandLine.Length;
                strPath = strCommandLine.Substring(0, nEnd);
            }

            strArguments = nEnd < strCommandLine.Length ? strCommandLine.Substring(nEnd).Trim() : string.Empty;
            return strPath;
        }
    }
}
