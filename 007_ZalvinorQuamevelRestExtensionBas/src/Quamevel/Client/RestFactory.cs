using System;
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Zalvinor.Quamevel.Rest;

namespace Zalvinor.Quamevel.Client
{
	/// <summary>
	/// Builds request contexts for the client's server. Every request carries clientId,
	/// device-token, timestamp and transaction-id headers; a signed one adds "signature" (made
	/// with the timestamp CreateRestSignature gave for the same uri); a session one adds the
	/// user's bearer token and is cancelled when nobody is logged in.
	/// </summary>
	public class RestFactory : IRestFactory
	{
		private readonly QuamevelClient client;
		private readonly ConcurrentDictionary<string, string> signatureTimes = new ConcurrentDictionary<string, string>();

		public RestFactory(QuamevelClient client)
		{
			this.client = client;
			UriBuilder = new RestUriBuilder();
		}

		public RestUriBuilder UriBuilder { get; private set; }

		public void CreateRestSignature(string uri, out string timestamp, out string signatureKey)
		{
			if (string.IsNullOrEmpty(client.HashKey))
			{
				timestamp = null;
				signatureKey = null;
				return;
			}
			timestamp = NewTimestamp();
			signatureKey = SignatureKey(client.HashKey, timestamp);
			signatureTimes[uri] = timestamp;
		}

		/// <summary>Base64(SHA-256(hashKey + timestamp)): the key Hash.Get signs with.</summary>
		public static string SignatureKey(string hashKey, string timestamp)
		{
			using (SHA256 sha256 = SHA256.Create())
			{
				return Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes(hashKey + timestamp)));
			}
		}

		private static string NewTimestamp()
		{
			return DateTime.Now.ToString("yyyyMMddHHmmssfff");
		}

		public IRestRequestContext CreateRestRequestContext(string uri, out bool isCancel)
		{
			return CreateRestRequestContext(uri, null, out isCancel);
		}

		public IRestRequestContext CreateRestRequestContext(string uri, string signature, out bool isCancel)
		{
			return CreateRestRequestContextOnUserSession(uri, signature, out isCancel);
		}

		public IRestRequestContext CreateRestRequestContextOnUserSession(string uri, out bool isCancel)
		{
			return CreateRestRequestContextOnUserSession(uri, null, out isCancel);
		}

		public IRestRequestContext CreateRestRequestContextOnUserSession(string uri, string signature, out bool isCancel)
		{
			UserSessionContext session = client.UserSessionContext;
			isCancel = session == null || session.OAuthContext == null || string.IsNullOrEmpty(session.OAuthContext.access_token);
			RestRequestContext context = NewContext(uri, signature);
			if (!isCancel)
			{
				context.UserSessionContext = session;
				context.Headers.Add("Authorization", "Bearer " + session.OAuthContext.access_token);
			}
			return context;
		}

		public IRestRequestContext CreateRestRequestContextWithoutLogin(string uri, string signature = null)
		{
			return NewContext(uri, signature);
		}

		private RestRequestContext NewContext(string uri, string signature)
		{
			if (string.IsNullOrEmpty(client.ServerUrl))
			{
				throw new InvalidOperationException("The REST server address is not set.");
			}
			string timestamp;
			if (signature == null || !signatureTimes.TryRemove(uri, out timestamp))
			{
				timestamp = NewTimestamp();
			}
			RestRequestContext context = new RestRequestContext(client.ServerUrl.TrimEnd('/') + uri, timestamp);
			context.Headers.Add("clientId", client.ClientId ?? "");
			context.Headers.Add("device-token", client.DeviceToken ?? "");
			context.Headers.Add("timestamp", timestamp);
			context.Headers.Add("transaction-id", context.TransactionID);
			if (signature != null)
			{
				context.Headers.Add("signature", signature);
			}
			return context;
		}

		public IRestRequest CreateRestRequest(IRestRequestContext context)
		{
			return new RestRequest(context, client.Logger);
		}

		public IRestClient CreateRestClient()
		{
			return new RestClient(client);
		}
	}

	public class RestRequestContext : IRestRequestContext
	{
		public RestRequestContext(string url, string timestamp)
		{
			Url = url;
			Timestamp = timestamp;
			TransactionID = Guid.NewGuid().ToString("N");
			Headers = new WebHeaderCollection();
			Method = "GET";
		}

		public string Url { get; private set; }
		public string Method { get; set; }
		public string ContentType { get; set; }
		public string Data { get; set; }
		public WebHeaderCollection Headers { get; private set; }
		public string Timestamp { get; private set; }
		public string TransactionID { get; private set; }
		public UserSessionContext UserSessionContext { get; set; }
		public bool 처리지연안내사용 { get; set; }
		public string 처리지연안내메세지 { get; set; }
		public int 처리지연안내최대무시시간 { get; set; }
	}
}
