/*
 * Creates scraping service objects by loading a per-service plugin DLL from the application folder
 * through reflection, and caches each instance under a name key so later requests reuse it. It
 * also runs single scraping requests by one of two routes. With parameter 2 equal to "04" and API
 * mode reported by DZ_PKCS, the request is sent as a SOAP call to SFWUrl and the JSON reply is
 * parsed into a DataTable. Otherwise the request is delegated to SendDataCLS. After each
 * SendDataCLS request the build/login status text is stored in the static _GetBuildData, and
 * getBuildDT_Before carries the last value into the next call. Smaller helpers build one-cell
 * result tables, encrypt a parameter list for logging, and post status strings to a host window
 * with SendMessage.
 */
using System;
using System.IO;
using System.Reflection;
using Melralia.BravoVex.Scraping.Base;
using Melralia.BravoVex.Scraping.Exception;
using Melralia.BravoVex.Scraping.Interface;
using Melralia.BravoVex.Scraping.Auth;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Web;


using Logger = Melralia.BravoVex.Scraping.Auth.Logger;
namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// Only static members are used, and the private constructor below blocks instances, so every
    /// caller shares the same pools and status fields.
    /// </summary>
    public sealed class ServiceFactory
    {
        /// <summary>
        /// Holds the _GetBuildData value from the previous SendDataCLS request. When a new request
        /// reports "[LOGIN X]", this earlier text is reused with its login marker flipped instead
        /// of taking the new text.
        /// </summary>
        private static string getBuildDT_Before = string.Empty;
        public static IService _objScrap;
        public static SendDataCLS.pData refData;
        /// <summary>
        /// Location codes read by SendRetrieveData(Param, Location): only ENG is kept as given, and
        /// null, empty or any other value falls back to KOR.
        /// </summary>
        public const string KOR = "1";
        public const string ENG = "2";

        /// <summary>
        /// Mirrors the Win32 COPYDATASTRUCT layout passed by reference to SendMessage. lpData is
        /// marshalled as an ANSI string, so cbData must count ANSI bytes, not characters.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public uint cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        /// <summary>
        /// Win32 SendMessage is synchronous: EventMsg waits until the target window has handled the
        /// message.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// Message id posted by EventMsg. The receiving window must listen for this same value.
        /// </summary>
        public const int WM_SCRAPINGSTATE = 0x0464;


        #region networki 제품 폴더명
        /// <summary>
        /// iNi 6.0
        /// </summary>
        public const string MUX_INI6 = "INI60";

        /// <summary>
        /// iNi 7.0
        /// </summary>
        public const string MUX_INI7 = "INI70";

        /// <summary>
        /// XEC
        /// </summary>
        public const string MUX_XEC = "XEC";

        /// <summary>
        /// Bizbox ERP
        /// </summary>
        public const string MUX_ETC = "ETC";

        /// <summary>
        /// IU
        /// </summary>
        public const string MUX_MGL = "MGL";

        /// <summary>
        /// CONNECT
        /// </summary>
        public const string MUX_SCK = "SCK";

        /// <summary>
        /// ERP-u 포스101
        /// </summary>
        public const string MUX_TEK = "TEK";


        #endregion

        /// <summary>
        /// Instance caches for the two CreateService overloads. Each is created lazily on first
        /// use, and they are kept separate, so the same service name can sit in both.
        /// </summary>
        private static Dictionary<string, IService> _servicePool = null;
        private static Dictionary<string, IService_T> _servicePool_T = null;

        private ServiceFactory()
        {
        }

        /// <summary>
        /// Returns the cached IService_T for serviceName or builds one. The DLL
        /// "Melralia.BravoVex.Scraping.Service.{name}.dll" is loaded from the start folder, its
        /// "{assembly}.ServiceFactory" type is instantiated, and its parameterless CreateInstance
        /// is invoked. Unlike the two-argument overload, load and type errors here are not wrapped
        /// in CannotCreateServiceException.
        /// </summary>
        public static IService_T CreateService(string serviceName)
        {
            // On the first call the pool is empty, so the cache lookup can be skipped safely.
            if (_servicePool_T == null)
            {
                _servicePool_T = new Dictionary<string, IService_T>();
            }
            else if (_servicePool_T.ContainsKey(serviceName))
            {
                return _servicePool_T[serviceName];
            }

            // Example: serviceName "ABC" gives the file "<start
            // path>\Melralia.BravoVex.Scraping.Service.ABC.dll" and the factory type
            // "Melralia.BravoVex.Scraping.Service.ABC.ServiceFactory".
            string serviceAssembly = string.Format("Melralia.BravoVex.Scraping.Service.{0}", serviceName);
            string libraryPath = string.Format(Util.StartAssemblyPath() + "\\{0}.dll", serviceAssembly);
            
            string serviceFactory = string.Format("{0}.ServiceFactory", serviceAssembly);

            if (!File.Exists(libraryPath))
            {
                throw new CannotCreateServiceException(ERRMSG.ECE9002);
            }

            // GetType is called with throwOnError true, so a missing type throws from here.
            Type serviceFactoryType = Assembly.LoadFrom(libraryPath).GetType(serviceFactory, true);

            if (serviceFactoryType == null)
            {
                throw new CannotCreateServiceException(ERRMSG.ECE9003);
            }

            // Passing true lets Activator use a non-public parameterless constructor, so the
            // plugin's factory can keep its constructor private like this class does.
            Object instance = Activator.CreateInstance(serviceFactoryType, true);

            if (instance == null)
            {
                throw new CannotCreateServiceException(ERRMSG.ECE9004);
            }

            // GetMethod with only a name finds public methods, so the plugin's CreateInstance must
            // be public.
            MethodInfo createInstance = serviceFactoryType.GetMethod("CreateInstance");

            if (createInstance == null)
            {
                throw new CannotCreateServiceException(ERRMSG.ECE9005);
            }

            IService_T service = null;
            try
            {
                service = (IService_T)createInstance.Invoke(instance, null);
            }
            catch (System.Exception ex)
            {
                // Reflection wraps exceptions thrown inside CreateInstance in a
                // TargetInvocationException. Rethrowing the inner one hands the plugin's own error
                // to the caller.
                if (ex.InnerException != null)
                {
                    throw ex.InnerException;
                }
                else
                {
                    throw new CannotCreateServiceException(ERRMSG.ECE9006);
                }
            }

            // Only reached after a successful invoke, so failed creations are never cached and are
            // retried on the next call.
            _servicePool_T.Add(serviceName, service);

            return service;
        }

        /// <summary>
        /// Acts on the pool of the two-argument overload only. sServiceName must be the full key,
        /// e.g. "ABC_2" when the service was created with paramIndex "2". Instances cached by the
        /// one-argument overload are not affected.
        /// </summary>
        public static void RemoveService(string sServiceName)
        {
            if (_servicePool != null && _servicePool.ContainsKey(sServiceName))
            {
                _servicePool.Remove(sServiceName);
            }
        }

        /// <summary>
        /// Clears only the two-argument overload's pool. Later CreateService calls reload the
        /// instances through reflection.
        /// </summary>
        public static void RemoveAllService()
        {
            if (_servicePool != null && _servicePool.Count > 0)
            {
                _servicePool.Clear();
            }
        }

        /// <summary>
        /// 서비스 생성
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static IService CreateService(string serviceName, string paramIndex)
        {
            // The key includes paramIndex, so one DLL can have several cached instances. For
            // example ("ABC", "2") is stored as "ABC_2", and ("ABC", null) or ("ABC", "") as
            // "ABC".
            string serviceKey = "";

            if (string.IsNullOrEmpty(paramIndex))
                serviceKey = serviceName;
            else
                serviceKey = serviceName + "_" + paramIndex;

            if (_servicePool == null)
            {
                _servicePool = new Dictionary<string, IService>();
            }
            else if (_servicePool.ContainsKey(serviceKey))
            {
                return _servicePool[serviceKey];
            }

            string serviceAssembly = string.Format("Melralia.BravoVex.Scraping.Service.{0}", serviceName);
            string libraryPath = string.Format(Util.StartAssemblyPath() + "\\{0}.dll", serviceAssembly);
            string serviceFactory = string.Format("{0}.ServiceFactory", serviceAssembly);

            if (!File.Exists(libraryPath))
            {
                // The missing path is logged before throwing, because ECE9002 alone does not say
                // which file was looked for.
                Logger.Instance.WriteLine(libraryPath);
                throw new CannotCreateServiceException(ERRMSG.ECE9002);
            }

            Type serviceFactoryType = null;
            
            // Every failure in this block, including the exceptions thrown inside it, is rethrown
            // as CannotCreateServiceException with ECE9003. Callers therefore see one error code
            // per loading stage.
            try
            {
                Assembly library = Assembly.LoadFrom(libraryPath);

                if (library == null)
                {
                    throw new CannotCreateServiceException(ERRMSG.ECE9003);
                }

                serviceFactoryType = library.GetType(serviceFactory, true);

                if (serviceFactoryType == null)
                {
                    throw new CannotCreateServiceException(ERRMSG.ECE9003);
                }
            }
            catch (System.Exception)
            {
                throw new CannotCreateServiceException(ERRMSG.ECE9003);
            }

            Object instance = null;
            try
            {
                instance = Activator.CreateInstance(serviceFactoryType, true);
                if (instance == null)
                {
                    throw new CannotCreateServiceException(ERRMSG.ECE9004);
                }
            }
            catch (System.Exception)
            {
                throw new CannotCreateServiceException(ERRMSG.ECE9004);
            }

            MethodInfo createInstance = null;
            try
            {
                createInstance = serviceFactoryType.GetMethod("CreateInstance");
                if (createInstance == null)
                {
                    throw new CannotCreateServiceException(ERRMSG.ECE9005);
                }
            }
            catch (System.Exception)
            {
                throw new CannotCreateServiceException(ERRMSG.ECE9005);
            }


            IService service = null;
            // paramIndex is the one argument passed, so the plugin's CreateInstance must take a
            // single string parameter. A null paramIndex is passed as null.
            object[] param = { paramIndex };

            try
            {
                service = (IService)createInstance.Invoke(instance, param);
            }
            catch (System.Exception ex)
            {
                // As in the one-argument overload, the plugin's own exception is surfaced when
                // there is one, and ECE9006 is used only when there is no inner exception.
                if (ex.InnerException != null)
                {
                    throw ex.InnerException;
                }
                else
                {
                    throw new CannotCreateServiceException(ERRMSG.ECE9006);
                }
            }

            try
            {
                // A failure to add the instance to the pool is reported as ECE9001, and the
                // created instance is not returned in that case.
                _servicePool.Add(serviceKey, service);
            }
            catch 
            {
                throw new CannotCreateServiceException(ERRMSG.ECE9001);
            }


            return service;
        }

        #region 멀티스크래핑 로직


        /// <summary>
        /// Uses a non-multiplexed SendDataCLS and copies its build text straight into
        /// _GetBuildData. Unlike the public overloads it skips the "[LOGIN X]" carry-over and
        /// leaves getBuildDT_Before unchanged.
        /// </summary>
        private static string SendRetrieveData(object[] Param, bool HomeCheck)
        {
            string retData = string.Empty;
            SendDataCLS cls = new SendDataCLS();
            cls.bMuxUse = false;

            // _GetBuildData is cleared before the call. If SendDataCLS throws, the field stays
            // empty and does not keep the status of an earlier request.
            _GetBuildData = string.Empty;
            retData = cls.SendRetrieveData(Param, HomeCheck);
            _GetBuildData = cls.GetBuildData;

            return retData;
        }

        /// <summary>
        /// 멀티 쓰레드 스크래핑
        /// </summary>
        /// <param name="_paraminputList"></param>
        /// <returns></returns>
        public static List<DataTable> SendRetrieveDataMulti(List<string[]> _paraminputList)
        {
            // Default retry count and timeout for the one-argument overload. The third
            // CLS_MultiScrap argument is true here and false in SendRetrieveDataMultiNI, which is
            // the only difference between the two.
            int _RetryCount = 2;
            int _Timeout = 300;
            CLS_MultiScrap _multiScrapping = new CLS_MultiScrap(_RetryCount, _Timeout, true);
            return _multiScrapping.multiScarping(_paraminputList);
        }

        /// <summary>
        /// 멀티 쓰레드 스크래핑
        /// </summary> 
        /// <param name="_paraminputList">스크래핑 파라미터 정보</param>
        /// <param name="_paramRetryCount">쓰레드 Retry 횟수</param>
        /// <param name="_paramTimeout">쓰레드 Timeout 시간</param>
        /// <returns></returns>
        public static List<DataTable> SendRetrieveDataMulti(List<string[]> _paraminputList, int _paramRetryCount, int _paramTimeout)
        {

            CLS_MultiScrap _multiScrapping = new CLS_MultiScrap(_paramRetryCount, _paramTimeout, true);
            return _multiScrapping.multiScarping(_paraminputList);
        }


        public static List<DataTable> SendRetrieveDataMultiNI(List<string[]> _paraminputList, int _paramRetryCount, int _paramTimeout)
        {

            CLS_MultiScrap _multiScrapping = new CLS_MultiScrap(_paramRetryCount, _paramTimeout,false);
            return _multiScrapping.multiScarping(_paraminputList);
        }
    
        #endregion


        /// <summary>
        /// 멀티 조회 메소드
        /// </summary>
        /// <param name="Param"></param>
        /// <returns></returns>
        public static DataTable[] SendRetrieveDataMux(object[,] Param)
        {
            // Sends a two-dimensional batch of requests in one SendDataCLS call. The _GetBuildData
            // and getBuildDT_Before fields are not updated.
            SendDataCLS cls = new SendDataCLS();

            return cls.SendRetrieveDataMux(Param);
        }


        /// <summary>
        /// API 모드 스크래핑 웹서비스(SFW.asmx) 주소 설정.
        /// </summary>
        public static string SFWUrl = "http://203.0.113.10/SFW.asmx";
        /// <summary>
        /// Static and shared by all callers, so it reflects only the most recent single-request
        /// call.
        /// </summary>
        public static string _GetBuildData = string.Empty;
        public static string _mLocation = string.Empty;
        

        public static DataTable SendRetrieveData(object[] Param, string Location)
        {
            // Stores the normalized location in _mLocation, then runs the normal params overload
            // with the same Param array.
            if (string.IsNullOrEmpty(Location)) _mLocation = KOR;
            else if (Location == ENG) _mLocation = Location;
            else _mLocation = KOR;

            return SendRetrieveData(Param);
        }

        /// <summary>
        /// 스크래핑
        /// </summary>
        /// <param name="Param"></param>
        /// <returns></returns>
        public static DataTable SendRetrieveData(params object[] Param)
        {
            // Param[2] is read before any branch, so Param needs at least three elements. The API
            // route also reads indices 0 to 18, which requires 19 elements.
            if (Param[2].ToString() == "04")
            {

                bool isAPI = false;
                string sAPIGRP = "test";
                // The starting values are overwritten through the out parameters. Only an isAPI of
                // true leads to the SOAP route, and otherwise the request falls through to
                // SendDataCLS below.
                DZ_PKCS.IsAPI(out isAPI, out sAPIGRP);
                
                if(isAPI == true)
                {

                    string xmlData = String.Empty;
                    string resultData = String.Empty;

                    HTTPHandler httpHandler = new HTTPHandler();
                    // Clearing the headers first keeps the handler's header list to the two
                    // headers set for this SOAP call.
                    httpHandler.ClearRequestHeader();

                    httpHandler.AddRequestHeader(@"Content-Type", @"text/xml;charset=utf-8");
                    httpHandler.AddRequestHeader(@"SOAPAction", @"http://tempuri.org/ScrapingRequest");


                    xmlData = @"<?xml version=""1.0"" encoding=""utf-8""?>";
                    xmlData += @"<soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">";
                    xmlData += @"<soap:Body>";
                    xmlData += @"<ScrapingRequest xmlns=""http://tempuri.org/"">";
                    xmlData += @"<InputString>";

                    // Builds a JSON object inside the SOAP InputString element. A fresh GUID gives
                    // each request a distinct SCID, and SC00 to SC18 copy Param[0] to Param[18] in
                    // order.
                    xmlData += "{\"SCID\":\"" + System.Guid.NewGuid().ToString() + "\",";
                    xmlData += "\"SCGR\":\"" + sAPIGRP + "\",";
                    xmlData += "\"SCCD\":\"company_code\",";
                    xmlData += string.Format("\"SC00\":\"{0}\",", Param[0]);
                    xmlData += string.Format("\"SC01\":\"{0}\",", Param[1]);
                    xmlData += string.Format("\"SC02\":\"{0}\",", Param[2]);
                    xmlData += string.Format("\"SC03\":\"{0}\",", Param[3]);
                    xmlData += string.Format("\"SC04\":\"{0}\",", Param[4]);
                    xmlData += string.Format("\"SC05\":\"{0}\",", Param[5]);
                    // Only Param[6] is HTML-encoded, so characters such as < or & in it cannot
                    // break the surrounding XML. The other values are inserted as their ToString
                    // text.
                    xmlData += "\"SC06\":\"" + HttpUtility.HtmlEncode(Param[6].ToString()) + "\",";
                    xmlData += string.Format("\"SC07\":\"{0}\",", Param[7]);
                    xmlData += string.Format("\"SC08\":\"{0}\",", Param[8]);
                    xmlData += string.Format("\"SC09\":\"{0}\",", Param[9]);
                    xmlData += string.Format("\"SC10\":\"{0}\",", Param[10]);
                    xmlData += string.Format("\"SC11\":\"{0}\",", Param[11]);
                    xmlData += string.Format("\"SC12\":\"{0}\",", Param[12]);
                    xmlData += string.Format("\"SC13\":\"{0}\",", Param[13]);
                    xmlData += string.Format("\"SC14\":\"{0}\",", Param[14]);
                    xmlData += string.Format("\"SC15\":\"{0}\",", Param[15]);
                    xmlData += string.Format("\"SC16\":\"{0}\",", Param[16]);
                    xmlData += string.Format("\"SC17\":\"{0}\",", Param[17]);
                    xmlData += string.Format("\"SC18\":\"{0}\",", Param[18]);
                    xmlData += "\"SCRT\":\"SR\"}";

                    xmlData += @"</InputString>";
                    xmlData += @"</ScrapingRequest>";
                    xmlData += @"</soap:Body>";
                    xmlData += @"</soap:Envelope>";

                    // The operation name is passed as a query string on SFWUrl, together with the
                    // SOAPAction header set above.
                    httpHandler.Send(SFWUrl + "?op=ScrapingRequest", xmlData);

                    resultData = httpHandler.ResponseText;

                    resultData.Contains("<ScrapingRequestResult>");
                    // Takes the text between the ",\"DATA\":" marker and the closing
                    // "}</ScrapingRequestResult>" as the JSON rows to parse.
                    string replaceme = Parser.SubString(resultData, ",\"DATA\":", "}</ScrapingRequestResult>");


                    DataTable retTable = new DataTable();

                    retTable = JsonStringToDataTable(replaceme);

                    // An empty or unparsable reply becomes a one-cell "ERROR" table whose
                    // ParseException column holds the whole raw response for diagnosis.
                    if (retTable == null || retTable.Columns.Count == 0)
                    {
                        retTable = new DataTable("ERROR");
                        retTable.Columns.Add("ParseException");
                        retTable.Rows.Add(new object[] { resultData });
                        return retTable;
                    }

                    // The service reports errors as a first column whose name contains
                    // "Exception". DataNotFoundException alone is treated as success, because an
                    // empty result is a valid answer.
                    if (retTable.Columns[0].ColumnName == "DataNotFoundException")
                    {
                        retTable.TableName = "SUCCESS";
                    }
                    else if (retTable.Columns[0].ColumnName.Contains("Exception"))
                    {
                        retTable.TableName = "ERROR";
                    }
                    else
                    {
                        // The table name comes from 거래구분.Name for the transaction code in
                        // Param[10].
                        retTable.TableName = 거래구분.Name(Param[10].ToString());

                   
                        // For codes 11, 12 and 13, the card number in the first result row must
                        // match Param[11] after hyphens are removed from both. For example,
                        // "1234-5678" and "12345678" match.
                        if (Param[10].ToString() == "11" || Param[10].ToString() == "12" || Param[10].ToString() == "13")
                        {
                            if (!retTable.Rows[0]["카드번호"].ToString().Replace("-","").Equals(Param[11].ToString().Replace("-", "")))
                            {
                                retTable = new DataTable();    // 회원사 인증서와 조회내역의 고객 인증서가 다르면 Data Return 안함
                                retTable.Columns.Add("ParseException");
                                retTable.Rows.Add(new object[] { ERRMSG.EPE4006 });
                                return retTable;
                            }
                        }
                    }

                    return retTable;
                }
            }

            DataTable retData = null;


            SendDataCLS cls = new SendDataCLS();
         
            // This is the non-API route: no multiplexing, with authentication.
            cls.bMuxUse = false;
            cls.bAuth = true;
           


            _GetBuildData = string.Empty;
            retData = cls.SendRetrieveData(Param);

            // When the new call reports "[LOGIN X]", the previous status is kept with its marker
            // flipped. For example, a previous "X1 [LOGIN O]" becomes "X1 [LOGIN X]", so the
            // earlier build text stays visible.
            if (cls.GetBuildData.Contains("[LOGIN X]"))
            {
                _GetBuildData = getBuildDT_Before.Replace("[LOGIN O]", "[LOGIN X]");
            }
            else
            {
                _GetBuildData = cls.GetBuildData;
            }
            // Saved so the next call can fall back to it when that call reports a failed login.
            getBuildDT_Before = _GetBuildData;

            return retData;
        } //END Private

        /// <summary>
        /// A small splitter for a flat JSON array of objects whose values are all strings; it is
        /// not a general JSON parser. Trace: [{"A":"1","B":"2"},{"A":"3"}] gives columns A and B,
        /// and rows ("1","2") and ("3", empty).
        /// </summary>
        public static DataTable JsonStringToDataTable(string jsonString)
        {
            // Null or empty input returns null, and callers turn that into the ParseException
            // table.
            if (string.IsNullOrEmpty(jsonString)) return null;

            DataTable dt = new DataTable();
            // Drops the first and last characters, expected to be the array's [ and ].
            jsonString = jsonString.Substring(1, jsonString.Length - 2);
            // Each part is one object. After splitting on "},{", the outer braces are removed in
            // the loops below.
            string[] jsonParts = System.Text.RegularExpressions.Regex.Split(jsonString, @"},{");
            List<string> columnsNames = new List<string>();

            foreach (string row in jsonParts)
            {
                // First pass: collects the union of keys over all rows, in order of first
                // appearance, so rows with different keys still get a column for each key.
                foreach (string rowData in System.Text.RegularExpressions.Regex.Split(row.Replace("{", "").Replace("}", ""), "\",\""))
                {
                    try
                    {

                        int idx = rowData.IndexOf(":");
                        // idx - 1 drops the quote before the colon. For example, "A":"1 has idx 3,
                        // which gives "A, and then A after the quotes are removed.
                        string retName = rowData.Substring(0, idx - 1).Replace("\"", "");

                        if (!columnsNames.Contains(retName))
                        {
                            columnsNames.Add(retName);
                        }

                    }
                    catch (System.Exception)
                    {
                        // A piece with no colon makes Substring fail. In this first pass the whole
                        // parse then fails with the offending text.
                        throw new System.Exception(string.Format("Error Parsing Column Name : {0}", rowData));
                    }
                }
            }

            foreach (string columnsName in columnsNames)
            {
                dt.Columns.Add(columnsName);
            }


            foreach (string row in jsonParts)
            {
                string[] rowData = System.Text.RegularExpressions.Regex.Split(row.Replace("{", "").Replace("}", ""), "\",\"");
                DataRow dataRow = dt.NewRow();
                foreach (string rowReplace in rowData)
                {
                    try
                    {

                        int idx = rowReplace.IndexOf(":");
                        string retName = rowReplace.Substring(0, idx - 1).Replace("\"", "");

                        // Text after the first colon, with every quote removed, so a value may
                        // itself contain colons. Values are stored as strings, and a field that
                        // fails to parse is skipped silently and left empty.
                        string currentData = rowReplace.Substring(idx + 1).Replace("\"", "");

                        dataRow[retName] = currentData;

                    }
                    catch (System.Exception)
                    {
                    }
                }
                // A row is added for every object, even if all of its fields failed to parse.
                dt.Rows.Add(dataRow);
            }

            return dt;
        }



        /// <summary>
        /// Always uses SendDataCLS without authentication and without multiplexing. Unlike
        /// SendRetrieveData there is no API branch. It applies the same "[LOGIN X]" carry-over to
        /// _GetBuildData.
        /// </summary>
        public static DataTable SendRetrieveData_NonAuth(object[] Param)
        {


            DataTable retData = null;

                SendDataCLS cls = new SendDataCLS();
                cls.bMuxUse = false;
                cls.bAuth = false;

                _GetBuildData = string.Empty;
                retData = cls.SendRetrieveData(Param);
  
            if (cls.GetBuildData.Contains("[LOGIN X]"))
            {
                _GetBuildData = getBuildDT_Before.Replace("[LOGIN O]", "[LOGIN X]");
            }
            else
            {
                _GetBuildData = cls.GetBuildData;
            }
            getBuildDT_Before = _GetBuildData;

            return retData;


        } //END NonAuth
        /// <summary>
        /// 스크래핑 ini환경 또는 함수불러옴 
        /// </summary>
        /// <param name="Param"></param>
        /// <returns></returns>
        public static DataTable SendRetrieveDataNI(params object[] Param)
        {
            // Same flow as SendRetrieveData. The API branch is identical, and only the SendDataCLS
            // route differs by turning bMuxUse on.
            if (Param[2].ToString() == "04")
            {

                bool isAPI = false;
                string sAPIGRP = "test";
                DZ_PKCS.IsAPI(out isAPI, out sAPIGRP);
                
                if (isAPI == true )
                {

                    string xmlData = String.Empty;
                    string resultData = String.Empty;

                    HTTPHandler httpHandler = new HTTPHandler();
                    httpHandler.ClearRequestHeader();

                    httpHandler.AddRequestHeader(@"Content-Type", @"text/xml;charset=utf-8");
                    httpHandler.AddRequestHeader(@"SOAPAction", @"http://tempuri.org/ScrapingRequest");

                    xmlData = @"<?xml version=""1.0"" encoding=""utf-8""?>";
                    xmlData += @"<soap:Envelope xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">";
                    xmlData += @"<soap:Body>";
                    xmlData += @"<ScrapingRequest xmlns=""http://tempuri.org/"">";
                    xmlData += @"<InputString>";

                    xmlData += "{\"SCID\":\"" + System.Guid.NewGuid().ToString() + "\",";
                    xmlData += "\"SCGR\":\"" + sAPIGRP + "\",";
                    xmlData += "\"SCCD\":\"company_code\",";
                    xmlData += string.Format("\"SC00\":\"{0}\",", Param[0]);
                    xmlData += string.Format("\"SC01\":\"{0}\",", Param[1]);
                    xmlData += string.Format("\"SC02\":\"{0}\",", Param[2]);
                    xmlData += string.Format("\"SC03\":\"{0}\",", Param[3]);
                    xmlData += string.Format("\"SC04\":\"{0}\",", Param[4]);
                    xmlData += string.Format("\"SC05\":\"{0}\",", Param[5]);
                    xmlData += "\"SC06\":\"" +  HttpUtility.HtmlEncode(Param[6].ToString())  + "\",";

                    xmlData += string.Format("\"SC07\":\"{0}\",", Param[7]);
                    xmlData += string.Format("\"SC08\":\"{0}\",", Param[8]);
                    xmlData += string.Format("\"SC09\":\"{0}\",", Param[9]);
                    xmlData += string.Format("\"SC10\":\"{0}\",", Param[10]);
                    xmlData += string.Format("\"SC11\":\"{0}\",", Param[11]);
                    xmlData += string.Format("\"SC12\":\"{0}\",", Param[12]);
                    xmlData += string.Format("\"SC13\":\"{0}\",", Param[13]);
                    xmlData += string.Format("\"SC14\":\"{0}\",", Param[14]);
                    xmlData += string.Format("\"SC15\":\"{0}\",", Param[15]);
                    xmlData += string.Format("\"SC16\":\"{0}\",", Param[16]);
                    xmlData += string.Format("\"SC17\":\"{0}\",", Param[17]);
                    xmlData += string.Format("\"SC18\":\"{0}\",", Param[18]);
                    xmlData += "\"SCRT\":\"SR\"}";

                    xmlData += @"</InputString>";
                    xmlData += @"</ScrapingRequest>";
                    xmlData += @"</soap:Body>";
                    xmlData += @"</soap:Envelope>";

                    httpHandler.Send(SFWUrl + "?op=ScrapingRequest", xmlData);

                    resultData = httpHandler.ResponseText;

                    resultData.Contains("<ScrapingRequestResult>");
                    string replaceme = Parser.SubString(resultData, ",\"DATA\":", "}</ScrapingRequestResult>");

                    DataTable retTable = new DataTable();
                    
                    retTable = JsonStringToDataTable(replaceme);

                    if (retTable == null || retTable.Columns.Count == 0)
                    {
                        retTable = new DataTable("ERROR");
                        retTable.Columns.Add("ParseException");
                        retTable.Rows.Add(new object[] { resultData });
                        return retTable;
                    }

                    if (retTable.Columns[0].ColumnName == "DataNotFoundException")
                    {
                        retTable.TableName = "SUCCESS";
                    }
                    else if (retTable.Columns[0].ColumnName.Contains("Exception"))
                    {
                        retTable.TableName = "ERROR";
                    }
                    else
                    {
                        retTable.TableName = 거래구분.Name(Param[10].ToString());

                   
                        if (Param[10].ToString() == "11" || Param[10].ToString() == "12" || Param[10].ToString() == "13")
                        {
                            if (!retTable.Rows[0]["카드번호"].ToString().Replace("-","").Equals(Param[11].ToString().Replace("-", "")))
                            {
                                retTable = new DataTable();    // 회원사 인증서와 조회내역의 고객 인증서가 다르면 Data Return 안함
                                retTable.Columns.Add("ParseException");
                                retTable.Rows.Add(new object[] { ERRMSG.EPE4006 });
                                return retTable;
                            }
                        }
                    }

                    return retTable;
                }
            }
            
            DataTable retData = null;

            SendDataCLS cls = new SendDataCLS();
            // Multiplexed, authenticated route. This is the only setting that differs from the
            // fallback in SendRetrieveData.
            cls.bMuxUse = true;
            cls.bAuth = true;

            _GetBuildData = string.Empty;
            retData = cls.SendRetrieveData(Param);

            if (cls.GetBuildData.Contains("[LOGIN X]"))
            {
                _GetBuildData = getBuildDT_Before.Replace("[LOGIN O]", "[LOGIN X]");
            }
            else
            {
                _GetBuildData = cls.GetBuildData;
            }
            getBuildDT_Before = _GetBuildData;

            return retData;
        }



        /// <summary>
        /// Multiplexed without authentication. There is no API branch, and the login-status
        /// handling matches the other single-request methods.
        /// </summary>
        public static DataTable SendRetrieveDataNI_NonAuth(object[] Param)
        {


            DataTable retData = null;

                SendDataCLS cls = new SendDataCLS();
                cls.bMuxUse = true;
                cls.bAuth = false;

                _GetBuildData = string.Empty;
                retData = cls.SendRetrieveData(Param);
            


            if (cls.GetBuildData.Contains("[LOGIN X]"))
            {
                _GetBuildData = getBuildDT_Before.Replace("[LOGIN O]", "[LOGIN X]");
            }
            else
            {
                _GetBuildData = cls.GetBuildData;
            }
            getBuildDT_Before = _GetBuildData;

            return retData;

        } //END NonAuthI


        /// <summary>
        /// 테이블TITLE 생성
        /// </summary>
        /// <param name="Title"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static DataTable tTable(string Title, string Data)
        {
            DataTable resTable = null;

            // The table is named "SUCCESS" if Data contains "TRUE" in any letter case or contains
            // the ERRMSG.EDE3001 text, and "ERROR" otherwise. A null Data throws here.
            if ((Data.ToUpper().Contains("TRUE")) || (Data.Contains(ERRMSG.EDE3001)))     // 성공 및 연동
            {
                resTable = new DataTable("SUCCESS");
            }
            else
            {
                resTable = new DataTable("ERROR");
            }

            resTable.Columns.Add(Title);
            // Adds one empty row so that cell [0][0] exists for the value below.
            resTable.Rows.Add();
            byte[] arryByt = System.Text.Encoding.Default.GetBytes(Data);

            // The length test counts characters, but the cut counts bytes in the system default
            // encoding. For example, 300 characters of two bytes each become the first 200 bytes,
            // which is 100 characters. A cut inside a multibyte character leaves a replacement
            // character.
            if (Data.Length > 200)
            {
                Data = System.Text.Encoding.Default.GetString(arryByt, 0, 200);
            }

            resTable.Rows[0][0] = Data;

            return resTable;
        } //END FUNCTION


        /// <summary>
        /// Joins the inputs with "‡" after each one, with null or empty entries kept as empty
        /// slots. If Log.dat exists in the start folder the text is encrypted, otherwise "" is
        /// returned. Each element is cast to string by the foreach.
        /// </summary>
        public static string _LogWrite(object[] inputData)
        {
            
            string strvalue = string.Empty;
            try
            {
                // The presence of Log.dat is the only switch. Without it nothing is built and the
                // result is "".
                if (System.IO.File.Exists(Melralia.BravoVex.Scraping.Base.Util.StartAssemblyPath() + "\\Log.dat"))
                {
                    byte[] encrypted = null;
                    foreach (string param in inputData)
                    {
                        if (string.IsNullOrEmpty(param))
                            strvalue = strvalue + "‡";
                        else
                            strvalue = strvalue + param.ToString() + "‡";
                    }

                    // AES-size Rijndael in CBC mode with PKCS7 padding and a fixed key and IV, so
                    // the same input always yields the same ciphertext.
                    RijndaelManaged myRijndaelManaged = new RijndaelManaged();
                    myRijndaelManaged.Key = UTF8Encoding.UTF8.GetBytes("KEY_PLACEHOLDER_");
                    myRijndaelManaged.IV = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                    myRijndaelManaged.Mode = CipherMode.CBC;
                    myRijndaelManaged.Padding = PaddingMode.PKCS7;

                    ICryptoTransform ie = myRijndaelManaged.CreateEncryptor(myRijndaelManaged.Key, myRijndaelManaged.IV);
                    
                    using (MemoryStream msEncrypt = new MemoryStream())
                    {
                        using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, ie, CryptoStreamMode.Write))
                        {
                            byte[] str_bypass = UTF8Encoding.UTF8.GetBytes(strvalue);
                            csEncrypt.Write(str_bypass, 0, str_bypass.Length);
                            // The CryptoStream must be closed before ToArray, because closing
                            // writes the final padded block into msEncrypt.
                            csEncrypt.Close();
                        }
                        encrypted = msEncrypt.ToArray();
                        msEncrypt.Close();
                    }

                    // The Base64 ciphertext is wrapped in a "PARAMENC:[...]" marker.
                    strvalue = "PARAMENC:[" + Convert.ToBase64String(encrypted) + "]";
                }

            }
            catch (System.Exception EX)
            {
                // Errors are logged and not rethrown. The caller then gets whatever strvalue held
                // when the failure happened.
                Melralia.BravoVex.Scraping.Base.Logger.Instance.WriteException(EX);
            }

            return strvalue;
        }

        /// <summary>
        /// Handle of the window that receives status messages. While it is IntPtr.Zero, EventMsg
        /// does nothing.
        /// </summary>
        public static IntPtr processHwnd = IntPtr.Zero;

        /// <summary>
        /// Sends sMsg to processHwnd as a WM_SCRAPINGSTATE message with the text in a
        /// COPYDATASTRUCT.
        /// </summary>
        public static void EventMsg(string sMsg)
        {
            if (processHwnd != IntPtr.Zero)
            {
                byte[] sarr = System.Text.Encoding.Default.GetBytes(sMsg);
                int len = sarr.Length;

                COPYDATASTRUCT cds;
                cds.dwData = IntPtr.Zero;
                // The byte count in the default ANSI encoding plus one for the terminating zero
                // that LPStr marshalling adds. For example, "abc" gives 4.
                cds.cbData = (uint)(len + 1);
                cds.lpData = sMsg;

                SendMessage(processHwnd, WM_SCRAPINGSTATE, IntPtr.Zero, ref cds); 
            }
        }


    }   // ServiceFactory END
}
