/*
 * Builds and sends REST requests for three lookups (the organization list, department codes and
 * employee search) and turns each JSON response into a typed array. Each public lookup fills a
 * RequestInfo with its parameter pairs, method, path and ApiType, then hands it to 조회. 조회 builds
 * the URL or form body, sends the request on the user session and picks the deserialization target
 * from ApiType. If a lookup fails, the failure is first reported through SendLog, which posts the
 * exception text to a log endpoint via CallApi on a new client without login, and then rethrown to
 * the caller.
 */
using Zalvinor.Quamevel.Helper;
using Zalvinor.Quamevel.Rest;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Zalvinor.Quamevel.Common;

namespace Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk
{
    class QuamevelAPI
    {

        /// <summary>
        /// Queries the organization list with two fixed T flags plus one company number, and casts
        /// 조회's result for ApiType.회사조회.
        /// </summary>
        public static 회사Infomation[] 회사조회(IRestClient restClient, string cno, string taxcno)
        {
            try
            {
                Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
                keyValuePairs.Add("is_search_connect_company", "T");
                keyValuePairs.Add("is_employee_cnt", "T");

                // A non-empty taxcno takes precedence over cno. For example, cno "100" with taxcno
                // "200" sends cno=200, while a null or empty taxcno sends cno=100.
                if(!string.IsNullOrEmpty(taxcno))
                {
                    keyValuePairs.Add("cno", taxcno);
                }
                else
                {
                    keyValuePairs.Add("cno", cno);
                }

                RequestInfo getDownItemPriceRequestInfo = new RequestInfo();
                getDownItemPriceRequestInfo.keyValuePairs = keyValuePairs;
                getDownItemPriceRequestInfo.Method = HttpMethod.GET;
                getDownItemPriceRequestInfo.URI = "/common/company/organizationmanagement/organization/list";
                getDownItemPriceRequestInfo.ApiType = ApiType.회사조회;

                return (회사Infomation[])조회(restClient, getDownItemPriceRequestInfo);
            }
            catch(Exception ex)
            {
                // The original cno and taxcno are logged, not the value chosen for the query, and
                // then the exception is rethrown.
                SendLog(ex.ToString(), cno, taxcno);
                throw ex ;
            }
            
            
        }

        public static 부서Infomation[] 부서조회(IRestClient restClient, string companyNo, string organization_no, string taxcno)
        {
            try
            {
                Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
                // organization_no is added exactly as given, even when it is null or empty, and
                // has no fallback.
                keyValuePairs.Add("organizationNo", organization_no);
                keyValuePairs.Add("employeeStatus", "2");


                // The chosen number goes into both cno and companyNo, so the two parameters always
                // carry the same value.
                if (!string.IsNullOrEmpty(taxcno))
                {
                    keyValuePairs.Add("cno", taxcno);
                    keyValuePairs.Add("companyNo", taxcno);
                }
                else
                {
                    keyValuePairs.Add("cno", companyNo);
                    keyValuePairs.Add("companyNo", companyNo);
                }

                RequestInfo getDownItemPriceRequestInfo = new RequestInfo();
                getDownItemPriceRequestInfo.keyValuePairs = keyValuePairs;
                getDownItemPriceRequestInfo.Method = HttpMethod.GET;
                getDownItemPriceRequestInfo.URI = "/common/company/organizationmanagement/tree/department/deptCode";
                getDownItemPriceRequestInfo.ApiType = ApiType.부서조회;


                // This cast works because 조회 unwraps the userList entry for ApiType.부서조회 before
                // returning.
                return (부서Infomation[])조회(restClient, getDownItemPriceRequestInfo);
            }
            catch (Exception ex)
            {
                SendLog(ex.ToString(), companyNo, taxcno);
                throw ex;
            }
          
        }

        public static 직원Infomation[] 직원조회(IRestClient restClient, string cno, string name, string taxcno)
        {
            try
            {
                Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
                // Only the search keyword is URL-encoded here; the T flags and cno are passed as
                // they are.
                keyValuePairs.Add("searchKeyword", HttpUtility.UrlEncode(name));
                keyValuePairs.Add("is_full_path", "T");
                keyValuePairs.Add("exceptResigner", "T");

                if(!string.IsNullOrEmpty(taxcno))
                {
                    keyValuePairs.Add("cno", taxcno);
                }
                else
                {
                    keyValuePairs.Add("cno", cno);
                }

                RequestInfo getDownItemPriceRequestInfo = new RequestInfo();
                getDownItemPriceRequestInfo.keyValuePairs = keyValuePairs;
                getDownItemPriceRequestInfo.Method = HttpMethod.GET;
                getDownItemPriceRequestInfo.URI = "/common/company/organizationmanagement/tree/employee/search";
                getDownItemPriceRequestInfo.ApiType = ApiType.직원조회;


                return (직원Infomation[])조회(restClient, getDownItemPriceRequestInfo);
            }
            catch (Exception ex)
            {
                SendLog(ex.ToString(), cno, taxcno);
                throw ex;
            }
          
            
        }


        /// <summary>
        /// Sends one request described by requestInfo on the user session and returns the
        /// deserialized payload as object; each caller casts it to the array type matching the
        /// ApiType it set.
        /// </summary>
        public static object 조회(IRestClient restClient, RequestInfo requestInfo)
        {
            IRestFactory restFactory = restClient.QuamevelClient.RestFactory;
            string url = requestInfo.URI;
            // Keys and Values of the same unchanged Dictionary enumerate in matching order, so
            // array[i] and values[i] always form one pair.
            object[] toArray = requestInfo.keyValuePairs.Keys.ToArray<string>();
            object[] array = toArray;
            toArray = requestInfo.keyValuePairs.Values.ToArray<string>();
            object[] values = toArray;
            
            // GET puts the pairs into the query string, while POST sends them as the form body
            // further down.
            if (requestInfo.Method == HttpMethod.GET)
            {
                url = restFactory.UriBuilder.Build(url, array, values);
            }
          

            bool flag;
            IRestRequestContext restRequestContext = restFactory.CreateRestRequestContextOnUserSession(url, out flag);
            // url2 is the URL the context actually targets and is kept for the error raised on a
            // null response.
            string url2 = restRequestContext.Url;

            restRequestContext.ContentType = "application/x-www-form-urlencoded";
            // Any other HttpMethod value leaves Method as the context was created with it.
            switch(requestInfo.Method)
            {
                case HttpMethod.GET: restRequestContext.Method = "GET"; break;
                case HttpMethod.POST:
                    restRequestContext.Method = "POST"; break;
            }

            if(requestInfo.Method == HttpMethod.POST)
            {
                restRequestContext.Data = restFactory.UriBuilder.BuildParams(array, values);
            }
            // The three 처리지연안내 settings are copied from the client onto this request context.
            restRequestContext.처리지연안내사용 = restClient.처리지연안내사용;
            restRequestContext.처리지연안내최대무시시간 = restClient.처리지연안내최대무시시간;
            restRequestContext.처리지연안내메세지 = restClient.처리지연안내메세지;
            IRestRequest restRequest = restFactory.CreateRestRequest(restRequestContext);

            // The response is read and deserialized inside the using block, before the request is
            // disposed.
            using (restRequest)
            {
                IRestResponseContext restResponseContext = restRequest.SendAndReceive();
                // A null response context becomes a QuamevelServerException that carries url2.
                if (restResponseContext == null)
                {
                    throw new Zalvinor.Quamevel.Exceptions.QuamevelServerException("키락조회 실패", url2, null, null, null, null);
                }

                object result = null;
                try
                {
                    var returnData = restResponseContext.ResultData.ToString();

                    // An ApiType without a case here leaves result null.
                    switch (requestInfo.ApiType)
                    {
                        case ApiType.직원조회:
                            result = Newtonsoft.Json.JsonConvert.DeserializeObject<직원Infomation[]>(returnData);
                            break;
                        case ApiType.부서조회:
                            // Department data arrives wrapped in an object, and only its userList
                            // array is returned; a response without that key throws
                            // KeyNotFoundException.
                            result = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk.부서Infomation[]>>(returnData);
                            result = ((Dictionary<string, Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk.부서Infomation[]>)result)["userList"];
                            break;
                        case ApiType.회사조회:
                            result = Newtonsoft.Json.JsonConvert.DeserializeObject<회사Infomation[]>(returnData);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return result;
            }
        }


        /// <summary>
        /// Posts msg to the log endpoint, nesting a JSON object of exception, cno, ctaxnum and
        /// system (fixed to print) inside the data field.
        /// </summary>
        public static void SendLog(string msg, string cno, string taxCno)
        {
            Dictionary<string, string> keyValuePairs = new Dictionary<string, string>
                {
                    { "index", "sao_exception" },
                    {"type", "exception" }
                };

            Dictionary<string, string> dd = new Dictionary<string, string>();

            // After lower-casing, & becomes $ and % becomes the full-width ％, which keeps both
            // characters out of the text because they separate and escape values in
            // form-urlencoded data.
            dd.Add("exception", msg.ToLower().Replace('&', '$').Replace('%', '％'));
            dd.Add("cno", cno);
            dd.Add("ctaxnum", taxCno);
            dd.Add("system","print");
            keyValuePairs.Add("data", Newtonsoft.Json.JsonConvert.SerializeObject(dd));
            // The log call is always signed, and the text CallApi returns is discarded.
            QuamevelAPI.CallApi(keyValuePairs, true);
        }


        /// <summary>
        /// Posts keyValues as a form body to /logsystem/post/ on a newly created client, outside
        /// any user session, and returns the raw response text.
        /// </summary>
        private static string CallApi(Dictionary<string, string> keyValues, bool withSignature)
        {

            QuamevelClientHelper.Initialize();    // api 서버 설정 필수
            IRestClient restClient = QuamevelClientHelper.QuamevelClient.RestFactory.CreateRestClient();

            IRestFactory restFactory = restClient.QuamevelClient.RestFactory;
            string url = "/logsystem/post/";

            string signature = null;
            string userlock;
            string timestamp;

            // When signed, the URL, userlock and timestamp produced by CreateRestSignature are
            // hashed together; otherwise signature stays null and the unsigned context is chosen
            // below.
            if (withSignature)
            {
                restFactory.CreateRestSignature(url, out timestamp, out userlock);
                signature = Zalvinor.Quamevel.Common.Hash.Get(url, userlock, timestamp);
            }

            IRestRequestContext restRequestContext;
            if (signature != null)
            {
                restRequestContext = restFactory.CreateRestRequestContextWithoutLogin(url, signature);
            }
            else
            {
                restRequestContext = restFactory.CreateRestRequestContextWithoutLogin(url);
            }
            var requestUrl = restRequestContext.Url;
            restRequestContext.ContentType = "application/x-www-form-urlencoded";

            restRequestContext.Method = "POST";
            {
                // As in 조회, the keys and values of one Dictionary line up by index.
                object[] toArray = keyValues.Keys.ToArray<string>();
                object[] array = toArray;
                toArray = keyValues.Values.ToArray<string>();
                object[] values = toArray;

                restRequestContext.Data = restFactory.UriBuilder.BuildParams(array, values);
            }
            restRequestContext.처리지연안내사용 = restClient.처리지연안내사용;
            restRequestContext.처리지연안내최대무시시간 = restClient.처리지연안내최대무시시간;
            restRequestContext.처리지연안내메세지 = restClient.처리지연안내메세지;
            IRestRequest restRequest = restFactory.CreateRestRequest(restRequestContext);

            using (restRequest)
            {
                // Send is used here rather than SendAndReceive, and the raw text is read from the
                // response context it returns.
                IRestResponseContext restResponseContext = restRequest.Send();
                return restResponseContext.Read().Raw;
            }
        }
    }
}
