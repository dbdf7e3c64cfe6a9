using System.Configuration;

namespace Melralia.PrintHelper.Common.Data
{
    /// <summary>
    /// The print service's settings: the proxy (empty for none) and the online print API's address,
    /// read from the program's settings (PrintProxyServer, SmartAOnlinePrintApiServerUrl, PrintExtensionLocalHost).
    /// </summary>
    public static class GlobalData
    {
        public static string PROXY_SERVER = ConfigurationManager.AppSettings["PrintProxyServer"] ?? string.Empty;

        public static string SMARTA_ONLINE_PRINT_API_SERVER_URL = ConfigurationManager.AppSettings["SmartAOnlinePrintApiServerUrl"]
            ?? "https://api.quamevel.com/PrintReportServer/services/print";

        /// <summary>The local server that a loopback address in a print-extension job stands for.</summary>
        public static string PRINT_EXTENSION_LOCAL_HOST = ConfigurationManager.AppSettings["PrintExtensionLocalHost"] ?? "http://127.0.0.1";
    }
}
