using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Zalvinor.Quamevel.Exceptions;
using Zalvinor.Quamevel.Log;
using Zalvinor.Quamevel.Rest;

namespace Zalvinor.Quamevel.Client
{
	/// <summary>
	/// One HTTP exchange. The HttpWebRequest is made from the context at once (so a caller may
	/// write a body to it); Send writes Data, if any, and waits for the reply. A 401 reply throws
	/// QuamevelInvalidTokenException.
	/// </summary>
	public class RestRequest : IRestRequestEx
	{
		private readonly ILogger logger;
		private HttpWebResponse response;

		public RestRequest(IRestRequestContext context, ILogger logger)
		{
			this.logger = logger;
			RequestContext = context;
			WebRequest = (HttpWebRequest)System.Net.WebRequest.Create(context.Url);
			WebRequest.Method = context.Method;
			WebRequest.ContentType = context.ContentType;
			foreach (string key in context.Headers.AllKeys)
			{
				WebRequest.Headers[key] = context.Headers[key];
			}
		}

		public IRestRequestContext RequestContext { get; private set; }
		public HttpWebRequest WebRequest { get; private set; }

		public IRestResponseContext Send()
		{
			Stopwatch watch = Stopwatch.StartNew();
			if (RequestContext.Data != null)
			{
				byte[] body = Encoding.UTF8.GetBytes(RequestContext.Data);
				WebRequest.ContentLength = body.Length;
				using (Stream stream = WebRequest.GetRequestStream())
				{
					stream.Write(body, 0, body.Length);
				}
			}
			try
			{
				response = (HttpWebResponse)WebRequest.GetResponse();
			}
			catch (WebException e) when (e.Response is HttpWebResponse)
			{
				response = (HttpWebResponse)e.Response;
			}
			if (RequestContext.처리지연안내사용 && watch.ElapsedMilliseconds > RequestContext.처리지연안내최대무시시간 && logger != null)
			{
				logger.WriteLine(RequestContext.처리지연안내메세지);
			}
			if (response.StatusCode == HttpStatusCode.Unauthorized)
			{
				throw new QuamevelInvalidTokenException("인증 토큰이 유효하지 않습니다.", RequestContext.Url, RequestContext.TransactionID);
			}
			return new RestResponseContext(response);
		}

		public IRestResponseContext SendAndReceive()
		{
			return Send().Read();
		}

		public void Dispose()
		{
			if (response != null)
			{
				response.Close();
			}
		}
	}

	public class RestResponseContext : IRestResponseContext
	{
		private readonly HttpWebResponse response;

		public RestResponseContext(HttpWebResponse response)
		{
			this.response = response;
			ResultCode = ((int)response.StatusCode).ToString();
		}

		public string ResultCode { get; private set; }
		public string ResultMsg { get; private set; }
		/// <summary>The envelope's resultData: a string as sent, or the JSON text of an object or array.</summary>
		public object ResultData { get; private set; }
		public string Raw { get; private set; }

		public IRestResponseContext Read()
		{
			if (Raw != null)
			{
				return this;
			}
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
			{
				Raw = reader.ReadToEnd();
			}
			JObject envelope = null;
			try
			{
				envelope = JToken.Parse(Raw) as JObject;
			}
			catch (JsonException)
			{
			}
			if (envelope != null)
			{
				JToken code = envelope["resultCode"];
				if (code != null && code.Type != JTokenType.Null)
				{
					ResultCode = code.ToString();
				}
				ResultMsg = (string)envelope["resultMsg"];
				JToken data = envelope["resultData"];
				if (data != null && data.Type != JTokenType.Null)
				{
					ResultData = data.Type == JTokenType.String ? (string)data : data.ToString(Formatting.None);
				}
			}
			return this;
		}
	}
}
