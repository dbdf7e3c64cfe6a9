/*
 * Maps five selector codes to the list of input slots a scraping request needs. Each slot is
 * written as a label, a slash and a one-letter flag: M, O or X. The parameterless getList returns
 * the fixed names of all nineteen request fields. The five-argument overload builds every
 * per-service table as a local array, walks nested switches on the codes to pick one, and returns
 * a copy. Nothing is kept between calls, so the overloads share no state and can be called in any
 * order.
 */
using System.Collections.Generic;

namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// 공통 서버 통신 parameter
    /// </summary>
    public sealed class PARAMLIST
    {
        /// <summary>
        /// 전체 항목가져오기
        /// </summary>
        public static List<string> getList()
        {
            // The first five names match the five selector parameters of the other overload. The
            // remaining fourteen line up by position with the fourteen slots of the per-service
            // tables: login id and password, certificate name and password, the USB slot, 거래구분, a
            // number, start and end date, a second password, 주민사업자번호, and three options. A new
            // list is built on each call, so a caller may edit the result freely.
            return new List<string>
            {
                 "CB구분"
                ,"서비스구분"
                ,"CB코드"
                ,"조회구분"
                ,"인증서구분"
                ,"LogIn 아이디"
                ,"LogIn 비밀번호"
                ,"인증서명"
                ,"인증서 비밀번호"
                ,"USB_PIN_번호"
                ,"거래구분"
                ,"CB번호"
                ,"조회 시작 날짜"
                ,"조회 종료 날짜"
                ,"CB비밀번호"
                ,"주민사업자번호"
                ,"조회 옵션1"
                ,"조회 옵션2"
                ,"조회 옵션3"
            };
        }

        /// <summary>
        /// 각 정보별 parameter list 가져오기
        /// </summary>
        public static List<string> getList(string strCB구분 , string str서비스구분 , string strCB코드 , string str조회구분 , string str인증서구분)
        {
            // Stays null until a branch assigns a table. Several paths assign nothing, such as an
            // unknown 서비스구분 under "B", an unmatched code under "E", "T" or "S", or an unlisted
            // 인증서구분 in a certificate switch. All of these are turned into the empty table after
            // the outer switch.
            string[] target = null;

            // Holds a single empty string rather than zero elements, so the list returned for an
            // unmatched combination has Count 1. A caller that tests Count == 0 to detect an
            // unsupported combination will not see it. It has to examine the one element instead.
            string[] list_servicetype_empty = { "" };

            /*
             * CARD CB 아이디비번 , 인증서 discern "거래구분" ,"카드번호", "조회시작일자","조회종료일자","카드비밀번호"*/
            string[] list_servicetype_id = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "카드번호/M", "조회시작일자/M", "조회종료일자/M", "카드비밀번호/X", "주민사업자번호/X", "CVC코드/X", "법인개별사용/X", "비고/X" };
            // Each table here holds fourteen label/flag entries, and a slot's label can differ
            // between tables. The same position can carry a card number, merchant number, account
            // number or search value depending on the service. Compared with list_servicetype_id,
            // this certificate variant turns the login pair to X and the certificate pair to M,
            // with the USB slot O. The "C" branch picks it when 조회구분 is "2" for code "32" and
            // unlisted codes, and for code "26" when 서비스구분 is "2".
            string[] list_servicetype_gongin = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/O", "거래구분/M", "카드번호/M", "조회시작일자/M", "조회종료일자/M", "카드비밀번호/X", "주민사업자번호/X", "CVC코드/X", "법인개별사용/X", "비고/X" };
            // Matches list_servicetype_id except that the seventh slot is 가맹점번호 instead of 카드번호.
            // It is the only table reachable under "C" when 서비스구분 is "3", whatever the CB코드.
            string[] list_servicetype_card = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "가맹점번호/M", "조회시작일자/M", "조회종료일자/M", "카드비밀번호/X", "주민사업자번호/X", "CVC코드/X", "법인개별사용/X", "비고/X" };
            // Picked for CB코드 "30" with no further checks. Every login and certificate slot is X,
            // while 카드비밀번호, 주민사업자번호 and CVC코드 become M alongside 거래구분, 카드번호 and the two dates.
            string[] list_servicetype_apply_gongin = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "카드번호/M", "조회시작일자/M", "조회종료일자/M", "카드비밀번호/M", "주민사업자번호/M", "CVC코드/M", "법인개별사용/X", "비고/X" };
            // Picked for CB코드 "11" regardless of the other selectors. It matches
            // list_servicetype_id slot for slot, except that 법인개별사용 is O here instead of X.
            string[] list_servicetype_apply = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "카드번호/M", "조회시작일자/M", "조회종료일자/M", "카드비밀번호/X", "주민사업자번호/X", "CVC코드/X", "법인개별사용/O", "비고/X" };
            // list_servicetype_apply_amex and list_servicetype_apply_cvc hold the same entries.
            // Both match list_servicetype_id except that CVC코드 is O. They are reached only when
            // 서비스구분 is "1", through codes "01" and "03" respectively. With any other 서비스구분, those
            // codes use list_servicetype_id.
            string[] list_servicetype_apply_amex = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "카드번호/M", "조회시작일자/M", "조회종료일자/M", "카드비밀번호/X", "주민사업자번호/X", "CVC코드/O", "법인개별사용/X", "비고/X" };
            string[] list_servicetype_apply_cvc = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "카드번호/M", "조회시작일자/M", "조회종료일자/M", "카드비밀번호/X", "주민사업자번호/X", "CVC코드/O", "법인개별사용/X", "비고/X" };

            // The two expiry tables replace the final 비고 slot with 유효기간. This one marks CVC코드 and
            // 유효기간 M. It is used for CB코드 "32" whenever 조회구분 is anything but "2", null included.
            string[] list_servicetype_apply_expiry = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "카드번호/M", "조회시작일자/M", "조회종료일자/M", "카드비밀번호/M", "주민사업자번호/M", "CVC코드/M", "법인개별사용/X", "유효기간/M" };
            // Used for CB코드 "33" with no further checks. It differs from the table above only in
            // marking CVC코드 and 유효기간 as X.
            string[] list_servicetype_card_expiry = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "카드번호/M", "조회시작일자/M", "조회종료일자/M", "카드비밀번호/M", "주민사업자번호/M", "CVC코드/X", "법인개별사용/X", "유효기간/X" };

            /*
             * CD CB 아이디비번 , 인증서 discern "거래구분" ,"계좌번호", "조회시작일자","조회종료일자","계좌비밀번호"*/
            string[] list_servicetype_account_y = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/M", "주민등록번호/M", "통화코드/O", "비고1/X", "비고2/X" };
            // The account tables from list_servicetype_account_y through
            // list_servicetype_account_ea all mark 통화코드 as O. From y to do the eleventh slot is
            // 주민등록번호; from dt onward it becomes 사업자번호. The first group is reached through 서비스구분
            // "1" and the second through "4" and "5". This table needs login and account password
            // with the resident number X. Under 서비스구분 "1" it serves code "088" for 조회구분 "3" and
            // code "032" for 조회구분 "1".
            string[] list_servicetype_account_aa = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/M", "주민등록번호/X", "통화코드/O", "비고1/X", "비고2/X" };
            // Login only, with the account password X. Under 서비스구분 "1" it is the 조회구분 "3" table
            // for code "031". It is also the 조회구분 "1" default for any code other than "032" and
            // "020".
            string[] list_servicetype_account_as = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/X", "주민등록번호/X", "통화코드/O", "비고1/X", "비고2/X" };
            // bn, and dw further down, make the login id O and the password X while still
            // requiring the account password. Both are chosen for code "004" with 조회구분 "3": bn
            // under 서비스구분 "1" and dw under "4".
            string[] list_servicetype_account_bn = { "로그인아이디/O", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/M", "주민등록번호/O", "통화코드/O", "비고1/X", "비고2/X" };
            // by, ca and cu are the certificate tables for 조회구분 "2" under 서비스구분 "1", chosen by
            // 인증서구분 "1", "2" and "4". They differ only in the fifth slot: X in by, USB드라이브명 M in
            // ca, and a PKCSPub⊥PKCSPri slot with flag O in cu.
            string[] list_servicetype_account_by = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/X", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/X", "주민등록번호/X", "통화코드/O", "비고1/X", "비고2/X" };
            string[] list_servicetype_account_ca = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/M", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/X", "주민등록번호/X", "통화코드/O", "비고1/X", "비고2/X" };
            string[] list_servicetype_account_cu = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "PKCSPub⊥PKCSPri/O", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/X", "주민등록번호/X", "통화코드/O", "비고1/X", "비고2/X" };
            // Both the account number and the account password are O here. Under 서비스구분 "1" this
            // table is picked for code "020" with 조회구분 "1". ea, at the end of this group, plays
            // the same role under 서비스구분 "4".
            string[] list_servicetype_account_do = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "계좌번호/O", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/O", "주민등록번호/X", "통화코드/O", "비고1/X", "비고2/X" };
            // Asks for no login or certificate; the account password and 사업자번호 are M. Reached for
            // codes "081" and "005" with 조회구분 "3" under 서비스구분 "5", and as the 조회구분 "3" default
            // under 서비스구분 "4".
            string[] list_servicetype_account_dt = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/M", "사업자번호/M", "통화코드/O", "비고1/X", "비고2/X" };
            // du requires login plus the account password. It is the 서비스구분 "4", 조회구분 "1" table for
            // codes "088" and "032".
            string[] list_servicetype_account_du = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/M", "사업자번호/X", "통화코드/O", "비고1/X", "비고2/X" };
            // dv is du with the account password at X. It is reached from three places: codes
            // "081" and "005" with 조회구분 "1" under 서비스구분 "5"; codes "031" and "088" with 조회구분 "3"
            // under "4"; and the 조회구분 "1" default under "4".
            string[] list_servicetype_account_dv = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/X", "사업자번호/X", "통화코드/O", "비고1/X", "비고2/X" };
            string[] list_servicetype_account_dw = { "로그인아이디/O", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/M", "사업자번호/O", "통화코드/O", "비고1/X", "비고2/X" };
            // dx, dy and dz are the certificate variants for the 사업자번호 group. dx requires the
            // certificate pair, and dy also requires USB드라이브명. dz matches dx except that 계좌번호 and
            // 비고2 are O. Under 서비스구분 "4", code "088" sends 인증서구분 "1" to dz rather than dx.
            string[] list_servicetype_account_dx = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/X", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/X", "사업자번호/X", "통화코드/O", "비고1/X", "비고2/X" };
            string[] list_servicetype_account_dy = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/M", "거래구분/M", "계좌번호/M", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/X", "사업자번호/X", "통화코드/O", "비고1/X", "비고2/X" };
            string[] list_servicetype_account_dz = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/X", "거래구분/M", "계좌번호/O", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/X", "사업자번호/X", "통화코드/O", "비고1/X", "비고2/O" };
            string[] list_servicetype_account_ea = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "계좌번호/O", "조회시작일자/M", "조회종료일자/M", "계좌비밀번호/O", "사업자번호/X", "통화코드/O", "비고1/X", "비고2/X" };

            // The testinout tables relabel the number, second-password and option slots as
            // 세무대리관리번호⊥비밀번호, 엑셀파일갯수, 매출입구분, 품목정보조회여부 and 조회기간구분. eb requires login and leaves the
            // certificate pair O. It is used for code "71" with 조회구분 "1" when 인증서구분 is "1" or any
            // unlisted value. ec and ed require both login and the certificate pair, with the USB
            // or PKCS slot O.
            string[] list_servicetype_testinout_eb = { "로그인아이디/M", "로그인패스워드/M", "인증서명/O", "인증서비밀번호/O", "USB드라이브명/X", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "엑셀파일갯수/O", "사업자번호/M", "매출입구분/M", "품목정보조회여부/M", "조회기간구분/O" };
            string[] list_servicetype_testinout_ec = { "로그인아이디/M", "로그인패스워드/M", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/O", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "엑셀파일갯수/O", "사업자번호/M", "매출입구분/M", "품목정보조회여부/M", "조회기간구분/O" };
            string[] list_servicetype_testinout_ed = { "로그인아이디/M", "로그인패스워드/M", "인증서명/M", "인증서비밀번호/M", "PKCSPub⊥PKCSPri/O", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "엑셀파일갯수/O", "사업자번호/M", "매출입구분/M", "품목정보조회여부/M", "조회기간구분/O" };
            // ee, ef and eg turn the login pair to X, require the certificate pair, and differ in
            // the fifth slot the same way as the account certificate variants. They serve code
            // "71" for any 조회구분 other than "1". There, an 인증서구분 outside "1", "2" and "4" gives the
            // empty table instead of a fallback.
            string[] list_servicetype_testinout_ee = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/X", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "엑셀파일갯수/O", "사업자번호/M", "매출입구분/M", "품목정보조회여부/M", "조회기간구분/O" };
            string[] list_servicetype_testinout_ef = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/M", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "엑셀파일갯수/O", "사업자번호/M", "매출입구분/M", "품목정보조회여부/M", "조회기간구분/O" };
            string[] list_servicetype_testinout_eg = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "PKCSPub⊥PKCSPri/O", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "엑셀파일갯수/O", "사업자번호/M", "매출입구분/M", "품목정보조회여부/M", "조회기간구분/O" };
            // eh to ek keep the generic CB번호 and CB비밀번호 labels with flag X and make 사업자번호 O. eh
            // asks for login and is used for code "73" with 조회구분 "1". ei, ej and ek are the
            // certificate variants for 조회구분 "2".
            string[] list_servicetype_testinout_eh = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "사업자번호/O", "비고1/X", "비고2/X", "조회종류구분/O" };
            string[] list_servicetype_testinout_ei = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "사업자번호/O", "비고1/X", "비고2/X", "조회종류구분/O" };
            string[] list_servicetype_testinout_ej = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/M", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "사업자번호/O", "비고1/X", "비고2/X", "조회종류구분/O" };
            string[] list_servicetype_testinout_ek = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "PKCSPub⊥PKCSPri/O", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "사업자번호/O", "비고1/X", "비고2/X", "조회종류구분/O" };

            // el puts 간편인증정보 in the password slot. em puts 세션1 and 세션2 in the certificate-name and
            // USB slots. A caller filling slots by position must therefore send different data in
            // those positions for code "73" with 조회구분 "4" and "5". All voidinfo tables mark 조회코드,
            // 사업자번호 and the three 비고 slots O.
            string[] list_servicetype_voidinfo_el = { "로그인아이디/X", "간편인증정보/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "조회코드/O", "사업자번호/O", "비고1/O", "비고2/O", "비고3/O" };
            string[] list_servicetype_voidinfo_em = { "로그인아이디/X", "로그인패스워드/X", "세션1/M", "인증서비밀번호/X", "세션2/M", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "조회코드/O", "사업자번호/O", "비고1/O", "비고2/O", "비고3/O" };
            // en, eo and ep serve code "75" with 조회구분 "1". Each requires login and leaves the
            // certificate pair O, and an unlisted 인증서구분 falls back to en. eq, er and es below are
            // the certificate-only set for 조회구분 "2", where an unlisted 인증서구분 gives the empty table
            // instead.
            string[] list_servicetype_voidinfo_en = { "로그인아이디/M", "로그인패스워드/M", "인증서명/O", "인증서비밀번호/O", "USB드라이브명/X", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "조회코드/O", "사업자번호/O", "비고1/O", "비고2/O", "비고3/O" };
            string[] list_servicetype_voidinfo_eo = { "로그인아이디/M", "로그인패스워드/M", "인증서명/O", "인증서비밀번호/O", "USB드라이브명/O", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "조회코드/O", "사업자번호/O", "비고1/O", "비고2/O", "비고3/O" };
            string[] list_servicetype_voidinfo_ep = { "로그인아이디/M", "로그인패스워드/M", "인증서명/O", "인증서비밀번호/O", "PKCSPub⊥PKCSPri/O", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "조회코드/O", "사업자번호/O", "비고1/O", "비고2/O", "비고3/O" };
            string[] list_servicetype_voidinfo_eq = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/X", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "조회코드/O", "사업자번호/O", "비고1/O", "비고2/O", "비고3/O" };
            string[] list_servicetype_voidinfo_er = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/M", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "조회코드/O", "사업자번호/O", "비고1/O", "비고2/O", "비고3/O" };
            string[] list_servicetype_voidinfo_es = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "PKCSPub⊥PKCSPri/O", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "조회코드/O", "사업자번호/O", "비고1/O", "비고2/O", "비고3/O" };
            // Picked for code "75" with 조회구분 "3". Unlike its neighbours, it marks every login,
            // certificate and delegate slot X and both dates O, so 거래구분 is its only M slot.
            string[] list_servicetype_voidinfo_et = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "PKCSPub⊥PKCSPri/X", "거래구분/M", "세무대리관리번호⊥비밀번호/X", "조회시작일자/O", "조회종료일자/O", "조회코드/O", "사업자번호/O", "비고1/O", "비고2/O", "비고3/O" };
            // eu requires only the password slot besides 거래구분 and the dates. ev requires the
            // certificate name and the USB slot but leaves the certificate password X. They serve
            // code "75" with 조회구분 "4" and "5".
            string[] list_servicetype_voidinfo_eu = { "로그인아이디/X", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "조회코드/O", "사업자번호/O", "비고1/O", "비고2/O", "비고3/O" };
            string[] list_servicetype_voidinfo_ev = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/X", "USB드라이브명/M", "거래구분/M", "세무대리관리번호⊥비밀번호/O", "조회시작일자/M", "조회종료일자/M", "조회코드/O", "사업자번호/O", "비고1/O", "비고2/O", "비고3/O" };

            // ew asks for login and 조회할사업자번호 with both dates X, and serves code "77" with 조회구분
            // "1". In ex, ey and ez the start-date slot becomes 주민번호동의날짜 and the first option slot
            // becomes 주민번호조회목적, both O. These certificate variants serve code "77" for any 조회구분
            // other than "1" and "3".
            string[] list_servicetype_cost_ew = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "조회할사업자번호/M", "비고1/X", "비고2/X", "비고3/X" };
            string[] list_servicetype_cost_ex = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/X", "거래구분/M", "CB번호/X", "주민번호동의날짜/O", "조회종료일자/X", "CB비밀번호/X", "조회할(주민)사업자번호/M", "주민번호조회목적/O", "비고1/X", "비고2/X" };
            string[] list_servicetype_cost_ey = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/M", "거래구분/M", "CB번호/X", "주민번호동의날짜/O", "조회종료일자/X", "CB비밀번호/X", "조회할(주민)사업자번호/M", "주민번호조회목적/O", "비고1/X", "비고2/X" };
            string[] list_servicetype_cost_ez = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "PKCSPub⊥PKCSPri/O", "거래구분/M", "CB번호/X", "주민번호동의날짜/O", "조회종료일자/X", "CB비밀번호/X", "조회할(주민)사업자번호/M", "주민번호조회목적/O", "비고1/X", "비고2/X" };

            // Every slot is X except 거래구분 and 조회할사업자번호, the same labels and flags as
            // list_servicetype_testoutportal_fd. It is chosen for code "77" with 조회구분 "3".
            string[] list_servicetype_card_fa = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "조회할사업자번호/M", "비고1/X", "비고2/X", "비고3/X" };

            // fb and fc share 가맹점그룹아이디 and 대기옵션 and differ only in the login pair: M in fb, X in
            // fc. Code "81" under "E" picks fb for 조회구분 "1" and fc for "3".
            string[] list_servicetype_testoutportal_fb = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "가맹점그룹아이디/O", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "사업자번호/O", "대기옵션/O", "비고1/X", "비고2/X" };
            string[] list_servicetype_testoutportal_fc = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "가맹점그룹아이디/O", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "사업자번호/O", "대기옵션/O", "비고1/X", "비고2/X" };
            string[] list_servicetype_testoutportal_fd = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "조회할사업자번호/M", "비고1/X", "비고2/X", "비고3/X" };
            string[] list_servicetype_testoutportal_fe = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "사업자번호/X", "통화코드/O", "차수/O", "비고1/X" };
            string[] list_servicetype_testoutportal_ff = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "조회할사업자번호/M", "검색구분/O", "비고2/X", "비고3/X" };
            // fg and fj share the labels 출발지(검색위치), 목적지, 연비 and 유가, all O. They differ only in the
            // dates: O in fg (code "88") and X in fj (code "91").
            string[] list_servicetype_testoutportal_fg = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "조회옵션/O", "조회시작일자/O", "조회종료일자/O", "CB비밀번호/X", "출발지(검색위치)/O", "목적지/O", "연비/O", "유가/O" };
            string[] list_servicetype_testoutportal_fh = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/O", "조회종료일자/O", "CB비밀번호/X", "사업자번호/X", "비고1/X", "비고2/X", "비고3/X" };
            string[] list_servicetype_testoutportal_fi = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/O", "조회종료일자/O", "CB비밀번호/X", "검색값/O", "검색옵션/O", "비고1/X", "비고2/X" };
            string[] list_servicetype_testoutportal_fj = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "조회옵션/O", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "출발지(검색위치)/O", "목적지/O", "연비/O", "유가/O" };
            // The eleventh slot joins five labels with ⊥, so all five share that one position.
            // Used for code "92" with 조회구분 "3"; 조회구분 "2" picks fl on the next line.
            string[] list_servicetype_testoutportal_fk = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/O", "조회종료일자/O", "CB비밀번호/X", "법원명⊥사건번호년도⊥사건번호구분⊥사건번호⊥당사자명/O", "비고1/O", "비고2/O", "비고3/O" };
            // fl, like fr further down, requires the login id and the certificate pair but marks
            // the password X.
            string[] list_servicetype_testoutportal_fl = { "로그인아이디/M", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/O", "조회종료일자/O", "CB비밀번호/X", "조회조건/O", "비고1/O", "비고2/O", "비고3/O" };
            string[] list_servicetype_testoutportal_fm = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "상호/O", "등기소/O", "비고1/O", "비고2/O" };
            // fm (code "93", 조회구분 "1") carries 등기소 in the twelfth slot. fn (조회구분 "3") moves it to
            // the last slot and requires 검색어 and 검색구분, so the position of 등기소 depends on the table
            // chosen.
            string[] list_servicetype_testoutportal_fn = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "검색어/M", "검색구분/M", "비고1/X", "등기소/O" };
            // fo requires 주민사업자번호, 기업명 and 대표자명 with no login or dates and is the code "94" table.
            // fp on the next line requires login, leaves dates and 이름 O, and serves code "95".
            string[] list_servicetype_testoutportal_fo = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민사업자번호/M", "기업명/M", "대표자명/M", "비고1/O" };
            string[] list_servicetype_testoutportal_fp = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/O", "조회종료일자/O", "CB비밀번호/X", "주민사업자번호/O", "이름/O", "비고1/X", "비고2/X" };
            // fq and ga hold identical entries: login and both dates M, everything else apart from
            // 거래구분 X. fq is the "T1" table and ga the "T8" table.
            string[] list_servicetype_testoutportal_fq = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "주민사업자번호/X", "비고1/X", "비고2/X", "비고3/X" };
            // fr, fs, ft and fu all serve code "T2". fr needs the login id and certificate with
            // the password X and is used when 조회구분 is "1". fs, ft and fu are the certificate
            // variants for 조회구분 "2", differing in the fifth slot: USB O, USB M, or PKCS O.
            string[] list_servicetype_testoutportal_fr = { "로그인아이디/M", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/O", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "주민사업자번호/X", "비고1/O", "비고2/O", "비고3/X" };
            string[] list_servicetype_testoutportal_fs = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/O", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "주민사업자번호/X", "비고1/O", "비고2/O", "비고3/X" };
            string[] list_servicetype_testoutportal_ft = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/M", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "주민사업자번호/X", "비고1/O", "비고2/O", "비고3/X" };
            string[] list_servicetype_testoutportal_fu = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "PKCSPub⊥PKCSPri/O", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "주민사업자번호/X", "비고1/O", "비고2/O", "비고3/X" };
            string[] list_servicetype_testoutportal_fv = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "사업장관리번호/O", "민원서류명/O", "비고1/X", "비고2/X" };
            string[] list_servicetype_testoutportal_fw = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민사업자번호/X", "비고1/X", "비고2/X", "비고3/X" };
            // Only 운송장번호 and 택배사 are required beyond 거래구분. This is the "T5" table.
            string[] list_servicetype_testoutportal_fx = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "운송장번호/M", "택배사/M", "비고1/X", "비고2/X" };
            string[] list_servicetype_testoutportal_fy = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민사업자번호/X", "조회옵션/M", "키워드/M", "비고3/X" };
            string[] list_servicetype_testoutportal_fz = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "검색어/M", "검색구분/M", "비고2/X", "비고3/X" };
            string[] list_servicetype_testoutportal_ga = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "주민사업자번호/X", "비고1/X", "비고2/X", "비고3/X" };
            // gb is what the "G" branch returns for any CB코드 it does not list, including null. An
            // unknown G code therefore gets the login and certificate requirements instead of the
            // empty table.
            string[] list_servicetype_testoutportal_gb = { "로그인아이디/M", "로그인패스워드/M", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민사업자번호/X", "비고1/X", "비고2/X", "비고3/X" };
            // gc requires the certificate pair and 주민번호 and is the "G2" table. gd on the next line
            // needs login only and is the "G3" table.
            string[] list_servicetype_testoutportal_gc = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/O", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민번호/M", "비고1/X", "비고2/X", "비고3/X" };
            string[] list_servicetype_testoutportal_gd = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민번호/X", "비고1/X", "비고2/X", "비고3/X" };
            // ge requires 생년월일, 성명 and 면허번호 with no login or certificate. It is the "G4" table for
            // 조회구분 "3"; every other 조회구분 under "G4", null included, gets gf.
            string[] list_servicetype_testoutportal_ge = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "생년월일/M", "성명/M", "면허번호/M", "식별번호/O" };
            string[] list_servicetype_testoutportal_gf = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/O", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민번호/M", "성명/M", "비고2/X", "비고3/X" };
            string[] list_servicetype_testoutportal_gg = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/O", "거래구분/M", "CB번호/X", "조회시작일자/O", "조회종료일자/O", "CB비밀번호/X", "주민번호/O", "비고1/O", "비고2/X", "비고3/X" };
            // gh is the "G6" table for 조회구분 "3", and gg serves every other value. gh requires 국적
            // and 사업소득 and no certificate.
            string[] list_servicetype_testoutportal_gh = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/O", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "보험구분/O", "국적/M", "사업소득/M", "비고3/O" };
            string[] list_servicetype_testoutportal_gi = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민번호/X", "비고1/O", "비고2/X", "비고3/X" };
            string[] list_servicetype_testoutportal_gj = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/O", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민번호/X", "비고1/O", "비고2/X", "비고3/X" };
            string[] list_servicetype_testoutportal_gk = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/O", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "주민번호/X", "비고1/X", "비고2/X", "비고3/X" };
            string[] list_servicetype_testoutportal_gl = { "로그인아이디/X", "로그인패스워드/X", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/O", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민번호/M", "성명/M", "비고2/X", "비고3/X" };
            // gm and gq mark every slot X except 거래구분 and differ only in the eleventh label. They
            // serve "G9" and "A4".
            string[] list_servicetype_testoutportal_gm = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민번호/X", "비고1/X", "비고2/X", "비고3/X" };
            // The only testoutportal table that requires CB번호. It also requires the start date
            // while leaving the end date X. Used for "A1".
            string[] list_servicetype_testoutportal_gn = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/M", "조회시작일자/M", "조회종료일자/X", "CB비밀번호/X", "주민번호/X", "구분코드/M", "비고2/X", "비고3/X" };
            string[] list_servicetype_testoutportal_go = { "로그인아이디/M", "로그인패스워드/M", "인증서명/M", "인증서비밀번호/M", "USB드라이브명/O", "거래구분/M", "CB번호/X", "조회시작일자/M", "조회종료일자/M", "CB비밀번호/X", "주민번호/M", "비고1/X", "비고2/X", "비고3/X" };
            // The start-date slot carries 조회년도 here, with flag O. This is the "A3" table.
            string[] list_servicetype_testoutportal_gp = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회년도/O", "조회종료일자/X", "CB비밀번호/X", "주민번호/X", "비고1/X", "비고2/X", "비고3/X" };
            string[] list_servicetype_testoutportal_gq = { "로그인아이디/X", "로그인패스워드/X", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/X", "조회종료일자/X", "CB비밀번호/X", "주민사업자번호/X", "비고1/X", "비고2/X", "비고3/X" };
            // All eight "S" codes map to this one table. A code outside "S1" to "S8" leaves target
            // null and yields the empty table.
            string[] list_servicetype_testoutportal_gr = { "로그인아이디/M", "로그인패스워드/M", "인증서명/X", "인증서비밀번호/X", "USB드라이브명/X", "거래구분/M", "CB번호/X", "조회시작일자/O", "조회종료일자/O", "CB비밀번호/X", "주민사업자번호/O", "비고1/O", "비고2/X", "비고3/O" };

            // C# string equality is exact and case-sensitive, so "c" or "081 " match nothing. A
            // null strCB구분 matches no case and, since this switch has no default, ends in the
            // empty table. Inside the branches, a null argument reaches the default label where
            // there is one, and every == test against null is false.
            switch (strCB구분)
            {
                // Card branch. With 서비스구분 "1" and code "01" the result is
                // list_servicetype_apply_amex, while the same code with 서비스구분 "2" gives
                // list_servicetype_id. An unlisted code such as "99" gives list_servicetype_gongin
                // when 조회구분 is "2" and list_servicetype_id otherwise.
                case "C": //CARD CB 아이디비번 , 인증서 discern "거래구분" ,"카드번호", "조회시작일자","조회종료일자","카드비밀번호"

                    if (str서비스구분 == "3") //가맹점
                    {
                        // This break leaves the outer switch on strCB구분, not just the if. The CB코드
                        // switch below therefore never runs for 서비스구분 "3".
                        target = list_servicetype_card; break;
                    }

                    // Only codes "01", "03" and "26" also look at 서비스구분, and only "32" and the
                    // default look at 조회구분. 인증서구분 is never read in this branch.
                    switch (strCB코드)
                    {
                        case "11":
                            target = list_servicetype_apply;
                            break;

                        case "01":
                            if (str서비스구분 == "1") target = list_servicetype_apply_amex;
                            else target = list_servicetype_id;
                            break;

                        case "03":
                            if (str서비스구분 == "1") target = list_servicetype_apply_cvc;
                            else target = list_servicetype_id;
                            break;

                        case "30":
                            target = list_servicetype_apply_gongin;
                            break;

                        case "32":
                            if (str조회구분 == "2") target = list_servicetype_gongin;
                            else target = list_servicetype_apply_expiry;
                            break;

                        // Only 서비스구분 "1" and "2" assign a table for code "26". A value such as "4"
                        // or null leaves target null and ends in the empty table, because "26" has
                        // its own label and does not reach the default.
                        case "26":
                            if (str서비스구분 == "1") target = list_servicetype_id;
                            else if (str서비스구분 == "2") target = list_servicetype_gongin;
                            break;

                        case "33":
                            target = list_servicetype_card_expiry;
                            break;

                        default:
                            // The default also catches a null CB코드, since a switch on a null
                            // string goes to the default label.
                            if (str조회구분 == "2") target = list_servicetype_gongin;
                            else target = list_servicetype_id;
                            break;
                    }
                    break;

                // Account branch, keyed first by 서비스구분 ("5", "4" or "1"), then by 조회구분, then by
                // code or 인증서구분. Any other 서비스구분 assigns nothing. Codes here are three-digit
                // strings, so "81" does not match "081".
                case "B": //CD CB 아이디비번 , 인증서 discern "거래구분" ,"계좌번호", "조회시작일자","조회종료일자","계좌비밀번호"
                    switch (str서비스구분)
                    {
                        // Under 서비스구분 "5", only the listed codes produce a table. Code "023" with
                        // 조회구분 "3" leaves target null, while the same code with 조회구분 "2" and 인증서구분
                        // "2" gives list_servicetype_account_dy.
                        case "5":
                            switch (str조회구분)
                            {
                                case "3"://거래내역조회
                                    if (strCB코드 == "081" || strCB코드 == "005")
                                    {
                                        target = list_servicetype_account_dt;
                                    }
                                    break;
                                case "1"://알림계좌등록
                                    if (strCB코드 == "081" || strCB코드 == "005")
                                    {
                                        target = list_servicetype_account_dv;
                                    }
                                    break;
                                case "2"://거래내역최신조회
                                    if ((strCB코드 == "081" || strCB코드 == "005" || strCB코드 == "023"))
                                    {
                                        // 인증서구분 values other than "1", "2" and "4", such as "3",
                                        // assign nothing here and so produce the empty table.
                                        switch (str인증서구분)
                                        {
                                            case "1"://공동인증서
                                                target = list_servicetype_account_dx;
                                                break;
                                            case "2"://금융인증서
                                                target = list_servicetype_account_dy;
                                                break;
                                            case "4"://pkcs11
                                                target = list_servicetype_account_dz;
                                                break;
                                        }
                                    }
                                    break;
                            }
                            break;

                        case "4":
                            // Under 서비스구분 "4", the 조회구분 "3" and "1" switches have defaults, so any
                            // code gets a table there. For 조회구분 "2" the choice rests on 인증서구분,
                            // with code "088" handled apart.
                            switch (str조회구분)
                            {
                                case "3": // 거래내역조회
                                    switch (strCB코드)
                                    {
                                        case "031":
                                            target = list_servicetype_account_dv;
                                            break;
                                        case "004":
                                            target = list_servicetype_account_dw;
                                            break;
                                        case "088": //신한은행
                                            target = list_servicetype_account_dv;
                                            break;
                                        default:
                                            target = list_servicetype_account_dt;
                                            break;
                                    }
                                    break;
                                case "1": //알림계좌등록
                                    switch (strCB코드)
                                    {
                                        case "088": //신한은행
                                        case "032":
                                            target = list_servicetype_account_du;
                                            break;
                                        case "020":
                                            target = list_servicetype_account_ea;
                                            break;
                                        default:
                                            target = list_servicetype_account_dv;
                                            break;
                                    }
                                    break;
                                case "2":// 거래내역 최신조회
                                    switch (strCB코드)
                                    {
                                        // For code "088", 인증서구분 "1" and "4" both give
                                        // list_servicetype_account_dz, whereas other codes get dx
                                        // for "1".
                                        case "088":
                                            switch (str인증서구분)
                                            {
                                                case "1":
                                                    target = list_servicetype_account_dz;
                                                    break;
                                                case "2":
                                                    target = list_servicetype_account_dy;
                                                    break;
                                                case "4":
                                                    target = list_servicetype_account_dz;
                                                    break;
                                            }
                                            break;
                                        default:
                                            switch (str인증서구분)
                                            {
                                                case "1":
                                                    target = list_servicetype_account_dx;
                                                    break;
                                                case "2":
                                                    target = list_servicetype_account_dy;
                                                    break;
                                                case "4":
                                                    target = list_servicetype_account_dz;
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                            }
                            break;

                        case "1":
                            // Same layout as under 서비스구분 "4", but using the 주민등록번호 group of
                            // tables. Here 조회구분 "2" ignores the code and picks only by 인증서구분.
                            switch (str조회구분)
                            {
                                case "3": // 거래내역조회
                                    switch (strCB코드)
                                    {
                                        case "031":
                                            target = list_servicetype_account_as;
                                            break;
                                        case "004":
                                            target = list_servicetype_account_bn;
                                            break;
                                        case "088": //신한은행
                                            target = list_servicetype_account_aa;
                                            break;
                                        default:
                                            target = list_servicetype_account_y;
                                            break;
                                    }
                                    break;
                                case "1": //알림계좌등록
                                    switch (strCB코드)
                                    {
                                        case "032":
                                            target = list_servicetype_account_aa;
                                            break;
                                        case "020":
                                            target = list_servicetype_account_do;
                                            break;
                                        default:
                                            target = list_servicetype_account_as;
                                            break;
                                    }
                                    break;
                                case "2":// 거래내역 최신조회
                                    switch (str인증서구분)
                                    {
                                        case "1":
                                            target = list_servicetype_account_by;
                                            break;
                                        case "2":
                                            target = list_servicetype_account_ca;
                                            break;
                                        case "4":
                                            target = list_servicetype_account_cu;
                                            break;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;

                case "N":
                    // Handles codes "71", "73", "75" and "77", where 조회구분 selects the table family
                    // and 인증서구분 the certificate variant. Any other code gets the empty table
                    // explicitly.
                    switch (strCB코드)
                    {
                        case "71":   //나이스
                            // For 조회구분 "1", an unlisted 인증서구분 falls back to eb; for every other
                            // 조회구분 the fallback is the empty table. The same 인증서구분 "3" therefore
                            // gives different outcomes depending on 조회구분.
                            if (str조회구분 == "1")
                            {
                                switch (str인증서구분)
                                {
                                    case "1"://공동인증서
                                        target = list_servicetype_testinout_eb;
                                        break;
                                    case "2"://금융인증서
                                        target = list_servicetype_testinout_ec;
                                        break;
                                    case "4"://pkcs11
                                        target = list_servicetype_testinout_ed;
                                        break;
                                    default:
                                        target = list_servicetype_testinout_eb;
                                        break;
                                }
                            }
                            else
                            {
                                switch (str인증서구분)
                                {
                                    case "1"://공동인증서
                                        target = list_servicetype_testinout_ee;
                                        break;
                                    case "2"://금융인증서
                                        target = list_servicetype_testinout_ef;
                                        break;
                                    case "4"://pkcs11
                                        target = list_servicetype_testinout_eg;
                                        break;
                                    default:
                                        target = list_servicetype_empty;
                                        break;
                                }
                            }
                            break;
                        case "73":  //이지
                            // 조회구분 "3", or any value other than "1", "2", "4" and "5", assigns
                            // nothing for code "73". target stays null and the empty table is
                            // returned.
                            if (str조회구분 == "1")//세금계산서매입
                            {
                                target = list_servicetype_testinout_eh;
                            }
                            else if (str조회구분 == "2")//세금계산서매출
                            {
                                switch (str인증서구분)
                                {
                                    case "1"://공동인증서
                                        target = list_servicetype_testinout_ei;
                                        break;
                                    case "2"://금융인증서
                                        target = list_servicetype_testinout_ej;
                                        break;
                                    case "4"://pkcs11
                                        target = list_servicetype_testinout_ek;
                                        break;
                                    default:
                                        target = list_servicetype_empty;
                                        break;
                                }
                            }
                            else if (str조회구분 == "4")
                            {
                                target = list_servicetype_voidinfo_el;
                            }
                            else if (str조회구분 == "5")
                            {
                                target = list_servicetype_voidinfo_em;
                            }
                            break;
                        case "75":
                            // Code "75" accepts 조회구분 "1" to "5". Anything else, null included,
                            // leaves target null.
                            if (str조회구분 == "1")  // 계산서매입
                            {
                                switch (str인증서구분)
                                {
                                    case "1"://공동인증서
                                        target = list_servicetype_voidinfo_en;
                                        break;
                                    case "2"://금융인증서
                                        target = list_servicetype_voidinfo_eo;
                                        break;
                                    case "4"://pkcs11
                                        target = list_servicetype_voidinfo_ep;
                                        break;
                                    default:
                                        target = list_servicetype_voidinfo_en;
                                        break;
                                }
                            }
                            else if (str조회구분 == "2") // 계산서매출
                            {
                                switch (str인증서구분)
                                {
                                    case "1"://공동인증서
                                        target = list_servicetype_voidinfo_eq;
                                        break;
                                    case "2"://금융인증서
                                        target = list_servicetype_voidinfo_er;
                                        break;
                                    case "4"://pkcs11
                                        target = list_servicetype_voidinfo_es;
                                        break;
                                    default:
                                        target = list_servicetype_empty;
                                        break;
                                }
                            }
                            else if (str조회구분 == "3") // 사업자등록증 조회
                            {
                                target = list_servicetype_voidinfo_et;
                            }
                            else if (str조회구분 == "4")
                            {
                                target = list_servicetype_voidinfo_eu;
                            }
                            else if (str조회구분 == "5")
                            {
                                target = list_servicetype_voidinfo_ev;
                            }
                            break;
                        case "77":
                            // Any 조회구분 except "1" and "3", null included, goes to the certificate
                            // switch. For example, 조회구분 "2" with 인증서구분 "4" gives
                            // list_servicetype_cost_ez.
                            if (str조회구분 == "1")
                            {
                                target = list_servicetype_cost_ew;
                            }
                            else if (str조회구분 == "3")
                            {
                                target = list_servicetype_card_fa;
                            }
                            else
                            {
                                switch (str인증서구분)
                                {
                                    case "1":
                                        target = list_servicetype_cost_ex;
                                        break;
                                    case "2":
                                        target = list_servicetype_cost_ey;
                                        break;
                                    case "4":
                                        target = list_servicetype_cost_ez;
                                        break;
                                    default:
                                        target = list_servicetype_empty;
                                        break;
                                }
                            }
                            break;

                        default:
                            // Setting the empty table here ends the same way as leaving target
                            // null, because of the null check after the outer switch.
                            target = list_servicetype_empty;
                            break;
                    }
                    break;

                case "E":
                    // This switch has no default, so an unlisted code such as "83" or "90" leaves
                    // target null. Codes "81", "89", "92" and "93" also read 조회구분 and return the
                    // empty table for values they do not list.
                    switch (strCB코드)
                    {
                        case "81":
                            switch (str조회구분)
                            {
                                case "1":
                                    target = list_servicetype_testoutportal_fb;
                                    break;
                                case "3":
                                    target = list_servicetype_testoutportal_fc;
                                    break;
                                default:
                                    target = list_servicetype_empty;
                                    break;
                            }
                            break;

                        case "82":
                            target = list_servicetype_testoutportal_fd;
                            break;

                        case "84":
                            target = list_servicetype_testoutportal_fe;
                            break;

                        case "86":
                            target = list_servicetype_testoutportal_ff;
                            break;

                        case "88":
                            target = list_servicetype_testoutportal_fg;
                            break;

                        case "89":
                            switch (str조회구분)
                            {
                                case "1":
                                    target = list_servicetype_testoutportal_fh;
                                    break;
                                case "3":
                                    target = list_servicetype_testoutportal_fi;
                                    break;
                                default:
                                    target = list_servicetype_empty;
                                    break;
                            }
                            break;

                        case "91":
                            target = list_servicetype_testoutportal_fj;
                            break;

                        case "92":
                            switch (str조회구분)
                            {
                                case "2":
                                    // 조회구분 "2" maps to fl and "3" to fk, the reverse of their
                                    // declaration order.
                                    target = list_servicetype_testoutportal_fl;
                                    break;
                                case "3":
                                    target = list_servicetype_testoutportal_fk;
                                    break;
                                default:
                                    target = list_servicetype_empty;
                                    break;
                            }
                            break;

                        case "93":
                            switch (str조회구분)
                            {
                                case "1":
                                    target = list_servicetype_testoutportal_fm;
                                    break;
                                case "3":
                                    target = list_servicetype_testoutportal_fn;
                                    break;
                                default:
                                    target = list_servicetype_empty;
                                    break;
                            }
                            break;

                        case "94":
                            target = list_servicetype_testoutportal_fo;
                            break;
                        case "95":
                            target = list_servicetype_testoutportal_fp;
                            break;
                    }
                    break;

                case "T":
                    // No default: codes outside "T1" to "T8" end in the empty table. For "T2",
                    // 조회구분 values other than "1" and "2" assign nothing either.
                    switch (strCB코드)
                    {
                        case "T1":
                            target = list_servicetype_testoutportal_fq;
                            break;
                        case "T2":
                            if (str조회구분 == "2")
                            {
                                switch (str인증서구분)
                                {
                                    case "1":
                                        target = list_servicetype_testoutportal_fs;
                                        break;
                                    case "2":
                                        target = list_servicetype_testoutportal_ft;
                                        break;
                                    case "4":
                                        target = list_servicetype_testoutportal_fu;
                                        break;
                                    default:
                                        target = list_servicetype_empty;
                                        break;
                                }
                            }
                            else if (str조회구분 == "1")
                            {
                                target = list_servicetype_testoutportal_fr;
                            }
                            break;
                        case "T3":
                            target = list_servicetype_testoutportal_fv;
                            break;
                        case "T4":
                            target = list_servicetype_testoutportal_fw;
                            break;
                        case "T5": //배송조회
                            target = list_servicetype_testoutportal_fx;
                            break;
                        case "T6":
                            target = list_servicetype_testoutportal_fy;
                            break;
                        case "T7":
                            target = list_servicetype_testoutportal_fz;
                            break;
                        case "T8":
                            target = list_servicetype_testoutportal_ga;
                            break;
                    }
                    break;
                case "G":
                    // Unlike the other code switches, this one has a default (gb), so no code
                    // under "G" ends in the empty table. "G4", "G6" and "G7" each test one 조회구분
                    // value and send every other value, null included, to their second table.
                    switch (strCB코드)
                    {
                        case "G2":
                            target = list_servicetype_testoutportal_gc;
                            break;
                        case "G3":
                            target = list_servicetype_testoutportal_gd;
                            break;
                        case "G4":
                            if (str조회구분 == "3")
                                target = list_servicetype_testoutportal_ge;
                            else
                                target = list_servicetype_testoutportal_gf;
                            break;
                        case "G6": //소득인정액 조회
                            if (str조회구분 == "3")
                                target = list_servicetype_testoutportal_gh;
                            else
                                target = list_servicetype_testoutportal_gg;
                            break;
                        case "G7": //한글 등/초본 정보 조회
                            if (str조회구분 == "1")
                                target = list_servicetype_testoutportal_gi;
                            else
                                target = list_servicetype_testoutportal_gj;
                            break;
                        case "G8":
                            target = list_servicetype_testoutportal_gk;
                            break;
                        case "G5": //건강보험자격득실 확인서
                            target = list_servicetype_testoutportal_gl;
                            break;
                        case "G9":
                            target = list_servicetype_testoutportal_gm;
                            break;

                        case "A1":
                            target = list_servicetype_testoutportal_gn;
                            break;
                        case "A2":
                            target = list_servicetype_testoutportal_go;
                            break;
                        case "A3": //소득금액증명
                            target = list_servicetype_testoutportal_gp;
                            break;
                        case "A4":
                            target = list_servicetype_testoutportal_gq;
                            break;

                        default:
                            target = list_servicetype_testoutportal_gb;
                            break;
                    }
                    break;
                case "S": //시중은행
                    switch (strCB코드)
                    {
                        case "S1": //국민은행
                            target = list_servicetype_testoutportal_gr;
                            break;
                        case "S2": //신한은행
                            target = list_servicetype_testoutportal_gr;
                            break;
                        case "S3": //하나은행
                            target = list_servicetype_testoutportal_gr;
                            break;
                        case "S4": //우리은행
                            target = list_servicetype_testoutportal_gr;
                            break;
                        case "S5": //SC제일은행
                            target = list_servicetype_testoutportal_gr;
                            break;
                        case "S6": //농협은행
                            target = list_servicetype_testoutportal_gr;
                            break;
                        case "S7": //시티은행
                            target = list_servicetype_testoutportal_gr;
                            break;
                        case "S8": //우체국은행
                            target = list_servicetype_testoutportal_gr;
                            break;
                    }
                    break;
            }

            // Every path that assigned nothing, including an unknown strCB구분, lands here. The
            // method therefore returns a list, never null, for any combination of inputs.
            if (target == null)
            {
                target = list_servicetype_empty;
            }

            // Copies the chosen array into a new list in the table's slot order. The arrays are
            // locals rebuilt on every call, so no two calls share a result.
            return new List<string>(target);
        }
    }
}
