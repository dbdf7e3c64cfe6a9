using System;
using System.IO;
using System.Data;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Xml.Serialization;
using System.Collections.Generic;
using Melralia.BravoVex.SmartA.ExpansionPack.MmsAPI;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFaxAPI;
using Melralia.BravoVex.SmartFax.PushCounter;
using Melralia.BravoVex.SmartA.ExpansionPack.Security;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFaxCallBackNoAPI;

using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.UI;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Framework.Business.Impl.View;
using Melralia.Interface.Business;
using Melralia.Digital.Certification;
using Melralia.BravoVex.AppVirtualzation;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    /// <summary>
    /// ★★ 원샷멀티 Open API
    /// </summary>
    /// <remarks>
    /// &lt;사용방법&gt;
    /// 1. OneShotAPI 객체 생성
    /// 2. 로그인 수행
    /// 
    /// - 메시지 발송시 C# 의 경우 : ExpandoObject 를 이용해서 동적으로 생성해서 사용하는 것이 가능합니다. (참조)
    /// - 통화기록 보기 및 첨부파일 다운로드시 필요한 항목들을 매번 조회하지 않고 구성하여 전달하는 것이 가능합니다.
    /// </remarks>
    public partial class OneShotAPI
    {

        /// <summary>
        /// 암호화된 UniqueKey
        /// </summary>
        public string EncryptedUniqueKey
        {
            get
            {
                return EncrypteManager.SmartFaxAESEncrypt(this.AES_KEY, this.UniqueKey);
            }
        }


        #region 푸시관련(SmartFax.PushCounter)


        /// <summary>
        /// 현재 WorkspaceContext 정보를 반환합니다.
        /// </summary>
        /// <revision date="2013-08-16">카멜솔루션을 위한 변경 - 현재 포커스된 Form 기준으로 수정</revision>
        public IWorkspaceContext WorkspaceContext
        {
            get
            {
                #region [ 현재 포커스된 폼 제공 ]

                // The focused form is cast to BusinessFormBase without a type check, so a focused
                // form of another type throws InvalidCastException.
                if (SydaZaForm.FocusForm != null)
                {
                    if (((BusinessFormBase)SydaZaForm.FocusForm).WorkspaceContext != null)
                    {
                        return ((BusinessFormBase)SydaZaForm.FocusForm).WorkspaceContext;
                    }
                }

                #endregion

                #region [ 백업처리 ]

                // Fallback: the first visible SydaZaForm in Application.OpenForms order. Its context
                // is cloned here, while the focused form's context is returned as the same
                // reference.
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form is SydaZaForm)
                    {
                        if (form.Visible)
                        {
                            return ((IWorkspaceContextContainer)form).WorkspaceContext.Clone();
                        }
                    }
                }

                #endregion

                // Null here makes PushFax and PushSms throw NullReferenceException when menuCode
                // is empty, and always when they read 제품코드.
                return null;
            }
        }

        /// <summary>
        /// 원샷플러스 발송 횟수를 누적합니다.
        /// </summary>
        /// <param name="menuCode">화면 코드</param>
        /// <param name="pageCount">페이지 수(장수) 05/02장, 06/03장</param>
        /// <param name="isOneShot">원샷 연결 발송의 경우 true, 그 외 false (원샷멀티웹팩스 등)</param>
        /// <param name="isInforMe">인포미 전송의 경우 true, 그 외 false</param>
        /// <remarks>
        /// ※ 푸시로직
        /// BOD VA  : 다린 > 서버
        /// 클라우드 : 다린 > 서버
        /// 외부    : 서버
        /// 일반 화면에서 발송을 수행한 경우의 발송 횟수 누적 (원샷플러스, 원샷엑셀)
        /// ※ 제품코드에 따른 변경작업 [2016-04-11]
        /// WorkspaceContext.프로그램명 ==  GW / groupware(카멜롯 / 그룹웨어) 이고 제품코드가 4 인경우만 자사 패치 [ 결과값 8 ]
        /// 이외에는 데이터 없음
        /// </remarks>
        /// <revision date="2012-02-10">최초 작성</revision>
        /// <revision date="2012-03-19">BOD 에서 서버로 푸시하도록 구조를 변경함</revision>
        /// <revision date="2012-05-17">VA 와 클라우드 사용자도 푸시 할 수 있도록 변경함</revision>
        /// <revision date="2013-05-02">호환성을 위해 오버로드 기반 대신 선택적 매개변수로 처리합니다.</revision>
        public void PushFax(string menuCode, int pageCount, bool isOneShot, bool isInforMe)
        {
            #region [  ]

            // An empty menuCode is taken from the current workspace business ID.
            if (string.IsNullOrEmpty(menuCode)) menuCode = this.WorkspaceContext.Business.BusinessID;

            FaxData data = new FaxData();
            data.MenuCode = menuCode;
            data.ProdType = ProdType.SMARTFAX;
            data.Pages = pageCount;
            data.IsOneShot = isOneShot;
            data.IsInforMe = isInforMe;
            // Product code "4" is counted under CorpType.WIKE; every other value is counted under
            // BRAVOVEX.
            data.CorpType = (this.WorkspaceContext.제품코드 == "4") ? CorpType.WIKE : CorpType.BRAVOVEX; // [2016-04-11] 제품코드값에 따라 자사패치 발송횟수는 다르게 처리함

            P.PushFax2(data);

            #endregion
        }

        /// <summary>
        /// 원샷플러스 발송 횟수를 누적합니다.
        /// </summary>
        /// <param name="menuCode">화면 코드</param>
        /// <param name="count">발송count</param>
        /// <param name="type">0 : Short SMS , 1 : Long SMS</param>
        /// <param name="isOneShot">원샷 연결 발송의 경우 true, 그 외 false (원샷멀티웹팩스 등)</param>
        /// <remarks>
        /// ※ 푸시로직
        /// BOD VA  : 다린 > 서버
        /// 클라우드 : 다린 > 서버
        /// 외부    : 서버
        /// 
        /// ※ 제품코드에 따른 변경작업 [2016-04-11]
        /// WorkspaceContext.프로그램명 ==  GW / groupware(카멜롯 / 그룹웨어) 이고 제품코드가 4 인경우만 자사 패치 [ 결과값 8 ]
        /// 이외에는 데이터 없음
        /// </remarks>
        /// <revision date="2013-05-02">호환성을 위해 오버로드 기반 대신 선택적 매개변수로 처리합니다.</revision>
        public void PushSms(string menuCode, int count, int type, bool isOneShot)
        {
            // isOneShot is ignored; SMS counts always send IsOneShot = false.
            this.PushSms(menuCode, count, type);
        }


        /// <summary>
        /// 원샷플러스 발송 횟수를 누적합니다.
        /// </summary>
        /// <param name="menuCode">화면 코드</param>
        /// <param name="count">발송count</param>
        /// <param name="type">0 : Short SMS , 1 : Long SMS</param>
        /// <remarks>
        /// ※ 푸시로직
        /// BOD VA  : 다린 > 서버
        /// 클라우드 : 다린 > 서버
        /// 외부    : 서버
        /// 
        /// ※ 제품코드에 따른 변경작업 [2016-04-11]
        /// WorkspaceContext.프로그램명 ==  GW / groupware(카멜롯 / 그룹웨어) 이고 제품코드가 4 인경우만 자사 패치 [ 결과값 8 ]
        /// 이외에는 데이터 없음
        /// </remarks>
        /// <revision date="2013-05-02">호환성을 위해 오버로드 기반 대신 선택적 매개변수로 처리합니다.</revision>
        public void PushSms(string menuCode, int count, int type)
        {
            #region [  ]
            
            if (string.IsNullOrEmpty(menuCode)) menuCode = this.WorkspaceContext.Business.BusinessID;
            
            SmsData data = new SmsData();
            data.MenuCode = menuCode;
            data.ProdType = ProdType.SMARTFAX;
            // Only 0 maps to SMS; every other value, including 2 from SendMMS, maps to LMS.
            data.SmsType = (type == 0) ? SmsType.SMS : SmsType.LMS;
            data.IsOneShot = false;
            data.Count = count;
            data.CorpType = (this.WorkspaceContext.제품코드 == "4") ? CorpType.WIKE : CorpType.BRAVOVEX; // [2016-04-11] 제품코드값에 따라 자사패치 발송횟수는 다르게 처리함

            P.PushSms2(data);

            #endregion
        }


        #endregion

        #region [ 공개속성 ]

        /// <summary>
        /// 키락 사용자의 경우 키락ID 를 C/S 인증사용자의 경우 MelraliaBravoVex Key 를 반환합니다.
        /// 3.0.0.2 에서 가상화 사용시 NsmID 에서 DCloudAccount 로 데이터를 변경함에 따라 이에 대해 대응함
        /// </summary>
        /// <remarks>
        /// 리턴값이 없는 경우 오류가 발생합니다.
        /// </remarks>
        /// <example>
        /// <code language="c#" title="UniqueKey 속성 읽기 예">
        /// System.Console.WriteLine(api.UniqueKey);
        /// </code>
        /// </example>
        public string UniqueKey
        {
            get
            {
                #region [기본체험 / 기업체험 지원]

                // The marker file takes priority over the virtualization check: if it exists, the
                // key-lock ID is used even on a virtualized platform.
                if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "File_is_cymelin.txt"))) 
                {
                    // * Key 인증 형태이므로 키락ID 를 사용함
                    if (!String.IsNullOrEmpty(((IWorkspaceContextContainer)FuzzyFramework.Workspace).WorkspaceContext.키락ID)) return ((IWorkspaceContextContainer)FuzzyFramework.Workspace).WorkspaceContext.키락ID;
                    throw new NotSupportedException("키락ID 정보를 확인할 수 없습니다.");
                }

                #endregion

                #region [Cloud 환경 체크]

                // 클라우드 체크
                if (IsAppVirtual)
                {
                    // On a virtual platform the cloud account object is required. Without it the
                    // getter throws instead of falling back.
                    if (FuzzyFramework.GlobalObjects.Exists("DCloudAccount")) return FuzzyFramework.GlobalObjects["DCloudAccount"].ToString();
                    throw new NotSupportedException("DCloudAccount 를 확인할 수 없습니다.");
                }

                #endregion

                else
                {
                    #region [CS UGRE 로그인의 경우 - 13 CHAR 문자열]

                    // When this marker file exists, a fixed trial key is returned and no workspace
                    // context is read.
                    if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "D524FC03-68B7-4FF8-BC3D-CE6DDEDE1992.txt")))
                    {
                        return "<TRIAL_UNIQUE_KEY>";
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(((IWorkspaceContextContainer)FuzzyFramework.Workspace).WorkspaceContext.키락ID)) return ((IWorkspaceContextContainer)FuzzyFramework.Workspace).WorkspaceContext.키락ID;

                        // Any caller of UniqueKey, including LogIn and EncryptedUniqueKey, must
                        // expect NotSupportedException.
                        throw new NotSupportedException("키락ID 정보를 확인할 수 없습니다.");
                    }

                    #endregion
                }

            }
        }



        #endregion

        /// <summary>
        /// 현재 제품 VA(가상화) 여부를 반환합니다.
        /// </summary>
        private bool IsAppVirtual
        {
            get
            {
                bool isVirtual = false;
                // The platform counts as virtual only when the "Platform" global object exists and
                // equals the string "2". Every read writes a trace line.
                if (FuzzyFramework.GlobalObjects.Exists("Platform"))
                {
                    if (FuzzyFramework.GlobalObjects["Platform"].ToString() == "2")
                    {
                        isVirtual = true;
                    }
                }
                else
                {
                    isVirtual = false;
                }
                // Each read of IsAppVirtual appends to the log, so UniqueKey, 고객ID and LogIn each
                // add log lines.
                this.WriteTrace(String.Format("[기록] 가상화 여부 검사 결과 : {0}", isVirtual.ToString().ToUpper()));
                return isVirtual;
            }
        }


        /// <summary>
        /// SmartFax 발신번호 인증 페이지를 엽니다.
        /// </summary>
        public void ShowSMSAuthorityWebPage()
        {
            // SMS 고객ID 조회
            string 고객c6pw = "<CALLBACK_PKEY>";

            string url = String.Format("https://callback.fax-service.example?PKey={0}&BNo={1}", EncrypteManager.ToSmartFaxBase64String(고객c6pw), EncrypteManager.ToSmartFaxBase64String(this.고객ID));

            try
            {
                if (FuzzyFramework.GlobalObjects.Exists("Platform") && FuzzyFramework.GlobalObjects["Platform"].ToString() == "2")
                {
                    global::Melralia.BravoVex.AppVirtualzation.API.ExecuteUrl(url);
                }
                else
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.Verb = "open";
                    startInfo.FileName = url;
                    startInfo.UseShellExecute = true;
                    // UseShellExecute with a URL opens it in the default browser, unlike the
                    // charge page.
                    Process.Start(startInfo);
                }
            }
            catch (Exception ex)
            {
                SydaZaMessageBox.Show("발신번호 인증 페이지에 오류가 발생하였습니다.\r\n\r\n예외 : " + ex.ToString(), "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 로그에 남길 키 값을 가립니다.
        /// </summary>
        private string MaskSecret(string value)
        {
            // An empty value stays empty so the log still shows a missing key; any other value
            // shows as "****".
            return String.IsNullOrEmpty(value) ? value : "****";
        }

        /// <summary>
        /// 로그에 남길 내용에서 CompanyKey 와 UserKey 를 가립니다.
        /// </summary>
        private string MaskKeys(string text)
        {
            if (String.IsNullOrEmpty(text)) return text;
            // Both keys are replaced wherever they appear in the serialized XML before it is
            // logged. Keys that are still empty are left alone.
            if (!String.IsNullOrEmpty(this.CompanyKey)) text = text.Replace(this.CompanyKey, "****");
            if (!String.IsNullOrEmpty(this.UserKey)) text = text.Replace(this.UserKey, "****");
            return text;
        }

        /// <summary>
        /// 사용자를 로그인시킵니다.
        /// </summary>
        /// <remarks>
        /// 사용자 로그인시 로그인 처리의 오류 사유를 LastError 속성을 통해 확인할 수 있습니다.
        /// </remarks>
        /// <example>
        /// <code language="c#" title="LogIn 메소드 호출 예">
        /// if (api.LogIn())
        /// {
        ///     System.Console.WriteLine("로그인에 성공하였습니다.");
        /// }
        /// </code>
        /// </example>
        public bool LogIn()
        {
            int result = -999;

            string corpKey = string.Empty;
            string userKey = string.Empty;

            try
            {
                #region [스마트A와 동일한 로그인 처리]

                // Reading UniqueKey can throw; the catch below turns that into a false result.
                string encrypteKey = EncrypteManager.SmartFaxAESEncrypt(AES_KEY, this.UniqueKey);
                this.WriteTrace(String.Format("[기록] 암호화된 UniqueKey → {0}", this.MaskSecret(encrypteKey)));

                #region [- UGRE 체험 및 다린체험의 경우]

                // Same call as the last branch; only the cloud case uses a different login call.
                if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "File_is_cymelin.txt")))
                {
                    result = API.ws_CloudFaxLoginSmartAKeyLock(encrypteKey, out corpKey, out userKey); // 키락 Key 환경 포함 (원샷 체험, 사전검토 체험, 기본 체험, 기업체험 등 키 라이브러리 사용하지 않는 모든 경우에 대체)
                }

                #endregion

                #region [- 클라우드의 경우]

                else if (IsAppVirtual)
                {
                    result = API.ws_CloudFaxLoginSmartACloud(encrypteKey, out corpKey, out userKey);
                }

                #endregion

                #region [- C/S UGRE 로그인(키락 사용자)의 경우]

                else
                {
                    result = API.ws_CloudFaxLoginSmartAKeyLock(encrypteKey, out corpKey, out userKey); // 키락 Key 환경 포함 (N)원샷 체험, B)사전검토 체험, 기본 체험, 기업체험 등 키 라이브러리 사용하지 않는 모든 경우에 대체)
                }

                #endregion


                this.WriteTrace(String.Format("[결과값] result → {0}", result));

                // Missing keys return false without setting LastError, even when result is 1.
                // These checks run before the result code is checked.
                if (String.IsNullOrEmpty(corpKey))
                {
                    this.WriteTrace(String.Format("[이상] comKey 의 값이 없습니다."));
                    return false;
                }
                if (String.IsNullOrEmpty(userKey))
                {
                    this.WriteTrace(String.Format("[이상] userKey 의 값이 없습니다."));
                    return false;
                }
                
                this.WriteTrace(String.Format("[기록] comKey → {0}", this.MaskSecret(corpKey)));
                this.WriteTrace(String.Format("[기록] userKey → {0}", this.MaskSecret(userKey)));
                this.WriteTrace(String.Format("[기록] result → {0}", result));

                // CompanyKey and UserKey are set only after a full success. A failed login leaves
                // earlier values in place.
                if (result != 1)
                {
                    // 오류 메시지를 정의
                    this.LastError = this.GetLogInErrorMessage(result);
                    this.WriteTrace(String.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));

                    return false;
                }

                
                #endregion

                this.CompanyKey = corpKey;
                this.UserKey = userKey;

                return true;
            }
            catch (Exception ex)
            {
                this.WriteTrace(String.Format("[오류] {0}", ex.ToString()));
                return false;
            }

        }

        /// <summary>
        /// 사용자의 팩스 번호를 API 를 통해 반환합니다.
        /// </summary>
        public string GetMyFaxNumberForAPI()
        {
            string faxNumber = string.Empty;

            try
            {
                // CompanyKey 를 암호화
                string company = EncrypteManager.SmartFaxAESEncrypt(AES_KEY, this.CompanyKey);
                this.WriteTrace(String.Format("[기록] 암호화된 CompanyKey → {0}", this.MaskSecret(company)));

                // UserKey 를 암호화
                string user = EncrypteManager.SmartFaxAESEncrypt(AES_KEY, this.UserKey);
                this.WriteTrace(String.Format("[기록] 암호화된 UserKey → {0}", this.MaskSecret(user)));

                int result = API.ws_FaxNum(company, user, out faxNumber);

                this.WriteTrace(String.Format("[결과값] result → {0}", result));

                if (result != 1)
                {
                    // 오류 메시지를 정의
                    this.LastError = this.GetMyFaxNumberErrorMessage(result);
                    this.WriteTrace(String.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));

                    return String.Empty;
                }

                #region [XML 파싱]

                if (String.IsNullOrEmpty(faxNumber))
                {
                    this.WriteTrace(String.Format("[이상] 수신된 XML 정보가 없습니다."));
                    return String.Empty;
                }
                this.WriteTrace(String.Format("[기록] XML 수신 내용 → {0}", faxNumber));

                XmlDocument doc = new XmlDocument();
                // A null resolver keeps LoadXml from fetching external entities or DTDs.
                doc.XmlResolver = null;
                doc.LoadXml(faxNumber);

                XmlNodeList list = doc.SelectNodes("/FSDOC/FSInfo/FaxNumResult/FaxNo");

                if (list.Count == 0)
                {
                    this.WriteTrace(String.Format("[이상] 수신된 팩스번호관련 노드가 발견되지 않았습니다."));
                    return String.Empty;
                }

                this.WriteTrace(String.Format("[기록] 팩스번호 갯수 → {0}개", list.Count));

                string resultNumber = string.Empty;
                // The first non-empty FaxNo wins. Later nodes are only logged, and each of them is
                // logged by its own text.
                foreach (XmlNode node in list)
                {
                    if (String.IsNullOrEmpty(resultNumber))
                        if (!String.IsNullOrEmpty(node.InnerText)) resultNumber = node.InnerText;
                    if (String.IsNullOrEmpty(resultNumber))
                        this.WriteTrace(String.Format("  [기록] 수신된 팩스번호가 없습니다."));
                    else
                        this.WriteTrace(String.Format("  [기록] 수신된 팩스번호 → {0}", node.InnerText));
                }

                if (String.IsNullOrEmpty(resultNumber))
                    this.WriteTrace(String.Format("[이상] 전달할 팩스 번호가 없습니다."));
                else
                    this.WriteTrace(String.Format("[기록] 전달할 팩스 번호 → {0}", resultNumber));

                return resultNumber;

                #endregion
            }
            catch (Exception ex)
            {
                this.WriteTrace(String.Format("[오류] {0}", ex.ToString()));
                return String.Empty;
            }
        }

        // SmartFAX 2.0 Migration - CallBackNo 변경

        /// <summary>
        /// 발신번호인증 전화번호를 삭제합니다.
        /// </summary>
        /// <param name="deleteCallBackNumbers">삭제할 발신번호 목록</param>
        /// <returns>처리 결과 (성공시 1)</returns>
        public int DeleteCallBackCelList(string[] deleteCallBackNumbers)
        {
            string 고객c6pw = "<CALLBACK_PKEY>";
            DeleteCallBackCelArgument arg = new DeleteCallBackCelArgument();
            arg.BizNo = this.고객ID;
            arg.PKey = 고객c6pw;
            arg.FName = "DeleteCallbackNo";
            // A null or empty list sends the request without a Body.
            if (deleteCallBackNumbers != null && deleteCallBackNumbers.Length > 0)
            {
                arg.Body = new List<Data>();
                foreach (string str in deleteCallBackNumbers)
                {
                    // Dashes are removed, so formatted numbers such as 010-1234-5678 match the
                    // stored form.
                    Data inData = new Data(str.Replace("-", ""));
                    arg.Body.Add(inData);
                }
            }
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(arg);
            string result = string.Empty;
            int res = this.CallBackAPI.wsDeleteCallbackNo(EncrypteManager.SmartFaxAESEncrypt(AES_KEY, json), out result);
            if (!string.IsNullOrEmpty(result))
            {
                string msg = EncrypteManager.SmartFaxAESDecrypt(AES_KEY, result);
                Console.WriteLine(msg);
            }
            if (res != 1)
            {
                // Unknown codes leave LastError unchanged, and the raw code is still returned.
                switch (res)
                {
                    case -1:
                        this.LastError = "기타 오류";
                        break;
                    case 10:
                        this.LastError = "파라미터 오류";
                        break;
                    case 99:
                        this.LastError = "인증시스템 점검 중";
                        break;
                    case 140:
                        this.LastError = "제품키 오류";
                        break;
                    default:
                        break;
                }
                return res;
            }
            else
            {
                return res;
            }
        }

        /// <summary>
        /// 고객ID
        /// </summary>
        public string 고객ID
        {
            get
            {
                // BOD 가상화
                if (this.IsAppVirtual)
                {
                    try
                    {
                        // A missing or null NsmID, or any error, falls back to a fixed placeholder
                        // ID instead of throwing.
                        if (FuzzyFramework.GlobalObjects.Exists("NsmID"))
                        {
                            if (FuzzyFramework.GlobalObjects["NsmID"] != null)
                                return FuzzyFramework.GlobalObjects["NsmID"].ToString();

                            else
                                return "V1234567890";
                        }
                        else
                            return "V1234567890";
                    }
                    catch
                    {
                        return "V1234567890";
                    }
                }

                    // C/S 및 Cloud
                else
                {
                    try
                    {
                        ICertification certification = Certification.CreateInstance();

                        // On a non-virtual platform the ID comes from certification data, with a
                        // separate placeholder on failure.
                        if (certification.Data.Exists("Customer/업체코드"))
                        {
                            return certification.Data.GetValue("Customer/업체코드");
                        }
                        else
                        {
                            return "C1234567890";
                        }
                    }
                    catch
                    {
                        return "C1234567890";
                    }
                }
            }
        }

        #region 문자전송

        /// <summary>
        /// MMS 를 발송시킵니다.
        /// </summary>
        /// <param name="parameter">발송 매개변수</param>
        /// <param name="pdfZipFile">첨부할 명세서 zip 파일 경로</param>
        /// <returns>성공여부 (성공시 1)</returns>
        public int SendMMS(FDOCMms parameter, string pdfZipFile)
        {
            try
            {
                if (!File.Exists(pdfZipFile))
                    throw new FileNotFoundException(pdfZipFile);

                MMSInfo mmsInfo = parameter.FSInfo.MMSInfo;

                // Every optional field is wrapped in CDATA in place, so calling with the same
                // object twice would wrap it twice. Empty SendTime means immediate sending ("NOW")
                // and empty OfferType defaults to "직원".
                if (!String.IsNullOrEmpty(mmsInfo.SendTime))
                    mmsInfo.SendTime = String.Format("<![CDATA[{0}]]>", mmsInfo.SendTime);
                else
                    mmsInfo.SendTime = "NOW";

                if (!String.IsNullOrEmpty(mmsInfo.Subject))
                    mmsInfo.Subject = String.Format("<![CDATA[{0}]]>", mmsInfo.Subject);
                else
                    mmsInfo.Subject = string.Empty;

                if (!String.IsNullOrEmpty(mmsInfo.OfferType))
                    mmsInfo.OfferType = String.Format("<![CDATA[{0}]]>", mmsInfo.OfferType);
                else
                    mmsInfo.OfferType = "직원";

                if (!String.IsNullOrEmpty(mmsInfo.ImgFileName))
                    mmsInfo.ImgFileName = String.Format("<![CDATA[{0}]]>", mmsInfo.ImgFileName);
                else
                    mmsInfo.ImgFileName = string.Empty;

                if (!String.IsNullOrEmpty(mmsInfo.CallbackNo))
                    mmsInfo.CallbackNo = String.Format("<![CDATA[{0}]]>", mmsInfo.CallbackNo);
                else
                    mmsInfo.CallbackNo = string.Empty;

                foreach (MobileNoListMms list in parameter.FSInfo.MMSInfo.MobileSendInfo.MobileNoLists)
                {
                    //MMS의 경우 코드에서 SmartSmsKey 고유키 처리함
                    if (String.IsNullOrEmpty(list.SmartSmsKey))
                        list.SmartSmsKey = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");

                    if (!String.IsNullOrEmpty(list.ComName))
                        list.ComName = String.Format("<![CDATA[{0}]]>", list.ComName);
                    else
                        list.ComName = string.Empty;

                    if (!String.IsNullOrEmpty(list.UserCode))
                        list.UserCode = String.Format("<![CDATA[{0}]]>", list.UserCode);
                    else
                        list.UserCode = string.Empty;

                    if (!String.IsNullOrEmpty(list.UserName))
                        list.UserName = String.Format("<![CDATA[{0}]]>", list.UserName);
                    else
                        list.UserName = string.Empty;

                    // An empty SendNo throws. The outer catch turns this into a return of 0, and
                    // LastError is not set.
                    if (!String.IsNullOrEmpty(list.SendNo))
                        list.SendNo = String.Format("<![CDATA[{0}]]>", list.SendNo);
                    else
                        throw new Exception("수신자 전화번호가 빈란 입니다.");

                    if (!String.IsNullOrEmpty(list.SendMsg))
                        list.SendMsg = String.Format("<![CDATA[{0}]]>", list.SendMsg);
                    else
                        list.SendMsg = string.Empty;

                    if (!String.IsNullOrEmpty(list.MenuID))
                        list.MenuID = String.Format("<![CDATA[{0}]]>", list.MenuID);
                    else
                        list.MenuID = string.Empty;

                    
                }

                byte[] xml = this.SerializeToBytes(parameter);
                this.WriteTrace(String.Format("[기록]  XML 에 대한 Bytes 길이  → {0}", xml.Length.ToString("#,##0")));

                // The plain texts "1" and the recipient count are each AES-encrypted the same way
                // as the keys. The count must equal the real list size or the server replies 6.
                int result = this.MmsAPI.ws_PayMmsSend(
                                   EncrypteManager.SmartFaxAESEncrypt(AES_KEY, this.CompanyKey)
                                   , EncrypteManager.SmartFaxAESEncrypt(AES_KEY, this.UserKey)
                                   , EncrypteManager.SmartFaxAESEncrypt(AES_KEY, "1")
                                   , EncrypteManager.SmartFaxAESEncrypt(AES_KEY, parameter.FSInfo.MMSInfo.MobileSendInfo.MobileNoLists.Count.ToString())
                                   , EncrypteManager.SmartFaxAESEncrypt(AES_KEY, "1")
                                   , null
                                   , -1
                                   , null
                                   , EncrypteManager.SmartFaxAESEncryptFromBytes(xml, AES_KEY)
                                   , EncrypteManager.SmartFaxAESEncryptFromBytes(GetFileBytes(pdfZipFile), AES_KEY)
                               );

                this.WriteTrace(String.Format("[결과값] result → {0}", result));



                if (result != 1)
                {
                    // 오류 메시지를 정의
                    this.LastError = this.GetSendMMSErrorMessage(result);
                    this.WriteTrace(String.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                }
                #region [원샷푸시요청]

                // 원샷푸시
                try
                {
                    // Usage is counted only after the server reports 1. A failure in counting is
                    // logged and does not change the returned result.
                    if (result == 1)
                    {
                        // Type 2 is not 0, so PushSms records MMS as SmsType.LMS.
                        PushSms(this.WorkspaceContext.Business.BusinessID, parameter.FSInfo.MMSInfo.MobileSendInfo.MobileNoLists.Count, 2);
                    }

                }
                catch (Exception e)
                {
                    this.WriteTrace(String.Format("[오류] PushSms : {0}", e.ToString()));
                }


                #endregion


                return result;
            }
            catch (Exception ex)
            {
                this.WriteTrace(String.Format("[오류] {0}", ex.ToString()));
                return 0;
            }
        }

        /// <summary>
        /// SMS 를 발송시킵니다.
        /// </summary>
        /// <remarks>
        /// 이 메소드는 SMS 를 발송시킵니다. FDOCSms 객체 인스턴스는 다음과 같은 방법으로 생성할 수 있습니다.
        /// <code language="c#">
        /// FDOCSms parameter = new FDOCSms();
        /// parameter.FSInfo.ComCode = "COMCODE";
        /// parameter.FSInfo.ComKey = "COMKEY";
        /// parameter.FSInfo.UserKey = "USERKEY";
        /// foreach (DataRow row in dt2.Rows)
        /// {
        ///     parameter.FSInfo.SMSInfos.Add(new
        ///     {
        ///         LogKey = "96",
        ///         ResvFlag = "N", // Y 예약 N 즉시 발송
        ///         ResvDate = "", // 20120101120000 발송예정일자(년월일시분초)
        ///         SendNo = "발신번호",
        ///         MenuID = "SAPPPD01",
        ///         MobileNoList = new
        ///         {
        ///             MobileNo = "수신번호", // 받는사람
        ///             Code = "", // 코드 (N)
        ///             Name = "", // 이름 (N)
        ///             DaeguideNum = "DaeguideNum",
        ///             Msg = "MSG", // 메시지
        ///             Status = "", // 송신대기(공백), 송신완료(1), 송신인증(2), 송신실패(3), 송신결과실패(9)
        ///             SmartSmsKey = "UNIQUEKEY",
        ///             CallbackUrl = "http://www.naver.com",
        ///             ComName = "COMANAME",
        ///             DocuName = "DOCUNAME",
        ///             RCPTName = "RCPTNAME"                                }
        ///         });
        /// }
        /// parameter.FSInfo.SendCount = dt2.Rows.Count.ToString();
        /// </code>
        /// </remarks>
        /// <example>
        /// 개체 인스턴스를 생성하여 단일문자 전송시키는 예입니다.
        /// <code language="c#">
        /// FDOCSms parameter = new FDOCSms();
        /// parameter.FSInfo.ComKey = MyClient.ComCode;
        /// parameter.FSInfo.UserKey = MyClient.UpperGYE;
        /// foreach (DataRow row in dt2.Rows)
        /// {
        ///     parameter.FSInfo.SMSInfos.Add(new
        ///     {
        ///         LogKey = "96",
        ///         ResvFlag = "N", // Y 예약 N 즉시 발송
        ///         ResvDate = "", // 20120101120000 발송예정일자(년월일시분초)
        ///         SendNo = "발신번호",
        ///         MenuID = "SAPPPD01",
        ///         MobileNoList = new
        ///         {
        ///             MobileNo = "수신번호", // 받는사람
        ///             Code = "", // 코드 (N)
        ///             Name = "", // 이름 (N)
        ///             DaeguideNum = "DaeguideNum",
        ///             Msg = "MSG",
        ///             Status = "", // 송신대기(공백), 송신완료(1), 송신인증(2), 송신실패(3), 송신결과실패(9)
        ///             SmartSmsKey = "UNIQUEKEY",
        ///             CallbackUrl = "http://www.naver.com",
        ///             ComName = "COMANAME",
        ///             DocuName = "DOCUNAME",
        ///             RCPTName = "RCPTNAME"
        ///         }
        ///     });
        /// }
        /// parameter.FSInfo.SendCount = dt2.Rows.Count.ToString();
        /// 
        /// int resultCde = oneShotAPI.SendSMS(parameter);
        /// System.Console.WriteLine(resultCde);
        /// </code>
        /// </example>
        /// <param name="parameter">발송 매개변수</param>
        /// <returns>성공여부 (성공시 1)</returns>
        /// <revision date="2012-02-10">파라미터에 UniqueKey 추가</revision>
        /// <revision date="2012-03-19">BOD 에서 서버로 푸시하도록 구조를 변경함</revision>
        /// <revision date="2012-10-08">발송 관련 밝환 속도 향상을 위해 qobCheck 제거함</revision>
        public int SendSMS(FDOCSms parameter)
        {
            string[] keys = new string[parameter.FSInfo.SMSInfos.Count];
            return this.SendSMS(parameter, out keys);
        }

        /// <summary>
        /// SMS 를 발송시킵니다.
        /// </summary>
        /// <remarks>
        /// 이 메소드는 SMS 를 발송시킵니다. FDOCSms 객체 인스턴스는 다음과 같은 방법으로 생성할 수 있습니다.
        /// <code language="c#">
        /// FDOCSms parameter = new FDOCSms();
        /// parameter.FSInfo.ComKey = CompanyKey;
        /// parameter.FSInfo.UserKey = UserKey;
        /// foreach (DataRow row in dt2.Rows)
        /// {
        ///     parameter.FSInfo.SMSInfos.Add(new
        ///     {
        ///         LogKey = "96",
        ///         ResvFlag = "N", // Y 예약 N 즉시 발송
        ///         ResvDate = "", // 20120101120000 발송예정일자(년월일시분초)
        ///         SendNo = "발신번호",
        ///         MenuID = "SAPPPD01",
        ///         MobileNoList = new
        ///         {
        ///             MobileNo = "수신번호", // 받는사람
        ///             Code = "", // 코드 (N)
        ///             Name = "", // 코드 (N)
        ///             DaeguideNum = "DaeguideNum",
        ///             Msg = "MSG", // 메시지
        ///             Status = "", // 송신대기(공백), 송신완료(1), 송신인증(2), 송신실패(3), 송신결과실패(9)
        ///             SmartSmsKey = "UNIQUEKEY1", // 스마트SMS Key
        ///             CallbackUrl = "http://www.naver.com",
        ///             ComName = "COMANAME1",
        ///             DocuName = "DOCUNAME1",
        ///             RCPTName = "RCPTNAME1"                    
        ///         }
        ///     });
        /// }
        /// parameter.FSInfo.SendCount = dt2.Rows.Count.ToString();
        /// </code>
        /// </remarks>
        /// <example>
        /// 개체 인스턴스를 생성하여 단일문자 전송시키는 예입니다.
        /// <code language="c#">
        /// FDOCSms parameter = new FDOCSms();
        /// parameter.FSInfo.ComKey = MyClient.ComCode;
        /// parameter.FSInfo.UserKey = MyClient.UpperGYE;
        /// foreach (DataRow row in dt2.Rows)
        /// {
        ///     parameter.FSInfo.SMSInfos.Add(new
        ///     {
        ///         LogKey = "96",
        ///         ResvFlag = "N", // Y 예약 N 즉시 발송
        ///         ResvDate = "", // 20120101120000 발송예정일자(년월일시분초)
        ///         SendNo = "발신번호",
        ///         MenuID = "SAPPPD01",
        ///         MobileNoList = new
        ///         {
        ///             MobileNo = "수신번호", // 받는사람
        ///             Code = "", // 코드 (N)
        ///             Name = "", // 이름 (N)
        ///             DaeguideNum = "DaeguideNum",
        ///             Msg = "MSG", // 메시지
        ///             Status = "", // 송신대기(공백), 송신완료(1), 송신인증(2), 송신실패(3), 송신결과실패(9)
        ///             SmartSmsKey = "UNIQUEKEY1", // 스마트SMS Key
        ///             CallbackUrl = "http://www.naver.com",
        ///             ComName = "COMANAME1",
        ///             DocuName = "DOCUNAME1",
        ///             RCPTName = "RCPTNAME1"                    
        ///         }
        ///     });
        /// }
        /// parameter.FSInfo.SendCount = dt2.Rows.Count.ToString();
        ///
        /// int resultCde = oneShotAPI.SendSMS(parameter, out UNIQUEKEY1);
        /// System.Console.WriteLine(resultCde);
        /// System.Console.WriteLine("UNIQUEKEY1 = {0}", UNIQUEKEY1);
        /// </code>
        /// </example>
        /// <param name="parameter">발송 매개변수</param>
        /// <param name="smartSmsKeys">발송고유키 배열</param>
        /// <returns>성공여부 (성공시 1)</returns>
        /// <revision date="2012-02-10">파라미터에 UniqueKey 추가</revision>
        /// <revision date="2012-03-19">BOD 에서 서버로 푸시하도록 구조를 변경함</revision>
        /// <revision date="2012-10-08">발송 관련 밝환 속도 향상을 위해 qobCheck 제거함</revision>
        public int SendSMS(FDOCSms parameter, out string[] smartSmsKeys)
        {
            // Sized from SMSInfos before the loop, so each key lines up with the entry at the same
            // index.
            smartSmsKeys = new string[parameter.FSInfo.SMSInfos.Count];
            int i;

            try
            {
                #region [XML 데이터 머지]

                parameter.FSInfo.ComKey = this.CompanyKey;
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>ComKey → {0}", this.MaskSecret(this.CompanyKey)));

                parameter.FSInfo.UserKey = this.UserKey;
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>UserKey → {0}", this.MaskSecret(this.UserKey)));

                i = 0;
                foreach (SMSInfo info in parameter.FSInfo.SMSInfos)
                {
                    // Caller-supplied keys are kept; only empty ones get a 32-character uppercase
                    // GUID without dashes.
                    if (string.IsNullOrEmpty(info.MobileNoList.SmartSmsKey))
                        info.MobileNoList.SmartSmsKey = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");

                    smartSmsKeys[i++] = info.MobileNoList.SmartSmsKey;

                    if (!String.IsNullOrEmpty(info.MobileNoList.ComName))
                        info.MobileNoList.ComName = String.Format("<![CDATA[{0}]]>", info.MobileNoList.ComName);
                    else
                        info.MobileNoList.ComName = String.Empty;

                    if (!String.IsNullOrEmpty(info.MobileNoList.DocuName))
                        info.MobileNoList.DocuName = String.Format("<![CDATA[{0}]]>", info.MobileNoList.DocuName);
                    else
                        info.MobileNoList.DocuName = String.Empty;

                    if (!String.IsNullOrEmpty(info.MobileNoList.RCPTName))
                        info.MobileNoList.RCPTName = String.Format("<![CDATA[{0}]]>", info.MobileNoList.RCPTName);
                    else
                        info.MobileNoList.RCPTName = String.Empty;

                    if (!String.IsNullOrEmpty(info.MobileNoList.Msg))
                        info.MobileNoList.Msg = String.Format("<![CDATA[{0}]]>", info.MobileNoList.Msg);
                    else
                        throw new Exception("문자 내용이 비어 있습니다.");

                    // The empty-message and empty-number checks throw inside the loop after
                    // earlier entries have already been changed. The caller's parameter object is
                    // left partly wrapped in CDATA.
                    if (String.IsNullOrEmpty(info.MobileNoList.MobileNo) ) 
                        throw new Exception("문자 수신 번호가 비어 있습니다.");
                }

                // SendCount is always overwritten with the real entry count, whatever the caller
                // set.
                parameter.FSInfo.SendCount = parameter.FSInfo.SMSInfos.Count.ToString();

                byte[] xml = this.SerializeToBytes(parameter);
                this.WriteTrace(String.Format("[기록]  XML 에 대한 Bytes 길이  → {0}", xml.Length.ToString("#,##0")));

                #endregion


                #region [ 서버와 연결 및 결과값 수신 ]
                
                int result = API.ws_SMSSend(System.DateTime.Now.ToString("yyyyMMddHHmmss"), EncrypteManager.SmartFaxAESEncryptFromBytes(xml, AES_KEY));
                this.WriteTrace(String.Format("[결과값] result → {0}", result));

                if (result != 1)
                {
                    // 오류 메시지를 정의
                    this.LastError = this.GetSendSMSErrorMessage(result);
                    this.WriteTrace(String.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                }

                #endregion

                #region [원샷푸시요청]

                // 원샷푸시
                try
                {
                    if (result == 1)
                    {
                        // 2012-02-08 : 다린 > BOD > 웹서버 특정 서비스 → 푸시 수행하도록 수정
                        if (System.Text.Encoding.Default.GetByteCount(parameter.FSInfo.SMSInfos[0].MobileNoList.Msg) <= 90) // Short
                                PushSms(this.WorkspaceContext.Business.BusinessID, int.Parse(parameter.FSInfo.SendCount), 0);
                        else // Long
                                PushSms(this.WorkspaceContext.Business.BusinessID, int.Parse(parameter.FSInfo.SendCount), 1);
                    }
                }
                catch (Exception e)
                {
                    this.WriteTrace(String.Format("[오류] PushSms : {0}", e.ToString()));
                }

                #endregion

                return result;

            }
            catch (Exception ex)
            {
                this.WriteTrace(String.Format("[오류] {0}", ex.ToString()));

                // On any exception every returned key is blanked, even for entries that were
                // already given one, so the caller never gets keys for a send that was not made.
                for (i = 0; i < smartSmsKeys.Length; i++) smartSmsKeys[i] = String.Empty;

                return 0;
            }
        }

        /// <summary>
        /// SMS 를 발송시킵니다.
        /// </summary>
        /// <remarks>
        /// 이 메소드는 SMS 를 발송시킵니다. FDOCSms 객체 인스턴스는 다음과 같은 방법으로 생성할 수 있습니다.
        /// <code language="c#">
        /// FDOCSms parameter = new FDOCSms();
        /// parameter.FSInfo.ComKey = CompanyKey;
        /// parameter.FSInfo.UserKey = UserKey;
        /// foreach (DataRow row in dt2.Rows)
        /// {
        ///     parameter.FSInfo.SMSInfos.Add(new
        ///     {
        ///         LogKey = "96",
        ///         ResvFlag = "N", // Y 예약 N 즉시 발송
        ///         ResvDate = "", // 20120101120000 발송예정일자(년월일시분초)
        ///         SendNo = "발신번호",
        ///         MenuID = "SAPPPD01",
        ///         MobileNoList = new
        ///         {
        ///             MobileNo = "수신번호", // 받는사람
        ///             Code = "", // 코드 (N)
        ///             Name = "", // 코드 (N)
        ///             DaeguideNum = "DaeguideNum",
        ///             Msg = "MSG", // 메시지
        ///             Status = "", // 송신대기(공백), 송신완료(1), 송신인증(2), 송신실패(3), 송신결과실패(9)
        ///             SmartSmsKey = UNIQUEKEY
        ///             CallbackUrl = "http://www.naver.com",
        ///             ComName = "COMANAME",
        ///             DocuName = "DOCUNAME",
        ///             RCPTName = "RCPTNAME"                    
        ///         }
        ///     });
        /// }
        /// parameter.FSInfo.SendCount = dt2.Rows.Count.ToString();
        /// </code>
        /// </remarks>
        /// <example>
        /// <code language="c#">
        /// FDOCSms parameter = new FDOCSms();
        /// parameter.FSInfo.ComKey = MyClient.ComCode;
        /// parameter.FSInfo.UserKey = MyClient.UpperGYE;
        /// foreach (DataRow row in dt2.Rows)
        /// {
        ///     parameter.FSInfo.SMSInfos.Add(new
        ///     {
        ///         LogKey = "96",
        ///         ResvFlag = "N", // Y 예약 N 즉시 발송
        ///         ResvDate = "", // 20120101120000 발송예정일자(년월일시분초)
        ///         SendNo = "발신번호",
        ///         MenuID = "SAPPPD01",
        ///         MobileNoList = new
        ///         {
        ///             MobileNo = "수신번호", // 받는사람
        ///             Code = "", // 코드 (N)
        ///             Name = "", // 코드 (N)
        ///             DaeguideNum = "DaeguideNum",
        ///             Msg = "MSG", // 메시지
        ///             Status = "", // 송신대기(공백), 송신완료(1), 송신인증(2), 송신실패(3), 송신결과실패(9)
        ///             SmartSmsKey = "UNIQUEKEY",
        ///             CallbackUrl = "http://www.naver.com",
        ///             ComName = "COMANAME",
        ///             DocuName = "DOCUNAME",
        ///             RCPTName = "RCPTNAME"
        ///         }
        ///     });
        /// }
        /// parameter.FSInfo.SendCount = dt2.Rows.Count.ToString();
        ///
        /// int resultCde = oneShotAPI.SendSMS(parameter, out UNIQUEKEY);
        /// System.Console.WriteLine(resultCde);
        /// System.Console.WriteLine("UNIQUEKEY = {0}", UNIQUEKEY);
        /// </code>
        /// </example>
        /// <param name="parameter">발송 매개변수</param>
        /// <param name="smartSmsKey">발송고유키</param>
        /// <returns>성공여부 (성공시 1)</returns>
        /// <revision date="2012-10-08">발송 관련 밝환 속도 향상을 위해 qobCheck 제거함</revision>
        public int SendSMS(FDOCSms parameter, out string smartSmsKey)
        {
            smartSmsKey = String.Empty;
            string[] key = new string[parameter.FSInfo.SMSInfos.Count];

            int result = this.SendSMS(parameter, out key);
            // key[0] throws IndexOutOfRangeException when SMSInfos is empty; the inner call
            // returns normally in that case.
            if (Validator.IsSafeValue(key[0]))
                smartSmsKey = key[0];

            return result;
        }

        /// <summary>
        /// 원샷멀티 플러스 자의 경우 이 메소드는 이미지 FILE 을 첨부하여 SMS 를 발송시킵니다.
        /// </summary>
        /// <remarks>
        /// 원샷멀티 플러스 자의 경우 이 메소드는 이미지 FILE 을 첨부하여 SMS 를 발송시킵니다.
        /// </remarks>
        /// <example>
        /// 개체 인스턴스를 생성하여 단일문자 전송시키는 예 - FDOCSms 의 생성은 SendSMS(FDOCSms parameter) 예제를 참고하십시오.
        /// <code language="c#">
        /// int resultCde = oneShotAPI.SendSMS2(parameter, "D:\\MyData\\imageMms.jpg");
        /// System.Console.WriteLine(resultCde);
        /// </code>
        /// </example>
        /// <param name="parameter">발송 매개변수</param>
        /// <param name="imageFilePath">MMS 용 이미지 파일 경로</param>
        /// <returns>성공여부 (성공시 1)</returns>
        /// <revision date="2012-02-10">파라미터에 UniqueKey 추가</revision>
        /// <revision date="2012-03-19">BOD 에서 서버로 푸시하도록 구조를 변경함</revision>
        /// <revision date="2012-10-08">발송 관련 밝환 속도 향상을 위해 qobCheck 제거함</revision>
        public int SendSMS2(FDOCSms parameter, string imageFilePath)
        {
            string[] keys = new string[parameter.FSInfo.SMSInfos.Count];
            return this.SendSMS2(parameter, imageFilePath, out keys);
        }

        /// <summary>
        /// 원샷멀티 플러스 자의 경우 이 메소드는 이미지 FILE 을 첨부하여 SMS 를 발송시킵니다.
        /// </summary>
        /// <remarks>
        /// 원샷멀티 플러스 자의 경우 이 메소드는 이미지 FILE 을 첨부하여 SMS 를 발송시킵니다.
        /// </remarks>
        /// <example>
        /// 개체 인스턴스를 생성하여 단일문자 전송시키는 예 - FDOCSms 의 생성은 SendSMS(FDOCSms parameter) 예제를 참고하십시오.
        /// <code language="c#">
        /// int resultCde = oneShotAPI.SendSMS(parameter, "D:\\MyData\\imageMms.jpg", out UNIQUEKEY1);
        /// System.Console.WriteLine(resultCde);
        /// System.Console.WriteLine("UNIQUEKEY1 = {0}", UNIQUEKEY1);
        /// </code>
        /// </example>
        /// <param name="parameter">발송 매개변수</param>
        /// <param name="imageFilePath">MMS 용 이미지 파일 경로</param>
        /// <param name="smartSmsKeys">발송고유키 배열</param>
        /// <returns>성공여부 (성공시 1)</returns>
        /// <revision date="2012-02-10">파라미터에 UniqueKey 추가</revision>
        /// <revision date="2012-03-19">BOD 에서 서버로 푸시하도록 구조를 변경함</revision>
        /// <revision date="2012-10-08">발송 관련 밝환 속도 향상을 위해 qobCheck 제거함</revision>
        public int SendSMS2(FDOCSms parameter, string imageFilePath, out string[] smartSmsKeys)
        {
            smartSmsKeys = new string[parameter.FSInfo.SMSInfos.Count];
            int i;

            try
            {
                #region [XML 데이터 머지]

                parameter.FSInfo.ComKey = this.CompanyKey;
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>ComKey → {0}", this.MaskSecret(this.CompanyKey)));

                parameter.FSInfo.UserKey = this.UserKey;
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>UserKey → {0}", this.MaskSecret(this.UserKey)));

                if (!File.Exists(imageFilePath))
                {
                    this.WriteTrace(String.Format("[기록]  imageFilePath →  {0} / 이미지 파일이 존재하지 않습니다.", imageFilePath));
                    // A missing image returns -999 without setting LastError, and the keys array
                    // is left with its null entries.
                    return -999;
                }

                i = 0;
                foreach (SMSInfo info in parameter.FSInfo.SMSInfos)
                {
                    if (String.IsNullOrEmpty(info.MobileNoList.SmartSmsKey) )
                        info.MobileNoList.SmartSmsKey = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");

                    smartSmsKeys[i++] = info.MobileNoList.SmartSmsKey ;

                    if (!String.IsNullOrEmpty(info.MobileNoList.ComName))
                        info.MobileNoList.ComName = String.Format("<![CDATA[{0}]]>", info.MobileNoList.ComName);
                    else
                        info.MobileNoList.ComName = String.Empty;

                    if (!String.IsNullOrEmpty(info.MobileNoList.DocuName))
                        info.MobileNoList.DocuName = String.Format("<![CDATA[{0}]]>", info.MobileNoList.DocuName);
                    else
                        info.MobileNoList.DocuName = String.Empty;

                    if (!String.IsNullOrEmpty(info.MobileNoList.RCPTName))
                        info.MobileNoList.RCPTName = String.Format("<![CDATA[{0}]]>", info.MobileNoList.RCPTName);
                    else
                        info.MobileNoList.RCPTName = String.Empty;

                    if (!String.IsNullOrEmpty(info.MobileNoList.Msg))
                        info.MobileNoList.Msg = String.Format("<![CDATA[{0}]]>", info.MobileNoList.Msg);
                    else
                        throw new Exception("문자 내용이 비어 있습니다.");

                    if( String.IsNullOrEmpty(info.MobileNoList.MobileNo) )
                        throw new Exception("문자 수신 번호가 비어 있습니다.");
                }

                parameter.FSInfo.SendCount = parameter.FSInfo.SMSInfos.Count.ToString();

                byte[] xml = this.SerializeToBytes(parameter);
                this.WriteTrace(String.Format("[기록]  XML 에 대한 Bytes 길이  → {0}", xml.Length.ToString("#,##0")));

                byte[] imageFile = System.IO.File.ReadAllBytes(imageFilePath);
                this.WriteTrace(String.Format("[기록]  이미지 에 대한 Bytes 길이  → {0}", imageFile.Length.ToString("#,##0")));

                #endregion

                #region [ 서버와 연결 및 결과값 수신 ]

                int result = API.ws_MMSSend(System.DateTime.Now.ToString("yyyyMMddHHmmss"), EncrypteManager.SmartFaxAESEncryptFromBytes(imageFile, AES_KEY) , EncrypteManager.SmartFaxAESEncryptFromBytes(xml, AES_KEY));

                this.WriteTrace(String.Format("[결과값] result → {0}", result));

                if (result != 1)
                {
                    // 오류 메시지를 정의
                    this.LastError = this.GetSendSMSErrorMessage(result);
                    this.WriteTrace(String.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                }

                #endregion

                #region [원샷푸시요청]

                // 원샷푸시
                try
                {
                    if (result == 1)
                    {
                        //2012-02-08 : 다린 > BOD > 웹서버 특정 서비스 → 푸시 수행하도록 수정
                        if (System.Text.Encoding.Default.GetByteCount(parameter.FSInfo.SMSInfos[0].MobileNoList.Msg) <= 90) // Short
                            PushSms(this.WorkspaceContext.Business.BusinessID, int.Parse(parameter.FSInfo.SendCount), 0);
                        else // Long
                            PushSms(this.WorkspaceContext.Business.BusinessID, int.Parse(parameter.FSInfo.SendCount), 1);
                    }

                }
                catch (Exception e)
                {
                    this.WriteTrace(String.Format("[오류] PushSms : {0}", e.ToString()));
                }
                #endregion

                return result;
            }
            catch (Exception ex)
            {
                this.WriteTrace(String.Format("[오류] {0}", ex.ToString()));

                for (i = 0; i < smartSmsKeys.Length; i++) smartSmsKeys[i] = String.Empty;

                return 0;
            }
        }

        /// <summary>
        /// 원샷멀티 플러스 자의 경우 이 메소드는 이미지 FILE 을 첨부하여 SMS 를 발송시킵니다.
        /// </summary>
        /// <remarks>
        /// 원샷멀티 플러스 자의 경우 이 메소드는 이미지 FILE 을 첨부하여 SMS 를 발송시킵니다.
        /// </remarks>
        /// <example>
        /// 개체 인스턴스를 생성하여 단일문자 전송시키는 예 - FDOCSms 의 생성은 SendSMS(FDOCSms parameter) 예제를 참고하십시오.
        /// <code language="c#">
        /// int resultCde = oneShotAPI.SendSMS(parameter, "D:\\MyData\\imageMms.jpg", out UNIQUEKEY);
        /// System.Console.WriteLine(resultCde);
        /// System.Console.WriteLine("UNIQUEKEY = {0}", UNIQUEKEY);
        /// </code>
        /// </example>
        /// <param name="parameter">발송 매개변수</param>
        /// <param name="imageFilePath">MMS 용 이미지 파일 경로</param>
        /// <param name="smartSmsKey">발송고유키</param>
        /// <returns>성공여부 (성공시 1)</returns>
        /// <revision date="2012-10-08">발송 관련 밝환 속도 향상을 위해 qobCheck 제거함</revision>
        public int SendSMS2(FDOCSms parameter, string imageFilePath, out string smartSmsKey)
        {
            smartSmsKey = String.Empty;

            string[] keys = new string[parameter.FSInfo.SMSInfos.Count];
            int result = this.SendSMS2(parameter, imageFilePath, out keys);

            if (Validator.IsSafeValue(keys[0]))
                smartSmsKey = keys[0];

            return result;
        }

        #endregion

        
        // 특수문자 처리가 완전하지 않기 때문에 오류가 발생하는 경우가 있습니다.

        private string ConvertSpecialCharacters(string v)
        {
            // Only the apostrophe is handled; other characters pass through unchanged.
            if (v.IndexOf("'") > -1) v = v.Replace("'", "");
            return v;
        }

        /// <summary>
        /// SMS 발송 결과를 조회합니다.
        /// </summary>
        /// <param name="parameter">SMS 발송 결과 매개변수</param>
        /// <param name="returnXml">발송 결과 반환 매개변수 (XML)</param>
        /// <returns>조회 성공여부 (성공시 1)</returns>
        /// <revision date="2012-02-10">파라미터에 UniqueKey 추가</revision>
        /// <revision date="2012-10-08">조회 관련 밝환 속도 향상을 위해 qobCheck 제거함</revision>
        public int GetSmsResult(FSDOCSmsResult parameter, out string returnXml)
        {
            try
            {
                parameter.FSInfo.ComKey = this.CompanyKey;
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>ComKey → {0}", this.MaskSecret(this.CompanyKey)));

                parameter.FSInfo.UserKey = this.UserKey;
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>UserKey → {0}", this.MaskSecret(this.UserKey)));

                parameter.FSInfo.SendCount = parameter.FSInfo.SmsInfo.Count.ToString();
                string etcMessage = DateTime.Now.ToString("yyyyMMddHHmmss");

                byte[] xml = this.SerializeToBytes(parameter);
                this.WriteTrace(String.Format("[기록]  XML 에 대한 Bytes 길이  → {0}", xml.Length.ToString("#,##0")));

                int result = API.ws_SmsResult(System.DateTime.Now.ToString("yyyyMMddHHmmss"), EncrypteManager.SmartFaxAESEncryptFromBytes(xml, AES_KEY), out returnXml);

                this.WriteTrace(String.Format("[결과값] result → {0}", result));

                if (result != 1)
                {
                    // 오류 메시지를 정의
                    this.LastError = this.GetSmsResultErrorMessage(result);
                    this.WriteTrace(String.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                }

                return result;
            }
            catch (Exception ex)
            {
                this.WriteTrace(String.Format("[오류] {0}", ex.ToString()));
                returnXml = String.Empty;
                return 0;
            }
        }


        public int SendFax(string tifPath, FDOCFax parameter, out string smartFaxKey)
        {
            try
            {
                string smartFaxKeyNew = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");
                // A new key is generated on every call, replacing any SmartFaxKey the caller set.
                // SendFaxForPreview, in contrast, keeps a key the caller already set.
                parameter.FSInfo.SmartFaxKey = smartFaxKeyNew;
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>SmartFaxKey → {0}", smartFaxKeyNew));

                if (!File.Exists(tifPath))
                    throw new FileNotFoundException(tifPath + " 파일이 존재하지 않습니다.");

                parameter.FSInfo.FAX_FILE_NM = Path.GetFileName(tifPath);

                #region [XML 데이터 머지]

                parameter.FSInfo.ComKey = this.CompanyKey;
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>ComKey → {0}", this.MaskSecret(this.CompanyKey)));

                parameter.FSInfo.UserKey = this.UserKey;
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>UserKey → {0}", this.MaskSecret(this.UserKey)));

                // SendInfo is forced to "" here and wrapped again below, where an empty value
                // becomes an empty CDATA.
                if (String.IsNullOrEmpty(parameter.FSInfo.SendInfo))
                    parameter.FSInfo.SendInfo = "";
                else
                    this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>SendInfo → {0}", parameter.FSInfo.SendInfo));

                if (String.IsNullOrEmpty(parameter.FSInfo.FAX_FROM))
                    parameter.FSInfo.FAX_FROM = "";
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>FAX_FROM → {0}", parameter.FSInfo.FAX_FROM));


                if (!String.IsNullOrEmpty(parameter.FSInfo.ComName))
                    parameter.FSInfo.ComName = String.Format("<![CDATA[{0}]]>", parameter.FSInfo.ComName);
                else
                    parameter.FSInfo.ComName = String.Empty;

                if (!String.IsNullOrEmpty(parameter.FSInfo.DocuName))
                    parameter.FSInfo.DocuName = String.Format("<![CDATA[{0}]]>", parameter.FSInfo.DocuName);
                else
                    parameter.FSInfo.DocuName = String.Empty;

                if (!String.IsNullOrEmpty(parameter.FSInfo.RcptName))
                    parameter.FSInfo.RcptName = String.Format("<![CDATA[{0}]]>", parameter.FSInfo.RcptName);
                else
                    parameter.FSInfo.RcptName = String.Empty;

                if (!String.IsNullOrEmpty(parameter.FSInfo.FaxCoverUse))
                    parameter.FSInfo.FaxCoverUse = String.Format("<![CDATA[{0}]]>", parameter.FSInfo.FaxCoverUse);
                else
                    parameter.FSInfo.FaxCoverUse = "<![CDATA[N]]>";

                if (!String.IsNullOrEmpty(parameter.FSInfo.FaxCoverMemo))
                    parameter.FSInfo.FaxCoverMemo = String.Format("<![CDATA[{0}]]>", parameter.FSInfo.FaxCoverMemo);
                else
                    parameter.FSInfo.FaxCoverMemo = String.Empty;

                if (!String.IsNullOrEmpty(parameter.FSInfo.REGIST_IP))
                    parameter.FSInfo.REGIST_IP = String.Format("<![CDATA[{0}]]>", parameter.FSInfo.REGIST_IP);
                else
                    parameter.FSInfo.REGIST_IP = String.Empty;

                if (!String.IsNullOrEmpty(parameter.FSInfo.SendInfo))
                    parameter.FSInfo.SendInfo = String.Format("<![CDATA[{0}]]>", parameter.FSInfo.SendInfo);
                else
                    parameter.FSInfo.SendInfo = "<![CDATA[]]>";

                if (!String.IsNullOrEmpty(parameter.FSInfo.SendName))
                    parameter.FSInfo.SendName = String.Format("<![CDATA[{0}]]>", parameter.FSInfo.SendName);
                else
                    parameter.FSInfo.SendName = "<![CDATA[]]>";



                byte[] xml = this.SerializeToBytes(parameter);
                this.WriteTrace(String.Format("[기록]  XML 에 대한 Bytes 길이  → {0}", xml.Length.ToString("#,##0")));

                byte[] tif = this.LoadTifBytes(tifPath);
                this.WriteTrace(String.Format("[기록]  TIF 에 대한 Bytes 길이  → {0}", tif.Length.ToString("#,##0")));

                #endregion


                #region [ 서버와 연결 및 결과값 수신 ]

                int result = API.ws_FaxSend(System.DateTime.Now.ToString("yyyyMMddHHmmss"), EncrypteManager.SmartFaxAESEncryptFromBytes(tif, AES_KEY), EncrypteManager.SmartFaxAESEncryptFromBytes(xml, AES_KEY));

                this.WriteTrace(String.Format("[결과값] result → {0}", result));

                if (result != 1)
                {
                    // 오류 메시지를 정의
                    this.LastError = this.GetSendFaxErrorMessage(result);
                    this.WriteTrace(String.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                }

                #endregion

                #region [원샷푸시요청]

                // 원샷푸시
                try
                {
                    // Pages must parse as an integer. If it does not, the exception is caught and
                    // written to the console, not the trace log, and the send result is still
                    // returned.
                    if (result == 1)
                    {
                        //2012-02-08 : 다린 > BOD > 웹서버 특정 서비스 → 푸시 수행하도록 수정
                        PushFax(this.WorkspaceContext.Business.BusinessID, int.Parse(parameter.FSInfo.Pages));
                    }

                }
                catch (Exception e)
                {
                    Console.WriteLine("오류 : " + e.ToString());
                }
                #endregion

                // The key is handed out only when no exception escaped, even if the server
                // returned an error code. On an exception the caller gets an empty string.
                smartFaxKey = smartFaxKeyNew;
                return result;
            }
            catch (Exception ex)
            {
                this.WriteTrace(String.Format("[오류] {0}", ex.ToString()));
                smartFaxKey = String.Empty;
                return 0;
            }
        }

        /// <summary>
        /// Fax 발송 처리 복사
        /// </summary>
        /// <param name="tifPath">발송할 TIF 파일 경로</param>
        /// <param name="parameter">발송 매개변수</param>
        /// <returns>성공여부 (성공시 1)</returns>
        public int SendFax(string tifPath, FDOCFax parameter)
        {
            string key = string.Empty;
            return this.SendFax(tifPath, parameter, out key);
        }

        /// <summary>
        /// 원샷플러스(다린PreView연결팩스)파일 보내기
        /// </summary>
        /// <param name="tifPath">발송할 TIF 파일 경로</param>
        /// <param name="parameter">발송 매개변수</param>
        /// <returns>성공여부 (성공시 1)</returns>
        public int SendFaxForPreview(string tifPath, FDOCPrintPreview parameter)
        {
            try
            {
                if (String.IsNullOrEmpty(parameter.FSInfo.SmartFaxKey ))
                {
                    string smartFaxKeyNew = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");
                    parameter.FSInfo.SmartFaxKey = smartFaxKeyNew;
                }
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>SmartFaxKey → {0}", parameter.FSInfo.SmartFaxKey));

                parameter.FSInfo.ComKey = this.CompanyKey;
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>ComKey → {0}", this.MaskSecret(this.CompanyKey)));

                parameter.FSInfo.UserKey = this.UserKey;
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>UserKey → {0}", this.MaskSecret(this.UserKey)));

                // The menu ID is always fixed for preview sends, whatever the caller passed.
                parameter.FSInfo.MenuID = "SAPP0101";
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>MenuID → {0}", "SAPP0101"));

                if (String.IsNullOrEmpty(parameter.FSInfo.SendInfo))
                    parameter.FSInfo.SendInfo = "";
                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>SendInfo → {0}", parameter.FSInfo.SendInfo));

                if (String.IsNullOrEmpty(parameter.FSInfo.FAX_FROM))
                    parameter.FSInfo.FAX_FROM = "";

                // Apostrophes are stripped from SendMsg; this path does not use CDATA wrapping.
                if (!String.IsNullOrEmpty(parameter.FSInfo.SendMsg))
                    parameter.FSInfo.SendMsg = this.ConvertSpecialCharacters(parameter.FSInfo.SendMsg);

                this.WriteTrace(String.Format("[기록]  FDOC> FSInfo>FAX_FROM → {0}", parameter.FSInfo.FAX_FROM));

                byte[] xml = this.SerializeToBytes(parameter);
                this.WriteTrace(String.Format("[기록]  XML 에 대한 Bytes 길이  → {0}", xml.Length.ToString("#,##0")));

                byte[] tif = this.LoadTifBytes(tifPath);
                this.WriteTrace(String.Format("[기록]  TIF 에 대한 Bytes 길이  → {0}", tif.Length.ToString("#,##0")));


                int result = API.ws_FaxSmsSend(System.DateTime.Now.ToString("yyyyMMddHHmmss"), EncrypteManager.SmartFaxAESEncryptFromBytes(tif, AES_KEY), EncrypteManager.SmartFaxAESEncryptFromBytes(xml, AES_KEY));

                this.WriteTrace(String.Format("[결과값] result → {0}", result));
                if (result != 1)
                {
                    // 오류 메시지를 정의
                    this.LastError = this.GetSendFaxForPreviewErrorMessage(result);
                    this.WriteTrace(String.Format("[이상] 오류 메시지 정의 → {0}", this.LastError));
                }

                #region [원샷푸시요청]

                // 원샷푸시
                try
                {
                    if (result == 1)
                    {
                        //2012-02-08 : 다린 > BOD > 웹서버 특정 서비스 → 푸시 수행하도록 수정
                        PushFax(this.WorkspaceContext.Business.BusinessID, int.Parse(parameter.FSInfo.Pages));
                        // FAX_TYPE "2" also counts one SMS alongside the fax.
                        if (parameter.FSInfo.FAX_TYPE == "2")
                        {
                            // SendMsg is not wrapped in CDATA on this path, so the 90-byte test
                            // sees the raw text after apostrophes are removed.
                            if (System.Text.Encoding.Default.GetByteCount(parameter.FSInfo.SendMsg) <= 90) // Short
                                PushSms(this.WorkspaceContext.Business.BusinessID, 1, 0);
                            else // Long
                                PushSms(this.WorkspaceContext.Business.BusinessID, 1, 1);
                        }
                    }

                }
                catch (Exception e)
                {
                    Console.WriteLine("오류 : " + e.ToString());
                }
                #endregion

                return result;
            }
            catch (Exception ex)
            {
                this.WriteTrace(String.Format("[오류] {0}", ex.ToString()));
                return 0;
            }

        }

        #region 결과메세지
        
        private string GetLogInErrorMessage(int result)
        {
            switch (result)
            {
                case 5: return "삭제된 사용자 입니다.";
                case 102: return "서비스 신청 중인 고객 입니다.";
                case 103: return "일시중지 고객입니다.";
                case 104: return "해지고객입니다.";
                case 106: return "신청 보류 고객입니다."; // 샌드박스 고객 등
                case 107: return "미납 고객입니다."; // 수금팀 결재 처리 필요
                case 108: return "직권 해지 고객입니다.";
                case 109: return "삭제 고객 입니다."; // 테스트 기간 완료 시 테스트용 아이디로 변경된 경우

                case 200: return "파라미터 복호화 오류 입니다.";
                case 999: return "클라우드팩스 서비스 점검 중 입니다.";
                default: return "기타오류 입니다.";
            }
        }
        
        private string GetSendFaxErrorMessage(int result)
        {
            switch (result)
            {
                case -2: return "FAX 번호발급 관련 문의 : ☎1500-0000";

                case 2: return "회사키 오류 입니다.";
                case 3: return "유저키 오류 입니다.";
                case 10: return "파일 없음 입니다.";
                case 11: return "파일 복호화 오류 입니다.";

                case 21: return "XML 없음 입니다.";
                case 22: return "XML 복호화 오류 입니다.";
                case 23: return "XML 파리미터 오류 입니다.";

                case 30: return "포인트 부족 입니다.";

                case 999: return "클라우드팩스 서비스 점검 중 입니다.";

                default: return "기타 오류 입니다.";
            }
        }
        
        #endregion

    }

}
