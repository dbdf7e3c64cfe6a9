/*
 * Wraps a REST fax service for a desktop app. It looks up the user's own fax number and keys,
 * reads the point balance, uploads a TIF with an XML envelope as a fax or text message, queries
 * send results, manages sender and receiver templates and callback numbers, and opens payment or
 * number-authentication pages. Each call fills a dictionary, creates a new Service_Fax, calls a
 * static Fax_Service method and decodes the ResponseResult, often decrypting it with AES_KEY.
 * Overloads without a company number read the shared _CNO field, which must be set first. Most
 * failures are logged by WriteTrace and returned as empty, 0 or null.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using Zalvinor.Quamevel.Rest.Extension.Service;
using Zalvinor.Quamevel.Rest.Extension.Service.SmartA;
using Melralia.BravoVex.AppVirtualzation;
using Melralia.BravoVex.SmartA.ExpansionPack.MmsAPI;
using Melralia.BravoVex.SmartA.ExpansionPack.Security;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFaxAPI;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFaxCallBackNoAPI;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.UI.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    public partial class OneShotAPI
    {
        #region 사용량 알림

        /// <summary>
        /// Forwards to the four-argument overload with isOneShot and the final flag both false, so
        /// callers that pass only a menu code and page count always report with those defaults.
        /// </summary>
        public void PushFax(string menuCode, int pageCount)
        {
            this.PushFax(menuCode, pageCount, false, false);
        }

        /// <summary>
        /// Forwards to the four-argument overload with the caller's isOneShot and the final flag
        /// fixed to false.
        /// </summary>
        public void PushFax(string menuCode, int pageCount, bool isOneShot)
        {
            this.PushFax(menuCode, pageCount, isOneShot, false);
        }

        #endregion 사용량 알림

        #region ◆ API 사용을 위한 공용 필드 선언부입니다.

        #region ▶ 입력(작성)해야하는 항목

        /// <summary>
        /// 클라우드팩스 회사 고유키 (*필수항목)
        /// </summary>
        public string CompanyKey { get; set; }

        /// <summary>
        /// 클라우드팩스 사용자 고유키 (*필수항목)
        /// </summary>
        public string UserKey { get; set; }

        /// <summary>
        /// 마지막으로 발생한 오류를 확인해봅니다.
        /// </summary>
        public string LastError { get; set; }

        /// <summary>
        /// 클라우드팩스(스마트팩스) 사용 중인 메뉴 아이디 값 (메뉴 최초 접근시 셋팅)
        /// 엠투빅 히스토리를 조회할 때 접근한 메뉴를 알아내기 위한 용도로 사용합니다.
        /// </summary>
        public string MenuID { get; set; }

        #endregion ▶ 입력(작성)해야하는 항목

        /// <summary>
        /// Symmetric key passed to every EncrypteManager encrypt and decrypt call in this class.
        /// The fax number, point, send and result requests and responses are all encoded with it,
        /// so the service must use the same key or every decryption here yields unusable text.
        /// </summary>
        private string AES_KEY = "YOUR_AES_KEY_16B";

        /// <summary>
        /// Company number read by every overload that takes no explicit number: own fax number,
        /// points, templates, callback list and send results. It starts empty, so callers must
        /// assign it before those calls or the service receives an empty company number.
        /// </summary>
        public string _CNO = "";

        #endregion ◆ API 사용을 위한 공용 필드 선언부입니다.

        /// <summary>
        /// 스마트FAX API 웹서비스 도우미 클래스
        /// </summary>
        public SmartFaxAPI.SmartA API { get; set; }

        /// <summary>
        /// FileNo 웹서비스 도우미 클래스
        /// </summary>
        public ws_PayMms MmsAPI { get; set; }

        /// <summary>
        /// Web service client that CreateWebServices creates when it is null, in the same way as
        /// API and MmsAPI.
        /// </summary>
        public wsCallbackNo CallBackAPI { get; set; }

        /// <summary>
        /// 가상화(앱버추얼) Manager가 설치되어 운영되는지에 대한 여부 확인
        /// </summary>
        public int IsAppVirtual_ACE_isHybrid
        {
            // The getter returns the constant 0, so every `== 0` check on this property passes.
            // The REST branches in GetMyFaxNumber, GetFaxPoint and SendFaxForPreview therefore
            // always run.
            get
            {
                int iUse = 0;
                return iUse;
            }
        }

        #region 내부에서 반드시 CreateWebServices 함수가 호출되어야 합니다.

        /// <summary>
        /// OneShotAPI 생성자
        /// </summary>
        public OneShotAPI()
        {
            //// 기본값을 연결하는 처리를 해줍니다.
            CreateWebServices();
        }

        /// <summary>
        /// ERP 시스템 호출을 위해 ID, 토큰 및 세션인증키(hash)를 입력해줘야 합니다.
        /// </summary>
        /// <param name="token">토큰</param>
        /// <param name="hash">해쉬코드</param>
        /// <param name="id">ID</param>
        public void InitializeSessionInfo(string id, string token, string hash)
        {
            // A fresh Service_Fax is created and handed over with the id, token and hash. Every
            // other method in this class also constructs its own Service_Fax instead of keeping
            // one in a field.
            Service_Fax _Fax = new Service_Fax();
            Fax_Service.InitializeSessionInfo(_Fax, id, token, hash);
        }


        /// <summary>
        /// 팩스 생성자 생성시 호출되는 함수
        /// </summary>
        private void CreateWebServices()
        {
            // Each of the three clients is created only while still null, so running this again
            // never replaces a client already assigned through its setter. The hash code of each
            // new instance is logged so separate instances can be told apart in the trace file.
            if (this.API == null)
            {
                this.API = new SmartFaxAPI.SmartA();
                WriteTrace("[기록] 웹서비스 #1 객체가 NULL 이므로 신규 생성 → " + this.API.GetHashCode().ToString().ToUpper());
            }
            if (this.CallBackAPI == null)
            {
                this.CallBackAPI = new wsCallbackNo();
                WriteTrace("[기록] 웹서비스 #2 객체가 NULL 이므로 신규 생성 → " + this.CallBackAPI.GetHashCode().ToString().ToUpper());
            }
            if (this.MmsAPI == null)
            {
                this.MmsAPI = new ws_PayMms();
                WriteTrace("[기록] 웹서비스 #2 객체가 NULL 이므로 신규 생성 → " + this.MmsAPI.GetHashCode().ToString().ToUpper());
            }
        }

        #endregion 내부에서 반드시 CreateWebServices 함수가 호출되어야 합니다.

        #region PhoneNumbers 분리 함수

        /// <summary>
        /// 분리한 결과를 배열로 반환하는 함수를 만들어봤습니다.
        /// </summary>
        /// <param name="sPhoneNumer"></param>
        /// <returns></returns>
        public string[] GetDividePhoneNumber_public(string sPhoneNumer)
        {
            // Public entry point to the private splitter. It is the same logic GetCallBackCelList
            // uses to fill the CEL_DAM1..3 columns.
            return this.GetDividePhoneNumber(sPhoneNumer);
        }

        /// <summary>
        /// 전화번호를 원하는 길이수로 나눕니다. 0221234567, 01099998888, 15778888, 0121231234, 05091234567
        /// </summary>
        /// <param name="sPhoneNumer"></param>
        /// <returns></returns>
        private string[] GetDividePhoneNumber(string sPhoneNumer)
        {
            // Always returns a three-element array of non-null strings; joined in order, they form
            // a prefix of the input. A null input throws at the Length read, and an empty input
            // yields three empty strings.
            string[] returndata = new string[3];
            int iLen, iPos, iPhone1, iPhone2, iPhone3;
            iLen = sPhoneNumer.Length;
            iPhone1 = 0;
            iPhone2 = 0;
            iPhone3 = 0;

            // Seoul's two-digit 02, the three-digit regional and 070 prefixes and the 010–019
            // mobile prefixes all take the area-code path. The middle part gets three or four
            // digits depending on the total length.
            if (sPhoneNumer.StartsWith("02") ||
                sPhoneNumer.StartsWith("031") || sPhoneNumer.StartsWith("032") || sPhoneNumer.StartsWith("033") ||
                sPhoneNumer.StartsWith("041") || sPhoneNumer.StartsWith("042") || sPhoneNumer.StartsWith("043") || sPhoneNumer.StartsWith("044") ||
                sPhoneNumer.StartsWith("051") || sPhoneNumer.StartsWith("052") || sPhoneNumer.StartsWith("053") || sPhoneNumer.StartsWith("054") || sPhoneNumer.StartsWith("055") ||
                sPhoneNumer.StartsWith("061") || sPhoneNumer.StartsWith("062") || sPhoneNumer.StartsWith("063") || sPhoneNumer.StartsWith("064") ||
                sPhoneNumer.StartsWith("070") ||
                sPhoneNumer.StartsWith("010") || sPhoneNumer.StartsWith("011") || sPhoneNumer.StartsWith("012") || sPhoneNumer.StartsWith("013") || sPhoneNumer.StartsWith("014") || sPhoneNumer.StartsWith("015") || sPhoneNumer.StartsWith("016") || sPhoneNumer.StartsWith("017") || sPhoneNumer.StartsWith("018") || sPhoneNumer.StartsWith("019")
              )
            {
                if (sPhoneNumer.StartsWith("02"))
                {
                    // For 02 numbers, 9 characters split as 2/3/4 and 10 characters as 2/4/4. For
                    // example, "021234567" gives "02","123","4567" and "0221234567" gives
                    // "02","2123","4567".
                    iPos = 2;
                    if (iLen == 9)
                    {
                        iPhone2 = 3;
                        iPhone3 = 4;
                    }
                    else if (iLen == 10)
                    {
                        iPhone2 = 4;
                        iPhone3 = 4;
                    }
                    else
                    {
                        // Any other length keeps everything after the prefix as the middle part
                        // and leaves the last part empty. For example, "02123" gives iPhone2 3 and
                        // iPhone3 0, producing "02","123","".
                        iPhone2 = (iLen >= iPos ? (iLen - iPos) : 0);
                        iPhone3 = (iLen >= iPos + iPhone2 ? (iLen - iPos - iPhone2) : 0);
                    }
                }
                else
                {
                    // Three-digit prefixes split 10 characters as 3/3/4 and 11 as 3/4/4. For
                    // example, "0311234567" gives "031","123","4567" and "01099998888" gives
                    // "010","9999","8888"; other lengths fall to the same leftover rule as the 02
                    // case.
                    iPos = 3;
                    if (iLen == 10)
                    {
                        iPhone2 = 3;
                        iPhone3 = 4;
                    }
                    else if (iLen == 11)
                    {
                        iPhone2 = 4;
                        iPhone3 = 4;
                    }
                    else
                    {
                        iPhone2 = (iLen >= iPos ? (iLen - iPos) : 0);
                        iPhone3 = (iLen >= iPos + iPhone2 ? (iLen - iPos - iPhone2) : 0);
                    }
                }
            }
            else if (sPhoneNumer.StartsWith("1577")   // 대표번호
                || sPhoneNumer.StartsWith("1588")     // 대표번호
                || sPhoneNumer.StartsWith("1899")     // 학교대표번호
                || sPhoneNumer.StartsWith("1544")     // 대표번호
                || sPhoneNumer.StartsWith("1644")     // 대표번호
                || sPhoneNumer.StartsWith("1661")     // KT대표번호
                || sPhoneNumer.StartsWith("1566")     // 우국 상담번호
                || sPhoneNumer.StartsWith("1600")     // 고객서비스대표번호
                || sPhoneNumer.StartsWith("1670")     // 우국 상담번호
                || sPhoneNumer.StartsWith("1688")     // 우국 상담번호
                || sPhoneNumer.StartsWith("1666")     // SK대표번호
                || sPhoneNumer.StartsWith("1599")     // 안심번호
                || sPhoneNumer.StartsWith("1877")     // 대표번호
                || sPhoneNumer.StartsWith("1855")     // 대표번호
                || sPhoneNumer.StartsWith("1800")     // 대표번호
              )
            {
                // Four-digit service numbers have no area part. iPos 0 makes the first element an
                // empty string, and "15778888" splits into "", "1577", "8888". Every prefix tested
                // here is four characters long, so the length check below always holds in this
                // branch.
                iPos = 0;
                iPhone2 = 4;

                if (sPhoneNumer.Length >= 4)
                {
                    iPhone3 = iLen - iPhone2;
                }
                else
                {
                    iPhone3 = 0;
                }
            }
            else if (sPhoneNumer.StartsWith("0502") || sPhoneNumer.StartsWith("0505") || sPhoneNumer.StartsWith("0506"))
            {
                // The four-digit 0502/0505/0506 prefixes split 11 characters as 4/3/4 and 12 as
                // 4/4/4. For example, "050512345678" gives "0505","1234","5678".
                iPos = 4;
                if (iLen == 11)
                {
                    iPhone2 = 3;
                    iPhone3 = 4;
                }
                else if (iLen == 12)
                {
                    iPhone2 = 4;
                    iPhone3 = 4;
                }
                else
                {
                    iPhone2 = (iLen >= iPos ? (iLen - iPos) : 0);
                    iPhone3 = (iLen >= iPos + iPhone2 ? (iLen - iPos - iPhone2) : 0);
                }
            }
            else
            {
                // Everything else, including 0509 numbers, is cut into pieces of at most four,
                // four and four characters. For example, "05091234567" (11) gives iPos 4, iPhone2
                // 4, iPhone3 3, so "0509","1234","567"; "123" gives "123","",""; characters beyond
                // the twelfth are dropped.
                iPos = iLen < 4 ? iLen : 4;
                iPhone2 = iLen < 8 ? iLen - iPos : 4;
                iPhone3 = iLen < 12 ? iLen - iPos - iPhone2 : 4;
            }

            // A part is cut only when its length is positive (for the first part, when the input
            // is non-empty) and the string reaches its end. Substring therefore never runs past
            // the end, and any part that would be short comes back as an empty string.
            if (iLen > 0 && iLen >= iPos)
            {
                returndata[0] = sPhoneNumer.Substring(0, iPos);
            }
            else
            {
                returndata[0] = string.Empty;
            }
            if (iPhone2 > 0 && iLen >= iPos + iPhone2)
            {
                returndata[1] = sPhoneNumer.Substring(iPos, iPhone2);
            }
            else
            {
                returndata[1] = string.Empty;
            }
            if (iPhone3 > 0 && iLen >= iPos + iPhone2 + iPhone3)
            {
                returndata[2] = sPhoneNumer.Substring(iPos + iPhone2, iPhone3);
            }
            else
            {
                returndata[2] = string.Empty;
            }
            return returndata;
        }

        #endregion PhoneNumbers 분리 함수

        // 포인트 충전 및 경쟁사 포인트 이전
        public void ShowFaxPointChargeWebPage()
        {
            // CompanyKey and UserKey hold whatever GetMyFaxNumberForAPI_ACE last stored. Both pass
            // through ToSmartFaxBase64String, so the query string carries their encoded form, not
            // the raw keys.
            string url = string.Format("https://www.fax-provider.example/ExternalPayment.aspx?ComKey={0}&UserKey={1}", EncrypteManager.ToSmartFaxBase64String(this.CompanyKey), EncrypteManager.ToSmartFaxBase64String(this.UserKey));

            try
            {
                // A global "Platform" object whose text is "2" routes the launch through the
                // app-virtualization layer. When the object is absent or has any other value,
                // Process.Start runs the named executable with the URL as its argument.
                if (FuzzyFramework.GlobalObjects.Exists("Platform") && FuzzyFramework.GlobalObjects["Platform"].ToString() == "2")
                {
                    AppVirtualzation.API.ExecuteFile("IEXPLORE", url, "");
                }
                else
                {
                    Process.Start("IEXPLORE", url);
                }
            }
            catch (Exception ex)
            {
                // Any launch failure is shown to the user with the full exception text and is not
                // rethrown, so callers never see an exception from this method.
                SydaZaMessageBox.Show("포인트 충전 페이지 오픈 중 오류가 발생하였습니다."
                    + "\r\n\r\n" + "예외 : " + ex.ToString(),
                    "알림",
                    SydaZaMessageBoxButtons.OK,
                    SydaZaMessageBoxIcon.Warning);
            }
        }

        #region 팩스번호 인증

        /// <summary>
        /// 팩스 번호 인증 페이지(브라우저)
        /// </summary>
        public void ShowSMSAuthorityWebPage(string real_CNO)
        {
            // Stays empty unless the service response is parsed successfully; any failure before
            // the browser opens ends in the warning box below.
            string AuthKey = "";

            try
            {
                Dictionary<string, object> headers = new Dictionary<string, object>();
                headers["cno"] = real_CNO;
                Service_Fax fax = new Service_Fax();

                // The callback-number auth endpoint is called for the given company. Its JSON
                // result carries AuthKey, which becomes the whole query string of the
                // authentication page address.
                ResponseResult result = Fax_Service.PostCallbackNoAuthInfo(fax, real_CNO, headers);
                string returndata = result.resultData.ToStringS();

                // Parsing into a JObject and back to text requires the payload to be a JSON
                // object. An array, plain text or null payload throws here and lands in the catch.
                JObject jsonObject = JObject.Parse(returndata);
                string data = jsonObject.ToStringS();

                DataD_WE _DataD_WE = (DataD_WE)JsonConvert.DeserializeObject(data, typeof(DataD_WE));
                AuthKey = _DataD_WE.AuthKey.ToStringS();

                String sURL = string.Format("https://callbackno.fax-provider.example?{0}", AuthKey);

                // UseShellExecute with the "open" verb hands the URL to the system's registered
                // handler instead of naming a specific browser executable.
                ProcessStartInfo sInfo = new ProcessStartInfo();
                sInfo.Verb = "open";
                sInfo.FileName = sURL;
                sInfo.UseShellExecute = true;
                Process.Start(sInfo);
            }
            catch (Exception ex)
            {
                SydaZaMessageBox.Show("발신번호 인증 페이지에 오류가 발생하였습니다."
                    + "\r\n\r\n" + "예외 : " + ex.ToString(),
                    "알림",
                    SydaZaMessageBoxButtons.OK,
                    SydaZaMessageBoxIcon.Warning);
            }
        }

        #endregion 팩스번호 인증

        /// <summary>
        /// 로그 남기는 함수
        /// </summary>
        /// <param name="message">남길 메시지</param>
        public void WriteTrace(string message)
        {
            // Appends "[yyyy-MM-dd HH:mm:ss] [caller] message" to
            // Log\SmartFax_Log\<yyyy-MM-dd>.txt under the application base directory, so each day
            // gets its own file. Every exception, such as a locked file or a folder that cannot be
            // created, is swallowed, so logging cannot break the calling operation.
            try
            {
                string savePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "SmartFax_Log", string.Format("{0}.txt", DateTime.Now.ToString("yyyy-MM-dd")));
                string folder = Path.GetDirectoryName(savePath);

                // Frame 1 is the method that called WriteTrace, so each line records its caller. A
                // call from GetFaxPoint, for example, writes "[...] [GetFaxPoint] [기록] 무료 포인트 →
                // 30".
                StackFrame frame = new StackFrame(1, true);
                string method = frame.GetMethod().Name;

                // The Log\SmartFax_Log folder is created on first use, so the first trace of a
                // fresh installation still has somewhere to go.
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                message = string.Format("[{0}] [{1}] {2}\r\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), method, message);
                File.AppendAllText(savePath, message);
            }
            catch { }
        }

        #region 1. GetMyFaxNumber : 나의 팩스번호 가져오기 서비스 호출

        /// <summary>
        /// 나의 팩스번호 가져오기 : User 테이블에서 읽어와 처리
        /// </summary>
        /// <returns></returns>
        public string GetMyFaxNumber()
        {
            // Returns the first fax number the service reports for _CNO, or an empty string. As a
            // side effect of the lookup, CompanyKey and UserKey are refreshed, and any exception
            // is swallowed here as an empty result.
            try
            {
                string _Directory = Environment.CurrentDirectory;

                string _Value = string.Empty;
                // 가상화(버추얼) Manager가 설치된 경우 아래 함수 사용
                if (this.IsAppVirtual_ACE_isHybrid == 0)
                {
                    _Value = this.GetMyFaxNumberForAPI_ACE(); // 가상화에 정의된 함수를 유지
                    WriteTrace("[나의팩스번호  (경영관리)] → " + _Value);
                }
                return _Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same as the parameterless overload, but the lookup uses the given company number instead
        /// of _CNO. It still overwrites this instance's CompanyKey and UserKey.
        /// </summary>
        public string GetMyFaxNumber(string cno_세무대리)
        {
            try
            {
                string _Directory = Environment.CurrentDirectory;

                string _Value = string.Empty;
                // 가상화(버추얼) Manager가 설치된 경우 아래 함수 사용
                if (this.IsAppVirtual_ACE_isHybrid == 0)
                {
                    _Value = this.GetMyFaxNumberForAPI_ACE(cno_세무대리); // 가상화에 정의된 함수를 유지
                    WriteTrace("[나의팩스번호  (경영관리)] → " + _Value);
                }
                return _Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// SmartA Web Service 사용
        /// </summary>
        /// <returns></returns>
        public string GetMyFaxNumberForAPI_ACE()
        {
            // Holds the decrypted response text, which is expected to be XML.
            string myPhone = string.Empty;

            try
            {
                string _CNO = this._CNO;

                Dictionary<string, object> headers = new Dictionary<string, object>();

                Service_Fax _Fax = new Service_Fax();
                string _Directory = Environment.CurrentDirectory;

                // The response body is AES-decrypted with AES_KEY into an XML string. An empty
                // result means the service returned nothing usable, and the method returns an
                // empty string without touching the keys.
                ResponseResult result = Fax_Service.GetNumFax(_Fax, _CNO, headers, true);
                myPhone = EncrypteManager.SmartFaxAESDecrypt(this.AES_KEY, result.resultData.ToStringS());

                if (string.IsNullOrEmpty(myPhone))
                {
                    WriteTrace(string.Format("[이상] 수신된 XML 정보가 없습니다."));
                    return string.Empty;
                }

                #region XML 파싱을 통한 정보내역 가져오기.

                // XML 파싱을 통한 정보내역 가져오기.
                XmlDocument xmldoc = new XmlDocument();
                // A null XmlResolver stops LoadXml from fetching any external DTD or entity the
                // response text refers to.
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(myPhone);

                // The expected shape is FSDOC/FSInfo carrying RetValue, ComKey and UserKey
                // attributes, with FaxNumResult/FaxNo children that each hold one number.
                XmlNodeList xmlNodeList = xmldoc.SelectNodes("/FSDOC/FSInfo/FaxNumResult/FaxNo");
                XmlNodeList xmlNodeList2 = xmldoc.SelectNodes("/FSDOC/FSInfo");

                WriteTrace(string.Format("[기록] XML 수신 내용 → {0}자", myPhone.Length));

                string _ComKey = "", _UserKey = "";

                int nResult = 0;
                // Attributes[...].Value is read directly, so an FSInfo node lacking any of the
                // three attributes throws. That ends in the catch with a message box and an empty
                // result. If several FSInfo nodes exist, the last non-empty value of each
                // attribute wins.
                foreach (XmlNode node in xmlNodeList2)
                {
                    if (!string.IsNullOrEmpty(node.Attributes["RetValue"].Value))
                    {
                        nResult = node.Attributes["RetValue"].Value.ToIntS();
                    }
                    if (!string.IsNullOrEmpty(node.Attributes["ComKey"].Value))
                    {
                        _ComKey = node.Attributes["ComKey"].Value.ToStringS();
                    }
                    if (!string.IsNullOrEmpty(node.Attributes["UserKey"].Value))
                    {
                        _UserKey = node.Attributes["UserKey"].Value.ToStringS();
                    }
                }
                // The keys are stored before RetValue is checked. Even a lookup that then fails
                // replaces CompanyKey and UserKey, with empty strings when the attributes were
                // empty.
                this.CompanyKey = _ComKey;
                this.UserKey = _UserKey;

                WriteTrace(string.Format("[결과값] result → {0}", nResult));
                // Only RetValue 1 counts as success. For example, 3 sets LastError to the user-key
                // message and returns an empty string. LastError is never cleared on success, so
                // it can still hold an older message.
                if (nResult != 1)
                {
                    this.LastError = this.GetMyFaxNumberErrorMessage(nResult);
                    WriteTrace(string.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                    return string.Empty;
                }

                if (xmlNodeList.Count == 0)
                {
                    WriteTrace(string.Format("[이상] 수신된 팩스번호관련 노드가 발견되지 않았습니다."));
                    return string.Empty;
                }

                WriteTrace(string.Format("[기록] 팩스번호 갯수 → {0}개", xmlNodeList.Count));
                string szResult = string.Empty;
                // Only the first FaxNo with text is kept. Nodes before it log "none received";
                // from the match on, each node logs its own text, so the log can list more numbers
                // than the one returned.
                foreach (XmlNode node in xmlNodeList)
                {
                    if (string.IsNullOrEmpty(szResult) && !string.IsNullOrEmpty(node.InnerText))
                    {
                        szResult = node.InnerText;
                    }

                    if (string.IsNullOrEmpty(szResult))
                    {
                        WriteTrace(string.Format("  [기록] 수신된 팩스번호가 없습니다."));
                    }
                    else
                    {
                        WriteTrace(string.Format("  [기록] 수신된 팩스번호 → {0}", node.InnerText));
                    }
                }

                if (string.IsNullOrEmpty(szResult))
                {
                    WriteTrace(string.Format("[이상] 전달할 팩스 번호가 없습니다."));
                }
                else
                {
                    WriteTrace(string.Format("[기록] 전달할 팩스 번호 → {0}", szResult));
                }
                return szResult;

                #endregion XML 파싱을 통한 정보내역 가져오기.
            }
            catch (Exception e)
            {
                // Unlike the point and send calls, errors here also pop up the full exception text
                // to the user before returning an empty string.
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                SydaZaMessageBox.Show(e.ToString());

                return string.Empty;
            }
        }

        /// <summary>
        /// SmartA Web Service 사용
        /// </summary>
        /// <returns></returns>
        public string GetMyFaxNumberForAPI_ACE(string cno_세무대리)
        {
            // Same flow as the parameterless overload, but for the given company number. It also
            // updates CompanyKey, UserKey and LastError on this instance.
            string myPhone = string.Empty;

            try
            {
                string _CNO = cno_세무대리;

                Dictionary<string, object> headers = new Dictionary<string, object>();

                Service_Fax _Fax = new Service_Fax();
                string _Directory = Environment.CurrentDirectory;

                ResponseResult result = Fax_Service.GetNumFax(_Fax, _CNO, headers, true);
                myPhone = EncrypteManager.SmartFaxAESDecrypt(this.AES_KEY, result.resultData.ToStringS());

                if (string.IsNullOrEmpty(myPhone))
                {
                    WriteTrace(string.Format("[이상] 수신된 XML 정보가 없습니다."));
                    return string.Empty;
                }

                #region XML 파싱을 통한 정보내역 가져오기.

                // XML 파싱을 통한 정보내역 가져오기.
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(myPhone);

                XmlNodeList xmlNodeList = xmldoc.SelectNodes("/FSDOC/FSInfo/FaxNumResult/FaxNo");
                XmlNodeList xmlNodeList2 = xmldoc.SelectNodes("/FSDOC/FSInfo");

                WriteTrace(string.Format("[기록] XML 수신 내용 → {0}자", myPhone.Length));

                string _ComKey = "", _UserKey = "";

                int nResult = 0;
                foreach (XmlNode node in xmlNodeList2)
                {
                    // Each attribute is checked for presence before use, so a node without
                    // RetValue leaves nResult at 0. The call then ends as a coded failure with the
                    // generic LastError message instead of an exception.
                    if (node.Attributes["RetValue"] != null && !string.IsNullOrEmpty(node.Attributes["RetValue"].Value))
                    {
                        nResult = node.Attributes["RetValue"].Value.ToIntS();
                    }
                    if (node.Attributes["ComKey"] != null && !string.IsNullOrEmpty(node.Attributes["ComKey"].Value))
                    {
                        _ComKey = node.Attributes["ComKey"].Value.ToStringS();
                    }
                    if (node.Attributes["UserKey"] != null && !string.IsNullOrEmpty(node.Attributes["UserKey"].Value))
                    {
                        _UserKey = node.Attributes["UserKey"].Value.ToStringS();
                    }
                }
                this.CompanyKey = _ComKey;
                this.UserKey = _UserKey;

                WriteTrace(string.Format("[결과값] result → {0}", nResult));
                if (nResult != 1)
                {
                    this.LastError = this.GetMyFaxNumberErrorMessage(nResult);
                    WriteTrace(string.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                    return string.Empty;
                }

                if (xmlNodeList.Count == 0)
                {
                    WriteTrace(string.Format("[이상] 수신된 팩스번호관련 노드가 발견되지 않았습니다."));
                    return string.Empty;
                }

                WriteTrace(string.Format("[기록] 팩스번호 갯수 → {0}개", xmlNodeList.Count));
                string szResult = string.Empty;
                foreach (XmlNode node in xmlNodeList)
                {
                    if (string.IsNullOrEmpty(szResult) && !string.IsNullOrEmpty(node.InnerText))
                    {
                        szResult = node.InnerText;
                    }

                    if (string.IsNullOrEmpty(szResult))
                    {
                        WriteTrace(string.Format("  [기록] 수신된 팩스번호가 없습니다."));
                    }
                    else
                    {
                        WriteTrace(string.Format("  [기록] 수신된 팩스번호 → {0}", node.InnerText));
                    }
                }

                if (string.IsNullOrEmpty(szResult))
                {
                    WriteTrace(string.Format("[이상] 전달할 팩스 번호가 없습니다."));
                }
                else
                {
                    WriteTrace(string.Format("[기록] 전달할 팩스 번호 → {0}", szResult));
                }
                return szResult;

                #endregion XML 파싱을 통한 정보내역 가져오기.
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                SydaZaMessageBox.Show(e.ToString());

                return string.Empty;
            }
        }

        #endregion 1. GetMyFaxNumber : 나의 팩스번호 가져오기 서비스 호출

        #region 2. IGetFaxPoint : 팩스 잔여 포인트 가져오기 서비스 호출

        /// <summary>
        /// 선불/후불 고객 체크
        /// </summary>
        public bool 후불제고객여부 { get; set; }

        /// <summary>
        /// Returns free plus charged points as an int and updates 후불제고객여부 as a side effect. Every
        /// failure returns 0, which a caller can tell from a real zero balance only through
        /// LastError or the log.
        /// </summary>
        public int GetFaxPoint()
        {
            string Paytype = string.Empty; // 결제수단
            double FreePoint = 0;  // 무료포인트
            double ChargePoint = 0;    // 유료포인트

            try
            {
                // 가상화(버추얼) Manager가 설치된 경우 아래 함수 사용
                if (this.IsAppVirtual_ACE_isHybrid == 0)
                {
                    string _CNO = this._CNO;
                    Dictionary<string, object> headers = new Dictionary<string, object>();

                    Service_Fax _Fax = new Service_Fax();
                    // GetCharge returns JSON shaped like DataD: a numeric resultCode, resultMsg,
                    // and a string map whose values are each AES-encrypted on their own.
                    ResponseResult result = Fax_Service.GetCharge(_Fax, _CNO, headers, true);
                    object data1 = result.resultData;

                    string json = result.resultData.ToStringS();
                    JObject jsonObject = JObject.Parse(json);

                    string data = jsonObject.ToStringS();
                    DataD responseData = (DataD)JsonConvert.DeserializeObject(data, typeof(DataD));

                    if (string.IsNullOrEmpty(data))
                    {
                        WriteTrace(string.Format("[이상] 수신된 XML 정보가 없습니다."));
                        return 0;
                    }

                    // A resultCode other than 1, such as 100 (company key) or 200 (parameter
                    // decryption), sets LastError and reports 0 points.
                    if (responseData.resultCode != 1)
                    {
                        this.LastError = this.GetFaxPointErrorMessage(responseData.resultCode);
                        WriteTrace(string.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                        return 0;
                    }

                    // After decryption, SendPayType "1" marks a postpaid customer and any other
                    // non-empty value marks a prepaid one. An empty value leaves the flag as an
                    // earlier call set it.
                    responseData.resultData.TryGetValue("SendPayType", out Paytype);
                    Paytype = EncrypteManager.SmartFaxAESDecrypt(this.AES_KEY, Paytype);

                    if (!string.IsNullOrEmpty(Paytype))
                    {
                        WriteTrace(string.Format("[기록] 선불/후불제 구분 → {0}", Paytype));

                        if (Paytype.ToString() == "1")
                        {
                            this.후불제고객여부 = true;
                        }
                        else
                        {
                            this.후불제고객여부 = false;
                        }
                    }

                    string FreePoint1 = "";
                    string ChargePoint1 = "";

                    responseData.resultData.TryGetValue("FreePoint", out FreePoint1);
                    responseData.resultData.TryGetValue("ChargePoint", out ChargePoint1);

                    // Both balances are decrypted and then parsed with ToIntS. For example,
                    // FreePoint "30" and ChargePoint "120" give a return value of 150.
                    FreePoint1 = EncrypteManager.SmartFaxAESDecrypt(this.AES_KEY, FreePoint1);
                    ChargePoint1 = EncrypteManager.SmartFaxAESDecrypt(this.AES_KEY, ChargePoint1);

                    ChargePoint = ChargePoint1.ToIntS();
                    FreePoint = FreePoint1.ToIntS();

                    WriteTrace(string.Format("[기록] 무료 포인트 → {0}", FreePoint));
                    WriteTrace(string.Format("[기록] 충전 포인트 → {0}", ChargePoint));
                }
                // When the hybrid check fails, nothing is fetched and both locals stay 0, so the
                // sum is 0.
                return ((int)FreePoint) + ((int)ChargePoint);
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return 0;
            }
        }

        /// <summary>
        /// Same as GetFaxPoint() but for an explicitly given company number instead of _CNO. It
        /// also updates 후불제고객여부 and LastError on this instance.
        /// </summary>
        public int GetFaxPoint(string cno_세무대리)
        {
            string Paytype = string.Empty; // 결제수단
            double FreePoint = 0;  // 무료포인트
            double ChargePoint = 0;    // 유료포인트

            try
            {
                // 가상화(버추얼) Manager가 설치된 경우 아래 함수 사용
                if (this.IsAppVirtual_ACE_isHybrid == 0)
                {
                    string _CNO = cno_세무대리;
                    Dictionary<string, object> headers = new Dictionary<string, object>();

                    Service_Fax _Fax = new Service_Fax();
                    ResponseResult result = Fax_Service.GetCharge(_Fax, _CNO, headers, true);
                    object data1 = result.resultData;

                    string json = result.resultData.ToStringS();
                    JObject jsonObject = JObject.Parse(json);

                    string data = jsonObject.ToStringS();
                    DataD responseData = (DataD)JsonConvert.DeserializeObject(data, typeof(DataD));

                    if (string.IsNullOrEmpty(data))
                    {
                        WriteTrace(string.Format("[이상] 수신된 XML 정보가 없습니다."));
                        return 0;
                    }

                    if (responseData.resultCode != 1)
                    {
                        this.LastError = this.GetFaxPointErrorMessage(responseData.resultCode);
                        WriteTrace(string.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                        return 0;
                    }

                    responseData.resultData.TryGetValue("SendPayType", out Paytype);
                    Paytype = EncrypteManager.SmartFaxAESDecrypt(this.AES_KEY, Paytype);

                    if (!string.IsNullOrEmpty(Paytype))
                    {
                        WriteTrace(string.Format("[기록] 선불/후불제 구분 → {0}", Paytype));

                        if (Paytype.ToString() == "1")
                        {
                            this.후불제고객여부 = true;
                        }
                        else
                        {
                            this.후불제고객여부 = false;
                        }
                    }

                    string FreePoint1 = "";
                    string ChargePoint1 = "";

                    responseData.resultData.TryGetValue("FreePoint", out FreePoint1);
                    responseData.resultData.TryGetValue("ChargePoint", out ChargePoint1);

                    FreePoint1 = EncrypteManager.SmartFaxAESDecrypt(this.AES_KEY, FreePoint1);
                    ChargePoint1 = EncrypteManager.SmartFaxAESDecrypt(this.AES_KEY, ChargePoint1);

                    ChargePoint = ChargePoint1.ToIntS();
                    FreePoint = FreePoint1.ToIntS();

                    WriteTrace(string.Format("[기록] 무료 포인트 → {0}", FreePoint));
                    WriteTrace(string.Format("[기록] 충전 포인트 → {0}", ChargePoint));
                }
                return ((int)FreePoint) + ((int)ChargePoint);
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return 0;
            }
        }

        #endregion 2. IGetFaxPoint : 팩스 잔여 포인트 가져오기 서비스 호출

        #region 3. SendFaxForPreview : 밀집모드 팩스 미리보기 서비스 호출

        /// <summary>
        /// 클라우드팩스 3.0 의 고유 서비스!!!<br></br>
        /// 밀집모드 Preview 처리를 위해 TIF 로 만들어진 바이너리 정보를 XML 파일에 함께 포함시켜주는 함수입니다.<br></br>
        /// (TIF 파일 + XML)
        /// </summary>
        /// <param name="tifPath">db 정보가 포함된 multi TIF 파일 (Folder + TifFileName)</param>
        /// <param name="parameter">밀집모드 Preview 처리를 위해 DB 에서 조회된 XML 정보 (FSDOC + FSInfo 구성)</param>
        /// <returns></returns>
        public int SendFaxForPreview(string real_CNO, string tifPath, FDOCPrintPreview parameter)
        {
            // Returns the service's result code (1 means success), or 0 when anything throws. The
            // steps are: fill a missing key, copy and clean every FSInfo field, write an euc-kr
            // XML envelope to a temp file, read it back with the TIF bytes, encrypt both, post
            // them, delete the temp file and translate any non-1 code into LastError.
            try
            {
                // A missing SmartFaxKey is replaced by a new GUID in upper case without hyphens
                // (32 hex characters). The key is written back into the caller's parameter object,
                // so the caller holds the key the send went out under.
                if (string.IsNullOrEmpty(parameter.FSInfo.SmartFaxKey))
                {
                    // Key 정보가 전달되지 않은 경우에 대한 Key 처리 방식
                    string fileName = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");
                    parameter.FSInfo.SmartFaxKey = fileName;
                }

                int result = 0;

                // 가상화(버추얼) Manager가 설치된 경우 아래 함수 사용
                if (this.IsAppVirtual_ACE_isHybrid == 0)
                {
                    FDOCPrintPreview_ACE _FDOC = new FDOCPrintPreview_ACE();
                    _FDOC.FSInfo.CNO = real_CNO;
                    _FDOC.FSInfo.SmartFaxKey = parameter.FSInfo.SmartFaxKey;
                    // Every copied field goes through the same cleanup: "utf-16" becomes "euc-kr",
                    // &lt; and &gt; are unescaped, "![CDATA[" and "]]" are removed, and all angle
                    // brackets are stripped. For example, "<![CDATA[총무팀]]>" becomes "<총무팀]]>",
                    // then "<총무팀>", then "총무팀". A field passed to Replace without a ToStringS
                    // guard throws when null, which ends in the outer catch and a return of 0.
                    _FDOC.FSInfo.FAX_TYPE = parameter.FSInfo.FAX_TYPE.Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.FAX_FROM = parameter.FSInfo.FAX_FROM.Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.FAX_TO = parameter.FSInfo.FAX_TO.ToString().Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    // Several fields swap sentinel values. A title equal to the literal
                    // "FAX_TITLE" is sent as "SendName"; ComName "ComName" becomes "SendName" and
                    // an empty ComName becomes "ComName". Empty ComNo, FaxCoverMemo, SendInfo,
                    // SendName and MenuID become their own field names, an empty FaxCoverUse
                    // becomes "N" and an empty SendMsg becomes "Nothing".
                    _FDOC.FSInfo.FAX_TITLE = parameter.FSInfo.FAX_TITLE.ToStringS() == "FAX_TITLE" ? "SendName" : parameter.FSInfo.FAX_TITLE.ToString().Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.FAX_FILE_NM = parameter.FSInfo.FAX_FILE_NM.ToStringS() == "FAX_FILE_NM" ? "SendName" : parameter.FSInfo.FAX_FILE_NM.Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.ComName = parameter.FSInfo.ComName.ToStringS() == "ComName" ? "SendName" : parameter.FSInfo.ComName.ToString() == "" ? "ComName" : parameter.FSInfo.ComName.ToString().Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.ComNo = parameter.FSInfo.ComNo.ToStringS() == "" ? "ComNo" : parameter.FSInfo.ComNo.Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.DocuName = parameter.FSInfo.DocuName.ToStringS() == "DocuName" ? "SendName" : parameter.FSInfo.DocuName.ToString().Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.RcptName = parameter.FSInfo.RcptName.Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.Pages = parameter.FSInfo.Pages.Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.FaxCoverUse = parameter.FSInfo.FaxCoverUse.ToStringS() == "" ? "N" : parameter.FSInfo.FaxCoverUse.Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.FaxCoverMemo = parameter.FSInfo.FaxCoverMemo.ToStringS() == "" ? "FaxCoverMemo" : parameter.FSInfo.FaxCoverMemo.Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.CallbackNo = parameter.FSInfo.CallbackNo.Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.SendInfo = parameter.FSInfo.SendInfo.ToStringS() == "" ? "SendInfo" : parameter.FSInfo.SendInfo.ToString().Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.MobileNo = parameter.FSInfo.MobileNo.Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.SendInfo = parameter.FSInfo.SendInfo.ToStringS() == "" ? "SendInfo" : parameter.FSInfo.SendInfo.ToString().Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    _FDOC.FSInfo.SendMsg = parameter.FSInfo.SendMsg.ToStringS() == "" ? "Nothing" : parameter.FSInfo.SendMsg.Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">").Replace("![CDATA[", "").Replace("]]", "").Replace("<", "").Replace(">", "");
                    // REGIST_IP is always this literal text, whatever the caller supplied.
                    _FDOC.FSInfo.REGIST_IP = "REGIST_IP";
                    _FDOC.FSInfo.SendName = parameter.FSInfo.SendName.ToStringS() == "" ? "SendName" : parameter.FSInfo.SendName;
                    _FDOC.FSInfo.MenuID = parameter.FSInfo.MenuID.ToStringS() == "" ? "MenuID" : parameter.FSInfo.MenuID;

                    WriteTrace(string.Format("[기록]  FDOC> FSInfo>FAX_FROM → {0}", parameter.FSInfo.FAX_FROM));

                    // The serialized object's length is written to the log; the XML that is
                    // uploaded is the file written by hand below.
                    byte[] xml = this.SerializeToBytes(_FDOC);
                    WriteTrace(string.Format("[기록]  XML 에 대한 Bytes 길이  → {0}", xml.Length.ToString("#,##0")));

                    // The whole TIF is read into memory. A missing or unreadable file throws, and
                    // the method returns 0.
                    byte[] tif = this.LoadTifBytes(tifPath);
                    WriteTrace(string.Format("[기록]  TIF 에 대한 Bytes 길이  → {0}", tif.Length.ToString("#,##0")));

                    // Both branches write to this one fixed file in FAX_TEMP, replacing its
                    // contents each time. It is deleted after the upload.
                    string path = AppDomain.CurrentDomain.BaseDirectory + @"FAX_TEMP\" + "SendFaxPreview.xml";
                    // 팩스 보내기
                    if (_FDOC.FSInfo.MobileNo != "")
                    {
                        // 문자인 경우 배열형식으로 보내도록 정리
                        XmlWriterSettings settings = new XmlWriterSettings();
                        // This branch runs when a mobile number is present. Its envelope lists
                        // every field, including MobileNo and SendMsg, and goes to PostSendFaxSms.
                        // With no mobile number, the else branch writes a shorter envelope and
                        // posts it with PostSendFax.
                        settings.Encoding = Encoding.GetEncoding("euc-kr");
                        settings.Indent = true;
                        settings.CloseOutput = true;

                        string folderPath = AppDomain.CurrentDomain.BaseDirectory + @"FAX_TEMP\";
                        if (!Directory.Exists(folderPath))
                            Directory.CreateDirectory(folderPath);

                        // CloseOutput makes the xmlwriter.Close call below also close the
                        // StreamWriter, releasing the file so ReadAllBytes can open it.
                        XmlWriter xmlwriter = XmlWriter.Create(new StreamWriter(path, false, settings.Encoding), settings); // a StreamWriter encodes euc-kr; XmlWriter's own encoder overflows on Close under Mono
                        xmlwriter.WriteStartElement("FSDOC");
                        xmlwriter.WriteStartElement("FSInfo");

                        // CNO goes on FSInfo as an attribute; every other value becomes a child
                        // element in the order written here.
                        xmlwriter.WriteAttributeString("CNO", real_CNO);

                        xmlwriter.WriteStartElement("SmartFaxKey");
                        xmlwriter.WriteString(_FDOC.FSInfo.SmartFaxKey);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FAX_TYPE");
                        xmlwriter.WriteString(_FDOC.FSInfo.FAX_TYPE);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FAX_FROM");
                        xmlwriter.WriteString(_FDOC.FSInfo.FAX_FROM);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FAX_TO");
                        xmlwriter.WriteString(_FDOC.FSInfo.FAX_TO);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FAX_TITLE");
                        xmlwriter.WriteString(_FDOC.FSInfo.FAX_TITLE);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FAX_FILE_NM");
                        xmlwriter.WriteString(_FDOC.FSInfo.FAX_FILE_NM);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("ComName");
                        xmlwriter.WriteString(_FDOC.FSInfo.ComName);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("ComNo");
                        xmlwriter.WriteString(_FDOC.FSInfo.ComNo);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("DocuName");
                        xmlwriter.WriteString(_FDOC.FSInfo.DocuName);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("RcptName");
                        xmlwriter.WriteString(_FDOC.FSInfo.RcptName);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("Pages");
                        xmlwriter.WriteString(_FDOC.FSInfo.Pages);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FaxCoverUse");
                        xmlwriter.WriteString(_FDOC.FSInfo.FaxCoverUse);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FaxCoverMemo");
                        xmlwriter.WriteString(_FDOC.FSInfo.FaxCoverMemo);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("CallbackNo");
                        xmlwriter.WriteString(_FDOC.FSInfo.CallbackNo);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("MobileNo");
                        xmlwriter.WriteString(_FDOC.FSInfo.MobileNo);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("SendMsg");
                        xmlwriter.WriteString(_FDOC.FSInfo.SendMsg);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("REGIST_IP");
                        xmlwriter.WriteString(_FDOC.FSInfo.REGIST_IP);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("MenuID");
                        xmlwriter.WriteString(_FDOC.FSInfo.MenuID);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("SendInfo");
                        xmlwriter.WriteString(_FDOC.FSInfo.SendInfo);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("SendName");
                        xmlwriter.WriteString(_FDOC.FSInfo.SendName);
                        xmlwriter.WriteEndElement();

                        // These two calls close FSInfo and FSDOC. Close must come before the
                        // read-back, because the writer buffers output and keeps the file open
                        // until then.
                        xmlwriter.WriteEndElement();
                        xmlwriter.WriteEndElement();

                        xmlwriter.Close();
                        byte[] xmlfile = System.IO.File.ReadAllBytes(path);

                        Dictionary<string, object> headers = new Dictionary<string, object>();
                        // The timestamp, the XML envelope and the TIF are each encrypted with
                        // AES_KEY. The timestamp uses the 14-digit yyyyMMddHHmmss form of the
                        // local time.
                        headers["SendDateTime"] = EncrypteManager.SmartFaxAESEncrypt(this.AES_KEY, DateTime.Now.ToString("yyyyMMddHHmmss").ToStringS());
                        headers["SendInfoXML"] = EncrypteManager.SmartFaxAESEncryptFromBytes(xmlfile, this.AES_KEY);
                        headers["SendTIFFile"] = EncrypteManager.SmartFaxAESEncryptFromBytes(tif, this.AES_KEY);

                        Service_Fax _Fax = new Service_Fax();

                        ResponseResult SendResult = Fax_Service.PostSendFaxSms(_Fax, real_CNO, headers, true);

                        EncrypteManager.SmartFaxAESDecrypt(this.AES_KEY, SendResult.resultData.ToStringS());
                        // resultData is converted with ToIntS into the code checked after the
                        // branch. A non-numeric value becomes whatever ToIntS returns for it.
                        result = SendResult.resultData.ToIntS();
                    }
                    else
                    { // 팩스인 경우에는 입력된 수신번호에 따라서 발신하도록 설정.
                        // Fax branch. The envelope leaves out MobileNo and SendMsg and writes a
                        // fixed document name and FaxCoverUse "N", whatever the cleaned values
                        // held.
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Encoding = Encoding.GetEncoding("euc-kr");
                        settings.Indent = true;
                        settings.CloseOutput = true;

                        string folderPath = AppDomain.CurrentDomain.BaseDirectory + @"FAX_TEMP\";
                        if (!Directory.Exists(folderPath))
                            Directory.CreateDirectory(folderPath);

                        XmlWriter xmlwriter = XmlWriter.Create(new StreamWriter(path, false, settings.Encoding), settings); // a StreamWriter encodes euc-kr; XmlWriter's own encoder overflows on Close under Mono
                        xmlwriter.WriteStartElement("FSDOC");
                        xmlwriter.WriteStartElement("FSInfo");

                        xmlwriter.WriteAttributeString("CNO", real_CNO);

                        xmlwriter.WriteStartElement("FAX_FROM");
                        xmlwriter.WriteString(_FDOC.FSInfo.FAX_FROM);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FAX_TO");
                        xmlwriter.WriteString(_FDOC.FSInfo.FAX_TO);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FAX_TITLE");
                        xmlwriter.WriteString(_FDOC.FSInfo.FAX_TITLE);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FAX_FILE_NM");
                        xmlwriter.WriteString(_FDOC.FSInfo.FAX_TITLE);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("Pages");
                        xmlwriter.WriteString(_FDOC.FSInfo.Pages);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("ComName");
                        xmlwriter.WriteString(_FDOC.FSInfo.ComName);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("ComNo");
                        xmlwriter.WriteString(_FDOC.FSInfo.ComNo);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("DocuName");
                        xmlwriter.WriteString("문서정보");
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("RcptName");
                        xmlwriter.WriteString(_FDOC.FSInfo.RcptName);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FaxCoverUse");
                        xmlwriter.WriteString("N");
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("FaxCoverMemo");
                        xmlwriter.WriteString(_FDOC.FSInfo.FaxCoverMemo);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("REGIST_IP");
                        xmlwriter.WriteString(_FDOC.FSInfo.REGIST_IP);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("SmartFaxKey");
                        xmlwriter.WriteString(_FDOC.FSInfo.SmartFaxKey);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("MenuID");
                        xmlwriter.WriteString(_FDOC.FSInfo.MenuID);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("SendInfo");
                        xmlwriter.WriteString(_FDOC.FSInfo.SendInfo);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteStartElement("SendName");
                        xmlwriter.WriteString(_FDOC.FSInfo.SendName);
                        xmlwriter.WriteEndElement();

                        xmlwriter.WriteEndElement();
                        xmlwriter.WriteEndElement();

                        xmlwriter.Close();
                        byte[] xmlfile = System.IO.File.ReadAllBytes(path);

                        Dictionary<string, object> headers = new Dictionary<string, object>();
                        headers["SendDateTime"] = EncrypteManager.SmartFaxAESEncrypt(this.AES_KEY, DateTime.Now.ToString("yyyyMMddHHmmss").ToStringS());
                        headers["SendInfoXML"] = EncrypteManager.SmartFaxAESEncryptFromBytes(xmlfile, this.AES_KEY);
                        headers["SendTIFFile"] = EncrypteManager.SmartFaxAESEncryptFromBytes(tif, this.AES_KEY);

                        Service_Fax _Fax = new Service_Fax();

                        // Fax sends go to PostSendFax with the same three encrypted headers the
                        // SMS branch passes to PostSendFaxSms.
                        ResponseResult SendResult = Fax_Service.PostSendFax(_Fax, real_CNO, headers, true);

                        EncrypteManager.SmartFaxAESDecrypt(this.AES_KEY, SendResult.resultData.ToStringS());

                        result = SendResult.resultData.ToIntS();
                    }
                    // Deleting the temp envelope is best-effort. If it fails, the file stays until
                    // the next send overwrites it.
                    try
                    {
                        File.Delete(path);
                    }
                    catch { }

                    WriteTrace(string.Format("[결과값] result → {0}", result));
                    // A non-1 code is translated into LastError, for example 99 (insufficient
                    // points) or 10 (missing TIF). The raw code is still what the method returns.
                    if (result != 1)
                    {
                        this.LastError = this.GetSendFaxForPreviewErrorMessage(result);
                        WriteTrace(string.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return 0;
            }
        }

        #endregion 3. SendFaxForPreview : 밀집모드 팩스 미리보기 서비스 호출

        #region ※ 추가(2017.04.03 / 스마트 A)

        // 23. 양식 설정 : 기본정보 조회
        public DataTable GetFaxPrintInfoSemusa(Dictionary<string, object> dictionary)
        {
            // The dictionary must contain "cno"; its value is both the target company and part of
            // the parameters. A missing key or any service error returns null, and so does a
            // result that is not a DataTable, because of the "as" cast.
            try
            {
                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.GetFaxPrintBasic(_Fax, dictionary["cno"].ToString(), dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }

        // 23. 양식 설정 : 기본정보 조회
        public DataTable GetFax_Basic(Dictionary<string, object> dictionary = null)
        {
            try
            {
                // With no dictionary, only cno = _CNO is sent. A supplied dictionary is passed as
                // is, but the call always targets _CNO, whatever its cno entry says.
                if (dictionary == null)
                {
                    dictionary = new Dictionary<string, object>();
                    dictionary["cno"] = this._CNO;
                }

                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.GetFaxPrintBasic(_Fax, this._CNO, dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 자동알림 - 회사정보 조회
        /// </summary>
        /// <returns></returns>
        public JObject GetCompanyInfo(Dictionary<string, object> dictionary = null)
        {
            try
            {
                if (dictionary == null)
                {
                    dictionary = new Dictionary<string, object>();
                    dictionary["cno"] = this._CNO;
                }

                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.GetCompanyInfo(_Fax, this._CNO, dictionary);
                // The result text must be a JSON array, and its first element is returned. An
                // empty array throws and returns null, and a first element that is not an object
                // also comes back as null.
                JArray jsonArray = JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JArray>(result.resultData.ToString());
                return jsonArray[0] as JObject;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }

        // 게시물 적요에 사용
        // 24. 거래처 선택조회
        public DataTable GetTaxAgentFax(string cno_세무대리, string UserId)
        {
            try
            {
                // The request targets the tax agent's company number, while the parameters name
                // this company (_CNO) and the user. Exceptions here are swallowed without logging,
                // so a failure shows only as a null table.
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary["cno_ent"] = this._CNO;
                dictionary["user_id"] = UserId;

                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.GetTaxAgentFax(_Fax, cno_세무대리, dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception)
            {
            }
            return null;
        }

        // 38. 승인 상신 거래처 조회 서비스 호출 (FAXPRINT_TRADE)
        public DataTable GetFaxPrintTrade()
        {
            try
            {
                // Asks the trade endpoint for _CNO's partners and returns the result as a
                // DataTable. Null comes back on error or when the result is another type.
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary["cno"] = this._CNO;
                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.GetFaxPrintTrade(_Fax, this._CNO, dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }

        #region 20. 양식 설정 : 보낸사람 양식

        public DataTable Sender_Select()
        {
            try
            {
                // The kind string "sender" selects the sender template. The parameter dictionary
                // stays empty, so the company comes only from the _CNO argument.
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.GetFaxPrint(_Fax, "sender", this._CNO, dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }

        public DataTable Sender_Delete(string code)
        {
            try
            {
                // Deletes the sender template row that code identifies within _CNO. The service's
                // answer comes back as a DataTable or null.
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary["cno"] = this._CNO;
                dictionary["code"] = code;

                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.DeleteFaxPrint(_Fax, "sender", this._CNO, dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }

        // 보낸사람 양식에 insert
        public DataTable Sender_Insert(string str_1, string str_2, string input_gubun)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // input_gubun "1" sends both text values. Any other value sends only cno and
                // input_gubun, so str_1 and str_2 are ignored in that case.
                if (input_gubun == "1")
                {
                    dictionary["cno"] = this._CNO;
                    dictionary["str_1"] = str_1;
                    dictionary["str_2"] = str_2;
                    dictionary["input_gubun"] = input_gubun;
                }
                else
                {
                    dictionary["cno"] = this._CNO;
                    dictionary["input_gubun"] = input_gubun;
                }

                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.PostFaxPrint(_Fax, "sender", this._CNO, dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }

        // 보낸사람 양식 수정
        public DataTable Sender_Update(string str_1, string str_2, string str_3, string str_4, string str_5, string code)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // Sends all five text fields of the sender template that code identifies, through
                // PutFaxPrint with kind "sender".
                dictionary["cno"] = this._CNO;
                dictionary["str_1"] = str_1;
                dictionary["str_2"] = str_2;
                dictionary["str_3"] = str_3;
                dictionary["str_4"] = str_4;
                dictionary["str_5"] = str_5;
                dictionary["code"] = code;

                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.PutFaxPrint(_Fax, "sender", this._CNO, dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }
        #endregion

        #region 21. 양식 설정 : 받는사람 양식

        public DataTable Receiver_Select()
        {
            try
            {
                // Mirrors Sender_Select with kind "receiver" and an empty parameter dictionary.
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.GetFaxPrint(_Fax, "receiver", this._CNO, dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }

        public DataTable Receiver_Delete(string code)
        {
            try
            {
                // Deletes the receiver template row that code identifies within _CNO.
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary["cno"] = this._CNO;
                dictionary["code"] = code;

                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.DeleteFaxPrint(_Fax, "receiver", this._CNO, dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }

        // 받는사람 양식에 insert
        public DataTable Receiver_Insert(string str_1, string str_2)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // Adds a receiver template row with two text values for _CNO. Unlike
                // Sender_Insert, there is no input_gubun switch.
                dictionary["cno"] = this._CNO;
                dictionary["str_1"] = str_1;
                dictionary["str_2"] = str_2;

                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.PostFaxPrint(_Fax, "receiver", this._CNO, dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }

        // 받는사람 양식 수정
        public DataTable Receiver_Update(string str_1, string str_2, string str_3, string str_4, string str_5, string str_6, string str_7, string str_8, string str_9, string str_10, string str_11, string code, string cd_trade, string nm_trade)
        {
            try
            {
                // Updates eleven text fields plus trade code and name on the receiver template
                // that code identifies.
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary["cno"] = this._CNO;
                dictionary["str_1"] = str_1;
                dictionary["str_2"] = str_2;
                dictionary["str_3"] = str_3;
                dictionary["str_4"] = str_4;
                dictionary["str_5"] = str_5;
                dictionary["str_6"] = str_6;
                dictionary["str_7"] = str_7;
                dictionary["str_8"] = str_8;
                dictionary["str_9"] = str_9;
                dictionary["str_10"] = str_10;
                dictionary["str_11"] = str_11;
                dictionary["code"] = code;
                // An empty trade code is sent as "0000000000"; any other value, including null,
                // passes through unchanged.
                dictionary["cd_trade"] = cd_trade == "" ? "0000000000" : cd_trade;
                dictionary["nm_trade"] = nm_trade;

                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.PutFaxPrint(_Fax, "receiver", this._CNO, dictionary);
                DataTable reData = result.resultData as DataTable;
                return reData;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                return null;
            }
        }
        #endregion
        #endregion ※ 추가(2017.04.03 / 스마트 A)

        #region 콜백번호 가져오기

        public int DeleteCallBackCelList(string real_CNO, string[] deleteCallBackNumbers)
        {
            int _iResult = 0;
            try
            {
                string callbacknumber = "";
                // Each number is followed by a semicolon. For example,
                // {"0212345678","01012345678"} becomes "0212345678;01012345678;", and an empty
                // array sends an empty string.
                for (int i = 0; i < deleteCallBackNumbers.Length; i++)
                {
                    callbacknumber = callbacknumber + deleteCallBackNumbers[i].ToStringS() + ";";
                }

                Dictionary<string, object> headers = new Dictionary<string, object>();
                headers["CallbackNo"] = callbacknumber;

                Service_Fax _fax = new Service_Fax();

                ResponseResult result = Fax_Service.PostDeleteCallbackNo(_fax, real_CNO, headers);
                _iResult = result.resultCode.ToIntS();
            }
            catch (Exception ex)
            {
                WriteTrace(string.Format("[오류] {0}", ex.ToString()));
                return 0;
            }
            return _iResult;
        }

        public int GetCallBackCelList(out DataTable dt)
        {
            // The table is built before the call, so the out parameter always carries the schema,
            // even after a failure, possibly with the rows added before an exception. NO_BIZ and
            // YN_AUTH are in the schema but are left without values by this method.
            dt = new DataTable();
            dt.Columns.Add("NM_DAM", typeof(string));
            dt.Columns.Add("NO_BIZ", typeof(string));
            dt.Columns.Add("CEL_DAM1", typeof(string));
            dt.Columns["CEL_DAM1"].DefaultValue = string.Empty;
            dt.Columns.Add("CEL_DAM2", typeof(string));
            dt.Columns["CEL_DAM2"].DefaultValue = string.Empty;
            dt.Columns.Add("CEL_DAM3", typeof(string));
            dt.Columns["CEL_DAM3"].DefaultValue = string.Empty;
            dt.Columns.Add("CEL_DAM", typeof(string));
            dt.Columns["CEL_DAM"].DefaultValue = string.Empty;
            dt.Columns.Add("YN_AUTH", typeof(string));

            int _iResult = 0;
            try
            {
                Dictionary<string, object> headers = new Dictionary<string, object>();
                headers["cno"] = this._CNO;
                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.PostAllCallbackNoWithMemo(_Fax, this._CNO, headers);

                string returndata = result.resultData.ToStringS();

                JObject jsonObject = JObject.Parse(returndata);
                string data = jsonObject.ToStringS();

                // The method's return is the service's resultCode, captured before the list is
                // read. An exception afterwards still replaces it with 0.
                _iResult = result.resultCode.ToIntS();

                DataD_WE2 _DataD_WE2 = (DataD_WE2)JsonConvert.DeserializeObject(data, typeof(DataD_WE2));

                // AllRowCount drives the loop, so it must not exceed the list length; a larger
                // count throws on the index and returns 0 with the rows built so far. A null count
                // converts to 0 and adds no rows.
                for (int z = 0; z < Convert.ToInt32(_DataD_WE2.AllRowCount); z++)
                {
                    string callbackno = "";
                    // A row is added when the Memo key is reached, using the number seen earlier
                    // in the same entry, so CallbackNo must be enumerated before Memo. For
                    // example, {CallbackNo:"0212345678", Memo:"총무팀"} gives NM_DAM "총무팀", CEL_DAM
                    // "0212345678" and parts "02","1234","5678".
                    foreach (KeyValuePair<string, string> kv in _DataD_WE2.CallbackNoList[z])
                    {
                        string key = kv.Key;
                        string value = kv.Value;

                        if (key == "CallbackNo")
                        {
                            callbackno = value;
                        }
                        if (kv.Key == "Memo")
                        {
                            DataRow DrowAdd = dt.NewRow();
                            DrowAdd["NM_DAM"] = kv.Value;
                            string[] phone = this.GetDividePhoneNumber(callbackno.ToStringS());
                            DrowAdd["CEL_DAM"] = callbackno;
                            DrowAdd["CEL_DAM1"] = phone[0];
                            DrowAdd["CEL_DAM2"] = phone[1];
                            DrowAdd["CEL_DAM3"] = phone[2];

                            dt.Rows.Add(DrowAdd);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteTrace(string.Format("[오류] {0}", ex.ToString()));
                return 0;
            }
            return _iResult;
        }

        /// <param name="tax_CNO">세무대리회사 cno</param>
        public int GetCallBackCelList(string tax_CNO, out DataTable dt)
        {
            // Same table and parsing as the parameterless overload, but the list is requested for
            // the given tax agent company instead of _CNO.
            dt = new DataTable();
            dt.Columns.Add("NM_DAM", typeof(string));
            dt.Columns.Add("NO_BIZ", typeof(string));
            dt.Columns.Add("CEL_DAM1", typeof(string));
            dt.Columns["CEL_DAM1"].DefaultValue = string.Empty;
            dt.Columns.Add("CEL_DAM2", typeof(string));
            dt.Columns["CEL_DAM2"].DefaultValue = string.Empty;
            dt.Columns.Add("CEL_DAM3", typeof(string));
            dt.Columns["CEL_DAM3"].DefaultValue = string.Empty;
            dt.Columns.Add("CEL_DAM", typeof(string));
            dt.Columns["CEL_DAM"].DefaultValue = string.Empty;
            dt.Columns.Add("YN_AUTH", typeof(string));

            int _iResult = 0;
            try
            {
                Dictionary<string, object> headers = new Dictionary<string, object>();
                headers["cno"] = tax_CNO;
                Service_Fax _Fax = new Service_Fax();
                ResponseResult result = Fax_Service.PostAllCallbackNoWithMemo(_Fax, tax_CNO, headers);

                string returndata = result.resultData.ToStringS();

                JObject jsonObject = JObject.Parse(returndata);
                string data = jsonObject.ToStringS();

                _iResult = result.resultCode.ToIntS();

                DataD_WE2 _DataD_WE2 = (DataD_WE2)JsonConvert.DeserializeObject(data, typeof(DataD_WE2));

                for (int z = 0; z < Convert.ToInt32(_DataD_WE2.AllRowCount); z++)
                {
                    string callbackno = "";
                    foreach (KeyValuePair<string, string> kv in _DataD_WE2.CallbackNoList[z])
                    {
                        string key = kv.Key;
                        string value = kv.Value;

                        if (key == "CallbackNo")
                        {
                            callbackno = value;
                        }
                        if (kv.Key == "Memo")
                        {
                            DataRow DrowAdd = dt.NewRow();
                            DrowAdd["NM_DAM"] = kv.Value;
                            string[] phone = this.GetDividePhoneNumber(callbackno.ToStringS());
                            DrowAdd["CEL_DAM"] = callbackno;
                            DrowAdd["CEL_DAM1"] = phone[0];
                            DrowAdd["CEL_DAM2"] = phone[1];
                            DrowAdd["CEL_DAM3"] = phone[2];

                            dt.Rows.Add(DrowAdd);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteTrace(string.Format("[오류] {0}", ex.ToString()));
                return 0;
            }
            return _iResult;
        }
        #endregion

        #region 전송결과조회 GetFaxResult

        /// <summary>
        /// XML 파일 조회
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private byte[] GetFileBytes(string file)
        {
            // Reads the whole file into memory; a missing file throws to the caller.
            return File.ReadAllBytes(file);
        }

        /// <param name="parameter"></param>
        /// <param name="returnXml"></param>
        /// <returns></returns>
        public int GetFaxResult(FSDOCFaxResult parameter, out string returnXml)
        {
            // Returns 1 when the service reports RetValue 1, otherwise 0. returnXml carries the
            // decrypted response whenever the request itself succeeded, and an empty string after
            // an exception.
            try
            {
                DateTime.Now.ToString("yyyyMMddHHmmss");
                String cno = this._CNO;

                FSDOCFaxResult_ACE _FSDOCFaxResult = new FSDOCFaxResult_ACE();
                // SendCount keeps the caller's value when one is given. The attribute written
                // below always uses the number of FaxInfo entries.
                _FSDOCFaxResult.FSInfo.SendCount = parameter.FSInfo.SendCount == null ? _FSDOCFaxResult.FSInfo.FaxInfo.Count.ToStringS() : parameter.FSInfo.SendCount;
                _FSDOCFaxResult.FSInfo.CNO = cno;
                _FSDOCFaxResult.FSInfo.FaxInfo = parameter.FSInfo.FaxInfo;

                string path = AppDomain.CurrentDomain.BaseDirectory + @"FAX_TEMP\" + "GetFaxResult.xml";

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.GetEncoding("euc-kr");
                settings.Indent = true;
                settings.CloseOutput = true;

                string folderPath = AppDomain.CurrentDomain.BaseDirectory + @"FAX_TEMP\";
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);

                XmlWriter xmlwriter = XmlWriter.Create(new StreamWriter(path, false, settings.Encoding), settings); // a StreamWriter encodes euc-kr; XmlWriter's own encoder overflows on Close under Mono
                xmlwriter.WriteStartElement("FSDOC");
                xmlwriter.WriteStartElement("FSInfo");

                // Each FaxInfo entry becomes one RequestList element holding its SendYearMonth and
                // SmartFaxKey. Two entries give SendCount "2" and two RequestList elements.
                xmlwriter.WriteAttributeString("SendCount", _FSDOCFaxResult.FSInfo.FaxInfo.Count.ToStringS());
                xmlwriter.WriteAttributeString("CNO", cno);

                xmlwriter.WriteStartElement("FaxInfo");

                for (int i = 0; i < _FSDOCFaxResult.FSInfo.FaxInfo.Count; i++)
                {
                    xmlwriter.WriteStartElement("RequestList");

                    xmlwriter.WriteStartElement("SendYearMonth");
                    xmlwriter.WriteString(_FSDOCFaxResult.FSInfo.FaxInfo[i].RequestList.SendYearMonth);
                    xmlwriter.WriteEndElement();

                    xmlwriter.WriteStartElement("SmartFaxKey");
                    xmlwriter.WriteString(_FSDOCFaxResult.FSInfo.FaxInfo[i].RequestList.SmartFaxKey);
                    xmlwriter.WriteEndElement();

                    xmlwriter.WriteEndElement();
                }

                xmlwriter.WriteEndElement();

                xmlwriter.WriteEndElement();
                xmlwriter.WriteEndElement();

                xmlwriter.Close();
                byte[] xmlfile = System.IO.File.ReadAllBytes(path);

                // The serialized object is used only for the logged size; the upload uses the file
                // bytes read above.
                byte[] byteData = SerializeToBytes(_FSDOCFaxResult);

                WriteTrace(string.Format("[기록]  XML 에 대한 Bytes 길이  → {0}", byteData.Length.ToString("#,##0")));

                Dictionary<string, object> headers = new Dictionary<string, object>();
                // Unlike the send calls, SendDateTime goes unencrypted here; only the request XML
                // is encrypted with AES_KEY.
                headers["SendDateTime"] = DateTime.Now.ToString("yyyyMMddHHmmss").ToStringS();
                headers["RequestInfoXML"] = EncrypteManager.SmartFaxAESEncryptFromBytes(xmlfile, this.AES_KEY);

                Service_Fax _Fax = new Service_Fax();

                ResponseResult result = Fax_Service.PostResultFax(_Fax, cno, headers, true);
                // The response is decrypted and handed back through returnXml before any parsing,
                // so the caller has it even when RetValue is not 1.
                returnXml = EncrypteManager.SmartFaxAESDecrypt(this.AES_KEY, result.resultData.ToStringS());

                try
                {
                    File.Delete(path);
                }
                catch { }

                #region XML 파싱을 통한 정보내역 가져오기.

                // XML 파싱을 통한 정보내역 가져오기.
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(returnXml);

                var innerXml = new XmlDocument();
                // The document is reloaded from the inner XML of its second top-level node, which
                // expects a declaration first and the root second. For "<?xml …?><FSDOC><FSInfo
                // RetValue="1">…</FSInfo></FSDOC>", FSInfo becomes the new root and /FSInfo
                // matches. A response with a single top-level node, or with several children under
                // the root, throws and returns 0.
                xmldoc.LoadXml(xmldoc.ChildNodes[1].InnerXml);

                XmlNodeList xmlNodeList2 = xmldoc.SelectNodes("/FSInfo");
                int nResult = 0;
                foreach (XmlNode node in xmlNodeList2)
                {
                    // A missing RetValue attribute throws here, leading to returnXml being cleared
                    // and a return of 0.
                    if (!string.IsNullOrEmpty(node.Attributes["RetValue"].Value))
                    {
                        nResult = node.Attributes["RetValue"].Value.ToIntS();
                    }
                }

                WriteTrace(string.Format("[결과값] result → {0}", nResult));
                if (nResult != 1)
                {
                    this.LastError = this.GetFaxPointErrorMessage(nResult);
                    WriteTrace(string.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                    return 0;
                }

                #endregion XML 파싱을 통한 정보내역 가져오기.

                return nResult;
            }
            catch (Exception e)
            {
                WriteTrace(string.Format("[오류] {0}", e.ToString()));
                returnXml = string.Empty;
                return 0;
            }
        }
        #endregion

        #region 오류코드 가져오는 함수

        /// <summary>
        /// SMS 발송에 대한 오류 코드를 조회하는 함수
        /// </summary>
        /// <param name="result">숫자형 오류코드</param>
        /// <returns>오류 코드</returns>
        private string GetSendSMSErrorMessage(int result)
        {
            // Maps the three-digit SMS codes to messages. Any unlisted code, including a success
            // code, gets the generic message.
            switch (result)
            {
                case 100: return "ComKey 오류 입니다.";
                case 101: return "UserKey 오류 입니다.";
                case 102: return "발신번호 유효성 오류 입니다.";
                case 103: return "발신번호 인증 오류 입니다.";
                case 200: return "파라미터 복호화 오류 입니다.";
                case 300: return "XML 오류 입니다.";
                case 400: return "잔액 부족 입니다.";
                default: return "기타오류 입니다.";
            }
        }

        /// <summary>
        /// MMS 발송에 대한 오류 코드를 조회하는 함수
        /// </summary>
        /// <param name="result">숫자형 오류코드</param>
        /// <returns>오류 코드</returns>
        private string GetSendMMSErrorMessage(int result)
        {
            // MMS codes use small numbers, with 13 for the bulk limit and 999 for service
            // maintenance. Unlisted codes get the generic text.
            switch (result)
            {
                case 2: return "회사키 오류 입니다.";
                case 3: return "유저키 오류 입니다.";
                case 4: return "SendType 오류 입니다.";
                case 5: return "SendCount 오류 입니다.";
                case 6: return "실제발송개수와 SendCount가 다름 입니다.";
                case 7: return "발송번호가 없음 입니다.";
                case 8: return "발송번호 자리수 오류 입니다.";
                case 9: return "회신(콜백)번호가 없음 입니다.";
                case 10: return "이미지 파일 없음 (MMS 전송시) 입니다.";
                case 11: return "파일 복호화 오류 입니다.";
                case 12: return "첨부된 이미지의 사이즈 300KB 초과 입니다.";
                case 13: return "10,000건 이상 발송 할 수 없습니다.";
                case 21: return "XML 데이터 NULL 입니다.";
                case 22: return "XML 내용 없음 입니다.";
                case 23: return "XML 파리미터 오류 입니다.";
                case 30: return "포인트 부족 입니다.";
                case 41: return "명세서 파일 없음(zip 데이터 NULL) 입니다.";
                case 42: return "명세서 복호화 오류 입니다.";
                case 999: return "클라우드팩스 서비스 점검 중 입니다.";
                default: return "기타오류 입니다.";
            }
        }

        /// <summary>
        /// SMS 전송 결과조회 함수에 대한 오류 코드를 조회하는 함수
        /// </summary>
        /// <param name="result">숫자형 오류코드</param>
        /// <returns>오류 코드</returns>
        private string GetFaxResultErrorMessage(int result)
        {
            // Only the key, missing-XML and maintenance codes have their own text; every other
            // code gets the generic message.
            switch (result)
            {
                case 2: return "회사키 오류 입니다.";
                case 3: return "유저키 오류 입니다.";
                case 21: return "XML 이 없습니다.";
                case 999: return "클라우드팩스 서비스 점검 중입니다.";
                default: return "기타오류 입니다.";
            }
        }

        /// <summary>
        /// MMS 전송 결과조회 함수에 대한 오류 코드를 조회하는 함수
        /// </summary>
        /// <param name="result">숫자형 오류코드</param>
        /// <returns>오류 코드</returns>
        private string GetSmsResultErrorMessage(int result)
        {
            // Uses the same code table as GetFaxResultErrorMessage: 2, 3, 21 and 999, with a
            // generic default.
            switch (result)
            {
                case 2: return "회사키 오류 입니다.";
                case 3: return "유저키 오류 입니다.";
                case 21: return "XML 이 없습니다.";
                case 999: return "클라우드팩스 서비스 점검 중입니다.";
                default: return "기타오류 입니다.";
            }
        }

        /// <summary>
        /// 나의 팩스번호 조회 함수에 대한 오류 코드를 조회하는 함수
        /// </summary>
        /// <param name="result">숫자형 오류코드</param>
        /// <returns>오류 코드</returns>
        private string GetMyFaxNumberErrorMessage(int result)
        {
            // Serves both GetMyFaxNumberForAPI_ACE overloads. A RetValue of 0 from a response
            // without the attribute falls to the default message.
            switch (result)
            {
                case 2: return "회사키 오류 입니다.";
                case 3: return "유저키 오류 입니다.";
                case 999: return "스마트 서비스 점검 중 입니다.";
                default: return "기타오류 입니다.";
            }
        }

        /// <summary>
        /// 팩스 잔여 포인트 조회 함수에 대한 오류 코드를 조회하는 함수
        /// </summary>
        /// <param name="result">숫자형 오류코드</param>
        /// <returns>오류 코드</returns>
        private string GetFaxPointErrorMessage(int result)
        {
            // Called for non-1 codes from GetFaxPoint and GetFaxResult. Only 100 and 200 have
            // specific messages, and every other code gets the generic text.
            switch (result)
            {
                case 100: return "회사키 오류 입니다.";
                case 200: return "파라미터 복호화 오류 입니다.";
                default: return "기타오류 입니다.";
            }
        }

        /// <summary>
        /// 미리보기 팩스 보내기에 대한 오류 메시지를 조회합니다.
        /// </summary>
        /// <param name="result">숫자형 오류코드</param>
        /// <returns>오류원인</returns>
        public string GetSendFaxForPreviewErrorMessage(int result)
        {
            // Covers SendFaxForPreview's codes, including 1 for success and the negative codes. A
            // code of 0, or any unlisted value, falls to the generic message.
            switch (result)
            {
                case 21: return "XML 없음 입니다.";
                case 22: return "XML 복호화 오류 입니다.";
                case 23: return "XML 파리미터 오류 입니다.";
                case 99: return "포인트 부족 입니다.";
                case 1: return "정상 입니다.";
                case 2: return "회사키 오류 입니다.";
                case 3: return "유저키 오류 입니다.";
                case 10: return "TIF 파일 없음 입니다.";
                case 11: return "파일 복호화 오류 입니다.";
                case -2: return "FAX 번호발급 관련 문의 : ☎0000-0000";
                case -7: return "TIF 파일이 0장 미만입니다";
                case -9: return "복호화 파일이 없습니다.";
                case 999: return "클라우드팩스 서비스 점검 중 입니다.";
                default: return "기타 오류 입니다.";
            }
        }
        #endregion

        /// <summary>
        /// bizfax.tif 파일을 읽어 바이너리 정보로 변환
        /// </summary>
        /// <param name="tifPath">TIF 파일(*.tif) 경로</param>
        /// <returns>TIF 파일의 바이너리 정보</returns>
        private byte[] LoadTifBytes(string tifPath)
        {
            // Reads the whole TIF into memory for encryption and upload; a missing file throws to
            // SendFaxForPreview's catch.
            return File.ReadAllBytes(tifPath);
        }

        /// <summary>
        /// XML 문자열로 변환
        /// </summary>
        /// <param name="o">object</param>
        /// <returns>XML 문자열</returns>
        private string SerializeToString(object o)
        {
            // An empty namespace set stops XmlSerializer from adding the xsi and xsd namespace
            // declarations to the root element.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces(new XmlQualifiedName[] { XmlQualifiedName.Empty });
            XmlSerializer xs = new XmlSerializer(o.GetType());
            XmlWriterSettings setting = new XmlWriterSettings() { Encoding = Encoding.GetEncoding("euc-kr"), Indent = true, OmitXmlDeclaration = false };

            string s = string.Empty;
            // StringWriter reports UTF-16, so the declaration says utf-16 whatever the settings'
            // encoding. The Replace rewrites it to euc-kr and also unescapes &lt; and &gt;, so
            // markup stored inside string values comes out as raw tags.
            using (StringWriter sw = new StringWriter())
            using (XmlWriter writer = XmlWriter.Create(sw, setting))
            {
                xs.Serialize(writer, o, ns);
                // 원래 utf-16 이던 것을 euc-kr 로 강제로 변경
                s = sw.ToString().Replace("utf-16", "euc-kr").Replace("&lt;", "<").Replace("&gt;", ">");
            }
            // The whole XML text is written to the log, including every field value.
            WriteTrace(string.Format("[기록]  XML 내용  → {0}", s));
            return s;
        }

        /// <summary>
        /// byte형으로 변환
        /// </summary>
        /// <param name="o">object</param>
        /// <returns>byte형</returns>
        private byte[] SerializeToBytes(object o)
        {
            // The text is converted to bytes with Encoding.Default, the process's default
            // encoding.
            return System.Text.Encoding.Default.GetBytes(SerializeToString(o));
        }

        #region Private Nested Class

        /// <summary>
        /// JSON shape of the charge response: a numeric resultCode, resultMsg and a string map of
        /// individually encrypted values such as SendPayType, FreePoint and ChargePoint.
        /// </summary>
        private class DataD
        {
            #region Entity Fields

            public int resultCode { get; set; }
            public string resultMsg { get; set; }
            public Dictionary<string, string> resultData { get; set; }

            #endregion Entity Fields
        }

        /// <summary>
        /// Auth-info response; ShowSMSAuthorityWebPage reads only AuthKey.
        /// </summary>
        private class DataD_WE
        {
            #region Entity Fields

            public string ComNo { get; set; }
            public string AuthKey { get; set; }

            #endregion Entity Fields
        }

        /// <summary>
        /// Callback list response: AllRowCount as text and one string map per number, with
        /// CallbackNo and Memo keys read by GetCallBackCelList.
        /// </summary>
        private class DataD_WE2
        {
            #region Entity Fields

            public string AllRowCount { get; set; }
            public List<Dictionary<string, string>> CallbackNoList { get; set; }

            #endregion Entity Fields
        }

        #endregion Private Nested Class
    }
}
