/*
 * Converts the two sales/purchase kinds between the codes "1"/"2" and their Korean names; Name and
 * Code undo each other for exactly these two entries.
 */
namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// 매출입구분
    /// </summary>
    public sealed class 매출입구분
    {
        public const string 매출 = "1";
        public const string 매입 = "2";

        /// <summary>
        /// Code명
        /// </summary>
        public static string Name(string code)
        {
            string name = "";

            switch (code)
            {
                case 매출: name = "매출"; break;
                case 매입: name = "매입"; break;

            }

            return name;
        }

        /// <summary>
        /// Code코드
        /// </summary>
        public static string Code(string name)
        {
            // An unmatched or null name leaves this empty, so the caller gets an empty string
            // rather than an exception.
            string code = "";

            switch (name)
            {
                case "매출": code = 매출; break;
                case "매입": code = 매입; break;
            }

            return code;
        }
    }
}
