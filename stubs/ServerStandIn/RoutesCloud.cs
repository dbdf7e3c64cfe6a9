// Stand-in for the cloud REST server that parts 007-011 call through the Zalvinor.Quamevel client:
// common/company, connect-status, user-info, key-lock (a licence check: always refused), master
// data (/smarta/hybrid/...), screen queries (/smarta/cors/...), e-tax-invoice (/invoice/...) and
// points (/common/point/...). It checks each request's signature or session and answers from its
// own store (JSON files in the server's data folder), seeded from CloudSeed.json.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json.Linq;

namespace ServerStandIn
{
    internal static class RoutesCloud
    {
        private static JObject seed;

        [Route("/common/")]
        [Route("/ccm/")]
        [Route("/auth/")]
        [Route("/smarta/")]
        [Route("/invoice/")]
        static Response Cloud(Request r)
        {
            Dictionary<string, string> p = Params(r);
            bool signedOnly = r.Path.StartsWith("/ccm/connect/status") || r.Path.StartsWith("/common/pass/check/keylock");
            string signature;
            if (r.Headers.TryGetValue("signature", out signature) && !SignatureValid(r, signature))
            {
                return Reply(403, "signature mismatch", null);
            }
            if (signedOnly && signature == null)
            {
                return Reply(403, "signature required", null);
            }
            JObject session = null;
            string auth;
            if (r.Headers.TryGetValue("Authorization", out auth))
            {
                session = Table("sessions").OfType<JObject>().FirstOrDefault(s => "Bearer " + (string)s["access_token"] == auth);
                if (session == null)
                {
                    return Reply(401, "invalid token", null);
                }
            }
            else if (signature == null)
            {
                return Reply(401, "login required", null);
            }
            string cno;
            if (!r.Headers.TryGetValue("cno", out cno) || cno == "")
            {
                p.TryGetValue("cno", out cno);
            }
            cno = cno ?? "";
            if (session != null && cno != "" && !session["companies"].Values<string>().Contains(cno))
            {
                return Reply(403, "no access to company " + cno, null);
            }

            switch (r.Path)
            {
                case "/common/pass/check/keylock":
                    return Reply(403, "key-lock licence refused: " + Get(p, "keylock_code"), null);
                case "/ccm/connect/status/":
                    return ConnectStatus(p);
                case "/auth/login/userinfo":
                    return Get(p, "AUTH_A_TOKEN") == (string)session["device_token"]
                        ? Reply(200, "success", new JObject { ["user_id"] = session["user_id"], ["user_name"] = session["user_name"], ["company_list"] = Companies(session) })
                        : Reply(403, "device token mismatch", null);
                case "/common/user/companyinfo":
                case "/common/company":
                case "/smarta/sabc0102/companyinfo/":
                    return Reply(200, "success", new JArray(Table("companies").Where(c => (string)c["company_no"] == cno)));
                case "/common/layout/header":
                    return Reply(200, "success", new JArray(new JObject { ["last_access_company_no"] = session["last_access_company_no"] }));
                case "/smarta/common/session/comlist/all/":
                    return Reply(200, "success", new JArray(new JObject { ["company_list"] = Companies(session) }));
                case "/common/point/interface/remaining":
                    return Reply(200, "success", new JArray(new JObject { ["cno"] = cno, ["remaining_point"] = Balance(cno) }));
                case "/invoice/getPoint":
                    return Reply(200, "success", new JObject { ["total_point"] = Balance(cno) });
                case "/common/point/charge/creditcard":
                case "/common/point/charge/etc-payment":
                    return Charge(r, p, cno);
                case "/common/company/paymanagement/payment/checkpassword":
                    bool match = Table("payment_passwords").Any(c => (string)c["cno"] == cno && (string)c["password"] == Get(p, "password"));
                    return Reply(200, "success", new JArray(new JObject { ["yn_match"] = match ? "Y" : "N" }));
                case "/invoice/getSendService":
                    return Reply(200, "success", new JObject { ["RESULT"] = "00000", ["RESULT_MSG"] = "", ["TB_SERVICE_LIST"] = Table("invoice_services") });
                case "/invoice/sendTax":
                    return SendTax(p, cno);
                case "/common/notirequest/readHybridMsgBySd":
                    return ReadMessage(p, cno);
                case "/invoice/cancelTax":
                case "/invoice/sendMail":
                case "/invoice/taxAttachFile":
                    return InvoiceAction(r.Path, p, cno);
                case "/invoice/sendTrans":
                    JArray transactions = Table("transactions");
                    JObject statement = new JObject { ["cno"] = cno, ["NO_TRANS"] = "T" + (transactions.Count + 1).ToString("00000"), ["DATA"] = Get(p, "TB_TRANS") };
                    transactions.Add(statement);
                    Server.Save(FileName("transactions"), transactions);
                    return Reply(200, "success", new JObject { ["RESULT"] = "00000", ["RESULT_MSG"] = "", ["NO_TRANS"] = statement["NO_TRANS"] });
                case "/invoice/searchTax":
                    return Reply(200, "success", new JObject { ["RESULT"] = "00000", ["RESULT_MSG"] = "", ["TB_TAX"] = new JArray(Table("invoices").Where(i => (string)i["cno"] == cno)) });
            }
            return Generic(r, p, cno);
        }

        /// <summary>The request's parameters: the query, then a form, JSON or multipart body.</summary>
        private static Dictionary<string, string> Params(Request r)
        {
            Dictionary<string, string> p = new Dictionary<string, string>(r.Query, StringComparer.OrdinalIgnoreCase);
            string type;
            r.Headers.TryGetValue("Content-Type", out type);
            type = type ?? "";
            if (type.StartsWith("application/json"))
            {
                foreach (JProperty property in r.Json.Properties())
                {
                    p[property.Name] = property.Value.Type == JTokenType.String ? (string)property.Value : property.Value.ToString();
                }
            }
            else if (type.StartsWith("multipart/form-data"))
            {
                foreach (Match m in Regex.Matches(r.Text, "name=\"([^\"]+)\"(?:; filename=\"[^\"]*\")?;\r\n(?:Content-Type: [^\r]*\r\n)?\r\n(.*?)\r\n--", RegexOptions.Singleline))
                {
                    p[m.Groups[1].Value] = m.Groups[2].Value;
                }
            }
            else if (r.Body.Length > 0)
            {
                NameValueCollection form = HttpUtility.ParseQueryString(r.Text);
                foreach (string key in form.AllKeys.Where(k => k != null))
                {
                    p[key] = form[key];
                }
            }
            return p;
        }

        private static string Get(Dictionary<string, string> p, string key)
        {
            string value;
            return p.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// The client signs the URL-decoded path and query plus the timestamp with
        /// Base64(SHA-256(hashKey + timestamp)) as the HMAC key; the server does the same with the
        /// hash key it holds for the request's clientId.
        /// </summary>
        private static bool SignatureValid(Request r, string signature)
        {
            string clientId, timestamp;
            r.Headers.TryGetValue("clientId", out clientId);
            r.Headers.TryGetValue("timestamp", out timestamp);
            JToken client = Table("clients").FirstOrDefault(c => (string)c["clientId"] == clientId);
            if (client == null || timestamp == null)
            {
                return false;
            }
            string uri = r.Path + (r.Query.Count > 0 ? "?" + string.Join("&", r.Query.Select(q => q.Key + "=" + q.Value)) : "");
            byte[] key;
            using (SHA256 sha256 = SHA256.Create())
            {
                key = Encoding.ASCII.GetBytes(Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes((string)client["hashKey"] + timestamp))));
            }
            using (HMACSHA256 hmac = new HMACSHA256(key))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(uri + timestamp))) == signature;
            }
        }

        private static Response Reply(int code, string message, JToken data)
        {
            JObject envelope = new JObject { ["resultCode"] = code, ["resultMsg"] = message, ["resultData"] = data };
            return Response.Json(envelope, code == 401 ? 401 : 200);
        }

        private static JArray Companies(JObject session)
        {
            return new JArray(Table("companies").Where(c => session["companies"].Values<string>().Contains((string)c["company_no"])));
        }

        /// <summary>Registers the key lock against the company with that cd_com and gives its company_no.</summary>
        private static Response ConnectStatus(Dictionary<string, string> p)
        {
            JToken company = Table("companies").FirstOrDefault(c => (string)c["cd_com"] == Get(p, "cd_com"));
            if (company == null)
            {
                return Reply(404, "no company with cd_com " + Get(p, "cd_com"), null);
            }
            JArray connections = Table("connections");
            connections.Add(new JObject { ["keylock_code"] = Get(p, "keylock_code"), ["cd_com"] = Get(p, "cd_com"), ["company_no"] = company["company_no"], ["date"] = DateTime.Now.ToString("s") });
            Server.Save(FileName("connections"), connections);
            return Reply(200, "success", new JArray(new JObject { ["company_no"] = company["company_no"] }));
        }

        private static long Balance(string cno)
        {
            return Table("points").Where(t => (string)t["cno"] == cno).Sum(t => (long)t["point"]);
        }

        /// <summary>Adds the charged points (a positive "point" parameter) to the company's ledger.</summary>
        private static Response Charge(Request r, Dictionary<string, string> p, string cno)
        {
            long point;
            if (!long.TryParse(Get(p, "point"), out point) || point <= 0)
            {
                return Reply(400, "point must be a positive number", null);
            }
            JArray points = Table("points");
            points.Add(new JObject { ["cno"] = cno, ["point"] = point, ["kind"] = r.Path.EndsWith("creditcard") ? "card" : Get(p, "payment_method") ?? "etc", ["date"] = DateTime.Now.ToString("s") });
            Server.Save(FileName("points"), points);
            return Reply(200, "success", new JArray(new JObject { ["cno"] = cno, ["remaining_point"] = Balance(cno) }));
        }

        /// <summary>Stores the invoice under the next issue number and takes the chosen plan's points.</summary>
        private static Response SendTax(Dictionary<string, string> p, string cno)
        {
            JObject tax = JObject.Parse(Get(p, "TB_TAX") ?? "{}");
            JObject service = JObject.Parse(Get(p, "TB_SERVICE") ?? "{}");
            long cost = (long?)service["UNIT_POINT"] ?? 0;
            if (cost > Balance(cno))
            {
                return Reply(200, "success", new JObject { ["RESULT"] = "99998", ["RESULT_MSG"] = "포인트가 부족합니다." });
            }
            JArray invoices = Table("invoices");
            string number = DateTime.Now.ToString("yyyyMMdd") + (invoices.Count + 1).ToString("00000");
            tax["cno"] = cno;
            tax["NO_ISS"] = number;
            tax["CD_SVC"] = service["CD_SVC"];
            invoices.Add(tax);
            Server.Save(FileName("invoices"), invoices);
            if (cost > 0)
            {
                JArray points = Table("points");
                points.Add(new JObject { ["cno"] = cno, ["point"] = -cost, ["kind"] = "invoice " + number, ["date"] = DateTime.Now.ToString("s") });
                Server.Save(FileName("points"), points);
            }
            return Reply(200, "success", new JObject { ["RESULT"] = "00000", ["RESULT_MSG"] = "발행완료", ["NO_ISS"] = number });
        }

        /// <summary>Cancels an issued invoice, records a mail of it, or records a file attached to it (by NO_ISS).</summary>
        private static Response InvoiceAction(string path, Dictionary<string, string> p, string cno)
        {
            JArray invoices = Table("invoices");
            JToken invoice = invoices.FirstOrDefault(i => (string)i["cno"] == cno && (string)i["NO_ISS"] == Get(p, "NO_ISS"));
            if (invoice == null)
            {
                return Reply(200, "success", new JObject { ["RESULT"] = "10001", ["RESULT_MSG"] = "no invoice " + Get(p, "NO_ISS") });
            }
            if (path.EndsWith("cancelTax"))
            {
                invoice["ST_TAX"] = "CANCEL";
            }
            else
            {
                string list = path.EndsWith("sendMail") ? "MAILS" : "FILES";
                if (invoice[list] == null)
                {
                    invoice[list] = new JArray();
                }
                ((JArray)invoice[list]).Add(path.EndsWith("sendMail") ? Get(p, "EMAIL") : Get(p, "file")?.Length.ToString());
            }
            Server.Save(FileName("invoices"), invoices);
            return Reply(200, "success", new JObject { ["RESULT"] = "00000", ["RESULT_MSG"] = "", ["NO_ISS"] = invoice["NO_ISS"] });
        }

        /// <summary>Marks the company's pending notice with the given seq as read.</summary>
        private static Response ReadMessage(Dictionary<string, string> p, string cno)
        {
            const string name = "/common/notirequest/getHybridMsgBySd";
            JArray rows = Table(name);
            JToken message = rows.FirstOrDefault(m => (string)m["cno"] == cno && (string)m["seq"] == Get(p, "seq"));
            if (message == null)
            {
                return Reply(404, "no notice " + Get(p, "seq"), null);
            }
            message["yn_read"] = "Y";
            Server.Save(FileName(name), rows);
            return Reply(200, "success", message);
        }

        /// <summary>
        /// Every other route is a table of the store named by its path (and its "method"
        /// parameter). A GET, or a POST to a path without a key, reads the company's rows that
        /// agree with every parameter naming one of their fields. Where CloudSeed.json names a key
        /// field for the path, POST and PUT write the row with that key (a json_data array writes
        /// each of its rows), DELETE marks it deleted and POST .../restore/ brings it back; the
        /// answer is the company's rows left.
        /// </summary>
        private static Response Generic(Request r, Dictionary<string, string> p, string cno)
        {
            bool restore = r.Path.EndsWith("/restore/");
            string path = restore ? r.Path.Substring(0, r.Path.Length - "restore/".Length) : r.Path;
            string method = Get(p, "method");
            string name = path + (method == null ? "" : "#" + method);
            string keyField = (string)((JObject)Seed()["keys"]).Properties().Where(k => path.StartsWith(k.Name)).OrderByDescending(k => k.Name.Length).FirstOrDefault()?.Value;
            JToken stored = Load(name);
            if (stored is JObject)
            {
                return Reply(200, "success", stored);
            }
            JArray rows = (JArray)stored;
            if (keyField != null && r.Method != "GET")
            {
                JArray changes = p.ContainsKey("json_data") ? JArray.Parse(Get(p, "json_data")) : new JArray(JObject.FromObject(p.Where(kv => kv.Key != "ccode").ToDictionary(kv => kv.Key, kv => kv.Value)));
                foreach (JObject change in changes)
                {
                    string key = (string)change.Properties().FirstOrDefault(pr => pr.Name.Equals(keyField, StringComparison.OrdinalIgnoreCase))?.Value;
                    if (string.IsNullOrEmpty(key))
                    {
                        return Reply(400, keyField + " is required", null);
                    }
                    JObject row = rows.OfType<JObject>().FirstOrDefault(x => (string)x["cno"] == cno && (string)x[keyField] == key);
                    if (row == null && (r.Method == "DELETE" || restore))
                    {
                        return Reply(404, "no row " + keyField + "=" + key, null);
                    }
                    if (row == null)
                    {
                        row = new JObject { ["cno"] = cno, [keyField] = key };
                        rows.Add(row);
                    }
                    if (r.Method == "DELETE" || restore)
                    {
                        row["yn_delete"] = r.Method == "DELETE" ? "Y" : "N";
                        continue;
                    }
                    foreach (JProperty property in change.Properties().Where(pr => !pr.Name.Equals(keyField, StringComparison.OrdinalIgnoreCase)))
                    {
                        row[property.Name] = property.Value;
                    }
                    row["yn_delete"] = "N";
                }
                Server.Save(FileName(name), rows);
                return Answer(path, rows.OfType<JObject>().Where(x => (string)x["cno"] == cno && (string)x["yn_delete"] != "Y"));
            }
            IEnumerable<JObject> found = rows.OfType<JObject>().Where(row => (string)row["yn_delete"] != "Y" && p.All(kv =>
            {
                if (kv.Key == "method" || kv.Key == "ccode" || kv.Key == "json_data")
                {
                    return true;
                }
                JProperty field = row.Properties().FirstOrDefault(pr => pr.Name.Equals(kv.Key, StringComparison.OrdinalIgnoreCase));
                return field == null || (string)field.Value == kv.Value || (kv.Key == "cno" && cno == "");
            }));
            return Answer(path, found);
        }

        /// <summary>The rows, or for a path the seed lists under rowAsObject the first of them as an object.</summary>
        private static Response Answer(string path, IEnumerable<JObject> rows)
        {
            if (Seed()["rowAsObject"].Values<string>().Contains(path))
            {
                return Reply(200, "success", rows.FirstOrDefault() ?? new JObject());
            }
            return Reply(200, "success", new JArray(rows));
        }

        private static JObject Seed()
        {
            if (seed == null)
            {
                seed = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudSeed.json")));
            }
            return seed;
        }

        private static string FileName(string name)
        {
            return "cloud" + Regex.Replace(name, "[^0-9A-Za-z가-힣]", "_");
        }

        /// <summary>A table of the store; the seed's rows until the store has its own file.</summary>
        private static JToken Load(string name)
        {
            if (File.Exists(Path.Combine(Server.DataFolder, FileName(name) + ".json")))
            {
                return Server.Load(FileName(name));
            }
            return Seed()["tables"][name]?.DeepClone() ?? new JArray();
        }

        private static JArray Table(string name)
        {
            return (JArray)Load(name);
        }
    }
}
