namespace Melralia.BravoVex.SmartA.ExpansionPack.MmsAPI
{
    public delegate void ws_PayMmsSendCompletedEventHandler(object sender, ws_PayMmsSendCompletedEventArgs e);

    public class ws_PayMmsSendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ws_PayMmsSendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
}
