/*
 * Translates the two USB key-lock company kinds between their codes "1" and "2" and their Korean
 * names, in both directions; Name and Code undo each other for exactly these two values.
 */
namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// USB키락업체구분
    /// </summary>
    public sealed class USB키락업체구분
    {
        public const string 일반업체 = "1";
        public const string 세무대리업체 = "2";

        /// <summary>
        /// Code명
        /// </summary>
        public static string Name(string code)
        {
            // Stays empty when no case matches, so any other code, null included, yields an empty
            // string.
            string name = "";

            switch (code)
            {
                case 일반업체: name = "일반업체"; break;
                case 세무대리업체: name = "세무대리업체"; break;

            }

            return name;
        }

        /// <summary>
        /// Code코드
        /// </summary>
        public static string Code(string name)
        {
            string code = "";

            switch (name)
            {
                case "일반업체": code = 일반업체; break;
                case "세무대리업체": code = 세무대리업체; break;
            }

            return code;
        }
    }
}
