using System.Configuration;
using Zalvinor.Quamevel.Client;

namespace Zalvinor.Quamevel.Helper
{
	/// <summary>
	/// Holds the program's one QuamevelClient. Initialize makes it from the settings
	/// QuamevelServerUrl, QuamevelClientId and QuamevelHashKey when none is set yet.
	/// </summary>
	public static class QuamevelClientHelper
	{
		public static IQuamevelClient QuamevelClient { get; set; }

		public static void Initialize()
		{
			if (QuamevelClient == null)
			{
				QuamevelClient = new Zalvinor.Quamevel.Client.QuamevelClient(ConfigurationManager.AppSettings["QuamevelServerUrl"])
				{
					ClientId = ConfigurationManager.AppSettings["QuamevelClientId"],
					HashKey = ConfigurationManager.AppSettings["QuamevelHashKey"]
				};
			}
		}
	}
}
