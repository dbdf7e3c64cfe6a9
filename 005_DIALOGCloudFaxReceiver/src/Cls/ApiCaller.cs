/*
 * Sends signed HTTP requests to an API and returns the response body as a string. The static token
 * and hash value must be set before API_REQUEST is called, because each call reads them into the
 * Authorization header and the signature key. API_REQUEST adds a Unix timestamp to the caller's
 * JObject and form-encodes every field. The encoded fields go into the query string for GET and
 * into the body for any other method. The path, time and a fresh transaction id are signed with
 * HMAC-SHA256, and a WebException comes back as text starting with "APIERROR :" instead of being
 * thrown.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace DIALOG.CloudFaxReceiver.Cls
{
    internal static class ApiCaller
    {
        /// <summary>
        /// 토큰아이디
        /// </summary>
        private static string tokenId;
        /// <summary>
        /// 해시 값
        /// </summary>
        private static string hashVal;
        /// <summary>
        /// 사업장번호
        /// </summary>
        private static string cno;
        /// <summary>
        /// 개발서버 여부
        /// </summary>
        private static bool isDev;
        internal static string TokenID { get => tokenId; set => tokenId = value; }
        internal static string HashVal { get => hashVal; set => hashVal = value; }
        internal static string CNO { get => cno; set => cno = value; }
        internal static bool IsDev { get => isDev; set => isDev = value; }

        /// <summary>
        /// The caller's jObject is changed in place by the added "timestamp" field, so JObject.Add
        /// throws if that key is already present. reqMethod is compared to "GET" by exact,
        /// case-sensitive string equality.
        /// </summary>
        internal static string API_REQUEST(string reqMethod, string apiURL, JObject jObject)
        {
            string result = string.Empty;
            try
            {
                string data = string.Empty;
                var unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                var now = DateTime.UtcNow;
                // Whole seconds since the epoch, with the fraction dropped: 90.9 seconds becomes
                // 90. The same value feeds the signature key, the signed text and the timestamp
                // header.
                var nowTime = (long)(now - unixEpoch).TotalSeconds;
                string timestamp = nowTime.ToString();
                jObject.Add("timestamp", timestamp);
                foreach (KeyValuePair<string, JToken> kvp in jObject)
                {
                    // Values are form-url-encoded so reserved and non-ASCII characters survive.
                    data += kvp.Key + "=" + WebUtility.UrlEncode(kvp.Value.ToString()) + "&";
                }
                // Removes the trailing '&', so "a=1&timestamp=90&" becomes "a=1&timestamp=90".
                // data is never empty here because the timestamp field is always added.
                data = data.Substring(0, data.Length - 1);
                Byte[] postBytes = Encoding.UTF8.GetBytes(data);

                if (reqMethod == "GET")
                {
                    apiURL = apiURL + "?" + data;
                }
                Uri apiUri = new Uri(apiURL);
                var transactionId = Guid.NewGuid();
                // The first 10 hex characters of a new GUID, so each call gets its own id for both
                // the signature and the header.
                var txId = transactionId.ToString().Replace("-", "").Substring(0, 10);
                // LocalPath leaves out the query string, so the signature covers the path but not
                // the GET parameters.
                var path = apiUri.LocalPath;

                SHA256 sha256_t = SHA256.Create();

                // Key = ASCII bytes of Base64(SHA-256(HashVal + seconds)), so the key changes with
                // every second and depends on the shared hash value.
                byte[] keyValues = Encoding.ASCII.GetBytes(Convert.ToBase64String(sha256_t.ComputeHash(Encoding.ASCII.GetBytes(HashVal + nowTime))));
                HMACSHA256 hmac_T = new HMACSHA256(keyValues);
                // The signed text is path + seconds + txId, and all three also travel in the
                // request URL or headers.
                byte[] buffers = Encoding.ASCII.GetBytes((path + nowTime + txId));
                byte[] bufferValue = hmac_T.ComputeHash(buffers);

                string signValue = Convert.ToBase64String(bufferValue);

                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(apiUri);
                webRequest.Method = reqMethod;
                webRequest.ContentType = "application/x-www-form-urlencoded";
                webRequest.KeepAlive = true;

                webRequest.Headers.Add("Accept-Charset:UTF-8");
                webRequest.Headers.Add(string.Format("Authorization:{0}", "Bearer " + TokenID));
                webRequest.Headers.Add(string.Format("quamevel-sign:{0}", signValue));
                webRequest.Headers.Add(string.Format("client-id:{0}", "smarta"));
                webRequest.Headers.Add(string.Format("transaction-id:{0}", txId));
                webRequest.Headers.Add(string.Format("timestamp:{0}", timestamp));
                // The cno header is sent only when the caller's object has a "cno" field.
                if (jObject["cno"] != null) webRequest.Headers.Add(string.Format("cno:{0}", jObject["cno"]));
                webRequest.UserAgent = "BeldaRo";
                if (reqMethod != "GET")
                {
                    // ContentLength has to be set before GetRequestStream opens the body stream.
                    webRequest.ContentLength = postBytes.Length;
                    Stream requestStream = webRequest.GetRequestStream();
                    requestStream.Write(postBytes, 0, postBytes.Length);
                    requestStream.Close();
                }

                //Receiving
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8))
                    {
                        Stream stream2 = httpWebResponse.GetResponseStream();
                        // The body is decoded as UTF-8, and a byte-order mark in the stream can
                        // override that.
                        var reader = new StreamReader(stream2, Encoding.GetEncoding("UTF-8"), true);
                        result = reader.ReadToEnd();
                    }
                }
            }
            catch (WebException exc)
            {
                var strErrMessage = string.Empty;
                // A non-null Response means the server answered with an error status, so its body
                // becomes the message. Otherwise, for example when no connection was made, the
                // exception text is used.
                if (exc.Response != null)
                {
                    using (var response = exc.Response)
                    {
                        var res = (HttpWebResponse)response;
                        using (var stream = response.GetResponseStream())
                        using (var reader = new StreamReader(stream))
                        {
                            strErrMessage = reader.ReadToEnd();
                        }
                    }
                }
                else
                {
                    strErrMessage = exc.Message;
                }
                // Callers tell failure from success only by this prefix on the returned string.
                result = string.Format("APIERROR :{0}", strErrMessage);
            }

            return result;
        }
    }
}
