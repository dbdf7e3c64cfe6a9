using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Net
{
    /// <summary>The sending PC's address, which the fax requests carry as REGIST_IP.</summary>
    public static class NetworkManager
    {
        /// <summary>The first IPv4 address of a working, non-loopback network interface; 127.0.0.1 when there is none.</summary>
        public static string GetLocalIPv4()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                foreach (UnicastIPAddressInformation address in nic.GetIPProperties().UnicastAddresses)
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                        return address.Address.ToString();
            }
            return "127.0.0.1";
        }
    }
}
