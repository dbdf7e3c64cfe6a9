using System;
using System.Net;
using Zalvinor.Quamevel.Client;

namespace Zalvinor.Quamevel.Rest
{
	/// <summary>
	/// Session choice shared by every REST client: true sends through the user's session context.
	/// </summary>
	public interface IRestClientBase
	{
		bool OnUserSession { get; set; }
	}

	/// <summary>
	/// A client of the cloud REST server: the shared QuamevelClient plus the per-client login and
	/// slow-response (처리지연안내) settings that each request context copies.
	/// </summary>
	public interface IRestClient : IRestClientBase, IDisposable
	{
		IQuamevelClient QuamevelClient { get; }
		bool 로그인필요 { get; set; }
		bool 처리지연안내사용 { get; set; }
		string 처리지연안내메세지 { get; set; }
		int 처리지연안내최대무시시간 { get; set; }
	}

	/// <summary>
	/// Makes signatures, request contexts and requests against the server the QuamevelClient points at.
	/// </summary>
	public interface IRestFactory
	{
		RestUriBuilder UriBuilder { get; }
		/// <summary>Gives the timestamp and the signing key for uri; both null when the client has no hash key.</summary>
		void CreateRestSignature(string uri, out string timestamp, out string signatureKey);
		IRestRequestContext CreateRestRequestContext(string uri, out bool isCancel);
		IRestRequestContext CreateRestRequestContext(string uri, string signature, out bool isCancel);
		IRestRequestContext CreateRestRequestContextOnUserSession(string uri, out bool isCancel);
		IRestRequestContext CreateRestRequestContextOnUserSession(string uri, string signature, out bool isCancel);
		IRestRequestContext CreateRestRequestContextWithoutLogin(string uri, string signature = null);
		IRestRequest CreateRestRequest(IRestRequestContext context);
		IRestClient CreateRestClient();
	}

	/// <summary>What one request is made of; the caller sets Method, ContentType and Data before CreateRestRequest.</summary>
	public interface IRestRequestContext
	{
		string Url { get; }
		string Method { get; set; }
		string ContentType { get; set; }
		string Data { get; set; }
		WebHeaderCollection Headers { get; }
		string Timestamp { get; }
		string TransactionID { get; }
		UserSessionContext UserSessionContext { get; }
		bool 처리지연안내사용 { get; set; }
		string 처리지연안내메세지 { get; set; }
		int 처리지연안내최대무시시간 { get; set; }
	}

	public interface IRestRequest : IDisposable
	{
		IRestRequestContext RequestContext { get; }
		/// <summary>Sends the request; the reply body is read by Read().</summary>
		IRestResponseContext Send();
		/// <summary>Send().Read().</summary>
		IRestResponseContext SendAndReceive();
	}

	/// <summary>A request whose HttpWebRequest is open to the caller (multipart bodies are written to it directly).</summary>
	public interface IRestRequestEx : IRestRequest
	{
		HttpWebRequest WebRequest { get; }
	}

	/// <summary>The server's reply envelope {resultCode, resultMsg, resultData}; Raw is the whole body.</summary>
	public interface IRestResponseContext
	{
		string ResultCode { get; }
		string ResultMsg { get; }
		object ResultData { get; }
		string Raw { get; }
		IRestResponseContext Read();
	}

	/// <summary>The logged-in user's session.</summary>
	public class UserSessionContext
	{
		public OAuthContext OAuthContext { get; set; }
	}

	public class OAuthContext
	{
		public string access_token { get; set; }
	}
}
