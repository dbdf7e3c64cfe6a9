// Stand-in routes for the SmartA add-on (parts 016/017): the SmartFax SOAP services (login, fax/SMS/MMS send,
// results, fax number, call-back numbers) and the fax REST calls. The fax service's sign-in is a sign-in
// service: it always refuses, so no company/user key is ever issued, and every send or query made with keys
// answers "company key error" (2). Each SOAP call is recorded in the store "smarta_fax_calls".
using System;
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
    }
}
