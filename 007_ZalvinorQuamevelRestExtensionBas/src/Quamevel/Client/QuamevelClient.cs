using System;
using Zalvinor.Quamevel.Log;
using Zalvinor.Quamevel.Rest;

namespace Zalvinor.Quamevel.Client
{
	public interface IQuamevelClient
	{
		IRestFactory RestFactory { get; }
		ILogger Logger { get; }
	}

	/// <summary>
	/// The connection to the cloud REST server: its address, this program's client id and hash key
	/// (for request signatures), the device token, and the user's session once logged in.
	/// </summary>
	public class QuamevelClient : IQuamevelClient
	{
		public QuamevelClient(string serverUrl)
		{
			ServerUrl = serverUrl;
			DeviceToken = Guid.NewGuid().ToString("N");
			Logger = new QuamevelLogger(typeof(QuamevelClient));
			RestFactory = new RestFactory(this);
		}

		public string ServerUrl { get; set; }
		public string ClientId { get; set; }
		public string HashKey { get; set; }
		public string DeviceToken { get; set; }
		/// <summary>Null until the user has logged in.</summary>
		public UserSessionContext UserSessionContext { get; set; }
		public IRestFactory RestFactory { get; private set; }
		public ILogger Logger { get; set; }
	}

	/// <summary>The plain client: settings only, every request goes through its QuamevelClient's factory.</summary>
	public class RestClient : IRestClient
	{
		public RestClient(IQuamevelClient quamevelClient)
		{
			QuamevelClient = quamevelClient;
			처리지연안내최대무시시간 = 3000;
			처리지연안내메세지 = "";
		}

		public IQuamevelClient QuamevelClient { get; private set; }
		public bool OnUserSession { get; set; }
		public bool 로그인필요 { get; set; }
		public bool 처리지연안내사용 { get; set; }
		public string 처리지연안내메세지 { get; set; }
		public int 처리지연안내최대무시시간 { get; set; }

		public void Dispose()
		{
			QuamevelClient = null;
		}
	}
}
