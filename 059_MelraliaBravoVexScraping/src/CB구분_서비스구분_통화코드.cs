/*
 * Maps short string codes to Korean display labels and back, across five lookup tables: CB구분
 * (single-letter category codes), 서비스구분 (numeric-string service codes) and three currency tables
 * keyed by three-letter currency codes. In every table, Name turns a code into its label, Code
 * turns a label back into its code, and ListCode returns the codes in a fixed order for building
 * choice lists. 서비스구분 depends on CB구분: its ListCode and ListNM take a CB구분 code and return only
 * the service codes or labels allowed for that category. No table keeps state between calls; each
 * list method builds a new list on every call. An unknown input yields an empty string, never an
 * exception.
 */
namespace Melralia.BravoVex.Scraping
{
    #region CB구분
    /// <summary>
    /// Each category is one uppercase letter. Name, Code, ListCode and ListNM here must all change
    /// together when a category is added, or lookups and lists will disagree.
    /// </summary>
    public sealed class CB구분
    {
        /// <summary>
        /// These letter values also appear as literal case labels in 서비스구분.ListCode and ListNM.
        /// Changing a value here means changing those labels too, or that category falls into their
        /// default branch.
        /// </summary>
        public const string 카드 = "C"; 
        public const string 뱅킹 = "B"; 
        public const string 국세청 = "N"; 
        public const string 기타 = "E"; 
        /// <summary>
        /// Its value "T" is distinct from 기타's "E", so both can sit in the same switch without a
        /// duplicate-case compile error.
        /// </summary>
        public const string 기타TOTAL = "T";
        public const string 정부 = "G";
        public const string 스토어 = "S"; 

        /// <summary>
        /// Looks the code up with an exact, case-sensitive string match. For example, Name("C")
        /// gives "카드", while Name("c") and Name(" C") match no case and give "".
        /// </summary>
        public static string Name(string code)
        {
            // A null code matches none of the constant cases and falls through to the empty-string
            // return without throwing.
            switch (code)
            {
                case CB구분.카드: return "카드";
                case CB구분.뱅킹: return "뱅킹";
                case CB구분.국세청: return "국세청";
                case CB구분.기타: return "기타";
                case CB구분.기타TOTAL: return "기타TOTAL";
                case CB구분.스토어: return "스토어";
                case CB구분.정부: return "정부";
            }
            // The empty string is the only "not found" signal, so callers must test for "" rather
            // than null.
            return "";
        }

        /// <summary>
        /// The inverse of Name: each label Name can return maps back to its letter, so
        /// Code(Name(x)) == x for each of the seven codes. An unknown, misspelled or null label
        /// gives "".
        /// </summary>
        public static string Code(string name)
        {
            switch (name)
            {
                case "카드" : return CB구분.카드; 
                case "뱅킹" : return CB구분.뱅킹; 
                case "국세청" : return CB구분.국세청; 
                case "기타" : return CB구분.기타;
                case "기타TOTAL": return CB구분.기타TOTAL;
                case "정부": return CB구분.정부;
                case "스토어": return CB구분.스토어; 
            }
            // As with Name, the empty string is the "not found" result.
            return "";
        }

        /// <summary>
        /// Returns all seven category codes in one fixed order. The list is new on each call, so a
        /// caller can sort or remove items without affecting later callers.
        /// </summary>
        public static System.Collections.Generic.List<string> ListCode()
        {
            // This order sets the position of each category. ListNM uses the same order, so index
            // i of both lists refers to the same category.
            return new System.Collections.Generic.List<string>(new string[] { CB구분.카드, CB구분.뱅킹, CB구분.국세청, CB구분.기타, CB구분.기타TOTAL, CB구분.정부, CB구분.스토어 });
        }

        /// <summary>
        /// Builds the labels by calling Name on each constant rather than repeating the literals.
        /// The result therefore always matches Name's text and lines up index by index with
        /// ListCode: ListNM()[0] is "카드", for ListCode()[0] "C".
        /// </summary>
        public static System.Collections.Generic.List<string> ListNM()
        {
            // Keeping this sequence in the same order as ListCode is what keeps the two lists
            // aligned for a code/label pair in a choice list.
            return new System.Collections.Generic.List<string>(new string[] { CB구분.Name(CB구분.카드), CB구분.Name(CB구분.뱅킹), CB구분.Name(CB구분.국세청), CB구분.Name(CB구분.기타), 
                CB구분.Name(CB구분.기타TOTAL), CB구분.Name(CB구분.정부), CB구분.Name(CB구분.스토어) });
        }
    }
    #endregion

    #region 서비스구분
    /// <summary>
    /// Service codes are single-digit strings. Which subset applies depends on the CB구분 category
    /// passed to ListCode or ListNM.
    /// </summary>
    public sealed class 서비스구분
    {
        /// <summary>
        /// The values are strings, not integers, so comparisons are exact text matches: "1"
        /// matches, but "01" or " 1" does not.
        /// </summary>
        public const string 개인 = "1"; 
        public const string 법인 = "2"; 
        public const string 가맹점 = "3"; 
        public const string 기업 = "4"; 
        public const string 프리미엄 = "5"; 
        /// <summary>
        /// No service code "6" is defined; the value jumps from "5" to "7".
        /// </summary>
        public const string 공통 = "7";

        /// <summary>
        /// Exact, case-sensitive lookup; for example, Name("4") gives "기업". "6", null and any other
        /// unknown value give "".
        /// </summary>
        public static string Name(string code)
        {
            switch (code)
            {
                case 서비스구분.개인: return "개인";
                case 서비스구분.법인: return "법인";
                case 서비스구분.가맹점: return "가맹점";
                case 서비스구분.기업: return "기업";
                case 서비스구분.프리미엄: return "프리미엄";
                case 서비스구분.공통: return "공통";
            }
            // The empty string is the only "not found" result.
            return "";
        }

        /// <summary>
        /// Inverse of Name for all six labels, so Code(Name(x)) == x for each defined code. An
        /// unknown or null label gives "".
        /// </summary>
        public static string Code(string name)
        {
            switch (name)
            {
                case "개인": return 서비스구분.개인; 
                case "법인": return 서비스구분.법인; 
                case "가맹점": return 서비스구분.가맹점; 
                case "기업": return 서비스구분.기업; 
                case "프리미엄": return 서비스구분.프리미엄;
                case "공통": return 서비스구분.공통;
            }
            // Callers must treat "" as "no such label".
            return "";
        }

        /// <summary>
        /// Picks the service codes allowed for the given CB구분 code. Each branch points strCode at
        /// one of four prepared arrays; anything unrecognised gets a merged list. The result is a
        /// fresh List&lt;string&gt;, so callers may change it freely.
        /// </summary>
        public static System.Collections.Generic.List<string> ListCode(string strCB구분)
        { 
            // Left null only until the switch runs. Every branch, default included, assigns it, so
            // the list constructor never receives null.
            string[] strCode = null; 
            // Order within each array sets the order of the returned list. It must match the array
            // of the same name in ListNM so codes and labels stay index-aligned.
            string[] 카드 = new string[]{ 서비스구분.개인, 서비스구분.법인, 서비스구분.가맹점 }; //카드에서 사용하는 서비스구분코드
            string[] 뱅킹 = new string[] { 서비스구분.개인, 서비스구분.기업, 서비스구분.프리미엄 }; //뱅킹에서 사용하는 서비스구분코드
            // A single-element array, shared by four categories in the switch below.
            string[] 공통 = new string[] { 서비스구분.공통 };
            // The store category allows only one service code, reusing 법인's value "2" rather than
            // defining a new one.
            string[] 스토어 = new string[] { 서비스구분.법인 };

            // The case labels are string literals equal to the CB구분 constants ("C" = 카드, "B" = 뱅킹,
            // and so on). Matching is exact and case-sensitive, so "c" goes to default.
            switch (strCB구분)
            {
                case "C": 
                    strCode = 카드;
                    break;
                case "B": 
                    strCode = 뱅킹;
                    break;
                // 국세청, 기타, 기타TOTAL and 정부 all share the single 공통 code. For example, ListCode("G")
                // returns ["7"].
                case "N": case "E": case "T": case "G":
                    strCode = 공통;
                    break;
                case "S":
                    strCode = 스토어;
                    break;
                // Reached for null, empty, lowercase or any unknown category. It returns the card,
                // banking and common codes together; the store array is not added separately.
                default: 
                    // Joins the three arrays into one comma-separated string and splits it back
                    // into an array. Traced: "1,2,3" + "," + "1,4,5" + "," + "7" =
                    // "1,2,3,1,4,5,7", which splits into seven items,
                    // ["1","2","3","1","4","5","7"]. "1" appears twice because both the card and
                    // banking arrays contain it.
                    strCode = ( string.Join(",", 카드) + "," + string.Join(",", 뱅킹) + "," + string.Join(",", 공통) ).Split(new char[] { ',' }); 
                    break;
            } 
            // Copies the chosen array into a new list. The local arrays are rebuilt on each call
            // anyway, so no state is shared between calls.
            return new System.Collections.Generic.List<string>( strCode ); 
        }

        /// <summary>
        /// Same branching as ListCode, but each array holds labels made by 서비스구분.Name. For any
        /// given category, ListNM(x)[i] is therefore Name(ListCode(x)[i]).
        /// </summary>
        public static System.Collections.Generic.List<string> ListNM(string strCB구분)
        {
            string[] strNM = null;
            // Built from Name calls so the text cannot drift from Name. Element order matches the
            // 카드 array in ListCode, which keeps the two lists index-aligned.
            string[] 카드 = new string[] { 서비스구분.Name(서비스구분.개인), 서비스구분.Name(서비스구분.법인), 서비스구분.Name(서비스구분.가맹점) }; //카드에서 사용하는 서비스구분코드
            string[] 뱅킹 = new string[] { 서비스구분.Name(서비스구분.개인), 서비스구분.Name(서비스구분.기업), 서비스구분.Name(서비스구분.프리미엄) }; //뱅킹에서 사용하는 서비스구분코드
            string[] 공통 = new string[] { 서비스구분.Name(서비스구분.공통) };
            string[] 스토어 = new string[] { 서비스구분.Name(서비스구분.법인) };

            // Same literal case labels as ListCode; both switches must be kept identical for the
            // alignment to hold.
            switch (strCB구분)
            {
                case "C": 
                    strNM = 카드;
                    break;
                case "B": 
                    strNM = 뱅킹;
                    break;
                case "N": case "E": case "T": case "G":
                    strNM = 공통;
                    break;
                case "S":
                    strNM = 스토어;
                    break;
                default: 
                    // The same join-and-split merge as ListCode's default. It gives
                    // ["개인","법인","가맹점","개인","기업","프리미엄","공통"], seven entries with "개인" twice,
                    // matching ListCode's default position for position. Splitting on commas only
                    // works because none of the labels contains a comma.
                    strNM = ( string.Join(",", 카드) + "," + string.Join(",", 뱅킹) + "," + string.Join(",", 공통) ).Split(new char[] { ',' }); 
                    break;
            } 
            // A new list on every call, as in ListCode.
            return new System.Collections.Generic.List<string>( strNM );
        }
    }
    #endregion

    /// <summary>
    /// One of three currency tables. Each constant's value equals its own member name, and its
    /// labels end in "화" except for the last two. These labels are used only by this class's Name
    /// and Code.
    /// </summary>
    public sealed class 통화코드
    {
        /// <summary>
        /// The value is the plain three-letter code. The other two currency classes use the same
        /// strings, so a code from one table compares equal to the same code in another.
        /// </summary>
        public const string USD = "USD";    //미달러화
        public const string JPY = "JPY";    //일본엔화
        public const string EUR = "EUR";    //유로화
        public const string GBP = "GBP";    //영국파운드화
        public const string CAD = "CAD";    //캐나다달러화
        public const string CHF = "CHF";    //스위스프랑화
        public const string AUD = "AUD";    //호주달러화
        public const string NZD = "NZD";    //뉴질랜드달러화
        public const string CNY = "CNY";    //중국위안화
        public const string CNH = "CNH";    //홍콩위안화
        public const string HKD = "HKD";    //홍콩달러화
        public const string TWD = "TWD";    //대만달러화
        public const string MNT = "MNT";    //몽골투그릭화
        public const string KZT = "KZT";    //카자흐스탄텡게화
        public const string THB = "THB";    //태국밧화
        public const string SGD = "SGD";    //싱가포르달러화
        public const string IDR = "IDR";    //인도네시아루피아화
        public const string MYR = "MYR";    //말레이시아링깃화
        public const string PHP = "PHP";    //필리핀페소화
        public const string VND = "VND";    //베트남동화
        public const string BND = "BND";    //브루나이달러화
        public const string INR = "INR";    //인도루피화
        public const string PKR = "PKR";    //파키스탄루피화
        public const string BDT = "BDT";    //방글라데시타카화
        public const string MXN = "MXN";    //멕시코페소화
        public const string BRL = "BRL";    //브라질헤알화
        public const string ARS = "ARS";    //아르헨티나페소화
        public const string SEK = "SEK";    //스웨덴크로나화
        public const string DKK = "DKK";    //덴마크크로네화
        public const string NOK = "NOK";    //노르웨이크로네화
        public const string RUB = "RUB";    //러시아루블화
        public const string HUF = "HUF";    //헝가리포린트화
        public const string PLN = "PLN";    //폴란드즈워티화
        public const string CZK = "CZK";    //체코코루나화
        public const string SAR = "SAR";    //사우디아라비아리얄화
        public const string QAR = "QAR";    //카타르리얄화
        public const string ILS = "ILS";    //이스라엘셰켈화
        public const string JOD = "JOD";    //요르단디나르화
        public const string KWD = "KWD";    //쿠웨이트디나르화
        public const string BHD = "BHD";    //바레인디나르화
        public const string AED = "AED";    //아랍에미리트디르함화
        public const string TRY = "TRY";    //터키리라화
        public const string ZAR = "ZAR";    //남아프리카공화국랜드화
        public const string EGP = "EGP";    //이집트파운드화
        /// <summary>
        /// This label and KES's have no "화" suffix, unlike the rest of the table. Code must be
        /// given exactly "우간다실링", or it returns "".
        /// </summary>
        public const string UGX = "UGX";    //우간다실링
        public const string KES = "KES";    //케냐실링

        /// <summary>
        /// Exact, case-sensitive match over the 46 codes below. Name("USD") gives "미달러화";
        /// Name("usd"), null and codes this table lacks, such as "CLP", give "".
        /// </summary>
        public static string Name(string code)
        {
            // A null code matches no case and reaches the "" return without throwing.
            switch (code)
            {
                case 통화코드.USD : return "미달러화";
                case 통화코드.JPY : return "일본엔화";
                case 통화코드.EUR : return "유로화";
                case 통화코드.GBP : return "영국파운드화";
                case 통화코드.CAD : return "캐나다달러화";
                case 통화코드.CHF : return "스위스프랑화";
                case 통화코드.AUD : return "호주달러화";
                case 통화코드.NZD : return "뉴질랜드달러화";
                case 통화코드.CNY : return "중국위안화";
                case 통화코드.CNH : return "홍콩위안화";
                case 통화코드.HKD : return "홍콩달러화";
                case 통화코드.TWD : return "대만달러화";
                case 통화코드.MNT : return "몽골투그릭화";
                case 통화코드.KZT : return "카자흐스탄텡게화";
                case 통화코드.THB : return "태국밧화";
                case 통화코드.SGD : return "싱가포르달러화";
                case 통화코드.IDR : return "인도네시아루피아화";
                case 통화코드.MYR : return "말레이시아링깃화";
                case 통화코드.PHP : return "필리핀페소화";
                case 통화코드.VND : return "베트남동화";
                case 통화코드.BND : return "브루나이달러화";
                case 통화코드.INR : return "인도루피화";
                case 통화코드.PKR : return "파키스탄루피화";
                case 통화코드.BDT : return "방글라데시타카화";
                case 통화코드.MXN : return "멕시코페소화";
                case 통화코드.BRL : return "브라질헤알화";
                case 통화코드.ARS : return "아르헨티나페소화";
                case 통화코드.SEK : return "스웨덴크로나화";
                case 통화코드.DKK : return "덴마크크로네화";
                case 통화코드.NOK : return "노르웨이크로네화";
                case 통화코드.RUB : return "러시아루블화";
                case 통화코드.HUF : return "헝가리포린트화";
                case 통화코드.PLN : return "폴란드즈워티화";
                case 통화코드.CZK : return "체코코루나화";
                case 통화코드.SAR : return "사우디아라비아리얄화";
                case 통화코드.QAR : return "카타르리얄화";
                case 통화코드.ILS : return "이스라엘셰켈화";
                case 통화코드.JOD : return "요르단디나르화";
                case 통화코드.KWD : return "쿠웨이트디나르화";
                case 통화코드.BHD : return "바레인디나르화";
                case 통화코드.AED : return "아랍에미리트디르함화";
                case 통화코드.TRY : return "터키리라화";
                case 통화코드.ZAR : return "남아프리카공화국랜드화";
                case 통화코드.EGP : return "이집트파운드화";
                case 통화코드.UGX : return "우간다실링";
                case 통화코드.KES : return "케냐실링";
            }
            // The empty string is the only "unknown code" result.
            return "";
        }

        /// <summary>
        /// Inverse of Name: the 46 labels are all distinct, so Code(Name(c)) == c for each code
        /// here. Labels from the other two currency classes do not match: Code("미국달러") returns ""
        /// here, because this table's label for USD is "미달러화".
        /// </summary>
        public static string Code(string name)
        {
            switch (name)
            {
                // Labels must match exactly, including the trailing "화"; "미달러" without it falls
                // through to "".
                case "미달러화" : return 통화코드.USD ;
                case "일본엔화" : return 통화코드.JPY ;
                case "유로화" : return 통화코드.EUR ;
                case "영국파운드화" : return 통화코드.GBP ;
                case "캐나다달러화" : return 통화코드.CAD ;
                case "스위스프랑화" : return 통화코드.CHF ;
                case "호주달러화" : return 통화코드.AUD ;
                case "뉴질랜드달러화" : return 통화코드.NZD ;
                case "중국위안화" : return 통화코드.CNY ;
                case "홍콩위안화" : return 통화코드.CNH ;
                case "홍콩달러화" : return 통화코드.HKD ;
                case "대만달러화" : return 통화코드.TWD ;
                case "몽골투그릭화" : return 통화코드.MNT ;
                case "카자흐스탄텡게화" : return 통화코드.KZT ;
                case "태국밧화" : return 통화코드.THB ;
                case "싱가포르달러화" : return 통화코드.SGD ;
                case "인도네시아루피아화" : return 통화코드.IDR ;
                case "말레이시아링깃화" : return 통화코드.MYR ;
                case "필리핀페소화" : return 통화코드.PHP ;
                case "베트남동화" : return 통화코드.VND ;
                case "브루나이달러화" : return 통화코드.BND ;
                case "인도루피화" : return 통화코드.INR ;
                case "파키스탄루피화" : return 통화코드.PKR ;
                case "방글라데시타카화" : return 통화코드.BDT ;
                case "멕시코페소화" : return 통화코드.MXN ;
                case "브라질헤알화" : return 통화코드.BRL ;
                case "아르헨티나페소화" : return 통화코드.ARS ;
                case "스웨덴크로나화" : return 통화코드.SEK ;
                case "덴마크크로네화" : return 통화코드.DKK ;
                case "노르웨이크로네화" : return 통화코드.NOK ;
                case "러시아루블화" : return 통화코드.RUB ;
                case "헝가리포린트화" : return 통화코드.HUF ;
                case "폴란드즈워티화" : return 통화코드.PLN ;
                case "체코코루나화" : return 통화코드.CZK ;
                case "사우디아라비아리얄화" : return 통화코드.SAR ;
                case "카타르리얄화" : return 통화코드.QAR ;
                case "이스라엘셰켈화" : return 통화코드.ILS ;
                case "요르단디나르화" : return 통화코드.JOD ;
                case "쿠웨이트디나르화" : return 통화코드.KWD ;
                case "바레인디나르화" : return 통화코드.BHD ;
                case "아랍에미리트디르함화" : return 통화코드.AED ;
                case "터키리라화" : return 통화코드.TRY ;
                case "남아프리카공화국랜드화" : return 통화코드.ZAR ;
                case "이집트파운드화" : return 통화코드.EGP ;
                case "우간다실링" : return 통화코드.UGX ;
                case "케냐실링" : return 통화코드.KES ;
            }
            // The empty string signals an unknown or null label.
            return "";
        }

        /// <summary>
        /// Returns all 46 codes in the same order as the constants and the Name switch, as a new
        /// list on each call.
        /// </summary>
        public static System.Collections.Generic.List<string> ListCode()
        { 
            // The trailing comma after the last element is allowed in a C# array initializer.
            // Adding a currency means adding it here as well as to the constants, Name and Code.
            return new System.Collections.Generic.List<string>(
                new string[] {    
                    통화코드.USD, 
                    통화코드.JPY, 
                    통화코드.EUR, 
                    통화코드.GBP, 
                    통화코드.CAD, 
                    통화코드.CHF, 
                    통화코드.AUD, 
                    통화코드.NZD, 
                    통화코드.CNY, 
                    통화코드.CNH, 
                    통화코드.HKD, 
                    통화코드.TWD, 
                    통화코드.MNT, 
                    통화코드.KZT, 
                    통화코드.THB, 
                    통화코드.SGD, 
                    통화코드.IDR, 
                    통화코드.MYR, 
                    통화코드.PHP, 
                    통화코드.VND, 
                    통화코드.BND, 
                    통화코드.INR, 
                    통화코드.PKR, 
                    통화코드.BDT, 
                    통화코드.MXN, 
                    통화코드.BRL, 
                    통화코드.ARS, 
                    통화코드.SEK, 
                    통화코드.DKK, 
                    통화코드.NOK, 
                    통화코드.RUB, 
                    통화코드.HUF, 
                    통화코드.PLN, 
                    통화코드.CZK, 
                    통화코드.SAR, 
                    통화코드.QAR, 
                    통화코드.ILS, 
                    통화코드.JOD, 
                    통화코드.KWD, 
                    통화코드.BHD, 
                    통화코드.AED, 
                    통화코드.TRY, 
                    통화코드.ZAR, 
                    통화코드.EGP,
                    통화코드.UGX, 
                    통화코드.KES, 
                });
        }
    }

    /// <summary>
    /// A second currency table with 58 codes. It shares many codes with 통화코드 but labels them
    /// without the "화" suffix, and it has codes that table lacks (CLP, COP, DZD, ETB, FJD and
    /// others) while lacking CNH, ARS and UGX.
    /// </summary>
    public sealed class 통화코드_하나은행
    {
        /// <summary>
        /// Its value matches 통화코드.USD and 통화코드_외국환중개.USD, so the same code string can be looked up
        /// in any of the three tables.
        /// </summary>
        public const string USD = "USD";    //미국달러
        public const string EUR = "EUR";    //유로
        public const string JPY = "JPY";    //일본엔
        public const string CNY = "CNY";    //중국위안
        public const string GBP = "GBP";    //영국파운드
        public const string CAD = "CAD";    //캐나다달러
        public const string CHF = "CHF";    //스위스프랑
        public const string HKD = "HKD";    //홍콩달러
        public const string SEK = "SEK";    //스웨덴크로나
        public const string AUD = "AUD";    //호주달러
        public const string AED = "AED";    //아랍에미리트디르함
        public const string BDT = "BDT";    //방글라데시타카
        public const string BHD = "BHD";    //바레인디나르
        public const string BND = "BND";    //브루나이달러
        public const string BRL = "BRL";    //브라질헤알
        /// <summary>
        /// Codes from CLP on include several that 통화코드.Name does not know. Passing them to the
        /// wrong table's Name gives "".
        /// </summary>
        public const string CLP = "CLP";    //칠레페소
        public const string COP = "COP";    //콜롬비아페소
        public const string CZK = "CZK";    //체코코루나
        public const string DKK = "DKK";    //덴마크크로네
        public const string DZD = "DZD";    //알제리디나르
        public const string EGP = "EGP";    //이집트파운드
        public const string ETB = "ETB";    //에티오피아비르
        public const string FJD = "FJD";    //피지달러
        public const string HUF = "HUF";    //헝가리포린트
        public const string IDR = "IDR";    //인도네시아루피아
        public const string ILS = "ILS";    //이스라엘셰켈
        public const string INR = "INR";    //인도루피
        public const string JOD = "JOD";    //요르단디나르
        public const string KES = "KES";    //케냐실링
        public const string KHR = "KHR";    //캄보디아리엘
        public const string KWD = "KWD";    //쿠웨이트디나르
        public const string KZT = "KZT";    //카자흐스탄텡게
        public const string LKR = "LKR";    //스리랑카루피
        public const string LYD = "LYD";    //리비아디나르
        public const string MMK = "MMK";    //미얀마짯
        public const string MNT = "MNT";    //몽골투그릭
        public const string MOP = "MOP";    //마카오파타카
        public const string MXN = "MXN";    //멕시코페소
        public const string MYR = "MYR";    //말레이시아링깃
        public const string NOK = "NOK";    //노르웨이크로네
        public const string NPR = "NPR";    //네팔루피
        public const string NZD = "NZD";    //뉴질랜드달러
        public const string OMR = "OMR";    //오만리얄
        public const string PHP = "PHP";    //필리핀페소
        public const string PKR = "PKR";    //파키스탄루피
        public const string PLN = "PLN";    //폴란드즈워티
        public const string QAR = "QAR";    //카타르리얄
        public const string RON = "RON";    //루마니아레우
        public const string RUB = "RUB";    //러시아루블
        public const string SAR = "SAR";    //사우디아라비아리얄
        public const string SGD = "SGD";    //싱가포르달러
        public const string THB = "THB";    //태국밧
        public const string TRY = "TRY";    //튀르키예리라
        public const string TWD = "TWD";    //대만달러
        public const string TZS = "TZS";    //탄자니아실링
        public const string UZS = "UZS";    //우즈베키스탄숨
        public const string VND = "VND";    //베트남동
        public const string ZAR = "ZAR";    //남아프리카공화국랜드

        /// <summary>
        /// Exact, case-sensitive lookup over all 58 codes. Name("TRY") gives "튀르키예리라" here, whereas
        /// 통화코드.Name("TRY") gives "터키리라화", so the label shown depends on which table is asked.
        /// </summary>
        public static string Name(string code)
        {
            switch (code)
            {
                // Case order follows the constant declarations; it has no effect on the result,
                // since each case is a distinct constant.
                case 통화코드_하나은행.USD : return "미국달러";
                case 통화코드_하나은행.EUR : return "유로";
                case 통화코드_하나은행.JPY : return "일본엔";
                case 통화코드_하나은행.CNY : return "중국위안";
                case 통화코드_하나은행.GBP : return "영국파운드";
                case 통화코드_하나은행.CAD : return "캐나다달러";
                case 통화코드_하나은행.CHF : return "스위스프랑";
                case 통화코드_하나은행.HKD : return "홍콩달러";
                case 통화코드_하나은행.SEK : return "스웨덴크로나";
                case 통화코드_하나은행.AUD : return "호주달러";
                case 통화코드_하나은행.AED : return "아랍에미리트디르함";
                case 통화코드_하나은행.BDT : return "방글라데시타카";
                case 통화코드_하나은행.BHD : return "바레인디나르";
                case 통화코드_하나은행.BND : return "브루나이달러";
                case 통화코드_하나은행.BRL : return "브라질헤알";
                case 통화코드_하나은행.CLP : return "칠레페소";
                case 통화코드_하나은행.COP : return "콜롬비아페소";
                case 통화코드_하나은행.CZK : return "체코코루나";
                case 통화코드_하나은행.DKK : return "덴마크크로네";
                case 통화코드_하나은행.DZD : return "알제리디나르";
                case 통화코드_하나은행.EGP : return "이집트파운드";
                case 통화코드_하나은행.ETB : return "에티오피아비르";
                case 통화코드_하나은행.FJD : return "피지달러";
                case 통화코드_하나은행.HUF : return "헝가리포린트";
                case 통화코드_하나은행.IDR : return "인도네시아루피아";
                case 통화코드_하나은행.ILS : return "이스라엘셰켈";
                case 통화코드_하나은행.INR : return "인도루피";
                case 통화코드_하나은행.JOD : return "요르단디나르";
                case 통화코드_하나은행.KES : return "케냐실링";
                case 통화코드_하나은행.KHR : return "캄보디아리엘";
                case 통화코드_하나은행.KWD : return "쿠웨이트디나르";
                case 통화코드_하나은행.KZT : return "카자흐스탄텡게";
                case 통화코드_하나은행.LKR : return "스리랑카루피";
                case 통화코드_하나은행.LYD : return "리비아디나르";
                case 통화코드_하나은행.MMK : return "미얀마짯";
                case 통화코드_하나은행.MNT : return "몽골투그릭";
                case 통화코드_하나은행.MOP : return "마카오파타카";
                case 통화코드_하나은행.MXN : return "멕시코페소";
                case 통화코드_하나은행.MYR : return "말레이시아링깃";
                case 통화코드_하나은행.NOK : return "노르웨이크로네";
                case 통화코드_하나은행.NPR : return "네팔루피";
                case 통화코드_하나은행.NZD : return "뉴질랜드달러";
                case 통화코드_하나은행.OMR : return "오만리얄";
                case 통화코드_하나은행.PHP : return "필리핀페소";
                case 통화코드_하나은행.PKR : return "파키스탄루피";
                case 통화코드_하나은행.PLN : return "폴란드즈워티";
                case 통화코드_하나은행.QAR : return "카타르리얄";
                case 통화코드_하나은행.RON : return "루마니아레우";
                case 통화코드_하나은행.RUB : return "러시아루블";
                case 통화코드_하나은행.SAR : return "사우디아라비아리얄";
                case 통화코드_하나은행.SGD : return "싱가포르달러";
                case 통화코드_하나은행.THB : return "태국밧";
                case 통화코드_하나은행.TRY : return "튀르키예리라";
                case 통화코드_하나은행.TWD : return "대만달러";
                case 통화코드_하나은행.TZS : return "탄자니아실링";
                case 통화코드_하나은행.UZS : return "우즈베키스탄숨";
                case 통화코드_하나은행.VND : return "베트남동";
                case 통화코드_하나은행.ZAR : return "남아프리카공화국랜드";
            }
            // The empty string is returned for null and for any code not listed.
            return "";
        }

        /// <summary>
        /// Inverse of Name; each label is distinct, so every code round-trips through Name and
        /// back. Labels carrying the other table's "화" suffix, such as "미달러화", return "".
        /// </summary>
        public static string Code(string name)
        {
            switch (name)
            {
                // Exact text match. A label with surrounding spaces or a different spelling
                // returns "".
                case "미국달러" : return 통화코드_하나은행.USD;
                case "유로" : return 통화코드_하나은행.EUR;
                case "일본엔" : return 통화코드_하나은행.JPY;
                case "중국위안" : return 통화코드_하나은행.CNY;
                case "영국파운드" : return 통화코드_하나은행.GBP;
                case "캐나다달러" : return 통화코드_하나은행.CAD;
                case "스위스프랑" : return 통화코드_하나은행.CHF;
                case "홍콩달러" : return 통화코드_하나은행.HKD;
                case "스웨덴크로나" : return 통화코드_하나은행.SEK;
                case "호주달러" : return 통화코드_하나은행.AUD;
                case "아랍에미리트디르함" : return 통화코드_하나은행.AED;
                case "방글라데시타카" : return 통화코드_하나은행.BDT;
                case "바레인디나르" : return 통화코드_하나은행.BHD;
                case "브루나이달러" : return 통화코드_하나은행.BND;
                case "브라질헤알" : return 통화코드_하나은행.BRL;
                case "칠레페소" : return 통화코드_하나은행.CLP;
                case "콜롬비아페소" : return 통화코드_하나은행.COP;
                case "체코코루나" : return 통화코드_하나은행.CZK;
                case "덴마크크로네" : return 통화코드_하나은행.DKK;
                case "알제리디나르" : return 통화코드_하나은행.DZD;
                case "이집트파운드" : return 통화코드_하나은행.EGP;
                case "에티오피아비르" : return 통화코드_하나은행.ETB;
                case "피지달러" : return 통화코드_하나은행.FJD;
                case "헝가리포린트" : return 통화코드_하나은행.HUF;
                case "인도네시아루피아" : return 통화코드_하나은행.IDR;
                case "이스라엘셰켈" : return 통화코드_하나은행.ILS;
                case "인도루피" : return 통화코드_하나은행.INR;
                case "요르단디나르" : return 통화코드_하나은행.JOD;
                case "케냐실링" : return 통화코드_하나은행.KES;
                case "캄보디아리엘" : return 통화코드_하나은행.KHR;
                case "쿠웨이트디나르" : return 통화코드_하나은행.KWD;
                case "카자흐스탄텡게" : return 통화코드_하나은행.KZT;
                case "스리랑카루피" : return 통화코드_하나은행.LKR;
                case "리비아디나르" : return 통화코드_하나은행.LYD;
                case "미얀마짯" : return 통화코드_하나은행.MMK;
                case "몽골투그릭" : return 통화코드_하나은행.MNT;
                case "마카오파타카" : return 통화코드_하나은행.MOP;
                case "멕시코페소" : return 통화코드_하나은행.MXN;
                case "말레이시아링깃" : return 통화코드_하나은행.MYR;
                case "노르웨이크로네" : return 통화코드_하나은행.NOK;
                case "네팔루피" : return 통화코드_하나은행.NPR;
                case "뉴질랜드달러" : return 통화코드_하나은행.NZD;
                case "오만리얄" : return 통화코드_하나은행.OMR;
                case "필리핀페소" : return 통화코드_하나은행.PHP;
                case "파키스탄루피" : return 통화코드_하나은행.PKR;
                case "폴란드즈워티" : return 통화코드_하나은행.PLN;
                case "카타르리얄" : return 통화코드_하나은행.QAR;
                case "루마니아레우" : return 통화코드_하나은행.RON;
                case "러시아루블" : return 통화코드_하나은행.RUB;
                case "사우디아라비아리얄" : return 통화코드_하나은행.SAR;
                case "싱가포르달러" : return 통화코드_하나은행.SGD;
                case "태국밧" : return 통화코드_하나은행.THB;
                case "튀르키예리라" : return 통화코드_하나은행.TRY;
                case "대만달러" : return 통화코드_하나은행.TWD;
                case "탄자니아실링" : return 통화코드_하나은행.TZS;
                case "우즈베키스탄숨" : return 통화코드_하나은행.UZS;
                case "베트남동" : return 통화코드_하나은행.VND;
                case "남아프리카공화국랜드" : return 통화코드_하나은행.ZAR;
            }
            // The empty string is the only "not found" result.
            return "";
        }

        /// <summary>
        /// Returns the 58 codes in declaration order, as a new list on each call.
        /// </summary>
        public static System.Collections.Generic.List<string> ListCode()
        { 
            // The first ten codes are in a fixed leading order (USD, EUR, JPY, CNY, ...). The rest
            // run alphabetically from AED to ZAR, so a new code belongs in that alphabetical run
            // unless it is meant to be listed first.
            return new System.Collections.Generic.List<string>(
                new string[] {
                    통화코드_하나은행.USD, 
                    통화코드_하나은행.EUR, 
                    통화코드_하나은행.JPY,  
                    통화코드_하나은행.CNY, 
                    통화코드_하나은행.GBP, 
                    통화코드_하나은행.CAD, 
                    통화코드_하나은행.CHF,  
                    통화코드_하나은행.HKD,  
                    통화코드_하나은행.SEK,  
                    통화코드_하나은행.AUD,  
                    통화코드_하나은행.AED,  
                    통화코드_하나은행.BDT,  
                    통화코드_하나은행.BHD,  
                    통화코드_하나은행.BND,  
                    통화코드_하나은행.BRL,  
                    통화코드_하나은행.CLP,  
                    통화코드_하나은행.COP, 
                    통화코드_하나은행.CZK,  
                    통화코드_하나은행.DKK,  
                    통화코드_하나은행.DZD,  
                    통화코드_하나은행.EGP,  
                    통화코드_하나은행.ETB,  
                    통화코드_하나은행.FJD,  
                    통화코드_하나은행.HUF,  
                    통화코드_하나은행.IDR,  
                    통화코드_하나은행.ILS,  
                    통화코드_하나은행.INR,  
                    통화코드_하나은행.JOD,  
                    통화코드_하나은행.KES,  
                    통화코드_하나은행.KHR,  
                    통화코드_하나은행.KWD,  
                    통화코드_하나은행.KZT,  
                    통화코드_하나은행.LKR,  
                    통화코드_하나은행.LYD,  
                    통화코드_하나은행.MMK,  
                    통화코드_하나은행.MNT,  
                    통화코드_하나은행.MOP,  
                    통화코드_하나은행.MXN, 
                    통화코드_하나은행.MYR,  
                    통화코드_하나은행.NOK,  
                    통화코드_하나은행.NPR,  
                    통화코드_하나은행.NZD,  
                    통화코드_하나은행.OMR,  
                    통화코드_하나은행.PHP,  
                    통화코드_하나은행.PKR,  
                    통화코드_하나은행.PLN,  
                    통화코드_하나은행.QAR, 
                    통화코드_하나은행.RON, 
                    통화코드_하나은행.RUB,  
                    통화코드_하나은행.SAR,  
                    통화코드_하나은행.SGD,  
                    통화코드_하나은행.THB,  
                    통화코드_하나은행.TRY,  
                    통화코드_하나은행.TWD,  
                    통화코드_하나은행.TZS,  
                    통화코드_하나은행.UZS,  
                    통화코드_하나은행.VND,  
                    통화코드_하나은행.ZAR,  
                });
        }
    }

    /// <summary>
    /// A third currency table with 58 codes. It differs from the second table by including CNH and
    /// ARS and leaving out a few codes that table has (DZD, TZS). Its labels follow the second
    /// table's unsuffixed style.
    /// </summary>
    public sealed class 통화코드_외국환중개
    {
        public const string USD = "USD";    //미국달러
        /// <summary>
        /// CNH and CNY both exist here, with different labels ("위안" and "중국위안"). That keeps Code
        /// unambiguous: each label maps back to exactly one code.
        /// </summary>
        public const string CNH = "CNH";    //위안
        public const string JPY = "JPY";    //일본엔
        public const string EUR = "EUR";    //유로
        public const string GBP = "GBP";    //영국파운드
        public const string CAD = "CAD";    //캐나다달러
        public const string CHF = "CHF";    //스위스프랑
        public const string AUD = "AUD";    //호주달러
        public const string NZD = "NZD";    //뉴질랜드달러
        /// <summary>
        /// Declared apart from CNH; the two entries are independent constants with separate cases
        /// in Name, Code and ListCode.
        /// </summary>
        public const string CNY = "CNY";    //중국위안
        public const string HKD = "HKD";    //홍콩달러
        public const string TWD = "TWD";    //대만달러
        public const string MNT = "MNT";    //몽골투그릭
        public const string KZT = "KZT";    //카자흐스탄텡게
        public const string THB = "THB";    //태국밧
        public const string SGD = "SGD";    //싱가포르달러
        public const string IDR = "IDR";    //인도네시아루피아
        public const string MYR = "MYR";    //말레이시아링깃
        public const string PHP = "PHP";    //필리핀페소
        public const string VND = "VND";    //베트남동
        public const string BND = "BND";    //브루나이달러
        public const string INR = "INR";    //인도루피
        public const string PKR = "PKR";    //파키스탄루피
        public const string BDT = "BDT";    //방글라데시타카
        public const string KHR = "KHR";    //캄보디아리엘
        public const string MOP = "MOP";    //마카오파타카
        public const string NPR = "NPR";    //네팔루피
        public const string LKR = "LKR";    //스리랑카루피
        public const string UZS = "UZS";    //우즈베키스탄숨
        public const string MMK = "MMK";    //미얀마짯
        public const string MXN = "MXN";    //멕시코페소
        public const string BRL = "BRL";    //브라질헤알
        public const string ARS = "ARS";    //아르헨티나페소
        public const string CLP = "CLP";    //칠레페소
        public const string COP = "COP";    //콜롬비아페소
        public const string SEK = "SEK";    //스웨덴크로나
        public const string DKK = "DKK";    //덴마크크로네
        public const string NOK = "NOK";    //노르웨이크로네
        public const string RUB = "RUB";    //러시아루블
        public const string HUF = "HUF";    //헝가리포린트
        public const string PLN = "PLN";    //폴란드즈워티
        public const string CZK = "CZK";    //체코코루나
        public const string RON = "RON";    //루마니아레우
        public const string SAR = "SAR";    //사우디아라비아리얄
        public const string QAR = "QAR";    //카타르리얄
        public const string ILS = "ILS";    //이스라엘셰켈
        public const string JOD = "JOD";    //요르단디나르
        public const string KWD = "KWD";    //쿠웨이트디나르
        public const string BHD = "BHD";    //바레인디나르
        public const string AED = "AED";    //아랍에미리트디르함
        public const string TRY = "TRY";    //튀르키예리라
        public const string OMR = "OMR";    //오만리얄
        public const string ZAR = "ZAR";    //남아프리카공화국랜드
        public const string EGP = "EGP";    //이집트파운드
        public const string KES = "KES";    //케냐실링
        public const string LYD = "LYD";    //리비아디나르
        public const string ETB = "ETB";    //에티오피아비르
        public const string FJD = "FJD";    //피지달러

        /// <summary>
        /// Exact, case-sensitive lookup over the 58 codes. Name("CNH") gives "위안" here, while
        /// 통화코드.Name("CNH") gives "홍콩위안화" and 통화코드_하나은행.Name("CNH") gives "", because that class
        /// does not define CNH.
        /// </summary>
        public static string Name(string code)
        {
            switch (code)
            {
                case 통화코드_외국환중개.USD : return "미국달러";
                // The label for CNH is distinct from CNY's, which is what lets Code reverse it
                // without ambiguity.
                case 통화코드_외국환중개.CNH : return "위안";
                case 통화코드_외국환중개.JPY : return "일본엔";
                case 통화코드_외국환중개.EUR : return "유로";
                case 통화코드_외국환중개.GBP : return "영국파운드";
                case 통화코드_외국환중개.CAD : return "캐나다달러";
                case 통화코드_외국환중개.CHF : return "스위스프랑";
                case 통화코드_외국환중개.AUD : return "호주달러";
                case 통화코드_외국환중개.NZD : return "뉴질랜드달러";
                case 통화코드_외국환중개.CNY : return "중국위안";
                case 통화코드_외국환중개.HKD : return "홍콩달러";
                case 통화코드_외국환중개.TWD : return "대만달러";
                case 통화코드_외국환중개.MNT : return "몽골투그릭";
                case 통화코드_외국환중개.KZT : return "카자흐스탄텡게";
                case 통화코드_외국환중개.THB : return "태국밧";
                case 통화코드_외국환중개.SGD : return "싱가포르달러";
                case 통화코드_외국환중개.IDR : return "인도네시아루피아";
                case 통화코드_외국환중개.MYR : return "말레이시아링깃";
                case 통화코드_외국환중개.PHP : return "필리핀페소";
                case 통화코드_외국환중개.VND : return "베트남동";
                case 통화코드_외국환중개.BND : return "브루나이달러";
                case 통화코드_외국환중개.INR : return "인도루피";
                case 통화코드_외국환중개.PKR : return "파키스탄루피";
                case 통화코드_외국환중개.BDT : return "방글라데시타카";
                case 통화코드_외국환중개.KHR : return "캄보디아리엘";
                case 통화코드_외국환중개.MOP : return "마카오파타카";
                case 통화코드_외국환중개.NPR : return "네팔루피";
                case 통화코드_외국환중개.LKR : return "스리랑카루피";
                case 통화코드_외국환중개.UZS : return "우즈베키스탄숨";
                case 통화코드_외국환중개.MMK : return "미얀마짯";
                case 통화코드_외국환중개.MXN : return "멕시코페소";
                case 통화코드_외국환중개.BRL : return "브라질헤알";
                case 통화코드_외국환중개.ARS : return "아르헨티나페소";
                case 통화코드_외국환중개.CLP : return "칠레페소";
                case 통화코드_외국환중개.COP : return "콜롬비아페소";
                case 통화코드_외국환중개.SEK : return "스웨덴크로나";
                case 통화코드_외국환중개.DKK : return "덴마크크로네";
                case 통화코드_외국환중개.NOK : return "노르웨이크로네";
                case 통화코드_외국환중개.RUB : return "러시아루블";
                case 통화코드_외국환중개.HUF : return "헝가리포린트";
                case 통화코드_외국환중개.PLN : return "폴란드즈워티";
                case 통화코드_외국환중개.CZK : return "체코코루나";
                case 통화코드_외국환중개.RON : return "루마니아레우";
                case 통화코드_외국환중개.SAR : return "사우디아라비아리얄";
                case 통화코드_외국환중개.QAR : return "카타르리얄";
                case 통화코드_외국환중개.ILS : return "이스라엘셰켈";
                case 통화코드_외국환중개.JOD : return "요르단디나르";
                case 통화코드_외국환중개.KWD : return "쿠웨이트디나르";
                case 통화코드_외국환중개.BHD : return "바레인디나르";
                case 통화코드_외국환중개.AED : return "아랍에미리트디르함";
                case 통화코드_외국환중개.TRY : return "튀르키예리라";
                case 통화코드_외국환중개.OMR : return "오만리얄";
                case 통화코드_외국환중개.ZAR : return "남아프리카공화국랜드";
                case 통화코드_외국환중개.EGP : return "이집트파운드";
                case 통화코드_외국환중개.KES : return "케냐실링";
                case 통화코드_외국환중개.LYD : return "리비아디나르";
                case 통화코드_외국환중개.ETB : return "에티오피아비르";
                case 통화코드_외국환중개.FJD : return "피지달러";
            }
            // The empty string is returned for null and for any unlisted code.
            return "";
        }

        /// <summary>
        /// Inverse of Name over distinct labels, so Code(Name(c)) == c for each of the 58 codes.
        /// Code("위안") gives "CNH", not "CNY".
        /// </summary>
        public static string Code(string name)
        {
            switch (name)
            {
                case "미국달러" : return 통화코드_외국환중개.USD;
                // The case order in this switch does not change the result, since each label is a
                // unique constant.
                case "위안" : return 통화코드_외국환중개.CNH;
                case "일본엔" : return 통화코드_외국환중개.JPY;
                case "유로" : return 통화코드_외국환중개.EUR;
                case "영국파운드" : return 통화코드_외국환중개.GBP;
                case "캐나다달러" : return 통화코드_외국환중개.CAD;
                case "스위스프랑" : return 통화코드_외국환중개.CHF;
                case "호주달러" : return 통화코드_외국환중개.AUD;
                case "뉴질랜드달러" : return 통화코드_외국환중개.NZD;
                case "중국위안" : return 통화코드_외국환중개.CNY;
                case "홍콩달러" : return 통화코드_외국환중개.HKD;
                case "대만달러" : return 통화코드_외국환중개.TWD;
                case "몽골투그릭" : return 통화코드_외국환중개.MNT;
                case "카자흐스탄텡게" : return 통화코드_외국환중개.KZT;
                case "태국밧" : return 통화코드_외국환중개.THB;
                case "싱가포르달러" : return 통화코드_외국환중개.SGD;
                case "인도네시아루피아" : return 통화코드_외국환중개.IDR;
                case "말레이시아링깃" : return 통화코드_외국환중개.MYR;
                case "필리핀페소" : return 통화코드_외국환중개.PHP;
                case "베트남동" : return 통화코드_외국환중개.VND;
                case "브루나이달러" : return 통화코드_외국환중개.BND;
                case "인도루피" : return 통화코드_외국환중개.INR;
                case "파키스탄루피" : return 통화코드_외국환중개.PKR;
                case "방글라데시타카" : return 통화코드_외국환중개.BDT;
                case "캄보디아리엘" : return 통화코드_외국환중개.KHR;
                case "마카오파타카" : return 통화코드_외국환중개.MOP;
                case "네팔루피" : return 통화코드_외국환중개.NPR;
                case "스리랑카루피" : return 통화코드_외국환중개.LKR;
                case "우즈베키스탄숨" : return 통화코드_외국환중개.UZS;
                case "미얀마짯" : return 통화코드_외국환중개.MMK;
                case "멕시코페소" : return 통화코드_외국환중개.MXN;
                case "브라질헤알" : return 통화코드_외국환중개.BRL;
                case "아르헨티나페소" : return 통화코드_외국환중개.ARS;
                case "칠레페소" : return 통화코드_외국환중개.CLP;
                case "콜롬비아페소" : return 통화코드_외국환중개.COP;
                case "스웨덴크로나" : return 통화코드_외국환중개.SEK;
                case "덴마크크로네" : return 통화코드_외국환중개.DKK;
                case "노르웨이크로네" : return 통화코드_외국환중개.NOK;
                case "러시아루블" : return 통화코드_외국환중개.RUB;
                case "헝가리포린트" : return 통화코드_외국환중개.HUF;
                case "폴란드즈워티" : return 통화코드_외국환중개.PLN;
                case "체코코루나" : return 통화코드_외국환중개.CZK;
                case "루마니아레우" : return 통화코드_외국환중개.RON;
                case "사우디아라비아리얄" : return 통화코드_외국환중개.SAR;
                case "카타르리얄" : return 통화코드_외국환중개.QAR;
                case "이스라엘셰켈" : return 통화코드_외국환중개.ILS;
                case "요르단디나르" : return 통화코드_외국환중개.JOD;
                case "쿠웨이트디나르" : return 통화코드_외국환중개.KWD;
                case "바레인디나르" : return 통화코드_외국환중개.BHD;
                case "아랍에미리트디르함" : return 통화코드_외국환중개.AED;
                case "튀르키예리라" : return 통화코드_외국환중개.TRY;
                case "오만리얄" : return 통화코드_외국환중개.OMR;
                case "남아프리카공화국랜드" : return 통화코드_외국환중개.ZAR;
                case "이집트파운드" : return 통화코드_외국환중개.EGP;
                case "케냐실링" : return 통화코드_외국환중개.KES;
                case "리비아디나르" : return 통화코드_외국환중개.LYD;
                case "에티오피아비르" : return 통화코드_외국환중개.ETB;
                case "피지달러" : return 통화코드_외국환중개.FJD;
            }
            // The empty string signals an unknown or null label.
            return "";
        }

        /// <summary>
        /// Returns all 58 codes in declaration order as a fresh list. Unlike the second table, this
        /// order is not alphabetical after the leading codes: it groups codes as the constants are
        /// declared.
        /// </summary>
        public static System.Collections.Generic.List<string> ListCode()
        { 
            // Adding or removing a currency here must be matched in the constants, Name and Code,
            // or ListCode will offer a code whose Name is "".
            return new System.Collections.Generic.List<string>(
                new string[] {
                    통화코드_외국환중개.USD, 
                    통화코드_외국환중개.CNH, 
                    통화코드_외국환중개.JPY,  
                    통화코드_외국환중개.EUR, 
                    통화코드_외국환중개.GBP, 
                    통화코드_외국환중개.CAD, 
                    통화코드_외국환중개.CHF,  
                    통화코드_외국환중개.AUD,  
                    통화코드_외국환중개.NZD,  
                    통화코드_외국환중개.CNY,  
                    통화코드_외국환중개.HKD,  
                    통화코드_외국환중개.TWD,  
                    통화코드_외국환중개.MNT,  
                    통화코드_외국환중개.KZT,  
                    통화코드_외국환중개.THB,  
                    통화코드_외국환중개.SGD,  
                    통화코드_외국환중개.IDR,  
                    통화코드_외국환중개.MYR, 
                    통화코드_외국환중개.PHP,  
                    통화코드_외국환중개.VND,  
                    통화코드_외국환중개.BND,  
                    통화코드_외국환중개.INR, 
                    통화코드_외국환중개.PKR,  
                    통화코드_외국환중개.BDT,  
                    통화코드_외국환중개.KHR,  
                    통화코드_외국환중개.MOP,  
                    통화코드_외국환중개.NPR,  
                    통화코드_외국환중개.LKR,  
                    통화코드_외국환중개.UZS,  
                    통화코드_외국환중개.MMK,  
                    통화코드_외국환중개.MXN,  
                    통화코드_외국환중개.BRL, 
                    통화코드_외국환중개.ARS,  
                    통화코드_외국환중개.CLP,  
                    통화코드_외국환중개.COP,  
                    통화코드_외국환중개.SEK,  
                    통화코드_외국환중개.DKK,  
                    통화코드_외국환중개.NOK, 
                    통화코드_외국환중개.RUB,  
                    통화코드_외국환중개.HUF,  
                    통화코드_외국환중개.PLN,  
                    통화코드_외국환중개.CZK,  
                    통화코드_외국환중개.RON,  
                    통화코드_외국환중개.SAR,  
                    통화코드_외국환중개.QAR, 
                    통화코드_외국환중개.ILS,  
                    통화코드_외국환중개.JOD,  
                    통화코드_외국환중개.KWD,  
                    통화코드_외국환중개.BHD,  
                    통화코드_외국환중개.AED,  
                    통화코드_외국환중개.TRY,  
                    통화코드_외국환중개.OMR, 
                    통화코드_외국환중개.ZAR,  
                    통화코드_외국환중개.EGP,  
                    통화코드_외국환중개.KES,  
                    통화코드_외국환중개.LYD,  
                    통화코드_외국환중개.ETB,  
                    통화코드_외국환중개.FJD,  
                });
        }
    }
}
