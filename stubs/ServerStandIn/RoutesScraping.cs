// Stand-in routes of the scraping side (parts 059, 062, 066):
// - the financial site that the stand-in scraping plug-in logs in to and reads ("/scraping/site/..."),
//   from the store "scraping_accounts" (rows {CB코드, id, pw}) and "scraping_rows" (rows {CB코드, 거래구분,
//   카드번호 or 계좌번호, 승인일자 or 거래일자, ...columns of the site's table});
// - the API-mode scraping web service SFW.asmx (ScrapingRequest): the same rows, answered as the JSON the
//   engine reads from <ScrapingRequestResult>;
// - the licence/update web service DSW.asmx: every call is refused with a SOAP fault.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace ServerStandIn
{
    internal static class RoutesScraping
    {
        private static readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();

        /// <summary>Rows of one service and trade kind for one card/account number in a yyyyMMdd date range.</summary>
        private static JArray Rows(string cbCode, string kind, string number, string from, string to)
        {
            string Digits(string s) => new string((s ?? "").Where(char.IsDigit).ToArray());
            return new JArray(Server.Load("scraping_rows").Children<JObject>().Where(row =>
            {
                string date = Digits((string)row["승인일자"] ?? (string)row["거래일자"]);
                return (string)row["CB코드"] == cbCode && (string)row["거래구분"] == kind
                    && Digits((string)row["카드번호"] ?? (string)row["계좌번호"]) == Digits(number)
                    && string.CompareOrdinal(date, Digits(from)) >= 0 && string.CompareOrdinal(date, Digits(to)) <= 0;
            }).Select(row => new JObject(row.Properties().Where(p => p.Name != "CB코드" && p.Name != "거래구분"))));
        }

        [Route("/scraping/site/home")]
        private static Response Home(Request r)
        {
            return Response.Json(new JObject { ["result"] = "ok" });
        }

        [Route("/scraping/site/login", "POST")]
        private static Response Login(Request r)
        {
            JObject body = r.Json;
            bool known = Server.Load("scraping_accounts").Children<JObject>().Any(a =>
                (string)a["CB코드"] == (string)body["CB코드"] && (string)a["id"] == (string)body["id"] && (string)a["pw"] == (string)body["pw"]);
            if (!known)
            {
                return Response.Json(new JObject { ["result"] = "fail", ["message"] = "아이디 또는 비밀번호가 일치하지 않습니다." });
            }
            string session = Guid.NewGuid().ToString("N");
            lock (Sessions) Sessions[session] = (string)body["CB코드"];
            return Response.Json(new JObject { ["result"] = "ok", ["session"] = session });
        }

        [Route("/scraping/site/logout", "POST")]
        private static Response Logout(Request r)
        {
            lock (Sessions) Sessions.Remove((string)r.Json["session"] ?? "");
            return Response.Json(new JObject { ["result"] = "ok" });
        }

        [Route("/scraping/site/retrieve", "POST")]
        private static Response Retrieve(Request r)
        {
            JObject body = r.Json;
            string cbCode;
            lock (Sessions) Sessions.TryGetValue((string)body["session"] ?? "", out cbCode);
            if (cbCode == null)
            {
                return Response.Json(new JObject { ["result"] = "fail", ["message"] = "로그인이 필요합니다." }, 401);
            }
            return Response.Json(new JObject
            {
                ["result"] = "ok",
                ["rows"] = Rows(cbCode, (string)body["거래구분"], (string)body["number"], (string)body["from"], (string)body["to"])
            });
        }

        /// <summary>SFW.asmx ScrapingRequest: the request JSON is in InputString (SC00..SC18).</summary>
        [Route("/SFW.asmx", "POST")]
        private static Response ScrapingRequest(Request r)
        {
            Match input = Regex.Match(r.Text, "<InputString>(.*)</InputString>", RegexOptions.Singleline);
            JObject request = JObject.Parse(input.Groups[1].Value);
            JArray rows = Rows((string)request["SC02"], (string)request["SC10"], (string)request["SC11"], (string)request["SC12"], (string)request["SC13"]);
            if (rows.Count == 0)
            {
                rows.Add(new JObject { ["DataNotFoundException"] = "[EDE3001] 조회된 데이터가 없습니다." });
            }
            JObject result = new JObject { ["SCID"] = request["SCID"], ["RESULT"] = "SR", ["DATA"] = rows };
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<ScrapingRequestResponse xmlns=\"http://tempuri.org/\"><ScrapingRequestResult>"
                + result.ToString(Newtonsoft.Json.Formatting.None)
                + "</ScrapingRequestResult></ScrapingRequestResponse></soap:Body></soap:Envelope>";
            return Response.Text(xml, 200, "text/xml; charset=utf-8");
        }

        /// <summary>DSW.asmx (licence and update list): the licence server refuses every request.</summary>
        [Route("/DSW.asmx", "POST")]
        private static Response Licence(Request r)
        {
            string action = r.Headers.ContainsKey("SOAPAction") ? r.Headers["SOAPAction"].Trim('"') : "";
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape("라이선스 인증이 거부되었습니다. (" + action + ")") + "</faultstring>"
                + "</soap:Fault></soap:Body></soap:Envelope>";
            return Response.Text(xml, 500, "text/xml; charset=utf-8");
        }
    }
}
