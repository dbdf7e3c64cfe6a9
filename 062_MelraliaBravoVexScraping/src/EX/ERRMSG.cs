/*
 * Holds a fixed catalog of user-facing Korean error texts for the scraping program. Each entry is
 * a public string constant whose text begins with its own code in square brackets, so a message
 * carries its code wherever it is shown or logged. The codes are grouped by leading digit: 1xxx
 * login and certificate failures, 2xxx bad or absent input, 3xxx empty or unavailable data, 4xxx
 * parsing and changed pages, 5xxx security module and system faults, 6xxx site access, 8xxx
 * security modules not installed, 9xxx service module loading. A few texts contain
 * composite-format placeholders that must be filled before display.
 */
namespace Melralia.BravoVex.Scraping.EX
{
    /// <summary>
    /// The class is sealed and holds only const members, so it is used through its type name. Const
    /// values are compiled into every assembly that references them, so an edited message text
    /// reaches a caller only after that caller is rebuilt.
    /// </summary>
    public sealed class ERRMSG
    {
        #region [Error Code : ECE1XXX (c/s) 인증서버 에러]

        /// <summary>
        /// Each message starts with a bracketed code that repeats the constant's name, so a caller
        /// or log reader can recover the code from the text alone. Keep the two identical when
        /// adding or renaming an entry.
        /// </summary>
        public const string ECE1001 = "[ECE1001] 입력하신 아이디 혹은 비밀번호가 일치하지 않습니다.";
        public const string ECE1002 = "[ECE1002] 자동 로그아웃 되었습니다. 다시 로그인하시기 바랍니다.";
        public const string ECE1003 = "[ECE1003] 로그인이 정상적으로 이루어지지 않았습니다.";
        public const string ECE1004 = "[ECE1004] 로그아웃이 정상적으로 이루어지지 않았습니다.";
        public const string ECE1005 = "[ECE1005] 로그인 비밀번호 오류횟수가 초과되었습니다.";
        public const string ECE1006 = "[ECE1006] 공인인증서 로그인이 실패하였습니다.";
        public const string ECE1007 = "[ECE1007] 입력하신 아이디가 일치하지 않습니다.";
        public const string ECE1008 = "[ECE1008] 입력하신 비밀번호가 일치하지 않습니다.";
        public const string ECE1009 = "[ECE1009] 비밀번호 입력오류 상태입니다. 홈페이지에 접속하여 해제 또는 재등록하시기 바랍니다.";
        /// <summary>
        /// {0} is a composite-format placeholder; the sentence reads as "not a member of {0}", so
        /// it takes the site name. string.Format(ECE1010, name) fills it, while showing the
        /// constant unformatted leaves the braces in the text.
        /// </summary>
        public const string ECE1010 = "[ECE1010] {0}에 가입하지 않은 회원이거나 공인인증서가 등록되지 않았습니다. 가입 및 공인인증서 등록여부를 확인하세요.";
        public const string ECE1011 = "[ECE1011] 아이디조회 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
        public const string ECE1012 = "[ECE1012] 로그인 정보가 맞지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
        public const string ECE1013 = "[ECE1013] 공인인증서조회 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
        public const string ECE1014 = "[ECE1014] USB인증서조회 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
        public const string ECE1015 = "[ECE1015] 빠른조회 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
        public const string ECE1016 = "[ECE1016] 조회구분값이 없습니다. 로그인 정보를 확인해 주시기 바랍니다.";
        public const string ECE1017 = "[ECE1017] 아이디의 개인, 기업 구분을 다시 확인해 주시길 바랍니다.";
        public const string ECE1018 = "[ECE1018] 인증서 선택을 취소하였습니다.";
        public const string ECE1019 = "[ECE1019] 폐기된 인증서입니다.";
        public const string ECE1020 = "[ECE1020] 등록되지 않은 인증서입니다.";
        public const string ECE1021 = "[ECE1021] 공인인증서 전자서명값 생성에 실패하였습니다.";
        public const string ECE1022 = "[ECE1022] 로그인후 사업자번호 조회시 오류가 발생하였습니다.";
        public const string ECE1023 = "[ECE1023] 해지된 고객입니다. 로그인 정보를 다시 확인해 주시길 바랍니다.";
        public const string ECE1024 = "[ECE1024] 인증서 목록을 찾을수 없습니다. 보안모듈을 확인해 주시길 바랍니다.";
        public const string ECE1025 = "[ECE1025] 유효기간이 만료된 인증서 입니다.";

        /// <summary>
        /// The text ends with a trailing space, as ECE1027 does, so code that compares or trims
        /// message text should not assume there is none.
        /// </summary>
        public const string ECE1026 = "[ECE1026] 비정상적인 종료로 인하여 서버세션이 아직 살아있습니다. 10분 후에 다시 시도해 주시기 바랍니다. ";
        /// <summary>
        /// Unlike most entries in this region, this text is tied to one card issuer's site policy
        /// and asks the user to register a new password on first login.
        /// </summary>
        public const string ECE1027 = "[ECE1027] 우리카드 분사에 따른 홈페이지 보안 정책 강화와 안전한 금융거래를 위하여 기존 우리은행 홈페이지와 동일한 ID로 우리카드 홈페이지를 이용하셨던 고객님께서는 새롭게 비밀번호를 등록하여 주시기 바랍니다.  편리한 이용을 위해 우리은행 홈페이지 아이디/비밀번호를 동일하게 사용하실 수 있습니다. (최초 로그인시 비밀번호 재등록 필수) ";
        public const string ECE1028 = "[ECE1028] 새마을금고 인터넷뱅킹 재구축에 따른 회원기본정보 통합으로 새마을금고 사이트에서 회원기본정보 수정 후 `기초정보등록` 메뉴에서 비밀번호를 갱신하셔야 자료수집이 가능합니다."; // 새마을금고 로그인 시
        public const string ECE1029 = "[ECE1029] 이용자 비밀번호 등록 기간이 경과되었습니다. 해당 은행을 방문하여 재등록하시기 바랍니다."; // 새마을금고 로그인 시
        public const string ECE1030 = "[ECE1030] 이용자 비밀번호가 등록되어 있지 않습니다. 해당 은행 사이트를 방문하여 이용자 비밀번호를 등록 후 이용하시기 바랍니다."; // KB Star 뱅킹 로그인시
        public const string ECE1031 = "[ECE1031] 12개월 이상 미접속 사용자의 경우에는 장기미사용으로 인한 인터넷뱅킹 사용이 제한됩니다. 해당 은행에 문의하시기 바랍니다."; // 씨티은행 로그인시
        public const string ECE1032 = "[ECE1032] 지금 접속한 PC는 안심로그인 이용 PC로 등록되지 않아 로그인이 차단되었습니다. 해당 은행에 문의하시기 바랍니다.";  // KB Star 뱅킹 로그인시
        public const string ECE1033 = "[ECE1033] 인터넷뱅킹 미가입 고객이십니다. 해당 은행을 방문하여 가입 후 이용하시기 바랍니다.";
        public const string ECE1034 = "[ECE1034] 비밀번호 미등록 이용자입니다. 홈페이지 비밀번호를 등록 후 이용해 주시기 바랍니다.";
        public const string ECE1035 = "[ECE1035] KEBiNet 가입고객입니다. 인터넷뱅킹 ID로 다시 시도해 주시기 바랍니다."; // 외환은행
        public const string ECE1036 = "[ECE1036] 인증서에 2개 이상의 사업체가 등록되어 있습니다. 홈페이지에서 확인해 보시기 바랍니다."; // 외환은행
        public const string ECE1037 = "[ECE1037] 인증서 목록에서 인증서를 찾을수 없습니다. 인증서를 다시 확인해 주시기 바랍니다."; // 외환은행
        public const string ECE1038 = "[ECE1038] 그래픽 인증 서비스가 등록되어 있습니다. 해당 은행 사이트에서 그래픽 인증 서비스 해지 후 이용하시기 바랍니다."; // 외환은행
        public const string ECE1039 = "[ECE1039] 부산은행 신인터넷뱅킹 변경으로 해당 사이트에서 아이디조회 서비스를 지원하지 않습니다.";

        /// <summary>
        /// Numbering resumes at 1044 after 1039, and codes 1040 to 1043 have no constant in this
        /// class. Check the existing names before giving one of those values to a new entry.
        /// </summary>
        public const string ECE1044 = "[ECE1044] 동일한 계정으로 이중로그인이 되어 통합인증이 종료되었습니다. 잠시 후 다시 시도해 주시기 바랍니다."; // 홈택스 에러
        public const string ECE1045 = "[ECE1045] 개인으로 등록되어 있는 아이디입니다. 개인사업자로 회원가입후 다시 등록하여 조회해 주시기 바랍니다."; // 로그인 Flag 개인로그인시
        public const string ECE1046 = "[ECE1046] 재발급 받으신 인증서는 다시 등록하시고 사용 하시기 바랍니다."; // 기업공인인증서 로그인시 DN정보가 서버에 없을 때
        public const string ECE1047 = "[ECE1047] 인증서가 등록되지 않은 아이디입니다. 홈페이지에서 확인후 다시 시도해 주시기 바랍니다."; // 광주은행
        /// <summary>
        /// Holds only the bracketed code and a trailing space, so appending any text to it yields a
        /// message under code ECE1100. Every region in this class closes with such an entry whose
        /// code ends in 100.
        /// </summary>
        public const string ECE1100 = "[ECE1100] ";

        #endregion

        #region [Error Code : EIE2XXX (s/p) 인자 에러]

        /// <summary>
        /// Input errors describe values supplied to a scraping request that are absent, malformed,
        /// of the wrong length, out of range, or rejected by the target site.
        /// </summary>
        public const string EIE2001 = "[EIE2001] 입력 파라미터 정보가 누락되었습니다. 확인 후 다시 입력해 주세요.";
        public const string EIE2002 = "[EIE2002] 입력 파라미터의 형식이 정의된 형식과 일치하지 않습니다.";
        public const string EIE2003 = "[EIE2003] 입력 파라미터의 길이가 잘못되었습니다.";
        /// <summary>
        /// Date-range rule for queries: the end date must come after the start date. EIE2026 adds
        /// that the end date may not be later than the current day.
        /// </summary>
        public const string EIE2004 = "[EIE2004] 조회 종료일은 시작일보다 커야합니다.";
        public const string EIE2005 = "[EIE2005] 조회기간 입력이 잘못되었습니다.";
        public const string EIE2006 = "[EIE2006] 잘못된 카드번호입니다. 카드번호를 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2007 = "[EIE2007] 잘못된 계좌번호입니다. 계좌번호를 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2008 = "[EIE2008] 계좌비밀번호가 틀렸습니다. 계좌비밀번호를 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2009 = "[EIE2009] 주민(사업자)번호가 틀렸습니다. 주민(사업자)번호를 확인 후 다시 이용하시기 바랍니다."; // 외환
        public const string EIE2010 = "[EIE2010] 세무대리인의 관리번호와 일치하지 않습니다. 관리번호를 확인 후 다시 이용하시기 바랍니다."; // 이세로
        public const string EIE2011 = "[EIE2011] 잘못된 가맹점번호입니다. 가맹점 번호를 확인 후 다시 이용하시기 바랍니다."; // 이세로
        /// <summary>
        /// {0} takes the business registration number that the site did not find, and it appears
        /// inside the parentheses.
        /// </summary>
        public const string EIE2012 = "[EIE2012] 이세로 사이트에서 요청하신 사업자번호({0})가 조회되지 않습니다.";
        public const string EIE2013 = "[EIE2013] 빠른조회등록계좌가 아닙니다. 인터넷뱅킹에서 등록 후 다시 이용하시기 바랍니다.";
        public const string EIE2014 = "[EIE2014] 조회가능한 계좌번호가 없습니다. 홈페이지에서 확인후 이용하시기 바랍니다.";
        public const string EIE2015 = "[EIE2015] 등록된 계정정보로 조회할수 없습니다."; // 신한카드 기업회원의 경우 법인등록번호가 없는 경우
        public const string EIE2016 = "[EIE2016] 존재하지 않는 서비스입니다."; // 신한카드 세가지 서비스에 가입하지 않은 고객일 경우
        public const string EIE2017 = "[EIE2017] 잘못된 아이디입니다. 아이디를 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2018 = "[EIE2018] 잘못된 패스워드입니다. 패스워드를 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2019 = "[EIE2019] 잘못된 인증서명입니다. 인증서명을 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2020 = "[EIE2020] 잘못된 인증서비밀번호입니다. 인증서비밀번호를 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2021 = "[EIE2021] 잘못된 조회일입니다. 조회일을 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2022 = "[EIE2022] 세무대리관리번호의 비밀번호가 잘못되었습니다. 세무대리관리번호의 비밀번호를 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2023 = "[EIE2023] 조회가능한 카드번호가 없습니다. 홈페이지에서 확인 후 이용하시기 바랍니다."; // 이세로
        /// <summary>
        /// Takes two arguments: {0} names what the password is for and {1} gives its required digit
        /// count. For example, string.Format(EIE2024, "계좌", 4) gives "[EIE2024] 계좌 비밀번호는 4 자리로 입력해
        /// 주시길 바랍니다." Passing fewer than two arguments makes string.Format throw a FormatException.
        /// </summary>
        public const string EIE2024 = "[EIE2024] {0} 비밀번호는 {1} 자리로 입력해 주시길 바랍니다.";
        /// <summary>
        /// {0} is the earliest date from which the site allows queries, and the text asks the user
        /// to check the query period.
        /// </summary>
        public const string EIE2025 = "[EIE2025] 조회기간을 확인 해 주시기 바랍니다. {0} 부터 조회 가능합니다.";
        public const string EIE2026 = "[EIE2026] 조회 종료 일자는 현재일보다 작거나 같아야 합니다.";
        public const string EIE2027 = "[EIE2027] {0} 계좌는 조회서비스를 지원하지 않습니다.";
        public const string EIE2028 = "[EIE2028] 주민등록번호가 틀렸습니다. 주민등록번호를 확인 후 다시 이용하시기 바랍니다."; // 국민/삼성/SC은행 //
        public const string EIE2029 = "[EIE2029] 사업자번호가 틀렸습니다. 사업자번호를 확인 후 다시 이용하시기 바랍니다."; // 국민/삼성/SC은행 //
        public const string EIE2030 = "[EIE2030] 카드비밀번호가 틀렸습니다. 카드비밀번호를 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2031 = "[EIE2031] 보안계좌 등록중입니다. 홈페이지에서 확인 후 이용하시기 바랍니다.";
        public const string EIE2032 = "[EIE2032] 계좌비밀번호가 누락되었습니다. 계좌비밀번호를 입력 후 다시 이용하시기 바랍니다."; // s/p 계좌비밀번호 미입력
        public const string EIE2033 = "[EIE2033] 본인명의의 계좌만 조회 및 거래가 가능합니다. 입력하신 계좌번호를 확인하시기 바랍니다.";
        public const string EIE2034 = "[EIE2034] 인증서 만료일이 다릅니다. 인증서 만료일을 다시 확인해 주시길 바랍니다.";
        public const string EIE2035 = "[EIE2035] 최대건수를 초과하였습니다. 영업점이나 콜센터를 이용해 주십시오.";
        public const string EIE2036 = "[EIE2036] 사업자총괄관리자 고객은 조회서비스를 지원하지 않습니다. 법인 일반 고객으로 로그인 해 주시기 바랍니다."; // 기업은행에서 총괄관리자 로그인시 에러
        public const string EIE2037 = "[EIE2037] 회계담당자 아이디외에는 조회서비스를 지원하지 않습니다. 회계담당자 아이디로 로그인 해 주시기 바랍니다."; // 기업은행에서 관리자 로그인시 에러
        public const string EIE2038 = "[EIE2038] MAS 사업자 정보조회 동의가 되어있지 않습니다. 홈페이지에서 다시 확인해 주시기 바랍니다."; // 기업은행
        public const string EIE2039 = "[EIE2039] 카드번호가 정확하지 않습니다. 카드번호를 다시 확인해 주시기 바랍니다."; // 현대카드 로그인 실패시
        public const string EIE2040 = "[EIE2040] 해지된 카드 입니다. 카드번호를 확인 후 다시 이용하시기 바랍니다."; // 현대카드
        /// <summary>
        /// {0} takes the card's current status text; the sentence states that only cards in the
        /// normal status can be queried.
        /// </summary>
        public const string EIE2041 = "[EIE2041] 카드 상태가 {0} 상태 입니다. `정상` 상태의 카드번호만 조회 가능합니다.  카드사 사이트에서 카드 상태를 확인바랍니다."; // 현대카드
        public const string EIE2042 = "[EIE2042] 해지된 계좌 입니다. 계좌번호를 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2043 = "[EIE2043] 조회일이 입력되지 않았습니다. 조회일을 다시 확인해 주시기 바랍니다.";
        public const string EIE2044 = "[EIE2044] BC카드를 소지하신 고객님만 조회할 수 있습니다. BC카드를 소지하고 있으시다면 해당 카드사 사이트에서 회원정보를 변경 후 다시 이용하시기 바랍니다.";
        public const string EIE2045 = "[EIE2045] 고객님의 보유카드정보에 유효한 카드가 존재하지 않습니다. 자세한 사항은 해당 카드사 고객센터로 문의하시기 바랍니다.";
        public const string EIE2046 = "[EIE2046] 안전계좌서비스에 등록된 계좌번호와 일치하지 않습니다. 계좌번호를 확인 후 다시 이용하시기 바랍니다.";
        /// <summary>
        /// EIE2047 and EIE2048 differ only in the count of consecutive wrong account-password
        /// entries, three versus five. Choose the one that matches the limit the target site
        /// reports.
        /// </summary>
        public const string EIE2047 = "[EIE2047] 계좌 비밀번호를 3회 연속 잘못 입력하여 서비스가 제한 되어있는 상태입니다. 반드시 해당 은행 영업점에 방문하여 조치 후 이용하시기 바랍니다.";
        public const string EIE2048 = "[EIE2048] 계좌 비밀번호를 5회 연속 잘못 입력하여 서비스가 제한 되어있는 상태입니다. 반드시 해당 은행 영업점에 방문하여 조치 후 이용하시기 바랍니다.";
        public const string EIE2049 = "[EIE2049] 입력된 이동식 디스크를 찾을수 없습니다.";
        public const string EIE2050 = "[EIE2050] 홈페이지가 변경되어 CVC코드가 필요합니다. 등록 메뉴에서 CVC정보를 입력 해 주시기 바랍니다.";
        public const string EIE2051 = "[EIE2051] 잘못된 CVC코드입니다. CVC코드를 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2052 = "[EIE2052] 서비스 이용제한 신고등록된 고객입니다. 해당 은행에서 서비스 이용제한 해제 후 거래하시기 바랍니다.";
        /// <summary>
        /// {0} takes the currency code that did not match the account. EIE2054 is the counterpart
        /// used when no currency code was given at all.
        /// </summary>
        public const string EIE2053 = "[EIE2053] 해당 계좌번호와 통화코드({0})가 일치하지 않습니다. 해당 은행 홈페이지에서 확인 후 다시 이용하시기 바랍니다.";
        public const string EIE2054 = "[EIE2054] 통화코드가 누락되었습니다. 통화코드를 입력 후 다시 이용하시기 바랍니다.";
        public const string EIE2055 = "[EIE2055] 이세로 홈페이지에서 조회가능한 기간을 확인하신 후 다시 이용해 주시기 바랍니다.";
        public const string EIE2056 = "[EIE2056] 해당 사업자(주민)등록번호에 수임의뢰가 되어 있지 않거나 정보제공에 동의하지 않았습니다. 사업자(주민)등록번호를 확인후 이용 하시기 바랍니다.";
        public const string EIE2057 = "[EIE2057] 해당 안전계좌번호는 6개월 미사용 상태입니다. 해당 은행 홈페이지에서 재신청 후 이용하시기 바랍니다.";
        public const string EIE2058 = "[EIE2058] 이체 비밀번호가 등록되어 있지 않습니다. 해당 은행 사이트를 방문하여 이체 비밀번호를 등록 후 이용하시기 바랍니다.";
        public const string EIE2059 = "[EIE2059] 세무대리관리번호의 비밀번호가 누락되었습니다. 세무대리관리번호의 비밀번호를 입력 후 다시 이용하시기 바랍니다.";
        public const string EIE2060 = "[EIE2060] 세무대리관리번호의 비밀번호 오류횟수가 초과되었습니다.";
        public const string EIE2061 = "[EIE2061] 세무대리관리번호가 누락되었습니다. 세무대리관리번호를 입력 후 다시 이용하시기 바랍니다.";
        /// <summary>
        /// EIE2062 to EIE2067 each report one required field left empty: login ID, login password,
        /// certificate name, certificate password, account number and card number.
        /// </summary>
        public const string EIE2062 = "[EIE2062] 로그인 아이디가 누락되었습니다. 로그인 아이디를 입력 후 다시 이용하시기 바랍니다.";
        public const string EIE2063 = "[EIE2063] 로그인 비밀번호가 누락되었습니다. 로그인 비밀번호를 입력 후 다시 이용하시기 바랍니다.";
        public const string EIE2064 = "[EIE2064] 인증서명이 누락되었습니다. 인증서명을 입력 후 다시 이용하시기 바랍니다.";
        public const string EIE2065 = "[EIE2065] 인증서 비밀번호가 누락되었습니다. 인증서 비밀번호를 입력 후 다시 이용하시기 바랍니다.";
        public const string EIE2066 = "[EIE2066] 계좌번호가 누락되었습니다. 계좌번호를 입력 후 다시 이용하시기 바랍니다.";
        public const string EIE2067 = "[EIE2067] 카드번호가 누락되었습니다. 카드번호를 입력 후 다시 이용하시기 바랍니다.";

        public const string EIE2100 = "[EIE2100] ";
        #endregion

        #region [Error Code : EDE3XXX (db/table) 데이터/테이블 에러]
        /// <summary>
        /// Data errors mean the query ran but returned no rows or an ambiguous result, or the
        /// requested information is offered only in certain filing periods.
        /// </summary>
        public const string EDE3001 = "[EDE3001] 조회되는 데이터가 없습니다.";
        public const string EDE3002 = "[EDE3002] 수임납세자 전환시 사업자번호가 여러건 조회되고 있습니다. 홈페이지에서 확인 후 이용하시기 바랍니다."; // 홈택스
        public const string EDE3003 = "[EDE3003] 소득세 신고 안내 정보 서비스는 소득세 확정신고기간(5월)에만 제공됩니다."; // 홈택스
        public const string EDE3004 = "[EDE3004] 부가가치세 예정고지 세액조회 - 확정신고기간(1월,7월)에 제공 됩니다."; // 홈택스
        public const string EDE3005 = "[EDE3005] 홈페이지 당일가입자는 조회를 하실수 없으니 확인 후 이용하시기 바랍니다."; // 홈택스
        public const string EDE3006 = "[EDE3006] 부가가치세 신고기간(예정, 확정)에만 조회할 수 있습니다.";  // 홈택스
        public const string EDE3007 = "[EDE3007] 조회기간에 해당하는 거래내역 건수가 많아서 조회되지 않으므로 조회기간을 줄여서 조회하시기 바랍니다.";  // 홈택스
        public const string EDE3100 = "[EDE3100] ";
        #endregion

        #region [Error Code : EPE4XXX (parsing) 파싱 에러]
        /// <summary>
        /// Parsing errors mean the fetched page or result could not be read into the expected form,
        /// including pages whose layout no longer matches.
        /// </summary>
        public const string EPE4001 = "[EPE4001] 데이터 파싱에 실패하였습니다.";
        public const string EPE4002 = "[EPE4002] 홈페이지가 변경되었습니다.";
        public const string EPE4003 = "[EPE4003] 보안모듈 에러로 인하여 정상처리하지 못했습니다. 보안모듈을 재설치 해주시기 바랍니다. (암호화 부분 없음)";
        public const string EPE4004 = "[EPE4004] 등록되지 않은 가맹점입니다."; // 이세로
        public const string EPE4005 = "[EPE4005] 수임납세자 전환 오류입니다."; // 홈택스
        public const string EPE4006 = "[EPE4006] 일시적인 사이트 장애로 인하여 조회가 되지 않습니다. 잠시후 다시 시도해 주시기 바랍니다."; // 이세로
        /// <summary>
        /// Describes a result table with fewer fields than the count defined for it, so column
        /// positions cannot be relied on.
        /// </summary>
        public const string EPE4007 = "[EPE4007] 결과 Table Field가 정의된 개수보다 작습니다.";
        public const string EPE4008 = "[EPE4008] 보안모듈 에러로 인하여 정상처리하지 못했습니다. 보안모듈을 재설치 해주시기 바랍니다. (복호화 실패)";
        public const string EPE4009 = "[EPE4009] 분기별 거래 건수가 4,000건 초과인 사업자는 관할 세무서를 방문하여 대상자료를 다운받으신 후 매입세액을 결정하여 세무서에 제출하십시오."; // 홈택스
        public const string EPE4010 = "[EPE4010] 준회원은 이용하실 수 없는 서비스 입니다. 정회원 가입 후 이용하여 주시길 바랍니다."; // 홈택스
        public const string EPE4011 = "[EPE4011] 결과페이지에서 총건수를 찾을수 없습니다.";
        /// <summary>
        /// Takes three arguments that fill the sentence in order; by the text, {2} is the result
        /// count, and the site refuses queries above 1000 rows.
        /// </summary>
        public const string EPE4012 = "[EPE4012] 여신금융협회 매입내역 {0} {1} 조회건수가 {2}건으로 1000건이 넘어가면 조회가 불가능하니 확인하시기 바랍니다."; // 홈택스
        public const string EPE4013 = "[EPE4013] 이세로 목록조회(분기)에서 1000건이상이면 조회되지 않으므로 목록조회(일)로 다시 조회하시기 바랍니다.";// 이세로
        public const string EPE4014 = "[EPE4014] 비씨카드 승인내역조회(회계양식) 에서 필수값(승인일자, 승인시간, 승인번호, 승인금액(원화), 승인금액(외화), 카드번호)이 없습니다. 홈페이지 회계양식 디자인 메뉴에서 확인해 주시길 바랍니다.";
        public const string EPE4015 = "[EPE4015] 이세로 분기별조회는 1000건 이상 조회할 수 없습니다. 일별조회 또는 월별조회를 사용하시기 바랍니다.";// 이세로
        /// <summary>
        /// {0} takes the name of the field that could not be located on the site, shown inside
        /// single quotes.
        /// </summary>
        public const string EPE4016 = "[EPE4016] 사이트에서 '{0}' 필드를 찾을수 없습니다.";
        public const string EPE4017 = "[EPE4017] 조회된 기간의 목록정보에서 형식에 맞지 않는 종사업장번호가 조회됩니다. 홈페이지에서 다시 확인해 주시기 바랍니다."; // 홈택스

        public const string EPE4100 = "[EPE4100] ";
        #endregion

        #region [Error Code : ESE5XXX (security) 보안모듈 에러]
        /// <summary>
        /// Security and system errors cover failures inside the browser security,
        /// keyboard-protection or encryption modules, plus general conditions such as memory
        /// faults, timing limits and blocked logins.
        /// </summary>
        public const string ESE5001 = "[ESE5001] SOLNONEXMagicLineMBX 보안 모듈에 오류가 발생했습니다.";
        public const string ESE5002 = "[ESE5002] 처리 중 예상치 못한 오류가 발생했습니다.";
        public const string ESE5003 = "[ESE5003] TouchEn Key Keyboard Protector 키보드 보안 모듈에 오류가 발생했습니다.";
        public const string ESE5004 = "[ESE5004] XecureWeb 보안 모듈에 오류가 발생했습니다.";
        public const string ESE5005 = "[ESE5005] 스피드 조회는 최종거래를 하신 후 30초 후에 다시 조회가 가능합니다."; // 이세로
        public const string ESE5006 = "[ESE5006] Initech 6 보안 모듈에 오류가 발생했습니다.";
        public const string ESE5007 = "[ESE5007] Initech 7(SHTTP) 보안 모듈에 오류가 발생했습니다.";
        public const string ESE5008 = "[ESE5008] SoftCamp Secure KeyStroke 4.0 키보드 보안 모듈에 오류가 발생했습니다.";
        public const string ESE5009 = "[ESE5009] MyKeyDefense 2.5 (MKD25) 키보드 보안모듈 작업중 오류가 발생했습니다.";
        public const string ESE5010 = "[ESE5010] 암호화 작업중 정상처리 하지 못했습니다. 잠시 후 다시 시도해 주시기 바랍니다.";
        /// <summary>
        /// The text names yyyy-MM-dd as the date format the user's PC must be set to.
        /// </summary>
        public const string ESE5011 = "[ESE5011] 사용자PC의 날짜설정에 문제가 있습니다. 제어판의 국가 및 언어 메뉴에서 날짜설정을 yyyy-MM-dd로 변경하여 주시기바랍니다.";
        public const string ESE5012 = "[ESE5012] 보안모듈 오류로 인하여 작업에 실패하였습니다. 보안모듈을 재설치하고 다시 시도해 주시기 바랍니다.";
        public const string ESE5013 = "[ESE5013] 가상화 환경에서 Form 생성 에러로 인하여 프로그램을 다시 시작해야 합니다.";
        /// <summary>
        /// {0} appears twice, and both places are filled by the same first argument, so
        /// string.Format(ESE5014, name) puts one site name into both.
        /// </summary>
        public const string ESE5014 = "[ESE5014] {0} 홈페이지 오류로 인하여 조회할 수 없는 상태입니다. {0} 고객센터로 문의해 주시기 바랍니다.";
        public const string ESE5015 = "[ESE5015] 설정하신 업무시간이 아닙니다. 해당 은행에서 업무시간을 재설정 해 주시기 바랍니다.";
        public const string ESE5016 = "[ESE5016] 해당카드사에서 보안정책상 사고를 미연에 방지하고자 비정상 로그인 접속을 차단하고 있습니다. 정상 사용고객께서는 다시 조회하여 거래 이상유무를 확인하여 주시기 바랍니다. 같은 현상이 반복되시면 해당카드사로 문의하여 주시기 바랍니다.";
        public const string ESE5017 = "[ESE5017] 키보드보안 모듈 오류로 인해 비밀번호가 정상적으로 암호화되지 않았습니다. 잠시 후 다시 시도해 주시기 바랍니다.";
        public const string ESE5018 = "[ESE5018] 일시적인 오류로 인하여 인증서목록 화면이 정상적으로 실행되지 않았습니다. 잠시후 다시 시도해 주시기 바랍니다.";
        /// <summary>
        /// Although it sits in this region, the text concerns a scheduler's validation that judged
        /// an account to be a foreign-currency account and skipped loading it.
        /// </summary>
        public const string ESE5019 = "[ESE5019] 스케줄러가 데이터 유효성 검사 중 외화계좌로 판단되어 적재하지 않습니다.";
        /// <summary>
        /// {0} names a program that is currently running and must be closed before retrying.
        /// </summary>
        public const string ESE5020 = "[ESE5020] 현재 {0} 가 실행중이므로 종료 후 다시 시도해 주시기 바랍니다."; // 홈택스
        public const string ESE5021 = "[ESE5021] 홈택스 사이트(https://www.hometax.go.kr)에서 정상적인 로그인이 되는지 확인하신 후 다시 시도해 주시기 바랍니다.";// 홈택스
        public const string ESE5022 = "[ESE5022] {0} 홈페이지를 접속하여 암호화 모듈을 업데이트 하시기 바랍니다.";
        public const string ESE5023 = "[ESE5023] MSXML 모듈에서 오류가 발생하였습니다. MSXML을 재설치 하시기 바랍니다.";
        public const string ESE5024 = "[ESE5024] 일시적인 시스템 장애입니다. 잠시후 다시 시도해 주시기 바랍니다.";
        public const string ESE5025 = "[ESE5025] 메모리 오류가 발생하였습니다. 잠시 후 다시 시도해 주시기 바랍니다.";

        public const string ESE5100 = "[ESE5100] ";
        #endregion

        #region [Error Code : ENE6XXX (network) 네트워크 (사이트) 에러]
        /// <summary>
        /// Network and site errors mean the target site is slow or unreachable, outside its service
        /// hours, or blocking access.
        /// </summary>
        public const string ENE6001 = "[ENE6001] 현재 사이트가 원활하지 않습니다. 잠시 후 다시 시도해주세요.";
        public const string ENE6002 = "[ENE6002] 이세로 사이트에서 접속을 차단하였습니다.";
        public const string ENE6003 = "[ENE6003] 서비스 가능시간이 아닙니다. 서비스 가능시간에 다시 시도해 주시기 바랍니다.";
        public const string ENE6004 = "[ENE6004] 농협은행은 매월 셋째 월요일 23:55(전일) ~ 04:00 (단, 월요일이 공휴일인 경우 익영업일) 시스템 정기점검으로 모든 서비스 제공이 중단되므로 서비스 가능시간에 다시 시도해 주시기 바랍니다."; // 농협


        /// <summary>
        /// ENE6098 and ENE6099 sit at the top of the region, apart from the sequential codes. The
        /// first reports a job cancelled after the site blocked access, and the second a job
        /// cancelled because a block was likely.
        /// </summary>
        public const string ENE6098 = "[ENE6098] 이세로 사이트에서 접속을 차단하여 작업을 취소하였습니다.";
        public const string ENE6099 = "[ENE6099] 이세로 사이트에서 접속을 차단 할 위험이 있어 작업을 취소하였습니다. 잠시 후 다시 시도해 주시기 바랍니다.";// 이세로

        public const string ENE6100 = "[ENE6100] ";

        #endregion

        #region [Error Code : ECE7XXX (unused 미사용) 사용되지 않는 에러]
        /// <summary>
        /// This region has only its code-prefix entry and no numbered messages.
        /// </summary>
        public const string ECE7100 = "[ECE7100] ";
        #endregion

        #region [Error Code : EIE8XXX (unused 미사용) 보완용 에러]
        /// <summary>
        /// Each entry here reports that a named security module is not installed, whereas the 5xxx
        /// entries cover a module that is present but failing.
        /// </summary>
        public const string EIE8001 = "[EIE8001] XecureWeb 보안 모듈이 설치되어 있지 않습니다.";
        public const string EIE8002 = "[EIE8002] SOLNONEXMagicLineMBX 보안 모듈이 설치되어 있지 않습니다.";
        public const string EIE8003 = "[EIE8003] Initech 6 보안 모듈이 설치되어 있지 않습니다.";
        public const string EIE8004 = "[EIE8004] Initech 7(SHTTP) 보안 모듈이 설치되어 있지 않습니다.";
        public const string EIE8005 = "[EIE8005] SoftCamp Secure KeyStroke 4.0 키보드 보안 모듈이 설치되어 있지 않습니다.";
        public const string EIE8006 = "[EIE8006] TouchEn Key Keyboard Protector 키보드 보안 모듈이 설치되어 있지 않습니다.";
        public const string EIE8007 = "[EIE8007] WizIN-Delfino 보안 모듈이 설치되어 있지 않습니다.";
        public const string EIE8008 = "[EIE8008] INISAFE MoaSign S 보안 모듈이 설치되어 있지 않습니다.";

        public const string EIE8100 = "[EIE8100] ";
        #endregion

        #region [Error Code : ECE9XXX (using 사용) 스크래핑 모듈 에러]
        /// <summary>
        /// These cover failures while loading a service module: module not found, factory class
        /// information unavailable, factory creation failed, CreateInstance method not obtainable,
        /// or service instance creation failed.
        /// </summary>
        public const string ECE9001 = "[ECE9001] 서비스 모듈에 오류가 발생했습니다.";
        public const string ECE9002 = "[ECE9002] 서비스 모듈을 찾을 수 없습니다.";
        public const string ECE9003 = "[ECE9003] 서비스 팩토리 클래스의 정보를 얻을 수 없습니다.";
        public const string ECE9004 = "[ECE9004] 서비스 팩토리 인스턴스를 생성하는데 실패했습니다.";
        public const string ECE9005 = "[ECE9005] 서비스 모듈로부터 CreateInstance 메서드를 얻을 수 없습니다.";
        public const string ECE9006 = "[ECE9006] 서비스 인스턴스를 생성하는데 실패했습니다.";

        public const string ECE9100 = "[ECE9100] ";
        #endregion
    }
}
