using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// Calls the web API and the native file encryption for the filing forms. A failed call comes back
    /// as text that contains "APIERROR", which the callers test for.
    /// </summary>
    public class smartaSOLNONEX
    {
        [DllImport("fcrypt_e.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DSFC_EncryptData(IntPtr hWnd, byte[] inputData, Int32 dataLen, StringBuilder outputPath, StringBuilder password, UInt16 option);

        /// <summary>
        /// Sends jObj to url: as the JSON body, or for GET as the query string. The response text is
        /// returned as it came; a failure returns "APIERROR : " and the reason.
        /// </summary>
        public string API_REQUEST(string method, string url, JObject jObj, string quamevelSign, string token)
        {
            try
            {
                if (method.ToUpper() == "GET" && jObj != null && jObj.Count > 0)
                {
                    url += (url.Contains("?") ? "&" : "?") + string.Join("&", jObj.Properties().Select(p => Uri.EscapeDataString(p.Name) + "=" + Uri.EscapeDataString(p.Value.Type == JTokenType.Null ? "" : p.Value.ToString())));
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method.ToUpper();
                request.ContentType = "application/json; charset=utf-8";
                request.Headers.Add("Authorization", token ?? "");
                request.Headers.Add("QuamevelSign", quamevelSign ?? "");
                if (request.Method != "GET")
                {
                    byte[] body = Encoding.UTF8.GetBytes(jObj == null ? "{}" : jObj.ToString(Formatting.None));
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                string detail = string.Empty;
                if (ex.Response != null)
                {
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        detail = " " + reader.ReadToEnd();
                    }
                }
                return "APIERROR : " + ex.Message + detail;
            }
            catch (Exception ex)
            {
                return "APIERROR : " + ex.Message;
            }
        }

        /// <summary>
        /// A json_comlist entry as compact JSON text for the history call.
        /// </summary>
        public string StringToJsonString(string param)
        {
            return JToken.Parse(param).ToString(Formatting.None);
        }

        /// <summary>
        /// String to Jobject
        /// </summary>
        public JObject StringToJObject(string param)
        {
            return JObject.Parse(param);
        }
    }
}
