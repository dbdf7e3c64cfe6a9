/*
 * Wraps account and permission calls for one corp and user as JSON posts to protocol endpoints,
 * and defines the data classes those calls send and receive. Each public method first makes sure
 * the shared static protocol table is present, then looks up its protocol code (P701 to P707) to
 * get the URL. It builds a two-part request from a MakeHeader header and a body dictionary. The
 * reply is read as a Response whose Code "0" means success. Activation, deactivation, permission
 * reads and writes, and the EIS request throw the server message on any other code, while the EIS
 * status and free-service checks return fixed values instead.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
    /// <summary>
    /// The corp and user IDs held by the base class are what each method passes to the protocol
    /// refresh.
    /// </summary>
    public class AuthService : SerivceBase
    {
        public AuthService(string corpID, string userID)
            : base(corpID, userID)
        { }

        /// <summary>
        /// 계정 사용 처리
        /// </summary>
        public void SetUserActivate(int seq)
        {
            // ProtocolService.Protocols is static and shared, so a refresh happens only while it
            // is still null. Every method repeats this check because any of them may be the first
            // one called.
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            // Indexes by protocol code. The same code string is passed to MakeHeader below, so the
            // two must stay in step when this pattern is copied.
            Protocol protocol = ProtocolService.Protocols["P703"];
            Dictionary<string, object> bodyObj = new Dictionary<string, object>();
            bodyObj.Add("userSeq", seq);

            // The request goes out as {"header": {...}, "body": {"userSeq": seq}}.
            Dictionary<string, Dictionary<string, object>> requestObj = new Dictionary<string, Dictionary<string, object>>();
            requestObj.Add("header", MakeHeader("P703", ""));
            requestObj.Add("body", bodyObj);
            string postData = JsonConvert.SerializeObject(requestObj);
            string responseJson = DoPost(protocol.Url, postData);
            Response response = JsonConvert.DeserializeObject<Response>(responseJson);
            // Any code other than the string "0" is a failure and surfaces as a plain Exception
            // carrying the server's message, so callers must catch it.
            if (response.Code != "0")
            {
                throw new Exception(response.Message);
            }
        }

        /// <summary>
        /// 계정 미사용 처리 
        /// </summary>
        public void SetUserDeactivate(int seq)
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            // Same flow as SetUserActivate; only the protocol code changes, from P703 to P704.
            Protocol protocol = ProtocolService.Protocols["P704"];
            Dictionary<string, object> bodyObj = new Dictionary<string, object>();
            bodyObj.Add("userSeq", seq);

            Dictionary<string, Dictionary<string, object>> requestObj = new Dictionary<string, Dictionary<string, object>>();
            requestObj.Add("header", MakeHeader("P704", ""));
            requestObj.Add("body", bodyObj);
            string postData = JsonConvert.SerializeObject(requestObj);
            string responseJson = DoPost(protocol.Url, postData);
            Response response = JsonConvert.DeserializeObject<Response>(responseJson);
            if (response.Code != "0")
            {
                throw new Exception(response.Message);
            }
        }

        /// <summary>
        /// 권한 설정 저장
        /// </summary>
        /// <param name="userSeq">유저 인덱스</param>
        /// <param name="menu">메뉴 코드</param>
        /// <param name="fax">팩스 계정</param>
        /// <param name="company">내부 회사 ID</param>
        public bool SetUserAuth(int userSeq, SMenu[] menu, SFax[] fax, Company company)
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P702"];
            Dictionary<string, object> bodyObj = new Dictionary<string, object>();
            bodyObj.Add("userSeq", userSeq);
            // The arrays serialize as JSON arrays of their objects. Menu entries become {"menuCd":
            // ..., "userSeq": ...} and fax entries become {"faxSeq": ...}.
            bodyObj.Add("menu", menu);
            bodyObj.Add("fax", fax);

            // Needs company and company.comList to be non-null. An empty comList sends selComp as
            // JSON null.
            if (company.comList.Length == 0)
            {
                bodyObj.Add("selComp", null);
            }
            else
            {
                // The Company is turned into a string first, so selComp goes out as a JSON string
                // holding escaped JSON, such as "{\"typeBiz\":...}", not as a nested object.
                // GetUserAuth reads SelComp back in that same string form.
                bodyObj.Add("selComp", JsonConvert.SerializeObject(company));
            }

            Dictionary<string, Dictionary<string, object>> requestObj = new Dictionary<string, Dictionary<string, object>>();
            requestObj.Add("header", MakeHeader("P702", ""));
            requestObj.Add("body", bodyObj);
            string postData = JsonConvert.SerializeObject(requestObj);
            string responseJson = DoPost(protocol.Url, postData);
            Response response = JsonConvert.DeserializeObject<Response>(responseJson);
            if (response.Code != "0")
            {
                throw new Exception(response.Message);
            }
            else
            {
                // Only ever returns true; failure is reported only through the exception above.
                return true;
            }
        }

        /// <summary>
        /// 계정 저장 보이스톰 권한 가져오기
        /// </summary>
        /// <param name="userSeq">계정 인덱스 - 기본은 로그인 정보</param>
        /// <returns>반환 보이스톰 권한 정보</returns>
        public Auth GetUserAuth(int userSeq)
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P701"];
            Dictionary<string, object> bodyObj = new Dictionary<string, object>();
            bodyObj.Add("userSeq", userSeq);

            Dictionary<string, Dictionary<string, object>> requestObj = new Dictionary<string, Dictionary<string, object>>();
            requestObj.Add("header", MakeHeader("P701", ""));
            requestObj.Add("body", bodyObj);
            string postData = JsonConvert.SerializeObject(requestObj);
            string responseJson = DoPost(protocol.Url, postData);
            Response response = JsonConvert.DeserializeObject<Response>(responseJson);
            if (response.Code != "0")
            {
                throw new Exception(response.Message);
            }
            else
            {
                // Result is turned back into text and parsed again into Auth. Menu and Fax fill
                // directly, while Comp and SelComp arrive as strings.
                Auth auth = JsonConvert.DeserializeObject<Auth>(response.Result.ToString());
                // Comp and SelComp hold JSON text, so each gets a second parse into a Company.
                // When either one is null or empty, its matching object stays null.
                if (!string.IsNullOrEmpty(auth.Comp))
                    auth.Company = JsonConvert.DeserializeObject<Company>(auth.Comp.ToString());
                if (!string.IsNullOrEmpty(auth.SelComp))
                    auth.SelectedCompany = JsonConvert.DeserializeObject<Company>(auth.SelComp.ToString());
                return auth;
            }
        }

        /// <summary>
        /// EIS 가입 확인 메서드
        /// </summary>
        public int GetStatusEISOpen()
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P706"];
            // This protocol takes an empty body, serialized as "body": {}.
            Dictionary<string, object> bodyObj = new Dictionary<string, object>();

            Dictionary<string, Dictionary<string, object>> requestObj = new Dictionary<string, Dictionary<string, object>>();
            requestObj.Add("header", MakeHeader("P706", ""));
            requestObj.Add("body", bodyObj);
            string postData = JsonConvert.SerializeObject(requestObj);
            string responseJson = DoPost(protocol.Url, postData);
            Response response = JsonConvert.DeserializeObject<Response>(responseJson);
            if (response.Code != "0")
            {
                // A failed call returns 0, the same value ResultEIS uses for not yet applied, so
                // callers cannot tell a failure apart from that state.
                return 0;
            }
            else
            {
                ResultEIS rEIS = JsonConvert.DeserializeObject<ResultEIS>(response.Result.ToString());
                // As ResultEIS documents, 0 means not applied and 1 means applied.
                return rEIS.status;
            }
        }

        /// <summary>
        /// 프리 서비스 사용 여부
        /// </summary>
        public bool IsFreeService()
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P707"];
            Dictionary<string, object> bodyObj = new Dictionary<string, object>();

            Dictionary<string, Dictionary<string, object>> requestObj = new Dictionary<string, Dictionary<string, object>>();
            requestObj.Add("header", MakeHeader("P707", ""));
            requestObj.Add("body", bodyObj);
            string postData = JsonConvert.SerializeObject(requestObj);
            string responseJson = DoPost(protocol.Url, postData);
            Response response = JsonConvert.DeserializeObject<Response>(responseJson);
            if (response.Code != "0")
            {
                // A failed call is treated as free service and returns true; it does not raise an
                // error.
                return true;
            }
            else
            {
                ResultFree rFree = JsonConvert.DeserializeObject<ResultFree>(response.Result.ToString());
                // Only the exact string "Y" gives true. "N", "y", null or any other value gives
                // false.
                return rFree.freeYn == "Y";
            }
        }

        /// <summary>
        /// EIS 가입 요청 메서드
        /// </summary>
        /// <returns>완료시 1 반환</returns>
        public int RequestEISOpen()
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P705"];
            Dictionary<string, object> bodyObj = new Dictionary<string, object>();

            Dictionary<string, Dictionary<string, object>> requestObj = new Dictionary<string, Dictionary<string, object>>();
            requestObj.Add("header", MakeHeader("P705", ""));
            requestObj.Add("body", bodyObj);
            string postData = JsonConvert.SerializeObject(requestObj);
            string responseJson = DoPost(protocol.Url, postData);
            Response response = JsonConvert.DeserializeObject<Response>(responseJson);
            if (response.Code != "0")
            {
                throw new Exception(response.Message);
            }

            // Returns the constant 1 whenever no exception was thrown, matching the applied value
            // of ResultEIS.status.
            return 1;
        }
    }

    /// <summary>
    /// EIS 상태 확인 결과
    /// </summary>
    public class ResultEIS
    {
        /// <summary>
        /// 상태 변수 0 : 미신청 /  1 : 신청 완료
        /// </summary>
        public int status { get; set; }
    }

    /// <summary>
    /// FREE 서비스 여부
    /// </summary>
    public class ResultFree
    {
        /// <summary>
        /// N : 일반(사용자 지정) / Y : free 서비스
        /// </summary>
        public string freeYn { get; set; }
    }
    /// <summary>
    /// 보이스톰 계정 보이스톰 권한 정보
    /// </summary>
    public class Auth
    {
        /// <summary>
        /// 메뉴 권한
        /// </summary>
        public GMenu[] Menu { get; set; }
        /// <summary>
        /// 팩스 권한
        /// </summary>
        public GFax[] Fax { get; set; }
        /// <summary>
        /// Raw JSON text of the company data from the reply; GetUserAuth parses it into Company.
        /// </summary>
        public string Comp { get; set; }
        /// <summary>
        /// Raw JSON text in the same string form that SetUserAuth sends as selComp; GetUserAuth
        /// parses it into SelectedCompany.
        /// </summary>
        public string SelComp { get; set; }
        /// <summary>
        /// Set by GetUserAuth from Comp, and left null when Comp is null or empty.
        /// </summary>
        public Company Company { get; set; }
        public Company SelectedCompany { get; set; }
    }
    /// <summary>
    /// 보이스톰 메뉴 권한 정보
    /// </summary>
    public class SMenu
    {
        /// <summary>
        /// 메뉴 코드
        /// </summary>
        public string menuCd { get; set; }
        /// <summary>
        /// Sent inside each menu entry by SetUserAuth, next to the body's own userSeq.
        /// </summary>
        public int userSeq { get; set; }
    }
    /// <summary>
    /// 보이스톰 팩스 권한 정보
    /// </summary>
    public class SFax
    {
        /// <summary>
        /// 팩스 인덱스
        /// </summary>
        public int faxSeq { get; set; }
    }
    /// <summary>
    /// The read-side menu entry returned by GetUserAuth. When saving, SetUserAuth sends SMenu
    /// instead, which carries only the code and the user index.
    /// </summary>
    public class GMenu
    {
        /// <summary>
        /// 메뉴 코드
        /// </summary>
        public string menuCd { get; set; }
        /// <summary>
        /// 메뉴명 한글
        /// </summary>
        public string menuNm { get; set; }
        /// <summary>
        /// 메뉴가 등장한 시간
        /// </summary>
        public string regDate { get; set; }
        public string menuCdChk { get; set; }
    }
    /// <summary>
    /// The read-side fax entry returned by GetUserAuth. When saving, SetUserAuth sends SFax
    /// instead, which carries only faxSeq.
    /// </summary>
    public class GFax
    {
        /// <summary>
        /// 팩스 계정 인덱스 
        /// </summary>
        public int faxSeq { get; set; }
        /// <summary>
        /// 팩스 회사 코드
        /// </summary>
        public string faxCompanyId { get; set; }
        /// <summary>
        /// 팩스 사용자 번호
        /// </summary>
        public string faxUserId { get; set; }
        /// <summary>
        /// 팩스 별칭
        /// </summary>
        public string faxNickNm { get; set; }
        /// <summary>
        /// 계정 인덱스
        /// </summary>
        public int userIdx { get; set; }
        /// <summary>
        /// 인터넷 팩스 권한 계정인지하는 플래그
        /// </summary>
        public string faxCheck { get; set; }
    }
    /// <summary>
    /// 사용 회사 정보
    /// </summary>
    public class Company
    {
        /// <summary>
        /// Serialized into selComp together with comList by SetUserAuth.
        /// </summary>
        public string typeBiz { get; set; }
        /// <summary>
        /// 보이스톰 회사 정보
        /// </summary>
        public ComList[] comList { get; set; }
    }
    /// <summary>
    /// 보이스톰 회사 정보
    /// </summary>
    public class ComList
    {
        public string compCd { get; set; }
        public string compName { get; set; }
        /// <summary>
        /// Nested under each company, so the selComp JSON is three levels deep: the Company, its
        /// comList, then each entry's placeList.
        /// </summary>
        public PlaceList[] placeList { get; set; }
    }
    public class PlaceList
    {
        public string placeCd { get; set; }
        public string placeName { get; set; }
    }
}
