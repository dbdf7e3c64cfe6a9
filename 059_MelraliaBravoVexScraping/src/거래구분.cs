/*
 * Maps each transaction-type code string to a display name and back, and hands out ordered lists
 * of codes or names for a chosen group. Name and Code are mirror switches over the public string
 * constants, and each returns an empty string when nothing matches. The list methods rebuild every
 * group array on each call. They pick one array by an integer selector (the private option
 * constants), or by a category letter plus a sub-code when that selector is not positive. ListNM
 * passes the same codes, in the same order, through Name, so ListCode and ListNM results for equal
 * arguments line up index by index. No state is kept between calls.
 */
using System.Collections.Generic;

namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// 거래구분
    /// </summary>
    public sealed class 거래구분
    {
        #region - Type Name Constants -

        /// <summary>
        /// 로그인 and 로그인_세션 are placed in no group array in ListCode or ListNM, so no list call ever
        /// returns them; they are reachable only through Name and Code.
        /// </summary>
        public const string 로그인                                                = "00";
        public const string 로그인_세션                                           = "01";
        /// <summary>
        /// The two-digit codes starting with 1 are the card group. cardList orders them 승인내역, 매입내역,
        /// 청구내역, 한도조회, 카드목록조회, 승인내역합계, 소득공제내역, which differs from the declaration order here, and
        /// list results follow array order, not code value.
        /// </summary>
        public const string 승인내역                                              = "11";
        public const string 청구내역                                              = "12";
        public const string 매입내역                                              = "13";
        /// <summary>
        /// 입금내역 and 매출내역 are left out of cardList and every other array, so, like the login codes,
        /// only Name and Code handle them.
        /// </summary>
        public const string 입금내역                                              = "14";
        public const string 매출내역                                              = "15";
        public const string 한도조회                                              = "16";
        public const string 카드목록조회                                          = "17";
        public const string 승인내역합계                                          = "18";
        public const string 소득공제내역                                          = "19";
        /// <summary>
        /// Each _IE code here is its base code with a leading 1 (승인내역 "11" becomes "111"). These go
        /// only into cardIEList, which the string routing never picks, so only selector 12 (카드IE)
        /// or 99 (전체) returns them.
        /// </summary>
        public const string 승인내역_IE                                           = "111";
        public const string 청구내역_IE                                           = "112";
        public const string 한도조회_IE                                           = "116";
        /// <summary>
        /// The two-digit codes starting with 2 make up bankList, returned for category letter "B"
        /// or for selector 21 (뱅킹).
        /// </summary>
        public const string 거래내역                                              = "21";
        public const string 잔액조회                                              = "22";
        public const string 계좌조회                                              = "23";
        /// <summary>
        /// 가상계좌거래내역조회, 다모아가상계좌거래내역조회 and 거래내역합계 have no _IE twins; bankIEList covers only the 21 to
        /// 23 bases.
        /// </summary>
        public const string 가상계좌거래내역조회                                  = "24";
        public const string 다모아가상계좌거래내역조회                            = "25";
        public const string 거래내역합계                                          = "26";
        /// <summary>
        /// Bank _IE codes put a 2 in front of the base code (거래내역 "21" becomes "221"). Like the
        /// card _IE codes, they appear only in bankIEList (selector 22) and in the 전체 list.
        /// </summary>
        public const string 거래내역_IE                                           = "221";
        public const string 잔액조회_IE                                           = "222";
        public const string 계좌조회_IE                                           = "223";
        /// <summary>
        /// 711 to 720, together with 724 to 730, 701 to 707 and the WEB-group code 758, are
        /// gathered into 홈택스List. That array is chosen by selector 31 (이세로) or by category "N" with
        /// sub-code "71".
        /// </summary>
        public const string 수임납세자조회                                        = "711";
        public const string 전자세금계산서목록조회                                = "712";
        public const string 합계표명세서조회                                      = "713";
        public const string 전자세금계산서목록합계                                = "714";
        public const string 전자계산서목록조회                                    = "715";
        public const string 사업자번호확인                                        = "716";
        public const string 세무대리관리번호확인                                  = "717";
        public const string 합계표명세서조회_전자계산서                           = "718";
        public const string 부가세신고용전세계합계표조회                          = "719";
        public const string 부가세신고용전계합계표조회                            = "720";
        /// <summary>
        /// 721 to 723 are the _IE forms of 711 to 713, one higher in the tens digit. They live only
        /// in 홈택스IEList, which only selector 32 (이세로IE) or the 전체 list returns.
        /// </summary>
        public const string 수임납세자조회_IE                                     = "721";
        public const string 전자세금계산서목록조회_IE                             = "722";
        public const string 합계표명세서조회_IE                                   = "723";
        public const string 전자계산서목록합계                                    = "724";
        public const string 부가세신고용전세계목록조회                            = "725";
        public const string 부가세신고용전계목록조회                              = "726";
        public const string 전자세금계산서목록조회_MAS                            = "727";
        public const string 전자세금계산서목록조회_MAS합계                        = "728";
        public const string 전자세금계산서목록조회_EXCEL                          = "729";
        public const string 전자계산서목록조회_EXCEL                              = "730";
        /// <summary>
        /// 701 to 707 are declared after 730 and out of numeric order. Every lookup goes by switch
        /// or by an explicit array, so declaration order has no effect on any result.
        /// </summary>
        public const string 전자세금계산서목록조회_XML                            = "701";
        public const string 전자계산서목록조회_XML                                = "702";
        public const string 제3자발급사실조회                                     = "703";
        public const string 전자세금계산서목록조회_상세                           = "704";
        public const string 전자계산서목록조회_상세                               = "705";
        public const string 승인번호상세조회                                      = "706";
        public const string 신고대리납세자조회                                    = "707";
        /// <summary>
        /// 731 to 740, plus 748 and 749, form 홈택스3리스트. Selector 51 (현금영수증) or category "N" with
        /// sub-code "73" chooses it.
        /// </summary>
        public const string 신용카드매입세액결정                                  = "731";
        public const string 현금영수증매입세액결정                                = "732";
        public const string 현금영수증매입누계                                    = "733";
        public const string 화물운전자매입세액결정                                = "734";
        public const string 가맹점현금영수증매출내역                              = "735";
        public const string 가맹점현금영수증매출누계                              = "736";
        public const string 신용카드화물운전자누계                                = "737";
        public const string 신용카드매입세액공제금액조회                          = "738";
        public const string 화물운전자매입세액공제금액조회                        = "739";
        public const string 가맹점신용카드매출내역                                = "740";
        /// <summary>
        /// 748 and 749 are declared before 741 and close 홈택스3리스트. They have no _IE twins: ten above
        /// them are 758 and 759, which belong to the WEB group.
        /// </summary>
        public const string 현금영수증매입내역조회                                = "748";
        public const string 현금영수증소득공제누계                                = "749";
        /// <summary>
        /// The _IE forms of 731 to 737 sit exactly ten higher (731 becomes 741, 737 becomes 747).
        /// They go only to 홈택스3IE리스트, selector 52.
        /// </summary>
        public const string 신용카드매입세액결정_IE                               = "741";
        public const string 현금영수증매입세액결정_IE                             = "742";
        public const string 현금영수증매입누계_IE                                 = "743";
        public const string 화물운전자매입세액결정_IE                             = "744";
        public const string 가맹점현금영수증매출내역_IE                           = "745";
        public const string 가맹점현금영수증매출누계_IE                           = "746";
        public const string 신용카드화물운전자누계_IE                             = "747";
        /// <summary>
        /// 751 up to 799 fill 홈택스WEB리스트, except 770, 774, 785 and 786, which belong to 휴폐업리스트. The
        /// array is chosen by selector 41 (홈택스) or by category "N" with sub-code "75".
        /// </summary>
        public const string 사업용계좌신고현황                                    = "751";
        public const string 부가가치세예정고지세액                                = "752";
        public const string 종합소득세신고관련자료                                = "753";
        public const string 신용카드매출자료                                      = "754";
        public const string 고지내역                                              = "755";
        public const string 체납내역                                              = "756";
        public const string 수임납세자등록상황                                    = "757";
        public const string 세무대리사용자확인                                    = "758";
        public const string 로그인아이디리스트                                    = "759";
        /// <summary>
        /// Despite its suffix, 부가가치세파일변환신고_IE sits in 홈택스WEB리스트 next to its base code, not in an
        /// _IE array, so the 전체기본 list and the "75" route both include it.
        /// </summary>
        public const string 부가가치세파일변환신고                                = "760";
        public const string 부가가치세파일변환신고_IE                             = "761";
        public const string 세금납부내역                                          = "762";
        public const string 환급내역                                              = "763";
        public const string 부가가치세매입자납부특례_전용계좌조회                  = "764";
        public const string 부가가치세매입자납부특례_거래내역조회                  = "765";
        public const string 부가가치세매입자납부특례_국고입금내역조회              = "766";
        public const string 부가가치세매입자납부특례_기납부세액조회                = "767";
        public const string 개인지급명세서자료                                    = "768";
        public const string 법인세중간예납세액                                    = "769";
        public const string 전자신고접수증_부가가치세                             = "771";
        public const string 전자신고접수증_원천세                                 = "772";
        public const string 전자신고접수증_양도소득세                             = "773";
        public const string 원천세파일변환신고                                    = "775";
        public const string 지급명세서파일변환신고                                = "776";
        public const string 세금신고납부내역조회                                  = "777";
        public const string 민원신청결과조회                                      = "778";
        public const string 민원증명신청                                          = "779";
        public const string 지급명세서제출내역조회                                = "780";
        public const string 전자신고접수증_법인세                                 = "781";
        public const string 민원신청증명서조회                                    = "782";
        public const string 전자신고접수증_종합소득세                             = "783";
        public const string 사업장현황신고서제출내역조회                          = "784";
        public const string 수임납세자등록                                        = "787";
        public const string 판매결제대행매출자료조회                              = "788";
        public const string 국세환급여부조회                                      = "789";
        public const string 국세환급금상세조회                                    = "790";
        public const string 연말정산간소화조회_PDF                                = "791";
        public const string 연말정산미리보기                                      = "792";
        public const string 근로자명단등록                                        = "793";
        public const string 근로자명단조회                                        = "794";
        public const string 근로자동의취소                                        = "795";
        public const string 연말정산PDF일괄조회                                    = "796";
        public const string 세무대리수임해지후동의                                = "797";
        public const string 종합부동산세목록조회                                  = "798";
        public const string 수출실적명세서조회                                    = "799";
        /// <summary>
        /// 770, 774, 785 and 786 lie numerically inside the 751 to 799 run but are grouped apart
        /// into 휴폐업리스트. Selector 71 (휴폐업) or category "N" with sub-code "77" returns them.
        /// </summary>
        public const string 휴폐업조회                                            = "770";
        public const string 사업자등록상태조회                                    = "774";
        public const string 휴폐업조회_공공데이터                                 = "785";
        public const string 사업자등록정보진위확인_공공데이터                     = "786";
        /// <summary>
        /// 811 to 820, followed by 810 and 831 to 833, make up 신금협리스트. Selector 61 (여신금융협회) or
        /// category "E" with sub-code "81" chooses it.
        /// </summary>
        public const string 여신가맹점정보조회                                    = "810";
        public const string 여신승인집계내역                                      = "811";
        public const string 여신승인집계내역상세                                  = "812";
        public const string 여신승인내역                                          = "813";
        public const string 여신승인내역상세                                      = "814";
        public const string 여신매입집계내역                                      = "815";
        public const string 여신매입집계내역상세                                  = "816";
        public const string 여신매입내역                                          = "817";
        public const string 여신매입내역상세                                      = "818";
        public const string 여신입금내역                                          = "819";
        public const string 여신입금내역상세                                      = "820";
        /// <summary>
        /// Each _IE code here is ten above its base (여신승인집계내역 811 becomes 821). These appear only
        /// in 신금협IE리스트, selector 62, and in the 전체 list.
        /// </summary>
        public const string 여신승인집계내역_IE                                   = "821";
        public const string 여신승인집계내역상세_IE                               = "822";
        public const string 여신승인내역_IE                                       = "823";
        public const string 여신승인내역상세_IE                                   = "824";
        public const string 여신매입집계내역_IE                                   = "825";
        public const string 여신매입집계내역상세_IE                               = "826";
        public const string 여신매입내역_IE                                       = "827";
        public const string 여신매입내역상세_IE                                   = "828";
        public const string 여신입금내역_IE                                       = "829";
        public const string 여신입금내역상세_IE                                   = "830";
        /// <summary>
        /// 831 to 833 have no _IE twins. They come last in 신금협리스트, so that list runs 811 to 820,
        /// then 810, 831, 832, 833.
        /// </summary>
        public const string 여신매입내역상세WEB                                   = "831";
        public const string 여신수수료환급액조회                                  = "832";
        public const string 여신환급대상여부확인조회                              = "833";
        /// <summary>
        /// 841 to 845 fill 환율조회리스트. Integer selector 84 and category "E" with sub-code "84" both
        /// reach it.
        /// </summary>
        public const string 일별매매기준율                                        = "841";
        public const string 월말매매기준율                                        = "842";
        public const string 월평균매매기준율                                      = "843";
        public const string 환율조회_외환                                         = "844";
        public const string 일중환율변동                                          = "845";
        /// <summary>
        /// 통신판매사업자조회 is the only member of its array. Selector 81 or category "E" with sub-code
        /// "82" picks it, so the integer route and the string route use different numbers for this
        /// group.
        /// </summary>
        public const string 통신판매사업자조회                                    = "850";
        public const string KOITA연구소조회                                       = "860";
        /// <summary>
        /// 881 to 888 form the group chosen by selector 88 or by category "E" with sub-code "88".
        /// The extra space after string in these declarations has no effect.
        /// </summary>
        public const string  네이버지도_위치검색                                    = "881";
        public const string  네이버지도_길찾기                                      = "882";
        public const string  네이버_증시일별조회                                    = "883";
        public const string  네이버지도_검색                                        = "884";
        public const string  네이버_주가정보조회                                    = "885";
        public const string  유가금시세조회                                         = "886";
        public const string  국내금시세조회                                         = "887";
        public const string  원자재조회                                             = "888";
        /// <summary>
        /// 891 and 892 form the two-member array chosen by selector 89 or by category "E" with
        /// sub-code "89".
        /// </summary>
        public const string 당좌거래정지자조회                                    = "891";
        public const string 뱅크페이거래내역조회                                  = "892";
        /// <summary>
        /// 911 and 912 form the array picked by selector 91 or by category "E" with sub-code "91".
        /// </summary>
        public const string 다음지도_위치검색                                      = "911";
        public const string 다음지도_길찾기                                        = "912";
        /// <summary>
        /// 921 to 924 form 대법원리스트, reached by selector 92 or by "E" with sub-code "92". From 92
        /// through 95, each string sub-code equals its selector value.
        /// </summary>
        public const string 대법원_사건검색                                        = "921";
        public const string 대법원_전자소송_사실조회목록                          = "922";
        public const string 대법원_전자소송_사실조회PDF                            = "923";
        public const string 대법원_회생파산목록조회                               = "924";
        /// <summary>
        /// 931 to 934 go to 인터넷등기소리스트, reached by selector 93 or by "E" with sub-code "93".
        /// </summary>
        public const string 법인등기정보조회                                      = "931";
        public const string 법인상호검색                                          = "932";
        public const string 법인등기신청사건처리현황조회                          = "933";
        public const string 부동산등기신청사건처리현황조회                        = "934";
        /// <summary>
        /// 941 alone makes 기업정보리스트 (94), and 951 and 952 make 노란우산리스트 (95). Both follow the same
        /// selector-equals-sub-code rule.
        /// </summary>
        public const string 기업정보조회                                          = "941";
        public const string 청약접수내역조회                                      = "951";
        public const string 계약내역조회                                          = "952";
        /// <summary>
        /// From here on, codes are alphanumeric, but they are still plain strings, so Name and Code
        /// treat them exactly like the numeric ones. T codes are grouped by their first two
        /// characters: category "T" with sub-code "T1" through "T8" selects the matching array, and
        /// the integer route uses 1001 to 1008 in the same order.
        /// </summary>
        public const string EMail전자세금계산서조회                               = "T11";
        public const string 신고내역조회                                          = "T21";
        public const string 지방세납부조회                                        = "T22";
        public const string 지방세납부결과조회                                    = "T23";
        public const string 지방세외수입납부결과조회                              = "T24";
        /// <summary>
        /// T21 to T26 form the six-member array returned for sub-code "T2" or selector 1002.
        /// </summary>
        public const string 환경개선부담금납부결과조회                            = "T25";
        public const string 납세증명서조회                                        = "T26";
        public const string 전자팩스수신조회                                      = "T31";
        public const string 금리조회                                              = "T41";
        public const string 배송조회                                              = "T51";
        public const string 지원사업조회                                          = "T61";
        public const string 기술혁신기업조회                                      = "T71";
        public const string 경영혁신기업조회                                      = "T72";
        public const string 벤처기업조회                                          = "T73";
        public const string 전문기업발급현황조회                                  = "T74";
        /// <summary>
        /// T81 to T86 form the array returned for sub-code "T8" or selector 1008, the last of the T
        /// groups.
        /// </summary>
        public const string 더존페이업체별통합정산보고조회                        = "T81";
        public const string 더존페이일일정산보고서내역조회                        = "T82";
        public const string 더존페이입출금내역조회                                = "T83";
        public const string 더존페이PG결제자동전표내역조회                        = "T84";
        public const string 더존페이송금표내역조회                                = "T85";
        public const string 더존페이가상계좌자료조회                              = "T86";
        /// <summary>
        /// G codes are also grouped by their first two characters. Category "G" with sub-code "G2"
        /// through "G9" picks the array, and the integer route uses the odd numbers 103 to 117 in
        /// the same sequence; for example, "G6" and 111 reach the same array.
        /// </summary>
        public const string 예상연금조회                                          = "G21";
        public const string 가입증명내용조회                                      = "G22";
        public const string 연금산정용가입내역조회                                = "G23";
        public const string 정액형보장계약내용조회                                = "G31";
        public const string 실손형보장계약내용조회                                = "G32";
        public const string 실손형보장지급내용조회                                = "G33";
        public const string 보험신용정보조회                                      = "G34";
        public const string 실손의료보험조회                                      = "G35";
        public const string 운전면허증진위확인조회                                = "G41";
        public const string 운전면허정보조회                                      = "G42";
        /// <summary>
        /// G60 to G69 all belong to the single array for sub-code "G6" or selector 111. That makes
        /// it the largest G group, with ten codes.
        /// </summary>
        public const string 예상보험료조회                                        = "G60";
        public const string 자격사항조회                                          = "G61";
        public const string 자격득실확인서발급내역조회                            = "G62";
        public const string 진료받은내용조회                                      = "G63";
        public const string 직장보험료개인별조회                                  = "G64";
        public const string 개인별연말정산내역조회                                = "G65";
        public const string 치석제거진료정보조회                                  = "G66";
        public const string 투약정보조회                                          = "G67";
        public const string 건강검진대상조회                                      = "G68";
        public const string 건강검진결과조회                                      = "G69";
        public const string 본인예방접종내역                                      = "G71";
        public const string 본인예방접종내역상세                                  = "G72";
        public const string 투약이력조회                                          = "G81";
        /// <summary>
        /// G51 is declared after G81, yet it is still found under sub-code "G5" or selector 109.
        /// Declaration order affects nothing.
        /// </summary>
        public const string 자동차등록원부조회                                    = "G51";
        public const string 행정기관변경이력수집                                  = "G91";
        /// <summary>
        /// A codes have no category letter of their own in the string route. They are reached with
        /// category "G" and sub-codes "A1" to "A4", or with selectors 119, 121, 123 and 125.
        /// </summary>
        public const string 주택가격정보조회                                      = "A11";
        public const string 수입통관신고결과조회                                  = "A21";
        public const string 지주회사조회                                          = "A31";
        public const string 상장법인목록조회                                      = "A41";

        /// <summary>
        /// S02 to S05 form 스토어리스트. Category "S" returns it whatever the sub-code, and so does
        /// selector 200.
        /// </summary>
        public const string 부가세신고내역조회                                    = "S02";
        public const string 정산관리내역                                          = "S03";
        public const string 매출관리내역                                          = "S04";
        public const string 주문관리내역                                          = "S05";
        #endregion

        #region - Option Constants -

        /// <summary>
        /// 전체 (99) returns every group, including the _IE arrays, while 전체기본 (98) returns only the
        /// non-IE groups. Any positive selector without a case also falls back to the 전체기본 list.
        /// </summary>
        private const int 전체 = 99;
        private const int 전체기본 = 98;

        /// <summary>
        /// These option constants are private, so outside callers of ListCode(int) and ListNM(int)
        /// must pass bare integers, for example 11 for the card array. Each non-IE value is paired
        /// with an _IE value one higher: 11 and 12, 21 and 22, 31 and 32, 51 and 52, 61 and 62.
        /// </summary>
        private const int 카드 = 11;
        private const int 카드IE = 12;

        private const int 뱅킹 = 21;
        private const int 뱅킹IE = 22;

        /// <summary>
        /// 이세로 (31) selects 홈택스List, while the constant named 홈택스 (41) selects 홈택스WEB리스트. Matching
        /// names do not mean matching arrays here.
        /// </summary>
        private const int 이세로 = 31;
        private const int 이세로IE = 32;

        private const int 홈택스 = 41;

        /// <summary>
        /// 현금영수증 (51) selects 홈택스3리스트, and 현금영수증IE (52) selects its _IE counterpart.
        /// </summary>
        private const int 현금영수증 = 51;
        private const int 현금영수증IE = 52;

        private const int 여신금융협회 = 61;
        private const int 여신금융협회IE = 62;

        /// <summary>
        /// 휴폐업 is 71, which on the integer route picks 휴폐업리스트. The string "71" under category "N"
        /// picks 홈택스List instead, so a value taken from one scheme gives a different group in the
        /// other.
        /// </summary>
        private const int 휴폐업 = 71;

        /// <summary>
        /// 통신판매사업자 is 81, yet sub-code "81" under category "E" selects 신금협리스트, whose integer
        /// selector is 61.
        /// </summary>
        private const int 통신판매사업자 = 81;

        /// <summary>
        /// From 환율조회 (84) through 노란우산 (95), each integer equals the sub-code string used under
        /// category "E". For example, 89 reaches the same array both ways.
        /// </summary>
        private const int 환율조회 = 84;

        private const int KOITA연구소 = 86;

        private const int 네이버 = 88;

        private const int 금융결제원 = 89;

        private const int 다음 = 91;

        private const int 대법원 = 92;

        private const int 인터넷등기소 = 93;

        private const int 기업정보 = 94;

        private const int 노란우산 = 95;

        /// <summary>
        /// Values 1001 to 1008 pick the T-code arrays in order, matching sub-codes T1 through T8.
        /// </summary>
        private const int 현대Hmall = 1001;

        private const int 위택스 = 1002;

        private const int 근로복지공단 = 1003;

        private const int 금융 = 1004;

        private const int 운송 = 1005;

        private const int 기업마당 = 1006;
        private const int 기업협회 = 1007;
        private const int 더존페이 = 1008;

        /// <summary>
        /// The odd values 103 to 125 pick the G and A arrays: 103 to 117 follow sub-codes G2 to G9,
        /// and 119 to 125 follow A1 to A4.
        /// </summary>
        private const int 국민연금관리공단 = 103;

        private const int 보험연계 = 105;

        private const int 경찰청 = 107;

        private const int 자동차365 = 109;

        private const int 국민건강보험공단 = 111;

        private const int 질병관리본부 = 113;

        private const int 건강보험심사평가원 = 115;

        private const int 행정안전부 = 117;

        private const int 국토교통부 = 119;

        private const int 유니패스 = 121;

        private const int 공정거래위원회 = 123;

        private const int 한국거래소 = 125;

        /// <summary>
        /// 스토어 (200) selects the S-code array, the same one that category "S" returns.
        /// </summary>
        private const int 스토어 = 200;
        #endregion

        /// <summary>
        /// 거래구분명 찾기
        /// </summary>
        /// <param name="code">거래구분코드</param>
        /// <returns>거래구분명</returns>
        public static string Name(string code)
        {
            // Compares code ordinally against each constant. C# rejects duplicate case labels at
            // compile time, so a new constant whose value repeats an existing one cannot also get
            // a case here. A null code matches no case and goes to default.
            switch (code)
            {
                // Each returned name is the constant's identifier spelled out as a literal, so
                // Code(Name(c)) returns c for each code handled here.
                case 로그인: return "로그인";
                case 로그인_세션: return "로그인_세션";
                case 승인내역: return "승인내역";
                case 청구내역: return "청구내역";
                case 매입내역: return "매입내역";
                case 입금내역: return "입금내역";
                case 매출내역: return "매출내역";
                case 한도조회: return "한도조회";
                case 카드목록조회: return "카드목록조회";
                case 승인내역합계: return "승인내역합계";
                case 소득공제내역: return "소득공제내역";
                case 승인내역_IE: return "승인내역_IE";
                case 청구내역_IE: return "청구내역_IE";
                case 한도조회_IE: return "한도조회_IE";
                case 거래내역: return "거래내역";
                case 잔액조회: return "잔액조회";
                case 계좌조회: return "계좌조회";
                case 가상계좌거래내역조회: return "가상계좌거래내역조회";
                case 다모아가상계좌거래내역조회: return "다모아가상계좌거래내역조회";
                case 거래내역합계: return "거래내역합계";
                case 거래내역_IE: return "거래내역_IE";
                case 잔액조회_IE: return "잔액조회_IE";
                case 계좌조회_IE: return "계좌조회_IE";
                case 수임납세자조회: return "수임납세자조회";
                case 전자세금계산서목록조회: return "전자세금계산서목록조회";
                case 합계표명세서조회: return "합계표명세서조회";
                case 전자세금계산서목록합계: return "전자세금계산서목록합계";
                case 전자계산서목록조회: return "전자계산서목록조회";
                case 전자계산서목록합계: return "전자계산서목록합계";
                case 사업자번호확인: return "사업자번호확인";
                case 세무대리관리번호확인: return "세무대리관리번호확인";
                case 합계표명세서조회_전자계산서: return "합계표명세서조회_전자계산서";
                case 부가세신고용전세계합계표조회: return "부가세신고용전세계합계표조회";
                case 부가세신고용전계합계표조회: return "부가세신고용전계합계표조회";
                case 부가세신고용전세계목록조회: return "부가세신고용전세계목록조회";
                case 부가세신고용전계목록조회: return "부가세신고용전계목록조회";
                case 전자세금계산서목록조회_MAS: return "전자세금계산서목록조회_MAS";
                case 전자세금계산서목록조회_MAS합계: return "전자세금계산서목록조회_MAS합계";
                case 전자세금계산서목록조회_EXCEL: return "전자세금계산서목록조회_EXCEL";
                case 전자계산서목록조회_EXCEL: return "전자계산서목록조회_EXCEL";
                case 전자세금계산서목록조회_XML: return "전자세금계산서목록조회_XML";
                case 전자계산서목록조회_XML: return "전자계산서목록조회_XML";
                case 제3자발급사실조회: return "제3자발급사실조회";
                case 전자계산서목록조회_상세: return "전자계산서목록조회_상세";
                case 전자세금계산서목록조회_상세: return "전자세금계산서목록조회_상세";
                case 승인번호상세조회: return "승인번호상세조회";
                case 신고대리납세자조회: return "신고대리납세자조회";

                case 수임납세자조회_IE: return "수임납세자조회_IE";
                case 전자세금계산서목록조회_IE: return "전자세금계산서목록조회_IE";
                case 합계표명세서조회_IE: return "합계표명세서조회_IE";

                case 사업용계좌신고현황: return "사업용계좌신고현황";
                case 부가가치세예정고지세액: return "부가가치세예정고지세액";
                case 종합소득세신고관련자료: return "종합소득세신고관련자료";
                case 신용카드매출자료: return "신용카드매출자료";
                case 고지내역: return "고지내역";
                case 체납내역: return "체납내역";
                case 수임납세자등록상황: return "수임납세자등록상황";
                case 세무대리사용자확인: return "세무대리사용자확인";
                case 로그인아이디리스트: return "로그인아이디리스트";
                case 부가가치세파일변환신고: return "부가가치세파일변환신고";
                case 부가가치세파일변환신고_IE: return "부가가치세파일변환신고_IE";
                case 세금납부내역: return "세금납부내역";
                case 환급내역: return "환급내역";
                case 부가가치세매입자납부특례_전용계좌조회: return "부가가치세매입자납부특례_전용계좌조회";
                case 부가가치세매입자납부특례_거래내역조회: return "부가가치세매입자납부특례_거래내역조회";
                case 부가가치세매입자납부특례_국고입금내역조회: return "부가가치세매입자납부특례_국고입금내역조회";
                case 부가가치세매입자납부특례_기납부세액조회: return "부가가치세매입자납부특례_기납부세액조회";
                case 전자신고접수증_부가가치세: return "전자신고접수증_부가가치세";
                case 전자신고접수증_원천세: return "전자신고접수증_원천세";
                case 전자신고접수증_양도소득세: return "전자신고접수증_양도소득세";
                case 세금신고납부내역조회: return "세금신고납부내역조회";
                case 민원신청결과조회: return "민원신청결과조회";
                case 민원증명신청: return "민원증명신청";
                case 원천세파일변환신고: return "원천세파일변환신고";
                case 지급명세서파일변환신고: return "지급명세서파일변환신고";
                case 지급명세서제출내역조회: return "지급명세서제출내역조회";
                case 전자신고접수증_법인세: return "전자신고접수증_법인세";
                case 민원신청증명서조회: return "민원신청증명서조회";
                case 전자신고접수증_종합소득세: return "전자신고접수증_종합소득세";
                case 사업장현황신고서제출내역조회: return "사업장현황신고서제출내역조회";
                case 수임납세자등록: return "수임납세자등록";
                case 판매결제대행매출자료조회: return "판매결제대행매출자료조회";
                case 국세환급여부조회: return "국세환급여부조회";
                case 국세환급금상세조회: return "국세환급금상세조회";
                case 연말정산간소화조회_PDF: return "연말정산간소화조회_PDF";
                case 연말정산미리보기: return "연말정산미리보기";
                case 근로자명단등록: return "근로자명단등록";
                case 근로자명단조회: return "근로자명단조회";
                case 근로자동의취소: return "근로자동의취소";
                case 연말정산PDF일괄조회: return "연말정산PDF일괄조회";
                case 세무대리수임해지후동의: return "세무대리수임해지후동의";
                case 개인지급명세서자료: return "개인지급명세서자료";
                case 종합부동산세목록조회: return "종합부동산세목록조회";
                case 수출실적명세서조회: return "수출실적명세서조회";
                case 법인세중간예납세액: return "법인세중간예납세액";

                case 신용카드매입세액결정: return "신용카드매입세액결정";
                case 현금영수증매입세액결정: return "현금영수증매입세액결정";
                case 현금영수증매입누계: return "현금영수증매입누계";
                case 화물운전자매입세액결정: return "화물운전자매입세액결정";
                case 가맹점현금영수증매출내역: return "가맹점현금영수증매출내역";
                case 가맹점현금영수증매출누계: return "가맹점현금영수증매출누계";
                case 신용카드화물운전자누계: return "신용카드화물운전자누계";
                case 신용카드매입세액공제금액조회: return "신용카드매입세액공제금액조회";
                case 화물운전자매입세액공제금액조회: return "화물운전자매입세액공제금액조회";
                case 가맹점신용카드매출내역: return "가맹점신용카드매출내역";

                case 신용카드매입세액결정_IE: return "신용카드매입세액결정_IE";
                case 현금영수증매입세액결정_IE: return "현금영수증매입세액결정_IE";
                case 현금영수증매입누계_IE: return "현금영수증매입누계_IE";
                case 화물운전자매입세액결정_IE: return "화물운전자매입세액결정_IE";
                case 가맹점현금영수증매출내역_IE: return "가맹점현금영수증매출내역_IE";
                case 가맹점현금영수증매출누계_IE: return "가맹점현금영수증매출누계_IE";
                case 신용카드화물운전자누계_IE: return "신용카드화물운전자누계_IE";

                case 현금영수증매입내역조회: return "현금영수증매입내역조회";
                case 현금영수증소득공제누계: return "현금영수증소득공제누계";

                case 여신승인집계내역: return "여신승인집계내역";
                case 여신승인집계내역상세: return "여신승인집계내역상세";
                case 여신승인내역: return "여신승인내역";
                case 여신승인내역상세: return "여신승인내역상세";
                case 여신매입집계내역: return "여신매입집계내역";
                case 여신매입집계내역상세: return "여신매입집계내역상세";
                case 여신매입내역: return "여신매입내역";
                case 여신매입내역상세: return "여신매입내역상세";
                case 여신입금내역: return "여신입금내역";
                case 여신입금내역상세: return "여신입금내역상세";

                case 여신승인집계내역_IE: return "여신승인집계내역_IE";
                case 여신승인집계내역상세_IE: return "여신승인집계내역상세_IE";
                case 여신승인내역_IE: return "여신승인내역_IE";
                case 여신승인내역상세_IE: return "여신승인내역상세_IE";
                case 여신매입집계내역_IE: return "여신매입집계내역_IE";
                case 여신매입집계내역상세_IE: return "여신매입집계내역상세_IE";
                case 여신매입내역_IE: return "여신매입내역_IE";
                case 여신매입내역상세_IE: return "여신매입내역상세_IE";
                case 여신입금내역_IE: return "여신입금내역_IE";
                case 여신입금내역상세_IE: return "여신입금내역상세_IE";

                case 여신가맹점정보조회: return "여신가맹점정보조회";
                case 여신매입내역상세WEB: return "여신매입내역상세WEB";
                case 여신수수료환급액조회: return "여신수수료환급액조회";
                case 여신환급대상여부확인조회: return "여신환급대상여부확인조회";

                case 휴폐업조회: return "휴폐업조회";
                case 사업자등록상태조회: return "사업자등록상태조회";
                case 휴폐업조회_공공데이터: return "휴폐업조회_공공데이터";
                case 사업자등록정보진위확인_공공데이터: return "사업자등록정보진위확인_공공데이터";

                case 통신판매사업자조회: return "통신판매사업자조회";

                case 일별매매기준율: return "일별매매기준율";
                case 월말매매기준율: return "월말매매기준율";
                case 월평균매매기준율: return "월평균매매기준율";
                case 환율조회_외환: return "환율조회_외환";
                case 일중환율변동: return "일중환율변동";

                case KOITA연구소조회: return "KOITA연구소조회";

                case  네이버지도_위치검색 : return "네이버지도_위치검색";
                case  네이버지도_길찾기 : return "네이버지도_길찾기";
                case  네이버_증시일별조회 : return "네이버_증시일별조회";
                case  네이버지도_검색 : return "네이버지도_검색";
                case  네이버_주가정보조회 : return "네이버_주가정보조회";
                case  유가금시세조회 : return "유가금시세조회";
                case  국내금시세조회 : return "국내금시세조회";
                case  원자재조회 : return "원자재조회";

                case 당좌거래정지자조회: return "당좌거래정지자조회";
                case 뱅크페이거래내역조회: return "뱅크페이거래내역조회";

                case 다음지도_위치검색: return "다음지도_위치검색";
                case 다음지도_길찾기: return "다음지도_길찾기";

                case 대법원_사건검색: return "대법원_사건검색";
                case 대법원_전자소송_사실조회목록: return "대법원_전자소송_사실조회목록";
                case 대법원_전자소송_사실조회PDF: return "대법원_전자소송_사실조회PDF";
                case 대법원_회생파산목록조회: return "대법원_회생파산목록조회";

                case 법인등기정보조회: return "법인등기정보조회";
                case 법인상호검색: return "법인상호검색";
                case 법인등기신청사건처리현황조회: return "법인등기신청사건처리현황조회";
                case 부동산등기신청사건처리현황조회: return "부동산등기신청사건처리현황조회";

                case 기업정보조회: return "기업정보조회";

                case 청약접수내역조회: return "청약접수내역조회";
                case 계약내역조회: return "계약내역조회";

                case EMail전자세금계산서조회: return "EMail전자세금계산서조회";

                case 신고내역조회: return "신고내역조회";
                case 지방세납부조회: return "지방세납부조회";
                case 지방세납부결과조회: return "지방세납부결과조회";
                case 지방세외수입납부결과조회: return "지방세외수입납부결과조회";
                case 환경개선부담금납부결과조회: return "환경개선부담금납부결과조회";
                case 납세증명서조회: return "납세증명서조회";

                case 전자팩스수신조회: return "전자팩스수신조회";

                case 금리조회: return "금리조회";

                case 배송조회: return "배송조회";

                case 지원사업조회: return "지원사업조회";

                case 기술혁신기업조회: return "기술혁신기업조회";
                case 경영혁신기업조회: return "경영혁신기업조회";
                case 벤처기업조회: return "벤처기업조회";
                case 전문기업발급현황조회: return "전문기업발급현황조회";

                case 더존페이업체별통합정산보고조회: return "더존페이업체별통합정산보고조회";
                case 더존페이일일정산보고서내역조회: return "더존페이일일정산보고서내역조회";
                case 더존페이입출금내역조회: return "더존페이입출금내역조회";
                case 더존페이PG결제자동전표내역조회: return "더존페이PG결제자동전표내역조회";
                case 더존페이송금표내역조회: return "더존페이송금표내역조회";
                case 더존페이가상계좌자료조회: return "더존페이가상계좌자료조회";

                case 예상연금조회: return "예상연금조회";
                case 가입증명내용조회: return "가입증명내용조회";
                case 연금산정용가입내역조회: return "연금산정용가입내역조회";

                case 예상보험료조회: return "예상보험료조회";
                case 자격사항조회: return "자격사항조회";
                case 자격득실확인서발급내역조회: return "자격득실확인서발급내역조회";
                case 진료받은내용조회: return "진료받은내용조회";
                case 직장보험료개인별조회: return "직장보험료개인별조회";
                case 개인별연말정산내역조회: return "개인별연말정산내역조회";
                case 치석제거진료정보조회: return "치석제거진료정보조회";
                case 투약정보조회: return "투약정보조회";
                case 건강검진대상조회: return "건강검진대상조회";
                case 건강검진결과조회: return "건강검진결과조회";

                case 운전면허증진위확인조회: return "운전면허증진위확인조회";
                case 운전면허정보조회: return "운전면허정보조회";

                case 정액형보장계약내용조회: return "정액형보장계약내용조회";
                case 실손형보장계약내용조회: return "실손형보장계약내용조회";
                case 실손형보장지급내용조회: return "실손형보장지급내용조회";
                case 보험신용정보조회: return "보험신용정보조회";
                case 실손의료보험조회: return "실손의료보험조회";

                case 본인예방접종내역: return "본인예방접종내역";
                case 본인예방접종내역상세: return "본인예방접종내역상세";

                case 투약이력조회: return "투약이력조회";

                case 자동차등록원부조회: return "자동차등록원부조회";

                case 행정기관변경이력수집: return "행정기관변경이력수집";

                case 주택가격정보조회: return "주택가격정보조회";

                case 수입통관신고결과조회: return "수입통관신고결과조회";

                case 지주회사조회: return "지주회사조회";

                case 상장법인목록조회: return "상장법인목록조회";

                case 부가세신고내역조회: return "부가세신고내역조회";
                case 정산관리내역: return "정산관리내역";
                case 매출관리내역: return "매출관리내역";
                case 주문관리내역: return "주문관리내역";
                // An unknown or null code yields an empty string instead of an exception. Callers
                // detect an unknown code by testing for an empty result, and ListNM passes such
                // empties straight into its arrays.
                default: return "";
            }
        }

        /// <summary>
        /// 거래구분코드 찾기
        /// </summary>
        /// <param name="name">거래구분명</param>
        /// <returns>거래구분코드</returns>
        public static string Code(string name)
        {
            // Reverse of Name: it matches the exact name string, sensitive to case and spacing,
            // and returns its constant. The labels are literal strings, so they do not follow a
            // renamed identifier, and the round trip with Name holds only while both literals are
            // kept equal.
            switch (name)
            {
                case "로그인": return 로그인;
                case "로그인_세션": return 로그인_세션;
                case "승인내역": return 승인내역;
                case "청구내역": return 청구내역;
                case "매입내역": return 매입내역;
                case "입금내역": return 입금내역;
                case "매출내역": return 매출내역;
                case "한도조회": return 한도조회;
                case "카드목록조회": return 카드목록조회;
                case "승인내역합계": return 승인내역합계;
                case "소득공제내역": return 소득공제내역;
                case "승인내역_IE": return 승인내역_IE;
                case "청구내역_IE": return 청구내역_IE;
                case "한도조회_IE": return 한도조회_IE;
                case "거래내역": return 거래내역;
                case "잔액조회": return 잔액조회;
                case "계좌조회": return 계좌조회;
                case "가상계좌거래내역조회": return 가상계좌거래내역조회;
                case "다모아가상계좌거래내역조회": return 다모아가상계좌거래내역조회;
                case "거래내역합계": return 거래내역합계;
                case "거래내역_IE": return 거래내역_IE;
                case "잔액조회_IE": return 잔액조회_IE;
                case "계좌조회_IE": return 계좌조회_IE;
                case "수임납세자조회": return 수임납세자조회;
                case "전자세금계산서목록조회": return 전자세금계산서목록조회;
                case "합계표명세서조회": return 합계표명세서조회;
                case "전자세금계산서목록합계": return 전자세금계산서목록합계;
                case "전자계산서목록조회": return 전자계산서목록조회;
                case "전자계산서목록합계": return 전자계산서목록합계;
                case "사업자번호확인": return 사업자번호확인;
                case "세무대리관리번호확인": return 세무대리관리번호확인;
                case "합계표명세서조회_전자계산서": return 합계표명세서조회_전자계산서;
                case "부가세신고용전세계합계표조회": return 부가세신고용전세계합계표조회;
                case "부가세신고용전계합계표조회": return 부가세신고용전계합계표조회;
                case "부가세신고용전세계목록조회": return 부가세신고용전세계목록조회;
                case "부가세신고용전계목록조회": return 부가세신고용전계목록조회;
                case "전자세금계산서목록조회_MAS": return 전자세금계산서목록조회_MAS;
                case "전자세금계산서목록조회_MAS합계": return 전자세금계산서목록조회_MAS합계;
                case "전자세금계산서목록조회_EXCEL": return 전자세금계산서목록조회_EXCEL;
                case "전자계산서목록조회_EXCEL": return 전자계산서목록조회_EXCEL;
                case "전자세금계산서목록조회_XML": return 전자세금계산서목록조회_XML;
                case "전자계산서목록조회_XML": return 전자계산서목록조회_XML;
                case "제3자발급사실조회": return 제3자발급사실조회;
                case "전자계산서목록조회_상세": return 전자계산서목록조회_상세;
                case "전자세금계산서목록조회_상세": return 전자세금계산서목록조회_상세;
                case "승인번호상세조회": return 승인번호상세조회;
                case "신고대리납세자조회": return 신고대리납세자조회;

                case "수임납세자조회_IE": return 수임납세자조회_IE;
                case "전자세금계산서목록조회_IE": return 전자세금계산서목록조회_IE;
                case "합계표명세서조회_IE": return 합계표명세서조회_IE;

                case "사업용계좌신고현황": return 사업용계좌신고현황;
                case "부가가치세예정고지세액": return 부가가치세예정고지세액;
                case "종합소득세신고관련자료": return 종합소득세신고관련자료;
                case "신용카드매출자료": return 신용카드매출자료;
                case "고지내역": return 고지내역;
                case "체납내역": return 체납내역;
                case "수임납세자등록상황": return 수임납세자등록상황;
                case "세무대리사용자확인": return 세무대리사용자확인;
                case "로그인아이디리스트": return 로그인아이디리스트;
                case "부가가치세파일변환신고": return 부가가치세파일변환신고;
                case "부가가치세파일변환신고_IE": return 부가가치세파일변환신고_IE;
                case "세금납부내역": return 세금납부내역;
                case "환급내역": return 환급내역;
                case "부가가치세매입자납부특례_전용계좌조회": return 부가가치세매입자납부특례_전용계좌조회;
                case "부가가치세매입자납부특례_거래내역조회": return 부가가치세매입자납부특례_거래내역조회;
                case "부가가치세매입자납부특례_국고입금내역조회": return 부가가치세매입자납부특례_국고입금내역조회;
                case "부가가치세매입자납부특례_기납부세액조회": return 부가가치세매입자납부특례_기납부세액조회;
                case "전자신고접수증_부가가치세": return 전자신고접수증_부가가치세;
                case "전자신고접수증_원천세": return 전자신고접수증_원천세;
                case "전자신고접수증_양도소득세": return 전자신고접수증_양도소득세;
                case "세금신고납부내역조회": return 세금신고납부내역조회;
                case "민원신청결과조회": return 민원신청결과조회;
                case "민원증명신청": return 민원증명신청;
                case "원천세파일변환신고": return 원천세파일변환신고;
                case "지급명세서파일변환신고": return 지급명세서파일변환신고;
                case "지급명세서제출내역조회": return 지급명세서제출내역조회;
                case "전자신고접수증_법인세": return 전자신고접수증_법인세;
                case "민원신청증명서조회": return 민원신청증명서조회;
                case "전자신고접수증_종합소득세": return 전자신고접수증_종합소득세;
                case "사업장현황신고서제출내역조회": return 사업장현황신고서제출내역조회;
                case "수임납세자등록": return 수임납세자등록;
                case "판매결제대행매출자료조회": return 판매결제대행매출자료조회;
                case "국세환급여부조회": return 국세환급여부조회;
                case "국세환급금상세조회": return 국세환급금상세조회;
                case "연말정산간소화조회_PDF": return 연말정산간소화조회_PDF;
                case "연말정산미리보기": return 연말정산미리보기;
                case "근로자명단등록": return 근로자명단등록;
                case "근로자명단조회": return 근로자명단조회;
                case "근로자동의취소": return 근로자동의취소;
                case "연말정산PDF일괄조회": return 연말정산PDF일괄조회;
                case "세무대리수임해지후동의": return 세무대리수임해지후동의;
                case "개인지급명세서자료": return 개인지급명세서자료;
                case "종합부동산세목록조회": return 종합부동산세목록조회;
                case "수출실적명세서조회": return 수출실적명세서조회;
                case "법인세중간예납세액": return 법인세중간예납세액;

                case "신용카드매입세액결정": return 신용카드매입세액결정;
                case "현금영수증매입세액결정": return 현금영수증매입세액결정;
                case "현금영수증매입누계": return 현금영수증매입누계;
                case "화물운전자매입세액결정": return 화물운전자매입세액결정;
                case "가맹점현금영수증매출내역": return 가맹점현금영수증매출내역;
                case "가맹점현금영수증매출누계": return 가맹점현금영수증매출누계;
                case "신용카드화물운전자누계": return 신용카드화물운전자누계;
                case "신용카드매입세액공제금액조회": return 신용카드매입세액공제금액조회;
                case "화물운전자매입세액공제금액조회": return 화물운전자매입세액공제금액조회;
                case "가맹점신용카드매출내역": return 가맹점신용카드매출내역;

                case "신용카드매입세액결정_IE": return 신용카드매입세액결정_IE;
                case "현금영수증매입세액결정_IE": return 현금영수증매입세액결정_IE;
                case "현금영수증매입누계_IE": return 현금영수증매입누계_IE;
                case "화물운전자매입세액결정_IE": return 화물운전자매입세액결정_IE;
                case "가맹점현금영수증매출내역_IE": return 가맹점현금영수증매출내역_IE;
                case "가맹점현금영수증매출누계_IE": return 가맹점현금영수증매출누계_IE;
                case "신용카드화물운전자누계_IE": return 신용카드화물운전자누계_IE;

                case "현금영수증매입내역조회": return 현금영수증매입내역조회;
                case "현금영수증소득공제누계": return 현금영수증소득공제누계;

                case "휴폐업조회": return 휴폐업조회;
                case "사업자등록상태조회": return 사업자등록상태조회;
                case "휴폐업조회_공공데이터": return 휴폐업조회_공공데이터;
                case "사업자등록정보진위확인_공공데이터": return 사업자등록정보진위확인_공공데이터;

                case "여신승인집계내역": return 여신승인집계내역;
                case "여신승인집계내역상세": return 여신승인집계내역상세;
                case "여신승인내역": return 여신승인내역;
                case "여신승인내역상세": return 여신승인내역상세;
                case "여신매입집계내역": return 여신매입집계내역;
                case "여신매입집계내역상세": return 여신매입집계내역상세;
                case "여신매입내역": return 여신매입내역;
                case "여신매입내역상세": return 여신매입내역상세;
                case "여신입금내역": return 여신입금내역;
                case "여신입금내역상세": return 여신입금내역상세;

                case "여신승인집계내역_IE": return 여신승인집계내역_IE;
                case "여신승인집계내역상세_IE": return 여신승인집계내역상세_IE;
                case "여신승인내역_IE": return 여신승인내역_IE;
                case "여신승인내역상세_IE": return 여신승인내역상세_IE;
                case "여신매입집계내역_IE": return 여신매입집계내역_IE;
                case "여신매입집계내역상세_IE": return 여신매입집계내역상세_IE;
                case "여신매입내역_IE": return 여신매입내역_IE;
                case "여신매입내역상세_IE": return 여신매입내역상세_IE;
                case "여신입금내역_IE": return 여신입금내역_IE;
                case "여신입금내역상세_IE": return 여신입금내역상세_IE;
                case "여신가맹점정보조회": return 여신가맹점정보조회;
                case "여신매입내역상세WEB": return 여신매입내역상세WEB;
                case "여신수수료환급액조회": return 여신수수료환급액조회;
                case "여신환급대상여부확인조회": return 여신환급대상여부확인조회;

                case "통신판매사업자조회": return 통신판매사업자조회;

                case "일별매매기준율": return 일별매매기준율;
                case "월말매매기준율": return 월말매매기준율;
                case "월평균매매기준율": return 월평균매매기준율;
                case "환율조회_외환": return 환율조회_외환;
                case "일중환율변동": return 일중환율변동;

                case "KOITA연구소조회": return KOITA연구소조회;

                case "네이버지도_위치검색": return 네이버지도_위치검색;
                case "네이버지도_길찾기": return 네이버지도_길찾기;
                case "네이버_증시일별조회": return 네이버_증시일별조회;
                case "네이버지도_검색": return 네이버지도_검색;
                case "네이버_주가정보조회": return 네이버_주가정보조회;
                case "유가금시세조회": return 유가금시세조회;
                case "국내금시세조회": return 국내금시세조회;
                case "원자재조회": return 원자재조회;

                case "당좌거래정지자조회": return 당좌거래정지자조회;
                case "뱅크페이거래내역조회": return 뱅크페이거래내역조회;

                case "다음지도_위치검색": return 다음지도_위치검색;
                case "다음지도_길찾기": return 다음지도_길찾기;

                case "대법원_사건검색": return 대법원_사건검색;
                case "대법원_전자소송_사실조회목록": return 대법원_전자소송_사실조회목록;
                case "대법원_전자소송_사실조회PDF": return 대법원_전자소송_사실조회PDF;
                case "대법원_회생파산목록조회": return 대법원_회생파산목록조회;

                case "법인등기정보조회": return 법인등기정보조회;
                case "법인상호검색": return 법인상호검색;
                case "법인등기신청사건처리현황조회": return 법인등기신청사건처리현황조회;
                case "부동산등기신청사건처리현황조회": return 부동산등기신청사건처리현황조회;

                case "기업정보조회": return 기업정보조회;

                case "청약접수내역조회": return 청약접수내역조회;
                case "계약내역조회": return 계약내역조회;

                case "EMail전자세금계산서조회": return EMail전자세금계산서조회;

                case "신고내역조회": return 신고내역조회;
                case "지방세납부조회": return 지방세납부조회;
                case "지방세납부결과조회": return 지방세납부결과조회;
                case "지방세외수입납부결과조회": return 지방세외수입납부결과조회;
                case "환경개선부담금납부결과조회": return 환경개선부담금납부결과조회;
                case "납세증명서조회": return 납세증명서조회;

                case "전자팩스수신조회": return 전자팩스수신조회;

                case "금리조회": return 금리조회;

                case "배송조회": return 배송조회;

                case "지원사업조회": return 지원사업조회;

                case "기술혁신기업조회": return 기술혁신기업조회;
                case "경영혁신기업조회": return 경영혁신기업조회;
                case "벤처기업조회": return 벤처기업조회;
                case "전문기업발급현황조회": return 전문기업발급현황조회;

                case "더존페이업체별통합정산보고조회": return 더존페이업체별통합정산보고조회;
                case "더존페이일일정산보고서내역조회": return 더존페이일일정산보고서내역조회;
                case "더존페이입출금내역조회": return 더존페이입출금내역조회;
                case "더존페이PG결제자동전표내역조회": return 더존페이PG결제자동전표내역조회;
                case "더존페이송금표내역조회": return 더존페이송금표내역조회;
                case "더존페이가상계좌자료조회": return 더존페이가상계좌자료조회;

                case "예상연금조회": return 예상연금조회;
                case "가입증명내용조회": return 가입증명내용조회;
                case "연금산정용가입내역조회": return 연금산정용가입내역조회;

                case "예상보험료조회": return 예상보험료조회;
                case "자격사항조회": return 자격사항조회;
                case "자격득실확인서발급내역조회": return 자격득실확인서발급내역조회;
                case "진료받은내용조회": return 진료받은내용조회;
                case "직장보험료개인별조회": return 직장보험료개인별조회;
                case "개인별연말정산내역조회": return 개인별연말정산내역조회;
                case "치석제거진료정보조회": return 치석제거진료정보조회;
                case "투약정보조회": return 투약정보조회;
                case "건강검진대상조회": return 건강검진대상조회;
                case "건강검진결과조회": return 건강검진결과조회;

                case "운전면허증진위확인조회": return 운전면허증진위확인조회;
                case "운전면허정보조회": return 운전면허정보조회;

                case "정액형보장계약내용조회": return 정액형보장계약내용조회;
                case "실손형보장계약내용조회": return 실손형보장계약내용조회;
                case "실손형보장지급내용조회": return 실손형보장지급내용조회;
                case "보험신용정보조회": return 보험신용정보조회;
                case "실손의료보험조회": return 실손의료보험조회;

                case "본인예방접종내역": return 본인예방접종내역;
                case "본인예방접종내역상세": return 본인예방접종내역상세;

                case "투약이력조회": return 투약이력조회;

                case "자동차등록원부조회": return 자동차등록원부조회;

                case "행정기관변경이력수집": return 행정기관변경이력수집;

                case "주택가격정보조회": return 주택가격정보조회;

                case "수입통관신고결과조회": return 수입통관신고결과조회;

                case "지주회사조회": return 지주회사조회;

                case "상장법인목록조회": return 상장법인목록조회;
                
                case "부가세신고내역조회": return 부가세신고내역조회;
                case "정산관리내역": return 정산관리내역;
                case "매출관리내역": return 매출관리내역;
                case "주문관리내역": return 주문관리내역;

                // A name not listed above, including one that differs only in letter case, returns
                // an empty string.
                default: return "";
            }
        }

        /// <summary>
        /// 거래구분코드 찾기
        /// </summary>
        /// <returns>거래구분코드 List</returns>
        public static List<string> ListCode(string strCB구분, string strCB코드)
        {
            // Passing 0 as the selector forces the category and sub-code route, because the
            // private overload takes the integer route only for positive values.
            return ListCode(strCB구분, strCB코드, 0);
        }

        /// <summary>
        /// 거래구분코드 찾기
        /// </summary>
        /// <returns>거래구분코드 List</returns>
        public static List<string> ListCode(int intDef)
        {
            // Passing empty category and sub-code strings means a selector of 0 or below falls to
            // the default branch and returns the 전체기본 list. Positive selectors are resolved before
            // the strings are looked at.
            return ListCode("", "", intDef);
        }

        /// <summary>
        /// 거래구분명 찾기
        /// </summary>
        /// <returns>거래구분명 List</returns>
        public static List<string> ListNM(string strCB구분, string strCB코드)
        {
            // Same routing as ListCode(string, string), but the result holds names produced by
            // Name instead of codes.
            return ListNM(strCB구분, strCB코드, 0);
        }

        /// <summary>
        /// 거래구분명 찾기
        /// </summary>
        /// <returns>거래구분명 List</returns>
        public static List<string> ListNM(int intDef)
        {
            // Names counterpart of ListCode(int). A selector of 0 or below returns all non-IE
            // names.
            return ListNM("", "", intDef);
        }

        /// <summary>
        /// Builds every group array on each call and flattens them into the 전체 and 전체기본 lists. It
        /// then picks one array by selector, or by category letter and sub-code when the selector
        /// is not positive. Nothing is cached, so every call pays for all the joins and splits even
        /// when it asks for a one-element group.
        /// </summary>
        private static List<string> ListCode(string strCB구분, string strCB코드, int intDef)
        {
            // Stays null only until a branch runs. Every path through both switches, defaults
            // included, assigns it, so the List constructor never receives null.
            string[] list = null;

            // The element order written here is the order callers receive, not ascending code
            // order.
            string[] cardList = { 승인내역, 매입내역, 청구내역, 한도조회, 카드목록조회, 승인내역합계, 소득공제내역 };
            string[] cardIEList = { 승인내역_IE, 청구내역_IE, 한도조회_IE };

            string[] bankList = { 거래내역, 잔액조회, 계좌조회, 가상계좌거래내역조회, 다모아가상계좌거래내역조회, 거래내역합계 };
            string[] bankIEList = { 거래내역_IE, 잔액조회_IE, 계좌조회_IE };

            // 세무대리사용자확인 (758) is listed both here and in 홈택스WEB리스트, so it appears twice in the 전체
            // and 전체기본 lists. The trailing comma before the closing brace is legal C# and adds no
            // empty element.
            string[] 홈택스List = { 수임납세자조회, 전자세금계산서목록조회, 합계표명세서조회, 전자세금계산서목록합계,
                                  전자계산서목록조회, 전자계산서목록합계, 사업자번호확인, 세무대리관리번호확인,
                                  합계표명세서조회_전자계산서, 부가세신고용전세계합계표조회, 부가세신고용전계합계표조회,
                                  부가세신고용전세계목록조회, 부가세신고용전계목록조회, 전자세금계산서목록조회_MAS,
                                  전자세금계산서목록조회_MAS합계, 전자세금계산서목록조회_EXCEL, 전자계산서목록조회_EXCEL,
                                  전자세금계산서목록조회_XML, 전자계산서목록조회_XML, 제3자발급사실조회, 세무대리사용자확인,
                                  전자세금계산서목록조회_상세, 전자계산서목록조회_상세, 승인번호상세조회, 신고대리납세자조회,};
            string[] 홈택스IEList = { 수임납세자조회_IE, 전자세금계산서목록조회_IE, 합계표명세서조회_IE };

            // This is the longest array. The "N"/"75" route and selector 41 return it in exactly
            // this order, with the _IE-suffixed 761 right after 760.
            string[] 홈택스WEB리스트 = { 사업용계좌신고현황, 부가가치세예정고지세액, 종합소득세신고관련자료, 신용카드매출자료, 
                                    고지내역, 체납내역, 수임납세자등록상황, 세무대리사용자확인, 로그인아이디리스트, 부가가치세파일변환신고,
                                    부가가치세파일변환신고_IE, 세금납부내역, 환급내역, 부가가치세매입자납부특례_전용계좌조회, 
                                    부가가치세매입자납부특례_거래내역조회, 부가가치세매입자납부특례_국고입금내역조회,
                                    부가가치세매입자납부특례_기납부세액조회, 전자신고접수증_부가가치세, 전자신고접수증_원천세,
                                    전자신고접수증_양도소득세, 세금신고납부내역조회, 원천세파일변환신고, 지급명세서파일변환신고, 
                                    민원신청결과조회, 민원증명신청, 지급명세서제출내역조회, 전자신고접수증_법인세, 민원신청증명서조회,
                                    전자신고접수증_종합소득세, 사업장현황신고서제출내역조회, 수임납세자등록,
                                    판매결제대행매출자료조회, 국세환급여부조회, 국세환급금상세조회, 연말정산간소화조회_PDF,
                                    연말정산미리보기, 근로자명단등록, 근로자명단조회, 근로자동의취소, 연말정산PDF일괄조회,
                                    세무대리수임해지후동의, 개인지급명세서자료, 종합부동산세목록조회, 수출실적명세서조회,
                                    법인세중간예납세액};

            // Holds the ten codes 731 to 740, followed by 748 and 749, in the order both the "73"
            // route and selector 51 return.
            string[] 홈택스3리스트 = { 신용카드매입세액결정, 현금영수증매입세액결정, 현금영수증매입누계, 화물운전자매입세액결정, 가맹점현금영수증매출내역,
                                        가맹점현금영수증매출누계, 신용카드화물운전자누계, 신용카드매입세액공제금액조회, 화물운전자매입세액공제금액조회,
                                        가맹점신용카드매출내역, 현금영수증매입내역조회, 현금영수증소득공제누계};
            string[] 홈택스3IE리스트 = { 신용카드매입세액결정_IE, 현금영수증매입세액결정_IE, 현금영수증매입누계_IE, 화물운전자매입세액결정_IE,
                                          가맹점현금영수증매출내역_IE, 가맹점현금영수증매출누계_IE, 신용카드화물운전자누계_IE};

            // The fourteen non-IE codes for this group; 810 sits after 820 rather than first.
            string[] 신금협리스트 = { 여신승인집계내역, 여신승인집계내역상세, 여신승인내역, 여신승인내역상세, 여신매입집계내역,
                                    여신매입집계내역상세, 여신매입내역, 여신매입내역상세, 여신입금내역, 여신입금내역상세,
                                    여신가맹점정보조회, 여신매입내역상세WEB, 여신수수료환급액조회, 여신환급대상여부확인조회};
            string[] 신금협IE리스트 = { 여신승인집계내역_IE, 여신승인집계내역상세_IE, 여신승인내역_IE, 여신승인내역상세_IE,
                                      여신매입집계내역_IE, 여신매입집계내역상세_IE, 여신매입내역_IE, 여신매입내역상세_IE,
                                      여신입금내역_IE, 여신입금내역상세_IE};

            string[] 휴폐업리스트 = { 휴폐업조회, 사업자등록상태조회, 휴폐업조회_공공데이터, 사업자등록정보진위확인_공공데이터 };

            // Single-element arrays still go through Join and Split like the others; one element
            // joins to itself with no separator and splits back unchanged.
            string[] 통신판매사업자리스트 = { 통신판매사업자조회 };

            string[] 환율조회리스트 = { 일별매매기준율, 월말매매기준율, 월평균매매기준율, 환율조회_외환, 일중환율변동 };

            string[] KOITA연구소조회리스트 = { KOITA연구소조회 };

            string[] 네이버리스트 = { 네이버지도_위치검색, 네이버지도_길찾기, 네이버_증시일별조회, 네이버지도_검색, 네이버_주가정보조회,   
                                    유가금시세조회, 국내금시세조회, 원자재조회};
            string[] 금융결제원리스트 = { 당좌거래정지자조회, 뱅크페이거래내역조회 };

            string[] 다음리스트 = { 다음지도_위치검색, 다음지도_길찾기 };

            string[] 대법원리스트 = { 대법원_사건검색, 대법원_전자소송_사실조회목록, 대법원_전자소송_사실조회PDF, 대법원_회생파산목록조회 };

            string[] 인터넷등기소리스트 = { 법인등기정보조회, 법인상호검색, 법인등기신청사건처리현황조회, 부동산등기신청사건처리현황조회 };

            string[] 기업정보리스트 = { 기업정보조회 };

            string[] 노란우산리스트 = { 청약접수내역조회, 계약내역조회 };

            string[] 현대Hmall리스트 = { EMail전자세금계산서조회 };

            // The six T2 codes, returned for sub-code "T2" or selector 1002.
            string[] 위택스리스트 = { 신고내역조회, 지방세납부조회, 지방세납부결과조회, 지방세외수입납부결과조회, 환경개선부담금납부결과조회, 납세증명서조회 };

            string[] 근로복지공단리스트 = { 전자팩스수신조회 };

            string[] 금융리스트 = { 금리조회 };

            string[] 운송리스트 = { 배송조회 };

            string[] 기업마당리스트 = { 지원사업조회 };

            string[] 기업협회리스트 = { 기술혁신기업조회, 경영혁신기업조회, 벤처기업조회, 전문기업발급현황조회 };

            string[] 더존페이리스트 = { 더존페이업체별통합정산보고조회, 더존페이일일정산보고서내역조회, 더존페이입출금내역조회, 더존페이PG결제자동전표내역조회, 더존페이송금표내역조회, 더존페이가상계좌자료조회 };

            string[] 국민연금리스트 = { 예상연금조회, 가입증명내용조회, 연금산정용가입내역조회 };

            string[] 보험연계리스트 = { 정액형보장계약내용조회, 실손형보장계약내용조회, 실손형보장지급내용조회, 보험신용정보조회, 실손의료보험조회 };

            string[] 경찰청리스트 = { 운전면허증진위확인조회, 운전면허정보조회 };

            string[] 자동차365리스트 = { 자동차등록원부조회 };

            // The ten G6 codes in numeric order, returned for sub-code "G6" or selector 111.
            string[] 국민건강보험공단리스트 = { 예상보험료조회, 자격사항조회, 자격득실확인서발급내역조회, 진료받은내용조회,
                                            직장보험료개인별조회, 개인별연말정산내역조회, 치석제거진료정보조회, 투약정보조회,
                                            건강검진대상조회, 건강검진결과조회 };

            string[] 질병관리본부리스트 = { 본인예방접종내역, 본인예방접종내역상세 };

            string[] 건강보험심사평가원리스트 = { 투약이력조회 };

            string[] 행정안전부리스트 = { 행정기관변경이력수집 };

            string[] 국토교통부리스트 = { 주택가격정보조회 };

            string[] 유니패스리스트 = { 수입통관신고결과조회 };

            string[] 공정거래위원회리스트 = {지주회사조회};

            string[] 한국거래소리스트 = {상장법인목록조회};

            // The flattened lists below put this S array between the G9 array and the A1 array, so
            // in the 전체 and 전체기본 results the S codes come before A11.
            string[] 스토어리스트 = {부가세신고내역조회, 정산관리내역, 매출관리내역, 주문관리내역};

            // Each array is comma-joined, the pieces are joined again and the whole string is
            // split, giving one array in the order written. This works only while no code contains
            // a comma and no group is empty, because an empty array would leave an extra ""
            // element. Because it includes the _IE arrays, this is the list for selector 99 (전체).
            string[] totalList = (string.Join(",", cardList) + "," +
                                 string.Join(",", cardIEList) + "," +
                                 string.Join(",", bankList) + "," +
                                 string.Join(",", bankIEList) + "," +
                                 string.Join(",", 홈택스List) + "," +
                                 string.Join(",", 홈택스IEList) + "," +
                                 string.Join(",", 홈택스WEB리스트) + "," +
                                 string.Join(",", 홈택스3리스트) + "," +
                                 string.Join(",", 홈택스3IE리스트) + "," +
                                 string.Join(",", 신금협리스트) + "," +
                                 string.Join(",", 신금협IE리스트) + "," +
                                 string.Join(",", 휴폐업리스트) + "," +
                                 string.Join(",", 통신판매사업자리스트) + "," +
                                 string.Join(",", 환율조회리스트) + "," +
                                 string.Join(",", KOITA연구소조회리스트) + "," +
                                 string.Join(",", 네이버리스트) + "," +
                                 string.Join(",", 금융결제원리스트) + "," +
                                 string.Join(",", 다음리스트) + "," +
                                 string.Join(",", 대법원리스트) + "," +
                                 string.Join(",", 인터넷등기소리스트) + "," +
                                 string.Join(",", 기업정보리스트) + "," +
                                 string.Join(",", 노란우산리스트) + "," +
                                 string.Join(",", 현대Hmall리스트) + "," +
                                 string.Join(",", 위택스리스트) + "," +
                                 string.Join(",", 근로복지공단리스트) + "," +
                                 string.Join(",", 금융리스트) + "," +
                                 string.Join(",", 운송리스트) + "," +
                                 string.Join(",", 기업마당리스트) + "," +
                                 string.Join(",", 기업협회리스트) + "," +
                                 string.Join(",", 더존페이리스트) + "," +
                                 string.Join(",", 국민연금리스트) + "," +
                                 string.Join(",", 보험연계리스트) + "," +
                                 string.Join(",", 경찰청리스트) + "," +
                                 string.Join(",", 자동차365리스트) + "," +
                                 string.Join(",", 국민건강보험공단리스트) + "," +
                                 string.Join(",", 질병관리본부리스트) + "," +
                                 string.Join(",", 건강보험심사평가원리스트) + "," +
                                 string.Join(",", 행정안전부리스트) + "," +
                                 string.Join(",", 스토어리스트) + "," +
                                 string.Join(",", 국토교통부리스트) + "," +
                                 string.Join(",", 유니패스리스트) + "," +
                                 string.Join(",", 공정거래위원회리스트) + "," +
                                 string.Join(",", 한국거래소리스트)).Split(',');

            // Same flattening without the five _IE arrays (card, bank, 홈택스, 홈택스3 and 신금협). It is
            // the 전체기본 list and the fallback for every unmatched selector, category or sub-code.
            string[] codeList = (string.Join(",", cardList) + "," +
                                 string.Join(",", bankList) + "," +
                                 string.Join(",", 홈택스List) + "," +
                                 string.Join(",", 홈택스WEB리스트) + "," +
                                 string.Join(",", 홈택스3리스트) + "," +
                                 string.Join(",", 신금협리스트) + "," +
                                 string.Join(",", 휴폐업리스트) + "," +
                                 string.Join(",", 통신판매사업자리스트) + "," +
                                 string.Join(",", 환율조회리스트) + "," +
                                 string.Join(",", KOITA연구소조회리스트) + "," +
                                 string.Join(",", 네이버리스트) + "," +
                                 string.Join(",", 금융결제원리스트) + "," +
                                 string.Join(",", 다음리스트) + "," +
                                 string.Join(",", 대법원리스트) + "," +
                                 string.Join(",", 인터넷등기소리스트) + "," +
                                 string.Join(",", 기업정보리스트) + "," +
                                 string.Join(",", 노란우산리스트) + "," +
                                 string.Join(",", 현대Hmall리스트) + "," +
                                 string.Join(",", 위택스리스트) + "," +
                                 string.Join(",", 근로복지공단리스트) + "," +
                                 string.Join(",", 금융리스트) + "," +
                                 string.Join(",", 운송리스트) + "," +
                                 string.Join(",", 기업마당리스트) + "," +
                                 string.Join(",", 기업협회리스트) + "," +
                                 string.Join(",", 더존페이리스트) + "," +
                                 string.Join(",", 국민연금리스트) + "," +
                                 string.Join(",", 보험연계리스트) + "," +
                                 string.Join(",", 경찰청리스트) + "," +
                                 string.Join(",", 자동차365리스트) + "," +
                                 string.Join(",", 국민건강보험공단리스트) + "," +
                                 string.Join(",", 질병관리본부리스트) + "," +
                                 string.Join(",", 건강보험심사평가원리스트) + "," +
                                 string.Join(",", 행정안전부리스트) + "," +
                                 string.Join(",", 스토어리스트) + "," +
                                 string.Join(",", 국토교통부리스트) + "," +
                                 string.Join(",", 유니패스리스트) + "," +
                                 string.Join(",", 공정거래위원회리스트) + "," +
                                 string.Join(",", 한국거래소리스트)).Split(',');

            // Any positive selector overrides the strings. With intDef 21, bankList is returned
            // even if the category is "C", because the strings are never examined.
            if (intDef > 0)
            {
                switch (intDef)
                {
                    case 전체:
                        list = totalList;
                        break;
                    case 전체기본:
                        list = codeList;
                        break;
                    // 카드 (11) and 카드IE (12) split the card codes: 11 gives the seven two-digit
                    // codes, and 12 gives only the three three-digit _IE ones.
                    case 카드:
                        list = cardList;
                        break;
                    case 카드IE:
                        list = cardIEList;
                        break;
                    case 뱅킹:
                        list = bankList;
                        break;
                    case 뱅킹IE:
                        list = bankIEList;
                        break;
                    case 이세로:
                        list = 홈택스List;
                        break;
                    case 이세로IE:
                        list = 홈택스IEList;
                        break;
                    case 홈택스:
                        list = 홈택스WEB리스트;
                        break;
                    case 현금영수증:
                        list = 홈택스3리스트;
                        break;
                    case 현금영수증IE:
                        list = 홈택스3IE리스트;
                        break;
                    case 휴폐업:
                        list = 휴폐업리스트;
                        break;
                    case 여신금융협회:
                        list = 신금협리스트;
                        break;
                    case 여신금융협회IE:
                        list = 신금협IE리스트;
                        break;
                    case 통신판매사업자:
                        list = 통신판매사업자리스트;
                        break;
                    case 환율조회:
                        list = 환율조회리스트;
                        break;
                    case KOITA연구소:
                        list = KOITA연구소조회리스트;
                        break;
                    case 네이버:
                        list = 네이버리스트;
                        break;
                    case 금융결제원:
                        list = 금융결제원리스트;
                        break;
                    case 다음:
                        list = 다음리스트;
                        break;
                    case 대법원:
                        list = 대법원리스트;
                        break;
                    case 인터넷등기소:
                        list = 인터넷등기소리스트;
                        break;
                    case 기업정보:
                        list = 기업정보리스트;
                        break;
                    case 노란우산:
                        list = 노란우산리스트;
                        break;
                    case 현대Hmall:
                        list = 현대Hmall리스트;
                        break;
                    case 위택스:
                        list = 위택스리스트;
                        break;
                    case 근로복지공단:
                        list = 근로복지공단리스트;
                        break;
                    case 금융:
                        list = 금융리스트;
                        break;
                    case 운송:
                        list = 운송리스트;
                        break;
                    case 기업마당:
                        list = 기업마당리스트;
                        break;
                    case 기업협회:
                        list = 기업협회리스트;
                        break;
                    case 더존페이:
                        list = 더존페이리스트;
                        break;
                    case 국민연금관리공단:
                        list = 국민연금리스트;
                        break;
                    case 보험연계:
                        list = 보험연계리스트;
                        break;
                    case 경찰청:
                        list = 경찰청리스트;
                        break;
                    case 국민건강보험공단:
                        list = 국민건강보험공단리스트;
                        break;
                    case 질병관리본부:
                        list = 질병관리본부리스트;
                        break;
                    case 건강보험심사평가원:
                        list = 건강보험심사평가원리스트;
                        break;
                    case 자동차365:
                        list = 자동차365리스트;
                        break;
                    case 행정안전부:
                        list = 행정안전부리스트;
                        break;
                    case 유니패스:
                        list = 유니패스리스트;
                        break;
                    case 국토교통부:
                        list = 국토교통부리스트;
                        break;
                    case 공정거래위원회:
                        list = 공정거래위원회리스트;
                        break;
                    case 한국거래소:
                        list = 한국거래소리스트;
                        break;
                    case 스토어:
                        list = 스토어리스트;
                        break;
                    // An unrecognised positive selector, say 13, returns the 전체기본 list rather than
                    // an empty one. A bad selector therefore cannot be detected by an empty
                    // result.
                    default:
                        list = codeList;
                        break;
                }
                // Copies the chosen array into a new List. The arrays are locals rebuilt on each
                // call, so changes a caller makes to the result never reach later calls.
                return new List<string>(list);
            }
            // Reached only with a selector of 0 or below. Matching is ordinal and case-sensitive,
            // so "c" or " C" fall to the default 전체기본 list. A null category does too, since no
            // case is null.
            switch (strCB구분)
            {
                // Categories "C" and "B" ignore the sub-code entirely. None of the _IE arrays has
                // a string route.
                case "C":
                    list = cardList;
                    break;
                case "B":
                    list = bankList;
                    break;
                // Under "N", the sub-code picks one of four arrays: "71" gives 홈택스List, "73"
                // 홈택스3리스트, "75" 홈택스WEB리스트 and "77" 휴폐업리스트. Any other sub-code, for example "72",
                // returns the 전체기본 list.
                case "N":
                    switch (strCB코드)
                    {
                        case "71":
                            list = 홈택스List;
                            break;
                        case "73":
                            list = 홈택스3리스트;
                            break;
                        case "75":
                            list = 홈택스WEB리스트;
                            break;
                        case "77":
                            list = 휴폐업리스트;
                            break;
                        default:
                            list = codeList;
                            break;
                    }
                    break;
                // Under "E", sub-codes "81" and "82" lead to the arrays of selectors 61 and 81,
                // while "84" to "95" equal their selectors. Sub-codes "83", "85", "87" and "90"
                // have no case and fall back to the 전체기본 list.
                case "E":
                    switch (strCB코드)
                    {
                        case "81":
                            list = 신금협리스트;
                            break;
                        case "82":
                            list = 통신판매사업자리스트;
                            break;
                        case "84":
                            list = 환율조회리스트;
                            break;
                        case "86":
                            list = KOITA연구소조회리스트;
                            break;
                        case "88":
                            list = 네이버리스트;
                            break;
                        case "89":
                            list = 금융결제원리스트;
                            break;
                        case "91":
                            list = 다음리스트;
                            break;
                        case "92":
                            list = 대법원리스트;
                            break;
                        case "93":
                            list = 인터넷등기소리스트;
                            break;
                        case "94":
                            list = 기업정보리스트;
                            break;
                        case "95":
                            list = 노란우산리스트;
                            break;
                        default:
                            list = codeList;
                            break;
                    }
                    break;
                // Under "T", the sub-code is the first two characters of the codes in the chosen
                // array, so "T2" returns T21 to T26. "T9" or any other value returns the 전체기본
                // list.
                case "T":
                    switch (strCB코드)
                    {
                        case "T1":
                            list = 현대Hmall리스트;
                            break;
                        case "T2":
                            list = 위택스리스트;
                            break;
                        case "T3":
                            list = 근로복지공단리스트;
                            break;
                        case "T4":
                            list = 금융리스트;
                            break;
                        case "T5":
                            list = 운송리스트;
                            break;
                        case "T6":
                            list = 기업마당리스트;
                            break;
                        case "T7":
                            list = 기업협회리스트;
                            break;
                        case "T8":
                            list = 더존페이리스트;
                            break;
                        default:
                            list = codeList;
                            break;
                    }
                    break;
                // Category "G" also carries the A-code arrays through sub-codes "A1" to "A4". The
                // "G5" case written after "G8" makes no difference to a string switch.
                case "G":
                    switch (strCB코드)
                    {
                        case "G2":
                            list = 국민연금리스트;
                            break;
                        case "G3":
                            list = 보험연계리스트;
                            break;
                        case "G4":
                            list = 경찰청리스트;
                            break;
                        case "G6":
                            list = 국민건강보험공단리스트;
                            break;
                        case "G7":
                            list = 질병관리본부리스트;
                            break;
                        case "G8":
                            list = 건강보험심사평가원리스트;
                            break;
                        case "G5":
                            list = 자동차365리스트;
                            break;
                        case "G9":
                            list = 행정안전부리스트;
                            break;
                        case "A1":
                            list = 국토교통부리스트;
                            break;
                        case "A2":
                            list = 유니패스리스트;
                            break;
                        case "A3":
                            list = 공정거래위원회리스트;
                            break;
                        case "A4":
                            list = 한국거래소리스트;
                            break;
                        default:
                            list = codeList;
                            break;
                    }
                    break;
                // "S" returns the S-code array without looking at the sub-code.
                case "S":
                    list = 스토어리스트;
                    break;
                // Any other category returns the 전체기본 list. This includes the empty string that
                // ListCode(int) passes with a non-positive selector.
                default:
                    list = codeList;
                    break;
            }
            // The result is never null and never empty, because every array chosen here has at
            // least one element.
            return new List<string>(list);
        }

        /// <summary>
        /// Mirror of the private ListCode: every array holds Name applied to the same codes in the
        /// same order, and both switches pick the matching array. For equal arguments, element i of
        /// each result therefore refers to the same code. Name runs for every code on every call,
        /// whichever group is requested.
        /// </summary>
        private static List<string> ListNM(string strCB구분, string strCB코드, int intDef)
        {
            string[] list = null;

            // Name returns an empty string for a code it has no case for, so a code added here
            // without a matching case in Name would show up as an empty entry in the result.
            string[] cardNameList = { Name(승인내역), Name(매입내역), Name(청구내역), Name(한도조회), Name(카드목록조회),
                                    Name(승인내역합계), Name(소득공제내역) };
            string[] cardIENameList = { Name(승인내역_IE), Name(청구내역_IE), Name(한도조회_IE) };

            string[] bankNameList = { Name(거래내역), Name(잔액조회), Name(계좌조회), Name(가상계좌거래내역조회),
                                    Name(다모아가상계좌거래내역조회), Name(거래내역합계) };
            string[] bankIENameList = { Name(거래내역_IE), Name(잔액조회_IE), Name(계좌조회_IE) };

            string[] 홈택스NameList = { Name(수임납세자조회), Name(전자세금계산서목록조회), Name(합계표명세서조회), Name(전자세금계산서목록합계),
                                       Name(전자계산서목록조회), Name(전자계산서목록합계), Name(사업자번호확인), Name(세무대리관리번호확인),
                                       Name(합계표명세서조회_전자계산서), Name(부가세신고용전세계합계표조회), Name(부가세신고용전계합계표조회),
                                       Name(부가세신고용전세계목록조회), Name(부가세신고용전계목록조회), Name(전자세금계산서목록조회_MAS),
                                       Name(전자세금계산서목록조회_MAS합계), Name(전자세금계산서목록조회_EXCEL), Name(전자계산서목록조회_EXCEL),
                                       Name(전자세금계산서목록조회_XML), Name(전자계산서목록조회_XML), Name(제3자발급사실조회), Name(세무대리사용자확인),
                                       Name(전자세금계산서목록조회_상세), Name(전자계산서목록조회_상세), Name(승인번호상세조회), Name(신고대리납세자조회)};
            string[] 홈택스IENameList = { Name(수임납세자조회_IE), Name(전자세금계산서목록조회_IE), Name(합계표명세서조회_IE) };

            // 세무대리사용자확인 appears here and in 홈택스NameList, just as in the code arrays. This keeps
            // each name list the same length as its code list.
            string[] 홈택스WEB리스트NameList = { Name(사업용계좌신고현황), Name(부가가치세예정고지세액), Name(종합소득세신고관련자료), Name(신용카드매출자료),
                                            Name(고지내역), Name(체납내역), Name(수임납세자등록상황), Name(세무대리사용자확인), Name(로그인아이디리스트),
                                            Name(부가가치세파일변환신고), Name(부가가치세파일변환신고_IE), Name(세금납부내역), Name(환급내역),
                                            Name(부가가치세매입자납부특례_전용계좌조회), Name(부가가치세매입자납부특례_거래내역조회),
                                            Name(부가가치세매입자납부특례_국고입금내역조회), Name(부가가치세매입자납부특례_기납부세액조회),
                                            Name(전자신고접수증_부가가치세), Name(전자신고접수증_원천세), Name(전자신고접수증_양도소득세),
                                            Name(세금신고납부내역조회), Name(원천세파일변환신고), Name(지급명세서파일변환신고), Name(민원신청결과조회),
                                            Name(민원증명신청), Name(지급명세서제출내역조회), Name(전자신고접수증_법인세), Name(민원신청증명서조회),
                                            Name(전자신고접수증_종합소득세), Name(사업장현황신고서제출내역조회), Name(수임납세자등록),
                                            Name(판매결제대행매출자료조회), Name(국세환급여부조회), Name(국세환급금상세조회), Name(연말정산간소화조회_PDF),
                                            Name(연말정산미리보기), Name(근로자명단등록), Name(근로자명단조회), Name(근로자동의취소), Name(연말정산PDF일괄조회),
                                            Name(세무대리수임해지후동의), Name(개인지급명세서자료), Name(종합부동산세목록조회), Name(수출실적명세서조회),
                                            Name(법인세중간예납세액)};

            string[] 홈택스3NameList = { Name(신용카드매입세액결정), Name(현금영수증매입세액결정), Name(현금영수증매입누계), Name(화물운전자매입세액결정),
                                       Name(가맹점현금영수증매출내역), Name(가맹점현금영수증매출누계), Name(신용카드화물운전자누계),
                                       Name(신용카드매입세액공제금액조회), Name(화물운전자매입세액공제금액조회), Name(가맹점신용카드매출내역),
                                       Name(현금영수증매입내역조회), Name(현금영수증소득공제누계)};
            string[] 홈택스3IENameList = { Name(신용카드매입세액결정_IE), Name(현금영수증매입세액결정_IE), Name(현금영수증매입누계_IE), Name(화물운전자매입세액결정_IE),
                                        Name(가맹점현금영수증매출내역_IE), Name(가맹점현금영수증매출누계_IE), Name(신용카드화물운전자누계_IE)};

            string[] 신금협NameList = { Name(여신승인집계내역), Name(여신승인집계내역상세), Name(여신승인내역), Name(여신승인내역상세), Name(여신매입집계내역),
                                     Name(여신매입집계내역상세), Name(여신매입내역), Name(여신매입내역상세), Name(여신입금내역), Name(여신입금내역상세),
                                     Name(여신가맹점정보조회), Name(여신매입내역상세WEB), Name(여신수수료환급액조회), Name(여신환급대상여부확인조회)};
            string[] 신금협IENameList = { Name(여신승인집계내역_IE), Name(여신승인집계내역상세_IE), Name(여신승인내역_IE), Name(여신승인내역상세_IE),
                                        Name(여신매입집계내역_IE), Name(여신매입집계내역상세_IE), Name(여신매입내역_IE), Name(여신매입내역상세_IE),
                                        Name(여신입금내역_IE), Name(여신입금내역상세_IE)};

            string[] 휴폐업NameList = { Name(휴폐업조회), Name(사업자등록상태조회), Name(휴폐업조회_공공데이터), Name(사업자등록정보진위확인_공공데이터) };

            string[] 통신판매사업자NameList = { Name(통신판매사업자조회) };

            string[] 환율조회NameList = { Name(일별매매기준율), Name(월말매매기준율), Name(월평균매매기준율), Name(환율조회_외환), Name(일중환율변동) };
            
            // This array holds names even though it keeps the identifier KOITA연구소조회리스트, and it is
            // used in the same positions as its code-side namesake in ListCode.
            string[] KOITA연구소조회리스트 = { Name(KOITA연구소조회) };

            string[] 네이버NameList = { Name(네이버지도_위치검색), Name(네이버지도_길찾기), Name(네이버_증시일별조회), Name(네이버지도_검색),
                                         Name(네이버_주가정보조회), Name(유가금시세조회), Name(국내금시세조회), Name(원자재조회)};
            string[] 금융결제원NameList = { Name(당좌거래정지자조회), Name(뱅크페이거래내역조회) };

            string[] 다음NameList = { Name(다음지도_위치검색), Name(다음지도_길찾기) };

            string[] 대법원NameList = { Name(대법원_사건검색), Name(대법원_전자소송_사실조회목록), Name(대법원_전자소송_사실조회PDF), Name(대법원_회생파산목록조회) };

            string[] 인터넷등기소NameList = { Name(법인등기정보조회), Name(법인상호검색), Name(법인등기신청사건처리현황조회), Name(부동산등기신청사건처리현황조회) };

            string[] 기업정보NameList = { Name(기업정보조회) };

            string[] 노란우산NameList = { Name(청약접수내역조회), Name(계약내역조회) };

            string[] 현대Hmall리스트NameList = { Name(EMail전자세금계산서조회) };

            string[] 위택스리스트NameList = { Name(신고내역조회), Name(지방세납부조회), Name(지방세납부결과조회), Name(지방세외수입납부결과조회),
                                            Name(환경개선부담금납부결과조회), Name(납세증명서조회) };

            string[] 근로복지공단NameList = { Name(전자팩스수신조회) };

            string[] 금융리스트NameList = { Name(금리조회) };

            string[] 운송리스트NameList = { Name(배송조회) };

            string[] 기업마당리스트NameList = { Name(지원사업조회) };

            string[] 기업협회리스트NameList = { Name(기술혁신기업조회), Name(경영혁신기업조회), Name(벤처기업조회), Name(전문기업발급현황조회) };

            string[] 더존페이리스트NameList = { Name(더존페이업체별통합정산보고조회), Name(더존페이일일정산보고서내역조회), Name(더존페이입출금내역조회),
                                            Name(더존페이PG결제자동전표내역조회), Name(더존페이송금표내역조회), Name(더존페이가상계좌자료조회) };

            string[] 국민연금리스트NameList = { Name(예상연금조회), Name(가입증명내용조회), Name(연금산정용가입내역조회) };

            string[] 보험연계리스트NameList = { Name(정액형보장계약내용조회), Name(실손형보장계약내용조회), Name(실손형보장지급내용조회),
                                            Name(보험신용정보조회), Name(실손의료보험조회) };

            string[] 경찰청리스트NameList = { Name(운전면허증진위확인조회), Name(운전면허정보조회) };

            string[] 자동차365리스트NameList = { Name(자동차등록원부조회) };

            string[] 국민건강보험공단리스트NameList = { Name(예상보험료조회), Name(자격사항조회), Name(자격득실확인서발급내역조회), Name(진료받은내용조회),
                                                   Name(직장보험료개인별조회), Name(개인별연말정산내역조회), Name(치석제거진료정보조회),
                                                   Name(투약정보조회), Name(건강검진대상조회), Name(건강검진결과조회) };

            string[] 질병관리본부리스트NameList = { Name(본인예방접종내역), Name(본인예방접종내역상세) };

            string[] 건강보험심사평가원리스트NameList = { Name(투약이력조회) };

            string[] 행정안전부리스트NameList = { Name(행정기관변경이력수집) };

            string[] 국토교통부리스트NameList = { Name(주택가격정보조회) };

            string[] 유니패스리스트NameList = { Name(수입통관신고결과조회) };

            string[] 공정거래위원회리스트NameList = {Name(지주회사조회)};

            string[] 한국거래소리스트NameList = {Name(상장법인목록조회)};

            string[] 스토어리스트NameList = {Name(부가세신고내역조회), Name(정산관리내역), Name(매출관리내역), Name(주문관리내역)};

            // Flattened with the same Join and Split step. This depends on no name containing a
            // comma: a name with one would be cut in two and shift every later index out of step
            // with the code list.
            string[] totalList = (string.Join(",", cardNameList) + "," +
                                 string.Join(",", cardIENameList) + "," +
                                 string.Join(",", bankNameList) + "," +
                                 string.Join(",", bankIENameList) + "," +
                                 string.Join(",", 홈택스NameList) + "," +
                                 string.Join(",", 홈택스IENameList) + "," +
                                 string.Join(",", 홈택스WEB리스트NameList) + "," +
                                 string.Join(",", 홈택스3NameList) + "," +
                                 string.Join(",", 홈택스3IENameList) + "," +
                                 string.Join(",", 신금협NameList) + "," +
                                 string.Join(",", 신금협IENameList) + "," +
                                 string.Join(",", 휴폐업NameList) + "," +
                                 string.Join(",", 통신판매사업자NameList) + "," +
                                 string.Join(",", 환율조회NameList) + "," +
                                 string.Join(",", KOITA연구소조회리스트) + "," +
                                 string.Join(",", 네이버NameList) + "," +
                                 string.Join(",", 금융결제원NameList) + "," +
                                 string.Join(",", 다음NameList) + "," +
                                 string.Join(",", 대법원NameList) + "," +
                                 string.Join(",", 인터넷등기소NameList) + "," +
                                 string.Join(",", 기업정보NameList) + "," +
                                 string.Join(",", 노란우산NameList) + "," +
                                 string.Join(",", 현대Hmall리스트NameList) + "," +
                                 string.Join(",", 위택스리스트NameList) + "," +
                                 string.Join(",", 근로복지공단NameList) + "," +
                                 string.Join(",", 금융리스트NameList) + "," +
                                 string.Join(",", 운송리스트NameList) + "," +
                                 string.Join(",", 기업마당리스트NameList) + "," +
                                 string.Join(",", 기업협회리스트NameList) + "," +
                                 string.Join(",", 더존페이리스트NameList) + "," +
                                 string.Join(",", 국민연금리스트NameList) + "," +
                                 string.Join(",", 보험연계리스트NameList) + "," +
                                 string.Join(",", 경찰청리스트NameList) + "," +
                                 string.Join(",", 자동차365리스트NameList) + "," +
                                 string.Join(",", 국민건강보험공단리스트NameList) + "," +
                                 string.Join(",", 질병관리본부리스트NameList) + "," +
                                 string.Join(",", 건강보험심사평가원리스트NameList) + "," +
                                 string.Join(",", 행정안전부리스트NameList) + "," +
                                 string.Join(",", 스토어리스트NameList) + "," +
                                 string.Join(",", 국토교통부리스트NameList) + "," +
                                 string.Join(",", 유니패스리스트NameList) + "," +
                                 string.Join(",", 공정거래위원회리스트NameList) + "," +
                                 string.Join(",", 한국거래소리스트NameList)).Split(',');

            // Despite the variable name, this holds names. It is the non-IE groups in the same
            // order as the 전체기본 code list, returned for selector 98 and for every unmatched route.
            string[] codeList = (string.Join(",", cardNameList) + "," +
                                 string.Join(",", bankNameList) + "," +
                                 string.Join(",", 홈택스NameList) + "," +
                                 string.Join(",", 홈택스WEB리스트NameList) + "," +
                                 string.Join(",", 홈택스3NameList) + "," +
                                 string.Join(",", 신금협NameList) + "," +
                                 string.Join(",", 휴폐업NameList) + "," +
                                 string.Join(",", 통신판매사업자NameList) + "," +
                                 string.Join(",", 환율조회NameList) + "," +
                                 string.Join(",", KOITA연구소조회리스트) + "," +
                                 string.Join(",", 네이버NameList) + "," +
                                 string.Join(",", 금융결제원NameList) + "," +
                                 string.Join(",", 다음NameList) + "," +
                                 string.Join(",", 대법원NameList) + "," +
                                 string.Join(",", 인터넷등기소NameList) + "," +
                                 string.Join(",", 기업정보NameList) + "," +
                                 string.Join(",", 노란우산NameList) + "," +
                                 string.Join(",", 현대Hmall리스트NameList) + "," +
                                 string.Join(",", 위택스리스트NameList) + "," +
                                 string.Join(",", 근로복지공단NameList) + "," +
                                 string.Join(",", 금융리스트NameList) + "," +
                                 string.Join(",", 운송리스트NameList) + "," +
                                 string.Join(",", 기업마당리스트NameList) + "," +
                                 string.Join(",", 기업협회리스트NameList) + "," +
                                 string.Join(",", 더존페이리스트NameList) + "," +
                                 string.Join(",", 국민연금리스트NameList) + "," +
                                 string.Join(",", 보험연계리스트NameList) + "," +
                                 string.Join(",", 경찰청리스트NameList) + "," +
                                 string.Join(",", 자동차365리스트NameList) + "," +
                                 string.Join(",", 국민건강보험공단리스트NameList) + "," +
                                 string.Join(",", 질병관리본부리스트NameList) + "," +
                                 string.Join(",", 건강보험심사평가원리스트NameList) + "," +
                                 string.Join(",", 행정안전부리스트NameList) + "," +
                                 string.Join(",", 스토어리스트NameList) + "," +
                                 string.Join(",", 국토교통부리스트NameList) + "," +
                                 string.Join(",", 유니패스리스트NameList) + "," +
                                 string.Join(",", 공정거래위원회리스트NameList) + "," +
                                 string.Join(",", 한국거래소리스트NameList)).Split(',');

            // Same precedence as in ListCode: a positive selector decides alone and the strings
            // are ignored.
            if (intDef > 0)
            {
                switch (intDef)
                {
                    case 전체:
                        list = totalList;
                        break;
                    case 전체기본:
                        list = codeList;
                        break;
                    case 카드:
                        list = cardNameList;
                        break;
                    case 카드IE:
                        list = cardIENameList;
                        break;
                    case 뱅킹:
                        list = bankNameList;
                        break;
                    case 뱅킹IE:
                        list = bankIENameList;
                        break;
                    case 이세로:
                        list = 홈택스NameList;
                        break;
                    case 이세로IE:
                        list = 홈택스IENameList;
                        break;
                    case 홈택스:
                        list = 홈택스WEB리스트NameList;
                        break;
                    case 현금영수증:
                        list = 홈택스3NameList;
                        break;
                    case 현금영수증IE:
                        list = 홈택스3IENameList;
                        break;
                    case 휴폐업:
                        list = 휴폐업NameList;
                        break;
                    case 여신금융협회:
                        list = 신금협NameList;
                        break;
                    case 여신금융협회IE:
                        list = 신금협IENameList;
                        break;
                    case 통신판매사업자:
                        list = 통신판매사업자NameList;
                        break;
                    case 환율조회:
                        list = 환율조회NameList;
                        break;
                    case KOITA연구소:
                        list = KOITA연구소조회리스트;
                        break;
                    case 네이버:
                        list = 네이버NameList;
                        break;
                    case 금융결제원:
                        list = 금융결제원NameList;
                        break;
                    case 다음:
                        list = 다음NameList;
                        break;
                    case 대법원:
                        list = 대법원NameList;
                        break;
                    case 인터넷등기소:
                        list = 인터넷등기소NameList;
                        break;
                    case 기업정보:
                        list = 기업정보NameList;
                        break;
                    case 노란우산:
                        list = 노란우산NameList;
                        break;
                    case 현대Hmall:
                        list = 현대Hmall리스트NameList;
                        break;
                    case 위택스:
                        list = 위택스리스트NameList;
                        break;
                    case 근로복지공단:
                        list = 근로복지공단NameList;
                        break;
                    case 금융:
                        list = 금융리스트NameList;
                        break;
                    case 운송:
                        list = 운송리스트NameList;
                        break;
                    case 기업마당:
                        list = 기업마당리스트NameList;
                        break;
                    case 기업협회:
                        list = 기업협회리스트NameList;
                        break;
                    case 더존페이:
                        list = 더존페이리스트NameList;
                        break;
                    case 국민연금관리공단:
                        list = 국민연금리스트NameList;
                        break;
                    case 보험연계:
                        list = 보험연계리스트NameList;
                        break;
                    case 경찰청:
                        list = 경찰청리스트NameList;
                        break;
                    case 국민건강보험공단:
                        list = 국민건강보험공단리스트NameList;
                        break;
                    case 질병관리본부:
                        list = 질병관리본부리스트NameList;
                        break;
                    case 건강보험심사평가원:
                        list = 건강보험심사평가원리스트NameList;
                        break;
                    case 자동차365:
                        list = 자동차365리스트NameList;
                        break;
                    case 행정안전부:
                        list = 행정안전부리스트NameList;
                        break;
                    case 유니패스:
                        list = 유니패스리스트NameList;
                        break;
                    case 국토교통부:
                        list = 국토교통부리스트NameList;
                        break;
                    case 공정거래위원회:
                        list = 공정거래위원회리스트NameList;
                        break;
                    case 한국거래소:
                        list = 한국거래소리스트NameList;
                        break;
                    case 스토어:
                        list = 스토어리스트NameList;
                        break;
                    default:
                        list = codeList;
                        break;
                }
                // Returns a fresh List built from the chosen name array, so callers may modify it
                // freely.
                return new List<string>(list);
            }
            // String routing is identical to ListCode, case for case, so a sub-code that falls
            // back there also falls back here to all non-IE names.
            switch (strCB구분)
            {
                case "C":
                    list = cardNameList;
                    break;
                case "B":
                    list = bankNameList;
                    break;
                case "N":
                    switch (strCB코드)
                    {
                        case "71":
                            list = 홈택스NameList;
                            break;
                        case "73":
                            list = 홈택스3NameList;
                            break;
                        case "75":
                            list = 홈택스WEB리스트NameList;
                            break;
                        case "77":
                            list = 휴폐업NameList;
                            break;
                        default:
                            list = codeList;
                            break;
                    }
                    break;
                case "E":
                    switch (strCB코드)
                    {
                        case "81":
                            list = 신금협NameList;
                            break;
                        case "82":
                            list = 통신판매사업자NameList;
                            break;
                        case "84":
                            list = 환율조회NameList;
                            break;
                        case "86":
                            list = KOITA연구소조회리스트;
                            break;
                        case "88":
                            list = 네이버NameList;
                            break;
                        case "89":
                            list = 금융결제원NameList;
                            break;
                        case "91":
                            list = 다음NameList;
                            break;
                        case "92":
                            list = 대법원NameList;
                            break;
                        case "93":
                            list = 인터넷등기소NameList;
                            break;
                        case "94":
                            list = 기업정보NameList;
                            break;
                        case "95":
                            list = 노란우산NameList;
                            break;
                        default:
                            list = codeList;
                            break;
                    }
                    break;
                case "T":
                    switch (strCB코드)
                    {
                        case "T1":
                            list = 현대Hmall리스트NameList;
                            break;
                        case "T2":
                            list = 위택스리스트NameList;
                            break;
                        case "T3":
                            list = 근로복지공단NameList;
                            break;
                        case "T4":
                            list = 금융리스트NameList;
                            break;
                        case "T5":
                            list = 운송리스트NameList;
                            break;
                        case "T6":
                            list = 기업마당리스트NameList;
                            break;
                        case "T7":
                            list = 기업협회리스트NameList;
                            break;
                        case "T8":
                            list = 더존페이리스트NameList;
                            break;
                        default:
                            list = codeList;
                            break;
                    }
                    break;
                case "G":
                    switch (strCB코드)
                    {
                        case "G2":
                            list = 국민연금리스트NameList;
                            break;
                        case "G3":
                            list = 보험연계리스트NameList;
                            break;
                        case "G4":
                            list = 경찰청리스트NameList;
                            break;
                        case "G6":
                            list = 국민건강보험공단리스트NameList;
                            break;
                        case "G7":
                            list = 질병관리본부리스트NameList;
                            break;
                        case "G8":
                            list = 건강보험심사평가원리스트NameList;
                            break;
                        case "G5":
                            list = 자동차365리스트NameList;
                            break;
                        case "G9":
                            list = 행정안전부리스트NameList;
                            break;
                        case "A1":
                            list = 국토교통부리스트NameList;
                            break;
                        case "A2":
                            list = 유니패스리스트NameList;
                            break;
                        case "A3":
                            list = 공정거래위원회리스트NameList;
                            break;
                        case "A4":
                            list = 한국거래소리스트NameList;
                            break;
                        default:
                            list = codeList;
                            break;
                    }
                    break;
                case "S":
                    list = 스토어리스트NameList;
                    break;
                default:
                    list = codeList;
                    break;
            }
            // Never null; for an unknown category or sub-code it returns the full non-IE name
            // list, not an empty list.
            return new List<string>(list);
        }
    }
}
