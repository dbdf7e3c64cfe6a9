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
                // A leading '-' is accepted; every other character must be a digit.
                if (loop == 0 && text[loop] == '-')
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
