// The completion types of the Auth proxy's ...Async calls (the part of the proxy generated beside it).
namespace CONTROL.DatabaseExt.ServiceManagerMessenger
{
    public delegate void LoginProcCompletedEventHandler(object sender, LoginProcCompletedEventArgs e);

    public class LoginProcCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal LoginProcCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public delegate void GetIPCompletedEventHandler(object sender, GetIPCompletedEventArgs e);

    public class GetIPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetIPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
