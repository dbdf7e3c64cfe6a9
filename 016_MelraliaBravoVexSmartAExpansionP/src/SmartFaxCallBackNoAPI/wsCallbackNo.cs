using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFaxCallBackNoAPI
{
    /// <summary>
    /// 발신번호(콜백번호) 웹서비스(SOAP) 프록시. 주소는 Properties.Settings에서 옵니다.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [WebServiceBinding(Name = "wsCallbackNoSoap", Namespace = "http://tempuri.org/")]
    public class wsCallbackNo : SoapHttpClientProtocol
    {
        public wsCallbackNo()
        {
            this.Url = Properties.Settings.Default.Melralia_BravoVex_SmartA_ExpansionPack_SmartFaxCallBackNoAPI_wsCallbackNo;
        }

        [SoapDocumentMethod("http://tempuri.org/wsDeleteCallbackNo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int wsDeleteCallbackNo(string EncJson, out string Result)
        {
            object[] results = this.Invoke("wsDeleteCallbackNo", new object[] { EncJson });
            Result = (string)results[1];
            return (int)results[0];
        }
    }
}
