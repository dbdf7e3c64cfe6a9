namespace Melralia.BravoVex.SmartA.ExpansionPack.MmsAPI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2046.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ws_PayMmsSoap", Namespace="http://tempuri.org/")]
    public class ws_PayMms : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ws_PayMmsSendOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public ws_PayMms() {
            Url = Melralia.BravoVex.SmartA.ExpansionPack.Properties.Settings.Default.Melralia_BravoVex_SmartA_ExpansionPack_MmsAPI_ws_PayMms;
            if ((this.IsLocalFileSystemWebService(Url) == true)) {
                UseDefaultCredentials = true;
                useDefaultCredentialsSetExplicitly = false;
            }
            else {
                useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public event ws_PayMmsSendCompletedEventHandler ws_PayMmsSendCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ws_PayMmsSend", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ws_PayMmsSend(string ComKey, string UserKey, string SendType, string SendCount, string ServiceType, string MmsImgMsg, int MmsImgIndex, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] SendImgFile, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] SendInfoXML, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ContentZipFile) {
            object[] results = this.Invoke("ws_PayMmsSend", new object[] {
                        ComKey,
                        UserKey,
                        SendType,
                        SendCount,
                        ServiceType,
                        MmsImgMsg,
                        MmsImgIndex,
                        SendImgFile,
                        SendInfoXML,
                        ContentZipFile});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ws_PayMmsSendAsync(string ComKey, string UserKey, string SendType, string SendCount, string ServiceType, string MmsImgMsg, int MmsImgIndex, byte[] SendImgFile, byte[] SendInfoXML, byte[] ContentZipFile) {
            this.ws_PayMmsSendAsync(ComKey, UserKey, SendType, SendCount, ServiceType, MmsImgMsg, MmsImgIndex, SendImgFile, SendInfoXML, ContentZipFile, null);
        }
        
        /// <remarks/>
        public void ws_PayMmsSendAsync(string ComKey, string UserKey, string SendType, string SendCount, string ServiceType, string MmsImgMsg, int MmsImgIndex, byte[] SendImgFile, byte[] SendInfoXML, byte[] ContentZipFile, object userState) {
            if ((this.ws_PayMmsSendOperationCompleted == null)) {
                this.ws_PayMmsSendOperationCompleted = new System.Threading.SendOrPostCallback(this.Onws_PayMmsSendOperationCompleted);
            }
            this.InvokeAsync("ws_PayMmsSend", new object[] {
                        ComKey,
                        UserKey,
                        SendType,
                        SendCount,
                        ServiceType,
                        MmsImgMsg,
                        MmsImgIndex,
                        SendImgFile,
                        SendInfoXML,
                        ContentZipFile}, this.ws_PayMmsSendOperationCompleted, userState);
        }
        
        private void Onws_PayMmsSendOperationCompleted(object arg) {
            if ((this.ws_PayMmsSendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ws_PayMmsSendCompleted(this, new ws_PayMmsSendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
