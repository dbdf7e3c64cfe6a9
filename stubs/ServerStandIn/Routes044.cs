// Stand-in routes of the product's web API that the filing program (044) calls: file names and file
// texts made from the closing data in the store "044_closes" (rows {cno, ccode, ty_form, nm_krcom,
// no_biz, lines[], nm_file if fixed}; Seed044.json while the store has none), the history, logs, notices and automation states it records, and for the
// withholding merge the integration keys, the form layouts and reporter rows of "044_integration_info"
// (rows with fg_data 0 reporter, 1 column positions, 2 record lengths, 3 form version; cd_form, cno),
// the registered files (one list for each user, year and income kind) and the made merges.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ServerStandIn
{
    internal static class Routes044
    {
        /// <summary>The closing row of one company and form, or null.</summary>
        private static JObject Close(JObject body, string form)
        {
            JArray closes = Server.Load("044_closes");
            if (closes.Count == 0 && File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Seed044.json")))
            {
                closes = JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Seed044.json")));
            }
            return closes.Children<JObject>().FirstOrDefault(c =>
                (string)c["cno"] == (string)body["cno"] && (string)c["ccode"] == (string)body["ccode"]
                && string.Equals((string)c["ty_form"], form, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The form of a make call: ty_form of the body, else the path's first part.</summary>
        private static string Form(Request r)
        {
            return (string)r.Json["ty_form"] ?? r.Path.Trim('/').Split('/')[0].ToUpper();
        }

        /// <summary>SCIH0102 files are the X file (its Y file is split off by the program).</summary>
        private static string FileName(JObject close, string form)
        {
            return (form.ToUpper() == "SCIH0102" ? "X" : form.Substring(1, 1).ToUpper()) + close["no_biz"] + "." + form.Substring(form.Length - 3);
        }

        [Route("/savq", "POST")]
        [Route("/swer", "POST")]
        [Route("/swhm", "POST")]
        [Route("/cors/make/", "POST")]
        [Route("/rec/make/", "POST")]
        private static Response Make(Request r)
        {
            JObject body = r.Json;
            string form = Form(r);
            JObject close = Close(body, form);
            if (r.Path.EndsWith("/filenm/"))
            {
                return Response.Json(new JArray(new JObject
                {
                    ["nm_file"] = close == null ? "" : (string)close["nm_file"] ?? FileName(close, form),
                    ["da_make"] = DateTime.Today.ToString("yyyyMMdd"),
                    ["yn_str_close"] = close == null ? "N" : "Y",
                    ["nm_krcom"] = close == null ? (string)body["cno"] : (string)close["nm_krcom"]
                }));
            }
            if (close == null)
            {
                return Response.Json(new JArray(new JObject { ["yn_fail"] = "Y", ["nm_krcom"] = (string)body["cno"] }));
            }
            return Response.Json(new JArray(new JObject
            {
                ["nm_file"] = (string)close["nm_file"] ?? FileName(close, form),
                ["str_close"] = string.Concat(close["lines"].Select(l => (string)l + "♥")),
                ["ty_form"] = form,
                ["cno"] = body["cno"],
                ["key_closes"] = body["key_closes"],
                ["nm_krcom"] = close["nm_krcom"],
                ["yn_fail"] = "N"
            }));
        }

        /// <summary>Records one history row and answers its key_auto.</summary>
        [Route("/common/make/comlist/", "POST")]
        private static Response Comlist(Request r)
        {
            JArray history = Server.Load("044_history");
            JObject row = r.Json;
            row["key_auto"] = "A" + (history.Count + 1).ToString("D6");
            history.Add(row);
            Server.Save("044_history", history);
            return Response.Json(new JObject { ["key_auto"] = row["key_auto"] });
        }

        /// <summary>Logs, notices and automation states, kept in the store "044_logs".</summary>
        [Route("/common/make/log/", "POST")]
        [Route("/common/noti/", "POST")]
        [Route("/common/autohomtax/", "POST")]
        private static Response Log(Request r)
        {
            JArray logs = Server.Load("044_logs");
            JObject row = r.Json;
            row["route"] = r.Path;
            logs.Add(row);
            Server.Save("044_logs", logs);
            return Response.Json(new JObject { ["result"] = "success" });
        }

        /// <summary>The AES key of one company and year (32 characters, made on first use), as a JSON string.</summary>
        [Route("/swer0103/integration/", "GET")]
        private static Response Key(Request r)
        {
            JArray keys = Server.Load("044_keys");
            string cno = r.Query.ContainsKey("cno") ? r.Query["cno"] : "", ym = r.Query.ContainsKey("ym_insa") ? r.Query["ym_insa"] : "";
            JObject key = keys.Children<JObject>().FirstOrDefault(k => (string)k["cno"] == cno && (string)k["ym_insa"] == ym);
            if (key == null)
            {
                key = new JObject { ["cno"] = cno, ["ym_insa"] = ym, ["key"] = Guid.NewGuid().ToString("N") };
                keys.Add(key);
                Server.Save("044_keys", keys);
            }
            return Response.Json(key["key"]);
        }

        /// <summary>The query's value of key, or null.</summary>
        private static string Q(Request r, string key)
        {
            return r.Query.ContainsKey(key) ? r.Query[key] : null;
        }

        /// <summary>Rows of "044_integration_info" of the asked fg_data whose cd_form and cno (where a row has them) are the asked ones.</summary>
        [Route("/swer0103/integration/info/", "GET")]
        private static Response IntegrationInfo(Request r)
        {
            return Response.Json(new JArray(Server.Load("044_integration_info").Children<JObject>().Where(row =>
                new[] { "fg_data", "cd_form", "cno" }.All(k => row[k] == null || Q(r, k) == null || (string)row[k] == Q(r, k)) && (string)row["fg_data"] == Q(r, "fg_data"))));
        }

        /// <summary>The files registered for the merge by this user, company and year (and income kind when asked).</summary>
        [Route("/swer0103/make/integration/", "GET")]
        private static Response IntegrationFiles(Request r)
        {
            return Response.Json(new JArray(Server.Load("044_integration_files").Children<JObject>().Where(row =>
                new[] { "ym_insa", "cno", "user_id", "ty_gubun" }.All(k => Q(r, k) == null || (string)row[k] == Q(r, k)))));
        }

        /// <summary>
        /// Registers the rows of json_data; each row's company code (ccode) is its code. The client posts its
        /// whole list each time, so the rows replace the list held for the same user, year and income kind.
        /// </summary>
        [Route("/swer0103/make/integration/", "POST")]
        private static Response RegisterFiles(Request r)
        {
            JObject body = r.Json;
            JArray files = Server.Load("044_integration_files");
            JArray rows = JArray.Parse((string)body["json_data"]);
            foreach (JObject held in files.Children<JObject>().Where(f => rows.Any(row => new[] { "user_id", "ym_insa", "ty_gubun" }.All(k => (string)f[k] == (string)row[k]))).ToList())
            {
                held.Remove();
            }
            foreach (JObject row in rows.Children<JObject>())
            {
                row["cno"] = body["cno"];
                row["code"] = row["ccode"];
                files.Add(row);
            }
            Server.Save("044_integration_files", files);
            return Response.Json(new JObject { ["result"] = "success" });
        }

        /// <summary>
        /// fg_data 3: the merged file's A record, built from the reporter fields of the request;
        /// otherwise the made merge (str_close) is kept in "044_integration_made".
        /// </summary>
        [Route("/swer0103/integration/", "POST")]
        private static Response Integration(Request r)
        {
            JObject body = r.Json;
            if ((string)body["fg_data"] == "3")
            {
                string record = "A" + body["cd_form"] + body["cd_taxoffcom"] + body["dt_supply"] + body["ty_intro"] + body["no_master"] + body["no_biz"] + body["nm_trade"] + body["nm_userid"] + body["cnt_file"];
                return Response.Json(new JArray(new JObject { ["DC_CLOSESTR"] = record }));
            }
            JArray made = Server.Load("044_integration_made");
            made.Add(body);
            Server.Save("044_integration_made", made);
            return Response.Json(new JObject { ["result"] = "success" });
        }
    }
}
