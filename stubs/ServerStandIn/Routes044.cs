// Stand-in routes of the product's web API that the filing program (044) calls: file names and file
// texts made from the closing data in the store "044_closes" (rows {cno, ccode, ty_form, nm_krcom,
// no_biz, lines[]}), the history, logs, notices and automation states it records, and the
// integration keys and registered files of the withholding merge.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ServerStandIn
{
    internal static class Routes044
    {
        /// <summary>The closing row of one company and form, or null.</summary>
        private static JObject Close(JObject body, string form)
        {
            return Server.Load("044_closes").Children<JObject>().FirstOrDefault(c =>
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
                    ["nm_file"] = close == null ? "" : FileName(close, form),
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
                ["nm_file"] = FileName(close, form),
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
    }
}
