using System.Configuration;

namespace Melralia.PrintHelper.Common.Data
{
    /// <summary>
    /// The print service's settings: the proxy (empty for none) and the online print API's address,
    /// read from the program's settings (PrintProxyServer, SmartAOnlinePrintApiServerUrl).
    /// </summary>
    public static class GlobalData
    {
        public static string PROXY_SERVER = ConfigurationManager.AppSettings["PrintProxyServer"] ?? string.Empty;

        public static string SMARTA_ONLINE_PRINT_API_SERVER_URL = ConfigurationManager.AppSettings["SmartAOnlinePrintApiServerUrl"]
            ?? "https://api.quamevel.com/PrintReportServer/services/print";
    }
}
