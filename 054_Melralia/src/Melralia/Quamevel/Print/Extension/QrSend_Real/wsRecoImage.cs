using System.ComponentModel;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Melralia.Quamevel.Print.Extension.QrSend_Real
{
    /// <summary>
    /// The image-recognition (QR e-filing) SOAP service's proxy; its address is DefaultUrl.
    /// </summary>
    [WebServiceBinding(Name = "wsRecoImageSoap", Namespace = "http://tempuri.org/")]
    public class wsRecoImage : SoapHttpClientProtocol
    {
        /// <summary>The service's address: the setting QrSendRealUrl, or what the host sets.</summary>
        public static string DefaultUrl = ConfigurationManager.AppSettings["QrSendRealUrl"];

        public wsRecoImage()
        {
            Url = DefaultUrl;
        }

        [SoapDocumentMethod("http://tempuri.org/wsSendRecoImageQuamevel", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public int wsSendRecoImageQuamevel(string jsonData, byte[] bData)
        {
            return (int)Invoke("wsSendRecoImageQuamevel", new object[] { jsonData, bData })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/wsSendRecoImageAttachQuamevel", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public int wsSendRecoImageAttachQuamevel(string jsonData, byte[] bData, string attachJsonData)
        {
            return (int)Invoke("wsSendRecoImageAttachQuamevel", new object[] { jsonData, bData, attachJsonData })[0];
        }
    }

    public class wsSendRecoImageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;
        internal wsSendRecoImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { RaiseExceptionIfNecessary(); return (int)results[0]; } }
    }

    public class wsSendRecoImageQuamevelCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;
        internal wsSendRecoImageQuamevelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { RaiseExceptionIfNecessary(); return (int)results[0]; } }
    }

    public class wsSendRecoImageSmartACloudCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;
        internal wsSendRecoImageSmartACloudCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public int Result { get { RaiseExceptionIfNecessary(); return (int)results[0]; } }
    }

    public class wsResultQuamevelCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;
        internal wsResultQuamevelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { RaiseExceptionIfNecessary(); return (string)results[0]; } }
    }

    public class wsResultMonthQuamevelCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;
        internal wsResultMonthQuamevelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { RaiseExceptionIfNecessary(); return (string)results[0]; } }
    }
}
