// Stand-in routes for the SmartA add-on (parts 016/017): the SmartFax SOAP services (login, fax/SMS/MMS send,
// results, fax number, call-back numbers) and the fax REST calls. The fax service's sign-in is a sign-in
// service: it always refuses, so no company/user key is ever issued, and every send or query made with keys
// answers "company key error" (2). Each SOAP call is recorded in the store "smarta_fax_calls".
// The messenger admin server (part 019, JSON over HTTP under /xtalk/): the protocol table, the sign-in (P001,
// refused), attachment registration (P005) and upload parts (P006), messages (P013), departments (P603 add, P602 list)
// and users (P616 add, P615 list), kept in the stores "xtalk_attachments", "xtalk_messages", "xtalk_depts" and
// "xtalk_users"; other protocols answer that they are not served here.
using System;
using System.Linq;
using System.Security;
using Newtonsoft.Json.Linq;

namespace ServerStandIn
{
    internal static class RoutesSmartA
    {
        /// <summary>Answers the SmartFax SOAP operations (SmartA.asmx, wsCallbackNo.asmx, ws_PayMms.asmx).</summary>
        [Route("/SmartFax/", "POST")]
        private static Response SmartFax(Request r)
        {
            string action = r.Headers.ContainsKey("SOAPAction") ? r.Headers["SOAPAction"].Trim('"') : "";
            string op = action.Substring(action.LastIndexOf('/') + 1);
            JArray calls = Server.Load("smarta_fax_calls");
            calls.Add(new JObject { ["op"] = op, ["path"] = r.Path, ["bytes"] = r.Body.Length, ["at"] = DateTime.Now.ToString("yyyyMMddHHmmss") });
            Server.Save("smarta_fax_calls", calls);

            string outs;
            int result;
            if (op.StartsWith("ws_CloudFaxLogin"))
            {
                result = -1; // sign-in refused
                outs = "<CorpKey></CorpKey><UserKey></UserKey>";
            }
            else
            {
                result = 2; // no key was ever issued
                outs = op == "ws_FaxNum" ? "<FaxNum></FaxNum>" : op == "ws_SmsResult" ? "<ResultXML></ResultXML>" : op == "wsDeleteCallbackNo" ? "<Result></Result>" : "";
            }
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + op + "Response xmlns=\"http://tempuri.org/\"><" + op + "Result>" + result + "</" + op + "Result>" + outs
                + "</" + op + "Response></soap:Body></soap:Envelope>";
            return Response.Text(xml, 200, "text/xml; charset=utf-8");
        }

        /// <summary>The fax REST calls: no session was ever granted, so each is refused.</summary>
        [Route("/fax/")]
        private static Response FaxRest(Request r)
        {
            return Response.Json(new JObject { ["resultCode"] = "401", ["resultMsg"] = "인증되지 않은 요청입니다. (" + SecurityElement.Escape(r.Path) + ")", ["resultData"] = null }, 401);
        }
    
        private static readonly string[] XTalkProtocols =
        {
            "P001", "P005", "P006", "P013", "P602", "P603", "P604", "P605", "P606", "P607", "P608", "P609", "P610", "P611", "P612", "P613",
            "P615", "P616", "P617", "P618", "P621", "P623", "P701", "P702", "P703", "P704", "P705", "P706", "P707", "P721", "P722", "P723",
            "P724", "P726", "P741", "P742", "P743", "P744", "P745", "P756", "P902",
        };

        private static Response XTalk(string code, string message = null, JToken result = null)
        {
            return Response.Json(new JObject { ["resultCode"] = code, ["resultMessage"] = message ?? "", ["tId"] = "", ["result"] = result });
        }

        /// <summary>The protocol table: each code's address on this server.</summary>
        [Route("/xtalk/protocols", "POST")]
        private static Response XTalkProtocolTable(Request r)
        {
            return XTalk("0", null, new JArray(XTalkProtocols.Select(p => new JObject { ["pId"] = p, ["url"] = "/xtalk/" + p })));
        }

        [Route("/xtalk/P", "POST")]
        private static Response XTalkProtocol(Request r)
        {
            string code = r.Path.Substring("/xtalk/".Length);
            if (code == "P006")
            {
                // One upload part (multipart form): counted against its attachment.
                JArray parts = Server.Load("xtalk_attachments");
                parts.Add(new JObject { ["part"] = true, ["bytes"] = r.Body.Length });
                Server.Save("xtalk_attachments", parts);
                return XTalk("0");
            }
            JObject request = r.Json;
            JObject header = (JObject)request["header"];
            JObject body = (JObject)request["body"];
            switch (code)
            {
                case "P001":
                    return XTalk("-1", "로그인이 거부되었습니다. (" + (string)body["companyId"] + "/" + (string)body["userId"] + ")");
                case "P005":
                {
                    JArray attachments = Server.Load("xtalk_attachments");
                    string uid = Guid.NewGuid().ToString("N");
                    attachments.Add(new JObject { ["uid"] = uid, ["files"] = body["fileName"], ["sizes"] = body["fileSize"] });
                    Server.Save("xtalk_attachments", attachments);
                    return XTalk("0", null, new JObject { ["mid"] = attachments.Count.ToString(), ["did"] = "1", ["uid"] = uid, ["blockSize"] = 65536 });
                }
                case "P013":
                {
                    JArray messages = Server.Load("xtalk_messages");
                    messages.Add(new JObject
                    {
                        ["companyId"] = header["companyId"], ["from"] = header["userId"], ["to"] = body["recvUserId"], ["content"] = body["content"],
                        ["attachUid"] = body["attachUid"], ["receipt"] = body["receiptYn"], ["secure"] = body["secureYn"],
                    });
                    Server.Save("xtalk_messages", messages);
                    return XTalk("0");
                }
                case "P603":
                {
                    // A department: its seq is its place in the store; parent 0 is the top of the company.
                    JArray depts = Server.Load("xtalk_depts");
                    depts.Add(new JObject
                    {
                        ["companyId"] = header["companyId"], ["deptSeq"] = depts.Count + 1, ["parentSeq"] = body["parentSeq"], ["deptName"] = body["deptName"],
                        ["orderNo"] = body["orderNo"], ["deptLevel"] = body["deptLevel"], ["regDate"] = DateTime.Now.ToString("yyyyMMdd"),
                    });
                    Server.Save("xtalk_depts", depts);
                    return XTalk("0", null, new JObject { ["seq"] = depts.Count });
                }
                case "P616":
                {
                    // A user, placed in the first department the request names.
                    JArray users = Server.Load("xtalk_users");
                    JToken dept = body["dept"] is JArray named && named.Count > 0 ? named[0] : null;
                    JToken deptRow = dept == null ? null : Server.Load("xtalk_depts").FirstOrDefault(d => (int)d["deptSeq"] == (int)dept["deptSeq"]);
                    users.Add(new JObject
                    {
                        ["companyId"] = header["companyId"], ["userSeq"] = users.Count + 1, ["userId"] = body["userId"], ["userName"] = body["userName"],
                        ["userType"] = body["userType"], ["hpNum"] = body["hpNum"], ["deptSeq"] = dept?["deptSeq"] ?? 0, ["deptName"] = deptRow?["deptName"],
                        ["positionSeq"] = dept?["positionSeq"] ?? 0, ["accessYn"] = "Y", ["regDate"] = DateTime.Now.ToString("yyyyMMdd"),
                    });
                    Server.Save("xtalk_users", users);
                    return XTalk("0", null, new JObject { ["seq"] = users.Count });
                }
                case "P602":
                case "P615":
                    // The company's departments or users.
                    return XTalk("0", null, new JObject { ["list"] = new JArray(Server.Load(code == "P602" ? "xtalk_depts" : "xtalk_users").Where(row => (string)row["companyId"] == (string)header["companyId"])) });
                default:
                    return XTalk("9", "이 서버에서 지원하지 않는 프로토콜입니다: " + code);
            }
        }
    }
}
