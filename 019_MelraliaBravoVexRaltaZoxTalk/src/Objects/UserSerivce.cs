/*
 * Wraps the user-related server calls: sync, login, license lookup, edit, delete, add and listing.
 * Each method that contacts the server follows one path. If the shared static
 * ProtocolService.Protocols table is still null, it is loaded with CorpID and UserID. The protocol
 * entry for the call's key supplies the URL, a header from MakeHeader and a body dictionary are
 * serialized with Json.NET, DoPost sends them, and the reply is parsed as a Response whose Code
 * must be "0". Failures surface three ways: UserSync returns false, Login and Add return false and
 * put the server message into the caller's result object, and the rest throw an Exception carrying
 * that message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
    /// <summary>
    /// 사용자 관련 서비스
    /// </summary>
    public class UserSerivce : SerivceBase
    {
        /// <summary>
        /// Hands the company ID, user ID and password to the base class; the methods below read
        /// them back as CorpID, UserID and UserPW when loading protocols and building the login
        /// body.
        /// </summary>
        public UserSerivce(String corpID, String userID, String userPW) : base(corpID, userID, userPW) { }


        /// <summary>
        /// VP사의 사용자 연동 구조상 사용자 연동 시 명시적 기능 실행이 필요하여 로그인을 수행하도록 한다.
        /// </summary>
        /// <returns></returns>
        public bool UserSync()
        {
            // The protocol table is static and shared by every service, so it is loaded only while
            // still null; the first call from any instance triggers the refresh and later calls
            // reuse the loaded table.
            if(ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            // Only the entry's Url is used here; the same key is repeated in the header below, so
            // the two must stay in step.
            Protocol protocol = ProtocolService.Protocols["P902"];

            // This call takes no arguments, so the body is an empty object, but it is still sent
            // so the envelope has both header and body.
            Dictionary<String, Object> parameters = new Dictionary<String, Object>();

            Dictionary<String, Dictionary<String, Object>> jsonSend = new Dictionary<string, Dictionary<string, object>>();
            jsonSend.Add("header", MakeHeader("P902", ""));
            jsonSend.Add("body", parameters);

            // Produces a JSON object with "header" and "body" members, the envelope shape every
            // server call in this class sends.
            String postData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonSend);

            String response = DoPost(protocol.Url, postData);

            // DoPost returns the raw reply text, which is parsed as the shared Response envelope
            // before any call-specific data is read.
            Response xResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(response);

            // Any code other than the string "0" counts as failure; the server message is dropped
            // here, so callers only learn that the sync did not succeed.
            if (xResponse.Code != "0") return false;

            return true;
        }

        /// <summary>
        /// 로그인을 시도합니다.
        /// </summary>
        /// <param name="loginResult"></param>
        /// <returns></returns>
        public Boolean Login(ref UserLoginResult loginResult)
        {
            // Same lazy protocol load as in UserSync; it must run before the lookup below, which
            // reads the table directly.
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P001"];

            // 파라미터 넣어주고
            Dictionary<String, Object> parameters = new Dictionary<String, Object>();
            // Credentials come from the values given to the constructor, not from parameters of
            // this method.
            parameters.Add("companyId", CorpID);
            parameters.Add("userId", UserID);
            parameters.Add("password", UserPW);
            parameters.Add("appType", "22"); // C# 클라이언트의 업무코드 protocols.xm 참조
            parameters.Add("appVer", "1.0.0.0");
            parameters.Add("osType", "03");      // 03 : WIN
            parameters.Add("osVer", "1");
            parameters.Add("model", "pc");
            parameters.Add("deviceId", GetMacAddress());
            // Location is sent as fixed zero coordinates, typed as doubles so they serialize as
            // JSON numbers rather than strings.
            parameters.Add("latitude", 0.0);
            parameters.Add("longitude", 0.0);
            parameters.Add("pushRegId", "");        // 모바일서버가 있는 경우 푸시를 위한 필드

            Dictionary<String, Dictionary<String, Object>> jsonSend = new Dictionary<string, Dictionary<string, object>>();
            jsonSend.Add("header", MakeHeader("P001", ""));
            jsonSend.Add("body", parameters);

            String postData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonSend);

            String response = DoPost(protocol.Url, postData);

            Response xResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(response);

            // On failure only errorMessage is written into the object the caller passed, so
            // loginResult must be non-null on entry; its other fields are left as they were.
            if (xResponse.Code != "0")
            {
                loginResult.errorMessage = xResponse.Message;

                return false;
            }

            // On success the caller's reference is replaced by a new object parsed from the text
            // of the Result member, so anything set on the passed-in instance is discarded.
            loginResult = Newtonsoft.Json.JsonConvert.DeserializeObject<UserLoginResult>(xResponse.Result.ToString());

            return true;
        }

        /// <summary>
        /// 사용자 사용권한 정보를 구합니다.
        /// </summary>
        /// <returns></returns>
        public UserLicenseResult GetUserLimit()
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P623"];

            Dictionary<String, Object> parameters = new Dictionary<String, Object>();

            Dictionary<String, Dictionary<String, Object>> jsonSend = new Dictionary<string, Dictionary<string, object>>();
            jsonSend.Add("header", MakeHeader("P623", ""));
            jsonSend.Add("body", parameters);

            String postData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonSend);

            String response = DoPost(protocol.Url, postData);

            Response xResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(response);

            // Unlike Login, a failure here throws with the server message instead of returning a
            // flag, so callers need their own try/catch.
            if (xResponse.Code != "0") throw new System.Exception(xResponse.Message);

            // The license data is parsed from the Result member's text; a failed call never
            // reaches this line.
            UserLicenseResult result = Newtonsoft.Json.JsonConvert.DeserializeObject<UserLicenseResult>(xResponse.Result.ToString());

            return result;
        }

        /// <summary>
        /// 로그아웃을 시도합니다.
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="uid"></param>
        /// <param name="pw"></param>
        /// <returns></returns>
        public Boolean Logout(String cid, String uid, String pw)
        {
            return false;
        }

        /// <summary>
        /// 사용자 정보를 편집합니다.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public Boolean Edit(User user)
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P617"];

            Dictionary<String, Object> parameters = new Dictionary<String, Object>();
            // The user is identified by userSeq; userName and password are sent as given, with no
            // null substitution, unlike hpNum just below.
            parameters.Add("userSeq", user.userSeq);
            parameters.Add("userName", user.userName);
            parameters.Add("password", user.password);
            parameters.Add("hpNum", String.IsNullOrEmpty(user.hpNum) ? "" : user.hpNum);

            // Maps the client's numeric user type to the server's letter: "1" becomes "E", "2"
            // becomes "P", "3" becomes "R" and "4" becomes "I". An empty type or any other value
            // adds no userType key, so the request omits the field rather than sending a default.
            // ListByDataTable performs the reverse mapping.
            if (!String.IsNullOrEmpty(user.userType))
            {
                if (user.userType.ToUpper().ToString() == "1")
                    parameters.Add("userType", "E");
                else if (user.userType.ToUpper().ToString() == "2")
                    parameters.Add("userType", "P");
                else if (user.userType.ToUpper().ToString() == "3")
                    parameters.Add("userType", "R");
                else if (user.userType.ToUpper().ToString() == "4")
                    parameters.Add("userType", "I");
            }
                

            // Null or empty address parts become ""; others are trimmed, so "  12 Main St " is
            // sent as "12 Main St".
            parameters.Add("homeAddr1", String.IsNullOrEmpty(user.homeAddr1) ? "" : user.homeAddr1.Trim());
            parameters.Add("homeAddr2", String.IsNullOrEmpty(user.homeAddr2) ? "" : user.homeAddr2.Trim());
            parameters.Add("homeZipcode", String.IsNullOrEmpty(user.homeZipcode) ? "" : user.homeZipcode.Trim());

            // dept is passed through unchanged, so a null dept is serialized as JSON null.
            parameters.Add("dept", user.dept);

            Dictionary<String, Dictionary<String, Object>> jsonSend = new Dictionary<string, Dictionary<string, object>>();
            jsonSend.Add("header", MakeHeader("P617", ""));
            jsonSend.Add("body", parameters);

            String postData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonSend);

            String response = DoPost(protocol.Url, postData);

            Response xResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(response);

            // A normal return is always true; failure shows up only as the thrown Exception.
            if (xResponse.Code != "0") throw new System.Exception(xResponse.Message);

            return true;
        }

        /// <summary>
        /// 사용자를 삭제합니다.
        /// </summary>
        /// <param name="sequence"></param>
        /// <returns></returns>
        public Boolean Delete(int sequence)
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P618"];

            Dictionary<String, Object> parameters = new Dictionary<String, Object>();
            // The body carries only the sequence number, under the same userSeq key that List uses
            // as its dictionary key.
            parameters.Add("userSeq", sequence);

            Dictionary<String, Dictionary<String, Object>> jsonSend = new Dictionary<string, Dictionary<string, object>>();
            jsonSend.Add("header", MakeHeader("P618", ""));
            jsonSend.Add("body", parameters);

            String postData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonSend);

            String response = DoPost(protocol.Url, postData);

            Response xResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(response);

            if (xResponse.Code != "0") throw new System.Exception(xResponse.Message);

            return true;
        }

        /// <summary>
        /// 사용자 정보를 추가합니다.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public Boolean Add(User user, ref UserAddResult result)
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P616"];

            Dictionary<String, Object> parameters = new Dictionary<String, Object>();
            // Unlike Edit, the body identifies the user by userId instead of userSeq.
            parameters.Add("userId", user.userId);
            parameters.Add("userName", user.userName);
            parameters.Add("password", user.password);
            // userType is always "E" here; whatever user.userType holds is not sent.
            parameters.Add("userType", "E");        //  E  : 직원, P  : 프리랜서, R  : 가족, I  : 체험자
            parameters.Add("hpNum", String.IsNullOrEmpty(user.hpNum) ? "" : user.hpNum);
            parameters.Add("homeAddr1", String.IsNullOrEmpty(user.homeAddr1) ? "" : user.homeAddr1.Trim());
            parameters.Add("homeAddr2", String.IsNullOrEmpty(user.homeAddr2) ? "" : user.homeAddr2.Trim());
            parameters.Add("homeZipcode", String.IsNullOrEmpty(user.homeZipcode) ? "" : user.homeZipcode.Trim());

            parameters.Add("dept", user.dept);

            Dictionary<String, Dictionary<String, Object>> jsonSend = new Dictionary<string, Dictionary<string, object>>();
            jsonSend.Add("header", MakeHeader("P616", ""));
            jsonSend.Add("body", parameters);

            String postData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonSend);

            String response = DoPost(protocol.Url, postData);

            Response xResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(response);

            // As in Login, only errorMessage is set on failure, so result must be non-null on
            // entry; on success the reference is replaced by the parsed Result.
            if (xResponse.Code != "0")
            {
                result.errorMessage = xResponse.Message;

                return false;
            }

            result = Newtonsoft.Json.JsonConvert.DeserializeObject<UserAddResult>(xResponse.Result.ToString());

            return true;
        }

        /// <summary>
        /// 사용자 리스트를 구합니다.
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="word"></param>
        /// <param name="filter"></param>
        /// <param name="isActiveOnly"></param>
        /// <returns></returns>
        public Dictionary<int, User> List(int kind, String word, int filter, bool isActiveOnly)
        {
            if (ProtocolService.Protocols == null)
            {
                new ProtocolService().Refesh(CorpID, UserID);
            }

            Protocol protocol = ProtocolService.Protocols["P615"];

            Dictionary<String, Object> parameters = new Dictionary<String, Object>();
            // kind, word and filter go to the server unchanged, while userType is fixed at 0.
            parameters.Add("searchKind", kind);
            parameters.Add("searchWord", word);
            parameters.Add("filter", filter);
            parameters.Add("userType", 0);      // ERP사용자는 모두다 체크. 20120710

            Dictionary<String, Dictionary<String, Object>> jsonSend = new Dictionary<string, Dictionary<string, object>>();
            jsonSend.Add("header", MakeHeader("P615", ""));
            jsonSend.Add("body", parameters);

            String postData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonSend);

            String response = DoPost(protocol.Url, postData);

            Response xResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(response);

            if (xResponse.Code != "0") throw new System.Exception(xResponse.Message);

            // The Result member is turned back into text and parsed again as Users, whose List
            // holds the user records.
            Users users = Newtonsoft.Json.JsonConvert.DeserializeObject<Users>(xResponse.Result.ToString());

            Dictionary<int, User> dicUsers = new Dictionary<int, User>();

            // Users are keyed by userSeq, and only the first record for each sequence is kept. If
            // the server returns sequences 5, 7, 5, the dictionary holds two entries and the
            // second 5 is dropped. Without the ContainsKey check, Add would throw on the
            // duplicate.
            foreach (User user in users.List)
            {
                if(dicUsers.ContainsKey(user.userSeq) == false)
                    dicUsers.Add(user.userSeq, user);
            }

            return dicUsers;
        }

        /// <summary>
        /// 사용자 리스트를 구합니다.
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="word"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public Dictionary<int, User> List(int kind, String word, int filter)
        {
            return this.List(kind, word, filter, false);
        }

        /// <summary>
        /// 사용자 리스트를 구합니다.
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="word"></param>
        /// <param name="filter"></param>
        /// <param name="isActiveOnly"></param>
        /// <returns></returns>
        public DataTable ListByDataTable(int kind, String word, int filter, bool isActiveOnly)
        {
            // Fetches through the three-argument List; the active filter is applied to the rows
            // below instead of in the request.
            Dictionary<int, User> dicUsers = this.List(kind, word, filter);

            // The table comes from DataTableSchema, so every column name assigned below must exist
            // there, or the DataRow indexer throws an ArgumentException.
            DataTable dt = this.DataTableSchema();

            // An empty result still returns the schema table with no rows, never null.
            if (dicUsers.Count > 0)
            {
                foreach (KeyValuePair<int, User> user in dicUsers)
                {
                    // NewRow only creates a row shaped like this table's columns. It joins the
                    // table at dt.Rows.Add at the end of the loop, so a row skipped by continue is
                    // simply discarded. Columns not assigned stay DBNull.
                    DataRow row = dt.NewRow();
                    row["SQ_USER"] = user.Value.userSeq;
                    row["SQ_DEPT"] = user.Value.deptSeq;
                    row["ID_USER"] = user.Value.userId;
                    row["NM_USER"] = user.Value.userName;
                    // Hyphens are stripped, so "12-34-56" becomes "123456"; a null or empty number
                    // leaves NM_HP as DBNull instead of failing on Replace.
                    if (String.IsNullOrEmpty(user.Value.hpNum) == false)
                        row["NM_HP"] = user.Value.hpNum.Replace("-", "");       // insert error 방지
                    // Reverse of the mapping in Edit: the server's letter, upper-cased first so
                    // "e" matches too, becomes "1" to "4". An unknown letter or empty type leaves
                    // TY_USER as DBNull.
                    if (String.IsNullOrEmpty(user.Value.userType) == false)
                    {
                        if (user.Value.userType.ToUpper().ToString() == "E")    // 1  : 직원, 2  : 프리랜서, 3  : 가족, 4  : 체험자
                            row["TY_USER"] = "1";
                        else if (user.Value.userType.ToUpper().ToString() == "P")
                            row["TY_USER"] = "2";
                        else if (user.Value.userType.ToUpper().ToString() == "R")
                            row["TY_USER"] = "3";
                        else if (user.Value.userType.ToUpper().ToString() == "I")
                            row["TY_USER"] = "4";
                    }
                        
                    row["NM_HADDR1"] = user.Value.homeAddr1;
                    row["NM_HADDR2"] = user.Value.homeAddr2;
                    // Same null guard and hyphen stripping as the phone number; NM_OZIP below
                    // follows the same rule.
                    if (String.IsNullOrEmpty(user.Value.homeZipcode) == false)
                        row["NM_HZIP"] = user.Value.homeZipcode.Replace("-", "");       // insert error 방지
                    row["NM_DEPT"] = user.Value.deptName;
                    row["SQ_POST"] = user.Value.positionSeq;
                    row["NM_POST"] = user.Value.positionName;
                    row["SQ_DUTY"] = user.Value.dutySeq;
                    row["NM_DUTY"] = user.Value.dutyName;
                    row["NM_PATH"] = user.Value.path;
                    row["NM_TEL"] = user.Value.telNum;
                    row["NM_FAX"] = user.Value.faxNum;
                    row["NM_EMAIL"] = user.Value.email;
                    row["NM_OADDR1"] = user.Value.officeAddr1;
                    row["NM_OADDR2"] = user.Value.officeAddr2;
                    if (String.IsNullOrEmpty(user.Value.officeZipcode) == false)
                        row["NM_OZIP"] = user.Value.officeZipcode.Replace("-", "");     // insert error 방지
                    row["NM_PPATH"] = user.Value.profilePath;
                    row["DA_DATE"] = user.Value.regDate;
                    row["TY_STAT"] = 1; // 임시, 1 : 직영사원, 2 : 파견직, 3 : 영업직, 4 : 경비(요원), 5 : 고용보험가입자, 6 : 고용보험상실자, 7 : 연금재가입자, 8 : 연금상실자, 9 : 보험미가입자

                    // Only an accessYn of exactly "Y" counts as active; "y", null or any other
                    // value yields "0".
                    row["YN_ACTIVE"] = (user.Value.accessYn == "Y") ? "1" : "0";
                    row["SQ_USERDEPT"] = user.Value.userDeptSeq;

                    // With isActiveOnly set, inactive rows are skipped before dt.Rows.Add. For
                    // three users with accessYn "Y", "N", "Y", the table gets two rows.
                    if (isActiveOnly == true)
                    {
                        if (row["YN_ACTIVE"].ToString() == "0")
                            continue;
                    }

                    dt.Rows.Add(row);
                }
            }

            return dt;
        }

        /// <summary>
        /// Overrides the base three-argument form and passes false, so every user returned by List
        /// becomes a row, active or not.
        /// </summary>
        public override DataTable ListByDataTable(int kind, String word, int filter)
        {
            return this.ListByDataTable(kind, word, filter, false);
        }


        /// <summary>
        /// 결과를 담을 DataTable의 스키마를 작성합니다.
        /// </summary>
        /// <returns></returns>
        protected override DataTable DataTableSchema()
        {
            // A fresh table named "USER" is built on each call, so separate results never share
            // rows. Its column names are the contract with ListByDataTable. SQ_USER, SQ_DEPT,
            // SQ_POST, SQ_DUTY and SQ_USERDEPT are int columns, and the rest, including DA_DATE,
            // YN_ACTIVE and TY_STAT, are typed as string.
            DataTable dt = new DataTable("USER");
            dt.Columns.Add("SQ_USER", typeof(int));
            dt.Columns.Add("SQ_DEPT", typeof(int));
            dt.Columns.Add("ID_USER", typeof(string));
            dt.Columns.Add("NM_USER", typeof(string));
            dt.Columns.Add("NM_HP", typeof(string));
            dt.Columns.Add("TY_USER", typeof(string));
            dt.Columns.Add("NM_HADDR1", typeof(string));
            dt.Columns.Add("NM_HADDR2", typeof(string));
            dt.Columns.Add("NM_HZIP", typeof(string));
            dt.Columns.Add("NM_DEPT", typeof(string));
            dt.Columns.Add("SQ_POST", typeof(int));
            dt.Columns.Add("NM_POST", typeof(string));
            dt.Columns.Add("SQ_DUTY", typeof(int));
            dt.Columns.Add("NM_DUTY", typeof(string));
            dt.Columns.Add("NM_PATH", typeof(string));
            dt.Columns.Add("NM_TEL", typeof(string));
            dt.Columns.Add("NM_FAX", typeof(string));
            dt.Columns.Add("NM_EMAIL", typeof(string));
            dt.Columns.Add("NM_OADDR1", typeof(string));
            dt.Columns.Add("NM_OADDR2", typeof(string));
            dt.Columns.Add("NM_OZIP", typeof(string));
            dt.Columns.Add("NM_PPATH", typeof(string));
            dt.Columns.Add("DA_DATE", typeof(string));
            dt.Columns.Add("NM_AUTH", typeof(string));
            dt.Columns.Add("SQ_USERDEPT", typeof(int));
            dt.Columns.Add("YN_ACTIVE", typeof(string));
            dt.Columns.Add("TY_STAT", typeof(string));

            return dt;
        }
    }
}
