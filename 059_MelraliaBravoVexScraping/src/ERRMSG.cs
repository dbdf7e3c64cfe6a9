/*
 * Supplies the scraping library's fixed user-facing error texts as static read-only string
 * properties, each starting with its bracketed code such as [ECE1001]. Most getters return one
 * Korean literal. A subset compares ServiceFactory._mLocation with "2" on every read and returns
 * an English sentence only on an exact match, so the language follows that shared static value at
 * the moment of access. Texts holding {0}, {1} or {2} are composite-format templates that this
 * class never fills; callers pass them to string.Format with matching arguments. Properties whose
 * number ends in 100 return just the bracketed code and a space.
 */
namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// Declares no fields and no instance members, so every value comes from a static getter and
    /// the class keeps no state of its own beyond what it reads from ServiceFactory._mLocation.
    /// </summary>
    public sealed class ERRMSG
    {
        /// <summary>
        /// The ECE 1xxx range holds login and authentication refusals: wrong credentials, locked or
        /// expired passwords, certificate problems and account states the target site reports.
        /// ECE1001 blames the ID and the password together; ECE1007 and ECE1008 are for when the ID
        /// alone or the password alone is wrong.
        /// </summary>
        public static string ECE1001
        {
            get
            {
                return "[ECE1001] 입력하신 아이디 혹은 비밀번호가 일치하지 않습니다.";
            }
        }

        /// <summary>
        /// Reports a session ended by automatic logout, with the remedy of logging in again;
        /// ECE1044 and ECE1078 are the separate texts for a logout caused by a duplicate login.
        /// </summary>
        public static string ECE1002
        {
            get
            {
                return "[ECE1002] 자동 로그아웃 되었습니다. 다시 로그인하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Generic login failure with no stated cause; ECE1004 is the matching text for a logout
        /// that did not complete.
        /// </summary>
        public static string ECE1003
        {
            get
            {
                return "[ECE1003] 로그인이 정상적으로 이루어지지 않았습니다.";
            }
        }

        public static string ECE1004
        {
            get
            {
                return "[ECE1004] 로그아웃이 정상적으로 이루어지지 않았습니다.";
            }
        }

        /// <summary>
        /// Password retry limit exceeded; ECE1009 is the related state where the text tells the
        /// user to unlock or re-register on the site itself.
        /// </summary>
        public static string ECE1005
        {
            get
            {
                return "[ECE1005] 로그인 비밀번호 오류횟수가 초과되었습니다.";
            }
        }

        public static string ECE1006
        {
            get
            {
                return "[ECE1006] 공인인증서 로그인이 실패하였습니다.";
            }
        }

        public static string ECE1007
        {
            get
            {
                return "[ECE1007] 입력하신 아이디가 일치하지 않습니다.";
            }
        }

        public static string ECE1008
        {
            get
            {
                return "[ECE1008] 입력하신 비밀번호가 일치하지 않습니다.";
            }
        }

        public static string ECE1009
        {
            get
            {
                return "[ECE1009] 비밀번호 입력오류 상태입니다. 홈페이지에 접속하여 해제 또는 재등록하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Template with one placeholder: {0} sits right before the particle 에, so the argument is
        /// the name of the site the user is not a member of. string.Format(ERRMSG.ECE1010, "X")
        /// yields "[ECE1010] X에 가입하지 않은 …"; used without formatting, the literal "{0}" reaches the
        /// user.
        /// </summary>
        public static string ECE1010
        {
            get
            {
                return "[ECE1010] {0}에 가입하지 않은 회원이거나 공인인증서가 등록되지 않았습니다. 가입 및 공인인증서 등록여부를 확인하세요.";
            }
        }

        /// <summary>
        /// One of a family of "lookup method not supported" texts that differ only in the method
        /// named: ID lookup here, then certificate (ECE1013), USB certificate (ECE1014), quick
        /// lookup (ECE1015), security token (ECE1053), certificate PKCS (ECE1061), simple
        /// authentication (ECE1085) and session authentication (ECE1089).
        /// </summary>
        public static string ECE1011
        {
            get
            {
                return "[ECE1011] 아이디조회 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
            }
        }

        public static string ECE1012
        {
            get
            {
                // Credentials did not match without saying which part; distinct from ECE1001,
                // which names the ID and password explicitly.
                return "[ECE1012] 로그인 정보가 맞지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
            }
        }

        public static string ECE1013
        {
            get
            {
                return "[ECE1013] 공인인증서조회 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
            }
        }

        public static string ECE1014
        {
            get
            {
                return "[ECE1014] USB인증서조회 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
            }
        }

        public static string ECE1015
        {
            get
            {
                return "[ECE1015] 빠른조회 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// Reports that the lookup-type value is absent, which the text files under login
        /// information rather than under the EIE input errors.
        /// </summary>
        public static string ECE1016
        {
            get
            {
                return "[ECE1016] 조회구분값이 없습니다. 로그인 정보를 확인해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// Pairs with ECE1040: this one says the personal-or-business classification of the ID is
        /// wrong, ECE1040 says the same of the certificate, and ECE1045 covers an ID registered as
        /// personal when a sole-proprietor account is needed.
        /// </summary>
        public static string ECE1017
        {
            get
            {
                return "[ECE1017] 아이디의 개인, 기업 구분을 다시 확인해 주시길 바랍니다.";
            }
        }

        /// <summary>
        /// Describes a user action, cancelling the certificate picker, rather than a refusal from
        /// the site, so it carries no retry advice.
        /// </summary>
        public static string ECE1018
        {
            get
            {
                return "[ECE1018] 인증서 선택을 취소하였습니다.";
            }
        }

        /// <summary>
        /// Certificate-state texts: revoked here, not registered (ECE1020), expired (ECE1025),
        /// reissued but not yet re-registered (ECE1046), and no certificate on the ID (ECE1047).
        /// Each tells the user to fix it on the site before retrying.
        /// </summary>
        public static string ECE1019
        {
            get
            {
                return "[ECE1019] 폐기된 인증서입니다. 인증서 갱신과 홈페이지에서 인증서 등록 작업 후 다시 시도해 주시기 바랍니다.";
            }
        }

        public static string ECE1020
        {
            get
            {
                return "[ECE1020] 등록되지 않은 인증서입니다. 홈페이지에서 인증서 등록 후 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// Reports that producing the certificate's digital signature value failed, a local step
        /// before any server answer.
        /// </summary>
        public static string ECE1021
        {
            get
            {
                return "[ECE1021] 공인인증서 전자서명값 생성에 실패하였습니다.";
            }
        }

        /// <summary>
        /// Login succeeded but the business-number lookup that follows it failed, so this text
        /// belongs to the step after authentication.
        /// </summary>
        public static string ECE1022
        {
            get
            {
                return "[ECE1022] 로그인후 사업자번호 조회시 오류가 발생하였습니다.";
            }
        }

        public static string ECE1023
        {
            get
            {
                return "[ECE1023] 해지된 고객입니다. 로그인 정보를 다시 확인해 주시길 바랍니다.";
            }
        }

        /// <summary>
        /// ECE1024 says no certificate list could be found at all; ECE1037 says the list exists but
        /// the wanted certificate is not in it.
        /// </summary>
        public static string ECE1024
        {
            get
            {
                return "[ECE1024] 인증서 목록을 찾을수 없습니다. 인증서를 확인해 주시기 바랍니다.";
            }
        }

        public static string ECE1025
        {
            get
            {
                return "[ECE1025] 유효기간이 만료된 인증서 입니다. 인증서의 유효기간을 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// The text asks the user to wait 10 minutes because a server session survived an abnormal
        /// shutdown; that delay lives only in the wording, and nothing in this class enforces it.
        /// </summary>
        public static string ECE1026
        {
            get
            {
                return "[ECE1026] 비정상적인 종료로 인하여 서버세션이 아직 살아있습니다. 10분 후에 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// A migration notice for one card issuer's site split, asking for a new password; the
        /// whole notice, including the advice that the same ID and password may be reused, is one
        /// literal with no placeholders.
        /// </summary>
        public static string ECE1027
        {
            get
            {
                return "[ECE1027] 우리카드 분사에 따른 홈페이지 보안 정책 강화와 안전한 금융거래를 위하여 기존 우리은행 홈페이지와 동일한 ID로 우리카드 홈페이지를 이용하셨던 고객님께서는 새롭게 비밀번호를 등록하여 주시기 바랍니다.  편리한 이용을 위해 우리은행 홈페이지 아이디/비밀번호를 동일하게 사용하실 수 있습니다. (최초 로그인시 비밀번호 재등록 필수)";
            }
        }

        /// <summary>
        /// The backticks around the menu name are ordinary characters in the literal and appear
        /// as-is in the displayed text.
        /// </summary>
        public static string ECE1028
        {
            get
            {
                return "[ECE1028] 새마을금고 인터넷뱅킹 재구축에 따른 회원기본정보 통합으로 새마을금고 사이트에서 회원기본정보 수정 후 `기초정보등록` 메뉴에서 비밀번호를 갱신하셔야 자료수집이 가능합니다.";
            }
        }

        /// <summary>
        /// ECE1029 says the user password registration period has lapsed and ECE1030 that no user
        /// password exists; ECE1080 repeats ECE1030 with card site in place of bank site.
        /// </summary>
        public static string ECE1029
        {
            get
            {
                return "[ECE1029] 이용자 비밀번호 등록 기간이 경과되었습니다. 해당 은행을 방문하여 재등록하시기 바랍니다.";
            }
        }

        public static string ECE1030
        {
            get
            {
                return "[ECE1030] 이용자 비밀번호가 등록되어 있지 않습니다. 해당 은행 사이트를 방문하여 이용자 비밀번호를 등록 후 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Long-inactivity lockout at 12 months, stated only in the text; ECE1073 gives the same
        /// 12-month figure for ID/password logins and ECE1051 takes the site name as {0}.
        /// </summary>
        public static string ECE1031
        {
            get
            {
                return "[ECE1031] 12개월 이상 미접속 사용자의 경우에는 장기미사용으로 인한 인터넷뱅킹 사용이 제한됩니다. 해당 은행에 문의하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Login refused because the current PC is not registered for the site's safe-login
        /// service; the fix is at the bank, not in the request.
        /// </summary>
        public static string ECE1032
        {
            get
            {
                return "[ECE1032] 지금 접속한 PC는 안심로그인 이용 PC로 등록되지 않아 로그인이 차단되었습니다. 해당 은행에 문의하시기 바랍니다.";
            }
        }

        public static string ECE1033
        {
            get
            {
                return "[ECE1033] 인터넷뱅킹 미가입 고객이십니다. 해당 은행을 방문하여 가입 후 이용하시기 바랍니다.";
            }
        }

        public static string ECE1034
        {
            get
            {
                return "[ECE1034] 비밀번호 미등록 이용자입니다. 홈페이지 비밀번호를 등록 후 이용해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// Pairs with ECE1055 in opposite directions: this text tells a holder of the service ID
        /// named in it to use an internet-banking ID, and ECE1055 tells a holder of a personal or
        /// business ID to use that service's ID instead.
        /// </summary>
        public static string ECE1035
        {
            get
            {
                return "[ECE1035] KEBiNet 가입고객입니다. 인터넷뱅킹 ID로 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// Two or more businesses are registered on one certificate; the text only sends the user
        /// to the site to check, without a placeholder naming them.
        /// </summary>
        public static string ECE1036
        {
            get
            {
                return "[ECE1036] 인증서에 2개 이상의 사업체가 등록되어 있습니다. 홈페이지에서 확인해 보시기 바랍니다.";
            }
        }

        public static string ECE1037
        {
            get
            {
                return "[ECE1037] 인증서 목록에서 인증서를 찾을수 없습니다. 인증서를 다시 확인해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// The site's graphic authentication service blocks scraping logins until the user cancels
        /// it on the site.
        /// </summary>
        public static string ECE1038
        {
            get
            {
                return "[ECE1038] 그래픽 인증 서비스가 등록되어 있습니다. 해당 은행 사이트에서 그래픽 인증 서비스 해지 후 이용하시기 바랍니다.";
            }
        }

        public static string ECE1039
        {
            get
            {
                return "[ECE1039] 부산은행 신인터넷뱅킹 변경으로 해당 사이트에서 아이디조회 서비스를 지원하지 않습니다.";
            }
        }

        public static string ECE1040
        {
            get
            {
                return "[ECE1040] 인증서의 개인, 기업 구분을 다시 확인해 주시길 바랍니다.";
            }
        }

        /// <summary>
        /// The cutoff this notice refers to is written into the literal rather than passed as an
        /// argument, so changing it means editing the string.
        /// </summary>
        public static string ECE1041
        {
            get
            {
                return "[ECE1041] 은행-카드 홈페이지가 분리 운영됨에 따라 2015.1.11 이전 가입회원은 안전한 홈페이지 이용을 위하여 웹회원 비밀번호 재등록(1월11일 이후 첫방문시 최초 1회 필수)하시기 바랍니다.";
            }
        }

        public static string ECE1042
        {
            get
            {
                return "[ECE1042] 우리은행 홈페이지에서 비정상 로그아웃이 발생하여 2채널 인증이 필요합니다. 2채널 인증을 받으신 후 정상적인 로그아웃 이후 다시 조회해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// Requires a second-channel authentication after an abnormal logout; the text asks for a
        /// normal logout before querying again.
        /// </summary>
        public static string ECE1043
        {
            get
            {
                return "[ECE1043] 정상적인 로그인을 할 수 없는 상태입니다. 해당 홈페이지에서 확인하신 후 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// Duplicate login with the same account ended the integrated authentication; the advice is
        /// to wait and retry, unlike ECE1002, which asks for a new login.
        /// </summary>
        public static string ECE1044
        {
            get
            {
                return "[ECE1044] 동일한 계정으로 이중로그인이 되어 통합인증이 종료되었습니다. 잠시 후 다시 시도해 주시기 바랍니다.";
            }
        }
        
        public static string ECE1045
        {
            get
            {
                return "[ECE1045] 개인으로 등록되어 있는 아이디입니다. 개인사업자로 회원가입후 다시 등록하여 조회해 주시기 바랍니다.";
            }
        }

        public static string ECE1046
        {
            get
            {
                return "[ECE1046] 재발급 받으신 인증서는 다시 등록하시고 사용 하시기 바랍니다.";
            }
        }

        public static string ECE1047
        {
            get
            {
                return "[ECE1047] 인증서가 등록되지 않은 아이디입니다. 홈페이지에서 확인후 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// ECE1048 asks for a password change; ECE1069 uses the same ending but names both ID and
        /// password in the change request.
        /// </summary>
        public static string ECE1048
        {
            get
            {
                return "[ECE1048] 비밀번호 변경요청 상태입니다. 홈페이지를 방문하여 비밀번호를 변경해 주시기 바랍니다.";
            }
        }

        public static string ECE1049
        {
            get
            {
                return "[ECE1049] 유효하지 않은 회원입니다. 홈페이지에서 확인 후 이용하시기 바랍니다.";
            }
        }

        public static string ECE1050
        {
            get
            {
                return "[ECE1050] 하나카드, 외환카드의 전산시스템 통합으로 인해 기존 웹을 이용하시던 고객님께서는 해당 사이트를 방문하여 웹 회원 통합안내 절차에 따라 새롭게 아이디와 비밀번호를 등록하여 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// {0} sits before the word for homepage, so the argument is the site name; for example
        /// string.Format(ERRMSG.ECE1051, "X") ends with "X 홈페이지에서 비밀번호 재설정 후 …".
        /// </summary>
        public static string ECE1051
        {
            get
            {
                return "[ECE1051] 입력하신 아이디는 장기 미접속 사용자입니다. {0} 홈페이지에서 비밀번호 재설정 후 사용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Login used a temporary password; the text asks the user to change it on the site first.
        /// </summary>
        public static string ECE1052
        {
            get
            {
                return "[ECE1052] 입력하신 비밀번호는 임시비밀번호입니다. 홈페이지에서 비밀번호를 변경하신 후 이용하시기 바랍니다.";
            }
        }

        public static string ECE1053
        {
            get
            {
                return "[ECE1053] 보안토큰조회 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
            }
        }

        public static string ECE1054
        {
            get
            {
                return "[ECE1054] 고객 정보가 등록되어 있지 않습니다. 해당 홈페이지를 방문하여 고객 정보를 등록 후 이용하시기 바랍니다.";
            }
        }

        public static string ECE1055
        {
            get
            {
                return "[ECE1055] 현재 입력하신 아이디는 개인 또는 기업용으로 등록된 아이디입니다. KEBiNet 아이디로 다시 시도해 주시기 바랍니다.";
            }
        }

        public static string ECE1056
        {
            get
            {
                return "[ECE1056] 원터치 리모콘에 의해 로그인이 제한된 상태입니다. 원터치 리모콘 서비스를 신청하신 고객님께서는 리모콘 사용 등록(ON) 후 다시 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// The certificate's identity data (business number) disagrees with the ID's, a mismatch
        /// between two valid credentials rather than a wrong value.
        /// </summary>
        public static string ECE1057
        {
            get
            {
                return "[ECE1057] 인증서와 아이디의 신원확인정보(사업자번호)가 일치하지 않습니다. 홈페이지에서 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }

        public static string ECE1058
        {
            get
            {
                return "[ECE1058] ID가 잘못되었거나 해지된 계정입니다. 홈페이지에서 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// The certificate belongs to an account that also needs an ID login, and the text states
        /// the requested lookup does not support that double login.
        /// </summary>
        public static string ECE1059
        {
            get
            {
                return "[ECE1059] 해당 인증서는 아이디 로그인이 추가로 필요한 2중 로그인 계정입니다. 요청하신 조회서비스는 2중 로그인을 지원하지 않습니다.";
            }
        }

        public static string ECE1060
        {
            get
            {
                return "[ECE1060] 가맹점용 아이디입니다. 법인용 아이디로 변경하여 다시 시도해 주시기 바랍니다.";
            }
        }

        public static string ECE1061
        {
            get
            {
                return "[ECE1061] 인증서조회 PKCS 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// ECE1062 asks merged-system users to register a new ID and password; ECE1063 for the same
        /// merger asks them to accept the combined terms. ECE1050 is the card-side version of
        /// ECE1062.
        /// </summary>
        public static string ECE1062
        {
            get
            {
                return "[ECE1062] 하나은행, 외환은행의 전산시스템 통합으로 인해 기존 웹을 이용하시던 고객님께서는 해당 사이트를 방문하여 웹 회원 통합안내 절차에 따라 새롭게 아이디와 비밀번호를 등록하여 주시기 바랍니다.";
            }
        }

        public static string ECE1063
        {
            get
            {
                return "[ECE1063] 하나은행, 외환은행의 전산시스템 통합으로 인해 기존 웹을 이용하시던 고객님께서는 해당 사이트를 방문하여 KEB하나은행 통합약관에 동의 해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// States that business registration status lookup works by certificate only, so it rejects
        /// the choice of login method, not the credentials.
        /// </summary>
        public static string ECE1064
        {
            get
            {
                return "[ECE1064] 사업자등록상태조회는 인증서조회만 가능합니다. 인증서조회로 변경 후 다시 시도해 주시기 바랍니다.";
            }
        }

        public static string ECE1065
        {
            get
            {
                return "[ECE1065] 홍채인증 금융 서비스를 이용하시는 고객님은 조회서비스를 이용하실 수 없습니다. 홈페이지에서 조회 가능여부를 확인 후 사용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// {0} is placed before the word for branch office; string.Format(ERRMSG.ECE1066, "X")
        /// gives "… X 영업점을 방문하여 …". The limit of 3 security card errors is part of the wording
        /// only.
        /// </summary>
        public static string ECE1066
        {
            get
            {
                return "[ECE1066] 보안카드 3회 오류로 인하여 조회가 불가능합니다. {0} 영업점을 방문하여 보안카드 재발급 후 이용해 주시기 바랍니다.";
            }
        }
        public static string ECE1067
        {
            get
            {
                return "[ECE1067] 기업 뱅킹에서 프리미엄 뱅킹으로 전환한 고객입니다. 프리미엄 뱅킹으로 계좌정보를 변경하여 주시기 바랍니다.";
            }
        }
        public static string ECE1068
        {
            get
            {
                return "[ECE1068] 조회 PC에서 씨티은행 개인 홈페이지 아이디 로그인 후 추가본인인증(휴대전화SMS인증 또는 ARS인증)을 진행하고 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string ECE1069
        {
            get
            {
                return "[ECE1069] 아이디, 비밀번호 변경요청 상태입니다. 홈페이지를 방문하여 비밀번호를 변경해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// The single placeholder sits inside the closing parentheses as the site's own error code:
        /// string.Format(ERRMSG.ECE1070, "A1") ends with "(에러코드:A1)". Unformatted, the caller shows
        /// the literal "{0}" there.
        /// </summary>
        public static string ECE1070
        {
            get
            {
                return "[ECE1070] KB국민은행 인터넷뱅킹에서 이상거래, 부정접속 시도가 발견되었습니다. KB국민은행 전자금융 사고예방팀을 통해 관련내용을 확인하시기 바랍니다. (1577-9999) (에러코드:{0})";
            }
        }

        public static string ECE1071
        {
            get
            {
                return "[ECE1071] 해당 고객은 사망, 실종 고객입니다. 홈페이지에서 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} names the site before the word for homepage; the message asks for a password reset
        /// because the current one has been used too long.
        /// </summary>
        public static string ECE1072
        {
            get
            {
                return "[ECE1072] 로그인 비밀번호를 장기간 사용하고 있습니다. {0} 홈페이지를 방문하여 비밀번호 재설정 후 다시 시도해 주시기 바랍니다.";
            }
        }

        public static string ECE1073
        {
            get
            {
                return "[ECE1073] ID/PW 방식으로 12개월 이상 로그인하지 않으셨습니다. 거래 안전을 위해 비밀번호 재설정 후 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Same meaning as ECE1001 but tied to one named association's credentials, so callers
        /// choose it by source, not by the kind of failure.
        /// </summary>
        public static string ECE1074
        {
            get
            {
                return "[ECE1074] 여신금융협회 아이디 혹은 비밀번호가 일치하지 않습니다.";
            }
        }

        public static string ECE1075
        {
            get
            {
                // Asks for a password reset after reported abuse of other financial sites; the
                // cause is outside the user's account.
                return "[ECE1075] 일부 금융회사 홈페이지를 대상으로 부정 로그인 시도가 있다는 내용의 보도자료를 확인하였습니다. 거래 안전을 위해 비밀번호 재설정 후 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Corporate banking accepts only corporate certificates; pairs with ECE1040 on the
        /// certificate-type side.
        /// </summary>
        public static string ECE1076
        {
            get
            {
                return "[ECE1076] 기업뱅킹 이용 고객은 기업용 공인인증서를 통해서만 로그인 할 수 있습니다. 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Access is limited 3 months after trading ends; that figure exists only in the text.
        /// </summary>
        public static string ECE1077
        {
            get
            {
                return "[ECE1077] 상거래 종료 3개월 경과 시 접속이 제한됩니다.  홈페이지에서 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string ECE1078
        {
            get
            {
                return "[ECE1078] 인터넷뱅킹 또는 스마트뱅킹의 중복 로그인으로 로그아웃 되었습니다. 잠시 후 다시 시도해 주시기 바랍니다.";
            }
        }

        public static string ECE1079
        {
            get
            {
                return "[ECE1079] BC카드의 일부 약관이 업데이트 되었습니다. 홈페이지에 접속하여 약관 동의 후 이용 부탁드립니다.";
            }
        }
        public static string ECE1080
        {
            get
            {
                return "[ECE1080] 이용자 비밀번호가 등록되어 있지 않습니다. 해당 카드 사이트를 방문하여 이용자 비밀번호를 등록 후 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} is the site name at the very start of the sentence; the text asks the user to
        /// reconfirm customer data there.
        /// </summary>
        public static string ECE1081
        {
            get
            {
                return "[ECE1081] {0} 홈페이지에서 고객정보 재확인 완료 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// Writes the particle both ways as 와(과) after {0}, so the sentence reads acceptably
        /// whether or not the inserted name ends in a consonant.
        /// </summary>
        public static string ECE1082
        {
            get
            {
                return "[ECE1082] 개인신용정보의 적절한 파기 및 보관을 위한 카드사 가이드라인에 따라 {0}와(과) 모든 거래가 종료된 고객에 대하여 정보 삭제를 진행하여 로그인 할 수 없습니다.";
            }
        }
        /// <summary>
        /// A first-ever tax-agent login on Hometax needs a tax-agent password set there; EIE2107 is
        /// the input-side text for a first login with a tax-agent management number.
        /// </summary>
        public static string ECE1083
        {
            get
            {
                return "[ECE1083] 세무대리 로그인이 최초로 시도 되었습니다. 홈택스 홈페이지에서 세무대리 비밀번호를 설정 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string ECE1084
        {
            get
            {
                return "[ECE1084] 농협카드 기업 홈페이지 전환가입 대상자입니다. 농협카드 기업 홈페이지에서 전환가입 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string ECE1085
        {
            get
            {
                return "[ECE1085] 간편인증 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// ECE1085 says simple authentication is unsupported for the request; ECE1086 says the user
        /// is not registered with the chosen simple-authentication provider.
        /// </summary>
        public static string ECE1086
        {
            get
            {
                return "[ECE1086] 선택하신 간편인증서비스에 등록된 사용자가 아닙니다. 선택하신 간편인증서비스에 가입 후 사용해주시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} is followed directly by the word for authentication time with no space, so the
        /// caller's argument must carry any spacing it needs: "X " gives "X 인증시간이 초과됐습니다."
        /// </summary>
        public static string ECE1087
        {
            get
            {
                return "[ECE1087] {0}인증시간이 초과됐습니다. 확인 후 다시 진행해주세요.";
            }
        }
        public static string ECE1088
        {
            get
            {
                return "[ECE1088] ID가 틀렸거나, 제휴기관 이용자가 아닙니다. 계정 확인 후 다시 진행해주세요.";
            }
        }
        public static string ECE1089
        {
            get
            {
                return "[ECE1089] 세션인증 서비스가 지원되지 않습니다. 로그인 정보를 확인해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} occurs twice, and both occurrences use argument index 0, so one argument fills both:
        /// string.Format(ERRMSG.ECE1090, "App") gives "App 설치되어 있지 않거나 … App 설치 및 로그인 후 …".
        /// </summary>
        public static string ECE1090
        {
            get
            {
                return "[ECE1090] {0} 설치되어 있지 않거나 로그인 상태가 아닙니다. {0} 설치 및 로그인 후 재시도 부탁드립니다.";
            }
        }
        /// <summary>
        /// Needs two arguments: {0} before 부터 (from) and {1} before the service-end wording. Given
        /// only one argument, string.Format throws FormatException because index 1 has nothing to
        /// bind to.
        /// </summary>
        public static string ECE1091
        {
            get
            {
                return "[ECE1091] {0} 부터 {1} 인터넷뱅킹 PC서비스 종료로 인하여 조회가 중단됩니다.";
            }
        }
        /// <summary>
        /// {0} is joined to the word for card with no space, so the argument is the issuer name
        /// alone; adding the word for card again would double it.
        /// </summary>
        public static string ECE1092
        {
            get
            {
                return "[ECE1092] {0}카드 홈페이지에 접속하여 카드소지확인 후 이용 바랍니다.";
            }
        }
        public static string ECE1093
        {
            get
            {
                return "[ECE1093] 홈택스에서 사용할 수 있는 인증서가 아닙니다. 확인 후 다시 이용해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// Sole-proprietor logins are refused here and sent to their own login page; the message
        /// carries no placeholder for which page.
        /// </summary>
        public static string ECE1094
        {
            get
            {
                return "[ECE1094] 간편사업자는 로그인 할 수 없습니다. 간편사업자 페이지에서 로그인  하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Returns only "[ECE1100] " with a trailing space and no description, so any wording comes
        /// from whatever the caller appends: ERRMSG.ECE1100 + "detail" yields "[ECE1100] detail".
        /// Each code range ends with one such bare entry (EIE2100, EDE3100, EPE4100, ESE5100,
        /// ENE6100, ECE7100, EIE8100, ECE9100).
        /// </summary>
        public static string ECE1100
        {
            get
            {
                return "[ECE1100] ";
            }
        }

        /// <summary>
        /// The EIE 2xxx range holds problems with the caller's input: missing, malformed or wrong
        /// fields. This is the first bilingual getter: ServiceFactory._mLocation is compared with
        /// the literal "2" using string ==, which is ordinal value equality, so null, "02" or " 2"
        /// all fall to the Korean branch without an exception.
        /// </summary>
        public static string EIE2001
        {
            get
            {
                // The comparison runs on every property read, so a caller that stores the returned
                // string keeps the language that was in effect at that moment even if
                // ServiceFactory._mLocation changes later.
                if (ServiceFactory._mLocation == "2")
                {
                    // Both branches start with the same bracketed code, so code that extracts
                    // "[EIE2001]" from a message works the same in either language.
                    return "[EIE2001] The input parameter information was omitted. Input again after checking.";
                }
                else
                {
                    return "[EIE2001] 입력 파라미터 정보가 누락되었습니다. 확인 후 다시 입력해 주세요.";
                }
            }
        }

        /// <summary>
        /// Format mismatch; EIE2003 is the narrower length case and EIE2078 the generic
        /// abnormal-input case, all three with English branches.
        /// </summary>
        public static string EIE2002
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2002] The format of the input parameter does not match the defined format.";
                }
                else
                {
                    return "[EIE2002] 입력 파라미터의 형식이 정의된 형식과 일치하지 않습니다.";
                }
            }
        }

        public static string EIE2003
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2003] The length of the input parameter went wrong.";
                }
                else
                {
                    return "[EIE2003] 입력 파라미터의 길이가 잘못되었습니다.";
                }
            }
        }

        /// <summary>
        /// Part of the date-range group: this text words the rule as end strictly after start,
        /// EIE2026 requires the end on or before today, EIE2005 is the generic period error, and
        /// EIE2021 and EIE2043 cover a wrong or missing lookup date.
        /// </summary>
        public static string EIE2004
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2004] Search end date must be greater than start date.";
                }
                else
                {
                    return "[EIE2004] 조회 종료일은 시작일보다 커야합니다.";
                }
            }
        }

        public static string EIE2005
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2005] Search period input went wrong.";
                }
                else
                {
                    return "[EIE2005] 조회기간 입력이 잘못되었습니다.";
                }
            }
        }

        /// <summary>
        /// Unlike its bilingual neighbours, this getter has no location check, so it returns Korean
        /// even when ServiceFactory._mLocation is "2"; the same holds for every getter here without
        /// an if branch.
        /// </summary>
        public static string EIE2006
        {
            get
            {
                return "[EIE2006] 잘못된 카드번호입니다. 카드번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        public static string EIE2007
        {
            get
            {
                return "[EIE2007] 잘못된 계좌번호입니다. 계좌번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Wrong account password; EIE2032 is the text for the password being absent, and
        /// EIE2047/EIE2048 are the lockouts after repeated wrong entries.
        /// </summary>
        public static string EIE2008
        {
            get
            {
                return "[EIE2008] 계좌비밀번호가 틀렸습니다. 계좌비밀번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Covers resident and business numbers in one text; EIE2028 and EIE2029 split the same
        /// failure into the resident-number and business-number cases.
        /// </summary>
        public static string EIE2009
        {
            get
            {
                return "[EIE2009] 주민(사업자)번호가 틀렸습니다. 주민(사업자)번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// The tax-agent management number does not match; EIE2061 is the missing-number text and
        /// EIE2022/EIE2059/EIE2060 cover its password being wrong, missing or retried too often.
        /// </summary>
        public static string EIE2010
        {
            get
            {
                return "[EIE2010] 세무대리인의 관리번호와 일치하지 않습니다. 관리번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        public static string EIE2011
        {
            get
            {
                return "[EIE2011] 잘못된 가맹점번호입니다. 가맹점 번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// {0} is wrapped in parentheses as the business number the Hometax site could not find:
        /// string.Format(ERRMSG.EIE2012, "123") gives "… 사업자번호(123)가 조회되지 않습니다."
        /// </summary>
        public static string EIE2012
        {
            get
            {
                return "[EIE2012] 홈택스(이세로) 사이트에서 요청하신 사업자번호({0})가 조회되지 않습니다.";
            }
        }

        /// <summary>
        /// The account is not registered for quick lookup; EIE2121 and EIE2122 combine that case
        /// with a wrong resident or business number, since the site cannot tell the two apart.
        /// </summary>
        public static string EIE2013
        {
            get
            {
                return "[EIE2013] 빠른조회등록계좌가 아닙니다. 인터넷뱅킹에서 등록 후 다시 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// EIE2014 reports no queryable accounts, EIE2023 no queryable cards and EIE2070 no
        /// queryable business numbers, all sending the user to the site.
        /// </summary>
        public static string EIE2014
        {
            get
            {
                return "[EIE2014] 조회가능한 계좌번호가 없습니다. 홈페이지에서 확인후 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Bilingual: the registered account information cannot be used for this lookup, a refusal
        /// of the whole credential set rather than one field.
        /// </summary>
        public static string EIE2015
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2015] It cannot inquire with the registered account information.";
                }
                else
                {
                    return "[EIE2015] 등록된 계정정보로 조회할수 없습니다.";
                }
            }
        }

        /// <summary>
        /// Bilingual text for a requested service that does not exist, distinct from the ECE9
        /// range, which covers a service module that exists but fails to load.
        /// </summary>
        public static string EIE2016
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2016] This service does not exist.";
                }
                else
                {
                    return "[EIE2016] 존재하지 않는 서비스입니다.";
                }
            }
        }

        /// <summary>
        /// EIE2017 to EIE2020 flag a wrong ID, password, certificate name and certificate password;
        /// their missing-value counterparts are EIE2062 to EIE2065.
        /// </summary>
        public static string EIE2017
        {
            get
            {
                return "[EIE2017] 잘못된 아이디입니다. 아이디를 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        public static string EIE2018
        {
            get
            {
                return "[EIE2018] 잘못된 패스워드입니다. 패스워드를 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        public static string EIE2019
        {
            get
            {
                return "[EIE2019] 잘못된 인증서명입니다. 인증서명을 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        public static string EIE2020
        {
            get
            {
                return "[EIE2020] 잘못된 인증서비밀번호입니다. 인증서비밀번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        public static string EIE2021
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2021] Invalid lookup date. Please confirm the date of Search and use again.";
                }
                else
                {
                    return "[EIE2021] 잘못된 조회일입니다. 조회일을 확인 후 다시 이용하시기 바랍니다.";
                }
            }
        }

        public static string EIE2022
        {
            get
            {
                return "[EIE2022] 세무대리관리번호의 비밀번호가 잘못되었습니다. 세무대리관리번호의 비밀번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        public static string EIE2023
        {
            get
            {
                return "[EIE2023] 조회가능한 카드번호가 없습니다. 홈페이지에서 확인 후 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Two placeholders: {0} names which password and {1} its digit count.
        /// string.Format(ERRMSG.EIE2024, "X", 4) gives "[EIE2024] X 비밀번호는 4 자리로 입력해 주시길 바랍니다."
        /// </summary>
        public static string EIE2024
        {
            get
            {
                return "[EIE2024] {0} 비밀번호는 {1} 자리로 입력해 주시길 바랍니다.";
            }
        }

        /// <summary>
        /// {0} is the earliest queryable date, written before 부터 (from); EIE2153 is the mirror text
        /// whose {0} is the latest date, before 까지 (until).
        /// </summary>
        public static string EIE2025
        {
            get
            {
                return "[EIE2025] 조회기간을 확인 해 주시기 바랍니다. {0} 부터 조회 가능합니다.";
            }
        }

        /// <summary>
        /// Bilingual; the end date must not be later than the current day, checked against today
        /// and not against the start date as EIE2004 is.
        /// </summary>
        public static string EIE2026
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2026] The search end date must be less than or equal to the current day.";
                }
                else
                {
                    return "[EIE2026] 조회 종료 일자는 현재일보다 작거나 같아야 합니다.";
                }
            }
        }
        /// <summary>
        /// {0} is the account kind the lookup service does not support, placed before the word for
        /// account; EIE2069 is the same text for cards.
        /// </summary>
        public static string EIE2027
        {
            get
            {
                return "[EIE2027] {0} 계좌는 조회서비스를 지원하지 않습니다.";
            }
        }
        public static string EIE2028
        {
            get
            {
                return "[EIE2028] 주민등록번호가 틀렸습니다. 주민등록번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2029
        {
            get
            {
                return "[EIE2029] 사업자번호가 틀렸습니다. 사업자번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }

        public static string EIE2030
        {
            get
            {
                return "[EIE2030] 카드비밀번호가 틀렸습니다. 카드비밀번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2031
        {
            get
            {
                return "[EIE2031] 보안계좌 등록중입니다. 홈페이지에서 확인 후 이용하시기 바랍니다.";
            }
        }

        /// <summary>
        /// Missing account password, kept apart from EIE2008, where a password was given but
        /// rejected.
        /// </summary>
        public static string EIE2032
        {
            get
            {
                return "[EIE2032] 계좌비밀번호가 누락되었습니다. 계좌비밀번호를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Only accounts in the user's own name can be queried; the text asks the user to check the
        /// account number given.
        /// </summary>
        public static string EIE2033
        {
            get
            {
                return "[EIE2033] 본인명의의 계좌만 조회 및 거래가 가능합니다. 입력하신 계좌번호를 확인하시기 바랍니다.";
            }
        }
        public static string EIE2034
        {
            get
            {
                return "[EIE2034] 인증서 만료일이 다릅니다. 인증서 만료일을 다시 확인해 주시길 바랍니다.";
            }
        }
        /// <summary>
        /// Generic too-many-rows text with no figure; EIE2068 names 3000 rows and EIE2180 names 600
        /// per query, and those limits exist only in the wording.
        /// </summary>
        public static string EIE2035
        {
            get
            {
                return "[EIE2035] 조회가능한 최대건수를 초과하였습니다. 조회기간을 조절 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// EIE2036 refuses the business general-manager role and EIE2037 anything but the
        /// accounting-staff ID; both name the account type that should log in.
        /// </summary>
        public static string EIE2036
        {
            get
            {
                return "[EIE2036] 사업자총괄관리자 고객은 조회서비스를 지원하지 않습니다. 법인 일반 고객으로 로그인 해 주시기 바랍니다.";
            }
        }
        public static string EIE2037
        {
            get
            {
                return "[EIE2037] 회계담당자 아이디외에는 조회서비스를 지원하지 않습니다. 회계담당자 아이디로 로그인 해 주시기 바랍니다.";
            }
        }
        public static string EIE2038
        {
            get
            {
                return "[EIE2038] MAS 사업자 정보조회 동의가 되어있지 않습니다. 홈페이지에서 다시 확인해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// EIE2039 says the card number is inaccurate and EIE2006 that it is wrong; EIE2040 and
        /// EIE2042 are the texts for a cancelled card and a closed account.
        /// </summary>
        public static string EIE2039
        {
            get
            {
                return "[EIE2039] 카드번호가 정확하지 않습니다. 카드번호를 다시 확인해 주시기 바랍니다.";
            }
        }
        public static string EIE2040
        {
            get
            {
                return "[EIE2040] 해지된 카드 입니다. 카드번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} is the card's current status, inserted before the word for status, and the backticks
        /// around the normal-status word are printed as-is: string.Format(ERRMSG.EIE2041, "X")
        /// gives "카드 상태가 X 상태 입니다."
        /// </summary>
        public static string EIE2041
        {
            get
            {
                return "[EIE2041] 카드 상태가 {0} 상태 입니다. `정상` 상태의 카드번호만 조회 가능합니다.  카드사 사이트에서 카드 상태를 확인바랍니다.";
            }
        }
        public static string EIE2042
        {
            get
            {
                return "[EIE2042] 해지된 계좌 입니다. 계좌번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2043
        {
            get
            {
                return "[EIE2043] 조회일이 입력되지 않았습니다. 조회일을 다시 확인해 주시기 바랍니다.";
            }
        }
        public static string EIE2044
        {
            get
            {
                return "[EIE2044] BC카드를 소지하신 고객님만 조회할 수 있습니다. BC카드를 소지하고 있으시다면 해당 카드사 사이트에서 회원정보를 변경 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2045
        {
            get
            {
                return "[EIE2045] 고객님의 보유카드정보에 유효한 카드가 존재하지 않습니다. 자세한 사항은 해당 카드사 고객센터로 문의하시기 바랍니다.";
            }
        }
        public static string EIE2046
        {
            get
            {
                return "[EIE2046] 안전계좌서비스에 등록된 계좌번호와 일치하지 않습니다. 계좌번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Account lockout after 3 consecutive wrong passwords; EIE2048 is the 5-attempt variant,
        /// and EIE2098 and EIE2110 give the same 3 and 5 counts for card passwords. The count is
        /// written into each literal, so a caller picks the code that matches the site's answer.
        /// </summary>
        public static string EIE2047
        {
            get
            {
                return "[EIE2047] 계좌 비밀번호를 3회 연속 잘못 입력하여 서비스가 제한 되어있는 상태입니다. 반드시 해당 은행 영업점에 방문하여 조치 후 이용하시기 바랍니다.";
            }
        }
        public static string EIE2048
        {
            get
            {
                return "[EIE2048] 계좌 비밀번호를 5회 연속 잘못 입력하여 서비스가 제한 되어있는 상태입니다. 반드시 해당 은행 영업점에 방문하여 조치 후 이용하시기 바랍니다.";
            }
        }
        public static string EIE2049
        {
            get
            {
                return "[EIE2049] 입력된 이동식 디스크를 찾을수 없습니다.";
            }
        }
        /// <summary>
        /// EIE2050 says the site now needs a CVC that has not been entered through registration;
        /// EIE2051 says the CVC given is wrong and EIE2072 that it is missing.
        /// </summary>
        public static string EIE2050
        {
            get
            {
                return "[EIE2050] 홈페이지가 변경되어 CVC코드가 필요합니다. 등록 메뉴에서 CVC정보를 입력 해 주시기 바랍니다.";
            }
        }
        public static string EIE2051
        {
            get
            {
                return "[EIE2051] 잘못된 CVC코드입니다. CVC코드를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2052
        {
            get
            {
                return "[EIE2052] 서비스 이용제한 신고등록된 고객입니다. 해당 은행에서 서비스 이용제한 해제 후 거래하시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} is the currency code the account does not match, shown in parentheses; EIE2054 is
        /// the bilingual missing-code text and EIE2161 the wrong-code text.
        /// </summary>
        public static string EIE2053
        {
            get
            {
                return "[EIE2053] 해당 계좌번호와 통화코드({0})가 일치하지 않습니다. 해당 은행 홈페이지에서 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Bilingual like EIE2001, reading ServiceFactory._mLocation on each access; only the exact
        /// value "2" selects the English sentence.
        /// </summary>
        public static string EIE2054
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2054] The currency code is missing. Please enter your currency code and try again.";
                }
                else
                {
                    return "[EIE2054] 통화코드가 누락되었습니다. 통화코드를 입력 후 다시 이용하시기 바랍니다.";
                }
            }
        }
        public static string EIE2055
        {
            get
            {
                return "[EIE2055] 홈택스(이세로) 홈페이지에서 조회가능한 기간을 확인하신 후 다시 이용해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// No delegation request or no consent to share information exists for the given resident
        /// or business number, so the tax-agent lookup cannot proceed.
        /// </summary>
        public static string EIE2056
        {
            get
            {
                return "[EIE2056] 해당 사업자(주민)등록번호에 수임의뢰가 되어 있지 않거나 정보제공에 동의하지 않았습니다. 사업자(주민)등록번호를 확인후 이용 하시기 바랍니다.";
            }
        }
        public static string EIE2057
        {
            get
            {
                return "[EIE2057] 해당 안전계좌번호는 6개월 미사용 상태입니다. 해당 은행 홈페이지에서 재신청 후 이용하시기 바랍니다.";
            }
        }
        public static string EIE2058
        {
            get
            {
                return "[EIE2058] 이체 비밀번호가 등록되어 있지 않습니다. 해당 은행 사이트를 방문하여 이체 비밀번호를 등록 후 이용하시기 바랍니다.";
            }
        }
        public static string EIE2059
        {
            get
            {
                return "[EIE2059] 세무대리관리번호의 비밀번호가 누락되었습니다. 세무대리관리번호의 비밀번호를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Too many wrong tax-agent management-number passwords; it carries no retry count, unlike
        /// EIE2047 and EIE2098.
        /// </summary>
        public static string EIE2060
        {
            get
            {
                return "[EIE2060] 세무대리관리번호의 비밀번호 오류횟수가 초과되었습니다.";
            }
        }
        public static string EIE2061
        {
            get
            {
                return "[EIE2061] 세무대리관리번호가 누락되었습니다. 세무대리관리번호를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// The missing-field texts here and below pair with wrong-value texts above:
        /// EIE2062/EIE2017 for the ID, EIE2063/EIE2018 password, EIE2064/EIE2019 certificate name,
        /// EIE2065/EIE2020 certificate password, EIE2066/EIE2007 account number, EIE2067/EIE2006
        /// card number.
        /// </summary>
        public static string EIE2062
        {
            get
            {
                return "[EIE2062] 로그인 아이디가 누락되었습니다. 로그인 아이디를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2063
        {
            get
            {
                return "[EIE2063] 로그인 비밀번호가 누락되었습니다. 로그인 비밀번호를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2064
        {
            get
            {
                return "[EIE2064] 인증서명이 누락되었습니다. 인증서명을 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2065
        {
            get
            {
                return "[EIE2065] 인증서 비밀번호가 누락되었습니다. 인증서 비밀번호를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2066
        {
            get
            {
                return "[EIE2066] 계좌번호가 누락되었습니다. 계좌번호를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2067
        {
            get
            {
                return "[EIE2067] 카드번호가 누락되었습니다. 카드번호를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// The 3000-row ceiling is part of the text and is not compared against anything in this
        /// class.
        /// </summary>
        public static string EIE2068
        {
            get
            {
                return "[EIE2068] 3000건 이상이면 조회되지 않습니다. 조회일자를 조정하여 다시 조회해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} is the card kind the lookup does not support, mirroring EIE2027 for accounts.
        /// </summary>
        public static string EIE2069
        {
            get
            {
                return "[EIE2069] {0} 카드는 조회서비스를 지원하지 않습니다.";
            }
        }
        public static string EIE2070
        {
            get
            {
                return "[EIE2070] 조회가능한 사업자번호가 없습니다. 홈페이지에서 확인 후 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Continues the missing/wrong pairs: EIE2071/EIE2030 card password, EIE2072/EIE2051 CVC,
        /// EIE2073/EIE2074 card expiry, EIE2077/EIE2029 business number.
        /// </summary>
        public static string EIE2071
        {
            get
            {
                return "[EIE2071] 카드비밀번호가 누락되었습니다. 카드비밀번호를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2072
        {
            get
            {
                return "[EIE2072] CVC코드가 누락되었습니다. CVC코드를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2073
        {
            get
            {
                return "[EIE2073] 카드유효기간이 누락되었습니다. 카드유효기간을 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2074
        {
            get
            {
                return "[EIE2074] 카드유효기간이 틀렸습니다. 카드유효기간을 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2075
        {
            get
            {
                return "[EIE2075] 사용이 불가능한 계좌입니다. 계좌번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// The tax-agent management number has been suspended, a state checked on Hometax, not an
        /// input typo like EIE2010.
        /// </summary>
        public static string EIE2076
        {
            get
            {
                return "[EIE2076] 사용이 중지된 세무대리관리번호 입니다. 홈택스 홈페이지에서 사용가능여부를 확인후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2077
        {
            get
            {
                return "[EIE2077] 사업자번호가 누락되었습니다. 사업자번호를 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// EIE2078 to EIE2097 are bilingual and cover the caller's framework-level request:
        /// abnormal or absent data, process name and path, solution or company code, framework
        /// version code, authentication key, MAC address and query statement.
        /// </summary>
        public static string EIE2078
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2078] The input data was entered abnormally.";
                }
                else
                {
                    return "[EIE2078] 입력받은 데이터가 비정상적으로 입력되었습니다.";
                }
            }
        }
        public static string EIE2079
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2079] No required data was entered.";
                }
                else
                {
                    return "[EIE2079] 필수 데이터가 입력되지 않았습니다.";
                }
            }
        }
        /// <summary>
        /// EIE2080 and EIE2081 separate a missing process name from a missing process path.
        /// </summary>
        public static string EIE2080
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2080] The process name was omitted.";
                }
                else
                {
                    return "[EIE2080] 프로세스명이 누락되었습니다.";
                }
            }
        }
        public static string EIE2081
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2081] The process path was omitted.";
                }
                else
                {
                    return "[EIE2081] 프로세스경로가 누락되었습니다.";
                }
            }
        }
        public static string EIE2082
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2082] The solution code or company code was omitted.";
                }
                else
                {
                    return "[EIE2082] 솔루션코드 또는 업체코드가 누락되었습니다.";
                }
            }
        }
        /// <summary>
        /// Missing framework version code; EIE2095 is the text for a version that is present but
        /// does not match.
        /// </summary>
        public static string EIE2083
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2083] The Frame-work version code was omitted.";
                }
                else
                {
                    return "[EIE2083] Framework 버전코드가 누락되었습니다.";
                }
            }
        }
        /// <summary>
        /// Missing authentication key; EIE2088 is the wrongly entered key, EIE2096 a key already in
        /// use and EIE2097 a failed scraping-permission check.
        /// </summary>
        public static string EIE2084
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2084] The authentication key was omitted.";
                }
                else
                {
                    return "[EIE2084] 인증키가 누락되었습니다.";
                }
            }
        }
        public static string EIE2085
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2085] MAC address was omitted.";
                }
                else
                {
                    return "[EIE2085] MACAddress가 누락되었습니다.";
                }
            }
        }
        public static string EIE2086
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2086] The query statement was omitted.";
                }
                else
                {
                    return "[EIE2086] 쿼리문이 누락되었습니다.";
                }
            }
        }
        /// <summary>
        /// The English branch joins its words with U+00A0 no-break spaces instead of ordinary
        /// spaces, so matching or splitting that text on " " will not find word breaks, while the
        /// Korean branch uses ordinary spaces.
        /// </summary>
        public static string EIE2087
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2087] Your\u00A0business\u00A0registration\u00A0number\u00A0is\u00A0entered\u00A0incorrectly.";
                }
                else
                {
                    return "[EIE2087] 사업자번호가 잘못 입력되었습니다.";
                }
            }
        }
        public static string EIE2088
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2088] Authentication key entered incorrectly.";
                }
                else
                {
                    return "[EIE2088] 인증키가 잘못 입력되었습니다.";
                }
            }
        }
        /// <summary>
        /// EIE2089 and EIE2093 report a mismatch with registered authentication or user data;
        /// EIE2090 and EIE2091 report that no exception or user data is registered at all, and
        /// EIE2092 a mismatch with exception data.
        /// </summary>
        public static string EIE2089
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2089] Does not match registered authentication information.";
                }
                else
                {
                    return "[EIE2089] 등록된 인증정보와 일치하지 않습니다.";
                }
            }
        }
        public static string EIE2090
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2090] There is no registered exception information.";
                }
                else
                {
                    return "[EIE2090] 등록된 예외 정보가 없습니다.";
                }
            }
        }
        public static string EIE2091
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2091] No registered user information.";
                }
                else
                {
                    return "[EIE2091] 등록된 사용자 정보가 없습니다.";
                }
            }
        }
        public static string EIE2092
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2092] Does not match registered exception information.";
                }
                else
                {
                    return "[EIE2092] 등록된 예외 정보와 일치하지 않습니다.";
                }
            }
        }
        public static string EIE2093
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2093] Does not match registered user information.";
                }
                else
                {
                    return "[EIE2093] 등록된 사용자 정보와 일치하지 않습니다.";
                }
            }
        }
        /// <summary>
        /// Bilingual expiry text with no placeholder, so the date that passed is not part of the
        /// message.
        /// </summary>
        public static string EIE2094
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2094] The expiration date passed.";
                }
                else
                {
                    return "[EIE2094] 만료일이 경과되었습니다.";
                }
            }
        }
        public static string EIE2095
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2095] Framework version is not correct.";
                }
                else
                {
                    return "[EIE2095] Framework 버전이 맞지 않습니다.";
                }
            }
        }
        public static string EIE2096
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2096] Presently, it is the authorization key which it is using.";
                }
                else
                {
                    return "[EIE2096] 현재 사용 중인 인증키입니다.";
                }
            }
        }
        public static string EIE2097
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EIE2097] Scraping authority authentication failed. Please check the authentication information.";
                }
                else
                {
                    return "[EIE2097] 스크래핑 권한 인증에 실패하였습니다. 인증 정보를 확인하시기 바랍니다.";
                }
            }
        }
        public static string EIE2098
        {
            get
            {
                return "[EIE2098] 카드비밀번호를 3회 연속 잘못 입력하여 서비스가 제한 되어있는 상태입니다. 반드시 해당 카드 영업점에 방문하여 조치 후 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Account restricted after long non-use; unlike EIE2057, which names 6 months for a safe
        /// account, this text gives no period.
        /// </summary>
        public static string EIE2099
        {
            get
            {
                return "[EIE2099] 장기 미사용으로 인해 입출금 거래가 제한된 계좌입니다. 반드시 해당 은행 영업점에 방문하여 조치 후 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Codes here skip 2100, which is defined further down as the bare catch-all; declaration
        /// order does not matter to C#, so properties can be looked up by name regardless of
        /// position.
        /// </summary>
        public static string EIE2101
        {
            get
            {
                return "[EIE2101] 기관코드가 누락되었습니다. 기관코드를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2102
        {
            get
            {
                return "[EIE2102] 잘못된 기관코드입니다. 기관코드를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2103
        {
            get
            {
                return "[EIE2103] 조회가능한 기관코드가 없습니다. 홈페이지에서 확인 후 이용하시기 바랍니다.";
            }
        }
        public static string EIE2104
        {
            get
            {
                return "[EIE2104] 대리점코드가 누락되었습니다. 대리점코드를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2105
        {
            get
            {
                return "[EIE2105] 잘못된 대리점코드입니다. 대리점코드를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2106
        {
            get
            {
                return "[EIE2106] 조회가능한 대리점코드가 없습니다. 홈페이지에서 확인 후 이용하시기 바랍니다.";
            }
        }
        public static string EIE2107
        {
            get
            {
                return "[EIE2107] 세무대리관리번호 로그인을 처음 시도 하였습니다. 홈페이지에서 세무대리관리번호의 비밀번호를 설정 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// EIE2108 says origin and destination are the same and EIE2111 that both are missing; no
        /// placeholder carries either value.
        /// </summary>
        public static string EIE2108
        {
            get
            {
                return "[EIE2108] 출발지와 도착지가 동일합니다. 확인 후 다시 지정해주세요.";
            }
        }
        public static string EIE2109
        {
            get
            {
                return "[EIE2109] 조회목적이 누락되었습니다. 조회목적을 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2110
        {
            get
            {
                return "[EIE2110] 카드비밀번호를 5회 연속 잘못 입력하여 서비스가 제한 되어있는 상태입니다. 반드시 해당 카드 영업점에 방문하여 조치 후 이용하시기 바랍니다.";
            }
        }
        public static string EIE2111
        {
            get
            {
                return "[EIE2111] 출발지와 목적지가 누락되었습니다. 출발지와 목적지를 다시 지정해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// EIE2112, EIE2113 and EIE2114 report a missing industry code, region code and trade-area
        /// code in the same sentence pattern.
        /// </summary>
        public static string EIE2112
        {
            get
            {
                return "[EIE2112] 업종코드가 누락되었습니다. 업종코드를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2113
        {
            get
            {
                return "[EIE2113] 지역코드가 누락되었습니다. 지역코드를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2114
        {
            get
            {
                return "[EIE2114] 상권코드가 누락되었습니다. 상권코드를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Raised when the ID and the resident or business number are both absent; the text says
        /// either one is enough.
        /// </summary>
        public static string EIE2115
        {
            get
            {
                return "[EIE2115] 아이디와 주민(사업자)번호가 모두 누락되었습니다. 아이디 또는 주민(사업자)번호를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// EIE2116 and EIE2117 cover the VAT e-filing file name and its password being missing;
        /// EIE2145 is the wrong-password text with the filing type as {0}.
        /// </summary>
        public static string EIE2116
        {
            get
            {
                return "[EIE2116] 부가가치세 전자신고 파일명이 누락되었습니다. 파일명을 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2117
        {
            get
            {
                return "[EIE2117] 부가가치세 전자신고 파일의 비밀번호가 누락되었습니다. 비밀번호를 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2118
        {
            get
            {
                return "[EIE2118] 카드사에 등록된 카드번호가 없습니다. 카드사에서 카드 등록 후 이용하시기 바랍니다.";
            }
        }
        public static string EIE2119
        {
            get
            {
                return "[EIE2119] 모계좌구분이 누락되었습니다. 모계좌구분을 입력 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2120
        {
            get
            {
                return "[EIE2120] 모계좌번호 또는 모계좌구분이 잘못되었습니다. 홈페이지에서 확인 후 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// The site cannot tell an unregistered quick-lookup account from a wrong resident number,
        /// so one code covers both; EIE2122 is the business-number twin.
        /// </summary>
        public static string EIE2121
        {
            get
            {
                return "[EIE2121] 빠른조회등록계좌가 아니거나 주민등록번호가 틀렸습니다. 인터넷뱅킹에서 계좌등록 및 주민등록번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2122
        {
            get
            {
                return "[EIE2122] 빠른조회등록계좌가 아니거나 사업자번호가 틀렸습니다. 인터넷뱅킹에서 계좌등록 및 사업자번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2123
        {
            get
            {
                return "[EIE2123] 현대카드 Chameleon에 등록된 카드번호로 조회하시기 바랍니다. ";
            }
        }
        public static string EIE2124
        {
            get
            {
                return "[EIE2124] 사업장관리번호가 누락되었습니다. 사업장관리번호를 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// EIE2125 and EIE2126 cover the civil-document name being missing or wrong.
        /// </summary>
        public static string EIE2125
        {
            get
            {
                return "[EIE2125] 민원서류명이 누락되었습니다. 민원서류명을 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2126
        {
            get
            {
                return "[EIE2126] 민원서류명이 잘못되었습니다. 민원서류명을 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// EIE2127 is for an empty anti-bot code and EIE2128 for a wrongly typed one.
        /// </summary>
        public static string EIE2127
        {
            get
            {
                return "[EIE2127] 자동입력 방지문자가 입력되지 않았습니다.";
            }
        }
        public static string EIE2128
        {
            get
            {
                return "[EIE2128] 자동입력 방지문자가 잘못 입력되었습니다.";
            }
        }
        /// <summary>
        /// Court case lookup: EIE2129 says the case was not found, and EIE2130 to EIE2134 name the
        /// missing court, case year, case type, case number and party name one each.
        /// </summary>
        public static string EIE2129
        {
            get
            {
                return "[EIE2129] 사건이 존재하지 않습니다. 법원, 사건번호, 당사자명을 다시 확인해 주시기 바랍니다.";
            }
        }
        public static string EIE2130
        {
            get
            {
                return "[EIE2130] 법원명이 누락되었습니다. 법원명을 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2131
        {
            get
            {
                return "[EIE2131] 사건번호년도가 누락되었습니다. 사건번호년도를 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2132
        {
            get
            {
                return "[EIE2132] 사건번호구분이 누락되었습니다. 사건번호구분을 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2133
        {
            get
            {
                return "[EIE2133] 사건번호가 누락되었습니다. 사건번호를 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2134
        {
            get
            {
                return "[EIE2134] 당사자명이 누락되었습니다. 당사자명을 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2135
        {
            get
            {
                return "[EIE2135] 카드번호에 대한 조회 권한이 없습니다. 조회 가능 여부를 홈페이지에서 확인해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// Two identical card numbers in the card list make the number ambiguous, and the text asks
        /// for the card name to pick one; EIE2137 and EIE2166 reject a wrong card name or card
        /// user.
        /// </summary>
        public static string EIE2136
        {
            get
            {
                return "[EIE2136] 카드목록에 2개 이상의 동일한 카드번호가 존재하여 조회가 불가능합니다. 카드명을 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2137
        {
            get
            {
                return "[EIE2137] 잘못된 카드명입니다. 카드명을 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} is the thing whose file-name rule is broken, placed before the words for file-name
        /// rule.
        /// </summary>
        public static string EIE2138
        {
            get
            {
                return "[EIE2138] {0} 파일명 규칙이 올바르지 않습니다.";
            }
        }
        /// <summary>
        /// EIE2139 to EIE2144 report a missing lookup key, save path, waybill number, courier, and
        /// approval number, plus an unsupported courier (EIE2143); EIE2146 rejects a wrong approval
        /// number.
        /// </summary>
        public static string EIE2139
        {
            get
            {
                return "[EIE2139] 조회 Key 값이 입력되지 않았습니다. 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2140
        {
            get
            {
                return "[EIE2140] 파일 저장 경로가 입력되지 않았습니다. 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2141
        {
            get
            {
                return "[EIE2141] 운송장번호가 입력되지 않았습니다. 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2142
        {
            get
            {
                return "[EIE2142] 택배회사가 입력되지 않았습니다. 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2143
        {
            get
            {
                return "[EIE2143] 조회가능한 택배사가 아닙니다. 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2144
        {
            get
            {
                return "[EIE2144] 승인번호가 입력되지 않았습니다. 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2145
        {
            get
            {
                return "[EIE2145] {0} 전자신고 파일의 비밀번호가 틀렸습니다. 비밀번호를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2146
        {
            get
            {
                return "[EIE2146] 승인번호가 틀렸습니다. 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2147
        {
            get
            {
                return "[EIE2147] 등록되지 않은 카드번호입니다. 카드 등록 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// Closed or suspended businesses cannot have delegated-taxpayer data checked; the text
        /// sends the user to Hometax.
        /// </summary>
        public static string EIE2148
        {
            get
            {
                return "[EIE2148] 휴업 혹은 폐업한 사업자는 수임납세자의 정보 확인이 불가능합니다. 홈택스 홈페이지에서 확인후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2149
        {
            get
            {
                return "[EIE2149] 세무대리인 로그인이 정상적으로 이루어지지 않았습니다. 홈페이지에서 확인 후 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// EIE2150, EIE2151 and EIE2152 reject birth date or name, licence number and
        /// identification number respectively.
        /// </summary>
        public static string EIE2150
        {
            get
            {
                return "[EIE2150] 생년월일 또는 이름이 잘못 입력되었습니다. 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2151
        {
            get
            {
                return "[EIE2151] 면허번호가 잘못 입력되었습니다. 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2152
        {
            get
            {
                return "[EIE2152] 식별변호가 잘못 입력되었습니다. 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2153
        {
            get
            {
                return "[EIE2153] 조회기간을 확인 해 주시기 바랍니다. {0} 까지 조회 가능합니다.";
            }
        }
        /// <summary>
        /// The end page must be greater than the start page; EDE3010 is the related data-side text
        /// for a start page beyond the total page count.
        /// </summary>
        public static string EIE2154
        {
            get
            {
                return "[EIE2154] 조회 종료페이지는 시작페이지보다 커야합니다. 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2155
        {
            get
            {
                return "[EIE2155] 종목코드가 잘못 입력되었습니다. 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// Account number and resident or business number disagree; EIE2164 merges the account and
        /// card cases into one text.
        /// </summary>
        public static string EIE2156
        {
            get
            {
                return "[EIE2156] 계좌번호와 주민등록(사업자)번호가 일치하지 않습니다. 계좌번호 또는 주민등록(사업자)번호를 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2157
        {
            get
            {
                return "[EIE2157] 로그인 계좌 인증서비스에 존재하지 않는 계좌번호입니다. 홈페이지에서 확인 후 다시 시도해 주시길 바랍니다.";
            }
        }
        public static string EIE2158
        {
            get
            {
                return "[EIE2158] 총괄관리자의 승인 절차가 완료된 아이디만 로그인 가능합니다. 홈페이지에서 총괄관리자 아이디로 승인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2159
        {
            get
            {
                return "[EIE2159] 계좌목록 확인이 출금계좌 전용으로 사용 신청한 상태에서는 불가능합니다. 출금계좌 전용을 취소 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2160
        {
            get
            {
                return "[EIE2160] 기업카드 홈페이지 로그인 권한이 없습니다. 총괄관리자에게 문의하세요.";
            }
        }
        public static string EIE2161
        {
            get
            {
                return "[EIE2161] 잘못된 통화코드입니다. 통화코드를 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2162
        {
            get
            {
                return "[EIE2162] 홈페이지에서 회원정보이용 재동의 후 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// The end of the query period falls before the account's opening date, so no rows can
        /// exist for it.
        /// </summary>
        public static string EIE2163
        {
            get
            {
                return "[EIE2163] 조회종료일이 계좌 신규일자 이전입니다. 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string EIE2164
        {
            get
            {
                return "[EIE2164] 잘못된 계좌(카드)번호나 주민(사업자)번호 입니다. 확인 후 이용하시기 바랍니다.";
            }
        }
        public static string EIE2165
        {
            get
            {
                return "[EIE2165] 입력한 조건에 해당하는 계좌거래내역이 존재하지 않습니다. 홈페이지에 접속 하셔서 해당 계좌번호의 예금종류를 확인해주세요.";
            }
        }
        public static string EIE2166
        {
            get
            {
                return "[EIE2166] 잘못된 카드 사용자입니다. 카드명을 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        public static string EIE2167
        {
            get
            {
                return "[EIE2167] 요청한 사업년도 종료년월로 신청시 신고된 내역이 없어서 조회 할 수 없습니다. 사업년도 종료년월을 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} is the access method the service does not support, placed before the word for
        /// method.
        /// </summary>
        public static string EIE2168
        {
            get
            {
                return "[EIE2168] 해당 서비스는 {0} 방식을 지원하지 않습니다.";
            }
        }
        public static string EIE2169
        {
            get
            {
                return "[EIE2169] 현재 입력된 정보로 정상적인 조회가 되지 않는 상태입니다. 해당 홈페이지에서 확인하신 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// Generic missing-field template whose two arguments carry the Korean particles
        /// themselves: string.Format(ERRMSG.EIE2170, "계좌번호가", "계좌번호를") reproduces the wording of
        /// EIE2066 apart from the code. Given one argument, string.Format throws FormatException
        /// for index 1.
        /// </summary>
        public static string EIE2170
        {
            get
            {
                return "[EIE2170] {0} 누락되었습니다. {1} 입력 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// Generic wrong-value template: {0} is the field name placed before 입니다, the counterpart
        /// of EIE2170 for values that are present but wrong.
        /// </summary>
        public static string EIE2171
        {
            get
            {
                return "[EIE2171] 잘못된 {0} 입니다. 확인 후 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Needs two arguments: {0} the year before 년 and {1} the date after which the document can
        /// be issued; for example string.Format(ERRMSG.EIE2172, 2000, "X") begins "[EIE2172] 2000년
        /// 귀속 …".
        /// </summary>
        public static string EIE2172
        {
            get
            {
                return "[EIE2172] {0}년 귀속 종합소득세 신고서에 대한 표준재무재표는 {1} 이후 발급 가능하니 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// EIE2173 to EIE2177 cover tax-agent delegation states: already registered, none
        /// registered, an existing delegation to cancel first, none consented for the resident
        /// number, and consent failing on Hometax.
        /// </summary>
        public static string EIE2173
        {
            get
            {
                return "[EIE2173] 해당 세무대리인이 이미 등록 되어있습니다.";
            }
        }

        public static string EIE2174
        {
            get
            {
                return "[EIE2174] 해당 계정에 수임등록되어 있는 세무대리인이 없습니다. 홈페이지에서 확인 후 이용 하시기 바랍니다.";
            }
        }

        public static string EIE2175
        {
            get
            {
                return "[EIE2175] 이미 등록된 수임이 존재합니다. 기존 수임을 해지 하신 후 이용해 주시기 바랍니다.";
            }
        }

        public static string EIE2176
        {
            get
            {
                return "[EIE2176] 해당 주민등록번호로 수임동의된 세무대리가 없습니다. 홈페이지에서 확인 후 이용하시기 바랍니다.";
            }
        }

        public static string EIE2177
        {
            get
            {
                return "[EIE2177] 홈택스에서 세무대리인 수임동의가 실패했습니다. 홈페이지에서 확인 후 이용 하시기 바랍니다.";
            }
        }

        public static string EIE2178
        {
            get
            {
                return "[EIE2178] 대표자명이 일치하는 기업이 없습니다. 대표자명을 확인해주시기 바랍니다.";
            }
        }

        public static string EIE2179
        {
            get
            {
                return "[EIE2179] 정보제공범위 값이 타소득포함이 아닙니다.";
            }
        }
        /// <summary>
        /// States 600 rows as the per-query ceiling; the number is only text, like the 3000 in
        /// EIE2068.
        /// </summary>
        public static string EIE2180
        {
            get
            {
                return "[EIE2180] 1회 조회가능한 600건을 초과하였습니다. 조회기간을 조절하여 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// Bare catch-all for the EIE 2xxx range; it returns "[EIE2100] " and nothing else.
        /// </summary>
        public static string EIE2100
        {
            get
            {
                return "[EIE2100] ";
            }
        }

        /// <summary>
        /// The EDE 3xxx range holds outcomes about the data itself: nothing found, too much data,
        /// or data only available at certain times. This first entry is bilingual through the same
        /// ServiceFactory._mLocation check.
        /// </summary>
        public static string EDE3001
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EDE3001] No data found.";
                }
                else
                {
                    return "[EDE3001] 조회되는 데이터가 없습니다.";
                }
            }
        }

        /// <summary>
        /// More than one business number comes back when switching to a delegated taxpayer, so the
        /// text asks the user to resolve it on the site; EPE4005 is the generic switch failure.
        /// </summary>
        public static string EDE3002
        {
            get
            {
                return "[EDE3002] 수임납세자 전환시 사업자번호가 여러건 조회되고 있습니다. 홈페이지에서 확인 후 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// EDE3003, EDE3004 and EDE3006 restrict lookups to filing seasons named only in the text;
        /// nothing in this class checks the current month.
        /// </summary>
        public static string EDE3003
        {
            get
            {
                return "[EDE3003] 소득세 신고 안내 정보 서비스는 소득세 확정신고기간(5월)에만 제공됩니다.";
            }
        }
        public static string EDE3004
        {
            get
            {
                return "[EDE3004] 부가가치세 예정고지 세액조회 - 신고기간(1월,4월,7월,10월)에 제공 됩니다.";
            }
        }
        /// <summary>
        /// Users who joined the site that same day cannot query yet; the restriction is explained,
        /// not enforced, here.
        /// </summary>
        public static string EDE3005
        {
            get
            {
                return "[EDE3005] 홈페이지 당일가입자는 조회를 하실수 없으니 확인 후 이용하시기 바랍니다.";
            }
        }
        public static string EDE3006
        {
            get
            {
                return "[EDE3006] 부가가치세 신고기간(예정, 확정)에만 조회할 수 있습니다.";
            }
        }
        /// <summary>
        /// Too many rows for the period; the text asks for a shorter period, as EIE2035 does on the
        /// input side.
        /// </summary>
        public static string EDE3007
        {
            get
            {
                return "[EDE3007] 조회기간에 해당하는 거래내역 건수가 많아서 조회되지 않으므로 조회기간을 줄여서 조회하시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} is the menu the user lacks permission for, placed before the word for menu.
        /// </summary>
        public static string EDE3008
        {
            get
            {
                return "[EDE3008] {0} 메뉴에 대한 조회 권한이 없습니다. 조회 가능 여부를 홈페이지에서 확인해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// No filing notice exists for the resident number, but the text still reminds the user to
        /// file if income exists.
        /// </summary>
        public static string EDE3009
        {
            get
            {
                return "[EDE3009] 해당 주민번호의 신고안내 정보는 없으나, 종합소득금액이 있는 경우에는 자진 신고하여 주시기 바랍니다.";
            }
        }
        public static string EDE3010
        {
            get
            {
                return "[EDE3010] 조회 시작페이지가 전체페이지보다 커서 조회가능한 내역이 없습니다. 조회시작페이지를 줄여서 조회하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Two placeholders form a date range around ~: {0} is the first and {1} the last day the
        /// batch request can be made.
        /// </summary>
        public static string EDE3011
        {
            get
            {
                return "[EDE3011] 간소화자료 일괄제공 신청(근로자등록)은 {0} ~ {1} 까지 가능합니다.";
            }
        }
        /// <summary>
        /// Data is still being processed on Hometax; the 8-day wait after the filing deadline is
        /// part of the text only.
        /// </summary>
        public static string EDE3012
        {
            get
            {
                return "[EDE3012] 홈택스에서 신고자료 내부업무 처리중입니다. 신고기한으로부터 8일 후 조회 가능합니다.";
            }
        }
        /// <summary>
        /// The exchange-rate site has not posted today's rate yet; the text asks for a retry after
        /// the first posting.
        /// </summary>
        public static string EDE3013
        {
            get
            {
                return "[EDE3013] 환율조회 사이트에 금일 환율 정보가 고시되지 않았습니다. 최초 고시 이후 다시 시도해주세요.";
            }
        }

        /// <summary>
        /// Bare catch-all for the EDE 3xxx range; it returns "[EDE3100] " and nothing else.
        /// </summary>
        public static string EDE3100
        {
            get
            {
                return "[EDE3100] ";
            }
        }

        /// <summary>
        /// The EPE 4xxx range reports failures while reading site responses: parsing, changed
        /// pages, missing fields and unexpected row counts. EPE4001, EPE4002, EPE4006 and EPE4007
        /// have English branches.
        /// </summary>
        public static string EPE4001
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EPE4001] Data parsing failed.";
                }
                else
                {
                    return "[EPE4001] 데이터 파싱에 실패하였습니다.";
                }
            }
        }
        /// <summary>
        /// Bilingual text for a site whose pages no longer match what the parser expects.
        /// </summary>
        public static string EPE4002
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EPE4002] Homepage changed.";
                }
                else
                {
                    return "[EPE4002] 홈페이지가 변경되었습니다.";
                }
            }
        }
        /// <summary>
        /// EPE4003 and EPE4008 send the user to a support centre and add a parenthetical reason, a
        /// missing encryption part here and a decryption failure in EPE4008.
        /// </summary>
        public static string EPE4003
        {
            get
            {
                return "[EPE4003] 에이크미 고객센터로 문의해 주시기 바랍니다. (암호화 부분 없음)";
            }
        }
        public static string EPE4004
        {
            get
            {
                return "[EPE4004] 등록되지 않은 가맹점입니다.";
            }
        }
        public static string EPE4005
        {
            get
            {
                return "[EPE4005] 수임납세자 전환 오류입니다.";
            }
        }
        public static string EPE4006
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EPE4006] Due to a temporary site failure, we will not be able to view it. Please try again later.";
                }
                else
                {
                    return "[EPE4006] 일시적인 사이트 장애로 인하여 조회가 되지 않습니다. 잠시후 다시 시도해 주시기 바랍니다.";
                }
            }
        }
        /// <summary>
        /// The result table has fewer fields than defined, a structural check on parsed output
        /// rather than on user input.
        /// </summary>
        public static string EPE4007
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[EPE4007] Result The Table Field is smaller than the defined number.";
                }
                else
                {
                    return "[EPE4007] 결과 Table Field가 정의된 개수보다 작습니다.";
                }
            }
        }
        public static string EPE4008
        {
            get
            {
                return "[EPE4008] 에이크미 고객센터로 문의해 주시기 바랍니다. (복호화 실패)";
            }
        }
        /// <summary>
        /// EPE4009 and EPE4020 both name 3,000 transactions per quarter, written with a thousands
        /// separator; EPE4009 sends the user to the tax office while EPE4020 describes downloading
        /// and uploading the deduction file from the site.
        /// </summary>
        public static string EPE4009
        {
            get
            {
                return "[EPE4009] 분기별 거래 건수가 3,000건 초과인 사업자는 관할 세무서를 방문하여 대상자료를 다운받으신 후 매입세액을 결정하여 세무서에 제출하십시오.";
            }
        }
        public static string EPE4010
        {
            get
            {
                return "[EPE4010] 준회원은 이용하실 수 없는 서비스 입니다. 정회원 가입 후 이용하여 주시길 바랍니다.";
            }
        }
        /// <summary>
        /// The total row count could not be found on the result page, so any count comparison
        /// downstream has nothing to work with.
        /// </summary>
        public static string EPE4011
        {
            get
            {
                return "[EPE4011] 결과페이지에서 총건수를 찾을수 없습니다.";
            }
        }
        /// <summary>
        /// Needs three arguments: {0} and {1} describe which purchase records and period, {2} is
        /// the row count. string.Format(ERRMSG.EPE4012, "A", "B", 1200) gives "… A B 조회건수가 1200건으로
        /// 1000건이 넘어가면 …"; the 1000 limit is fixed in the text.
        /// </summary>
        public static string EPE4012
        {
            get
            {
                return "[EPE4012] 여신금융협회 매입내역 {0} {1} 조회건수가 {2}건으로 1000건이 넘어가면 조회가 불가능하니 확인하시기 바랍니다.";
            }
        }
        /// <summary>
        /// EPE4013 and EPE4015 both name 1000 rows as the ceiling for quarterly list lookups on
        /// Hometax and suggest daily or monthly lookup instead.
        /// </summary>
        public static string EPE4013
        {
            get
            {
                return "[EPE4013] 홈택스(이세로) 목록조회(분기)에서 1000건이상이면 조회되지 않으므로 목록조회(일)로 다시 조회하시기 바랍니다.";
            }
        }
        /// <summary>
        /// Lists inside the text the required columns the accounting-format page must contain;
        /// EPE4019 is the billing-list twin with its own column list.
        /// </summary>
        public static string EPE4014
        {
            get
            {
                return "[EPE4014] 비씨카드 승인내역조회(회계양식) 에서 필수값(승인일자, 승인시간, 승인번호, 승인금액(원화), 승인금액(외화), 카드번호, 금액SIGN코드, 국내외사용구분, 가맹점사업자번호, 가맹점명)이 없습니다. 홈페이지 회계양식 디자인 메뉴에서 확인해 주시길 바랍니다.";
            }
        }
        public static string EPE4015
        {
            get
            {
                return "[EPE4015] 홈택스(이세로) 분기별조회는 1000건 이상 조회할 수 없습니다. 일별조회 또는 월별조회를 사용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} is the field name the parser could not find on the site, quoted in single quotes in
        /// the output.
        /// </summary>
        public static string EPE4016
        {
            get
            {
                return "[EPE4016] 사이트에서 '{0}' 필드를 찾을수 없습니다.";
            }
        }
        /// <summary>
        /// A branch number in the listed period does not fit the expected format, so the text sends
        /// the user to recheck on the site.
        /// </summary>
        public static string EPE4017
        {
            get
            {
                return "[EPE4017] 조회된 기간의 목록정보에서 형식에 맞지 않는 종사업장번호가 조회됩니다. 홈페이지에서 다시 확인해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// Flags rows with neither deposit nor withdrawal in one bank's quick-lookup history; the
        /// text names the bank instead of taking it as an argument.
        /// </summary>
        public static string EPE4018
        {
            get
            {
                return "[EPE4018] 기업은행 빠른조회 거래내역에서 입금과 출금이 없는 내역이 있습니다. 홈페이지에서 확인 후 기업은행에 문의하시길 바랍니다.";
            }
        }
        public static string EPE4019
        {
            get
            {
                return "[EPE4019] 비씨카드 청구내역조회(회계양식) 에서 필수값(카드번호, 승인일자, 청구일자, 승인번호, 거래금액(원화), 거래금액(외화), 가맹점명, 가맹점사업자번호)이 없습니다. 홈페이지 회계양식 디자인 메뉴에서 확인해 주시길 바랍니다.";
            }
        }
        public static string EPE4020
        {
            get
            {
                return "[EPE4020] 분기별 거래 건수가 3,000건 초과인 사업자는 홈페이지에서 공제제출용 파일내려받기 버튼을 클릭하여 다운로드 받은 파일을 확인 후 업로드로 진행하여 주시길 바랍니다.";
            }
        }

        /// <summary>
        /// Bare catch-all for the EPE 4xxx range; it returns "[EPE4100] " and nothing else.
        /// </summary>
        public static string EPE4100
        {
            get
            {
                return "[EPE4100] ";
            }
        }

        /// <summary>
        /// The ESE 5xxx range covers local runtime problems: security modules failing, encryption,
        /// PC settings and unexpected errors. Several entries name the module that failed; the EIE
        /// 8xxx range has the matching "not installed" texts.
        /// </summary>
        public static string ESE5001
        {
            get
            {
                return "[ESE5001] SOLNONEXMagicLineMBX 보안 모듈에 오류가 발생했습니다.";
            }
        }
        /// <summary>
        /// Bilingual generic text for an unexpected error during processing, the broadest message
        /// in this range apart from the bare ESE5100.
        /// </summary>
        public static string ESE5002
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ESE5002] An unexpected error occurred during processing.";
                }
                else
                {
                    return "[ESE5002] 처리 중 예상치 못한 오류가 발생했습니다.";
                }
            }
        }

        public static string ESE5003
        {
            get
            {
                return "[ESE5003] TouchEn Key Keyboard Protector 키보드 보안 모듈에 오류가 발생했습니다.";
            }
        }

        public static string ESE5004
        {
            get
            {
                return "[ESE5004] XecureWeb 보안 모듈에 오류가 발생했습니다.";
            }
        }
        /// <summary>
        /// The text says a speed lookup can be repeated 30 seconds after the last transaction; that
        /// wait is not enforced here.
        /// </summary>
        public static string ESE5005
        {
            get
            {
                return "[ESE5005] 스피드 조회는 최종거래를 하신 후 30초 후에 다시 조회가 가능합니다.";
            }
        }

        public static string ESE5006
        {
            get
            {
                return "[ESE5006] Initech 6 보안 모듈에 오류가 발생했습니다.";
            }
        }

        public static string ESE5007
        {
            get
            {
                return "[ESE5007] Initech 7(SHTTP) 보안 모듈에 오류가 발생했습니다.";
            }
        }

        public static string ESE5008
        {
            get
            {
                return "[ESE5008] SoftCamp Secure KeyStroke 4.0 키보드 보안 모듈에 오류가 발생했습니다.";

            }
        }
        public static string ESE5009
        {
            get
            {
                return "[ESE5009] MyKeyDefense 2.5 (MKD25) 키보드 보안모듈 작업중 오류가 발생했습니다.";
            }
        }
        /// <summary>
        /// ESE5010 reports an encryption step that failed and ESE5017 a password that the
        /// keyboard-security module did not encrypt; both advise retrying after a short wait.
        /// </summary>
        public static string ESE5010
        {
            get
            {
                return "[ESE5010] 암호화 작업중 정상처리 하지 못했습니다. 잠시 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// The text asks users to set the PC date format to yyyy-MM-dd in the control panel, tying
        /// a parsing failure to a regional setting.
        /// </summary>
        public static string ESE5011
        {
            get
            {
                return "[ESE5011] 사용자PC의 날짜설정에 문제가 있습니다. 제어판의 국가 및 언어 메뉴에서 날짜설정을 yyyy-MM-dd로 변경하여 주시기바랍니다.";
            }
        }
        public static string ESE5012
        {
            get
            {
                return "[ESE5012] 보안모듈 오류로 인하여 작업에 실패하였습니다. 보안모듈을 재설치하고 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// Form creation failed in a virtualised environment; the text says the program must
        /// restart.
        /// </summary>
        public static string ESE5013
        {
            get
            {
                return "[ESE5013] 가상화 환경에서 Form 생성 에러로 인하여 프로그램을 다시 시작해야 합니다.";
            }
        }
        /// <summary>
        /// {0} occurs twice and both use index 0, so one argument, the site name, fills the
        /// homepage and the customer-centre mentions alike.
        /// </summary>
        public static string ESE5014
        {
            get
            {
                return "[ESE5014] {0} 홈페이지 오류로 인하여 조회할 수 없는 상태입니다. {0} 고객센터로 문의해 주시기 바랍니다.";
            }
        }
        public static string ESE5015
        {
            get
            {
                return "[ESE5015] 설정하신 업무시간이 아닙니다. 해당 은행에서 업무시간을 재설정 해 주시기 바랍니다.";
            }
        }
        public static string ESE5016
        {
            get
            {
                return "[ESE5016] 해당카드사에서 보안정책상 사고를 미연에 방지하고자 비정상 로그인 접속을 차단하고 있습니다. 정상 사용고객께서는 다시 조회하여 거래 이상유무를 확인하여 주시기 바랍니다. 같은 현상이 반복되시면 해당카드사로 문의하여 주시기 바랍니다.";
            }
        }
        public static string ESE5017
        {
            get
            {
                return "[ESE5017] 키보드보안 모듈 오류로 인해 비밀번호가 정상적으로 암호화되지 않았습니다. 잠시 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string ESE5018
        {
            get
            {
                return "[ESE5018] 일시적인 오류로 인하여 인증서목록 화면이 정상적으로 실행되지 않았습니다. 잠시후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// Says the scheduler skipped loading data because validation judged the account to be a
        /// foreign-currency account.
        /// </summary>
        public static string ESE5019
        {
            get
            {
                return "[ESE5019] 스케줄러가 데이터 유효성 검사 중 외화계좌로 판단되어 적재하지 않습니다.";
            }
        }
        /// <summary>
        /// {0} is the program that must be closed before retrying; it sits before the particle 가
        /// with a space in between.
        /// </summary>
        public static string ESE5020
        {
            get
            {
                return "[ESE5020] 현재 {0} 가 실행중이므로 종료 후 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string ESE5021
        {
            get
            {
                return "[ESE5021] 홈택스 사이트(https://www.hometax.go.kr)에서 정상적인 로그인이 되는지 확인하신 후 다시 시도해 주시기 바랍니다.";
            }
        }
        /// <summary>
        /// {0} is the site whose encryption module needs updating; ESE5026 is the fixed Hometax
        /// version of the same text.
        /// </summary>
        public static string ESE5022
        {
            get
            {
                return "[ESE5022] {0} 홈페이지를 접속하여 암호화 모듈을 업데이트 하시기 바랍니다.";
            }
        }
        /// <summary>
        /// ESE5023 to ESE5025 are bilingual: a module error calling for reinstall, a temporary
        /// system failure, and a memory error.
        /// </summary>
        public static string ESE5023
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ESE5023] An error occurred in the MSXML module. Please reinstall MSXML.";
                }
                else
                {
                    return "[ESE5023] MSXML 모듈에서 오류가 발생하였습니다. MSXML을 재설치 하시기 바랍니다.";
                }
            }
        }
        public static string ESE5024
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ESE5024] Temporary system failure. Please try again later.";
                }
                else
                {
                    return "[ESE5024] 일시적인 시스템 장애입니다. 잠시후 다시 시도해 주시기 바랍니다.";
                }
            }
        }
        public static string ESE5025
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ESE5025] A memory error occurred. Please try again later.";
                }
                else
                {
                    return "[ESE5025] 메모리 오류가 발생하였습니다. 잠시 후 다시 시도해 주시기 바랍니다.";
                }
            }
        }
        public static string ESE5026
        {
            get
            {
                return "[ESE5026] 홈택스 홈페이지를 접속하여 암호화 모듈을 업데이트 하시기 바랍니다.";
            }
        }
        public static string ESE5027
        {
            get
            {
                return "[ESE5027] 다운로드한 파일이 정상적으로 생성되지 않았습니다. 불러오기를 다시 시도해 주십시오.";
            }
        }
        /// <summary>
        /// The total count of purchase records disagrees with the number of detail rows retrieved;
        /// ESE5032 covers detail rows with no transaction date.
        /// </summary>
        public static string ESE5028
        {
            get
            {
                return "[ESE5028] 매입내역 전체 건수와 매입내역 상세조회의 건수가 일치하지 않습니다. 홈페이지에서 매입내역 상세조회가 정상적으로 조회 가능한지 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// Bilingual text for an update run that found no files to update.
        /// </summary>
        public static string ESE5029
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ESE5029] There is no list of files to update.";
                }
                else
                {
                    return "[ESE5029] 업데이트할 파일목록이 없습니다.";
                }
            }
        }

        /// <summary>
        /// Built from three literals joined with +. Each "\\n" is an escaped backslash followed by
        /// n, so the result holds those two characters instead of a line break, and \" inserts
        /// literal quotation marks; how the text is laid out depends on whatever displays it.
        /// </summary>
        public static string ESE5030
        {
            get
            {
                return "[ESE5030] 신용정보의 이용 및 보호에 관한 법률에 따른 본인신용정보관리업(MyData) 시행에 따라 개인 명의로 등록된 카드와 은행의 자료 수집(스크래핑) 기능을\\n" +
                       " \"2021년 2월 5일 0시\" 이후로 제공할 수 없게 되었습니다.\\n\\n (개인) 카드 및(개인) 통장 거래 내역은 엑셀파일 업로드 기능을 활용해 주시기 바랍니다.\\n\\n < 기능 제한 사항>\\n" +
                       " -[개인 신용카드], [개인 통장] : 개인 카드 및 개인 통장 거래 내역 자동 수집 불가\\n -[정보등록] :  개인 카드 및 계좌 정보 등록 불가";
            }
        }

        /// <summary>
        /// Loading the scraping module file failed; the text asks for an update to the latest
        /// build.
        /// </summary>
        public static string ESE5031
        {
            get
            {
                return "[ESE5031] 스크래핑 모듈 파일을 로드 중 오류가 발생하였습니다. 최신버전 업데이트 후 다시 진행하여 주시기 바랍니다.";
            }
        }

        public static string ESE5032
        {
            get
            {
                return "[ESE5032] 매입내역 상세조회시 거래일자가 없는 자료가 조회되었습니다. 홈페이지에서 매입내역 상세조회가 정상적으로 조회 가능한지 확인 후 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// A required security program is not installed; the EIE 8xxx codes give the same kind of
        /// notice for specific modules.
        /// </summary>
        public static string ESE5033
        {
            get
            {
                return "[ESE5033] 보안 프로그램 미설치로 인하여 작업에 실패하였습니다. 프로그램 설치 후 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// Bare catch-all for the ESE 5xxx range; it returns "[ESE5100] " and nothing else.
        /// </summary>
        public static string ESE5100
        {
            get
            {
                return "[ESE5100] ";
            }
        }

        /// <summary>
        /// The ENE 6xxx range covers the remote site being slow, blocking access or outside service
        /// hours. Only ENE6001 has an English branch.
        /// </summary>
        public static string ENE6001
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ENE6001] Presently, the site is not smooth. Try again after a while.";
                }
                else
                {
                    return "[ENE6001] 현재 사이트가 원활하지 않습니다. 잠시 후 다시 시도해주세요.";
                }
            }
        }
        public static string ENE6002
        {
            get
            {
                return "[ENE6002] 홈택스(이세로) 사이트에서 접속을 차단하였습니다.";
            }
        }
        /// <summary>
        /// Generic outside-service-hours text; ENE6004 and ENE6005 give one bank's maintenance
        /// window and one card issuer's peak-hour block, with the times fixed in the wording.
        /// </summary>
        public static string ENE6003
        {
            get
            {
                return "[ENE6003] 서비스 가능시간이 아닙니다. 서비스 가능시간에 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string ENE6004
        {
            get
            {
                return "[ENE6004] 농협은행은 매월 셋째 월요일 23:55(전일) ~ 04:00 (단, 월요일이 공휴일인 경우 익영업일) 시스템 정기점검으로 모든 서비스 제공이 중단되므로 서비스 가능시간에 다시 시도해 주시기 바랍니다.";
            }
        }
        public static string ENE6005
        {
            get
            {
                return "[ENE6005] 현재 우리카드 사용자가 많아 스크래핑 조회를 사용할수 없습니다. 10시 ~ 19시 사이에 제한을 하고 있으니 그 이외의 시간에 다시 이용하시기 바랍니다.";
            }
        }
        /// <summary>
        /// ENE6098 says the job was cancelled because Hometax blocked access; ENE6099 says it was
        /// cancelled because a block was likely, and ENE6002 reports the block itself.
        /// </summary>
        public static string ENE6098
        {
            get
            {
                return "[ENE6098] 홈택스(이세로) 사이트에서 접속을 차단하여 작업을 취소하였습니다.";
            }
        }
        public static string ENE6099
        {
            get
            {
                return "[ENE6099] 홈택스(이세로) 사이트에서 접속을 차단 할 위험이 있어 작업을 취소하였습니다. 잠시 후 다시 시도해 주시기 바랍니다.";
            }
        }

        /// <summary>
        /// Bare catch-all for the ENE 6xxx range; it returns "[ENE6100] " and nothing else.
        /// </summary>
        public static string ENE6100
        {
            get
            {
                return "[ENE6100] ";
            }
        }

        /// <summary>
        /// The only entry with a 7xxx number, and it is a bare catch-all returning "[ECE7100] ". It
        /// shares the ECE prefix with the 1xxx and 9xxx ranges, so only the number tells them
        /// apart.
        /// </summary>
        public static string ECE7100
        {
            get
            {
                return "[ECE7100] ";
            }
        }

        /// <summary>
        /// The EIE 8xxx range reports a required program that is not installed. Several pair with
        /// ESE texts for the same module failing while installed: EIE8001/ESE5004, EIE8002/ESE5001,
        /// EIE8003/ESE5006, EIE8004/ESE5007, EIE8005/ESE5008, EIE8006/ESE5003.
        /// </summary>
        public static string EIE8001
        {
            get
            {
                return "[EIE8001] XecureWeb 보안 모듈이 설치되어 있지 않습니다.";
            }
        }
        public static string EIE8002
        {
            get
            {
                return "[EIE8002] SOLNONEXMagicLineMBX 보안 모듈이 설치되어 있지 않습니다.";
            }
        }

        public static string EIE8003
        {
            get
            {
                return "[EIE8003] Initech 6 보안 모듈이 설치되어 있지 않습니다.";
            }
        }

        public static string EIE8004
        {
            get
            {
                return "[EIE8004] Initech 7(SHTTP) 보안 모듈이 설치되어 있지 않습니다.";
            }
        }

        public static string EIE8005
        {
            get
            {
                return "[EIE8005] SoftCamp Secure KeyStroke 4.0 키보드 보안 모듈이 설치되어 있지 않습니다.";
            }
        }

        public static string EIE8006
        {
            get
            {
                return "[EIE8006] TouchEn Key Keyboard Protector 키보드 보안 모듈이 설치되어 있지 않습니다.";
            }
        }
        public static string EIE8007
        {
            get
            {
                return "[EIE8007] WizIN-Delfino 보안 모듈이 설치되어 있지 않습니다.";
            }
        }
        public static string EIE8008
        {
            get
            {
                return "[EIE8008] INISAFE MoaSign EX 보안 모듈이 설치되어 있지 않습니다.";
            }
        }
        /// <summary>
        /// {0} is joined to the word for security token with no space, so the argument is the token
        /// or site name and must carry its own trailing space if one is wanted.
        /// </summary>
        public static string EIE8009
        {
            get
            {
                return "[EIE8009] {0}보안토큰 드라이버가 설치되어 있지 않습니다. 해당 홈페이지를 방문하여 드라이버를 설치 후 사용하시기 바랍니다.";
            }
        }
        public static string EIE8010
        {
            get
            {
                return "[EIE8010] INISAFE CrossWebEX 보안 모듈이 설치되어 있지 않습니다.";
            }
        }
        public static string EIE8011
        {
            get
            {
                return "[EIE8011] Yessign 보안 모듈이 설치되어 있지 않습니다.";
            }
        }
        public static string EIE8012
        {
            get
            {
                return "[EIE8012] AhnLab Safe Transaction 보안 프로그램이 설치되어 있지 않습니다.";
            }
        }
        public static string EIE8013
        {
            get
            {
                return "[EIE8013] AnySign 보안 프로그램이 설치되어 있지 않습니다.";
            }
        }
        public static string EIE8014
        {
            get
            {
                return "[EIE8014] SOLNONEX-CRYPTO 파일복호화 프로그램이 설치되어 있지 않습니다.";
            }
        }
        public static string EIE8015
        {
            get
            {
                return "[EIE8015] REXPERT 보고서 미리보기 및 출력용 프로그램이 설치되어 있지 않습니다.";
            }
        }
        public static string EIE8016
        {
            get
            {
                return "[EIE8016] INNOEX 대용량 파일 전송(업로드/다운로드) 프로그램이 설치되어 있지 않습니다.";
            }
        }
        public static string EIE8017
        {
            get
            {
                return "[EIE8017] IP Inside Agent 사용자 보안정보 검증 프로그램이 설치되어 있지 않습니다.";
            }
        }
        /// <summary>
        /// The encryption method is not supported by the named PKCS component, a limit of the
        /// component, not a missing install like the rest of this range.
        /// </summary>
        public static string EIE8018
        {
            get
            {
                return "[EIE8018] 현재 DZ_PKCS에서 지원하지 않는 암호화 방식입니다.";
            }
        }

        /// <summary>
        /// Bare catch-all for the EIE 8xxx range; it returns "[EIE8100] " and nothing else.
        /// </summary>
        public static string EIE8100
        {
            get
            {
                return "[EIE8100] ";
            }
        }

        /// <summary>
        /// The ECE 9xxx range reports failures while loading a service module, and every entry in
        /// it reads ServiceFactory._mLocation for the English branch. ECE9001 is the generic module
        /// error; ECE9002 to ECE9006 name each failing step: module not found, factory class info,
        /// factory instance, the CreateInstance method, and the service instance.
        /// </summary>
        public static string ECE9001
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ECE9001] An error occurred in the service module.";
                }
                else
                {
                    return "[ECE9001] 서비스 모듈에 오류가 발생했습니다.";
                }
            }
        }

        public static string ECE9002
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ECE9002] Service module not found.";
                }
                else
                {
                    return "[ECE9002] 서비스 모듈을 찾을 수 없습니다.";
                }
            }
        }

        /// <summary>
        /// Factory-class information could not be obtained, the step after finding the module
        /// (ECE9002) and before creating the factory instance (ECE9004).
        /// </summary>
        public static string ECE9003
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ECE9003] Could not get information for service factory class.";
                }
                else
                {
                    return "[ECE9003] 서비스 팩토리 클래스의 정보를 얻을 수 없습니다.";
                }
            }
        }

        public static string ECE9004
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ECE9004] Failed to create service factory instance.";
                }
                else
                {
                    return "[ECE9004] 서비스 팩토리 인스턴스를 생성하는데 실패했습니다.";
                }
            }
        }

        /// <summary>
        /// The module does not provide the CreateInstance method that the text names, so no service
        /// instance can be made; ECE9006 covers that method being found but creation failing.
        /// </summary>
        public static string ECE9005
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ECE9005] You can not get the CreateInstance method from the service module.";
                }
                else
                {
                    return "[ECE9005] 서비스 모듈로부터 CreateInstance 메서드를 얻을 수 없습니다.";
                }
            }
        }
        public static string ECE9006
        {
            get
            {
                if (ServiceFactory._mLocation == "2")
                {
                    return "[ECE9006] Failed to create service instance.";
                }
                else
                {
                    return "[ECE9006] 서비스 인스턴스를 생성하는데 실패했습니다.";
                }
            }
        }

        /// <summary>
        /// Bare catch-all for the ECE 9xxx range; it returns "[ECE9100] " and nothing else.
        /// </summary>
        public static string ECE9100
        {
            get
            {
                return "[ECE9100] ";
            }
        }
    }
}
