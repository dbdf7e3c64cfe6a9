/*
 * Adds two extension methods on IRestClient that reach the server through the client's
 * RestFactory, plus plain classes for holding results. GetBase appends its two arguments to a
 * status path, signs that URI, sends a GET without login, and returns the company_no of the first
 * item in the JSON array it gets back. PostUserInfo builds a request context with or without login
 * depending on restClient.로그인필요, posts the context's device-token header as AUTH_A_TOKEN, and
 * returns the reply's company_list as a DataTable inside a ResponseResult. Both methods throw
 * QuamevelServerException when the response is null or its status code is not OK.
 */
using Zalvinor.Quamevel.Client;
using Zalvinor.Quamevel.Common;
using Zalvinor.Quamevel.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;


namespace Zalvinor.Quamevel.Rest.Extension.Base
{
    public static class ExtensionMethods_Base
    {
        // 이 Rest를 호출 할 경우 keylock_code, cd_com을 인자로 넣으면 회사정보에 등록하여 다른 그룹웨어와 통신할 때 쓸 수 있는 권한이 생성된다.
        // 여기서는 해당 정보만으로 무조건 값을 return 한다.
        public static string GetBase(this IRestClient restClient, string keylock_code,string cd_com)
        {
            IQuamevelClient quamevelClient = restClient.QuamevelClient;
            IRestFactory restFactory = quamevelClient.RestFactory;

            string uri = "/ccm/connect/status/";
            string[] paramsKey = new string[] { "keylock_code", "cd_com" };
            object[] paramsVal = new object[] { keylock_code, cd_com };
            // The parameters are joined onto the path before signing, so the signature and the
            // hash below cover the full URI including keylock_code and cd_com.
            uri = restFactory.UriBuilder.Build(uri, paramsKey, paramsVal);

            string signature, timestamp;
            // The signature and timestamp are produced from the final URI and then fed into
            // Hash.Get, so this call must follow the URI build and precede the context creation.
            restFactory.CreateRestSignature(uri, out timestamp, out signature);

            if (signature == null || timestamp == null)
                throw new QuamevelServerException("ResetAndLogin 실패", null, null, null, null, null);

            string hash = Hash.Get(uri, signature, timestamp);
            IRestRequestContext context = restFactory.CreateRestRequestContextWithoutLogin(uri, hash);
            string url = context.Url;

            context.ContentType = "application/x-www-form-urlencoded"; // GET
            context.Method = "GET";

            using (var request = restFactory.CreateRestRequest(context))
            {
                IRestResponseContext response = request.SendAndReceive();

                if (response == null)
                    throw new QuamevelServerException("cno 가져오기 실패", url, null, null, null, null);

                HttpStatusCode httpStatusCode;
                // The TryParse result is ignored. An unparseable ResultCode leaves httpStatusCode
                // at 0, which is not OK, so the method throws. Both "200" and "OK" parse to
                // HttpStatusCode.OK.
                Enum.TryParse(response.ResultCode, out httpStatusCode);
                if (httpStatusCode != HttpStatusCode.OK)
                    throw new QuamevelServerException("cno 가져오기 실패", url, response.ResultCode, response.ResultMsg, response.ResultData, null);


                List<IDictionary<string, object>> items = null;
                // The reply is read as a JSON array of objects, and only element 0 is used. An
                // empty array fails at the index, and an element without company_no fails at the
                // key lookup.
                items = JsonConvert.DeserializeObject<List<IDictionary<string, object>>>(response.ResultData.ToString());
                string cno = items[0]["company_no"].ToString();

                return cno;
            }
        }

        public static ResponseResult PostUserInfo(this IRestClient restClient)
        {
            IQuamevelClient quamevelClient = restClient.QuamevelClient;
            IRestFactory restFactory = quamevelClient.RestFactory;

            string path = "/auth/login/userinfo";
            IRestRequestContext context;
            bool isCanceled;
            // When login is required, the context is created through the login path, which can
            // report that the user cancelled. Otherwise no login is attempted.
            if (restClient.로그인필요)
            {
                context = restFactory.CreateRestRequestContext(path, out isCanceled);
                if (isCanceled)
                    throw new QuamevelServerException("ResetAndLogin 실패: 사용자가 취소하였습니다.", path, null, null, null, null);
            }
            else
                context = restFactory.CreateRestRequestContextWithoutLogin(path);

            string url = context.Url;

            context.ContentType = "application/x-www-form-urlencoded"; // POST
            context.Method = "POST";


            string[] paramsKey = new string[] { "AUTH_A_TOKEN" };
            string[] paramsVal = new string[] { context.Headers["device-token"].ToString() }; //기기 토큰만 넣어서 보더라구..

            // The single AUTH_A_TOKEN pair is encoded into the request body, because this POST
            // carries its parameters as form data rather than in the URI.
            context.Data = restFactory.UriBuilder.BuildParams(paramsKey, paramsVal);

            using (var request = restFactory.CreateRestRequest(context))
            {
                IRestResponseContext response = request.SendAndReceive();

                if (response == null)
                    throw new QuamevelServerException("ResetAndLogin 실패", url, null, null, null, null);

                HttpStatusCode httpStatusCode;
                Enum.TryParse(response.ResultCode, out httpStatusCode);
                if (httpStatusCode != HttpStatusCode.OK)
                    throw new QuamevelServerException("ResetAndLogin 실패", url, response.ResultCode, response.ResultMsg, response.ResultData, null);

                if (response.ResultData == null)
                    throw new QuamevelServerException("ResetAndLogin 실패: ResultData is null", url, response.ResultCode, response.ResultMsg, response.ResultData, null);

                var text = response.ResultData.ToString();

                Dictionary<string, object> userInfo = null;
                DataTable companyList = null;
                // Every exception raised while parsing is caught and logged, including the
                // company_list exception thrown just below. For example, if the text parses but
                // company_list is empty, userInfo is set, the throw is swallowed, and the method
                // returns with resultData null.
                try
                {
                    userInfo = JsonConvert.DeserializeObject<Dictionary<string, object>>(text);
                    if (userInfo["company_list"] == null || userInfo["company_list"].ToString() == String.Empty)
                        throw new QuamevelServerException("company_list 없음", url, response.ResultCode, response.ResultMsg, response.ResultData, null);

                    companyList = JsonConvert.DeserializeObject<DataTable>(userInfo["company_list"].ToString());
                }
                catch (Exception e)
                {
                    var logger = quamevelClient.Logger;
                    if (logger != null)
                    {
                        logger.WriteLine(text);
                        logger.WriteLine(e);
                    }
                }


                // Only a failure to parse the top-level object reaches this throw. Failures in
                // company_list alone still produce a result.
                if (userInfo == null)
                    throw new QuamevelServerException("ResetAndLogin 실패", url, response.ResultCode, response.ResultMsg, response.ResultData, null);

                // resultData holds the company DataTable, or null when company_list was missing or
                // could not be converted.
                return new ResponseResult()
                {
                    resultCode = response.ResultCode,
                    resultMsg = response.ResultMsg,
                    resultData = companyList
                };
            }
        }
    }

    /// <summary>
    /// Carries a status code, a message and an untyped payload. In PostUserInfo the payload is the
    /// company DataTable.
    /// </summary>
    public class ResponseResult
    {
        public string resultCode { set; get; }
        public string resultMsg { set; get; }
        public object resultData { set; get; }
    }

    /// <summary>
    /// Bundles a result string and message with a DataSet and a raw JSON string. Nothing in the
    /// methods above fills it.
    /// </summary>
    public class ETIResult
    {
        public string result { set; get; }
        public string result_Msg { set; get; }
        public DataSet result_DS { set; get; }
        public string result_json { set; get; }
    }

    public class ObjectStorageResult
    {
        public string serverMsg;
        public string resultCode;
        public List<object> resultList;
    }
}
