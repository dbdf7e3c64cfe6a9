// Stand-in for the print extensions' servers: the signed print API (service keys, print logs, a report
// layout's forms and columns), the bulk
// mail API (takes each mail with its attachments into the store), the organization chart and messenger of
// the cloud server (recipients for a printed PDF), and the remote exception log. Answers come from the
// server's own store, seeded from SeedPrint.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace ServerStandIn
{
    internal static class RoutesPrint
    {
        internal static JToken Table(string name)
        {
            JArray stored = Server.Load("print_" + name);
            if (stored.Count > 0) return stored;
            JObject seed = JObject.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(RoutesPrint).Assembly.Location), "SeedPrint.json")));
            return seed[name] ?? new JArray();
        }

        internal static void Append(string name, JObject row)
        {
            JArray rows = (JArray)Table(name).DeepClone();
            rows.Add(row);
            Server.Save("print_" + name, rows);
        }

        internal static Dictionary<string, string> Form(Request r)
        {
            Dictionary<string, string> p = new Dictionary<string, string>(r.Query, StringComparer.OrdinalIgnoreCase);
            foreach (string pair in r.Text.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) p[HttpUtility.UrlDecode(pair.Substring(0, eq))] = HttpUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return p;
        }

        /// <summary>
        /// The print API's signature: HMAC-SHA256 over the URL after ".com" + timestamp + transaction id,
        /// keyed with Base64(SHA-256(hash key + timestamp)); the hash key is the one issued with the token.
        /// A caller that signs its own path names it as endPoint.
        /// </summary>
        internal static JObject SignedClient(Request r, string endPoint = null)
        {
            string auth, timestamp, transaction, sign, host;
            if (!r.Headers.TryGetValue("Authorization", out auth) || !r.Headers.TryGetValue("timestamp", out timestamp)
                || !r.Headers.TryGetValue("transaction-id", out transaction) || !r.Headers.TryGetValue("quamevel-sign", out sign)) return null;
            JObject client = Table("clients").OfType<JObject>().FirstOrDefault(c => "Bearer " + (string)c["token"] == auth);
            if (client == null) return null;
            r.Headers.TryGetValue("Host", out host);
            string url = "http://" + host + r.Path;
            endPoint = endPoint ?? url.Substring(url.IndexOf(".com") + 4);
            byte[] key;
            using (SHA256 sha = SHA256.Create()) key = Encoding.ASCII.GetBytes(Convert.ToBase64String(sha.ComputeHash(Encoding.ASCII.GetBytes((string)client["hash_key"] + timestamp))));
            using (HMACSHA256 hmac = new HMACSHA256(key))
            {
                string expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(endPoint + timestamp + transaction)));
                return expected == sign ? client : null;
            }
        }

        [Route("/smarta/common/service-key/", "POST")]
        static Response ServiceKey(Request r)
        {
            JObject client = SignedClient(r);
            if (client == null) return Response.Json(new JObject { ["resultCode"] = 401, ["resultMsg"] = "signature mismatch" });
            string key = Guid.NewGuid().ToString("N");
            Append("service_keys", new JObject { ["security_key"] = key, ["token"] = client["token"] });
            return Response.Json(new JObject { ["service_code"] = "MAIL", ["security_key"] = key });
        }

        /// <summary>The forms of the payroll statement layout (main) and each form's columns (descript, by sq_index_cfg).</summary>
        [Route("/smarta/sacl0129/layout/", "POST")]
        static Response ReportLayout(Request r)
        {
            if (SignedClient(r) == null) return Response.Json(new JObject { ["resultCode"] = 401, ["resultMsg"] = "signature mismatch" });
            JObject descript = new JObject();
            foreach (JToken form in Table("report_forms"))
                descript[(string)form["sq_index_cfg"]] = new JArray(Table("report_items").Where(i => (string)i["sq_index_cfg"] == (string)form["sq_index_cfg"]));
            return Response.Json(new JObject { ["PAGE_DIVIDE"] = Form(r).ContainsKey("page_divide") ? Form(r)["page_divide"] == "1" : true, ["main"] = Table("report_forms"), ["descript"] = descript });
        }

        [Route("/smarta/common/print/", "POST")]
        static Response PrintLog(Request r)
        {
            if (SignedClient(r) == null) return Response.Json(new JArray(new JObject { ["code"] = 401 }));
            Dictionary<string, string> p = Form(r);
            Append("logs", new JObject { ["menu_id"] = p["menu_id"], ["cno"] = p["cno"], ["json_data"] = JArray.Parse(p["json_data"]) });
            return Response.Json(new JArray(new JObject { ["code"] = 200 }));
        }

        /// <summary>Takes one mail: its fields and attachments (inline base64 list, or multipart files).</summary>
        [Route("/mail/", "POST")]
        static Response Mail(Request r)
        {
            if (SignedClient(r) == null) return Response.Json(new JObject { ["resultCode"] = 401, ["resultMsg"] = "signature mismatch" });
            string type;
            r.Headers.TryGetValue("Content-Type", out type);
            Dictionary<string, string> fields = new Dictionary<string, string>();
            JArray files = new JArray();
            if (type != null && type.StartsWith("multipart/form-data"))
            {
                string boundary = "--" + type.Substring(type.IndexOf("boundary=") + 9);
                string body = Encoding.GetEncoding(28591).GetString(r.Body);
                foreach (string part in body.Split(new[] { boundary }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int head = part.IndexOf("\r\n\r\n");
                    if (head < 0) continue;
                    string header = part.Substring(0, head);
                    string content = part.Substring(head + 4).TrimEnd('\r', '\n');
                    string name = Between(header, "name=\"", "\"");
                    string file = Between(header, "filename=\"", "\"");
                    if (file != null) files.Add(new JObject { ["name"] = Encoding.UTF8.GetString(Encoding.GetEncoding(28591).GetBytes(file)), ["size"] = content.Length });
                    else if (name != null) fields[name] = Encoding.UTF8.GetString(Encoding.GetEncoding(28591).GetBytes(content));
                }
            }
            else
            {
                fields = Form(r);
                string list;
                if (fields.TryGetValue("mail_blob_file_list", out list) && list != "")
                    foreach (JObject f in JArray.Parse(list))
                        files.Add(new JObject { ["name"] = f["original_file_name"], ["size"] = Convert.FromBase64String((string)f["blob"]).Length });
            }
            string securityKey;
            fields.TryGetValue("security_key", out securityKey);
            if (!Table("service_keys").Any(k => (string)k["security_key"] == securityKey))
                return Response.Json(new JObject { ["resultCode"] = 403, ["resultMsg"] = "invalid service key" });
            string to;
            fields.TryGetValue("mail_to", out to);
            Append("mails", new JObject { ["mail_to"] = to, ["mail_title"] = fields.ContainsKey("mail_title") ? fields["mail_title"] : "", ["files"] = files });
            return Response.Json(new JObject { ["resultCode"] = 200, ["resultMsg"] = "success", ["mail_to"] = to });
        }

        private static string Between(string text, string start, string end)
        {
            int i = text.IndexOf(start);
            if (i < 0) return null;
            i += start.Length;
            return text.Substring(i, text.IndexOf(end, i) - i);
        }

        private static bool SignedIn(Request r)
        {
            string auth;
            if (!r.Headers.TryGetValue("Authorization", out auth)) return false;
            JObject cloud = JObject.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(RoutesPrint).Assembly.Location), "CloudSeed.json")));
            return cloud["tables"]["sessions"].Any(s => "Bearer " + (string)s["access_token"] == auth);
        }

        private static Response Reply(int code, string message, JToken data)
        {
            return Response.Json(new JObject { ["resultCode"] = code, ["resultMsg"] = message, ["resultData"] = data }, code == 401 ? 401 : 200);
        }

        [Route("/common/company/organizationmanagement/", "GET")]
        static Response Organization(Request r)
        {
            if (!SignedIn(r)) return Reply(401, "login required", null);
            string cno;
            r.Query.TryGetValue("cno", out cno);
            if (r.Path.EndsWith("/organization/list"))
                return Reply(200, "success", new JArray(Table("organizations").Where(o => (string)o["company_no"] == cno)));
            if (r.Path.EndsWith("/tree/department/deptCode"))
            {
                string organization = r.Query["organizationNo"];
                return Reply(200, "success", new JObject { ["userList"] = new JArray(Table("employees").Where(e => (string)e["company_no"] == cno && (string)e["organization_no"] == organization)) });
            }
            if (r.Path.EndsWith("/tree/employee/search"))
            {
                string keyword = HttpUtility.UrlDecode(r.Query["searchKeyword"] ?? "");
                return Reply(200, "success", new JArray(Table("employees").Where(e => (string)e["company_no"] == cno && ((string)e["user_name"]).Contains(keyword))));
            }
            return Reply(404, "no such list", null);
        }

        /// <summary>Delivers a PDF to each receiver's messenger inbox in the store.</summary>
        [Route("/common/messenger/file/send", "POST")]
        static Response MessengerSend(Request r)
        {
            if (!SignedIn(r)) return Reply(401, "login required", null);
            Dictionary<string, string> p = Form(r);
            byte[] file = Convert.FromBase64String(p["file_data"]);
            foreach (string receiver in p["receivers"].Split(','))
                Append("messages", new JObject { ["cno"] = p["cno"], ["user_no"] = receiver, ["file_name"] = p["file_name"], ["size"] = file.Length });
            return Reply(200, "success", p["receivers"].Split(',').Length);
        }

        [Route("/logsystem/post/", "POST")]
        static Response LogSystem(Request r)
        {
            Dictionary<string, string> p = Form(r);
            Append("exceptions", new JObject { ["index"] = p["index"], ["data"] = p["data"] });
            return Reply(200, "success", null);
        }
    }
}
