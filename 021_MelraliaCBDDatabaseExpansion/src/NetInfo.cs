/*
 * Collects this machine's addresses once, on first use, and answers whether a host string names
 * the local machine by checking it against that list.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Melralia.CBD.Database.Expansion
{
    class NetInfo
    {
        static List<string> _IPCollection = new List<string>();
        static string _localIP_IPv4 = string.Empty;
        public static string LOCAL_IP_IPv4
        {
            get { return _localIP_IPv4; }
        }

        /// <summary>
        /// Resolves the host's own name to its addresses and keeps the first IPv4 one as
        /// LOCAL_IP_IPv4. A resolution failure is swallowed, leaving the list and the IPv4 string
        /// empty.
        /// </summary>
        static NetInfo()
        {
            try
            {
                string hostName = Dns.GetHostName();
                IPAddress[] ipAddress = Dns.GetHostAddresses(hostName);

                foreach (var ipItem in ipAddress)
                {
                    _IPCollection.Add(ipItem.ToString());
                    if (string.IsNullOrEmpty(_localIP_IPv4) && ipItem.AddressFamily == AddressFamily.InterNetwork)
                    {
                        _localIP_IPv4 = ipItem.ToString();
                    }
                } 
            }
            catch
            {
            }
        }

        public static bool IsLocal(string strHostName)
        {
            bool isLocal = false;
            if (string.IsNullOrEmpty(strHostName)
                || string.Compare(strHostName, "localhost", true) == 0
                || strHostName == "127.0.0.1")
            {
                isLocal = true;
            }
            else
            {
                foreach (var item in _IPCollection)
                {
                    if (strHostName == item)
                    {
                        isLocal = true;
                        break;
                    }
                }
            }
            return isLocal;
        }
    }
}
