// Routes for 001's sign-in web service (ServiceManagerMessenger/Auth.asmx, SOAP 1.1): a plain
// stand-in for a sign-in service that can't be had here. It refuses every call with a SOAP fault.
namespace ServerStandIn
{
    static class RoutesCtl
    {
        [Route("/ServiceManagerMessenger/Auth.asmx", "POST")]
        static Response Auth(Request r)
        {
            string action;
            r.Headers.TryGetValue("SOAPAction", out action);
            return Response.Text(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>sign-in service stand-in: " +
                System.Security.SecurityElement.Escape(action ?? "") + " refused</faultstring></soap:Fault></soap:Body></soap:Envelope>",
                500, "text/xml; charset=utf-8");
        }
    }
}
