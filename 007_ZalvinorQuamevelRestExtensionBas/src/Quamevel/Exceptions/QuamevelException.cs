using System;

namespace Zalvinor.Quamevel.Exceptions
{
	public class QuamevelException : Exception
	{
		public QuamevelException(string message) : base(message)
		{
		}
	}

	/// <summary>A failed exchange with the REST server, with what is known of the request and the reply.</summary>
	public class QuamevelServerException : QuamevelException
	{
		public QuamevelServerException(string message) : base(message)
		{
		}

		public QuamevelServerException(string message, string url, string transactionId) : base(message)
		{
			Url = url;
			TransactionID = transactionId;
		}

		public QuamevelServerException(string message, string url, string transactionId, string resultCode, object resultMsg, object resultData) : this(message, url, transactionId)
		{
			ResultCode = resultCode;
			ResultMsg = resultMsg;
			ResultData = resultData;
		}

		public string Url { get; private set; }
		public string TransactionID { get; private set; }
		public string ResultCode { get; private set; }
		public object ResultMsg { get; private set; }
		public object ResultData { get; private set; }
	}

	/// <summary>The server refused the session's token (HTTP 401).</summary>
	public class QuamevelInvalidTokenException : QuamevelServerException
	{
		public QuamevelInvalidTokenException(string message, string url, string transactionId) : base(message, url, transactionId)
		{
		}
	}
}
