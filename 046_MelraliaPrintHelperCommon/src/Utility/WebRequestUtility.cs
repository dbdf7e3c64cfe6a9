/*
 * Handles every HTTP exchange between the print helper and its report servers, and keeps the local
 * form folders and the hash-list text files in step with those servers. The network calls set the
 * process-wide proxy when one is configured, build a request, and turn any exception into a logged
 * empty string or false. The form downloads that check a version follow one order: choose host
 * URLs and local paths from the configured print URL, get the form's current hash or date, look
 * for a "name : key" line in DefaultDRFList.txt or UserDRFList.txt, and on a miss stream the form
 * into a def or user folder and copy it over the active file in kor. The hash-list helpers read,
 * prune and append those text files. Form names go through CheckFileName before they are joined
 * into a path.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Linq;
using Melralia.PrintHelper.Common.Data;
using System.Collections.Generic;
using Melralia.PrintHelper.Common.Utility;
using System.Net.Json;
using Zalvinor.Quamevel.Log;

namespace Melralia.PrintHelper.Common.Utility
{
    /// <summary>
    /// Static helper for the print service. Public methods catch exceptions from their own work and
    /// log them, so callers see failure as an empty string or false rather than as an exception.
    /// Most calls share one signing scheme. The HMAC key is the Base64 text of SHA-256(hashkey +
    /// timestamp). The HMAC message is path + timestamp + transaction id, and the Base64 result is
    /// sent as quamevel-sign.
    /// </summary>
    public class WebRequestUtility
    {
        /// <summary>
        /// The first character of %SystemRoot%; for example, "C:\Windows" gives "C", so the local
        /// form folders follow the Windows drive. Where the variable is unset, "C" stands in.
        /// </summary>
        static string Root_Drive = (Environment.GetEnvironmentVariable("SystemRoot") ?? "C").Substring(0, 1);

        /// <summary>
        /// Posts param as a form-encoded body to address, with the signed headers plus cno, and
        /// returns the response text. A 200 returns the body. Any other success status returns
        /// "Fail : " plus the status name, so a 201 gives "Fail : Created". An HTTP error status
        /// makes GetResponse throw a WebException, and the error reply's body is returned. A
        /// failure before any response arrives leaves the result as an empty string.
        /// </summary>
        public static string GetReportData_Post(string address, string param, string tokenID, string hashkey, string cno)
        {
            // Starts empty and is returned unchanged when anything fails before a response is
            // read, so an empty string is the caller's only sign of such a failure.
            string result = string.Empty;

            try
            {
                // DefaultWebProxy is static. Setting it here changes the proxy for every later
                // WebRequest.Create in the process, not only for this call. An empty PROXY_SERVER
                // does not clear a proxy that an earlier call already set.
                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                // S trims param and maps null to an empty string, so a null param sends an empty
                // body with ContentLength 0 instead of throwing.
                byte[] sendData = UTF8Encoding.UTF8.GetBytes(S(param));

                // Whole seconds between UtcNow and the 1970-01-01 date after ToLocalTime, written
                // as a decimal string. This one string feeds both the SHA-256 key below and the
                // timestamp header, so the key and the header always carry the same second.
                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                // Key derivation, step one: SHA-256 over the ASCII bytes of hashkey followed
                // directly by the timestamp, with no separator. A hashkey "k" with timestamp "123"
                // hashes the text "k123". ASCII turns each non-ASCII character into '?', so only
                // ASCII keys pass through unchanged.
                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                // Guid format "N" gives 32 lowercase hex digits with no dashes. The same id goes
                // into the signed message and the transaction-id header, so each call has its own
                // value and the two places must carry the same one.
                string transaction_id = Guid.NewGuid().ToString("N");
                // The signed path is everything after the first ".com". For an address ending in
                // .com/PrintReportServer/services/print, the path is
                // /PrintReportServer/services/print, which is 33 characters, and any query string
                // is kept. With no ".com", IndexOf gives -1 and the cut starts at index 3, so the
                // path becomes the address minus its first three characters.
                string END_Point = address.Substring(address.IndexOf(".com") + 4);

                // Path, timestamp and transaction id are joined in this order with nothing between
                // them. With the 33-character path, a 10-digit timestamp and the 32-digit id, the
                // message is 75 ASCII bytes.
                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                // The HMAC key is not the raw 32-byte digest. It is the ASCII bytes of the
                // digest's 44-character Base64 text, so keyBytes is always 44 bytes long.
                string keyBase64String = Convert.ToBase64String(hashCode);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                // A new HMAC object is built for each call because its key depends on the
                // timestamp. A request made in a different second needs a different key.
                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                // The 32-byte HMAC is Base64-encoded to 44 characters and sent as quamevel-sign.
                string sign = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);


                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength is fixed before the body is written, so the single Write below
                // must supply exactly sendData.Length bytes.
                request.ContentLength = sendData.Length;
                request.UserAgent = "QuamevelPrintConnect";
                request.KeepAlive = true;
                // Headers.Add(string) takes "name:value" text and splits it at the first colon, so
                // "Authorization:Bearer x" becomes the header Authorization with the value "Bearer
                // x". The timestamp, quamevel-sign and transaction-id values must be the ones
                // computed above, or the signature would not match what is sent.
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", tokenID));
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", sign));
                request.Headers.Add(string.Format("cno:{0}", cno));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));

                //Send the data into the request stream
                using (Stream stream = request.GetRequestStream()) stream.Write(sendData, 0, sendData.Length);

                // The inner try catches only WebException from GetResponse, so an HTTP error
                // status still hands back the server's reply text instead of an empty string. Any
                // other exception goes to the outer catch.
                try
                {
                    //Get the response
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        if (response.StatusCode == HttpStatusCode.OK)
                        {
                            using (Stream stream = response.GetResponseStream())
                            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                            {
                                result = reader.ReadToEnd();
                            }
                        }
                        else
                        {
                            result = String.Format("Fail : {0}", response.StatusCode.ToString());
                        }
                    }
                }
                catch (WebException e)
                {
                    // e.Response carries the server's error reply when one arrived. Reading its
                    // body makes the result the server's own error text, and the exception is
                    // logged afterwards.
                    using (WebResponse response = e.Response)
                    {
                        HttpWebResponse httpResponse = (HttpWebResponse)response;
                        using (Stream data = response.GetResponseStream())
                        using (var reader = new StreamReader(data, Encoding.UTF8))
                        {
                            result = reader.ReadToEnd();
                        }
                    }

                    QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "GetReportData_Post WebException : " + e.ToString());
                }
            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "GetReportData_Post : " + e.ToString());
            }
            return result;
        }
        /// <summary>
        /// GET version of the signed call. It uses the same key and HMAC scheme as the POST, has no
        /// body and no cno header, and builds the Authorization value as "Bearer " + Token. It
        /// returns the whole body, decoded as UTF-8 unless a byte-order mark names another
        /// encoding. An HTTP error status makes GetResponse throw, so the caller gets an empty
        /// string and the error is logged.
        /// </summary>
        public static string GetReportData_Get(string address, string Token, string hashkey)
        {
            string result = string.Empty;

            try
            {
                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                // The timestamp, the SHA-256 key and the HMAC message must all come from this one
                // value. A second reading of the clock could move the header and the signature a
                // second apart.
                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                // For an address with a query, the text after ".com" includes the query, so the
                // signature covers path and parameters together.
                string END_Point = address.Substring(address.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string sign = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
                Uri uri = new Uri(address);
                request.Method = "GET";
                request.ContentType = "application/x-www-form-urlencoded";
                // Expect100Continue belongs to the ServicePoint, which is shared by requests to
                // the same host, so turning it off here also holds for later requests to that
                // host.
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "QuamevelPrintConnect";
                request.KeepAlive = true;
                // The headers match the POST call except that there is no cno. The quamevel-sign
                // value signs the path of this GET address.
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("Authorization:{0}", "Bearer " + Token));
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", sign));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));

                //Get the response
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8"), true))
                {
                    // The StreamReader's third argument lets a byte-order mark in the reply
                    // override the UTF-8 default. The full body is returned without parsing.
                    result = reader.ReadToEnd();
                }

                return result;
            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "GetReportData_Get : " + e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Two-step call for the api0 hosts, which get no Authorization header. First, get_token
        /// for the path returns cur_date and token. Then the document request carries signature =
        /// Base64(SHA-256(path + cur_date + token)), 44 characters. Only the dev.api0 and api0
        /// quamevel.com prefixes set the URLs. Any other address leaves key_url empty,
        /// WebRequest.Create throws, and the result is an empty string.
        /// </summary>
        public static string GetReportData_API0_Get(string address)
        {
            string result = string.Empty;

            try
            {
                // The proxy is set before either request is created, so the get_token call and the
                // document call both go through it.
                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                // The same path text is sent as the url= value to get_token and is hashed into the
                // signature, so the token is issued for exactly the path that is later requested.
                string END_Point = address.Substring(address.IndexOf(".com") + 4);

                string key_url = string.Empty;
                string token_url = string.Empty;
                string document_url = string.Empty;

                // The branches use Contains, not StartsWith, so the host text may appear anywhere
                // in the address. Both filled branches put the path after the matching host, for
                // the token call and for the document call.
                if (address.Contains("http://dev.api0.quamevel.com/"))
                {
                    key_url = "http://dev.api0.quamevel.com/get_token/?url=" + END_Point;
                    document_url = "http://dev.api0.quamevel.com" + END_Point;
                }
                else if (address.Contains("https://api0.quamevel.com/"))
                {
                    key_url = "https://api0.quamevel.com/get_token/?url=" + END_Point;
                    document_url = "https://api0.quamevel.com" + END_Point;
                }
                else if (address.Contains("https://api0.wehagov.com/"))
                {

                }


                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(key_url);
                // The get_token request carries no Authorization, timestamp or quamevel-sign.
                // clientId and Accept-Charset are its only added headers.
                request.Method = "GET";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "QuamevelPrintConnect";
                request.KeepAlive = true;
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));

                //Get the response
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Disposing the response at the end of this using block also closes its
                    // stream, which ends the reader's source.
                    Stream stream = response.GetResponseStream();

                    StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8"), true);
                    token_url = reader.ReadToEnd();
                }

                // get_token must answer with a JSON object. If cur_date or token is missing,
                // GetValue returns null and ToString throws, so the method returns an empty
                // string.
                JObject jsonResult = JObject.Parse(token_url);

                // JToken.ToString on a JSON string value gives the bare text without quotes, and
                // that bare text is what gets hashed.
                string cur_date = jsonResult.GetValue("cur_date").ToString();
                string token = jsonResult.GetValue("token").ToString();

                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(END_Point + cur_date + token));

                string signature = Convert.ToBase64String(hashCode); 


                //Initialize the web request
                HttpWebRequest request_Detail = (HttpWebRequest)WebRequest.Create(document_url);
                request_Detail.Method = "GET";
                request_Detail.ContentType = "application/x-www-form-urlencoded";
                request_Detail.ServicePoint.Expect100Continue = false;
                request_Detail.UserAgent = "QuamevelPrintConnect";
                request_Detail.KeepAlive = true;
                request_Detail.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request_Detail.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                // The signature is sent as its own header. No Authorization or HMAC header is
                // added to this request.
                request_Detail.Headers.Add(string.Format("signature:{0}", signature));

                //Get the response
                using (HttpWebResponse response = (HttpWebResponse)request_Detail.GetResponse())
                {
                    Stream stream = response.GetResponseStream();

                    StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8"), true);
                    result = reader.ReadToEnd();
                }

            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "GetReportData_Get : " + e.ToString());
            }
            return result;
        }

        /// <summary>
        /// - 기본서식 다운로드
        /// </summary>
        /// <param name="drfName"></param>
        /// <param name="FormCode"></param>
        /// <returns></returns>
        public static bool DownloadDefaultReport(string userID, string drfName, string hashCode, string FormCode, string token, string hashkey)
        {
            // Posts a JSON body naming the user, the form and its hash to the print API with
            // method downloadDefaultReport. The reply is read as text lines up to a Content-Length
            // line, and the bytes after that are written to the def folder and copied over the
            // active file in kor. No hash list is consulted, so each call downloads again. It
            // returns true only when every step finished without an exception.
            try
            {
                string resultRecord = string.Empty;
                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                // The configured print URL is the request address, and its exact value also
                // chooses the local folders below.
                string api_url = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;

                // JObject.Add throws on a repeated property name, so each key here may appear only
                // once.
                JObject jsonPostData = new JObject();
                jsonPostData.Add("UserID", userID);
                jsonPostData.Add("DRFName", drfName);
                jsonPostData.Add("FormCode", FormCode);
                jsonPostData.Add("HashCode", hashCode);
                jsonPostData.Add("Authorization", "Bearer " + token);
                jsonPostData.Add("UserAuthCode", "USER_AUTH_CODE_PLACEHOLDER");

                // JObject.ToString writes indented JSON. Those UTF-8 bytes are both the body and
                // the ContentLength.
                byte[] sendData = UTF8Encoding.UTF8.GetBytes(jsonPostData.ToString());

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                // Same key derivation as the other signed calls: hashkey joined to the timestamp,
                // hashed, then used as 44 Base64 characters.
                byte[] hashCode1 = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                // Here the signed path comes from the print URL rather than from a caller
                // argument, and the request goes to that same URL, so the signed path and the
                // target agree.
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode1);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(api_url);

                request.Method = "POST";
                // The Content-Type text ends in a semicolon with no parameter. The body is UTF-8
                // JSON.
                request.ContentType = "application/json;";
                request.ContentLength = sendData.Length;
                request.KeepAlive = true;
                // AddRange(10240) adds a Range header of bytes=10240- to this POST.
                request.AddRange(10240);
                request.UserAgent = "QuamevelPrintConnect";
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                // The service and method headers choose the server operation. The POSTs to the
                // print URL in this class differ mainly in these two values and in their JSON
                // body.
                request.Headers.Add(string.Format("service:smartAPrintSvc"));
                request.Headers.Add(string.Format("method:downloadDefaultReport"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));

                //Send the data into the request stream
                using (Stream stream = request.GetRequestStream()) stream.Write(sendData, 0, sendData.Length);

                //Get the response
                using (var response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    // Lines come from LineReader, and the form bytes are later read straight from
                    // stream. The code therefore relies on the reader not holding bytes beyond the
                    // last line it returned.
                    LineReader reader = new LineReader(stream, Encoding.UTF8);

                    String line = string.Empty;
                    long ContentLength = 0;
                    String serverMsg = string.Empty;
                    //응답 헤더로 컨텐츠 존재 하는지 확인

                    while ((line = reader.ReadLine()) != null)
                    {
                        // A line such as "Content-Length: 2048" is cut after its last colon and
                        // trimmed to "2048", giving 2048. A non-numeric value makes
                        // Convert.ToInt64 throw, so the call returns false. The ReadLine that
                        // follows drops the line separating the text part from the file bytes.
                        if (line.Contains("Content-Length"))
                        {
                            String contentLength = line.Remove(0, line.LastIndexOf(':') + 1).ToString().Trim();
                            ContentLength = Convert.ToInt64(contentLength);
                            reader.ReadLine();
                            break;
                        }
                        else if (line.Contains("serverMsg"))
                        {
                            JsonTextParser parser = new JsonTextParser();
                            JsonObject obj = parser.Parse(line);
                            JsonObjectCollection col = obj as JsonObjectCollection;

                            serverMsg = col["serverMsg"].GetValue() as string;
                        }
                    }

                    // Rejects a drfName containing path separators or other invalid file-name
                    // characters before it is joined into a path. The ArgumentException reaches
                    // the catch and the result is false.
                    CheckFileName(drfName);

                    string drfPreViewPath = string.Empty;
                    byte[] buf = new byte[1024];
                    string DefaultDefDir = string.Empty;

                    // An exact string match against three print URLs picks the folder set. For any
                    // other URL both paths stay empty, the FileStream constructor throws on the
                    // empty path, and the method returns false after the server has already
                    // replied.
                    if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Equals("http://dev.api.quamevel.com/PrintReportServer/services/print"))
                    {
                        // def\ holds the downloaded default and kor\ holds the active copy. The
                        // QuamevelV folders are used only for the wehagov host.
                        DefaultDefDir = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                        // def\ receives the fresh download, and the file of the same name directly
                        // in kor\ is the one replaced by the copy below.
                        drfPreViewPath = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\def\\{0}", drfName);
                    }
                    else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Equals("https://api.wehagov.com/PrintReportServer/services/print"))
                    {
                        DefaultDefDir = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\{0}", drfName);
                        drfPreViewPath = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\def\\{0}", drfName);
                    }
                    else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Equals("https://api.quamevel.com/PrintReportServer/services/print"))
                    {
                        DefaultDefDir = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                        drfPreViewPath = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\def\\{0}", drfName);
                    }


                    // Copies 1024-byte chunks until the stream ends or the file reaches
                    // ContentLength bytes. The length test runs after each read. If no
                    // Content-Length line was seen, ContentLength is 0, the first test matches the
                    // empty file, and the loop stops with nothing written.
                    using (FileStream Writer = new FileStream(drfPreViewPath, FileMode.Create, FileAccess.Write))
                    {
                        int Readed;

                        while ((Readed = stream.Read(buf, 0, buf.Length)) > 0 && ContentLength != Writer.Length)
                            Writer.Write(buf, 0, Readed);
                    }

                    // The new default in def replaces the file in kor, including any user form
                    // that had been copied there earlier.
                    FileInfo copyFile = new FileInfo(drfPreViewPath);
                    copyFile.CopyTo(DefaultDefDir, true);
                }
            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DownloadDefaultReport : " + e.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fetches the form's hash and file from the form bank with WebClient, with no signing, no
        /// token and no proxy. The cached copy is kept when the def file exists and
        /// DefaultDRFList.txt holds "drfName : hash". Otherwise the hash is recorded first, and
        /// then the file is downloaded and copied over the active one. Both a skip and a download
        /// return true, and each failure is logged and returns false.
        /// </summary>
        public static bool DownloadDefaultReport_Direct(string drfName, string FormCode)
        {

            QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t기본서식 다운로드 항목 : " + drfName);

            try
            {
                // Proxy is set to null, so this client connects directly and ignores both
                // PROXY_SERVER and WebRequest.DefaultWebProxy. UseDefaultCredentials sends the
                // logged-on Windows credentials if the server asks for them.
                WebClient client = new WebClient();
                client.UseDefaultCredentials = true;
                client.Proxy = null;

                // The name check runs before any path is built, so a rejected name fails before
                // either network request is made.
                CheckFileName(drfName);

                // Base address for both requests: "hash?formCode=" returns the hash text and
                // "form?formCode=" returns the file.
                string ROOT_Url = @"http://formbank.melralia.co.kr/api/files/";
                string HASHCODE_defLIST_FILEPATH = string.Empty;
                string DEFDRF_FILEPATH = string.Empty;
                string REALDRF_FILEPATH = string.Empty;
                string hashCode = string.Empty;

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t기본서식 해쉬값 호출 시작 : " + drfName);

                // DownloadString returns the whole body as the hash, with no trimming and no quote
                // removal, so any quotes or line break in the reply become part of the key stored
                // in the list.
                hashCode = client.DownloadString(ROOT_Url + "hash?formCode=" + FormCode);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t기본서식 해쉬값 호출 완료 : " + drfName);


                // Chosen by substring of the configured print URL. An unmatched URL falls to the
                // last branch, which uses the Quamevel folders.
                if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("http://dev.api.quamevel.com/"))
                {
                    // Both the hash list and the def and kor paths come from the same branch, so
                    // they always belong to one folder set.
                    HASHCODE_defLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\hashcode\\DefaultDRFList.txt");
                    DEFDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\def\\{0}", drfName);
                    REALDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                }
                else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("https://api.quamevel.com/"))
                {
                    HASHCODE_defLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\hashcode\\DefaultDRFList.txt");
                    DEFDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\def\\{0}", drfName);
                    REALDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                }
                else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("https://api.wehagov.com/"))
                {
                    HASHCODE_defLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\hashcode\\DefaultDRFList.txt");
                    DEFDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\def\\{0}", drfName);
                    REALDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\{0}", drfName);
                }
                else
                {
                    HASHCODE_defLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\hashcode\\DefaultDRFList.txt");
                    DEFDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\def\\{0}", drfName);
                    REALDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t기본서식 존재유무 검증 대상 : " + drfName);

                // The hash list is created empty when it is missing, because the reads below need
                // a file. StreamWriter in append mode creates it. The hashcode folder must already
                // exist, or the constructor throws and the call returns false.
                FileInfo HashCodeFile = new FileInfo(HASHCODE_defLIST_FILEPATH);
                if (!HashCodeFile.Exists)
                {
                    using (StreamWriter writer = new StreamWriter((HASHCODE_defLIST_FILEPATH), true))
                    {
                        writer.Write("");
                    }
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t서식뱅크의 파일변경 체크 시작 : " + drfName);

                // Runs before the presence check. With one line for the form nothing changes.
                // After a hash change has left two lines, such as a.drf : h1 and a.drf : h2, both
                // are removed, so the presence check fails and the form is fetched and listed
                // again.
                OverlapToHashcodeForDRF(drfName, HASHCODE_defLIST_FILEPATH);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t서식뱅크의 파일변경 체크 완료 : " + drfName);

                // A skip needs both conditions: the def copy exists and some line contains
                // "drfName : hash". A missing def file forces a download even when the hash is
                // listed.
                if (ExistCheckToFile(DEFDRF_FILEPATH) && PresenceToHashcodeForDRF(drfName, HASHCODE_defLIST_FILEPATH, hashCode))
                {
                    QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t기본서식 " + drfName + " 다운로드 생략");
                    return true;
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t기본서식 " + drfName + " 해쉬코드 등록 시작");

                // Here the new hash is listed before DownloadFile runs. The _Get variants record
                // it only after the file has been copied into kor.
                RenewalToHashcodeForDRF(drfName, HASHCODE_defLIST_FILEPATH, hashCode);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t기본서식 " + drfName + " 해쉬코드 등록 완료");

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t기본서식 " + drfName + " 다운로드 시작");
                // DownloadFile writes the body to the def path and replaces any file already
                // there.
                client.DownloadFile(ROOT_Url + "form?formCode=" + FormCode, DEFDRF_FILEPATH);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t기본서식 " + drfName + " 다운로드 완료");

                // The kor copy is the active form, and it is overwritten by the new default.
                FileInfo copyFile = new FileInfo(DEFDRF_FILEPATH);
                copyFile.CopyTo(REALDRF_FILEPATH, true);

                return true;
            }

            catch (WebException e)
            {
                // The four catch blocks all log the exception and return false. They differ only
                // in the text written to the log.
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DownloadDefaultReport_Direct WebException : " + e.ToString());

                return false;
            }

            catch (ArgumentNullException e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DownloadDefaultReport_Direct WebException : " + e.ToString());

                return false;
            }

            catch (NotSupportedException e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DownloadDefaultReport_Direct WebException : " + e.ToString());

                return false;
            }

            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DownloadDefaultReport_Direct Exception : " + e.ToString());
                return false;
            }


        }

        /// <summary>
        /// Makes two signed GETs to the docstorage service, one for the form's hash and one for the
        /// form file, each with its own timestamp and transaction id. A cached form returns false
        /// after logging the skip, which is the same value a failure returns. A fresh download
        /// returns true. The key is recorded only after the file has been written to def and copied
        /// into kor.
        /// </summary>
        public static bool DownloadDefaultReport_Get(string drfName, string FormCode, string token, string hashkey)
        {
            try
            {
                // The proxy is set before either request, so the hash call and the form call share
                // it.
                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] 기본서식 다운로드 항목 : " + drfName);

                string hashDownloadUrl = string.Empty;
                string formDownloadUrl = string.Empty;
                string HASHCODE_defLIST_FILEPATH = string.Empty;
                string DEFDRF_FILEPATH = string.Empty;
                string REALDRF_FILEPATH = string.Empty;

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] URL설정 및 파일경로 세팅 시작 : " + drfName);

                // The name is checked before the branch joins it into the def and kor paths.
                CheckFileName(drfName);

                // URLs and folders come from a substring match on the print URL. With no match,
                // hashDownloadUrl stays empty, and the Substring below throws because
                // "".IndexOf(".com") is -1 and index 3 lies past the end, so the call returns
                // false.
                if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("http://dev.api.quamevel.com/"))
                {
                    hashDownloadUrl = "http://dev.api.quamevel.com/docstorage/main0001/Api/Files/Hash/?formCode=" + FormCode;
                    formDownloadUrl = "http://dev.api.quamevel.com/docstorage/main0001/Api/Files/Form/?formCode=" + FormCode;
                    HASHCODE_defLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\hashcode\\DefaultDRFList.txt");
                    DEFDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\def\\{0}", drfName);
                    REALDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                }
                else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("https://api.quamevel.com/"))
                {
                    hashDownloadUrl = "https://api.quamevel.com/docstorage/main0001/Api/Files/Hash/?formCode=" + FormCode;
                    formDownloadUrl = "https://api.quamevel.com/docstorage/main0001/Api/Files/Form/?formCode=" + FormCode;
                    HASHCODE_defLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\hashcode\\DefaultDRFList.txt");
                    DEFDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\def\\{0}", drfName);
                    REALDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                }
                else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("https://api.wehagov.com/"))
                {
                    hashDownloadUrl = "https://api.wehagov.com/docstorage/main0001/Api/Files/Hash/?formCode=" + FormCode;
                    formDownloadUrl = "https://api.wehagov.com/docstorage/main0001/Api/Files/Form/?formCode=" + FormCode;
                    HASHCODE_defLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\hashcode\\DefaultDRFList.txt");
                    DEFDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\def\\{0}", drfName);
                    REALDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\{0}", drfName);
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] URL설정 및 파일경로 세팅 종료 : " + drfName);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] Hash 호출 시작 : " + drfName);

                // First timestamp, used only for the hash request. The form request below computes
                // its own.
                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode1 = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                // The signed path for the hash request includes the query, for example
                // /docstorage/main0001/Api/Files/Hash/?formCode=F1 when FormCode is F1.
                string END_Point = hashDownloadUrl.Substring(hashDownloadUrl.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode1);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                // quamevel-sign for the hash GET. It covers the Hash path, so it cannot be reused
                // for the Form request.
                string sign = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(hashDownloadUrl);
                request.Method = "GET";
                request.ServicePoint.Expect100Continue = false;
                request.KeepAlive = true;
                request.UserAgent = "QuamevelPrintConnect";
                request.AddRange(10240);
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", sign));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));


                // The transaction id is logged so the hash request can be matched with server-side
                // records.
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tDownloadDefaultReport_Get HASH_transaction : " + transaction_id);

                string localHashKey = string.Empty;

                //Get the response
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8"), true))
                {
                    // Every double quote is removed from the reply, so a JSON string reply "abc"
                    // becomes abc. This text is the key compared with and later written to the
                    // list.
                    localHashKey = reader.ReadToEnd().Replace("\"", "");
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] Hash 호출 종료 : " + drfName);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] 기본서식 존재유무 검증 대상 : " + drfName);

                // The list file is created empty when missing, so the presence check reads an
                // empty file rather than failing on a missing one.
                FileInfo HashCodeFile = new FileInfo(HASHCODE_defLIST_FILEPATH);
                if (!HashCodeFile.Exists)
                {
                    using (StreamWriter writer = new StreamWriter((HASHCODE_defLIST_FILEPATH), true))
                    {
                        writer.Write("");
                    }
                }

                // When the def copy exists and the list holds "drfName : key", no form request is
                // made and false is returned.
                if (ExistCheckToFile(DEFDRF_FILEPATH) && PresenceToHashcodeForDRF(drfName, HASHCODE_defLIST_FILEPATH, localHashKey))
                {
                    QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] 기본서식 " + drfName + " 다운로드 생략");
                    return false;
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] 해쉬값 중복등록 체크 시작 : " + drfName);

                // Pruning runs after the presence check, so duplicates are cleared only on a call
                // that goes on to download. For example, a.drf : h1 and a.drf : h2 are both
                // removed, and the new key is appended after the copy.
                OverlapToHashcodeForDRF(drfName, HASHCODE_defLIST_FILEPATH);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] 해쉬값 중복등록 체크 완료 : " + drfName);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] 기본서식 " + drfName + " 해쉬코드 등록 시작");

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] 기본서식 " + drfName + " 해쉬코드 등록 완료");
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] DRF 다운로드 시작 : " + drfName);

                // The form request is signed on its own, with a new timestamp, a new transaction
                // id and the Form path, so its quamevel-sign differs from the hash request's.
                string timestamp2 = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                string tempKey2 = hashkey;
                SHA256 sha256_2 = new SHA256Managed();
                byte[] hashCode2 = sha256_2.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey2 + timestamp2));

                string transaction_id2 = Guid.NewGuid().ToString("N");
                // The Form path with its query, for example
                // /docstorage/main0001/Api/Files/Form/?formCode=F1.
                string END_Point2 = formDownloadUrl.Substring(formDownloadUrl.IndexOf(".com") + 4);

                string message3 = $"{END_Point2}{timestamp2}{transaction_id2}";
                byte[] messageBytes3 = Encoding.ASCII.GetBytes(message3);

                string keyBase64String2 = Convert.ToBase64String(hashCode2);
                byte[] keyBytes3 = Encoding.ASCII.GetBytes(keyBase64String2);

                HMACSHA256 hmacsha256_2 = new HMACSHA256(keyBytes3);
                byte[] hashMessage3 = hmacsha256_2.ComputeHash(messageBytes3);

                string sign2 = Convert.ToBase64String(hashMessage3);

                //Initialize the web request
                HttpWebRequest request2 = (HttpWebRequest)WebRequest.Create(formDownloadUrl);
                // Same header set as the hash request, but with the second timestamp, signature
                // and transaction id.
                request2.Method = "GET";
                request2.ServicePoint.Expect100Continue = false;
                request2.KeepAlive = true;
                request2.UserAgent = "QuamevelPrintConnect";
                request2.AddRange(10240);
                request2.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request2.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request2.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request2.Headers.Add(string.Format("timestamp:{0}", timestamp2));
                request2.Headers.Add(string.Format("quamevel-sign:{0}", sign2));
                request2.Headers.Add(string.Format("transaction-id:{0}", transaction_id2));

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tDownloadDefaultReport_Get DOWNLOAD_transaction : " + transaction_id2);

                //Get the response
                using (HttpWebResponse response = (HttpWebResponse)request2.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    byte[] buf = new byte[1024];

                    // FileMode.Create truncates an existing def file, so a shorter new form leaves
                    // none of the old bytes behind.
                    using (FileStream Writer = new FileStream(DEFDRF_FILEPATH, FileMode.Create, FileAccess.Write))
                    {
                        int Readed;

                        // This loop has no length limit. Every byte until the stream ends goes
                        // into the def file.
                        while ((Readed = stream.Read(buf, 0, buf.Length)) > 0)
                            Writer.Write(buf, 0, Readed);
                    }

                    // The copy into kor happens before the key is recorded. If the copy throws,
                    // the list lacks the new key and the next call downloads again.
                    FileInfo copyFile = new FileInfo(DEFDRF_FILEPATH);
                    copyFile.CopyTo(REALDRF_FILEPATH, true);
                }

                // Appends "drfName : key" unless such a line already exists. Older keys for the
                // same name remain until a later prune.
                RenewalToHashcodeForDRF(drfName, HASHCODE_defLIST_FILEPATH, localHashKey);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[인증 G.W] DRF 다운로드 종료 : " + drfName);
            }

            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DownloadDefaultReport_Get : " + e.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Makes unsigned gateway calls. Each of the two requests, for the hash and for the form,
        /// is preceded by its own get_token call and carries signature = Base64(SHA-256(path +
        /// cur_date + token)). The local bookkeeping matches DownloadDefaultReport_Get: a cached
        /// form returns false, a download returns true, and the key is appended after the copy into
        /// kor. Unlike that method, the hash reply is stored exactly as received.
        /// </summary>
        public static bool DownloadDefaultReport_API0_Get(string address, string drfName, string FormCode)
        {
            try
            {
                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] 기본서식 다운로드 항목 : " + drfName);

                string tokenDownloadUrl = string.Empty;
                string tokenResult = string.Empty;
                string formTokenUrl = string.Empty;
                string formTokenResult = string.Empty;
                string hashDownloadUrl = string.Empty;
                string hashEndPoint = string.Empty;
                string formDownloadUrl = string.Empty;
                string formEndPoint = string.Empty;
                string HASHCODE_defLIST_FILEPATH = string.Empty;
                string DEFDRF_FILEPATH = string.Empty;
                string REALDRF_FILEPATH = string.Empty;


                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] URL설정 및 파일경로 세팅 시작 : " + drfName);

                CheckFileName(drfName);

                if (address.Contains("http://dev.api0.quamevel.com/"))
                {
                    tokenDownloadUrl = "http://dev.api0.quamevel.com/get_token/?url=/docstorage/main0001/Api0/Files/Hash/?formCode=" + FormCode;
                    formTokenUrl = "http://dev.api0.quamevel.com/get_token/?url=/docstorage/main0001/Api0/Files/Form/?formCode=" + FormCode;
                    hashDownloadUrl = "http://dev.api0.quamevel.com/docstorage/main0001/Api0/Files/Hash/?formCode=" + FormCode;
                    formDownloadUrl = "http://dev.api0.quamevel.com/docstorage/main0001/Api0/Files/Form/?formCode=" + FormCode;
                    HASHCODE_defLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\hashcode\\DefaultDRFList.txt");
                    DEFDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\def\\{0}", drfName);
                    REALDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                }
                else if (address.Contains("https://api0.quamevel.com/"))
                {
                    tokenDownloadUrl = "https://api0.quamevel.com/get_token/?url=/docstorage/main0001/Api0/Files/Hash/?formCode=" + FormCode;
                    formTokenUrl = "https://api0.quamevel.com/get_token/?url=/docstorage/main0001/Api0/Files/Form/?formCode=" + FormCode;
                    hashDownloadUrl = "https://api0.quamevel.com/docstorage/main0001/Api0/Files/Hash/?formCode=" + FormCode;
                    formDownloadUrl = "https://api0.quamevel.com/docstorage/main0001/Api0/Files/Form/?formCode=" + FormCode;
                    HASHCODE_defLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\hashcode\\DefaultDRFList.txt");
                    DEFDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\def\\{0}", drfName);
                    REALDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                }
                else if (address.Contains("wehagov.com"))
                {
                    tokenDownloadUrl = "https://api0.quamevel.com/get_token/?url=/docstorage/main0001/Api0/Files/Hash/?formCode=" + FormCode;
                    formTokenUrl = "https://api0.quamevel.com/get_token/?url=/docstorage/main0001/Api0/Files/Form/?formCode=" + FormCode;
                    hashDownloadUrl = "https://api0.quamevel.com/docstorage/main0001/Api0/Files/Hash/?formCode=" + FormCode;
                    formDownloadUrl = "https://api0.quamevel.com/docstorage/main0001/Api0/Files/Form/?formCode=" + FormCode;
                    HASHCODE_defLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\hashcode\\DefaultDRFList.txt");
                    DEFDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\def\\{0}", drfName);
                    REALDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\{0}", drfName);
                }
                else if (address.Contains("127.0.0.1"))              // 개발자 테스트 용도
                {
                    // This flag file is looked up on drive C directly, not on Root_Drive.
                    FileInfo optionFile = new FileInfo("C:\\Zalvinor\\Quamevel\\QuamevelPrint\\OPDev.enable");

                    if (optionFile.Exists)
                    {
                        tokenDownloadUrl = "http://dev.api0.quamevel.com/get_token/?url=/docstorage/main0001/Api0/Files/Hash/?formCode=" + FormCode;
                        formTokenUrl = "http://dev.api0.quamevel.com/get_token/?url=/docstorage/main0001/Api0/Files/Form/?formCode=" + FormCode;
                        hashDownloadUrl = "http://dev.api0.quamevel.com/docstorage/main0001/Api0/Files/Hash/?formCode=" + FormCode;
                        formDownloadUrl = "http://dev.api0.quamevel.com/docstorage/main0001/Api0/Files/Form/?formCode=" + FormCode;
                    }
                    else
                    {
                        tokenDownloadUrl = "https://api0.quamevel.com/get_token/?url=/docstorage/main0001/Api0/Files/Hash/?formCode=" + FormCode;
                        formTokenUrl = "https://api0.quamevel.com/get_token/?url=/docstorage/main0001/Api0/Files/Form/?formCode=" + FormCode;
                        hashDownloadUrl = "https://api0.quamevel.com/docstorage/main0001/Api0/Files/Hash/?formCode=" + FormCode;
                        formDownloadUrl = "https://api0.quamevel.com/docstorage/main0001/Api0/Files/Form/?formCode=" + FormCode;
                    }

                    HASHCODE_defLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\hashcode\\DefaultDRFList.txt");
                    DEFDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\def\\{0}", drfName);
                    REALDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                }

                // These paths are used only in the signatures. For FormCode F1 the hash path is
                // /docstorage/main0001/Api0/Files/Hash/?formCode=F1. The get_token URLs carry the
                // same text after url= without URL encoding, so the token is issued for this exact
                // path.
                hashEndPoint = hashDownloadUrl.Substring(hashDownloadUrl.IndexOf(".com") + 4);
                formEndPoint = formDownloadUrl.Substring(formDownloadUrl.IndexOf(".com") + 4);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] URL설정 및 파일경로 세팅 종료 : " + drfName);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] Hash 검증 시그니쳐 생성 시작 : " + drfName);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(tokenDownloadUrl);
                // The token request has no signature, timestamp or Authorization. The get_token
                // reply supplies what the next request needs.
                request.Method = "GET";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "QuamevelPrintConnect";
                request.KeepAlive = true;
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));

                //Get the response
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Stream stream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8"), true);
                    tokenResult = reader.ReadToEnd();
                }

                // cur_date and token come from the reply for the Hash path. A missing field makes
                // ToString throw, and the call returns false.
                JObject jsonResult = JObject.Parse(tokenResult);
                string cur_date = jsonResult.GetValue("cur_date").ToString();
                string token = jsonResult.GetValue("token").ToString();
                SHA256 sha256 = new SHA256Managed();
                // Path, date and token are hashed with no separator between them and no caller
                // secret. The 32-byte digest is sent as 44 Base64 characters.
                byte[] HashToken = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(hashEndPoint + cur_date + token));

                string hashSignature = Convert.ToBase64String(HashToken);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] Hash 검증 시그니쳐 생성 종료 : " + drfName);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] Hash 호출 시작 : " + drfName);

                //Initialize the web request
                HttpWebRequest request_getHash = (HttpWebRequest)WebRequest.Create(hashDownloadUrl);
                request_getHash.Method = "GET";
                request_getHash.ContentType = "application/x-www-form-urlencoded";
                request_getHash.ServicePoint.Expect100Continue = false;
                request_getHash.UserAgent = "QuamevelPrintConnect";
                request_getHash.KeepAlive = true;
                request_getHash.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request_getHash.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                // The signature header is the only proof of access the hash request carries.
                request_getHash.Headers.Add(string.Format("signature:{0}", hashSignature));

                //Get the response
                string localHashKey = string.Empty;
                using (HttpWebResponse response = (HttpWebResponse)request_getHash.GetResponse())
                {
                    Stream stream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8"), true);
                    // The reply is kept as received, with no quote removal or trimming, so the
                    // list line becomes "drfName : " followed by this raw text.
                    localHashKey = reader.ReadToEnd();
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] Hash 호출 종료 : " + drfName);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] 기본서식 존재유무 검증 대상 : " + drfName);

                // Same rule as the other download paths: an empty list file is created so that the
                // presence check reads a file.
                FileInfo HashCodeFile = new FileInfo(HASHCODE_defLIST_FILEPATH);
                if (!HashCodeFile.Exists)
                {
                    using (StreamWriter writer = new StreamWriter((HASHCODE_defLIST_FILEPATH), true))
                    {
                        writer.Write("");
                    }
                }

                // A def copy that is present and a listed key give false without any form request.
                if (ExistCheckToFile(DEFDRF_FILEPATH) && PresenceToHashcodeForDRF(drfName, HASHCODE_defLIST_FILEPATH, localHashKey))
                {
                    QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] 기본서식 " + drfName + " 다운로드 생략");
                    return false;
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] 해쉬값 중복등록 체크 시작 : " + drfName);

                // Duplicates are pruned only on the download path, just before the form is
                // fetched.
                OverlapToHashcodeForDRF(drfName, HASHCODE_defLIST_FILEPATH);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] 해쉬값 중복등록 체크 완료 : " + drfName);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] 기본서식 " + drfName + " 해쉬코드 등록 시작");

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] 기본서식 " + drfName + " 해쉬코드 등록 완료");

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] DRF 다운로드 시그니쳐 생성 시작 : " + drfName);

                //Initialize the web request
                HttpWebRequest request_getForm = (HttpWebRequest)WebRequest.Create(formTokenUrl);
                request_getForm.Method = "GET";
                request_getForm.ContentType = "application/x-www-form-urlencoded";
                request_getForm.ServicePoint.Expect100Continue = false;
                request_getForm.UserAgent = "QuamevelPrintConnect";
                request_getForm.KeepAlive = true;
                request_getForm.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request_getForm.Headers.Add(string.Format("Accept-Charset:UTF-8"));

                //Get the response
                using (HttpWebResponse response = (HttpWebResponse)request_getForm.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8"), true))
                {
                    formTokenResult = reader.ReadToEnd();
                }

                // A missing cur_date or token in this reply stops the call before the form
                // request, and the result is false.
                JObject jsonResult2 = JObject.Parse(formTokenResult);
                string cur_date2 = jsonResult2.GetValue("cur_date").ToString();
                string token2 = jsonResult2.GetValue("token").ToString();

                SHA256 sha256_2 = new SHA256Managed();
                // Same formula as the hash signature, applied to the Form path and the second
                // token.
                byte[] hashCode2 = sha256_2.ComputeHash(UTF8Encoding.ASCII.GetBytes(formEndPoint + cur_date2 + token2));

                string signature2 = Convert.ToBase64String(hashCode2);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] DRF 다운로드 시그니쳐 생성 종료 : " + drfName);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] DRF 다운로드 시작 : " + drfName);

                //Initialize the web request
                HttpWebRequest request_getForm_2 = (HttpWebRequest)WebRequest.Create(formDownloadUrl);
                request_getForm_2.Method = "GET";
                request_getForm_2.ContentType = "application/x-www-form-urlencoded";
                request_getForm_2.ServicePoint.Expect100Continue = false;
                request_getForm_2.UserAgent = "QuamevelPrintConnect";
                request_getForm_2.KeepAlive = true;
                request_getForm_2.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request_getForm_2.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request_getForm_2.Headers.Add(string.Format("signature:{0}", signature2));

                //Get the response
                using (HttpWebResponse response = (HttpWebResponse)request_getForm_2.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    byte[] buf = new byte[1024];

                    // FileMode.Create replaces any existing def file with the new bytes.
                    using (FileStream Writer = new FileStream(DEFDRF_FILEPATH, FileMode.Create, FileAccess.Write))
                    {
                        int Readed;

                        // Copies until the stream ends, with no length limit.
                        while ((Readed = stream.Read(buf, 0, buf.Length)) > 0)
                            Writer.Write(buf, 0, Readed);
                    }

                    FileInfo copyFile = new FileInfo(DEFDRF_FILEPATH);
                    copyFile.CopyTo(REALDRF_FILEPATH, true);
                }

                // The key is recorded only after both the write and the copy succeeded.
                RenewalToHashcodeForDRF(drfName, HASHCODE_defLIST_FILEPATH, localHashKey);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t[비인증 G.W] DRF 다운로드 종료 : " + drfName);

            }

            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DownloadDefaultReport_API0_Get : " + e.ToString());
                return false;
            }

            return true;
        }
        /// <summary>
        /// Posts UserID and DRFName with method getUserReportList. It returns the resultList value
        /// as JSON text when serverMsg is "success". Any other serverMsg, any failure, or a print
        /// URL containing ".api0." gives an empty string.
        /// </summary>
        public static string GetUserReportList(string userID, string drfName, string token, string hashkey)
        {
            string resultList = string.Empty;
            string api_url = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;
            try
            {
                // The test needs dots on both sides of api0. A host that starts with api0 directly
                // after "//" does not contain ".api0." and passes on to the request.
                if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains(".api0."))       // API0 서버일때는 서식목록 얻어올 곳이 없음
                {
                    return "";
                }

                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tGetUserReportList 호출 시작 = " + drfName);

                string resultRecord = string.Empty;
                // One timestamp string feeds both the key hash and the header.
                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                JObject jsonPostData = new JObject();
                jsonPostData.Add("UserID", userID);
                jsonPostData.Add("DRFName", drfName);
                jsonPostData.Add("Authorization", "Bearer " + token);
                jsonPostData.Add("UserAuthCode", "USER_AUTH_CODE_PLACEHOLDER");

                // The indented JSON text is the body, and its byte count is the ContentLength.
                byte[] sendData = UTF8Encoding.UTF8.GetBytes(jsonPostData.ToString());

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                // The signed path is the part of the print URL after ".com", the same path the
                // request is sent to.
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(api_url);

                request.Method = "POST";
                request.ContentType = "application/json;";
                request.ContentLength = sendData.Length;
                request.KeepAlive = true;
                // Adds a Range header of bytes=10240- to this POST.
                request.AddRange(10240);
                request.UserAgent = "QuamevelPrintConnect";
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("service:smartAPrintSvc"));
                // The method header value getUserReportList selects the operation on the shared
                // print endpoint.
                request.Headers.Add(string.Format("method:getUserReportList"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));

                // The log shows the bearer token as ****. The timestamp, transaction id and
                // quamevel-sign are written as they are.
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, string.Format("Authorization:Bearer {0}", "****"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, string.Format("clientId:{0}", "QuamevelPrint"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, string.Format("timestamp:{0}", timestamp));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tGetUserReportList transaction : " + transaction_id);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tGetUserReportList quamevel-sign : " + signature);


                //Send the data into the request stream
                Stream stream = request.GetRequestStream();
                stream.Write(sendData, 0, sendData.Length);
                stream.Close();

                using (var response = (HttpWebResponse)request.GetResponse())
                using ( StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    // The whole reply is parsed as one JSON object. A missing serverMsg makes the
                    // indexer return null and ToString throw, which is logged and leaves
                    // resultList empty.
                    JObject jsonResult = JObject.Parse(reader.ReadToEnd());
                    string serverMsg = jsonResult["serverMsg"].ToString();
                    if ( serverMsg.Equals("success") ) 
                    {
                        // resultList is returned as JSON text of that value, not as parsed data.
                        // Arrays and objects come out indented.
                        resultList = jsonResult["resultList"].ToString();
                    }
                }
            }

            catch (WebException e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "GetUserReportList WebException : " + e.ToString());
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "GetUserReportList WebException address: " + api_url.ToString());
            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "GetUserReportList Exception : " + e.ToString());
            }
            return resultList;
        }

        /// <summary>
        /// Same request and result as GetUserReportList, plus a signature header taken from
        /// GetToken for the print URL. GetToken succeeds only for the dev.api0 or api0 forms. The
        /// dev.api0 form contains ".api0." and returns early above, so only an api0 host directly
        /// after "//" can yield a non-empty signature here. For other URLs the header is sent
        /// empty.
        /// </summary>
        public static string GetUserReportList_API0(string userID, string drfName, string token, string hashkey)
        {
            string resultList = string.Empty;
            string api_url = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;
            try
            {
                if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains(".api0."))       // API0 서버일때는 서식목록 얻어올 곳이 없음
                {
                    return "";
                }

                // This path is both the signed path for quamevel-sign and, inside GetToken, the
                // path the token is issued for.
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);
                string localtoken = string.Empty;
                // GetToken logs its own failure and returns an empty string, so this call goes on
                // even without a signature.
                localtoken = GetToken(api_url);

                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tGetUserReportList 호출 시작 = " + drfName);

                string resultRecord = string.Empty;
                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                JObject jsonPostData = new JObject();
                jsonPostData.Add("UserID", userID);
                jsonPostData.Add("DRFName", drfName);
                // "Bearer " + token goes into the JSON body as well as into the Authorization
                // header below.
                jsonPostData.Add("Authorization", "Bearer " + token);
                jsonPostData.Add("UserAuthCode", "USER_AUTH_CODE_PLACEHOLDER");

                byte[] sendData = UTF8Encoding.UTF8.GetBytes(jsonPostData.ToString());

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                
                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(api_url);

                request.Method = "POST";
                request.ContentType = "application/json;";
                request.ContentLength = sendData.Length;
                request.KeepAlive = true;
                request.AddRange(10240);
                request.UserAgent = "QuamevelPrintConnect";
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("service:smartAPrintSvc"));
                request.Headers.Add(string.Format("method:getUserReportList"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));
                // Carries GetToken's result next to quamevel-sign. It is an empty string whenever
                // GetToken failed.
                request.Headers.Add(string.Format("signature:{0}", localtoken));

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, string.Format("Authorization:Bearer {0}", "****"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, string.Format("clientId:{0}", "QuamevelPrint"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, string.Format("timestamp:{0}", timestamp));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tGetUserReportList transaction : " + transaction_id);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tGetUserReportList quamevel-sign : " + signature);


                //Send the data into the request stream
                Stream stream = request.GetRequestStream();
                stream.Write(sendData, 0, sendData.Length);
                stream.Close();

                using (var response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    JObject jsonResult = JObject.Parse(reader.ReadToEnd());
                    string serverMsg = jsonResult["serverMsg"].ToString();
                    if (serverMsg.Equals("success"))
                    {
                        resultList = jsonResult["resultList"].ToString();
                    }
                }
            }

            catch (WebException e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "GetUserReportList WebException : " + e.ToString());
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "GetUserReportList WebException address: " + api_url.ToString());
            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "GetUserReportList Exception : " + e.ToString());
            }
            return resultList;
        }

        /// <summary>
        /// Builds the multipart upload by hand: the file at fullPath plus a formField JSON part,
        /// sent unbuffered with a ContentLength computed in advance. The reply is scanned line by
        /// line. The result is true only when the last serverMsg seen is "success" and the last
        /// parsed line left ret true. Unlike the newer upload, it sets no proxy and does not skip
        /// .api0. URLs.
        /// </summary>
        public static bool UploadUserReport_old(string userID, string fullPath, string drfName, string userDRFName, string hashCode, string token, string hashkey)
        {
            QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "|     UploadUserReport 호출 시작");

            JObject jsonResult = new JObject();
            bool result = false;

            string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();
            string api_url = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;
            try
            {
                // Metadata for the formField part. The hash is sent as given and is not computed
                // from the file here.
                JObject jsonPostData = new JObject();
                jsonPostData.Add("UserID", userID);
                jsonPostData.Add("DRFName", drfName);
                jsonPostData.Add("UserDRFName", userDRFName);
                jsonPostData.Add("HashCode", hashCode);

                // Prefix written between the file bytes and the boundary text that opens the
                // formField part.
                byte[] boundarybytes = UTF8Encoding.UTF8.GetBytes("\r\n--");
                // The boundary is DateTime.Now.Ticks in lowercase hex, about 15 digits, so it
                // changes from call to call.
                string boundary = DateTime.Now.Ticks.ToString("x").ToString();
                string cType = string.Format("-----------------------------{0}", boundary);
                byte[] cTypeData = UTF8Encoding.UTF8.GetBytes(cType);
                // The formField part carries the JSON metadata. It is written after the file part
                // and preceded by "\r\n--" and cType.
                string formFieldPart = string.Format("\r\nContent-Disposition: form-data; name=\"formField\"\r\n\r\n{0}", jsonPostData.ToString());
                byte[] formFieldData = UTF8Encoding.UTF8.GetBytes(formFieldPart);
                // Closing delimiter written last. Its byte count is part of len.
                string closingDelimiter = string.Format("\r\n-------------------------------{0}--", boundary);

                byte[] closingDelimiterData = UTF8Encoding.UTF8.GetBytes(closingDelimiter);
                var requestItem = new StringBuilder();
                // The file part starts with CRLF and "--" before cType, so the body opens with an
                // empty line before the first boundary. The filename is userDRFName as given,
                // without escaping.
                requestItem.Append("\r\n--");
                requestItem.Append(cType);
                requestItem.Append("\r\n");
                requestItem.Append("Content-Disposition: form-data; name=\"file_name_1\"; filename=\"");
                requestItem.Append(userDRFName);
                requestItem.Append("\"");
                requestItem.Append("\r\n");
                requestItem.Append("Content-Type: ");
                requestItem.Append("application/octet-stream");
                requestItem.Append("\r\n");
                requestItem.Append("\r\n");
                // The file is opened here so its Length can go into the byte count. Its bytes are
                // read later, inside the request-stream block.
                Stream stream = File.OpenRead(fullPath);
                byte[] filePartHeader = System.Text.Encoding.UTF8.GetBytes(requestItem.ToString());
                // Must equal the bytes written below exactly, because buffering is off and
                // ContentLength is fixed. It is the sum of filePartHeader, the file (stream.Length),
                // "\r\n--", cType, the formField part, and the closing line. Writing more or fewer
                // bytes makes the request fail.
                long len =
                filePartHeader.Length + stream.Length + boundarybytes.Length + cTypeData.Length + formFieldData.Length + closingDelimiterData.Length;

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL);
                // The request goes to the print URL, the same URL from which END_Point is cut
                // below.
                request.Method = "POST";
                request.ContentType = string.Format("multipart/form-data; boundary={0}", cType);
                request.ContentLength = (long)len;
                // Expect is emptied, Timeout is 3,000,000 ms (50 minutes), and with buffering off
                // the body goes out as it is written. This is why len must match the written bytes
                // exactly.
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; SmartAOnlinePrintViewer)";
                request.KeepAlive = true;
                request.Expect = string.Empty;
                request.Timeout = 3000000;
                request.AllowWriteStreamBuffering = false;

                // Same key derivation and HMAC as the other print-API calls, computed after the
                // request object exists but before its stream is opened.
                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode1 = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode1);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("service:{0}", "smartAPrintSvc"));
                request.Headers.Add(string.Format("method:{0}", "uploadUserReport"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));

                // Writes each request setting and header to the debug log. The bearer token
                // appears as ****, while the signature and timestamp appear in full.
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman => " + string.Format("URL : " +  GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman => " + string.Format("Method : POST"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman => " + string.Format("ContentType : multipart/form-data; boundary={0}", cType));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman => " + string.Format("ContentLength : " + len));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman => " + string.Format("UserAgent : Mozilla/4.0 (compatible; MSIE 6.0; SmartAOnlinePrintViewer)"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman => " + string.Format("KeepAlive : true"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman => " + string.Format("Expect : string.Empty"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman => " + string.Format("Timeout : 3000000"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman => " + string.Format("AllowWriteStreamBuffering : false"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman Headers => " + string.Format("Accept-Charset:UTF-8"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman Headers => " + string.Format("service:{0}", "smartAPrintSvc"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman Headers => " + string.Format("method:{0}", "uploadUserReport"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman Headers => " + string.Format("Authorization:Bearer {0}", "****"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman Headers => " + string.Format("clientId:{0}", "QuamevelPrint"));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman Headers => " + string.Format("timestamp:{0}", timestamp));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman Headers => " + string.Format("quamevel-sign:{0}", signature));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "Postman Headers => " + string.Format("transaction-id:{0}", transaction_id));


                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "|     UploadUserReport Stream 생성 시작");

                // The parts are written in the order their lengths were summed: file header, file
                // bytes, "\r\n--", cType, formField part, closing line.
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(filePartHeader, 0, filePartHeader.Length);
                    // The file bytes are copied into an array before being written. If their
                    // number differs from the stream.Length used in len, the request fails.
                    var fileStream = StreamHelper.ReadToEnd(stream);
                    requestStream.Write(fileStream, 0, fileStream.Length);
                    requestStream.Write(boundarybytes, 0, boundarybytes.Length);

                    // 문자열 간격
                    requestStream.Write(cTypeData, 0, cTypeData.Length);
                    requestStream.Write(formFieldData, 0, formFieldData.Length);
                    requestStream.Write(closingDelimiterData, 0, closingDelimiterData.Length);
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "|     UploadUserReport Stream 생성 완료");

                // Opening the response sends nothing further. The body has already been written
                // and closed with the using block above.
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "|     UploadUserReport Response 객체 생성");
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "|     UploadUserReport Response/Request 호출 시작");

                        // Each reply line is examined separately. Lines without serverMsg or
                        // resultCode are skipped.
                        LineReader reader = new LineReader(responseStream, Encoding.UTF8);
                        String serverMsg = string.Empty;
                        String serverMsg_Code = string.Empty;
                        String line2 = string.Empty;
                        //응답 헤더로 컨텐츠 존재 하는지 확인
                        bool ret = false;

                        // A line mentioning serverMsg sets serverMsg and ret. A line mentioning
                        // resultCode reads that line's serverMsg into serverMsg_Code and sets ret
                        // again. A line holding both runs both blocks, and the later block decides
                        // ret.
                        while ((line2 = reader.ReadLine()) != null)
                        {
                            if (line2.Contains("serverMsg"))
                            {
                                JsonTextParser parser = new JsonTextParser();
                                JsonObject obj = parser.Parse(line2);
                                JsonObjectCollection col = obj as JsonObjectCollection;

                                serverMsg = col["serverMsg"].GetValue() as string;

                                if (serverMsg == "success")
                                    ret = true;
                                else
                                    ret = false;

                            }



                            if (line2.Contains("resultCode"))
                            {
                                JsonTextParser parser = new JsonTextParser();
                                JsonObject obj = parser.Parse(line2);
                                JsonObjectCollection col = obj as JsonObjectCollection;

                                // Here too the value comes from the serverMsg key, read from the
                                // line that mentions resultCode.
                                serverMsg_Code = col["serverMsg"].GetValue() as string;

                                if(serverMsg_Code == "success")
                                    ret = true;
                                else
                                    ret = false;
                            }
                        }

                        jsonResult = StringHelper.ResultToJSON(serverMsg_Code, serverMsg);

                        // True needs both conditions: the final serverMsg is "success" and ret is
                        // true. Otherwise result stays false.
                        if (serverMsg.Equals("success"))
                        {
                            result = ret;
                        }

                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "|     UploadUserReport Response/Request 호출 완료");

                    }

                }
            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "|     UploadUserReport : " + e.ToString());
                result = false;
            }

            QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "|     UploadUserReport 호출 완료");
            return result;
        }

        /// <summary>
        /// Builds a whole multipart/form-data body in memory. Each entry becomes one part, in the
        /// dictionary's enumeration order. A FileParameter gets a filename and content-type header
        /// followed by its raw bytes, and any other value is written as text. For formField then
        /// file_name_1 the body is "--B", CRLF, the formField header, a blank line, the JSON, CRLF,
        /// "--B", CRLF, the file header, a blank line, the file bytes, then CRLF "--B--" CRLF.
        /// </summary>
        private static byte[] GetMultipartFormData(Dictionary<string, object> postParameters, string boundary)
        {
            Stream formDataStream = new System.IO.MemoryStream();
            bool needsCLRF = false;

            foreach (var param in postParameters)
            {
                // Add a CRLF to allow multiple parameters to be added.
                // Skip it on the first parameter, add it to subsequent parameters.
                if (needsCLRF)
                    formDataStream.Write(encoding.GetBytes("\r\n"), 0, encoding.GetByteCount("\r\n"));

                needsCLRF = true;

                // The type test decides whether a value is sent as raw bytes with a filename or as
                // formatted text.
                if (param.Value is FileParameter)
                {

                    FileParameter fileToUpload = (FileParameter)param.Value;

                    // Add just the first part of this param, since we will write the file data directly to the Stream
                    string header = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\";\r\nContent-Type: {3}\r\n\r\n",
                        boundary,
                        param.Key,
                        fileToUpload.FileName ?? param.Key,
                        fileToUpload.ContentType ?? "application/octet-stream");

                    // The header names the part by its key. It falls back to the key when FileName
                    // is null and to application/octet-stream when ContentType is null. The
                    // semicolon after the filename is part of the format.
                    formDataStream.Write(encoding.GetBytes(header), 0, encoding.GetByteCount(header));

                    // Write the file data directly to the Stream, rather than serializing it to a string.
                    formDataStream.Write(fileToUpload.File, 0, fileToUpload.File.Length);
                }
                else
                {
                    // string.Format turns a null value into empty text, so a null parameter still
                    // yields a part, with an empty body.
                    string postData = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}",
                        boundary,
                        param.Key,
                        param.Value);
                    formDataStream.Write(encoding.GetBytes(postData), 0, encoding.GetByteCount(postData));
                }
            }

            // Add the end of the request.  Start with a newline
            string footer = "\r\n--" + boundary + "--\r\n";
            // The footer closes the last part with CRLF and then writes the boundary with two
            // trailing dashes.
            formDataStream.Write(encoding.GetBytes(footer), 0, encoding.GetByteCount(footer));

            // Dump the Stream into a byte[]
            formDataStream.Position = 0;
            byte[] formData = new byte[formDataStream.Length];
            formDataStream.Read(formData, 0, formData.Length);
            formDataStream.Close();

            return formData;
        }

        /// <summary>
        /// Holds one file part for GetMultipartFormData: raw bytes, an optional file name and an
        /// optional content type. The shorter constructors pass null for what they leave out, which
        /// the builder replaces with the part's key and application/octet-stream.
        /// </summary>
        private class FileParameter
        {
            public byte[] File { get; set; }
            public string FileName { get; set; }
            public string ContentType { get; set; }
            public FileParameter(byte[] file) : this(file, null) { }
            public FileParameter(byte[] file, string filename) : this(file, filename, null) { }
            public FileParameter(byte[] file, string filename, string contenttype)
            {
                File = file;
                FileName = filename;
                ContentType = contenttype;
            }
        }

        /// <summary>
        /// UTF-8 is used for every piece of text in the multipart body. Static initializers run in
        /// textual order before any static method here runs, so this field is set before the
        /// builder uses it.
        /// </summary>
        private static readonly Encoding encoding = Encoding.UTF8;

        /// <summary>
        /// Uploads the file at fullPath with its metadata as a two-part form built in memory,
        /// signed like the other print-API calls. Reading the whole file first makes ContentLength
        /// exact. The reply body is read but not examined. True means the POST ended with a success
        /// status and no exception; an HTTP error status makes GetResponse throw, giving false.
        /// </summary>
        public static bool UploadUserReport(string userID, string fullPath, string drfName, string userDRFName, string hashCode, string token, string hashkey)
        {
            try
            {
                // Here an .api0. print URL returns false before any file is read.
                if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains(".api0."))       // API0 dev버전 테스트 용도
                {
                    return false;
                }

                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tUploadUserReport 호출 시작 - " + userDRFName);

                JObject jsonResult = new JObject();

                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();
                string api_url = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;

                JObject jsonPostData = new JObject();
                jsonPostData.Add("UserID", userID);
                jsonPostData.Add("DRFName", drfName);
                jsonPostData.Add("UserDRFName", userDRFName);
                jsonPostData.Add("HashCode", hashCode);

                // The boundary is the hex tick count. It goes into both the Content-Type header
                // and every part delimiter, so the same string must be used in both.
                string cType = DateTime.Now.Ticks.ToString("x").ToString().Trim();

                // File.ReadAllBytes loads the whole file into memory, and userDRFName becomes the
                // filename in the part header.
                FileParameter file = new FileParameter(File.ReadAllBytes(fullPath), userDRFName);

                Dictionary<string, object> postParameters = new Dictionary<string, object>();
                // formField is added before file_name_1, so the metadata part comes before the
                // file in the body.
                postParameters.Add("formField", jsonPostData.ToString());
                postParameters.Add("file_name_1", file);


                byte[] postData = GetMultipartFormData(postParameters, cType);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(api_url);
                request.Method = "POST";
                request.ContentType = string.Format("multipart/form-data; boundary={0}", cType);
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                request.KeepAlive = true;
                request.ContentLength = postData.Length;
                request.Timeout = 3000000;
                // With buffering off, the single Write below must send exactly postData.Length
                // bytes.
                request.AllowWriteStreamBuffering = false;

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode1 = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode1);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                // The same header set as the other print-API posts, with method uploadUserReport.
                // The signature covers the print URL path.
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("service:{0}", "smartAPrintSvc"));
                request.Headers.Add(string.Format("method:{0}", "uploadUserReport"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));

                //Send the data into the request stream
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(postData, 0, postData.Length);
                    stream.Close();
                }



                //Get the response
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Only a 200 reply has its body read. Another success status is still reported
                    // as true.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        using (Stream stream = response.GetResponseStream())
                        using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                        {
                            String ret_code = reader.ReadToEnd();
                        }

                    }
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tUploadUserReport 호출 완료 - " + userDRFName);
            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "|     UploadUserReport : " + e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Downloads one user form into the user folder, using insert_dt as its version key in
        /// UserDRFList.txt. A listed key with the file present skips the request and returns true.
        /// Otherwise it posts File_Location, reads the text lines up to Content-Length, streams the
        /// file, and records the key only when the file reached that length. The file is not copied
        /// into kor here.
        /// </summary>
        public static bool downloadUserReport(string drfName, string user_drf_name, string file_location, string insert_dt, string token, string hashkey)
        {
            try
            {
                // An .api0. print URL returns false before any local file is touched.
                if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains(".api0."))       // API0 dev버전 테스트 용도
                {
                    return false;
                }

                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t사용자서식 다운로드 항목 : " + user_drf_name);

                // Only user_drf_name is joined into a path here, so it is the name that gets
                // checked.
                CheckFileName(user_drf_name);

                string HASHCODE_useLIST_FILEPATH = string.Empty;
                string USEDRF_FILEPATH = string.Empty;

                // Matched by substring. An unmatched print URL falls to the last branch and its
                // Quamevel folders.
                if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("http://dev.api.quamevel.com/"))
                {
                    HASHCODE_useLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\hashcode\\UserDRFList.txt");
                    USEDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\user\\{0}", user_drf_name);
                }
                else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("https://api.quamevel.com/"))
                {
                    HASHCODE_useLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\hashcode\\UserDRFList.txt");
                    USEDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\user\\{0}", user_drf_name);
                }
                else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("https://api.wehagov.com/"))
                {
                    HASHCODE_useLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\hashcode\\UserDRFList.txt");
                    USEDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\user\\{0}", user_drf_name);
                }
                else
                {
                    HASHCODE_useLIST_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\hashcode\\UserDRFList.txt");
                    USEDRF_FILEPATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\user\\{0}", user_drf_name);
                }

                // The user list is created empty when missing, so the presence check reads a file.
                FileInfo HashCodeFile = new FileInfo(HASHCODE_useLIST_FILEPATH);
                if (!HashCodeFile.Exists)
                {
                    using (StreamWriter writer = new StreamWriter((HASHCODE_useLIST_FILEPATH), true))
                    {
                        writer.Write("");
                    }
                }

                // insert_dt plays the part the hash plays for default forms. A new value for the
                // same name causes a fresh download.
                if (ExistCheckToFile(USEDRF_FILEPATH) && PresenceToHashcodeForDRF(user_drf_name, HASHCODE_useLIST_FILEPATH, insert_dt))
                {
                    QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t사용자서식 " + user_drf_name + " 다운로드 생략");
                    return true;
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t사용자서식 " + user_drf_name + " 파일버전 등록 시작");

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t사용자서식 " + user_drf_name + " 파일버전 등록 완료");

                JObject jsonPostData = new JObject();

                string resultRecord = string.Empty;
                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                string api_url = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;
                byte[] buf = new byte[1024];

                JObject jsonPostData2 = new JObject();
                // Only File_Location is posted. drfName and user_drf_name are used just for local
                // paths and log lines.
                jsonPostData2.Add("File_Location", file_location);

                byte[] sendData = UTF8Encoding.UTF8.GetBytes(jsonPostData2.ToString());

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode1 = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                // The signed path is the print URL path, the same for each user form.
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode1);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(api_url);

                request.Method = "POST";
                request.ContentType = "application/json;";
                request.ContentLength = sendData.Length;
                request.KeepAlive = true;
                request.AddRange(10240);
                request.UserAgent = "QuamevelPrintConnect";
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("service:smartAPrintSvc"));
                // The method header value downloadUserReport selects the operation.
                request.Headers.Add(string.Format("method:downloadUserReport"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));

                //Send the data into the request stream
                using (Stream stream = request.GetRequestStream()) stream.Write(sendData, 0, sendData.Length);

                //Get the response
                using (var response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    LineReader reader = new LineReader(stream, Encoding.UTF8);
                    String line = string.Empty;
                    long ContentLength = 0;
                    String serverMsg = string.Empty;

                    //응답 헤더로 컨텐츠 존재 하는지 확인
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Parses a "Content-Length: n" line as in DownloadDefaultReport. The
                        // following ReadLine drops the separator before the file bytes.
                        if (line.Contains("Content-Length"))
                        {
                            String contentLength = line.Remove(0, line.LastIndexOf(':') + 1).ToString().Trim();
                            ContentLength = Convert.ToInt64(contentLength);
                            reader.ReadLine();
                            break;
                        }
                        else if (line.Contains("serverMsg"))
                        {
                            JsonTextParser parser = new JsonTextParser();
                            JsonObject obj = parser.Parse(line);
                            JsonObjectCollection col = obj as JsonObjectCollection;

                            serverMsg = col["serverMsg"].GetValue() as string;
                        }
                    }

                    QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t사용자서식 다운로드 시작 - DRF Name : " + drfName + "    User DRF Name : " + user_drf_name);

                    using (FileStream Writer = new FileStream(USEDRF_FILEPATH, FileMode.Create, FileAccess.Write))
                    {
                        int Readed;

                        // Stops once the file length equals ContentLength or the stream ends. With
                        // no Content-Length line, ContentLength is 0 and nothing is written.
                        while ((Readed = stream.Read(buf, 0, buf.Length)) > 0 && ContentLength != Writer.Length)
                            Writer.Write(buf, 0, Readed);
                    }

                    // The key is recorded only for a complete file. With ContentLength 2048 and a
                    // 2048-byte file, the line "user.drf : insert_dt" is appended. An empty or
                    // short file leaves no entry, so the next call downloads again.
                    if (ContentLength > 0 && new FileInfo(USEDRF_FILEPATH).Length >= ContentLength)
                        RenewalToHashcodeForDRF(user_drf_name, HASHCODE_useLIST_FILEPATH, insert_dt);

                    QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t사용자서식 다운로드 완료 - DRF Name : " + drfName + "    User DRF Name : " + user_drf_name);
                }

            }

            catch (WebException e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "downloadUserReport WebException : " + e.ToString());
                return false;
            }

            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "downloadUserReport Exception : " + e.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// - 최근 사용자서식 다운로드
        /// </summary>
        /// <param name="drfName"></param>
        /// <returns></returns>
        public static bool DownloadLatelyUserReport(string userID, string drfName, string token, string hashkey)
        {
            // Asks the print API for the user's latest form for drfName. When the reply names one,
            // it streams that form into the user folder and copies it over the active file in kor
            // under drfName. No hash list is consulted, so every named form is downloaded. It
            // returns false for .api0. URLs and for failures, and true otherwise, including when
            // no form is named.
            string api_url = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;
            try
            {
                if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains(".api0."))       // API0 dev버전 테스트 용도
                {
                    return false;
                }

                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tDownloadLatelyUserReport 호출 시작 = " + drfName);

                JObject jsonPostData = new JObject();

                string resultRecord = string.Empty;
                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                // The body carries only UserID, DRFName and the auth code. No token goes into the
                // JSON here.
                JObject jsonbody = new JObject();
                jsonbody.Add("UserID", userID);
                jsonbody.Add("DRFName", drfName);
                jsonbody.Add("UserAuthCode", "USER_AUTH_CODE_PLACEHOLDER");

                byte[] sendData = UTF8Encoding.UTF8.GetBytes(jsonbody.ToString());

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(api_url);
                request.Method = "POST";
                request.ContentType = "application/json;";
                // ContentLength is taken from the JSON bytes, and unlike the list call, no Range
                // header is added.
                request.ContentLength = sendData.Length;
                request.KeepAlive = true;
                request.UserAgent = "QuamevelPrintConnect";
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("service:smartAPrintSvc"));
                // The method header value downloadLatelyUserReport selects the operation.
                request.Headers.Add(string.Format("method:downloadLatelyUserReport"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tDownloadLatelyUserReport transaction : " + transaction_id);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tDownloadLatelyUserReport quamevel-sign : " + signature);


                //Send the data into the request stream
                using (Stream stream = request.GetRequestStream()) stream.Write(sendData, 0, sendData.Length);

                //Get the response
                using (var response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    // The reply is read as lines: a serverMsg line, a line with a resultList array
                    // of userdrfname entries, then a Content-Length line followed by the file
                    // bytes.
                    LineReader reader = new LineReader(stream, Encoding.UTF8);
                    String line = string.Empty;
                    String line2 = string.Empty;
                    long ContentLength = 0;
                    String serverMsg = string.Empty;
                    String user_drf_Name = string.Empty;

                    //응답 헤더로 컨텐츠 존재 하는지 확인

                    while ((line = reader.ReadLine()) != null)
                    {
                        // Stops the line loop at the Content-Length line and skips one more line,
                        // so the next read from stream starts at the file bytes.
                        if (line.Contains("Content-Length"))
                        {
                            String contentLength = line.Remove(0, line.LastIndexOf(':') + 1).ToString().Trim();
                            ContentLength = Convert.ToInt64(contentLength);
                            reader.ReadLine();
                            break;
                        }
                        else if (line.Contains("serverMsg"))
                        {
                            JsonTextParser parser = new JsonTextParser();
                            JsonObject obj = parser.Parse(line);
                            JsonObjectCollection col = obj as JsonObjectCollection;

                            serverMsg = col["serverMsg"].GetValue() as string;
                        }

                        // This is a separate if, so a line holding both serverMsg and userdrfname
                        // is parsed twice. Each array element overwrites user_drf_Name, so the
                        // last entry wins. A missing resultList makes the foreach throw, and the
                        // call returns false.
                        if (line.Contains("userdrfname"))
                        {
                            JsonTextParser parser = new JsonTextParser();
                            JsonObject obj = parser.Parse(line);
                            JsonObjectCollection col = obj as JsonObjectCollection;
                            JsonArrayCollection nArray = col["resultList"] as JsonArrayCollection;

                            // Each name is checked as it is read, so the name finally used has
                            // passed CheckFileName. drfName is checked on every pass.
                            foreach (JsonObjectCollection element in nArray)
                            {
                                user_drf_Name = (string)element["userdrfname"].GetValue();
                                CheckFileName(user_drf_Name);
                                CheckFileName(drfName);
                            }
                        }
                    }

                    // An empty name means the reply listed no form. The remaining bytes are left
                    // unread and true is still returned.
                    if (!user_drf_Name.Equals(""))
                    {
                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t최근 사용자 서식파일 다운로드 시작 ----- DRF Name : " + drfName + "    User DRF Name : " + user_drf_Name);
                        
                        string user_drfFile_PATH = string.Empty;
                        byte[] buf = new byte[1024];

                        string drf_Real_PATH = string.Empty;

                        // Matched by substring. Any print URL other than the three listed uses the
                        // Quamevel folders.
                        if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("http://dev.api.quamevel.com/"))
                        {
                            drf_Real_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                            user_drfFile_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\user\\{0}", user_drf_Name);
                        }
                        else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("https://api.wehagov.com/"))
                        {
                            drf_Real_PATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\{0}", drfName);
                            user_drfFile_PATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\user\\{0}", user_drf_Name);
                        }
                        else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("https://api.quamevel.com/"))
                        {
                            drf_Real_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                            user_drfFile_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\user\\{0}", user_drf_Name);
                        }
                        else 
                        {
                            drf_Real_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                            user_drfFile_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\user\\{0}", user_drf_Name);
                        }

                        // Same bounded copy as the other line-based downloads: it stops at
                        // ContentLength bytes or at the end of the stream, and writes nothing when
                        // no Content-Length line was read.
                        using (FileStream Writer = new FileStream(user_drfFile_PATH, FileMode.Create, FileAccess.Write))
                        {
                            int Readed;

                            while ((Readed = stream.Read(buf, 0, buf.Length)) > 0 && ContentLength != Writer.Length)
                                Writer.Write(buf, 0, Readed);
                        }

                        // The user form replaces the active file named drfName in kor.
                        // ResetUseUserReport copies the default back over it.
                        FileInfo copyFile = new FileInfo(user_drfFile_PATH);
                        copyFile.CopyTo(drf_Real_PATH, true);

                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t최근 사용자 서식파일 다운로드 완료 ----- DRF Name : " + drfName + "    User DRF Name : " + user_drf_Name);

                    }
                    else
                    {
                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t최근 사용자 서식파일 없음 : " + drfName);
                    }

                }
            }

            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DownloadLatelyUserReport : " + e.ToString());
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DownloadLatelyUserReport address : " + api_url);
                return false;
            }

            QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tDownloadLatelyUserReport 호출 완료 = " + drfName);
            return true;
        }

        /// <summary>
        /// Same flow as DownloadLatelyUserReport, with one added header: signature, holding
        /// GetToken's result for the print URL. GetToken returns an empty string on any failure,
        /// and the header is then sent empty.
        /// </summary>
        public static bool DownloadLatelyUserReport_API0(string userID, string drfName, string token, string hashkey)
        {
            string api_url = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;
            try
            {
                if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains(".api0."))       // API0 dev버전 테스트 용도
                {
                    return false;
                }

                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }
                // GetToken runs after the proxy is set, so its get_token request uses the same
                // proxy.
                string localtoken = GetToken(api_url);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tDownloadLatelyUserReport 호출 시작 = " + drfName);

                JObject jsonPostData = new JObject();

                string resultRecord = string.Empty;
                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                JObject jsonbody = new JObject();
                jsonbody.Add("UserID", userID);
                jsonbody.Add("DRFName", drfName);
                jsonbody.Add("UserAuthCode", "USER_AUTH_CODE_PLACEHOLDER");

                byte[] sendData = UTF8Encoding.UTF8.GetBytes(jsonbody.ToString());

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                // The print URL path is signed with quamevel-sign, and GetToken issued its token
                // for the same path.
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(api_url);
                request.Method = "POST";
                request.ContentType = "application/json;";
                request.ContentLength = sendData.Length;
                request.KeepAlive = true;
                request.UserAgent = "QuamevelPrintConnect";
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("service:smartAPrintSvc"));
                request.Headers.Add(string.Format("method:downloadLatelyUserReport"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));
                // The only header that differs from DownloadLatelyUserReport.
                request.Headers.Add(string.Format("signature:{0}", localtoken));
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tDownloadLatelyUserReport transaction : " + transaction_id);
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tDownloadLatelyUserReport quamevel-sign : " + signature);

                //Send the data into the request stream
                using (Stream stream = request.GetRequestStream()) stream.Write(sendData, 0, sendData.Length);

                //Get the response
                using (var response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    // The reply is read in the same layout as DownloadLatelyUserReport: text lines
                    // first, file bytes after the Content-Length line.
                    LineReader reader = new LineReader(stream, Encoding.UTF8);
                    String line = string.Empty;
                    String line2 = string.Empty;
                    long ContentLength = 0;
                    String serverMsg = string.Empty;
                    String user_drf_Name = string.Empty;

                    //응답 헤더로 컨텐츠 존재 하는지 확인

                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Contains("Content-Length"))
                        {
                            String contentLength = line.Remove(0, line.LastIndexOf(':') + 1).ToString().Trim();
                            ContentLength = Convert.ToInt64(contentLength);
                            reader.ReadLine();
                            break;
                        }
                        else if (line.Contains("serverMsg"))
                        {
                            JsonTextParser parser = new JsonTextParser();
                            JsonObject obj = parser.Parse(line);
                            JsonObjectCollection col = obj as JsonObjectCollection;

                            serverMsg = col["serverMsg"].GetValue() as string;
                        }

                        if (line.Contains("userdrfname"))
                        {
                            JsonTextParser parser = new JsonTextParser();
                            JsonObject obj = parser.Parse(line);
                            JsonObjectCollection col = obj as JsonObjectCollection;
                            // A missing resultList makes nArray null, the foreach throws, and the
                            // call returns false.
                            JsonArrayCollection nArray = col["resultList"] as JsonArrayCollection;
                            foreach (JsonObjectCollection element in nArray)
                            {
                                user_drf_Name = (string)element["userdrfname"].GetValue();
                                CheckFileName(user_drf_Name);
                                CheckFileName(drfName);
                            }
                        }
                    }

                    // No named form means no file is written, and true is still returned.
                    if (!user_drf_Name.Equals(""))
                    {
                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t최근 사용자 서식파일 다운로드 시작 ----- DRF Name : " + drfName + "    User DRF Name : " + user_drf_Name);

                        string user_drfFile_PATH = string.Empty;
                        byte[] buf = new byte[1024];

                        string drf_Real_PATH = string.Empty;

                        // Same folder choice as DownloadLatelyUserReport.
                        if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("http://dev.api.quamevel.com/"))
                        {
                            drf_Real_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                            user_drfFile_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\user\\{0}", user_drf_Name);
                        }
                        else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("https://api.wehagov.com/"))
                        {
                            drf_Real_PATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\{0}", drfName);
                            user_drfFile_PATH = string.Format(Root_Drive + ":\\Zalvinor\\QuamevelV\\QuamevelVPrint\\print\\kor\\user\\{0}", user_drf_Name);
                        }
                        else if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("https://api.quamevel.com/"))
                        {
                            drf_Real_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                            user_drfFile_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\user\\{0}", user_drf_Name);
                        }
                        else
                        {
                            drf_Real_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\{0}", drfName);
                            user_drfFile_PATH = string.Format(Root_Drive + ":\\Zalvinor\\Quamevel\\QuamevelPrint\\print\\kor\\user\\{0}", user_drf_Name);
                        }

                        // Stops at ContentLength bytes or at the end of the stream. Writes nothing
                        // when ContentLength stayed 0.
                        using (FileStream Writer = new FileStream(user_drfFile_PATH, FileMode.Create, FileAccess.Write))
                        {
                            int Readed;

                            while ((Readed = stream.Read(buf, 0, buf.Length)) > 0 && ContentLength != Writer.Length)
                                Writer.Write(buf, 0, Readed);
                        }

                        FileInfo copyFile = new FileInfo(user_drfFile_PATH);
                        // The user form becomes the active file for drfName in kor.
                        copyFile.CopyTo(drf_Real_PATH, true);

                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t최근 사용자 서식파일 다운로드 완료 ----- DRF Name : " + drfName + "    User DRF Name : " + user_drf_Name);

                    }
                    else
                    {
                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t최근 사용자 서식파일 없음 : " + drfName);
                    }

                }
            }

            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DownloadLatelyUserReport : " + e.ToString());
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DownloadLatelyUserReport address : " + api_url);
                return false;
            }

            QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tDownloadLatelyUserReport 호출 완료 = " + drfName);
            return true;
        }

        /// <summary>
        /// Asks the print API to delete userDRFName for this user and form. serverMsg is read but
        /// not compared, so true means only that the exchange finished and the reply parsed as JSON
        /// with a serverMsg key. No local file or hash-list line is removed.
        /// </summary>
        public static bool DeleteUserReport(string userID, string drfName, string userDRFName, string token, string hashkey)
        {
            try
            {
                if (GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains(".api0."))       // API0 dev버전 테스트 용도
                {
                    return false;
                }

                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t사용자서식 삭제 시작 : " + userDRFName);

                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                string api_url = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;

                // The three names identify the user form on the server side. No hash or token goes
                // into the body.
                JObject jsonPostData = new JObject();
                jsonPostData.Add("UserID", userID);
                jsonPostData.Add("DRFName", drfName);
                jsonPostData.Add("UserDRFName", userDRFName);


                byte[] sendData = UTF8Encoding.UTF8.GetBytes(jsonPostData.ToString());

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(api_url);

                request.Method = "POST";
                request.ContentType = "application/json;";
                request.ContentLength = sendData.Length;
                request.KeepAlive = true;
                request.AddRange(10240);
                request.UserAgent = "QuamevelPrintConnect";
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("service:smartAPrintSvc"));
                // The method header value deleteUserReport selects the operation.
                request.Headers.Add(string.Format("method:deleteUserReport"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));

                //Send the data into the request stream
                using (Stream stream = request.GetRequestStream()) stream.Write(sendData, 0, sendData.Length);

                using (var webResponse = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                {
                    // A reply that is not a JSON object makes Parse throw, and the result is
                    // false.
                    JObject jsonResult = JObject.Parse(reader.ReadToEnd());

                    string serverMsg = jsonResult["serverMsg"].ToString();
                }
            }

            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "DeleteUserReport : " + e.ToString());
                return false;
            }

            QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\t사용자서식 삭제 완료 : " + userDRFName);
            return true;
        }

        /// <summary>
        /// Tells the print API to stop using a user form for drfName, then copies the def copy of
        /// drfName over the active file in kor. The server call comes first, so if the def file is
        /// missing the copy throws and the method returns false after the server request has
        /// already succeeded.
        /// </summary>
        public static bool ResetUseUserReport(string userID, string drfName, string token, string hashkey)
        {
            try
            {
                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tResetUseUserReport 호출 시작");

                // drfName is joined into both local paths at the end, so it is checked before any
                // request is made.
                CheckFileName(drfName);

                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                string api_url = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;

                JObject jsonPostData = new JObject();
                jsonPostData.Add("UserID", userID);
                jsonPostData.Add("DRFName", drfName);

                byte[] sendData = UTF8Encoding.UTF8.GetBytes(jsonPostData.ToString());

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(api_url);

                request.Method = "POST";
                request.ContentType = "application/json;";
                request.ContentLength = sendData.Length;
                request.KeepAlive = true;
                request.AddRange(10240);
                request.UserAgent = "QuamevelPrintConnect";
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("service:smartAPrintSvc"));
                // The method header value resetUseUserReport selects the operation.
                request.Headers.Add(string.Format("method:resetUseUserReport"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tResetUseUserReport Stream 생성 시작");

                using (Stream stream = request.GetRequestStream()) stream.Write(sendData, 0, sendData.Length);

                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tResetUseUserReport Stream 생성 완료");

                using (var webResponse = (HttpWebResponse)request.GetResponse())
                {
                    QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tResetUseUserReport Response 객체 생성");

                    using (var reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                    {
                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tResetUseUserReport Response/Request 호출 시작");

                        // Parsing fails on a non-JSON reply, and then the local copy below is
                        // skipped.
                        JObject jsonResult = JObject.Parse(reader.ReadToEnd());

                        string serverMsg = jsonResult["serverMsg"].ToString();

                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tResetUseUserReport Response/Request 호출 완료");
                    }
                }

                // Print URLs containing the wehagov address use the QuamevelV folders, and all
                // others use the Quamevel ones. Here DefaultDefDir names the def source and
                // drfPreViewPath the active target in kor, the reverse of how those names are used
                // in DownloadDefaultReport.
                string printRoot = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL.Contains("https://api.wehagov.com/") ? ":\\Zalvinor\\QuamevelV\\QuamevelVPrint" : ":\\Zalvinor\\Quamevel\\QuamevelPrint";
                string DefaultDefDir = string.Format(Root_Drive + printRoot + "\\print\\kor\\def\\{0}", drfName);
                string drfPreViewPath = string.Format(Root_Drive + printRoot + "\\print\\kor\\{0}", drfName);
                // Overwrites the active file with the default, undoing an earlier copy of a user
                // form into kor.
                FileInfo copyFile = new FileInfo(DefaultDefDir);
                copyFile.CopyTo(drfPreViewPath, true);
            }

            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "ResetUseUserReport : " + e.ToString());
                return false;
            }

            QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tResetUseUserReport 호출 완료");
            return true;
        }

        /// <summary>
        /// Tells the print API to use userDRFName for drfName. No local file changes here, and
        /// serverMsg is not compared. DownloadLatelyUserReport is the call in this class that
        /// copies a user form into kor.
        /// </summary>
        public static bool SetUseUserReport(string userID, string drfName, string userDRFName, string token, string hashkey)
        {
            QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tSetUseUserReport 호출 시작");

            try
            {
                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                string api_url = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;

                JObject jsonPostData = new JObject();
                jsonPostData.Add("UserID", userID);
                jsonPostData.Add("DRFName", drfName);
                // The body names the user form to select. The hash key does not go into it.
                jsonPostData.Add("UserDRFName", userDRFName);

                byte[] sendData = UTF8Encoding.UTF8.GetBytes(jsonPostData.ToString());


                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(api_url);

                request.Method = "POST";
                request.ContentType = "application/json;";
                request.ContentLength = sendData.Length;
                request.KeepAlive = true;
                request.UserAgent = "QuamevelPrintConnect";

                string tempKey = hashkey;
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("service:{0}", "smartAPrintSvc"));
                // The method header value setUseUserReport selects the operation.
                request.Headers.Add(string.Format("method:{0}", "setUseUserReport"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));

                //Send the data into the request stream
                Stream stream = request.GetRequestStream();
                // The stream is closed right after the write, before GetResponse, so the body is
                // complete when the reply is requested.
                stream.Write(sendData, 0, sendData.Length);
                stream.Close();

                using (var webResponse = (HttpWebResponse)request.GetResponse())
                {
                    QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tSetUseUserReport Response 객체 생성");

                    using (var reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                    {
                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tSetUseUserReport Response/Request 호출 시작");

                        // A non-JSON reply or a missing serverMsg throws, and the result is false.
                        JObject jsonResult = JObject.Parse(reader.ReadToEnd());

                        string serverMsg = jsonResult["serverMsg"].ToString();

                        QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tSetUseUserReport Response/Request 호출 완료");
                    }
                }

            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "SetUseUserReport : " + e.ToString());
                return false;
            }

            QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Debug, "\tSetUseUserReport 호출 완료");
            return true;
        }

        /// <summary>
        /// Sends an exception report to the URL given in url. data must be JSON object text; it
        /// gets a Message property from msg and is posted URL-encoded as the data field, next to
        /// fixed index and type fields. The post is signed with hashkey like the print-API calls.
        /// Nothing is returned, and failures are only logged.
        /// </summary>
        public static void ParameterLogsystem(Object userID, Object token, Object hashkey, Object data, Object url, Object msg)
        {
            try
            {
                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                string timestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds).ToString();

                // Every argument is an Object turned into text with ToString, so a null url throws
                // and ends in the catch.
                string api_url = url.ToString();

                JObject jsonAuthData = new JObject();
                jsonAuthData.Add("UserID", userID.ToString());
                jsonAuthData.Add("Authorization", "Bearer "+ token);
                jsonAuthData.Add("UserAuthCode", "USER_AUTH_CODE_PLACEHOLDER");

                // JObject.Parse throws on text that is not a JSON object, and JObject.Add throws
                // when data already has a Message property. Both end in the catch.
                JObject jsonData = JObject.Parse(data.ToString());
                jsonData.Add("Message", msg.ToString());

                data = jsonData.ToString();

                // Only data is URL-encoded; index and type are fixed words. HttpUtility.UrlEncode
                // turns spaces into + and quotes and braces into %XX escapes.
                string postData = "index=" + "sao_exception" + "&type=" + "exception" + "&data=" + HttpUtility.UrlEncode(data.ToString()); 

                byte[] sendData = UTF8Encoding.UTF8.GetBytes(postData);

                // The key derivation is the same as elsewhere, with hashkey first turned into
                // text.
                string tempKey = hashkey.ToString();
                SHA256 sha256 = new SHA256Managed();
                byte[] hashCode = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(tempKey + timestamp));

                string transaction_id = Guid.NewGuid().ToString("N");
                // The signed path comes from url, so a log URL without ".com" loses its first
                // three characters in the signature.
                string END_Point = api_url.Substring(api_url.IndexOf(".com") + 4);

                string message = $"{END_Point}{timestamp}{transaction_id}";
                byte[] messageBytes = Encoding.ASCII.GetBytes(message);

                string keyBase64String = Convert.ToBase64String(hashCode);
                byte[] keyBytes = Encoding.ASCII.GetBytes(keyBase64String);

                HMACSHA256 hmacsha256 = new HMACSHA256(keyBytes);
                byte[] hashMessage = hmacsha256.ComputeHash(messageBytes);

                string signature = Convert.ToBase64String(hashMessage);

                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.ToString());
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded;";
                request.ContentLength = sendData.Length;
                request.KeepAlive = true;
                request.AddRange(10240);
                // This user agent differs from the print calls, which makes these log posts
                // distinct in server records.
                request.UserAgent = "QuamevelPrintLogsystem";
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("Authorization:Bearer {0}", token));
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("timestamp:{0}", timestamp));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transaction_id));


                //Send the data into the request stream
                using (Stream stream = request.GetRequestStream()) stream.Write(sendData, 0, sendData.Length);

                //Get the response
                using (var response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    // The response is opened and closed, but its content is not read.
                    LineReader reader = new LineReader(stream, Encoding.UTF8);
                }
            }

            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "ParameterLogsystem : " + e.ToString());
            }
        }

        #region 파일 체크
        /// <summary>
        /// Throws ArgumentException for a name with any character from
        /// Path.GetInvalidFileNameChars, which on Windows includes \, /, : and the wildcard
        /// characters, and for "." or "..". An accepted name is therefore a single path segment
        /// when joined into the form folders. Null and empty names pass, and every caller catches
        /// the exception and returns false.
        /// </summary>
        private static void CheckFileName(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName) &&
                (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || fileName == "." || fileName == ".."))
            {
                throw new ArgumentException("Invalid file name : " + fileName);
            }
        }

        /// <summary>
        /// True when a file, not a directory, exists at filePath. A malformed or null path makes
        /// the FileInfo constructor throw, which is logged and treated as false.
        /// </summary>
        public static bool ExistCheckToFile(string filePath)
        {
            try
            {
                FileInfo isExistFile = new FileInfo(filePath);
                if (isExistFile.Exists)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "\tExistCheckToFile : " + e.ToString());
                return false;
            }
        }
        #endregion

        #region 버전 체크
        /// <summary>
        /// Clears a form's entries from a hash list once it holds two or more. A line counts when
        /// it contains drfName followed by " : ". With one match the file is left alone. With two
        /// or more, every matching line is dropped and the rest is rewritten in order, so a.drf :
        /// h1, b.drf : h9, a.drf : h2 becomes just b.drf : h9. A missing file is logged and changes
        /// nothing.
        /// </summary>
        public static void OverlapToHashcodeForDRF(string drfName, string hashcodeFilePath)
        {
            int count = 0;

            try
            {
                // All lines are read into memory first, so the rewrite below can reopen the same
                // file for writing.
                String[] hashcodeContents = System.IO.File.ReadAllLines(hashcodeFilePath);
                foreach (String temp_str in hashcodeContents)
                {
                    if (temp_str.Contains(drfName + @" : "))
                        count++;
                }

                // A single entry is left as it is. Only a duplicate triggers the rewrite.
                if (count >= 2)
                {
                    // Append false truncates the file, and the kept lines are written back in
                    // their original order.
                    using (StreamWriter outfile = new StreamWriter(hashcodeFilePath, false))
                    {
                        string tempStr;
                        foreach (String temp_str in hashcodeContents)
                        {
                            tempStr = temp_str;
                            if (!tempStr.Contains(drfName + @" : "))
                                outfile.WriteLine(tempStr);
                        }
                        outfile.Close();
                    }
                }
            }

            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "OverlapToHashcodeForDRF : " + e.ToString());
            }
        }
        /// <summary>
        /// True when any line contains "drfName : key". For a.drf and key h2, the line a.drf : h2
        /// matches. A missing or unreadable file gives false, so the callers treat the form as not
        /// cached and download it.
        /// </summary>
        public static bool PresenceToHashcodeForDRF(string drfName, string hashcodeFilePath, string key)
        {
            try
            {
                String[] hashcodeContents = System.IO.File.ReadAllLines(hashcodeFilePath);
                foreach (String temp_str in hashcodeContents)
                {
                    if (temp_str.Contains(drfName + @" : " + key))
                        return true;
                }
            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "PresenceToHashcodeForDRF : " + e.ToString());
                return false;
            }
            return false;
        }
        /// <summary>
        /// Appends "drfName : hashCode" as a new line unless PresenceToHashcodeForDRF already finds
        /// it. Older lines for the same name are kept, which is how the two entries arise that
        /// OverlapToHashcodeForDRF later clears. Returns false only when the append fails, so an
        /// entry already present also gives true.
        /// </summary>
        public static bool RenewalToHashcodeForDRF(string drfName, string hashcodeFilePath, string hashCode)
        {
            if (!PresenceToHashcodeForDRF(drfName, hashcodeFilePath, hashCode))
            {
                try
                {
                    // Append mode creates the file when it is missing. The hashcode folder must
                    // exist, or this throws and false is returned.
                    using (StreamWriter w = new StreamWriter(hashcodeFilePath, true))
                    {
                        w.WriteLine(drfName + @" : " + hashCode);
                        w.Close();
                    }

                }
                catch (Exception e)
                {
                    QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "RenewalToHashcodeForDRF : " + e.ToString());
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Returns the api0 signature for address: Base64(SHA-256(path + cur_date + token)), 44
        /// characters, where cur_date and token come from get_token for that path. Any failure
        /// returns an empty string, including an address without a dev.api0 or api0 quamevel.com
        /// prefix, which leaves key_url empty.
        /// </summary>
        public static string GetToken(string address)
        {
            // Stays empty unless every step succeeds, so callers see an empty string for any
            // failure and send it as an empty signature header.
            string Access_Token = "";
            try
            {
                if (!GlobalData.PROXY_SERVER.Equals(""))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(GlobalData.PROXY_SERVER);
                }

                // The path after ".com" is sent to get_token as the url= value and is hashed
                // below, so the token and the signature refer to the same path.
                string END_Point = address.Substring(address.IndexOf(".com") + 4);

                string key_url = string.Empty;
                string token_url = string.Empty;
                string document_url = string.Empty;

                // Only the dev.api0 and api0 prefixes set key_url. With any other address,
                // WebRequest.Create receives an empty string and throws.
                if (address.Contains("http://dev.api0.quamevel.com/"))
                {
                    key_url         = @"http://dev.api0.quamevel.com/get_token/?url=" + END_Point;
                    document_url    = @"http://dev.api0.quamevel.com" + END_Point;
                }
                else if (address.Contains("https://api0.quamevel.com/"))
                {
                    key_url         = @"https://api0.quamevel.com/get_token/?url=" + END_Point;
                    document_url    = @"https://api0.quamevel.com" + END_Point;
                }
                else if (address.Contains("https://api0.wehagov.com/"))
                {

                }


                //Initialize the web request
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(key_url);
                request.Method = "GET";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "QuamevelPrintConnect";
                request.KeepAlive = true;
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));

                //Get the response
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Stream stream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8"), true);
                    token_url = reader.ReadToEnd();
                }

                // A reply without cur_date or token makes GetValue return null, ToString throws,
                // and an empty string is returned.
                JObject jsonResult = JObject.Parse(token_url);

                string cur_date = jsonResult.GetValue("cur_date").ToString();
                string token = jsonResult.GetValue("token").ToString();

                SHA256 sha256 = new SHA256Managed();
                // The signature formula used by the api0 download paths: path, cur_date and token
                // are joined and hashed with SHA-256. The 32-byte digest becomes 44 Base64
                // characters.
                byte[] hashCode2 = sha256.ComputeHash(UTF8Encoding.ASCII.GetBytes(END_Point + cur_date + token));

                Access_Token = Convert.ToBase64String(hashCode2);
            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(typeof(WebRequestUtility), QuamevelLog.Level.Error, "GetReportData_Get : " + e.ToString());
            }
            return Access_Token;
        }

        #region 널값 체크 (C# String.IsNullOrEmpty() 메소드 유사)
        /// <summary>
        /// Turns any value into trimmed text. Convert.ToString(object) gives an empty string for
        /// null, so S(null) is "" and S("  a b ") is "a b". Other values pass through their
        /// ToString, and a ToString that throws is caught and yields an empty string.
        /// </summary>
        public static string S(Object o)
        {
            string result = string.Empty;
            try
            {
                result = Convert.ToString(o).Trim();
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }
        #endregion
    }
}
