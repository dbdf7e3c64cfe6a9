/*
 * Keeps a connection flag and two integers that any caller can read but only code in the same
 * assembly can set. They start as false and zero.
 */
namespace Melralia.BravoVex.SmartA.ExpansionPack.Quamevel
{
    public class WHGInfo
    {
        bool _IsConnected = false;
        int _CNO = 0;
        int _SQ_CONNECT = 0;

        public bool IsConnected
        {
            get { return _IsConnected; }
            internal set { _IsConnected = value; }
        }

        public int CNO
        {
            get { return _CNO; }
            internal set { _CNO = value; }
        }

        public int SQ_CONNECT
        {
            get { return _SQ_CONNECT; }
            internal set { _SQ_CONNECT = value; }
        }
    }
}
