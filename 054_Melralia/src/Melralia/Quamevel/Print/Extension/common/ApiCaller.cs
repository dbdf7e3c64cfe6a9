/*
 * Signs and sends HTTP requests and handles AES encryption for the print extension. ApiCaller
 * reads three static properties (TokenID, HashVal, CNO), which callers must set before any
 * request. SendMultiPart and GetAPI build the signing headers themselves: an HMAC over the request
 * path, a timestamp and a transaction id. The two PostApi overloads pass the same values to
 * WebRequestUtility.GetReportData_Post. Each request method returns the response body on success
 * or an "ERROR : " string, and logs what it did. ClsAES holds static AES-CBC helpers that encrypt
 * and decrypt strings, byte arrays and files with a key taken from a string and one shared IV.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Data;
using System.Web;
using System.Security.Cryptography;

using Melralia.PrintHelper.Common.Utility;
using MimeTypes;


using Zalvinor.Quamevel.Log;
using Newtonsoft.Json.Linq;

namespace Melralia.Quamevel.Print.Extension.common
{
    /// <summary>
    /// Static helper whose request methods all share the three credential properties below, so a
    /// value set once applies to every later call from any thread.
    /// </summary>
    internal static class ApiCaller
    {
        #region member variables etc
        /// <summary>
        /// Bearer token sent in the Authorization header by SendMultiPart and GetAPI, and passed to
        /// GetReportData_Post by both PostApi overloads.
        /// </summary>
        internal static string TokenID { get; set; }
        /// <summary>
        /// Secret that SendMultiPart and GetAPI hash together with the timestamp to derive the HMAC
        /// key for the quamevel-sign header; it is not sent itself.
        /// </summary>
        internal static string HashVal { get; set; }
        /// <summary>
        /// Default cno header value; PostApi and GetAPI use it unless bCnoReset or an explicit cno
        /// overrides it, and SendMultiPart always uses it.
        /// </summary>
        internal static string CNO { get; set; }
        #endregion

        /// <summary>
        /// Writes param as a multipart/form-data body: each array property becomes one file part
        /// per element, each other property becomes a text field, and a closing boundary ends the
        /// body. The caller must give the same boundary it put in the Content-Type header.
        /// </summary>
        private static void WriteMultiPartStream(Stream writeStream, JObject param, string boundary)
        {
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;

            foreach (var p in param)
            {
                // Each element of an array value is cast to JObject by the foreach, so an array
                // holding anything else throws InvalidCastException. Each element must carry
                // original_file_name and original_file_path.
                if (p.Value is JArray)
                {
                    JArray objArray = p.Value as JArray;

                    foreach (JObject o in objArray)
                    {
                        // Part header for one file: the property name is the field name,
                        // original_file_name is the filename, and MimeTypeMap picks the
                        // Content-Type from that name's extension.
                        var fileinfo = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\";\r\nContent-Type: {3}\r\n\r\n",
                                                            boundary,
                                                            p.Key,
                                                            o["original_file_name"],
                                                            MimeTypeMap.GetMimeType(o["original_file_name"].ToString()));

                        // GetByteCount returns the same length as the GetBytes array, so the whole
                        // header is written.
                        writeStream.Write(encoding.GetBytes(fileinfo), 0, encoding.GetByteCount(fileinfo));

                        // The file at original_file_path is opened read-only and copied raw into
                        // the request body, so a missing or locked file throws and aborts the
                        // whole request.
                        using (FileStream fileStream = new FileStream(o["original_file_path"].ToString(), FileMode.Open, FileAccess.Read))
                        {
                            fileStream.CopyTo(writeStream);
                        }

                        // CRLF ends the file bytes so the next "--boundary" line starts on its own
                        // line, as multipart framing requires.
                        writeStream.Write(encoding.GetBytes("\r\n"), 0, encoding.GetByteCount("\r\n"));
                    }
                }
                else
                {
                    // Non-array values are written through their JToken ToString form as the field
                    // body, so a string value goes out without JSON quotes.
                    var item = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n",
                                    boundary,
                                    p.Key,
                                    p.Value);

                    writeStream.Write(encoding.GetBytes(item), 0, encoding.GetByteCount(item));
                }
            }

            // The trailing "--" after the boundary marks the end of the multipart body; it is
            // written even when param is empty.
            var footer = "--" + boundary + "--\r\n";
            writeStream.Write(encoding.GetBytes(footer), 0, encoding.GetByteCount(footer));
        }

        /// <summary>
        /// Posts param as multipart/form-data to api with signed headers and returns the response
        /// text. It returns "ERROR : ..." for a failed HTTP exchange, or an empty string if
        /// anything throws before a response is read.
        /// </summary>
        internal static string SendMultiPart(object caller, string api, JObject param, bool bCnoReset = false)
        {

            // Logging happens before the request as well as after it, so a request that hangs
            // still leaves its URL and parameters in the log.
            QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Info, string.Format("URL : {0}", api));
            QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Info, string.Format("Params : {0}", param));

            string url = api;

            string token = TokenID;
            string returnValue = string.Empty;
            // Seconds since the epoch, taken as UtcNow minus the epoch value after ToLocalTime and
            // rounded by Convert.ToInt64. The same string is hashed, signed and sent in the
            // timestamp header, so all three agree.
            string unixTimestampString = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1).ToLocalTime()).TotalSeconds).ToString();

            try
            {
                // Signing steps: SHA-256 of ASCII(HashVal + timestamp) is Base64-encoded, and the
                // ASCII bytes of that Base64 text become the HMAC-SHA256 key. The HMAC is computed
                // over path + timestamp + transaction id.
                var hashVal = HashVal;

                var sha256 = new System.Security.Cryptography.SHA256Managed();

                byte[] hash1 = sha256.ComputeHash(Encoding.ASCII.GetBytes(hashVal + unixTimestampString));


                // Ten-character value from Util.Security.GetRandomPassword; it is both signed and
                // sent as the transaction-id header, so the two must come from this one variable.
                var transactionID = Util.Security.GetRandomPassword(10);
                var path = url.Substring(url.IndexOf(".com") + 4);
                var payload = string.Format("{0}{1}{2}", path, unixTimestampString, transactionID);
                byte[] payloadBytes = Encoding.ASCII.GetBytes(payload);
                var key = Convert.ToBase64String(hash1);

                System.Security.Cryptography.HMACSHA256 hmac = new System.Security.Cryptography.HMACSHA256(Encoding.ASCII.GetBytes(key));
                var signature = Convert.ToBase64String(hmac.ComputeHash(payloadBytes));

                //HttpWebRequest를 사용해서 Http Post 요청 보내기

                HttpWebRequest request = HttpWebRequest.Create(url) as HttpWebRequest;

                // "----" plus a Guid in N format (32 hex digits) gives a boundary that is unlikely
                // to occur in file content; it is used in both the header and the body.
                string boundary = string.Format("----{0:N}", Guid.NewGuid());
                request.Method = "POST";
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                // Turning off Expect: 100-continue sends the body at once instead of waiting for
                // an interim server reply.
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "QuamevelPrintConnect";
                // A null Proxy makes the request go directly to the host, ignoring any system
                // proxy settings.
                request.Proxy = null;
                request.KeepAlive = true;
                // Headers.Add with a single "name:value" string splits at the colon; the clientId,
                // timestamp, quamevel-sign, transaction-id and cno headers that follow are read by
                // the server together with the signature.
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("Authorization:{0}", string.Format("Bearer {0}", token)));
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("timestamp:{0}", unixTimestampString));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transactionID));
                // This method always sends the static CNO; its bCnoReset argument has no effect on
                // this header.
                request.Headers.Add(string.Format("cno:{0}", CNO));

                // Send the request:
                try
                {
                    // The body must be fully written and the request stream disposed before
                    // GetResponse, which then sends the completed request.
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        WriteMultiPartStream(requestStream, param, boundary);
                    }

                    // Read response from file upload request:
                    using (HttpWebResponse resp = request.GetResponse() as HttpWebResponse)
                    {
                        // GetResponse throws WebException for error status codes, so this check
                        // only separates 200 from other success codes such as 201 or 204, which
                        // return "ERROR : Created" and similar.
                        if (resp.StatusCode == HttpStatusCode.OK)
                        {
                            using (Stream resStream = resp.GetResponseStream())
                            {
                                using (StreamReader reader = new StreamReader(resStream, System.Text.Encoding.UTF8, true))
                                {
                                    returnValue = reader.ReadToEnd();
                                }
                            }
                        }
                        else
                        {
                            returnValue = string.Format("ERROR : {0}", resp.StatusCode.ToString());
                        }
                    }
                }
                catch (WebException e)
                {
                    // Without a response (DNS failure, timeout, refused connection) only the
                    // exception message is returned. With one, the server's error body is read and
                    // returned after the "ERROR : " prefix.
                    if (e.Response == null)
                    {
                        returnValue = string.Format("ERROR : {0}", e.Message);
                    }
                    else
                    using (WebResponse response = e.Response)
                    {
                        using (Stream data = response.GetResponseStream())
                        using (var reader = new StreamReader(data, System.Text.Encoding.UTF8))
                        {
                            returnValue = string.Format("ERROR : {0}", reader.ReadToEnd());
                        }
                    }
                }




            }
            catch (Exception ex)
            {
                // Failures outside the WebException handler, such as a bad URL or an unreadable
                // file, are logged here, and the method still returns whatever returnValue held,
                // usually empty.
                QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Error, ex.ToString());
            }

            // Callers get either the raw body or an "ERROR : " string, so they must test the
            // prefix themselves; no exception escapes this method.
            QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Info, string.Format("Return : {0}", returnValue));

            return returnValue;
        }


        /// <summary>
        /// POST
        /// </summary>
        /// <param name="api"></param>
        /// <param name="param"> UserAuthCode 있는 경우 추가 필수</param>
        /// <returns></returns>
        internal static string PostApi(object caller, string api, JObject param, bool bCnoReset = false)
        {
            // With bCnoReset the cno comes from param["cno"], which must then exist, or ToString
            // on null throws.
            string cno = CNO;
            if (bCnoReset)
            {
                cno = param["cno"].ToString();
            }

            #region cno 체크
            // For paths starting with /smarta/ (compared in lower case), a cno in param must equal
            // the cno sent in the header, or an exception is thrown before any request. With
            // bCnoReset the two are equal by construction, so the check always passes.
            Uri uriAddress = new Uri(api);
            if (uriAddress.AbsolutePath.ToLower().StartsWith("/smarta/") && param["cno"] != null && param["cno"].ToString() != cno)
            {
                throw new Exception("header 에 설정될 cno 와 parameter 에 설정된 cno 가 다릅니다. 확인해보세요");
            }
            #endregion

            // Builds a form-encoded body "k1=v1&k2=v2" with UTF-8 URL-encoded values, then trims
            // the final '&'. param must therefore hold at least one property; for {a:1,b:"x y"}
            // the body is "a=1&b=x+y".
            StringBuilder builder = new StringBuilder();
            foreach (var p in param)
            {
                builder.AppendFormat("{0}={1}&", p.Key, HttpUtility.UrlEncode(p.Value.ToString(), System.Text.Encoding.UTF8));
            }

            // 맨마지막 & 를 제거
            builder.Length = builder.Length - 1;

            string returnValue = "";
            // The URL, form body, token, hash value and chosen cno go to
            // WebRequestUtility.GetReportData_Post, which performs the POST.
            returnValue = WebRequestUtility.GetReportData_Post(api, builder.ToString(), TokenID, HashVal, cno);


            // Logging happens after the call here, so a call that throws leaves no log line from
            // this method.
            QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Info, string.Format("URL : {0}", api));
            QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Info, string.Format("Params : {0}", param));
            QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Info, string.Format("Return : {0}", returnValue));

            return returnValue;
        }

        /// <summary>
        /// POST
        /// </summary>
        /// <param name="api"></param>
        /// <param name="param"> UserAuthCode 있는 경우 추가 필수</param>
        /// <returns></returns>
        internal static string PostApi(object caller, string api, string param, string cno = null)
        {
            // A null cno falls back to the shared CNO; any other value, including an empty string,
            // is sent as given. param must already be an encoded form body.
            if (cno == null)
            {
                cno = CNO;
            }

            string returnValue = WebRequestUtility.GetReportData_Post(api, param, TokenID, HashVal, cno);

            QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Info, string.Format("URL : {0}", api));
            QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Info, string.Format("Params : {0}", param));
            QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Info, string.Format("Return : {0}", returnValue));

            return returnValue;
        }

        /// <summary>
        /// GET
        /// </summary>
        /// <param name="api"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        internal static string GetAPI(object caller, string api, JObject param, bool bCnoReset = false)
        {
            // Same cno choice and /smarta/ check as the JObject PostApi overload, applied before
            // the query string is built.
            string cno = CNO;
            if (bCnoReset)
            {
                cno = param["cno"].ToString();
            }


            #region cno 체크
            // When the path starts with /smarta/, param is indexed before the null test below, so
            // param must not be null for such URLs.
            Uri uriAddress = new Uri(api);
            if (uriAddress.AbsolutePath.ToLower().StartsWith("/smarta/") && param["cno"] != null && param["cno"].ToString() != cno)
            {
                throw new Exception("header 에 설정될 cno 와 parameter 에 설정된 cno 가 다릅니다. 확인해보세요");
            }
            #endregion

            // A null or empty param leaves api unchanged. Otherwise each property is appended as a
            // UTF-8 URL-encoded query pair, and the last '&' is trimmed; {id:5,q:"a b"} gives api
            // + "?id=5&q=a+b".
            if (param != null && param.Count > 0)
            {
                StringBuilder apiBuilder = new StringBuilder();
                apiBuilder.Append(api);
                apiBuilder.Append("?");

                foreach (var p in param)
                {
                    apiBuilder.AppendFormat("{0}={1}&", p.Key, HttpUtility.UrlEncode(p.Value.ToString(), System.Text.Encoding.UTF8));
                }

                // 맨마지막 & 를 제거
                apiBuilder.Length = apiBuilder.Length - 1;

                api = apiBuilder.ToString();
            }

            // api is passed through string.Format with no arguments, so any literal braces in the
            // URL are read as format markers.
            string url = string.Format(api);
            string token = TokenID;
            string returnValue = string.Empty;
            // Same timestamp and signature scheme as SendMultiPart. Because the query was added to
            // the URL above, the signed path here includes the query string.
            string unixTimestampString = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1).ToLocalTime()).TotalSeconds).ToString();

            try
            {
                var hashVal = HashVal;

                var sha256 = new System.Security.Cryptography.SHA256Managed();

                byte[] hash1 = sha256.ComputeHash(Encoding.ASCII.GetBytes(hashVal + unixTimestampString));

                var transactionID = Util.Security.GetRandomPassword(10);

                var path = url.Substring(url.IndexOf(".com") + 4);
                var payload = string.Format("{0}{1}{2}", path, unixTimestampString, transactionID);
                byte[] payloadBytes = Encoding.ASCII.GetBytes(payload);
                var key = Convert.ToBase64String(hash1);

                System.Security.Cryptography.HMACSHA256 hmac = new System.Security.Cryptography.HMACSHA256(Encoding.ASCII.GetBytes(key));
                var signature = Convert.ToBase64String(hmac.ComputeHash(payloadBytes));

                HttpWebRequest request = HttpWebRequest.Create(url) as HttpWebRequest;

                // GET carries no body; the form Content-Type is only a header value here.
                request.Method = "GET";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "QuamevelPrintConnect";
                request.Proxy = null;
                request.KeepAlive = true;
                request.Headers.Add(string.Format("clientId:{0}", "QuamevelPrint"));
                request.Headers.Add(string.Format("Authorization:{0}", string.Format("Bearer {0}", token)));
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("timestamp:{0}", unixTimestampString));
                request.Headers.Add(string.Format("quamevel-sign:{0}", signature));
                request.Headers.Add(string.Format("transaction-id:{0}", transactionID));
                // Unlike SendMultiPart, this sends the per-call cno chosen above, so bCnoReset
                // takes effect for GET requests.
                request.Headers.Add(string.Format("cno:{0}", cno));

                // Send the request:
                try
                {
                    // Same result rules as SendMultiPart: the body on 200, "ERROR : status" for
                    // other success codes, and the error body or message for WebException.
                    using (HttpWebResponse resp = request.GetResponse() as HttpWebResponse)
                    {
                        if (resp.StatusCode == HttpStatusCode.OK)
                        {
                            using (Stream resStream = resp.GetResponseStream())
                            {
                                using (StreamReader reader = new StreamReader(resStream, System.Text.Encoding.UTF8, true))
                                {
                                    returnValue = reader.ReadToEnd();
                                }
                            }
                        }
                        else
                        {
                            returnValue = string.Format("ERROR : {0}", resp.StatusCode.ToString());
                        }
                    }
                }
                catch (WebException e)
                {
                    // Without a response only the exception message is returned; otherwise the
                    // error body follows the "ERROR : " prefix.
                    if (e.Response == null)
                    {
                        returnValue = string.Format("ERROR : {0}", e.Message);
                    }
                    else
                    using (WebResponse response = e.Response)
                    {
                        using (Stream data = response.GetResponseStream())
                        using (var reader = new StreamReader(data, System.Text.Encoding.UTF8))
                        {
                            returnValue = string.Format("ERROR : {0}", reader.ReadToEnd());
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Errors here go to Trace, not QuamevelLog, and returnValue keeps its value from
                // before the failure.
                Trace.Write(ex.ToString());
            }

            QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Info, string.Format("URL : {0}", api));
            QuamevelLog.LogWrite(caller.GetType(), QuamevelLog.Level.Info, string.Format("Return : {0}", returnValue));

            return returnValue;

        }

        /// <summary>
        /// Requests a report file by name and form code with a JSON POST. It skips header-like text
        /// lines in the response until a Content-Length line, then saves the remaining bytes under
        /// defaultPath + "def\" and copies them to defaultPath. It returns "true", or "false :
        /// reason" on failure.
        /// </summary>
        internal static string DownloadDRF(string apiURL, string defaultPath, string drfName, string FormCode, string token, string hashkey)
        {
            // Stays "false" unless a response line with a serverMsg property is seen, so a
            // response without one never writes any file.
            var isSuccess = "false";

            var url = apiURL;
            try
            {
                // The body is this object serialized to JSON; the fixed UserID, HashCode and
                // UserAuthCode values are sent as written.
                var reqParam = new JObject();
                reqParam.Add("UserID", "");
                reqParam.Add("DRFName", drfName);
                reqParam.Add("FormCode", FormCode);
                reqParam.Add("HashCode", "hashCode");

                reqParam.Add("UserAuthCode", "<USER_AUTH_CODE>");

                var serializeString = reqParam.ToString();
                var paramBytes = System.Text.Encoding.UTF8.GetBytes(serializeString);
                var transactionID = Util.Security.GetRandomPassword(10);

                HttpWebRequest request = HttpWebRequest.Create(url) as HttpWebRequest;
                request.Method = "POST";
                request.ContentType = "application/json;";
                // ContentLength must equal the UTF-8 byte count written below, or the request
                // fails when the stream is closed.
                request.ContentLength = paramBytes.Length;
                request.KeepAlive = true;
                // 10 << 10 is 10240, so this adds a Range header asking for bytes from offset
                // 10240 to the end.
                request.AddRange(10 << 10);
                request.UserAgent = "WRCWorker";
                request.Headers.Add(string.Format("Accept-Charset:UTF-8"));
                request.Headers.Add(string.Format("service:{0}", "smartAPrintSvc"));
                request.Headers.Add(string.Format("method:{0}", "downloadDefaultReport"));
                request.Headers.Add(string.Format("clientId:{0}", "WRCWorker"));
                request.Headers.Add(string.Format("transaction-id:{0}", transactionID));

                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(paramBytes, 0, paramBytes.Length);
                }

                // GetResponse throws WebException for error statuses; the outer catch turns that
                // into "false : " plus the exception text.
                using (HttpWebResponse resp = request.GetResponse() as HttpWebResponse)
                {
                    using (Stream resStream = resp.GetResponseStream())
                    {
                        // Lines are read through LineReader from the same response stream that the
                        // file bytes are later read from.
                        LineReader lrRes = new LineReader(resStream, System.Text.Encoding.UTF8);

                        string sReaderRes = string.Empty;
                        long lFileSize = 0;
                        // Scans lines in order. A serverMsg line sets the status, and the first
                        // Content-Length line ends the scan; if no Content-Length line appears,
                        // the loop runs until LineReader returns null.
                        while ((sReaderRes = lrRes.ReadLine()) != null)
                        {
                            if (sReaderRes.Contains("Content-Length"))
                            {
                                // Takes the text after the last ':' as the size; "Content-Length:
                                // 2048" becomes " 2048", which trims to 2048. A non-numeric value
                                // throws FormatException and the call returns "false : ...".
                                lFileSize = Convert.ToInt64(sReaderRes.Remove(0, sReaderRes.LastIndexOf(':') + 1).ToString().Trim());
                                // The line after Content-Length is read and discarded before the
                                // loop exits, so file bytes are read from the point after it.
                                lrRes.ReadLine();
                                break;  //header 까지 읽었으면 빠져나간다.
                            }

                            // The line containing serverMsg is parsed as a whole JSON object, so
                            // malformed JSON throws and ends the call with "false : ...". Success
                            // needs a top-level serverMsg property, not just the text.
                            if (sReaderRes.Contains("serverMsg"))
                            {
                                if (JObject.Parse(sReaderRes).Property("serverMsg") == null)
                                {
                                    isSuccess = "false" + " : " + "serverMsg 값이 비어있습니다.";
                                }
                                else
                                {
                                    isSuccess = "true"; // 성공시 true 반환
                                }
                            }
                        }

                        // Files are only written when a serverMsg line was seen; otherwise
                        // isSuccess is returned unchanged.
                        if (isSuccess.Equals("true", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // defaultPath is concatenated without a separator, so it must end with
                            // a backslash for "def" to become a subfolder; CreateDirectory does
                            // nothing if the folder exists.
                            System.IO.Directory.CreateDirectory(string.Format(@"{0}def", defaultPath));

                            // pathFinal under the def folder receives the download, and pathUse
                            // directly under defaultPath gets a copy; both use drfName as the file
                            // name.
                            var pathUse = string.Format(@"{0}{1}", defaultPath, drfName);
                            var pathFinal = string.Format(@"{0}def\{1}", defaultPath, drfName);

                            byte[] getBytes = new byte[1024];
                            using (var fileStream = new System.IO.FileStream(pathFinal, FileMode.Create, FileAccess.Write))
                            {
                                int nRead = 0;

                                // With a known size, each read asks for at most the remaining
                                // bytes. For 2500 bytes the reads are 1024, 1024 and 452, and the
                                // loop stops at the size. With size 0 or less, it reads 1024-byte
                                // chunks until the stream ends.
                                while ((lFileSize <= 0 || fileStream.Length < lFileSize) && (nRead = resStream.Read(getBytes, 0, lFileSize > 0 ? (int)Math.Min(getBytes.Length, lFileSize - fileStream.Length) : getBytes.Length)) > 0)
                                {
                                    fileStream.Write(getBytes, 0, nRead);
                                }
                            }

                            // The copy overwrites any existing pathUse file, and it happens before
                            // the length check, so even an empty download is copied.
                            var sourceFile = new System.IO.FileInfo(pathFinal);
                            sourceFile.CopyTo(pathUse, true);
                            // An empty pathFinal file turns the result into "false : ..." even
                            // though the server reported success.
                            if (sourceFile.Length > 0)
                            {
                                isSuccess = "true"; // 성공시 true 반환
                            }
                            else
                            {
                                isSuccess = "false" + " : " + "drf 파일 사본 생성에 실패했습니다.";
                            }
                        }
                    }

                    return isSuccess;
                }
            }
            catch (Exception ex)
            {
                // Any exception (network, JSON, file I/O) becomes "false : " plus the full
                // exception text, so callers only need to check for the "true" prefix.
                isSuccess = string.Format("{0} : {1}", "false", ex.ToString());
            }

            return isSuccess;
        }
    }

    #region AES - ClsAES
    /// <summary>
    /// All members are static. Every method builds a fresh RijndaelManaged with the default 128-bit
    /// block size, CBC mode, PKCS7 padding, a key from GetKey and the IV from GetIV, so data from
    /// any Encrypt method opens with the matching Decrypt method and the same key string.
    /// </summary>
    public class ClsAES
    {
        #region Methods for string

        /// <summary>
        /// Do Encrypt
        /// </summary>
        /// <param name="plainText">target for encrypt</param>
        /// <param name="keyString">key string for encrypt</param>
        /// <returns></returns>
        public static string Encrypt(string plainText, string keyString)
        {
            // Null or empty text returns an empty string without touching the key, so an empty
            // result can mean empty input.
            if (string.IsNullOrEmpty(plainText))
            {
                return string.Empty;
            }

            //암호화/복호화에 사용할 비밀키
            byte[] key = GetKey(keyString);
            // 128비트 고정 벡터값
            byte[] iv = GetIV();
            // 암호화/복호화에 사용한 메모리 스트림
            byte[] encryptedStream = null;

            // Setting Key throws CryptographicException unless the key bytes are 16, 24 or 32
            // long; a 32-character ASCII key string gives AES-256.
            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = key;
            RijndaelCipher.IV = iv;
            // CBC with PKCS7 always adds padding: 5 bytes of text give one 16-byte block (24
            // Base64 characters), and 16 bytes give 32 (44 characters).
            RijndaelCipher.Mode = CipherMode.CBC;
            RijndaelCipher.Padding = PaddingMode.PKCS7;

            //CreateEncryptor Method는 비밀 키를 포함하는 행렬과 벡터로 구성된 Encryptor 개체를 만듭니다.
            ICryptoTransform encryptor = RijndaelCipher.CreateEncryptor(RijndaelCipher.Key, RijndaelCipher.IV);

            using (MemoryStream memStream = new MemoryStream())
            {
                // 암호화하는 것과 연결할 위해 CryptoStreamMode.Write 모드로 암호화 스트림 생성
                using (CryptoStream cryptoStream = new CryptoStream(memStream, encryptor, CryptoStreamMode.Write))
                {
                    // Text is converted with Encoding.Default, the system code page, and Decrypt
                    // uses the same encoding, so both sides must run with the same default
                    // encoding for non-ASCII text to round-trip.
                    byte[] bytePlainText = System.Text.Encoding.Default.GetBytes(plainText);
                    cryptoStream.Write(bytePlainText, 0, bytePlainText.Length);
                    cryptoStream.Close();
                }

                //모든 데이터들이 암호화를 위한 보낸 후 MemoryStream을 받아옵니다. 
                encryptedStream = memStream.ToArray();
                memStream.Close();
            }

            //이제 암호화된 문자열을 포함하는 바이트를 반환합니다.
            return Convert.ToBase64String(encryptedStream);
        }



        /// <summary>
        /// Do Decrypt
        /// </summary>
        /// <param name="cipherText">target for decrypt</param>
        /// <param name="keyString">key string for decrypt</param>
        /// <returns></returns>
        public static string Decrypt(string cipherText, string keyString)
        {
            // Empty input returns empty, matching Encrypt's result for empty text; text that is
            // not valid Base64 also returns empty instead of throwing.
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }

            byte[] cipher = null;
            byte[] decryptedStream = null;
            try
            {
                //암호문을 바이트 배열로 찾는 것이 필요한 후 변환합니다. 
                cipher = Convert.FromBase64String(cipherText);
            }
            catch (Exception)
            {
                //When encrypt was name as chinese or something...
                return string.Empty;
            }

            //비밀키로 이용될 바이트 배열
            byte[] key = GetKey(keyString);
            // 128비트 고정 벡터값
            byte[] iv = GetIV();

            // Same cipher settings as Encrypt; a different key or IV fails the padding check when
            // the stream closes and throws CryptographicException.
            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = key;
            RijndaelCipher.IV = iv;
            RijndaelCipher.Mode = CipherMode.CBC;
            RijndaelCipher.Padding = PaddingMode.PKCS7;

            //CreateDecryptor Method는 비밀 키를 포함하는 행렬과 벡터로 구성된Decryptor 개체를 만듭니다.
            ICryptoTransform decryptor = RijndaelCipher.CreateDecryptor(RijndaelCipher.Key, RijndaelCipher.IV);

            // Decryption runs in write mode: ciphertext is written in, and the plain bytes collect
            // in the memory stream.
            using (MemoryStream msDecrypt = new MemoryStream())
            {
                //stream decryptor(복호학)와 함께 암호화 Stream을 생성합니다.
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Write))
                {
                    //암호문을 해석한 후 새로운 바이트로 일반적인 데이터를 저장합니다. 
                    csDecrypt.Write(cipher, 0, cipher.Length);
                    // Closing the CryptoStream processes the final block and removes the padding;
                    // only after that does msDecrypt hold the full plaintext.
                    csDecrypt.Close();
                }
                decryptedStream = msDecrypt.ToArray();
                msDecrypt.Close();
            }

            // Encoding.Default turns the bytes back into text, mirroring Encrypt.
            return System.Text.Encoding.Default.GetString(decryptedStream);
        }

        #endregion Methods for Text

        #region Methods for Files Encrypt

        /// <summary>
        /// 원본파일을 일리아스로 암호화
        /// </summary>
        /// <param name="filePath">원본 filepath</param>
        /// <param name="keyString">--> </param>
        /// <returns>byte[]</returns>
        public static byte[] EncryptFromFile(string filePath, string keyString)
        {
            // Reads the file in 1024-byte chunks through the encryptor into memory and returns the
            // whole ciphertext, so memory use grows with file size.
            int bufferSize = 1024;

            //암호화/복호화에 사용할 비밀키
            byte[] key = GetKey(keyString);
            // 128비트 고정 벡터값
            byte[] iv = GetIV();
            // 암호화/복호화에 사용한 메모리 스트림
            byte[] encryptedStream = null;

            // Same cipher setup as the string methods, so the returned bytes decrypt with
            // DecryptToFile or DecryptToBytes and the same key string.
            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = key;
            RijndaelCipher.IV = iv;
            RijndaelCipher.Mode = CipherMode.CBC;
            RijndaelCipher.Padding = PaddingMode.PKCS7;

            //CreateEncryptor Method는 비밀 키를 포함하는 행렬과 벡터로 구성된 Encryptor 개체를 만듭니다.
            ICryptoTransform encryptor = RijndaelCipher.CreateEncryptor(RijndaelCipher.Key, RijndaelCipher.IV);

            using (MemoryStream memStream = new MemoryStream())
            {
                // 암호화하는 것과 연결할 위해 CryptoStreamMode.Write 모드로 암호화 스트림 생성
                using (CryptoStream cryptoStream = new CryptoStream(memStream, encryptor, CryptoStreamMode.Write))
                {
                    byte[] buffer = new byte[bufferSize];
                    int readlen = 0;

                    //원본이미지파일
                    using (FileStream orgFileStream = new FileStream(filePath, FileMode.Open))
                    {
                        // The loop also writes the final zero-length read, which adds nothing; the
                        // end of the file is detected when Read returns 0.
                        do
                        {
                            //write next buffer bytes
                            readlen = orgFileStream.Read(buffer, 0, bufferSize);
                            cryptoStream.Write(buffer, 0, readlen);
                        } while (readlen > 0);

                        orgFileStream.Close();
                    }

                    //마지막 블락이 쓰여졌는지 확인
                    cryptoStream.FlushFinalBlock();
                    // FlushFinalBlock has already written the padded last block, so this Close
                    // does not add another.
                    cryptoStream.Close();
                }

                //모든 데이터들이 암호화를 위한 보낸 후 MemoryStream을 받아옵니다. 
                encryptedStream = memStream.ToArray();
                memStream.Close();
            }//end using

            return encryptedStream;
        }

        /// <summary>
        /// 원본파일을 일리아스로 암호화
        /// </summary>
        /// <param name="filePath">원본 filepath : 파일서버 사용</param>
        /// <param name="keyString">--> </param>
        /// <returns>byte[]</returns>
        public static byte[] EncryptFromFile_UseFileServer(string filePath, string keyString)
        {
            // Same steps and cipher settings as EncryptFromFile(filePath, keyString), so equal
            // inputs give identical output.
            int bufferSize = 1024;

            //암호화/복호화에 사용할 비밀키
            byte[] key = GetKey(keyString);
            // 128비트 고정 벡터값
            byte[] iv = GetIV();
            // 암호화/복호화에 사용한 메모리 스트림
            byte[] encryptedStream = null;

            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = key;
            RijndaelCipher.IV = iv;
            RijndaelCipher.Mode = CipherMode.CBC;
            RijndaelCipher.Padding = PaddingMode.PKCS7;

            //CreateEncryptor Method는 비밀 키를 포함하는 행렬과 벡터로 구성된 Encryptor 개체를 만듭니다.
            ICryptoTransform encryptor = RijndaelCipher.CreateEncryptor(RijndaelCipher.Key, RijndaelCipher.IV);

            using (MemoryStream memStream = new MemoryStream())
            {
                // 암호화하는 것과 연결할 위해 CryptoStreamMode.Write 모드로 암호화 스트림 생성
                using (CryptoStream cryptoStream = new CryptoStream(memStream, encryptor, CryptoStreamMode.Write))
                {
                    byte[] buffer = new byte[bufferSize];
                    int readlen = 0;

                    //원본이미지파일
                    using (FileStream orgFileStream = new FileStream(filePath, FileMode.Open))
                    {
                        do
                        {
                            //write next buffer bytes
                            readlen = orgFileStream.Read(buffer, 0, bufferSize);
                            cryptoStream.Write(buffer, 0, readlen);
                        } while (readlen > 0);

                        orgFileStream.Close();
                    }

                    //마지막 블락이 쓰여졌는지 확인
                    cryptoStream.FlushFinalBlock();
                    cryptoStream.Close();
                }

                //모든 데이터들이 암호화를 위한 보낸 후 MemoryStream을 받아옵니다. 
                encryptedStream = memStream.ToArray();
                memStream.Close();
            }//end using

            return encryptedStream;
        }

        /// <summary>
        /// File --> File
        /// </summary>
        /// <param name="srcFilePath">원본 기본 file path - 평문</param>
        /// <param name="encFilePath">암호화된 파일 path </param>
        /// <param name="keyString">암호화 키</param>
        /// <returns></returns>
        public static void EncryptFromFile(string srcFilePath, string encFilePath, string keyString)
        {
            // Streams the plain file through the encryptor straight into encFilePath, so the
            // ciphertext is never held whole in memory.
            int bufferSize = 1024;

            //암호화/복호화에 사용할 비밀키
            byte[] key = GetKey(keyString);
            // 128비트 고정 벡터값
            byte[] iv = GetIV();

            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = key;
            RijndaelCipher.IV = iv;
            RijndaelCipher.Mode = CipherMode.CBC;
            RijndaelCipher.Padding = PaddingMode.PKCS7;

            //CreateEncryptor Method는 비밀 키를 포함하는 행렬과 벡터로 구성된 Encryptor 개체를 만듭니다.
            ICryptoTransform encryptor = RijndaelCipher.CreateEncryptor(RijndaelCipher.Key, RijndaelCipher.IV);

            // FileMode.Create makes or truncates encFilePath before any reading, so a failure
            // partway leaves an incomplete file there.
            using (FileStream encFileStream = new FileStream(encFilePath, FileMode.Create))
            {
                // 암호화하는 것과 연결할 위해 CryptoStreamMode.Write 모드로 암호화 스트림 생성
                using (CryptoStream cryptoStream = new CryptoStream(encFileStream, encryptor, CryptoStreamMode.Write))
                {
                    byte[] buffer = new byte[bufferSize];
                    int readlen = 0;

                    //원본이미지파일
                    using (FileStream orgFileStream = new FileStream(srcFilePath, FileMode.Open))
                    {
                        do
                        {
                            //write next buffer bytes
                            readlen = orgFileStream.Read(buffer, 0, bufferSize);
                            cryptoStream.Write(buffer, 0, readlen);
                        } while (readlen > 0);

                        orgFileStream.Close();
                    }

                    //마지막 블락이 쓰여졌는지 확인
                    cryptoStream.FlushFinalBlock();
                    cryptoStream.Close();
                }

                encFileStream.Close();
            }//end using
        }

        #endregion  End Methods for Files Encrypt

        #region Methods for bytes

        /// <summary>
        /// imgData encrpt to byte[]
        /// </summary>
        /// <param name="plainData"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        public static byte[] EncryptFromBytes(byte[] plainData, string keyString)
        {
            // Encrypts a byte array in memory with the shared settings; a null plainData throws at
            // the Length access.
            byte[] encryptedStream = null;
            //암호화/복호화에 사용할 비밀키
            byte[] key = GetKey(keyString);
            // 128비트 고정 벡터값
            byte[] iv = GetIV();

            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = key;
            RijndaelCipher.IV = iv;
            RijndaelCipher.Mode = CipherMode.CBC;
            RijndaelCipher.Padding = PaddingMode.PKCS7;

            ICryptoTransform encryptor = RijndaelCipher.CreateEncryptor(RijndaelCipher.Key, RijndaelCipher.IV);

            using (MemoryStream memStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(memStream, encryptor, CryptoStreamMode.Write))
                {
                    // Closing the CryptoStream writes the padded final block before
                    // memStream.ToArray reads the result.
                    cryptoStream.Write(plainData, 0, plainData.Length);
                    cryptoStream.Close();
                }
                encryptedStream = memStream.ToArray();
                memStream.Close();
            }
            return encryptedStream;
        }//end of method

        /// <summary>
        /// imgData encrpt to file
        /// </summary>
        /// <param name="plainData"></param>
        /// <param name="encFilePath"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        public static void EncryptFromBytes(byte[] plainData, string encFilePath, string keyString)
        {
            //암호화/복호화에 사용할 비밀키
            byte[] key = GetKey(keyString);
            // 128비트 고정 벡터값
            byte[] iv = GetIV();

            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = key;
            RijndaelCipher.IV = iv;
            RijndaelCipher.Mode = CipherMode.CBC;
            RijndaelCipher.Padding = PaddingMode.PKCS7;

            ICryptoTransform encryptor = RijndaelCipher.CreateEncryptor(RijndaelCipher.Key, RijndaelCipher.IV);

            // Creates or truncates encFilePath and writes the ciphertext of plainData into it;
            // Close on the CryptoStream finishes the padding.
            using (FileStream fileStream = new FileStream(encFilePath, FileMode.Create))
            {
                using (CryptoStream cryptoStream = new CryptoStream(fileStream, encryptor, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(plainData, 0, plainData.Length);
                    cryptoStream.Close();
                }
                fileStream.Close();
            }
            return;
        }//end of method

        #endregion Methods for bytes

        #region Methods for Files Decrypt

        /// <summary>
        /// byte image 파일로 복호화
        /// </summary>
        /// <param name="cipherData">암호화된 파일, byte[]</param>
        /// <param name="decFilePath">복호화된 파일패스</param>
        /// <param name="keyString">복호화키</param>
        /// <returns></returns>
        public static void DecryptToFile(byte[] cipherData, string decFilePath, string keyString)
        {
            //암호화/복호화에 사용할 비밀키
            byte[] key = GetKey(keyString);
            // 128비트 고정 벡터값
            byte[] iv = GetIV();

            // Decrypts an in-memory ciphertext into decFilePath; the bytes must come from one of
            // the Encrypt methods with the same key string.
            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = key;
            RijndaelCipher.IV = iv;
            RijndaelCipher.Mode = CipherMode.CBC;
            RijndaelCipher.Padding = PaddingMode.PKCS7;

            //CreateDecryptor Method는 비밀 키를 포함하는 행렬과 벡터로 구성된Decryptor 개체를 만듭니다.
            ICryptoTransform decryptor = RijndaelCipher.CreateDecryptor(RijndaelCipher.Key, RijndaelCipher.IV);

            // decFilePath is created or truncated before decryption starts, so a wrong key throws
            // with the file already created.
            using (FileStream decFileStream = new FileStream(decFilePath, FileMode.Create))
            {
                //stream decryptor(복호학)와 함께 암호화 Stream을 생성합니다.
                using (CryptoStream cryptoStream = new CryptoStream(decFileStream, decryptor, CryptoStreamMode.Write))
                {
                    //암호문을 해석한 후 새로운 바이트로 일반적인 데이터를 저장합니다. 
                    cryptoStream.Write(cipherData, 0, cipherData.Length);
                    cryptoStream.Close();
                }

                decFileStream.Close();
            }

            return;
        }//end of method

        /// <summary>
        /// 원본파일을 일리아스로 복호화
        /// </summary>
        /// <param name="encFilePath"></param>
        /// <param name="decFilePath"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        public static void DecryptToFile(string encFilePath, string decFilePath, string keyString)
        {
            // Streams an encrypted file through the decryptor in 1024-byte chunks into
            // decFilePath, so large files need no full in-memory copy.
            int bufferSize = 1024;

            //암호화/복호화에 사용할 비밀키
            byte[] key = GetKey(keyString);
            // 128비트 고정 벡터값
            byte[] iv = GetIV();

            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = key;
            RijndaelCipher.IV = iv;
            RijndaelCipher.Mode = CipherMode.CBC;
            RijndaelCipher.Padding = PaddingMode.PKCS7;

            //CreateDecryptor Method는 비밀 키를 포함하는 행렬과 벡터로 구성된Decryptor 개체를 만듭니다.
            ICryptoTransform decryptor = RijndaelCipher.CreateDecryptor(RijndaelCipher.Key, RijndaelCipher.IV);

            // FileMode.Create truncates any existing decFilePath before decryption, even if it
            // later fails.
            using (FileStream decFileStream = new FileStream(decFilePath, FileMode.Create))
            {
                //stream decryptor(복호학)와 함께 암호화 Stream을 생성합니다.
                using (CryptoStream cryptoStream = new CryptoStream(decFileStream, decryptor, CryptoStreamMode.Write))
                {
                    byte[] buffer = new byte[bufferSize];
                    int readlen = 0;

                    //원본이미지파일
                    using (FileStream orgFileStream = new FileStream(encFilePath, FileMode.Open))
                    {
                        do
                        {
                            //write next buffer bytes
                            readlen = orgFileStream.Read(buffer, 0, bufferSize);
                            cryptoStream.Write(buffer, 0, readlen);
                        } while (readlen > 0);

                        orgFileStream.Close();
                    }

                    //마지막 블락이 쓰여졌는지 확인
                    cryptoStream.FlushFinalBlock();
                    cryptoStream.Close();
                }

                decFileStream.Close();
            }//end using

            return;
        }//end of method

        /// <summary>
        /// 복호화 - byte[]
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="keyString"></param>
        /// <returns></returns>
        public static byte[] DecryptToBytes(string filePath, string keyString)
        {
            // Decrypts a file into memory and returns the plain bytes; the result is as large as
            // the original plaintext.
            byte[] decryptedStream = null;
            //암호화/복호화에 사용할 비밀키
            byte[] key = GetKey(keyString);
            // 128비트 고정 벡터값
            byte[] iv = GetIV();

            int bufferSize = 1024;

            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.Key = key;
            RijndaelCipher.IV = iv;
            RijndaelCipher.Mode = CipherMode.CBC;
            RijndaelCipher.Padding = PaddingMode.PKCS7;

            //CreateDecryptor Method는 비밀 키를 포함하는 행렬과 벡터로 구성된Decryptor 개체를 만듭니다.
            ICryptoTransform decryptor = RijndaelCipher.CreateDecryptor(RijndaelCipher.Key, RijndaelCipher.IV);

            // Ciphertext is written through the decryptor in chunks, and the plaintext collects in
            // memStream until ToArray below.
            using (MemoryStream memStream = new MemoryStream())
            {
                //stream decryptor(복호학)와 함께 암호화 Stream을 생성합니다.
                using (CryptoStream cryptoStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Write))
                {
                    byte[] buffer = new byte[bufferSize];
                    int readlen = 0;

                    //원본이미지파일
                    using (FileStream orgFileStream = new FileStream(filePath, FileMode.Open))
                    {
                        do
                        {
                            //write next buffer bytes
                            readlen = orgFileStream.Read(buffer, 0, bufferSize);
                            cryptoStream.Write(buffer, 0, readlen);
                        } while (readlen > 0);

                        orgFileStream.Close();
                    }

                    //마지막 블락이 쓰여졌는지 확인
                    cryptoStream.FlushFinalBlock();
                    cryptoStream.Close();
                }

                // Read after FlushFinalBlock and Close, so the padding has already been removed
                // from the returned bytes.
                decryptedStream = memStream.ToArray();
                memStream.Close();
            }

            return decryptedStream;
        }//end of method

        #endregion Methods for Files Decrypt

        #region Methods for etc int , string

        /// <summary>
        /// get key from defined key string (32bytes)
        /// </summary>
        /// <param name="keyString">32 character</param>
        /// <returns></returns>
        private static byte[] GetKey(string keyString)
        {
            // Key bytes come from Encoding.Default. Their count, not the character count, decides
            // whether the key is valid, so non-ASCII characters can change the length.
            return System.Text.Encoding.Default.GetBytes(keyString);
        }

        /// <summary>
        /// get IV for AES128 (16bytes)
        /// </summary>
        /// <returns></returns>
        private static byte[] GetIV()
        {
            // Returns a new 16-byte array with every byte zero on each call. All methods use it as
            // the CBC IV, so encryption and decryption always agree on the IV.
            return new byte[16];
        }

        /// <summary>
        /// The class has only static methods, so an instance carries no state.
        /// </summary>
        public ClsAES()
        {
        }
        #endregion
    }//end of class
    #endregion End ClsAES

} //end of namespace
