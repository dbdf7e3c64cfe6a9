/*
 * Sends one mail request for each entry of a job's SUB_LIST, with attachments taken from a local
 * folder, then posts each recipient's outcome to a print log endpoint and returns the code that
 * endpoint answers. SendAttachment builds a request from BASE_PARAM and lays each entry's fields
 * and files over it. It fetches a fresh service key before every send, then makes either a
 * multipart call that carries file paths or a plain post that carries base64 file bodies.
 * GetFileData and CombineInDir both resolve attachment names through the folder check in
 * CombineInDir, and GetFileData reuses one buffer sized in SendAttachment.
 */
using System;
using System.IO;
using System.Net;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using JObject = Newtonsoft.Json.Linq.JObject;

using System.Web;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO.Compression;

using Melralia.PrintHelper;
using Melralia.Quamevel.Print.Extension.common;


namespace Melralia.Quamevel.Print.Extension.function
{
    /// <summary>
    /// Holds no fields; each SendAttachment call builds its own buffer, request object and result
    /// list.
    /// </summary>
    internal class EmailManager
    {
        /// <summary>
        /// 대량메일전송
        /// </summary>
        public int SendAttachment(string dir, JObject procInfo)
        {
            string url = procInfo["API"].ToString();
            // The test is IndexOf > 0, not >= 0, so a URL that begins with "multipart" does not
            // pick the multipart path but any later occurrence does; that path sends folder paths
            // instead of base64 blobs.
            bool use2ndApi = url.IndexOf("multipart") > 0;

            string api = url.StartsWith("https") ? "https://api.platform.example/smarta/common/service-key/" : "http://dev.api.platform.example/smarta/common/service-key/";
            if (url.Contains("127.0.0.1"))
            {
                api = Util.LocalHost + "/smarta/common/service-key/";
            }

            var baseParams = (JObject)procInfo["BASE_PARAM"];
            var filesInfo = (JArray)procInfo["SUB_LIST"];

            string[] fields = new[] { "mail_title", "mail_to", "mail_from", "mail_contents", "htmlContents", "is_each_trans", "service_code", "security_key" };

            // param starts as a copy of BASE_PARAM and is reused for every entry, so a key set for
            // one entry stays for the next unless a later step overwrites or removes it.
            var param = new JObject(baseParams);

            param["mail_blob_file_list"] = new JArray();

            // 파일 Max 값 구하기
            long maxLen = 0;
            // Finds the largest file length in dir; with 1024 bytes added, the shared buffer is at
            // least as large as any file found here, so GetFileData can read each attachment into
            // it without reallocating.
            DirectoryInfo di = new DirectoryInfo(dir);
            foreach (FileInfo fi in di.GetFiles())
            {
                if (maxLen < fi.Length) maxLen = fi.Length;
            }

            byte[] fileData = new byte[maxLen + 1024];

            JToken value = null;

            var fileList = new JArray();
            bool brk = false;
            string resultData = string.Empty;

            var resultList = new JArray();

            foreach (JObject datum in filesInfo)
            {
                if (!brk)
                {
                    // "mail_from" 은 빈값으로 보내면 의도치 않게 로그인 유저 이메일 주소가 적용됨
                    if (datum["mail_from"] == null)
                    {
                        // This removal runs before the BASE_PARAM copy below, so the field is only
                        // left out when BASE_PARAM has no mail_from either.
                        param.Remove("mail_from");
                    }
                    // BASE_PARAM values are written first and the entry's values second, so the
                    // entry wins for every listed field; all values are stored as strings.
                    foreach (var field in fields)
                    {
                        if (baseParams.TryGetValue(field, out value) && value != null)
                        {
                            param[field] = value.ToString();
                        }
                    }

                    foreach (var field in fields)
                    {
                        if (datum.TryGetValue(field, out value) && value != null)
                        {
                            param[field] = value.ToString();
                        }
                    }

                    // The one list is cleared for each entry, so the previous entry's attachments
                    // are not added again.
                    fileList.Clear();

                    if (datum.TryGetValue("file_list", out value) && value != null)
                    {
                        // file_list may be an array of names or a single value; each name becomes
                        // an object with original_file_name plus either a checked path (multipart)
                        // or base64 content.
                        if (value.GetType() == typeof(JArray))
                        {
                            foreach (var path in (JArray)value)
                            {
                                JObject fileDatum = new JObject();
                                fileDatum["original_file_name"] = path;

                                if (use2ndApi)
                                {
                                    fileDatum["original_file_path"] = CombineInDir(dir, path.ToString()); // 개별파일명
                                }
                                else
                                {
                                    fileDatum["blob"] = GetFileData(dir, path.ToString(), ref fileData);
                                }

                                fileList.Add(fileDatum);
                            }
                        }
                        else
                        {
                            JObject fileDatum = new JObject();
                            fileDatum["original_file_name"] = value;

                            if (use2ndApi)
                            {
                                fileDatum["original_file_path"] = CombineInDir(dir, value.ToString()); // 개별파일명
                            }
                            else
                            {
                                fileDatum["blob"] = GetFileData(dir, value.ToString(), ref fileData);
                            }

                            fileList.Add(fileDatum);
                        }
                    }

                    if (use2ndApi && fileList.Count > 0)
                    {
                        param["files"] = fileList;
                    }
                    else if (fileList.Count > 0)
                    {
                        // In plain-post mode the list is sent as JSON text, or as an empty string
                        // when the entry has no files.
                        param["mail_blob_file_list"] = fileList.ToString();
                    }
                    else
                    {
                        param["mail_blob_file_list"] = string.Empty;
                    }

                    // 서비스키를 가져온다.
                    var serviceKeyResult = JObject.Parse(ApiCaller.PostApi(this, api, "use_security=1", null));
                    if (serviceKeyResult["security_key"] == null)
                    {
                        MessageBox.Show("서비스키가 없습니다. 로그인 세션이 유효한지 확인해주세요");
                        // This stops the loop, so results already collected for earlier
                        // recipients are still sent to the log endpoint below.
                        break;
                    }

                    // The key fetched for this entry overwrites any service_code or security_key
                    // copied from BASE_PARAM or from the entry.
                    param["service_code"] = serviceKeyResult["service_code"];
                    param["security_key"] = serviceKeyResult["security_key"];

                    // 유효한 서비스키로 메일 API 호출한다.
                    if (use2ndApi)
                    {
                        resultData = ApiCaller.SendMultiPart(this, url, param, false);
                    }
                    else
                    {
                        resultData = ApiCaller.PostApi(this, url, param, false);
                    }
                }
                else
                {
                    resultData = "{\"resultCode\": 507}";
                }

                // An empty reply, or one starting with ERROR, stops all remaining entries; results
                // gathered earlier are still sent to the log below.
                if(string.IsNullOrEmpty(resultData) || resultData.StartsWith("ERROR"))
                {
                    Util.ShowDialogTopMost("메일 전송을 실패하였습니다. \n" + resultData, "알 림");
                    break;

                }
                // Any other reply is parsed as JSON with a resultCode; yn_send becomes "1" only
                // when resultCode reads 200, so for example 500 gives "0", and cd_emp ties the
                // item to its entry.
                var itemToken = JObject.Parse(resultData);

                itemToken["cd_emp"] = datum["cd_emp"];
                itemToken["yn_send"] = "0";

                if (((JObject)itemToken)["resultCode"].ToString() == "200")
                {
                    itemToken["yn_send"] = "1";
                }
                else
                {
                    itemToken["yn_send"] = "0";
                }

                resultList.Add(itemToken);
            }

            // The log is posted only when at least one entry produced a result; otherwise the
            // method goes straight to returning -1.
            if (resultList.Count > 0)
            {

                api = url.StartsWith("https") ? "https://api.platform.example/smarta/common/print/" : "http://dev.api.platform.example/smarta/common/print/";

                if (url.Contains("127.0.0.1"))
                {
                    api = Util.LocalHost + "/smarta/common/print/";
                }

                JObject printInfo = new JObject();

                printInfo["menu_id"] = "email";

                printInfo["filename"] = "NextProcess";
                printInfo["user_id"] = "PrintAgent";
                printInfo["json_data"] = resultList.ToString();
                printInfo["cno"] = ApiCaller.CNO;

                // Builds a form body such as menu_id=email&filename=... with URL-encoded keys and
                // values; printInfo always has five keys, so dropping the last character removes
                // the trailing '&'.
                StringBuilder postData = new StringBuilder();
                foreach (KeyValuePair<string, JToken> item in printInfo)
                {
                    postData.AppendFormat("{0}={1}&", WebUtility.UrlEncode(item.Key), WebUtility.UrlEncode(item.Value.ToString()));
                }
                postData.Length = postData.Length - 1;

                resultData = ApiCaller.PostApi(this, api, postData.ToString(), null); // 이메일 결과 로그를 남김

                if (!string.IsNullOrEmpty(resultData) && !resultData.StartsWith("ERROR"))
                {
                    // The log reply is read as a JSON array, and the code of its first element
                    // becomes the return value.
                    var jarr = JArray.Parse(resultData);

                    return int.Parse(jarr[0]["code"].ToString());
                }
            }

            // -1 means there were no results, or the log call returned an empty reply or one
            // starting with ERROR.
            return -1;
        }

        private string GetFileData(string dir, string file_name, ref byte[] file_bytes)
        {
            // The name goes through CombineInDir, so a name that resolves outside dir throws
            // ArgumentException before any read.
            using (Stream source = File.OpenRead(CombineInDir(dir, file_name)))
            {
                source.Read(file_bytes, 0, (int)source.Length);
                // Only source.Length bytes are encoded, so bytes left in the shared buffer by a
                // larger earlier file are not included; for example, a 3-byte file gives 4 base64
                // characters.
                return Convert.ToBase64String(file_bytes, 0, (int)source.Length);
            }
        }

        /// <summary>
        /// Normalizes both paths with GetFullPath and requires the file's full path to start with
        /// the folder's full path plus a separator, ignoring case. For example, dir C:\att with
        /// ..\x.pdf resolves to C:\x.pdf, which is not under C:\att\, so it throws. The added
        /// separator also stops C:\att2\x.pdf from matching C:\att. The combined path is returned,
        /// not the normalized one.
        /// </summary>
        private string CombineInDir(string dir, string file_name)
        {
            string combined = Path.Combine(dir, file_name);
            string basePath = Path.GetFullPath(dir);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(combined);
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("File is not inside the attachment folder: " + file_name);
            }
            return combined;
        }
    }
}
