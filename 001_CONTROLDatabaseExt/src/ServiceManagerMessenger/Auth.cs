namespace CONTROL.DatabaseExt.ServiceManagerMessenger {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthSoap", Namespace="http://tempuri.org/")]
    public class Auth : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback LoginProcOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIPOperationCompleted;

	    private bool useDefaultCredentialsSetExplicitly;

	    #region [TO-BE 버전]
	    public Auth() 
		{
            this.Url = global::CONTROL.DatabaseExt.Properties.Settings.Default.CONTROL_DatabaseExt_ServiceManagerMessenger_Auth;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) 
			{
			   this.UseDefaultCredentials = true;
			   this.useDefaultCredentialsSetExplicitly = false;
			}
			else 
			{
			   this.useDefaultCredentialsSetExplicitly = true;
			}
		}

		public new string Url 
		{
			get 
			{
			   return base.Url;
			}
			set 
			{
				if (((this.IsLocalFileSystemWebService(base.Url) == true) 
				&& (this.useDefaultCredentialsSetExplicitly == false) 
				&& (this.IsLocalFileSystemWebService(value) == false))) 
				{
				   base.UseDefaultCredentials = false;
				}

				base.Url = value;
			}
		}
		
		public new bool UseDefaultCredentials 
		{
			get 
			{
				return base.UseDefaultCredentials;
			}
			set 
			{
				base.UseDefaultCredentials = value;
				this.useDefaultCredentialsSetExplicitly = true;
			}
		}


        #endregion

        public event LoginProcCompletedEventHandler LoginProcCompleted;
        
        public event GetIPCompletedEventHandler GetIPCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoginProc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LoginProc(string strID, string strPwd, string strDiv) {
            object[] results = this.Invoke("LoginProc", new object[] {
                        strID,
                        strPwd,
                        strDiv});
            return ((string)(results[0]));
        }
        
        public void LoginProcAsync(string strID, string strPwd, string strDiv) {
            this.LoginProcAsync(strID, strPwd, strDiv, null);
        }
        
        public void LoginProcAsync(string strID, string strPwd, string strDiv, object userState) {
            if ((this.LoginProcOperationCompleted == null)) {
                this.LoginProcOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginProcOperationCompleted);
            }
            this.InvokeAsync("LoginProc", new object[] {
                        strID,
                        strPwd,
                        strDiv}, this.LoginProcOperationCompleted, userState);
        }
        
        private void OnLoginProcOperationCompleted(object arg) {
            if ((this.LoginProcCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginProcCompleted(this, new LoginProcCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetIP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetIP() {
            object[] results = this.Invoke("GetIP", new object[0]);
            return ((string)(results[0]));
        }
        
        public void GetIPAsync() {
            this.GetIPAsync(null);
        }
        
        public void GetIPAsync(object userState) {
            if ((this.GetIPOperationCompleted == null)) {
                this.GetIPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIPOperationCompleted);
            }
            this.InvokeAsync("GetIP", new object[0], this.GetIPOperationCompleted, userState);
        }
        
        private void OnGetIPOperationCompleted(object arg) {
            if ((this.GetIPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIPCompleted(this, new GetIPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

	    #region [TO-BE 버전]
		private bool IsLocalFileSystemWebService(string url) 
		{
			if (((url == null) 
			|| (url == string.Empty))) 
			{
			   return false;
			}
			System.Uri wsUri = new System.Uri(url);
			if (((wsUri.Port >= 1024) 
			&& (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) 
			{
			   return true;
			}
			return false;
		}
		#endregion
    }
}
