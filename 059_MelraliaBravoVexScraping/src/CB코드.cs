/*
 * Maps scraping-source codes to display names and back, and groups them into lists by a one-letter
 * category. Each code is a public string constant: card issuers use two digits, banks use three
 * digits, and the remaining sources use either two digits or a letter followed by a digit. Name
 * and Code translate in each direction with sequential checks and fall back to an empty string.
 * ListCode and ListNM return code and name lists for a category letter, aligned by position, and
 * MultiFlag gives a further tag for some card codes. The class keeps no state, so the methods can
 * be called in any order.
 */
using System;
using System.Collections.Generic;

namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// Only static members and constants are declared, so nothing here needs an instance. Because
    /// these are const fields, other assemblies compile their values in, and a changed value
    /// reaches them only after they are rebuilt.
    /// </summary>
    public sealed class CB코드
    {
        /// <summary>
        /// Card issuer codes are two digits from 01 to 33. They never collide with the other
        /// two-digit codes below, which start at 71, so Name can test them in any order.
        /// </summary>
        public const string 국민카드 = "01";
        public const string 신한카드 = "03";
        public const string 비씨카드 = "04";
        public const string 외환카드 = "05";
        public const string 롯데카드 = "11";
        public const string 현대카드 = "12";
        public const string 삼성카드 = "13";
        public const string 농협카드 = "19";
        public const string 하나카드 = "21";
        public const string 씨티카드 = "26";
        public const string 우리카드 = "28";
        public const string 광주카드 = "30";
        public const string 수협카드 = "31";
        public const string 전북카드 = "32";
        public const string 제주카드 = "33";

        /// <summary>
        /// Bank codes are three digits, so a bank code can never equal a two-digit card or site
        /// code even where the digits look alike, such as 031 against 31.
        /// </summary>
        public const string 산업은행 = "002";
        public const string 기업은행 = "003";
        public const string 국민은행 = "004";
        public const string 외환은행 = "005";
        public const string 수협 = "007";
        public const string 농협 = "011";
        public const string 우리은행 = "020";
        public const string SC은행 = "023";
        public const string 씨티은행 = "027";
        public const string 대구은행 = "031";
        public const string 부산은행 = "032";
        public const string 광주은행 = "034";
        public const string 제주은행 = "035";
        public const string 전북은행 = "037";
        public const string 경남은행 = "039";
        public const string 새마을금고 = "045";
        public const string 신협 = "048";
        public const string 우체국 = "071";
        public const string 하나은행 = "081";
        public const string 신한은행 = "088";
        public const string 케이뱅크 = "089";

        /// <summary>
        /// These two-digit codes sit above the card range. ListCode puts the first four (71, 73,
        /// 75, 77) in category N and the rest of this block, up to 95, in category E.
        /// </summary>
        public const string 이세로 = "71";
        public const string 현금영수증 = "73";
        /// <summary>
        /// 홈택스 and 홈텍스 hold the same value, so both spellings give 75 when used as a code. Name
        /// always answers with the 홈택스 spelling, and Code only recognizes that spelling, so
        /// Code("홈텍스") returns an empty string.
        /// </summary>
        public const string 홈택스 = "75";
        public const string 홈텍스 = "75";
        public const string 휴폐업조회 = "77";
        public const string 여신금융협회 = "81";
        public const string 통신판매사업자 = "82";
        public const string 환율조회 = "84";
        public const string KOITA연구소 = "86";
        public const string 네이버 = "88";
        public const string 금융결제원 = "89";
        public const string 다음 = "91";
        public const string 대법원 = "92";
        public const string 인터넷등기소 = "93";
        public const string 기업정보 = "94";
        public const string 노란우산 = "95";

        /// <summary>
        /// These form category T in ListCode and ListNM. The letter prefix keeps them apart from
        /// the numeric codes.
        /// </summary>
        public const string 현대Hmall = "T1";
        public const string 위택스 = "T2";
        public const string 근로복지공단 = "T3";
        public const string 금융 = "T4";
        public const string 운송 = "T5";
        public const string 기업마당 = "T6";
        public const string 기업협회 = "T7";
        public const string 더존페이 = "T8";

        /// <summary>
        /// G2 to G9 and the A codes below together make up category G. No G1 constant is declared.
        /// </summary>
        public const string 국민연금관리공단 = "G2";
        public const string 보험연계 = "G3";

        public const string 경찰청 = "G4";
        public const string 자동차365 = "G5";
        public const string 국민건강보험공단 = "G6";
        public const string 질병관리본부 = "G7";
        public const string 건강보험심사평가원 = "G8";
        public const string 행정안전부 = "G9";
        /// <summary>
        /// The A codes are listed inside the gov arrays of both list methods, not as a category of
        /// their own, so only the letter G reaches them.
        /// </summary>
        public const string 국토교통부 = "A1";
        public const string 유니패스 = "A2";
        public const string 공정거래위원회 = "A3";
        public const string 한국거래소 = "A4";
        /// <summary>
        /// S codes are returned only when the category letter is exactly S. The default branch of
        /// both list methods leaves them out.
        /// </summary>
        public const string 네이버스토어 = "S1";
        public const string 배달의민족 = "S2";
        public const string 옥션 = "S3";
        public const string 요기요 = "S4";
        public const string 카카오톡스토어 = "S5";
        public const string 쿠팡이츠 = "S6";
        public const string 티몬 = "S7";
        public const string 지마켓 = "S8";

        /// <summary>
        /// These three are known to Name and Code but appear in none of the list arrays, so no
        /// category letter returns them.
        /// </summary>
        public const string BILL36524 = "83";
        public const string 뱅크다 = "85";
        public const string 패턴 = "87";

        #region 카드사
        /// <summary>
        /// Compares the code with each constant in turn using string equality and returns the first
        /// match. Because the values are unique apart from the shared 75, the order of tests does
        /// not change the result. A null or unknown code falls through every test: Name("99")
        /// returns an empty string, and so does Name("1"), since the card code is "01" with its
        /// leading zero.
        /// </summary>
        public static string Name(string code)
        {
            if (code == 비씨카드) return "비씨카드";
            if (code == 국민카드) return "국민카드";
            if (code == 외환카드) return "외환카드";
            if (code == 삼성카드) return "삼성카드";
            if (code == 신한카드) return "신한카드";
            if (code == 현대카드) return "현대카드";
            if (code == 롯데카드) return "롯데카드";
            if (code == 하나카드) return "하나카드";
            if (code == 우리카드) return "우리카드";
            if (code == 농협카드) return "농협카드";
            if (code == 씨티카드) return "씨티카드";
            if (code == 광주카드) return "광주카드";
            if (code == 수협카드) return "수협카드";
            if (code == 전북카드) return "전북카드";
            if (code == 제주카드) return "제주카드";

            if (code == 산업은행) return "산업은행";
            if (code == 기업은행) return "기업은행";
            if (code == 국민은행) return "국민은행";
            if (code == 외환은행) return "외환은행";
            if (code == 수협) return "수협";
            if (code == 농협) return "농협";
            if (code == 우리은행) return "우리은행";
            if (code == SC은행) return "SC은행";
            if (code == 씨티은행) return "씨티은행";
            if (code == 대구은행) return "대구은행";
            if (code == 부산은행) return "부산은행";
            if (code == 광주은행) return "광주은행";
            if (code == 제주은행) return "제주은행";
            if (code == 전북은행) return "전북은행";
            if (code == 경남은행) return "경남은행";
            if (code == 새마을금고) return "새마을금고";
            if (code == 신협) return "신협";
            if (code == 우체국) return "우체국";
            if (code == 하나은행) return "하나은행";
            if (code == 신한은행) return "신한은행";
            if (code == 케이뱅크) return "케이뱅크";


            if (code == 이세로) return "이세로";
            if (code == 현금영수증) return "현금영수증";
            // The literal here matches both 홈택스 and 홈텍스 and must stay equal to those constants if
            // either value changes.
            if (code == "75") return "홈택스";
            if (code == 휴폐업조회) return "휴폐업조회";
            if (code == 여신금융협회) return "여신금융협회";
            if (code == 통신판매사업자) return "통신판매사업자";
            if (code == 환율조회) return "환율조회";
            if (code == KOITA연구소) return "KOITA연구소";
            if (code == 네이버) return "네이버";
            if (code == 금융결제원) return "금융결제원";
            if (code == 다음) return "다음";
            if (code == 대법원) return "대법원";
            if (code == 인터넷등기소) return "인터넷등기소";
            if (code == 기업정보) return "기업정보";
            if (code == 노란우산) return "노란우산";
            if (code == 현대Hmall) return "현대Hmall";
            if (code == 위택스) return "위택스";
            if (code == 근로복지공단) return "근로복지공단";
            if (code == 금융) return "금융";
            if (code == 운송) return "운송";
            if (code == 기업마당) return "기업마당";
            if (code == 기업협회) return "기업협회";
            if (code == 더존페이) return "더존페이";

            if (code == 국민연금관리공단) return "국민연금관리공단";
            if (code == 보험연계) return "보험연계";
            if (code == 경찰청) return "경찰청";
            if (code == 자동차365) return "자동차365";
            if (code == 국민건강보험공단) return "국민건강보험공단";
            if (code == 질병관리본부) return "질병관리본부";
            if (code == 건강보험심사평가원) return "건강보험심사평가원";
            if (code == 행정안전부) return "행정안전부";
            if (code == 국토교통부) return "국토교통부";
            if (code == 유니패스) return "유니패스";
            if (code == 공정거래위원회) return "공정거래위원회";
            if (code == 한국거래소) return "한국거래소";
            if (code == 네이버스토어) return "네이버스토어";
            if (code == 배달의민족) return "배달의민족";
            if (code == 옥션) return "옥션";
            if (code == 요기요) return "요기요";
            if (code == 카카오톡스토어) return "카카오톡스토어";
            if (code == 쿠팡이츠) return "쿠팡이츠";
            if (code == 티몬) return "티몬";
            if (code == 지마켓) return "지마켓";
            if (code == BILL36524) return "BILL36524";
            if (code == 뱅크다) return "뱅크다";
            if (code == 패턴) return "패턴";
            
            // Callers get an empty string rather than an exception for any code not tested above,
            // so an empty result is the only sign of an unknown code.
            return "";

        }

        /// <summary>
        /// Inverts Name: for every constant value c, Code(Name(c)) returns c, including 75. Names
        /// must match exactly, including case and the SC and KOITA prefixes. A C# switch on a null
        /// string takes the default branch, so null also yields an empty string.
        /// </summary>
        public static string Code(string name)
        {
            switch (name)
            {
                case "비씨카드": return 비씨카드;
                case "국민카드": return 국민카드;
                case "외환카드": return 외환카드;
                case "삼성카드": return 삼성카드;
                case "신한카드": return 신한카드;
                case "현대카드": return 현대카드;
                case "롯데카드": return 롯데카드;
                case "하나카드": return 하나카드;
                case "우리카드": return 우리카드;
                case "농협카드": return 농협카드;
                case "씨티카드": return 씨티카드;
                case "광주카드": return 광주카드;
                case "수협카드": return 수협카드;
                case "전북카드": return 전북카드;
                case "제주카드": return 제주카드;
                case "산업은행": return 산업은행;
                case "기업은행": return 기업은행;
                case "국민은행": return 국민은행;
                case "외환은행": return 외환은행;
                case "수협": return 수협;
                case "농협": return 농협;
                case "우리은행": return 우리은행;
                case "SC은행": return SC은행;
                case "씨티은행": return 씨티은행;
                case "대구은행": return 대구은행;
                case "부산은행": return 부산은행;
                case "광주은행": return 광주은행;
                case "제주은행": return 제주은행;
                case "전북은행": return 전북은행;
                case "경남은행": return 경남은행;
                case "새마을금고": return 새마을금고;
                case "신협": return 신협;
                case "우체국": return 우체국;
                case "하나은행": return 하나은행;
                case "신한은행": return 신한은행;
                case "케이뱅크": return 케이뱅크;


                case "이세로": return 이세로;
                case "현금영수증": return 현금영수증;
                case "홈택스": return 홈택스;
                case "여신금융협회": return 여신금융협회;
                case "통신판매사업자": return 통신판매사업자;
                case "환율조회": return 환율조회;
                case "휴폐업조회": return 휴폐업조회;
                case "KOITA연구소": return KOITA연구소;
                case "네이버": return 네이버;
                case "금융결제원": return 금융결제원;
                case "다음": return 다음;
                case "대법원": return 대법원;
                case "인터넷등기소": return 인터넷등기소;
                case "기업정보": return 기업정보;
                case "노란우산": return 노란우산;
                case "현대Hmall": return 현대Hmall;
                case "위택스": return 위택스;
                case "근로복지공단": return 근로복지공단;
                case "금융": return 금융;
                case "운송": return 운송;
                case "기업마당": return 기업마당;
                case "기업협회": return 기업협회;
                case "더존페이": return 더존페이;

                case "국민연금관리공단": return 국민연금관리공단;
                case "보험연계": return 보험연계;
                case "경찰청": return 경찰청;
                case "자동차365": return 자동차365;
                case "국민건강보험공단": return 국민건강보험공단;
                case "질병관리본부": return 질병관리본부;
                case "건강보험심사평가원": return 건강보험심사평가원;
                case "행정안전부": return 행정안전부;
                case "국토교통부": return 국토교통부;
                case "유니패스": return 유니패스;
                case "공정거래위원회": return 공정거래위원회;
                case "한국거래소": return 한국거래소;
                case "네이버스토어": return 네이버스토어;
                case "배달의민족": return 배달의민족;
                case "옥션": return 옥션;
                case "요기요": return 요기요;
                case "카카오톡스토어": return 카카오톡스토어;
                case "쿠팡이츠": return 쿠팡이츠;
                case "티몬": return 티몬;
                case "지마켓": return 지마켓;
                case "BILL36524": return BILL36524;
                case "뱅크다": return 뱅크다;
                case "패턴": return 패턴;
                
                default: return "";
            }
        }

        /// <summary>
        /// Picks one array by the category letter C, B, N, E, T, G or S and copies it into a new
        /// List. Callers can therefore change the result without affecting later calls, and all the
        /// arrays are rebuilt on every call.
        /// </summary>
        public static List<string> ListCode(string strCB구분)
        {
            string[] sary = null;
            string[] card = { 비씨카드, 국민카드, 외환카드, 삼성카드, 신한카드, 현대카드, 롯데카드, 하나카드, 우리카드, 농협카드, 씨티카드, 광주카드, 수협카드, 전북카드, 제주카드 };
            // The order here differs from the constant declarations and starts with 기업은행. The bank
            // array in ListNM uses the same order, and the two must stay aligned position by
            // position.
            string[] bank = { 기업은행, 국민은행, 외환은행, 농협, 우리은행, SC은행, 하나은행, 신한은행, 씨티은행, 산업은행, 수협, 대구은행, 부산은행, 광주은행, 제주은행, 전북은행, 경남은행, 새마을금고, 신협, 우체국, 케이뱅크 };
            string[] solnonex = { 이세로, 현금영수증, 홈택스, 휴폐업조회 };
            string[] etc = { 여신금융협회, 통신판매사업자, 환율조회, KOITA연구소, 네이버, 금융결제원, 다음, 대법원, 인터넷등기소, 기업정보, 노란우산 };
            string[] tax = { 현대Hmall, 위택스, 근로복지공단, 금융, 운송, 기업마당, 기업협회, 더존페이 };
            string[] gov = { 국민연금관리공단, 보험연계, 경찰청, 자동차365, 국민건강보험공단, 질병관리본부, 건강보험심사평가원, 행정안전부, 국토교통부, 유니패스, 공정거래위원회, 한국거래소 };
            string[] shop = { 네이버스토어, 배달의민족, 옥션, 요기요, 카카오톡스토어, 쿠팡이츠, 티몬, 지마켓 };

            // Letters are matched case-sensitively, so "c" falls to the default branch and returns
            // the combined list, not the cards.
            switch (strCB구분)
            {
                case "C": sary = card; break;
                case "B": sary = bank; break;
                case "N": sary = solnonex; break;
                case "E": sary = etc; break;
                case "T": sary = tax; break;
                case "G": sary = gov; break;
                case "S": sary = shop; break;
                default:
                    // Any other letter, including null or "", joins categories C through G in that
                    // order. S and the three codes with no category are left out. Example: the
                    // card list (15) plus banks (21), solnonex (4), etc (11), tax (8) and gov (12)
                    // gives 71 entries. The join and split only works because no code contains a
                    // comma.
                    sary = (string.Join(",", card) + "," + string.Join(",", bank) + "," + string.Join(",", solnonex) + "," + string.Join(",", etc) + "," + string.Join(",", tax) + "," + string.Join(",", gov)).Split(',');
                    break;
            }
            return new List<string>(sary);
        }

        /// <summary>
        /// Builds the same arrays as ListCode but passes each code through Name, so for any letter
        /// ListNM(x)[i] equals Name(ListCode(x)[i]). Example: ListCode("N") gives 71, 73, 75, 77,
        /// and ListNM("N") gives 이세로, 현금영수증, 홈택스, 휴폐업조회. Adding a code means editing both methods
        /// at the same position.
        /// </summary>
        public static List<string> ListNM(string strCB구분)
        {
            string[] sary = null;
            string[] card = { Name(비씨카드), Name(국민카드), Name(외환카드), Name(삼성카드), Name(신한카드), Name(현대카드), Name(롯데카드), Name(하나카드), Name(우리카드), Name(농협카드), Name(씨티카드), Name(광주카드), Name(수협카드), Name(전북카드), Name(제주카드) };
            string[] bank = { Name(기업은행), Name(국민은행), Name(외환은행), Name(농협), Name(우리은행), Name(SC은행), Name(하나은행), Name(신한은행), Name(씨티은행), Name(산업은행), Name(수협), Name(대구은행), Name(부산은행), Name(광주은행), Name(제주은행), Name(전북은행), Name(경남은행), Name(새마을금고), Name(신협), Name(우체국), Name(케이뱅크) };
            string[] solnonex = { Name(이세로), Name(현금영수증), Name(홈택스), Name(휴폐업조회) };
            string[] etc = { Name(여신금융협회), Name(통신판매사업자), Name(환율조회), Name(KOITA연구소), Name(네이버), Name(금융결제원), Name(다음), Name(대법원), Name(인터넷등기소), Name(기업정보), Name(노란우산) };
            string[] tax = { Name(현대Hmall), Name(위택스), Name(근로복지공단), Name(금융), Name(운송), Name(기업마당), Name(기업협회), Name(더존페이) };
            string[] gov = { Name(국민연금관리공단), Name(보험연계), Name(경찰청), Name(자동차365), Name(국민건강보험공단), Name(질병관리본부), Name(건강보험심사평가원), Name(행정안전부), Name(국토교통부), Name(유니패스), Name(공정거래위원회), Name(한국거래소) };
            string[] shop = { Name(네이버스토어), Name(배달의민족), Name(옥션), Name(요기요), Name(카카오톡스토어), Name(쿠팡이츠), Name(티몬), Name(지마켓) };

            switch (strCB구분)
            {
                case "C": sary = card; break;
                case "B": sary = bank; break;
                case "N": sary = solnonex; break;
                case "E": sary = etc; break;
                case "T": sary = tax; break;
                case "G": sary = gov; break;
                case "S": sary = shop; break;
                default:
                    // This is the same C-through-G join as in ListCode. Splitting on commas gives
                    // the right entries only while no display name contains a comma.
                    sary = (string.Join(",", card) + "," + string.Join(",", bank) + "," + string.Join(",", solnonex) + "," + string.Join(",", etc) + "," + string.Join(",", tax) + "," + string.Join(",", gov)).Split(',');
                    break;
            }
            // The list is new on each call, like the one from ListCode, so entries can be removed
            // or reordered without touching the arrays.
            return new List<string>(sary);
        }

        /// <summary>
        /// Returns INI60 for 비씨카드, INI70 for 하나카드 and 농협카드, ETC for 국민카드, and XEC for the other six
        /// of the first ten entries in the card list. 씨티카드, 광주카드, 수협카드, 전북카드 and 제주카드 fall through,
        /// as does every bank, site or null code.
        /// </summary>
        public static string MultiFlag(string code)
        {
            if (code == 비씨카드) return "INI60";
            if (code == 국민카드) return "ETC";
            if (code == 외환카드) return "XEC";
            if (code == 삼성카드) return "XEC";
            if (code == 신한카드) return "XEC";
            if (code == 현대카드) return "XEC";
            if (code == 롯데카드) return "XEC";
            if (code == 하나카드) return "INI70";
            if (code == 우리카드) return "XEC";
            if (code == 농협카드) return "INI70";

            // The empty string doubles as the answer for unknown input, so callers need to test
            // for it before using the flag.
            return "";
        }

        #endregion

    }


}
