// Stand-in for the servers of the print extensions' report jobs (part 054): the fax API (sender data, fax
// results), the print API that gives a form's rows and QR data, the QR e-filing check/result/notice API and the
// SOAP service wsRecoImage that takes the encrypted filing, the Yellow Umbrella make-list and status API, and the
// object storage (pre-signed upload signature, the PUT itself, upload success). Answers come from SeedPrint.json
// and the server's own store; what is sent is kept there (uploads as files under the data folder's s3/).
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace ServerStandIn
{
    internal static class RoutesPrintJobs
    {
        private static Response Refused()
        {
            return Response.Json(new JObject { ["resultCode"] = 401, ["resultMsg"] = "signature mismatch" }, 401);
        }

        /// <summary>The sender's company data for the fax (only the bearer token is checked: the signature covers the query).</summary>
        [Route("/smarta/common/print/fax/basic/", "GET")]
        static Response FaxBasic(Request r)
        {
            string auth;
            r.Headers.TryGetValue("Authorization", out auth);
            if (!RoutesPrint.Table("clients").Any(c => "Bearer " + (string)c["token"] == auth)) return Refused();
            return Response.Json(new JArray(RoutesPrint.Table("fax_senders").Where(s => (string)s["cno"] == r.Query["cno"])));
        }

        [Route("/smarta/swsm0163/fc/fax_send/", "POST")]
        static Response FaxResult(Request r)
        {
            if (RoutesPrint.SignedClient(r) == null) return Refused();
            RoutesPrint.Append("fax_results", JObject.FromObject(RoutesPrint.Form(r)));
            return Response.Json(new JObject { ["resultCode"] = 200 });
        }

        /// <summary>A form's rows (table Items) and parameters; its QR data counts the pages the form's rows fill.</summary>
        [Route("/smarta/print/form/", "POST")]
        static Response PrintForm(Request r)
        {
            if (RoutesPrint.SignedClient(r) == null) return Refused();
            var p = RoutesPrint.Form(r);
            JObject form = RoutesPrint.Table("print_forms").OfType<JObject>().FirstOrDefault(f => (string)f["cd_form"] == p["cd_form"]);
            if (form == null) return Response.Json(new JObject { ["resultCode"] = 404, ["resultMsg"] = "no such form" }, 404);
            JArray rows = new JArray(RoutesPrint.Table("print_items").Where(i => (string)i["cd_form"] == p["cd_form"]));
            int perPage = (int)form["rows_per_page"];
            return Response.Json(new JObject
            {
                ["parameter"] = new JObject { ["title"] = form["nm_form"], ["ym_insa"] = p.ContainsKey("ym_insa") ? p["ym_insa"] : "" },
                ["tables"] = new JObject { ["Items"] = rows },
                ["qr_json_data"] = new JObject { ["LinkKey"] = Guid.NewGuid().ToString("N"), ["cd_form"] = form["cd_form"], ["send_date"] = p.ContainsKey("send_date") ? p["send_date"] : "", ["totalPage"] = (rows.Count + perPage - 1) / perPage }
            });
        }

        /// <summary>A filing may be sent unless one for the same company, menu and month was already accepted.</summary>
        [Route("/smarta/qr/check/", "POST")]
        static Response QrCheck(Request r)
        {
            if (RoutesPrint.SignedClient(r) == null) return Refused();
            var p = RoutesPrint.Form(r);
            bool sent = Server.Load("print_qr_results").Any(q => (string)q["ty_result"] == "1" && (string)q["cno"] == p["cno"] && (string)q["cd_menu"] == p["cd_menu"] && (string)q["ym_insa"] == p["ym_insa"]);
            return Response.Text(sent ? "이미 전송된 신고서입니다." : "");
        }

        [Route("/smarta/qr/result/", "POST")]
        static Response QrResult(Request r)
        {
            if (RoutesPrint.SignedClient(r) == null) return Refused();
            RoutesPrint.Append("qr_results", JObject.FromObject(RoutesPrint.Form(r)));
            return Response.Json(new JObject { ["code"] = 200 });
        }

        [Route("/smarta/qr/notice/", "POST")]
        static Response QrNotice(Request r)
        {
            if (RoutesPrint.SignedClient(r) == null) return Refused();
            string cno = RoutesPrint.Form(r)["cno"];
            int sent = Server.Load("print_qr_results").Count(q => (string)q["cno"] == cno && (string)q["ty_result"] == "1");
            RoutesPrint.Append("qr_notices", new JObject { ["cno"] = cno, ["sent"] = sent });
            return Response.Json(new JObject { ["code"] = 200, ["sent"] = sent });
        }

        /// <summary>
        /// The SOAP service wsRecoImage: takes the encrypted filing (jsonData, bData, optional attachJsonData) and
        /// answers 1, or 10 without data, 11 without an image, as the client's result codes name them.
        /// </summary>
        [Route("/QrSend/", "POST")]
        static Response RecoImage(Request r)
        {
            XElement call = XDocument.Parse(r.Text).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            Func<string, string> arg = name => (string)call.Elements().FirstOrDefault(e => e.Name.LocalName == name) ?? "";
            byte[] image = Convert.FromBase64String(arg("bData"));
            int code = arg("jsonData") == "" ? 10 : image.Length == 0 ? 11 : 1;
            RoutesPrint.Append("qr_filings", new JObject { ["method"] = call.Name.LocalName, ["jsonData"] = arg("jsonData"), ["attachJsonData"] = arg("attachJsonData"), ["bData"] = arg("bData"), ["size"] = image.Length, ["code"] = code });
            string xml = string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<{0}Response xmlns=\"http://tempuri.org/\"><{0}Result>{1}</{0}Result></{0}Response></soap:Body></soap:Envelope>", call.Name.LocalName, code);
            return Response.Text(xml, 200, "text/xml; charset=utf-8");
        }

        /// <summary>Yellow Umbrella: the forms to make (make-list), the made files and the job status.</summary>
        [Route("/taxagentw/yellow_umbrella/", "POST")]
        static Response YellowUmbrella(Request r)
        {
            if (RoutesPrint.SignedClient(r) == null) return Refused();
            var p = RoutesPrint.Form(r);
            if (r.Path.EndsWith("/get_make_list/") || r.Path.EndsWith("/applicant/retrieve/"))
            {
                JObject contract = RoutesPrint.Table("yellow_contracts").OfType<JObject>().First(c => (string)c["cno"] == p["cno"]);
                return Response.Json(new JObject
                {
                    ["drf_list"] = RoutesPrint.Table("yellow_files"),
                    ["tables"] = new JObject { ["Items"] = new JArray(RoutesPrint.Table("print_items").Where(i => (string)i["cd_form"] == "YELLOW")) },
                    ["parameter"] = new JObject { ["title"] = "노란우산 가입 신청서", ["nm_krcom"] = contract["nm_krcom"] },
                    ["sbcno"] = contract["sbcno"], ["cntrno"] = contract["cntrno"], ["untaplno"] = contract["untaplno"]
                });
            }
            if (r.Path.EndsWith("/attach_file/") || r.Path.EndsWith("/applicant_file/"))
            {
                JObject stored = Server.Load("print_s3_objects").OfType<JObject>().FirstOrDefault(o => (string)o["key"] == p["s3_key"]);
                if (stored == null || (int)stored["size"] != Convert.FromBase64String(p["str_base64"]).Length)
                    return Response.Json(new JObject { ["resultCode"] = 400, ["resultMsg"] = "no such upload" });
                RoutesPrint.Append("yellow_attachments", new JObject { ["cno"] = p["cno"], ["file_name"] = p["file_name"], ["s3_key"] = p["s3_key"], ["file_size"] = p["file_size"] });
                return Response.Json(new JObject { ["resultCode"] = 200 });
            }
            RoutesPrint.Append("yellow_status", new JObject { ["cno"] = p["cno"], ["file_status"] = p["file_status"], ["sbcmsg"] = p["sbcmsg"] });
            return Response.Json(new JObject { ["resultCode"] = 200 });
        }

        /// <summary>Object storage: a pre-signed upload address for a new key, and the upload's success once the object is there.</summary>
        [Route("/ObjectStorageCommon/services/common", "POST")]
        static Response ObjectStorage(Request r)
        {
            if (RoutesPrint.SignedClient(r, r.Path) == null) return Refused();
            var p = RoutesPrint.Form(r);
            string method, host;
            r.Headers.TryGetValue("method", out method);
            r.Headers.TryGetValue("Host", out host);
            if (method == "getUploadSignature")
            {
                string date = DateTime.UtcNow.ToString("yyyyMMddTHHmmssZ");
                string auth = "AWS4-HMAC-SHA256 Credential=standin/" + date.Substring(0, 8) + ", Signature=" + Guid.NewGuid().ToString("N");
                RoutesPrint.Append("s3_signatures", new JObject { ["key"] = p["FileName"], ["auth"] = auth, ["cno"] = p["cno"] });
                return Response.Json(new JObject { ["serverMsg"] = "success", ["resultList"] = new JArray(new JObject { ["Auth"] = auth, ["Date"] = date, ["url"] = "http://" + host + "/s3/bucket-c/" + p["FileName"] }) });
            }
            bool there = method == "setFileUploadSuccess" && Server.Load("print_s3_objects").Any(o => (string)o["key"] == p["FileName"]);
            return Response.Json(new JObject { ["serverMsg"] = there ? "success" : "fail" });
        }

        /// <summary>The PUT to a pre-signed address: stores the body under the data folder's s3/ when the signature matches.</summary>
        [Route("/s3/bucket-c/", "PUT")]
        static Response S3Put(Request r)
        {
            string key = r.Path.Substring("/s3/bucket-c/".Length), auth;
            r.Headers.TryGetValue("Authorization", out auth);
            if (!RoutesPrint.Table("s3_signatures").Any(s => (string)s["key"] == key && (string)s["auth"] == auth)) return Response.Text("SignatureDoesNotMatch", 403);
            string folder = Path.Combine(Server.DataFolder, "s3");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, key), r.Body);
            RoutesPrint.Append("s3_objects", new JObject { ["key"] = key, ["size"] = r.Body.Length, ["file"] = Path.Combine(folder, key) });
            return Response.Text("");
        }
    }
}
