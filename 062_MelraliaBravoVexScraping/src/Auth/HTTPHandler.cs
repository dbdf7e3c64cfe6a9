/*
 * Sends GET and POST requests through HttpWebRequest and keeps the last response's status,
 * headers, final URI and raw body in fields for callers to read afterwards. Callers set up the
 * header dictionary, Delay, Redirection and the cookie container first. Each Send then waits the
 * configured delay, builds a fresh request, applies those settings, and fills the response fields.
 * The one CookieContainer is reused by every request, so cookies from one response go out with
 * later requests. Failures are logged and raised as INetException; for HTTP error responses the
 * status, headers and body are still stored before the throw.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Net;
using System.Security.Cryptography;
using System.Resources;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

using Melralia.BravoVex.Scraping.Exception;
using Melralia.BravoVex.Scraping.Base;

namespace Melralia.BravoVex.Scraping.Auth
{
    /// <summary>
    /// Http 명령 처리자
    /// </summary>
    public class HTTPHandler
    {
        #region Constants & Fields

        private const string HTTP_EXCEPTION_MSG1 = "웹 서버로부터 데이터를 수신하는데 실패했습니다. 대상 사이트의 서비스 상태를 확인하십시오.";
        private const string HTTP_EXCEPTION_MSG2 = "웹 서버로부터 데이터를 송수신하는데 실패했습니다. 사용자 컴퓨터의 네트워크 상태를 확인하거나 대상 사이트의 서비스 상태를 확인하십시오.";

        /// <summary>
        /// Replaced on every Send; InitRequestHeader writes into whichever instance is current, so
        /// it must run after the request is created.
        /// </summary>
        private HttpWebRequest httpWebRequest;

        /// <summary>
        /// Attached to every request this handler sends, so cookies set by a response go out with
        /// later requests until the cookie property assigns another container.
        /// </summary>
        private CookieContainer _cookie;
        private string strResponseUri = string.Empty;
        private string strStatusText = string.Empty;
        /// <summary>
        /// Whole body of the last response, error responses included, and null before the first
        /// one; ResponseBody returns it as is and ResponseText decodes it.
        /// </summary>
        private byte[] byteResult;

        /// <summary>
        /// Name-to-value pairs that InitRequestHeader copies onto each new request; keys compare
        /// case-sensitively here, so "Referer" and "referer" can both be stored, and both get
        /// applied.
        /// </summary>
        private Dictionary<string, string> _requestHeaders;
        /// <summary>
        /// Headers of the last response, null until one arrives; ResponseText reads the charset
        /// from it and the header getters index into it.
        /// </summary>
        private WebHeaderCollection webHeaderLists;

        private int iStatus;
        /// <summary>
        /// Milliseconds FuncTimeDelay waits before each request; 0 means no wait.
        /// </summary>
        private int iDelay = 0;
        /// <summary>
        /// Copied into AllowAutoRedirect and also decides whether a 3xx status counts as a failure
        /// at the end of Send.
        /// </summary>
        private bool bRedirection = true;
        private bool bRetry;

        #endregion
        #region Constructors

        /// <summary>
        /// 생성자
        /// </summary>
        public HTTPHandler()
        {
            iDelay = 0;
            _requestHeaders = new Dictionary<string, string>();
            _cookie = new CookieContainer();
        }

        /// <summary>
        /// Dispose 메서드
        /// </summary>
        public void Dispose()
        {
            // Only drops references, so after this AddRequestHeader throws NullReferenceException
            // and Send fails with INetException.
            iDelay = 0;
            httpWebRequest = null;
            _requestHeaders = null;
            byteResult = null;
            _cookie = null;
        }

        /// <summary>
        /// EndSession 메서드
        /// </summary>
        public void EndSession()
        {
        }


        /// <summary>
        /// 재시도 여부 지정 프로퍼티
        /// </summary>
        public bool Retry
        {
            set
            {
                this.bRetry = value;
            }
        }

        /// <summary>
        /// 지연 시간 지정 프로퍼티
        /// </summary>
        public int Delay
        {
            // Read as milliseconds, because FuncTimeDelay compares it with differences of
            // Environment.TickCount.
            set
            {
                iDelay = value;
            }
        }

        /// <summary>
        /// 리다이렉션 사용 여부 프로퍼티
        /// </summary>
        public bool Redirection
        {
            set
            {
                bRedirection = value;
            }
        }


        /// <summary>
        /// HTTP 응답 헤더 목록을 담고있는 읽기 전용 프로퍼티
        /// </summary>
        public WebHeaderCollection WebHeaderLists
        {
            get
            {
                return webHeaderLists;
            }
        }

        /// <summary>
        /// HTTP 요청에 사용 된 명령
        /// </summary>
        public string RecentHttpMethod
        {
            get;
            set;
        }

        /// <summary>
        /// HTTP 요청에 사용된 URL
        /// </summary>
        public string RecentRequestUrl
        {
            get;
            set;
        }

        /// <summary>
        /// HTTP 요청에 사용된 POST 데이터
        /// </summary>
        public object RecentPostData
        {
            get;
            set;
        }

        /// <summary>
        /// HTTP 쿠키 저장 Collection
        /// </summary>
        public CookieContainer cookie
        {
            get
            {
                return _cookie;
            }
            // Giving two handlers the same container lets them share one cookie session.
            set
            {
                this._cookie = value;
            }
        }
        
        #region HTTPResponse
        /// <summary>
        /// HTTP 상태코드
        /// </summary>
        public int Status
        {
            get
            {
                return iStatus;
            }
        }

        /// <summary>
        /// HTTP 상태 텍스트
        /// </summary>
        public string StatusText
        {
            get
            {
                return strStatusText;
            }
        }

        /// <summary>
        /// HTTP 응답 URI(요청 URI가 변경될 수 있음)
        /// </summary>
        public string ResponseUri
        {
            get
            {
                return strResponseUri;
            }
        }

        /// <summary>
        /// HTTP 응답 본문(바이너리)
        /// </summary>
        public object ResponseBody
        {
            get
            {
                try
                {
                    // Returns the stored array itself, null before any response.
                    return byteResult;
                }
                catch (INetException ex)
                {
                    Logger.Instance.WriteException(ex);
                    throw ex;
                }
                catch (System.Exception e)
                {
                    Logger.Instance.WriteException(e);
                    throw new INetException("[ENE6001] 현재 사이트가 원활하지 않습니다. 잠시 후 다시 시도해주세요. 결과: Response Error");
                }
            }
        }

        /// <summary>
        /// HTTP 응답 본문(텍스트)
        /// </summary>
        public string ResponseText
        {
            get
            {
                try
                {
                    string result = string.Empty;

                    Encoding encd = null;
                    // With no headers, or no charset in them, the body is decoded with
                    // Encoding.Default, so the result depends on the platform default.
                    if (webHeaderLists != null && !string.IsNullOrEmpty(webHeaderLists.ToString()))
                    {
                        if (webHeaderLists.ToString().ToUpper().Contains("CHARSET"))
                        {
                            // The uppercased header text is cut between "CHARSET=" and the newline
                            // by Parser.SubString, and the part before any ';' is matched; for
                            // "Content-Type: text/html; charset=utf-8" this gives "UTF-8" and
                            // selects UTF8.
                            switch (Parser.SubString(webHeaderLists.ToString().ToUpper(), "CHARSET=", Environment.NewLine).Split(new char[] { ';' })[0])
                            {
                                case "UTF-8":
                                    encd = Encoding.UTF8;
                                    break;
                                case "EUC-KR":
                                    encd = Encoding.Default;
                                    break;
                                default:
                                    // An unrecognised charset is logged with all headers and then
                                    // falls back to Encoding.Default.
                                    Logger.Instance.WriteLine(webHeaderLists.ToString());
                                    encd = Encoding.Default;
                                    break;
                            }
                        }
                        else
                        {
                            encd = Encoding.Default;
                        }
                    }
                    else
                    {
                        encd = Encoding.Default;
                    }

                    // A null body makes GetString throw ArgumentNullException, which the general
                    // catch turns into INetException.
                    result = encd.GetString(byteResult);


                    return result;
                }
                catch (CannotLoginException ex)
                {
                    Logger.Instance.WriteException(ex);
                    throw ex;
                }
                catch (ParseException ex)
                {
                    Logger.Instance.WriteException(ex);
                    throw ex;
                }
                catch (INetException ex)
                {
                    Logger.Instance.WriteException(ex);
                    throw ex;
                }
                catch (System.Exception e)
                {
                    Logger.Instance.WriteException(e);
                    throw new INetException("[ENE6001] 현재 사이트가 원활하지 않습니다. 잠시 후 다시 시도해주세요. 결과: Response Error");
                }

            }
        }
        #endregion

        /// <summary>
        /// 요청 전송에 대한 정보 불러옴
        /// </summary>
        /// <returns></returns>
        public string GetRecentSendInfo()
        {
            // RecentHttpMethod is null until the first Send, so calling this earlier throws
            // NullReferenceException; post data goes through string.Format, so a byte[] shows only
            // its type name.
            if (RecentHttpMethod.Equals("POST"))
            {
                return "\nHTTP Method: " + RecentHttpMethod + "\nURL: " + RecentRequestUrl + "\n" + string.Format("PostData: {0}", RecentPostData);
            }
            else
            {
                return "\nHTTP Method: " + RecentHttpMethod + "\nURL: " + RecentRequestUrl;
            }
        }

        #region Http recv
        /// <summary>
        /// Http 요청 메서드
        /// </summary>
        /// <param name="requestUrl"></param>
        public void Send(string requestUrl)
        {
            // Recorded before sending, so GetRecentSendInfo also describes a request that failed.
            RecentHttpMethod = "GET";
            RecentRequestUrl = requestUrl;
            Send(requestUrl, "GET", null);
        }

        /// <summary>
        /// Http 요청 메서드(호환성을 위해 Object 인자 추가)
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="postData"></param>
        public void Send(string requestUrl, object postData)
        {
            RecentHttpMethod = "POST";
            RecentRequestUrl = requestUrl;
            RecentPostData = postData;
            Send(requestUrl, "POST", postData);
        }

        /// <summary>
        /// Http 요청 메서드
        /// </summary>
        /// <param name="requestUrl"></param>
        /// <param name="strMethod"></param>
        /// <param name="postData"></param>
        private void Send(string requestUrl, string strMethod, object postData)
        {
            try
            {
                // The wait comes before the request is built, so the Delay spacing applies to
                // every call, including the first.
                FuncTimeDelay();

                byte[] buff = null;

                try
                {
                    // Each flag is ORed into the process-wide setting inside its own try, so a
                    // runtime that rejects one protocol still gets the rest; the change affects
                    // every request in the process.
                    System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Ssl3;
                }
                catch (System.Exception ex) { }

                try
                {
                    System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls;
                }
                catch (System.Exception ex) { }

                try
                {
                    System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11;
                }
                catch (System.Exception ex) { }

                try
                {
                    System.Net.ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                }
                catch (System.Exception ex) { }

                httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(requestUrl);
                try
                {
                    // The added handler accepts a server certificate only when there are no SSL
                    // policy errors.
                    ServicePointManager.ServerCertificateValidationCallback += (s, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                }
                catch (System.Exception) { }

                #region Option
                ServicePoint srvPnt = httpWebRequest.ServicePoint;
                // The null-conditional call skips the assignment when the runtime has no such
                // non-public property.
                srvPnt.GetType().GetProperty("HttpBehaviour", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(srvPnt, (byte)0, null);

                httpWebRequest.Method = strMethod;
                // 15 seconds, in milliseconds.
                httpWebRequest.Timeout = 15 * 1000;
                httpWebRequest.AllowAutoRedirect = bRedirection;
                httpWebRequest.MaximumAutomaticRedirections = 10;
                // -1 lifts the size limit on response headers.
                httpWebRequest.MaximumResponseHeadersLength = -1;

                if (strMethod.ToUpper() == "POST")
                {
                    // Chosen by the lowercased runtime type name: a byte[] gives "byte[]" and is
                    // sent as is, a string gives "string" and is sent as UTF-8. Any other type is
                    // logged and rejected. A null postData throws here and surfaces as
                    // INetException.
                    switch (postData.GetType().Name.ToLower())
                    {
                        case "byte[]":
                            buff = (byte[])postData;
                            break;

                        case "string":
                            buff = Encoding.UTF8.GetBytes((string)postData);
                            break;

                        default:
                            Logger.Instance.WriteLine(postData.GetType().Name);
                            throw new INetException("[ENE6001] 현재 사이트가 원활하지 않습니다. 잠시 후 다시 시도해주세요.");
                    }

                    // Must be set before GetRequestStream opens the body.
                    httpWebRequest.ContentLength = buff.Length;
                }
                httpWebRequest.KeepAlive = true;
                httpWebRequest.ServicePoint.Expect100Continue = false;

                // Without Log.dat or Proxy.dat next to the assembly, the request runs with no
                // proxy at all; if either file exists, the default proxy setting is kept.
                if (!File.Exists(StartAssemblyPath() + "\\Log.dat") && !File.Exists(StartAssemblyPath() + "\\Proxy.dat"))
                {
                    httpWebRequest.Proxy = null;
                }
                #endregion

                #region Header

                // Applied after method and length are set and before the body stream is opened,
                // since headers can no longer change once GetRequestStream is called.
                InitRequestHeader();
                #endregion

                #region insert cookie
                httpWebRequest.CookieContainer = this._cookie;
                #endregion


                if (strMethod.ToUpper() == "POST")
                {
                    using (Stream stream = httpWebRequest.GetRequestStream())
                    {
                        stream.Write(buff, 0, buff.Length);
                        stream.Close();
                    }
                }

                // Set before GetResponse so that response headers are parsed leniently.
                SetAllowUnsafeHeaderParsing20();

                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    webHeaderLists = httpWebResponse.Headers;
                    Stream byteStrm = httpWebResponse.GetResponseStream();
                    // The body is read fully while the response is still open; the using block
                    // then disposes it.
                    byteResult = ReadFully(byteStrm);

                    string uri = httpWebResponse.ResponseUri.ToString();
                    strResponseUri = uri;
                    strStatusText = httpWebResponse.StatusDescription;
                    iStatus = (int)httpWebResponse.StatusCode;
                }

                // Any non-200 status fails unless it is a 3xx with Redirection off: with
                // Redirection off, 302 passes and 204 or 404 throw; with it on, a 302 (after ten
                // redirects) also throws.
                if (iStatus != 200 && (bRedirection || iStatus < 300 || iStatus >= 400))
                {
                    Logger.Instance.WriteLine(HTTP_EXCEPTION_MSG1 + " 결과: " + iStatus.ToString());
                    throw new INetException(HTTP_EXCEPTION_MSG1 + " 결과: " + iStatus.ToString());
                }
            }
            catch (INetException ex)
            {
                Logger.Instance.WriteException(ex);
                throw ex;
            }
            catch (WebException e)
            {
                Logger.Instance.WriteException(e);
                // For HTTP error statuses, headers, body and status are stored before rethrowing,
                // so callers can read Status and ResponseText after catching INetException;
                // ResponseUri keeps its previous value on this path.
                if (e.Status == WebExceptionStatus.ProtocolError && e.Response != null)
                {
                    using (HttpWebResponse resp = (HttpWebResponse)e.Response)
                    {
                        webHeaderLists = resp.Headers;
                        Stream byteStrm = resp.GetResponseStream();
                        byteResult = ReadFully(byteStrm);

                        strStatusText = resp.StatusDescription;
                        iStatus = (int)resp.StatusCode;
                    }
                }
                // Raised for every WebException, whether or not a response was captured.
                throw new INetException("[ENE6001] 현재 사이트가 원활하지 않습니다. 잠시 후 다시 시도해주세요.");
            }
            catch (System.Exception e)
            {
                Logger.Instance.WriteException(e);
                throw new INetException("[ENE6001] 현재 사이트가 원활하지 않습니다. 잠시 후 다시 시도해주세요.");
            }
        }

        /// <summary>
        /// 재시도 체크
        /// </summary>
        /// <returns></returns>
        private bool RetryCheck()
        {
            // Decoding goes through ResponseText, so any decoding error surfaces as INetException
            // from here.
            string result = this.ResponseText;

            if (result.Contains("반복적인 호출은 시스템에 부하를 줄 수 있습니다"))
            {
                int iSec = 0;
                try
                {
                    // The wait in seconds is parsed from the text between the two markers; if
                    // TryParse fails, iSec stays 0 and FuncTimeDelay falls back to the Delay
                    // value.
                    int.TryParse(Parser.SubString(result, "있습니다. ", "초 뒤에"), out iSec);
                }
                catch
                {
                    // Reached only if Parser.SubString throws, not when parsing fails.
                    iSec = 60;
                }

                Logger.Instance.WriteLine(iSec.ToString() + "초 대기 후 재시도");

                // Converts seconds to the milliseconds FuncTimeDelay expects; a parsed "30" waits
                // 30000 ms.
                this.FuncTimeDelay(iSec * 1000);
                return true;
            }

            return false;
        }

        private byte[] ReadFully(Stream input)
        {
            try
            {
                // Copies in 16 KB chunks until Read returns 0, then returns a single array of
                // exactly the bytes read.
                byte[] buffer = new byte[16 * 1024];
                using (MemoryStream ms = new MemoryStream())
                {
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        ms.Write(buffer, 0, read);
                    }
                    return ms.ToArray();
                }
            }
            catch (System.Exception e)
            {
                Logger.Instance.WriteException(e);
                throw e;
            }
        }


        /// <summary>
        /// 대기 시간 지정
        /// </summary>
        /// <param name="iSec">대기할 시간 입력(0인 경우, Delay 프로퍼티값으로 대기함)</param>
        private void FuncTimeDelay(int iSec = 0)
        {
            // A nonzero argument wins over Delay; FuncTimeDelay() with Delay 500 waits 500 ms,
            // FuncTimeDelay(30000) waits 30000 ms, and both zero return at once.
            int Sec = iDelay;

            if (iSec != 0)
            {
                Sec = iSec;
            }

            if (Sec == 0)
            {
                return;
            }

            int TickCount;
            TickCount = Environment.TickCount;

            // Spins on the calling thread until more than Sec milliseconds have passed; unchecked
            // int subtraction keeps the difference correct when TickCount wraps.
            do
            {
            } while ((Environment.TickCount - TickCount) <= Sec);
        }
        #endregion
        #region Http response
        /// <summary>
        /// 응답 헤더 문자열 반환 메서드
        /// </summary>
        /// <returns></returns>
        public string GetAllResponseHeaders()
        {
            // Throws NullReferenceException before the first response, since webHeaderLists is
            // still null.
            string result = webHeaderLists.ToString();

            return result;
        }

        /// <summary>
        /// 응답 헤더 문자열 반환 메서드
        /// </summary>
        /// <param name="headerName"></param>
        /// <returns></returns>
        public string GetResponseHeader(string headerName)
        {
            try
            {
                // The WebHeaderCollection indexer returns null for a header the response did not
                // contain.
                string result = webHeaderLists[headerName];

                return result;
            }
            catch (System.Exception e)
            {
                Logger.Instance.WriteException(e);
                throw new INetException("응답 헤더를 참조하는 중 예외가 발생하였습니다.", e);
            }
        }
        #endregion

        #region Request Header
        /// <summary>
        /// 요청 헤더 추가 메서드
        /// </summary>
        /// <param name="headerName"></param>
        /// <param name="value"></param>
        public void AddRequestHeader(string headerName, string value)
        {
            // An existing name gets its value replaced, so each name is sent once with the latest
            // value.
            if (_requestHeaders.ContainsKey(headerName))
            {
                _requestHeaders[headerName] = value;
            }
            else
            {
                this._requestHeaders.Add(headerName, value);
            }
        }

        /// <summary>
        /// 요청 헤더 삭제 메서드
        /// </summary>
        /// <param name="headerName"></param>
        public void RemoveRequestHeader(string headerName)
        {
            if (_requestHeaders.ContainsKey(headerName))
            {
                _requestHeaders.Remove(headerName);
            }
        }

        /// <summary>
        /// 요청 헤더 지우기
        /// </summary>
        public void ClearRequestHeader()
        {
            _requestHeaders.Clear();
        }

        /// <summary>
        /// 요청 헤더 초기화
        /// </summary>
        private void InitRequestHeader()
        {
            foreach (KeyValuePair<string, string> pair in _requestHeaders)
            {
                try
                {
                    // Keys are lowercased here, so "Content-Type" and "content-type" both map to
                    // the ContentType property instead of going into Headers.
                    switch (pair.Key.ToLower())
                    {
                        case "content-type":
                            httpWebRequest.ContentType = pair.Value;
                            break;
                        case "user-agent":
                            httpWebRequest.UserAgent = pair.Value;
                            break;
                        case "referer":
                            this.httpWebRequest.Referer = pair.Value;
                            break;
                        case "accept":
                            this.httpWebRequest.Accept = pair.Value;
                            break;
                        case "accept-encoding":
                            // "gzip, deflate" sets GZip and then adds Deflate; "deflate" alone ORs
                            // Deflate onto None.
                            if (pair.Value.ToLower().Contains("gzip"))
                            {
                                this.httpWebRequest.AutomaticDecompression = DecompressionMethods.GZip;
                            }
                            if (pair.Value.ToLower().Contains("deflate"))
                            {
                                this.httpWebRequest.AutomaticDecompression |= DecompressionMethods.Deflate;
                            }
                            break;
                        case "range":
                            // The value must be "start-end": "100-199" becomes AddRange(100, 199).
                            // A value without '-' or with non-numbers throws and becomes
                            // INetException.
                            this.httpWebRequest.AddRange(int.Parse(pair.Value.Split(new char[] { '-' })[0]), int.Parse(pair.Value.Split(new char[] { '-' })[1]));
                            break;
                        // Skipped because HttpWebRequest sets these itself (KeepAlive, the URL,
                        // ContentLength), and Headers.Add throws on such restricted names.
                        case "connection":
                            break;
                        case "host":
                            break;
                        case "content-length":
                            break;
                        default:
                            // Any other name goes into Headers as given; Add on a name already
                            // present there appends the value to it.
                            this.httpWebRequest.Headers.Add(pair.Key, pair.Value);
                            break;
                    }
                }
                catch (System.Exception e)
                {
                    Logger.Instance.WriteException(e);
                    // The first failing header stops the loop, so later headers are not applied.
                    throw new INetException("요청 헤더를 셋팅하는 중 예외가 발생하였습니다.", e);
                }
            }
        }

        /// <summary>
        /// Sets the framework's internal useUnsafeHeaderParsing flag through reflection on the
        /// shared settings instance, so it affects the whole application domain. Returns true only
        /// when every lookup succeeded and the flag was set, otherwise false with nothing changed.
        /// </summary>
        private bool SetAllowUnsafeHeaderParsing20()
        {
            //Set the value of the anonymous field to true to bypass any errors that might occur have putting values in 
            //HttpWebRequest.Headers. 

            //Get the assembly that contains the internal class. 
            Assembly netAssembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            if (netAssembly != null)
            {
                //Use the assembly in order to get the internal type for the internal class. 
                Type settingsSectionType = netAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (settingsSectionType != null)
                {
                    //Use the internal static property to get an instance of the internal settings class. 
                    //If the static instance isn't created allready the property will create it for us. 
                    object anInstance = settingsSectionType.InvokeMember("Section",
                      BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });

                    if (anInstance != null)
                    {
                        //Locate the private bool field that tells the framework is unsafe header parsing should be allowed or not 
                        FieldInfo aUseUnsafeHeaderParsing = settingsSectionType.GetField("useUnsafeHeaderParsing",
                          BindingFlags.NonPublic | BindingFlags.Instance);
                        if (aUseUnsafeHeaderParsing != null)
                        {
                            aUseUnsafeHeaderParsing.SetValue(anInstance, true);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        private string StartAssemblyPath()
        {
            // Called from Send, so GetCallingAssembly gives this class's own assembly and the path
            // is its folder.
            return Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
        }

        #endregion
    }
}
