using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zalvinor.Quamevel.Client;
using Zalvinor.Quamevel.Helper;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Zalvinor.Quamevel.Rest.Extension.Service.SmartA
{
    /// <summary>
    /// 팩스 서비스의 REST 클라이언트. 호출은 Fax_Service의 확장 메서드가 공용 도우미(GetCommon/PostCommon/PutCommon/DeleteCommon)로 보냅니다.
    /// </summary>
    public class Service_Fax
    {
    }

    /// <summary>
    /// 팩스 서비스(발송, 결과, 포인트, 발신번호, 출력 정보) 호출. 서버 주소는 QuamevelClientHelper의 클라이언트가 가집니다.
    /// </summary>
    public static class Fax_Service
    {
        /// <summary>ERP 호출에 쓰는 ID, 토큰, 세션 인증키(hash)를 클라이언트에 넣습니다.</summary>
        public static void InitializeSessionInfo(this Service_Fax restClient, string id, string token, string hash)
        {
            QuamevelClientHelper.Initialize();
            QuamevelClient client = (QuamevelClient)QuamevelClientHelper.QuamevelClient;
            client.ClientId = id;
            client.HashKey = hash;
            client.UserSessionContext = new UserSessionContext { OAuthContext = new OAuthContext { access_token = token } };
        }

        public static ResponseResult PostCallbackNoAuthInfo(this Service_Fax restClient, string cno, Dictionary<string, object> Params)
        {
            return Post(MethodBase.GetCurrentMethod().Name, "/fax/callbackno/auth", cno, Params, false);
        }

        public static ResponseResult PostDeleteCallbackNo(this Service_Fax restClient, string cno, Dictionary<string, object> Params)
        {
            return Post(MethodBase.GetCurrentMethod().Name, "/fax/callbackno/delete", cno, Params, false);
        }

        public static ResponseResult PostAllCallbackNoWithMemo(this Service_Fax restClient, string cno, Dictionary<string, object> Params)
        {
            return Post(MethodBase.GetCurrentMethod().Name, "/fax/callbackno/list", cno, Params, false);
        }

        public static ResponseResult GetNumFax(this Service_Fax restClient, string cno, Dictionary<string, object> Params, bool isContext)
        {
            return ExtensionMethods_Common.GetCommon(MethodBase.GetCurrentMethod().Name, "/fax/number", cno, Params, isContext: isContext);
        }

        public static ResponseResult GetCharge(this Service_Fax restClient, string cno, Dictionary<string, object> Params, bool isContext)
        {
            return ExtensionMethods_Common.GetCommon(MethodBase.GetCurrentMethod().Name, "/fax/charge", cno, Params, isContext: isContext);
        }

        public static ResponseResult PostSendFax(this Service_Fax restClient, string cno, Dictionary<string, object> Params, bool isContext)
        {
            return Post(MethodBase.GetCurrentMethod().Name, "/fax/send", cno, Params, isContext);
        }

        public static ResponseResult PostSendFaxSms(this Service_Fax restClient, string cno, Dictionary<string, object> Params, bool isContext)
        {
            return Post(MethodBase.GetCurrentMethod().Name, "/fax/send-sms", cno, Params, isContext);
        }

        public static ResponseResult PostResultFax(this Service_Fax restClient, string cno, Dictionary<string, object> Params, bool isContext)
        {
            return Post(MethodBase.GetCurrentMethod().Name, "/fax/result", cno, Params, isContext);
        }

        public static ResponseResult GetFaxPrintBasic(this Service_Fax restClient, string cno, Dictionary<string, object> Params)
        {
            return ExtensionMethods_Common.GetCommon(MethodBase.GetCurrentMethod().Name, "/fax/print/basic", cno, Params ?? new Dictionary<string, object>());
        }

        public static ResponseResult GetCompanyInfo(this Service_Fax restClient, string cno, Dictionary<string, object> Params)
        {
            return ExtensionMethods_Common.GetCommon(MethodBase.GetCurrentMethod().Name, "/fax/company", cno, Params ?? new Dictionary<string, object>());
        }

        public static ResponseResult GetTaxAgentFax(this Service_Fax restClient, string cno, Dictionary<string, object> Params)
        {
            return ExtensionMethods_Common.GetCommon(MethodBase.GetCurrentMethod().Name, "/fax/taxagent", cno, Params ?? new Dictionary<string, object>());
        }

        public static ResponseResult GetFaxPrintTrade(this Service_Fax restClient, string cno, Dictionary<string, object> Params)
        {
            return ExtensionMethods_Common.GetCommon(MethodBase.GetCurrentMethod().Name, "/fax/print/trade", cno, Params ?? new Dictionary<string, object>());
        }

        /// <summary>발신처(sender) 또는 수신처(receiver) 출력 정보 조회</summary>
        public static ResponseResult GetFaxPrint(this Service_Fax restClient, string kind, string cno, Dictionary<string, object> Params)
        {
            return ExtensionMethods_Common.GetCommon(MethodBase.GetCurrentMethod().Name, "/fax/print/" + kind, cno, Params ?? new Dictionary<string, object>());
        }

        public static ResponseResult PostFaxPrint(this Service_Fax restClient, string kind, string cno, Dictionary<string, object> Params)
        {
            return Post(MethodBase.GetCurrentMethod().Name, "/fax/print/" + kind, cno, Params, false);
        }

        public static ResponseResult PutFaxPrint(this Service_Fax restClient, string kind, string cno, Dictionary<string, object> Params)
        {
            return ExtensionMethods_Common.PutCommon(MethodBase.GetCurrentMethod().Name, "/fax/print/" + kind, cno, Params ?? new Dictionary<string, object>(), isJson: true);
        }

        public static ResponseResult DeleteFaxPrint(this Service_Fax restClient, string kind, string cno, Dictionary<string, object> Params)
        {
            return ExtensionMethods_Common.DeleteCommon(MethodBase.GetCurrentMethod().Name, "/fax/print/" + kind, cno, Params ?? new Dictionary<string, object>(), isJson: true);
        }

        /// <summary>파일(byte[])이 든 요청은 multipart로, 나머지는 JSON으로 보냅니다.</summary>
        private static ResponseResult Post(string name, string url, string cno, Dictionary<string, object> Params, bool isContext)
        {
            Params = Params ?? new Dictionary<string, object>();
            bool hasFile = Params.Values.Any(v => v is byte[]);
            return ExtensionMethods_Common.PostCommon(name, url, cno, Params, true,
                hasFile ? ExtensionMethods_Common.ContextTypeEnum.MultyPart : ExtensionMethods_Common.ContextTypeEnum.Json, isContext: isContext);
        }
    }
}
