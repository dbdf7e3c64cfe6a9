// Plain stand-in for the remote-desktop client session query (which user's client is connected to this
// session): there is no remote-desktop host here, so the client is this machine's own session user.
using System;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Net.MSTC
{
    public static class MSTCManager
    {
        /// <summary>원격 데스크톱 클라이언트의 사용자 이름(여기서는 이 세션의 사용자)</summary>
        public static string GetClientUserName()
        {
            return Environment.UserName;
        }
    }
}
