/*
 * Talks to an object-storage gateway in two stages: IssueSignature posts an HMAC-signed request to
 * the host's common services endpoint and stores the returned Auth, Date and url in a Signature,
 * and the other methods then use that stored signature. They PUT a local file to the returned url,
 * GET a remote object into a file, or report the object key back. The host, bearer token, hash
 * value, cno, file path and content type are set by the constructor and SetUploadInfo and are
 * shared by every request. So SetUploadInfo and a successful IssueSignature must come before
 * UploadFile, DownloadFile, SaveS3Url_Post or Get_S3Key. UploadFile calls aftupload after a
 * completed PUT to mark the upload as successful on the gateway.
 */
using Zalvinor.Quamevel.Log;
using Melralia.PrintHelper.Common.Utility;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Security.Cryptography;
using System.Text;
using static Melralia.Quamevel.Print.Extension.common.Util;
namespace Melralia.Quamevel.Print.Extension.common
{
    /// <summary>
    /// One instance keeps one signature at a time; each IssueSignature call replaces the one stored
    /// before it.
    /// </summary>
    class S3
    {
        private string _hostUrl = string.Empty;
        private string _auth = string.Empty;
        private string _hashval = string.Empty;
        private string _cno = string.Empty;
        private string _filePath = string.Empty;
        /// <summary>
        /// Derived from the file extension whenever FilePath is set, and sent both in the
        /// upload-signature body and as the PUT content type.
        /// </summary>
        private string _contentType = string.Empty;
        public string CNO { get { return _cno; } set { _cno = value; } }
        public string FilePath
        {
            get { return _filePath; }
            set
            {
                _filePath = value;
                _contentType = "application/unknown";
                // Lookup key example: a path ending in "b.PDF" gives ".pdf", while a value without
                // a dot such as "pdf" becomes ".pdf", so a bare extension can also be passed.
                String cntTypeKey = _filePath.Contains(".") ? System.IO.Path.GetExtension(_filePath).ToLower() : "." + _filePath;
                // The MIME type is read from the extension's HKEY_CLASSES_ROOT entry; when the key
                // or its Content Type value is missing, the application/unknown default set above
                // stays.
                RegistryKey rk = Registry.ClassesRoot.OpenSubKey(cntTypeKey);
                if (rk != null && rk.GetValue("Content Type") != null)
                {
                    _contentType = rk.GetValue("Content Type").ToString();
                }

            }
        }
        /// <summary>
        /// A struct whose fields are null until IssueSignature runs, so methods that read Url need
        /// a signature to have been issued first.
        /// </summary>
        private Signature _signature;
        /// <summary>
        /// hashval is the secret that is hashed with the timestamp to derive the HMAC key for
        /// gateway calls; auth is sent as a bearer token on those calls.
        /// </summary>
        internal S3(string hostURL, string auth,string hashval) {
            _hostUrl = hostURL;
            _auth = auth;
            _hashval = hashval;
        }


        /// <summary>
        /// Goes through the properties so the content type lookup in FilePath runs; call it before
        /// IssueSignature for an upload, because the upload body carries _contentType.
        /// </summary>
        internal void SetUploadInfo(string cno, string filePath)
        {
            CNO = cno;
            FilePath = filePath;
        }

        /// <summary>
        /// Signature is a struct, so the caller gets a copy and changing it does not affect this
        /// instance.
        /// </summary>
        public Signature GetSignature()
        {
            return _signature;
        }

        /// <summary>
        /// An empty S3Key asks for an upload signature under a fresh GUID file name; any other key
        /// asks for a download signature for that key. Returns true only when the server replied
        /// success with at least one result and a non-empty url; any exception is logged and yields
        /// false.
        /// </summary>
        internal bool IssueSignature(string S3Key, string service = "taxagent")
        {

            string uriParam = "/ObjectStorageCommon/services/common";
            // Seconds since the epoch as text; the same value goes into the key hash, the signed
            // message and the timestamp header.
            Int64 unixTimestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds);
            String unixTime = "" + unixTimestamp;
            try
            {
                //hashval SHA256
                string key = _hashval;
                var crypt = new SHA256Managed();
                // The HMAC key is derived in two steps: SHA-256 of hashval followed by the
                // timestamp, then the Base64 text of that digest used as ASCII key bytes.
                var hash = crypt.ComputeHash(System.Text.Encoding.ASCII.GetBytes(key + unixTime));

                //quamevel-sign
                string rndmPasswd = Util.Security.GetRandomPassword(10);
                // The signed message is the path, the timestamp and the random value joined, e.g.
                // "/ObjectStorageCommon/services/common" + "123" + the random text; the random
                // value is also sent as transaction-id.
                string msg = string.Format("{0}{1}{2}", uriParam, unixTime, rndmPasswd);
                byte[] messageBytes = Encoding.ASCII.GetBytes(msg);
                string hashKey = Convert.ToBase64String(hash);
                HMACSHA256 hMACSHA256 = new HMACSHA256(Encoding.ASCII.GetBytes(hashKey));
                byte[] hashmessage = hMACSHA256.ComputeHash(messageBytes);
                String sign = Convert.ToBase64String(hashmessage);

                //build webrequest
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(this._hostUrl + uriParam);
                request.ContentType = "text/plain;charset=UTF-8";
                request.Method = "POST";
                request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                request.UserAgent = "smarta-print-extension";
                request.Accept = "*/*";
                request.Proxy = null;
                request.KeepAlive = true;
                request.Headers.Add("service", "objectStorageService");
                string getSign = "getUploadSignature";
                // Only the empty string selects upload; a null S3Key falls into the download
                // branch.
                if (S3Key == "")
                {
                    request.Headers.Add("method", "getUploadSignature");
                    // A new GUID becomes the object file name, so each upload signature is for a
                    // distinct key.
                    S3Key = Guid.NewGuid().ToString();
                }
                else
                {
                    request.Headers.Add("method", "getDownloadSignature");
                    getSign = "getDownloadSignature";
                }
                request.Headers.Add("Authorization", "Bearer " + _auth);
                request.Headers.Add("clientId", "QuamevelPrint");
                request.Headers.Add("Accept-Charset", "UTF-8");
                request.Headers.Add("timestamp", unixTime);
                request.Headers.Add("quamevel-sign", sign);
                request.Headers.Add("cno", this._cno);
                request.Headers.Add("transaction-id", rndmPasswd);
                string body = string.Format("BucketType=C&cno={0}&FileName={1}&ServiceCode={2}&user_id=advisory&UserAgent=" + "smarta-print-extension"
                                , _cno, S3Key, service);
                // For uploads the download body above is replaced by one that adds the content
                // type and requests a public URL.
                if (getSign == "getUploadSignature")
                    body = string.Format("Content-Type={2}&cno={0}&ServiceKey=&ServiceCode={3}&BucketType=C&FileName={1}&isPublicURL=true&UserAgent=" + "smarta-print-extension"
                                    , _cno, S3Key, _contentType, service);
                QuamevelLog.LogWrite(this.GetType(), QuamevelLog.Level.DEBUG, "S3 IssueSignature : " + getSign);
                QuamevelLog.LogWrite(this.GetType(), QuamevelLog.Level.DEBUG, string.Format("CNO : {0}", this._cno));
                QuamevelLog.LogWrite(this.GetType(), QuamevelLog.Level.DEBUG, string.Format("transaction-id : {0}", rndmPasswd));
                QuamevelLog.LogWrite(this.GetType(), QuamevelLog.Level.DEBUG, string.Format("body : {0}", body));
                // Disposing the writer closes the request stream before GetResponse is called.
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    streamWriter.Write(body);
                    streamWriter.Flush();
                }
                // A fresh Signature replaces the old one before the reply is parsed, so a reply
                // without results leaves Url null and the method returns false.
                _signature = new Signature();
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (var streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        var resulst = streamReader.ReadToEnd();
                        var rsjs = JObject.Parse(resulst);
                        // Only the first entry of resultList is used.
                        if (rsjs["serverMsg"].ToString() == "success" && ((JArray)rsjs["resultList"]).Count() > 0)
                        {
                            var rsjs_arr = (JObject)((JArray)rsjs["resultList"])[0];
                            _signature.Auth = rsjs_arr["Auth"].ToString();
                            _signature.Date = rsjs_arr["Date"].ToString();
                            _signature.Url = rsjs_arr["url"].ToString();
                        }
                        else QuamevelLog.LogWrite(this.GetType(), QuamevelLog.Level.ERROR, "return : " + resulst);
                    }
                }
                request = null;
                return !string.IsNullOrEmpty(_signature.Url);
            }
            catch (Exception e)
            {
                QuamevelLog.LogWrite(this.GetType(), QuamevelLog.Level.ERROR, e.Message + "\r\n" + e.StackTrace);
                Trace.Write(e.ToString());
            }
            return false;
        }



        /// <summary>
        /// Sends the whole file in one PUT to the signed url with the signature's Authorization and
        /// x-amz-date headers; service is only forwarded to aftupload. Returns true once a response
        /// arrives whatever aftupload returns, while an error status makes GetResponse throw out of
        /// this method.
        /// </summary>
        public bool UploadFile(string service = "taxagent")
        {


            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(this._signature.Url);
            request.Method = "PUT";
            request.ContentType = this._contentType;
            request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
            request.UserAgent = "PostmanRuntime/7.6.1";
            request.Accept = "*/*";
            request.Headers.Add("Authorization", this._signature.Auth);
            request.Headers.Add("x-amz-date", this._signature.Date);
            request.Headers.Add("accept-encoding", "gzip, deflate");
            // -1 means no timeout, so large uploads are not cut off by the default limit.
            request.Timeout = -1;
            using (Stream reqstream = request.GetRequestStream())
            {
                using (FileStream fileStream = new FileStream(_filePath, FileMode.Open, FileAccess.Read))
                {
                    // The buffer is the file's full length, so the loop normally writes it in one
                    // pass; an empty file writes nothing.
                    byte[] bytes = new byte[new FileInfo(_filePath).Length];
                    int bytesRead = 0;
                    while ((bytesRead = fileStream.Read(bytes, 0, bytes.Length)) != 0)
                    {
                        reqstream.Write(bytes, 0, bytesRead);
                    }
                }
            }
            bool ret = false;
            using (WebResponse response = request.GetResponse())
            {
                using (var streamReader = new StreamReader(response.GetResponseStream()))
                {
                    var resulst = streamReader.ReadToEnd();
                    ret = true;
                    // Runs only after the PUT response has been read.
                    aftupload(service);
                }
            }
            request = null;
            return ret;
        }

        /// <summary>
        /// Reports a finished upload with setFileUploadSuccess, signed the same way as
        /// IssueSignature. It sends the key taken from the signed url, the extension without its
        /// dot and the local file name; e.g. a file named report.pdf gives Ext=pdf and
        /// realFileName=report.pdf.
        /// </summary>
        internal bool aftupload(string service = "taxagent")
        {
            string ext = Path.GetExtension(_filePath).Replace(".", "");
            string realFileName = Path.GetFileName(_filePath);
            string s3_key = Get_S3Key();
            string uriParam = "/ObjectStorageCommon/services/common";

            //timestamp
            Int64 unixTimestamp = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0).ToLocalTime()).TotalSeconds);
            String unixTime = "" + unixTimestamp;

            try
            {
                //hashval SHA256
                string key = _hashval;
                var crypt = new SHA256Managed();
                var hash = crypt.ComputeHash(System.Text.Encoding.ASCII.GetBytes(key + unixTime));

                //quamevel-sign
                string rndmPasswd = Util.Security.GetRandomPassword(10);
                string msg = string.Format("{0}{1}{2}", uriParam, unixTime, rndmPasswd);
                byte[] messageBytes = Encoding.ASCII.GetBytes(msg);
                string hashKey = Convert.ToBase64String(hash);
                HMACSHA256 hMACSHA256 = new HMACSHA256(Encoding.ASCII.GetBytes(hashKey));
                byte[] hashmessage = hMACSHA256.ComputeHash(messageBytes);
                String sign = Convert.ToBase64String(hashmessage);

                //build webrequest
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(this._hostUrl + uriParam);
                request.ContentType = "text/plain;charset=UTF-8";
                request.Method = "POST";
                request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                request.UserAgent = "smarta-print-extension";
                request.Accept = "*/*";
                request.Proxy = null;
                request.KeepAlive = true;
                request.Headers.Add("service", "objectStorageService");
                request.Headers.Add("method", "setFileUploadSuccess");
                request.Headers.Add("Authorization", "Bearer " + _auth);
                request.Headers.Add("clientId", "QuamevelPrint");
                request.Headers.Add("Accept-Charset", "UTF-8");
                request.Headers.Add("timestamp", unixTime);
                request.Headers.Add("quamevel-sign", sign);
                request.Headers.Add("cno", this._cno);
                request.Headers.Add("transaction-id", rndmPasswd);
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    string body = string.Format("BucketType=C&ServiceKey=&ServiceCode={4}&cno={0}&FileName={1}&Ext={2}&realFileName={3}&isPublicURL=true"
                                    , _cno, s3_key, ext, realFileName, service);
                    streamWriter.Write(body);
                    streamWriter.Flush();
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (var streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        var resulst = streamReader.ReadToEnd();
                        var rsjs = JObject.Parse(resulst);
                        // Only serverMsg equal to success returns true; any other reply or an
                        // exception ends in false.
                        if (rsjs["serverMsg"].ToString() == "success")
                        {
                            return true;
                        }
                    }
                }

                request = null;
            }
            catch (Exception e)
            {
                Trace.Write(e.ToString());
            }
            return false;

        }

        /// <summary>
        /// Writes the object at the signed url to file_path, which must not exist yet because
        /// FileMode.CreateNew throws otherwise.
        /// </summary>
        public bool DownloadFile(string file_path)
        {
            try
            {
                // These ServicePointManager settings are process-wide and apply to every later
                // request; the callback accepts a certificate only when there are no SSL policy
                // errors.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls;
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (s, cert, chain, error) => error == System.Net.Security.SslPolicyErrors.None;
            }
            catch (Exception e)
            { }
            var request = (HttpWebRequest)HttpWebRequest.Create(this._signature.Url);
            request.Method = "GET";
            request.UserAgent = "PostmanRuntime/7.6.1";
            request.Accept = "*/*";
            request.Headers.Add("Authorization", this._signature.Auth);
            request.Headers.Add("x-amz-date", this._signature.Date);
            request.Headers.Add("accept-encoding", "gzip, deflate, br");
            bool ret = false;
            using (System.Net.WebResponse response = request.GetResponse())
            {
                // Reading is driven by the Content-Length header, so a response without it makes
                // long.Parse throw.
                long length_to_read = long.Parse(response.Headers["Content-Length"]), chunk_size = 4096;
                using (BinaryReader responseReader = new BinaryReader(response.GetResponseStream()))
                {
                    using (var outputWriter = new FileStream(file_path, FileMode.CreateNew, FileAccess.Write))
                    {
                        while (length_to_read > 0)
                        {
                            // Reads in chunks of at most 4096 bytes, e.g. a 10000-byte body is
                            // read as 4096, 4096, then 1808.
                            int bytes_wanted = (int)(length_to_read < chunk_size ? length_to_read : chunk_size);
                            byte[] read_bytes = responseReader.ReadBytes(bytes_wanted);
                            outputWriter.Write(read_bytes, 0, bytes_wanted);
                            length_to_read -= bytes_wanted;
                        }
                        ret = true;
                    }
                }
            }
            return ret;

        }

        /// <summary>
        /// Appends the last url segment as s3_url to the caller's parameters and posts them through
        /// WebRequestUtility with this instance's token, hash value and cno; nothing is posted when
        /// the url has no slash past its first character.
        /// </summary>
        public void SaveS3Url_Post(string api, string baseParams)
        {
            var idx = _signature.Url.LastIndexOf('/');
            if (idx > 0)
            {
                var url = _signature.Url.Substring(idx + 1);
                var baseParamsExt = string.Format("{0}&s3_url={1}", baseParams, url);
                WebRequestUtility.GetReportData_Post(api, baseParamsExt, _auth, _hashval, _cno);
            }
        }

        public string Get_S3Key()
        {
            string keystr = "";
            var idx = _signature.Url.LastIndexOf('/');
            if (idx > 0)
            {
                keystr = _signature.Url.Substring(idx + 1);
            }
            return keystr;
        }

        /// <summary>
        /// Holds the values returned by the signature call: Auth and Date go out as request headers
        /// and Url is the target of the PUT or GET.
        /// </summary>
        public struct Signature
        {
            public Signature(String auth, String date, String url)
            {
                Auth = auth;
                Date = date;
                Url = url;
            }
            /// <summary>
            /// Resets all three fields to empty; IssueSignature does not call it, so fields of a
            /// new signature stay null until the reply sets them.
            /// </summary>
            public void Init()
            {
                Auth = string.Empty;
                Date = string.Empty;
                Url = string.Empty;
            }
            public string Auth;
            public string Date;
            public string Url;
        }
    }
}
