using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFaxAPI
{
    /// <summary>
    /// 스마트FAX 웹서비스(SOAP) 프록시. 주소는 Properties.Settings에서 옵니다.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [WebServiceBinding(Name = "SmartASoap", Namespace = "http://tempuri.org/")]
    public class SmartA : SoapHttpClientProtocol
    {
        public SmartA()
        {
            this.Url = Properties.Settings.Default.Melralia_BravoVex_SmartA_ExpansionPack_SmartFaxAPI_SmartA;
        }

        [SoapDocumentMethod("http://tempuri.org/ws_CloudFaxLoginSmartAKeyLock", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int ws_CloudFaxLoginSmartAKeyLock(string EncKey, out string CorpKey, out string UserKey)
        {
            object[] results = this.Invoke("ws_CloudFaxLoginSmartAKeyLock", new object[] { EncKey });
            CorpKey = (string)results[1];
            UserKey = (string)results[2];
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/ws_CloudFaxLoginSmartACloud", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int ws_CloudFaxLoginSmartACloud(string EncKey, out string CorpKey, out string UserKey)
        {
            object[] results = this.Invoke("ws_CloudFaxLoginSmartACloud", new object[] { EncKey });
            CorpKey = (string)results[1];
            UserKey = (string)results[2];
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/ws_FaxNum", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int ws_FaxNum(string ComKey, string UserKey, out string FaxNum)
        {
            object[] results = this.Invoke("ws_FaxNum", new object[] { ComKey, UserKey });
            FaxNum = (string)results[1];
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/ws_SMSSend", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int ws_SMSSend(string SendTime, [XmlElement(DataType = "base64Binary")] byte[] SendInfoXML)
        {
            return (int)this.Invoke("ws_SMSSend", new object[] { SendTime, SendInfoXML })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/ws_MMSSend", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int ws_MMSSend(string SendTime, [XmlElement(DataType = "base64Binary")] byte[] SendImgFile, [XmlElement(DataType = "base64Binary")] byte[] SendInfoXML)
        {
            return (int)this.Invoke("ws_MMSSend", new object[] { SendTime, SendImgFile, SendInfoXML })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/ws_SmsResult", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int ws_SmsResult(string SendTime, [XmlElement(DataType = "base64Binary")] byte[] SendInfoXML, out string ResultXML)
        {
            object[] results = this.Invoke("ws_SmsResult", new object[] { SendTime, SendInfoXML });
            ResultXML = (string)results[1];
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/ws_FaxSend", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int ws_FaxSend(string SendTime, [XmlElement(DataType = "base64Binary")] byte[] SendFaxFile, [XmlElement(DataType = "base64Binary")] byte[] SendInfoXML)
        {
            return (int)this.Invoke("ws_FaxSend", new object[] { SendTime, SendFaxFile, SendInfoXML })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/ws_FaxSmsSend", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int ws_FaxSmsSend(string SendTime, [XmlElement(DataType = "base64Binary")] byte[] SendFaxFile, [XmlElement(DataType = "base64Binary")] byte[] SendInfoXML)
        {
            return (int)this.Invoke("ws_FaxSmsSend", new object[] { SendTime, SendFaxFile, SendInfoXML })[0];
        }
    }
}
