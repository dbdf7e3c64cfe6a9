/*
 * Fetches key-lock information for one code over the REST client. It builds a signed GET path with
 * the code as keylock_code, then picks a request context from the client's 로그인필요 and OnUserSession
 * flags. It sends the request and deserializes the JSON result into KeyLockInformation. A
 * NoContent status yields null; other failures throw QuamevelServerException. The public extension
 * retries once on QuamevelInvalidTokenException when 로그인필요 is set.
 */
using System;
using System.Net;
using Newtonsoft.Json;
using Zalvinor.Quamevel.Exceptions;
using Zalvinor.Quamevel.Log;
using Zalvinor.Quamevel.Client;
using Hash = Zalvinor.Quamevel.Common.Hash;

namespace Zalvinor.Quamevel.Rest.Extension.KeyLock
{
	/// <summary>
	/// The flags stay strings exactly as the JSON carries them and are never converted to bool
	/// here.
	/// </summary>
	public class KeyLockInformation
	{
		public string keylock_code { get; set; }
		public string is_deleted { get; set; }
		public string is_test { get; set; }
		public string is_advertisement { get; set; }
		public string is_quamevel_change { get; set; }
		public string is_full_migration { get; set; }
	}

	public static class ExtensionMethods_KeyLock
	{
		static KeyLockInformation _GetInformation(IRestClient restClient, string keyLockId)
		{
			var client = restClient.QuamevelClient;
			var factory = client.RestFactory;

			string enc = "/common/pass/check/keylock";

			string permitUrl;
			string permitToken;

			// The query must be added before signing, because CreateRestSignature and Hash.Get
			// both use this final path.
			enc = factory.UriBuilder.Build(enc, new object[] { "keylock_code" }, new object[] { keyLockId });
			factory.CreateRestSignature(enc, out permitUrl, out permitToken);
			var key = Hash.Get(enc, permitToken, permitUrl);
			IRestRequestContext context;
			if (restClient.로그인필요)
			{
				bool isUserCancel;
				if (restClient.OnUserSession)
				{
					context = factory.CreateRestRequestContextOnUserSession(enc, key, out isUserCancel);
				}
				else
				{
					context = factory.CreateRestRequestContext(enc, key, out isUserCancel);
				}
				// A cancel can only come from the login path; the no-login context has no such out
				// flag.
				if (isUserCancel)
				{
					throw new QuamevelException("키락조회 실패: 사용자가 취소하였습니다.");
				}
			}
			else
			{
				context = factory.CreateRestRequestContextWithoutLogin(enc, key);
			}

			string restUrl = context.Url;
			context.ContentType = "application/x-www-form-urlencoded";
			context.Method = "GET";
			context.처리지연안내사용 = restClient.처리지연안내사용;
			context.처리지연안내최대무시시간 = restClient.처리지연안내최대무시시간;
			context.처리지연안내메세지 = restClient.처리지연안내메세지;
			var request = factory.CreateRestRequest(context);
			using (request)
			{
				var response = request.SendAndReceive();

				if (ReferenceEquals(response, null))
				{
					throw new QuamevelServerException("키락조회 실패", restUrl, request.RequestContext.TransactionID);
				}

				HttpStatusCode code;
				// The TryParse result is ignored, so an unparsable ResultCode leaves code at 0.
				// That is neither NoContent nor OK, so it ends in the throw below.
				Enum.TryParse(response.ResultCode, out code);

				if (code == HttpStatusCode.NoContent)
				{
					// Callers must expect null here, as distinct from an exception.
					return null;
				}

				if (code != HttpStatusCode.OK)
				{
					throw new QuamevelServerException("키락조회 실패", restUrl, request.RequestContext.TransactionID, response.ResultCode, response.ResultMsg, response.ResultData);
				}

				if (ReferenceEquals(response.ResultData, null))
				{
					throw new QuamevelServerException("키락조회 실패: ResultData is null", restUrl, request.RequestContext.TransactionID, response.ResultCode, response.ResultMsg, response.ResultData);
				}

				string json = response.ResultData.ToString();
				KeyLockInformation inform = null;
				// Parse errors are logged, not rethrown, and leave inform null. The null check
				// below then turns them into a server exception.
				try
				{
					inform = JsonConvert.DeserializeObject<KeyLockInformation>(json);
				}
				catch (Exception ex)
				{

					ILogger logger = client.Logger;
					if (!ReferenceEquals(logger, null))
					{
						logger.WriteLine(json);
						logger.WriteLine(ex);
					}
				}

				if (ReferenceEquals(inform, null))
				{
					throw new QuamevelServerException("키락조회 실패", restUrl, request.RequestContext.TransactionID, response.ResultCode, response.ResultMsg, response.ResultData);
				}

				// This is an ordinal comparison, so a reply for any other code, even one differing
				// only in case, is rejected.
				if (inform.keylock_code != keyLockId)
				{
					throw new QuamevelServerException("키락조회 실패: 키락번호가 일치하지 않습니다.", restUrl, request.RequestContext.TransactionID, response.ResultCode, response.ResultMsg, response.ResultData);
				}

				return inform;
			}
		}

		public static KeyLockInformation GetInformation(this IRestClient restClient, string keyLockId)
		{
			try
			{
				return _GetInformation(restClient, keyLockId);
			}
			catch (QuamevelInvalidTokenException)
			{
				// Only one retry is made; a second token failure propagates. Without 로그인필요 the
				// original exception is rethrown unchanged.
				if (restClient.로그인필요)
				{
					return _GetInformation(restClient, keyLockId);
				}
				else
				{
					throw;
				}
			}
		}
	}
}
