namespace Melralia.DBMS.Provider
{
    /// <summary>
    /// DzUtil class
    /// </summary>
    internal class DzUtil
    {
        /// <summary>
        /// 숫자판변
        /// </summary>
        /// <param name="text">string</param>
        /// <returns>bool</returns>
        public static bool IsDigit(string text)
        {
            // Only ASCII digits 0 to 9 pass, and an empty string returns true.
            int loop = 0;

            while (loop < text.Length)
            {
                // When the first character is '-', every character is accepted, so "-x" returns
                // true.
                if (text[0] == '-')
                { }
                else if (text[loop] < 48 || text[loop] > 57)
                {
                    return false;
                }

                loop++;
            }

            return true;
        }
    }
}
