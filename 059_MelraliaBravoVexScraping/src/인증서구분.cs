/*
 * Converts certificate kinds between their one-character codes and Korean names, and builds the
 * code or name lists offered for a 조회구분 inquiry kind. The kinds form two groups. Digit codes
 * "1"–"4" are stored certificates, used by 인증서조회 and, for a few CB codes, by 아이디조회. Letter codes
 * "A"–"I" are used by 간편인증. ListCode and ListNM walk the same branches, so for equal arguments
 * position i of the name list is Name of position i of the code list.
 */
using System.Collections.Generic;

namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// 인증서구분
    /// </summary>
    public sealed class 인증서구분
    {
        public const string 공인인증서 = "1";
        public const string USB인증서 = "2";
        public const string 보안토큰 = "3";
        public const string PKCS = "4";
        /// <summary>
        /// Letter codes from here on form the 간편 group that is returned for 간편인증.
        /// </summary>
        public const string 카카오톡 = "A";
        public const string 네이버 = "B";
        public const string SKT패스 = "C";
        public const string KT패스 = "D";
        public const string LGT패스 = "E";
        public const string 페이코 = "F";
        public const string KB모바일인증서 = "G";
        public const string 신한인증서 = "H";
        public const string 삼성패스 = "I";

        /// <summary>
        /// Code명
        /// </summary>
        public static string Name(string code)
        {
            // Returns an empty string for any code outside the thirteen constants, including null.
            string name = "";

            switch (code)
            {
                case 인증서구분.공인인증서: name = "공인인증서"; break;
                case 인증서구분.USB인증서: name = "USB인증서"; break;
                case 인증서구분.보안토큰: name = "보안토큰"; break;
                case 인증서구분.PKCS: name = "PKCS"; break;

                case 인증서구분.카카오톡: name = "카카오톡"; break;
                case 인증서구분.네이버: name = "네이버"; break;
                case 인증서구분.SKT패스: name = "SKT패스"; break;
                case 인증서구분.KT패스: name = "KT패스"; break;
                case 인증서구분.LGT패스: name = "LGT패스"; break;
                case 인증서구분.페이코: name = "페이코"; break;
                case 인증서구분.KB모바일인증서: name = "KB모바일인증서"; break;
                case 인증서구분.신한인증서: name = "신한인증서"; break;
                case 인증서구분.삼성패스: name = "삼성패스"; break;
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
                case "공인인증서": code = 인증서구분.공인인증서; break;
                case "USB인증서": code = 인증서구분.USB인증서; break;
                case "보안토큰": code = 인증서구분.보안토큰; break;
                case "PKCS": code = 인증서구분.PKCS; break;

                case "카카오톡": code = 인증서구분.카카오톡; break;
                case "네이버": code = 인증서구분.네이버; break;
                case "SKT패스": code = 인증서구분.SKT패스; break;
                case "KT패스": code = 인증서구분.KT패스; break;
                case "LGT패스": code = 인증서구분.LGT패스; break;
                case "페이코": code = 인증서구분.페이코; break;
                case "KB모바일인증서": code = 인증서구분.KB모바일인증서; break;
                case "신한인증서": code = 인증서구분.신한인증서; break;
                case "삼성패스": code = 인증서구분.삼성패스; break;

            }

            return code;
        }

        /// <summary>
        /// List CODE 가져오기
        /// </summary>
        public static List<string> ListCode(string str조회구분)
        {
            // Passes an empty CB code, so under 아이디조회 this overload never matches the four codes
            // below and yields the one-element blank list.
            return ListCode("", str조회구분);
        }

        public static List<string> ListCode(string strCB코드, string str조회구분)
        {
            string[] arrList = null;

            string[] 일반 = { 인증서구분.공인인증서, 인증서구분.USB인증서, 인증서구분.보안토큰, 인증서구분.PKCS };
            string[] 간편 = { 인증서구분.카카오톡, 인증서구분.네이버, 인증서구분.SKT패스, 인증서구분.KT패스, 인증서구분.LGT패스, 인증서구분.페이코, 인증서구분.KB모바일인증서, 인증서구분.신한인증서, 인증서구분.삼성패스 };
            // Holds one empty string rather than being an empty array, so unmatched inquiry kinds
            // still return a list of count 1.
            string[] 공백 = { "" };

            switch (str조회구분)
            {
                case 조회구분.인증서조회: arrList = 일반; break;

                case 조회구분.아이디조회: //일반의 경우
                    // Only these four CB codes offer stored certificates under 아이디조회; in
                    // 조회구분.ListCode each of them gets both 아이디조회 and 인증서조회. Example: ("71", "1")
                    // returns ["1","2","3","4"], while ("72", "1") returns [""].
                    if ((strCB코드 == "71") || (strCB코드 == "75") || (strCB코드 == "77") || (strCB코드 == "T2"))
                        arrList = 일반;
                    else
                        arrList = 공백;
                    break;

                case 조회구분.간편인증: arrList = 간편; break;

                // 빠른조회, 세션인증 and any unknown inquiry kind end here.
                default: arrList = 공백; break;

            }
            // A new list is built on each call from a freshly created array, so callers may modify
            // it without affecting later results.
            List<string> lst = new List<string>(arrList);

            return lst;
        }

        /// <summary>
        /// List CODE NM 가져오기
        /// </summary>
        public static List<string> ListNM(string str조회구분)
        {
            return ListNM("", str조회구분);
        }

        public static List<string> ListNM(string strCB코드, string str조회구분)
        {
            string[] arrList = null;

            // Names come from Name rather than literals, so they stay in step with the codes
            // listed in ListCode.
            string[] l일반 = { Name(인증서구분.공인인증서), Name(인증서구분.USB인증서), Name(인증서구분.보안토큰), Name(인증서구분.PKCS) };
            string[] l간편 = { Name(인증서구분.카카오톡), Name(인증서구분.네이버), Name(인증서구분.SKT패스), Name(인증서구분.KT패스), Name(인증서구분.LGT패스), Name(인증서구분.페이코), Name(인증서구분.KB모바일인증서), Name(인증서구분.신한인증서), Name(인증서구분.삼성패스) };
            string[] l공백 = { "" };

            switch (str조회구분)
            {
                case 조회구분.인증서조회: arrList = l일반; break;

                case 조회구분.아이디조회: //일반의 경우
                   // Uses the same four CB codes as ListCode; both methods must be changed
                   // together to keep the two lists aligned.
                   if ((strCB코드 == "71") || (strCB코드 == "75") || (strCB코드 == "77") || (strCB코드 == "T2"))
                        arrList = l일반;
                    else
                        arrList = l공백;
                    break;
                case 조회구분.간편인증: arrList = l간편; break;
                default: arrList = l공백; break;
            }
            List<string> lst = new List<string>(arrList);

            return lst;
        }

    }
}
