/*
 * Wraps the shared REST factory of the Quamevel client so that callers can send GET, POST, PUT and
 * DELETE calls with one method call each. Every call builds a request context (optionally on the
 * user session and optionally signed), adds the "cno" value and, when asked, a company code
 * fetched through a second GET. It encodes the parameters, sends the request, throws
 * QuamevelServerException on a missing or non-OK response, and wraps the data in a ResponseResult.
 * SetParams turns the parameter dictionary into parallel key and value arrays for the query or
 * form body. ParseJsonToDataTable turns result JSON into DataTables, and GetCcode relies on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Zalvinor.Quamevel.Common;
using Zalvinor.Quamevel.Exceptions;
using Zalvinor.Quamevel.Helper;
using Zalvinor.Quamevel.Log;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zalvinor.Quamevel.Rest.Extension.Base
{
	/// <summary>
	/// Quamevel Rest 유틸리티 확장 클래스 셋
	/// </summary>
	public static class ExtensionMethods_Common
	{
		/// <summary>
		/// Encoding for every multipart header, text part and footer that GetMultipartFormData
		/// writes.
		/// </summary>
		private static readonly Encoding encoding = Encoding.UTF8;

		/// <summary>
		/// Body format for PostCommon. ThreeX (Default) sends url-encoded form data, Json (JSON)
		/// sends Params serialized as JSON, and MultyPart (MULTIPART) sends a multipart/form-data
		/// body built by GetMultipartFormData.
		/// </summary>
		public enum ContextTypeEnum
		{
			ThreeX,
			Json,
			MultyPart,
			/// <summary>
			/// Each alias shares the value of its member, so comparing against Json or MultyPart
			/// also matches JSON or MULTIPART.
			/// </summary>
			Default = ThreeX,
			JSON = Json,
			MULTIPART = MultyPart
		}

		/// <summary>
		/// Sends a GET with Params in the query string and returns the result. Params is changed in
		/// place: "cno" is always set, and "ccode" is set when isCcode is true. Data is parsed into
		/// a DataTable unless isJson is true or the text is blank. In those cases the raw string is
		/// returned. isJson is true unless given, as the
		/// callers that leave it out read resultData as JSON text.
		/// </summary>
		public static ResponseResult GetCommon(string methodName, string urlPath, string cno, Dictionary<string, object> Params, bool isJson = true, bool isSignature = false, bool isCcode = false, bool isAuth = false, bool exclude = true, bool isContext = false)
		{
			// isContext is the newer callers' name for isCcode: the company code goes along.
			isCcode = isCcode || isContext;
			var header = QuamevelClientHelper.QuamevelClient;
			IRestFactory restFactory = header.RestFactory;

			Params["cno"] = cno;

			// Neither GetCcode's own lookup call nor GetChangeBCB gets a "ccode" entry, even when
			// isCcode or isContext is true.
			if (isCcode && methodName != "GetCcode" && methodName != "GetChangeBCB")
			{
				Params["ccode"] = GetCcode(cno, isAuth);
			}

			// SetParams lowercases the column names of DataTable parameters only for paths that
			// contain "smarta".
			bool is_smarta = urlPath.Contains("smarta");
			Object[] keys;
			Object[] values;
			SetParams(Params, out keys, out values, is_smarta);

			// urlPath now carries the query string, so the signature and the request context below
			// are both built over the full URL with its parameters.
			urlPath = restFactory.UriBuilder.Build(urlPath, keys, values, false);

			string signatureStr = "";
			if (isSignature)
			{
				restFactory.CreateRestSignature(urlPath, out string signatureTime, out string signatureKey);
				if (signatureTime == null || signatureKey == null)
				{
					throw new QuamevelServerException(string.Format("{0} signature 실패", methodName), urlPath, null, null, null, null);
				}

				// The signature covers the path with its query, so any change to Params after this
				// point would not be reflected in it.
				signatureStr = Hash.Get(urlPath, signatureKey, signatureTime);
			}

			bool isCancel = false;
			IRestRequestContext context = null;
			// Four context factories are chosen from isSignature and isAuth. Only the
			// session-based ones can report a cancelled login. The signed, no-login one leaves
			// isCancel false.
			if (isSignature)
			{
				if (isAuth)
				{
					context = restFactory.CreateRestRequestContextOnUserSession(urlPath, signatureStr, out isCancel);
				}
				else
				{
					context = restFactory.CreateRestRequestContextWithoutLogin(urlPath, signatureStr);
				}
			}
			else
			{
				if (isAuth)
				{
					context = restFactory.CreateRestRequestContextOnUserSession(urlPath, out isCancel);
				}
				else
				{
					context = restFactory.CreateRestRequestContext(urlPath, out isCancel);
				}
			}

			if (isCancel)
			{
				throw new QuamevelServerException("사용자가 로그인을 취소하였습니다.", "", null, null, null, null);
			}

			// The customer number goes both in the query (through Params) and as a header.
			context.Headers.Add("cno", cno);
			string url_temp = context.Url;


			context.ContentType = "application/x-www-form-urlencoded";
			context.Method = "GET";

			IRestRequest request = restFactory.CreateRestRequest(context);

			using (request)
			{
				IRestResponseContext response = request.SendAndReceive();

				if (response == null)
				{
					throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, null, null, null, null);
				}
				HttpStatusCode code;
				// ResultCode is parsed by name or number, so "200" or "OK" gives
				// HttpStatusCode.OK. Text that cannot be parsed leaves code at 0, which is treated
				// as a failure below.
				Enum.TryParse(response.ResultCode, out code);

				if (code != HttpStatusCode.OK)
				{
					throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
				}

				if (response.ResultData == null)
				{
					throw new QuamevelServerException(string.Format("{0} 실패: ResultData is null", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
				}

				object outValue = null;
				if (response.ResultData != null)
				{
					string res_data = response.ResultData.ToString();
					// Blank or whitespace-only data is returned as the raw string even when a
					// DataTable was requested. A parse error is only logged, which leaves outValue
					// null and leads to the throw below.
					if (isJson == false && res_data.Trim() != "")
					{
						try
						{
							outValue = JsonConvert.DeserializeObject<DataTable>(res_data);
						}
						catch (Exception e)
						{
							ILogger logger = header.Logger;
							if (logger != null)
							{
								logger.WriteLine(res_data);
								logger.WriteLine(e);
							}
						}
					}
					else
					{
						outValue = res_data;
					}
				}
				else
				{
					outValue = "";
				}

				if (outValue == null)
				{
					throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
				}

				ResponseResult result = new ResponseResult()
				{
					resultCode = response.ResultCode,
					resultMsg = response.ResultMsg,
					resultData = outValue
				};

				return result;
			}
		}

		/// <summary>
		/// Builds a complete multipart/form-data body in memory from every entry of postParameters,
		/// in dictionary order, and ends it with the closing boundary. The result is the byte array
		/// that PostCommon writes to the request stream and uses as ContentLength.
		/// </summary>
		private static byte[] GetMultipartFormData(Dictionary<string, object> postParameters, string boundary)
		{
			Stream formDataStream = new MemoryStream();

			foreach (var param in postParameters)
			{
				// A "filePath" entry is replaced by the contents of that file. The part is always
				// named "file", and its filename field holds the path value as given.
				if (param.Key == "filePath")
				{
					var filePath = param.Value.ToString();

					var fileData = new byte[0];
					using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
					{
						fileData = new byte[fs.Length];
						// The whole file is read into memory before any of it is written, so the
						// body grows with the file size.
						fs.Read(fileData, 0, (int)fs.Length);
					}
					string header = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\";\r\nContent-Type: {3}\r\n\r\n", boundary, "file", filePath, "application/octet-stream");

					formDataStream.Write(encoding.GetBytes(header), 0, encoding.GetBytes(header).Length);
					formDataStream.Write(fileData, 0, fileData.Length);

					formDataStream.Write(encoding.GetBytes("\r\n"), 0, "\r\n".Length);
				}
				else if (param.Key == "SendTIFFile" || param.Key == "SendInfoXML" || param.Key == "RequestInfoXML")
				{
					// These three keys must hold byte[] values. Their part uses the key as both
					// the field name and the filename.
					string header = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{1}\";\r\nContent-Type: {2}\r\n\r\n",
										boundary,
										param.Key,
										"application/octet-stream");

					formDataStream.Write(encoding.GetBytes(header), 0, encoding.GetBytes(header).Length);
					formDataStream.Write(param.Value as byte[], 0, (param.Value as byte[]).Length);

					formDataStream.Write(encoding.GetBytes("\r\n"), 0, "\r\n".Length);
				}
				else
				{
					// Other values are written through string.Format, so a value such as 5 becomes
					// "--B\r\nContent-Disposition: form-data; name=\"k\";\r\n\r\n5\r\n" for
					// boundary B and key k.
					string key_val = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\";\r\n\r\n{2}\r\n",
									boundary,
									param.Key,
									param.Value);
					formDataStream.Write(encoding.GetBytes(key_val), 0, encoding.GetBytes(key_val).Length);
				}
			}

			// Each part already ends with a CRLF, and the trailing "--" marks the boundary as
			// closing.
			string footer = "--" + boundary + "--\r\n";
			formDataStream.Write(encoding.GetBytes(footer), 0, encoding.GetBytes(footer).Length);

			// The stream is rewound so that the read below copies the body from its first byte.
			formDataStream.Position = 0;
			byte[] formData = new byte[formDataStream.Length];
			formDataStream.Read(formData, 0, formData.Length);
			formDataStream.Close();

			return formData;

		}

		/// <summary>
		/// Sends a POST whose body format is chosen by ct. Params is changed in place: "cno" is set
		/// when cno is not empty, "ccode" when isCcode or isContext is true, and "TokenID" for the
		/// object-storage path. Entries of Header are added as request headers. For the
		/// object-storage path the response is read from its raw JSON, and resultData is its
		/// resultList. Other paths follow the same status, null and DataTable rules as GetCommon.
		/// </summary>
		public static ResponseResult PostCommon(string methodName, string urlPath, string cno, Dictionary<string, object> Params, bool isJson = true, ContextTypeEnum ct = ContextTypeEnum.ThreeX, bool isSignature = false, bool isCcode = false, bool isAuth = false, bool excludeEmpty = true, Dictionary<string, string> Header = null, bool isContext = false)
		{
			// isContext is the newer callers' name for isCcode: the company code goes along.
			isCcode = isCcode || isContext;
			// The boundary is the dash prefix followed by the current tick count in hex, so it
			// differs between calls made at different ticks.
			string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
			var header = QuamevelClientHelper.QuamevelClient;
			IRestFactory restFactory = header.RestFactory;

			string signatureStr = "";
			if (isSignature)
			{
				restFactory.CreateRestSignature(urlPath, out string signatureTime, out string signatureKey);
				if (signatureTime == null || signatureKey == null)
				{
					throw new QuamevelServerException(string.Format("{0} signature 실패", methodName), urlPath, null, null, null, null);
				}

				// Unlike GetCommon, the signature here is computed over the bare path, because
				// POST parameters travel in the body.
				signatureStr = Hash.Get(urlPath, signatureKey, signatureTime);
			}

			bool isCancel = false;
			IRestRequestContext context = null;
			if (isSignature)
			{
				if (isAuth)
				{
					context = restFactory.CreateRestRequestContextOnUserSession(urlPath, signatureStr, out isCancel);
				}
				else
				{
					context = restFactory.CreateRestRequestContextWithoutLogin(urlPath, signatureStr);
				}
			}
			else
			{
				if (isAuth)
				{
					context = restFactory.CreateRestRequestContextOnUserSession(urlPath, out isCancel);
				}
				else
				{
					context = restFactory.CreateRestRequestContext(urlPath, out isCancel);
				}
			}

			if (isCancel)
			{
				throw new QuamevelServerException("사용자가 로그인을 취소하였습니다.", "", null, null, null, null);
			}

			// For the object-storage endpoint the session's OAuth access token is sent as the
			// TokenID parameter, and exclude is set to false. That false is passed to SetParams as
			// isUrlEncode, so the form values are not URL-encoded.
			bool exclude = true;
			if (urlPath == "/ObjectStorageCommon/services/common")
			{
				Params["TokenID"] = context.UserSessionContext.OAuthContext.access_token;
				exclude = false;
			}

			string url_temp = context.Url;

			// Custom headers are added before the cno header, so a Header entry named "cno" would
			// be added alongside it.
			if (Header != null)
			{
				foreach (string key in Header.Keys)
				{
					context.Headers.Add(key, Header[key]);
				}
			}

			// An empty cno skips both the cno parameter and the header. It also skips the company
			// code, since that lookup sits inside this branch.
			if (cno != "")
			{
				Params["cno"] = cno;
				context.Headers.Add("cno", cno);

				// PostCheckInitialState never gets a "ccode" entry.
				if (isCcode && methodName != "PostCheckInitialState")
				{
					Params["ccode"] = GetCcode(cno, isAuth);
				}
			}


			if (ct == ContextTypeEnum.Json)
			{
				context.ContentType = @"application/json";
				context.Method = "POST";
				// In JSON mode the whole Params dictionary, including cno and ccode, becomes the
				// body, and SetParams is not used.
				context.Data = JsonConvert.SerializeObject(Params);
			}
			else if (ct == ContextTypeEnum.MultyPart)
			{
				// No Data is set for multipart. The body is written straight to the underlying web
				// request after the request object exists.
				context.ContentType = $"multipart/form-data; boundary={boundary}";
				context.Method = "POST";
			}
			else
			{
				context.ContentType = @"application/x-www-form-urlencoded";
				context.Method = "POST";

				bool is_smarta = urlPath.Contains("smarta");
				Object[] keys;
				Object[] values;
				SetParams(Params, out keys, out values, is_smarta, exclude);

				// The final false is passed to UriBuilder.BuildParams after SetParams has already
				// applied or skipped URL encoding.
				context.Data = restFactory.UriBuilder.BuildParams(keys, values, false);

			}

			IRestRequest request = restFactory.CreateRestRequest(context);

			if (ct == ContextTypeEnum.MultyPart)
			{
				// The multipart body is built from Params as it stands now, so cno, ccode and
				// TokenID set above become text parts.
				byte[] formData = GetMultipartFormData(Params, boundary);
				// Multipart mode needs the request to be an IRestRequestEx, because it reaches the
				// underlying WebRequest to set the length and write the body before SendAndReceive
				// runs.
				IRestRequestEx requestEx = request as IRestRequestEx;
				requestEx.WebRequest.ContentLength = formData.Length;
				context.Headers.Add("timestamp", context.Timestamp);

				using (Stream stream = requestEx.WebRequest.GetRequestStream())
				{
					stream.Write(formData, 0, formData.Length);
					stream.Close();
				}
			}


			using (request)
			{
				IRestResponseContext response = request.SendAndReceive();
				if (response == null)
				{
					throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, null, null, null, null);
				}

				object outValue = null;
				// Object-storage replies are judged by the serverMsg field of the raw body rather
				// than by ResultCode. Anything but "success" throws with the result list as the
				// data.
				if (urlPath.Contains("ObjectStorageCommon/services/common"))
				{
					ObjectStorageResult jsonObj = JsonConvert.DeserializeObject<ObjectStorageResult>(response.Raw);
					if (jsonObj.serverMsg != "success")
					{
						throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, jsonObj.resultCode, jsonObj.serverMsg, jsonObj.resultList.ToString(), null);
					}

					outValue = jsonObj.resultList;
				}

				else
				{
					HttpStatusCode code;
					Enum.TryParse(response.ResultCode, out code);
					if (code != HttpStatusCode.OK)
					{
						throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
					}

					if (response.ResultData == null)
					{
						throw new QuamevelServerException(string.Format("{0} 실패: ResultData is null", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
					}


					if (response.ResultData != null)
					{
						string res_data = response.ResultData.ToString();
						// A parse error is only logged, so outValue stays null and the check below
						// throws instead of returning an empty result.
						if (isJson == false && res_data.Trim() != "")
						{
							try
							{
								outValue = JsonConvert.DeserializeObject<DataTable>(res_data);
							}
							catch (Exception e)
							{
								ILogger logger = header.Logger;
								if (logger != null)
								{
									logger.WriteLine(res_data);
									logger.WriteLine(e);
								}
							}

							if (outValue == null)
							{
								throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
							}
						}
						else
						{
							outValue = res_data;
						}
					}
					else
					{
						outValue = "";
					}
				}

				ResponseResult result = new ResponseResult()
				{
					resultCode = response.ResultCode,
					resultMsg = response.ResultMsg,
					resultData = outValue
				};

				return result;
			}
		}

		/// <summary>
		/// Sends a PUT with Params as a URL-encoded form body and changes Params in place by adding
		/// "cno", plus "ccode" when isCcode is true. The response rules match PostCommon for
		/// non-storage paths. Unlike GetCommon and PostCommon, isJson defaults to false, so data
		/// comes back as a DataTable unless the caller asks for the string.
		/// </summary>
		public static ResponseResult PutCommon(string methodName, string urlPath, string cno, Dictionary<string, object> Params, bool isJson = false, bool isCcode = false, bool isAuth = false)
		{
			var header = QuamevelClientHelper.QuamevelClient;
			IRestFactory restFactory = header.RestFactory;

			bool isCancel = false;
			IRestRequestContext context = null;
			if (isAuth)
			{
				context = restFactory.CreateRestRequestContextOnUserSession(urlPath, out isCancel);
			}
			else
			{
				context = restFactory.CreateRestRequestContext(urlPath, out isCancel);
			}

			if (isCancel)
			{
				throw new QuamevelServerException("사용자가 로그인을 취소하였습니다.", "", null, null, null, null);
			}

			string url_temp = context.Url;

			context.ContentType = @"application/x-www-form-urlencoded";
			context.Method = "PUT";

			// cno is added even when empty, unlike in PostCommon.
			Params["cno"] = cno;
			context.Headers.Add("cno", cno);

			if (isCcode)
			{
				Params["ccode"] = GetCcode(cno, isAuth);
			}

			bool is_smarta = urlPath.Contains("smarta");
			Object[] keys;
			Object[] values;
			SetParams(Params, out keys, out values, is_smarta);

			// BuildParams is called without the third argument used in GetCommon and PostCommon.
			context.Data = restFactory.UriBuilder.BuildParams(keys, values);

			IRestRequest request = restFactory.CreateRestRequest(context);

			using (request)
			{
				IRestResponseContext response = request.SendAndReceive();

				if (response == null)
				{
					throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, null, null, null, null);
				}
				HttpStatusCode code;
				Enum.TryParse(response.ResultCode, out code);

				if (code != HttpStatusCode.OK)
				{
					throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
				}

				if (response.ResultData == null)
				{
					throw new QuamevelServerException(string.Format("{0} 실패: ResultData is null", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
				}

				object outValue = null;
				if (response.ResultData != null)
				{
					string res_data = response.ResultData.ToString();
					if (isJson == false && res_data.Trim() != "")
					{
						try
						{
							outValue = JsonConvert.DeserializeObject<DataTable>(res_data);
						}
						catch (Exception e)
						{
							ILogger logger = header.Logger;
							if (logger != null)
							{
								logger.WriteLine(res_data);
								logger.WriteLine(e);
							}
						}

						if (outValue == null)
						{
							throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
						}
					}
					else
					{
						outValue = res_data;
					}
				}
				else
				{
					outValue = "";
				}

				ResponseResult result = new ResponseResult()
				{
					resultCode = response.ResultCode,
					resultMsg = response.ResultMsg,
					resultData = outValue
				};

				return result;
			}
		}

		/// <summary>
		/// Sends a DELETE built the same way as PutCommon. It differs in one case: when the user
		/// cancels the session login it returns null instead of throwing, so callers must check for
		/// null.
		/// </summary>
		public static ResponseResult DeleteCommon(string methodName, string urlPath, string cno, Dictionary<string, object> Params, bool isJson = false, bool isCcode = false, bool isAuth = false)
		{
			var header = QuamevelClientHelper.QuamevelClient;
			IRestFactory restFactory = header.RestFactory;

			bool isCancel = false;
			IRestRequestContext context = null;
			if (isAuth)
			{
				context = restFactory.CreateRestRequestContextOnUserSession(urlPath, out isCancel);
			}
			else
			{
				context = restFactory.CreateRestRequestContext(urlPath, out isCancel);
			}

			if (isCancel)
			{
				return null;
			}

			string url_temp = context.Url;

			context.ContentType = @"application/x-www-form-urlencoded";
			context.Method = "DELETE";

			Params["cno"] = cno;
			context.Headers.Add("cno", cno);

			if (isCcode)
			{
				Params["ccode"] = GetCcode(cno, isAuth);
			}

			bool is_smarta = urlPath.Contains("smarta");
			Object[] keys;
			Object[] values;
			SetParams(Params, out keys, out values, is_smarta);

			context.Data = restFactory.UriBuilder.BuildParams(keys, values);

			IRestRequest request = restFactory.CreateRestRequest(context);

			using (request)
			{
				IRestResponseContext response = request.SendAndReceive();

				if (response == null)
				{
					throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, null, null, null, null);
				}
				HttpStatusCode code;
				Enum.TryParse(response.ResultCode, out code);

				if (code != HttpStatusCode.OK)
				{
					throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
				}

				if (response.ResultData == null)
				{
					throw new QuamevelServerException(string.Format("{0} 실패: ResultData is null", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
				}

				object outValue = null;
				if (response.ResultData != null)
				{
					string res_data = response.ResultData.ToString();
					if (isJson == false && res_data.Trim() != "")
					{
						try
						{
							outValue = JsonConvert.DeserializeObject<DataTable>(res_data);
						}
						catch (Exception e)
						{
							ILogger logger = header.Logger;
							if (logger != null)
							{
								logger.WriteLine(res_data);
								logger.WriteLine(e);
							}
						}

						if (outValue == null)
						{
							throw new QuamevelServerException(string.Format("{0} 실패", methodName), url_temp, response.ResultCode, response.ResultMsg, response.ResultData, null);
						}
					}
					else
					{
						outValue = res_data;
					}
				}
				else
				{
					outValue = "";
				}

				ResponseResult result = new ResponseResult()
				{
					resultCode = response.ResultCode,
					resultMsg = response.ResultMsg,
					resultData = outValue
				};

				return result;
			}
		}

		/// <summary>
		/// Fills two parallel arrays, where keys[i] pairs with values[i] in the dictionary's order.
		/// Plain values are turned into text with Convert.ToString. DataTable values become a JSON
		/// array of rows. Either kind is URL-encoded unless isUrlEncode is false, so {"q": "a b"}
		/// yields keys ["q"] and values ["a+b"].
		/// </summary>
		private static void SetParams(Dictionary<string, object> Params, out Object[] keys, out Object[] values, bool is_smarta, bool isUrlEncode = true)
		{
			List<string> tempKeys = new List<string>();
			List<Object> tempValues = new List<Object>();
			try
			{
				foreach (var param in Params)
				{
					tempKeys.Add(param.Key.ToString());

					if (Params[param.Key] is DataTable)
					{
						DataTable temp_data = (DataTable)Params[param.Key];

						foreach (DataColumn col in temp_data.Columns)
						{
							// The lowercasing renames the columns of the caller's own DataTable,
							// not a copy, so the change stays after the call.
							if (is_smarta)
							{
								col.ColumnName = col.ColumnName.ToLower();
							}

							foreach (DataRow row in temp_data.Rows)
							{
								// Null cells in string columns are set to string.Empty in the
								// caller's table, so they serialize as "" rather than null.
								if (row.IsNull(col) && (col.DataType == typeof(string)))
								{
									row.SetField(col, string.Empty);
								}
							}
						}

						String temp_str = JsonConvert.SerializeObject(Params[param.Key]).ToString();
						if (isUrlEncode == false)
						{
							tempValues.Add(temp_str);
						}
						else
						{
							tempValues.Add(HttpUtility.UrlEncode(temp_str));
						}
					}
					else
					{
						if (isUrlEncode == false)
						{
							tempValues.Add(Convert.ToString(param.Value));
						}
						else
						{
							tempValues.Add(HttpUtility.UrlEncode(Convert.ToString(param.Value)));
						}
					}
				}
			}
			catch (Exception)
			{
			}

			// If an entry throws part way, the key may already be added without its value, and the
			// two arrays are then returned as they stand.
			keys = tempKeys.ToArray();
			values = tempValues.ToArray();
		}

		/// <summary>
		/// Reports true only for text that, once trimmed, starts and ends with matching braces or
		/// brackets and parses as a JToken. So "5" or "\"x\"" give false even though they are valid
		/// JSON values.
		/// </summary>
		private static bool IsValidJson(string strInput)
		{
			strInput = strInput.Trim();
			if ((strInput.StartsWith("{") && strInput.EndsWith("}")) || //For object
				(strInput.StartsWith("[") && strInput.EndsWith("]"))) //For array
			{
				try
				{
					JToken.Parse(strInput);
					return true;
				}
				catch (JsonReaderException)
				{
					return false;
				}
				catch (Exception)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Turns a JSON object (one row) or array of objects (one row each) into a DataTable whose
		/// column names are uppercased keys. Returns null for null, empty or exactly "[]" text.
		/// When return_Cols is given, only keys whose uppercase form it contains are kept, so its
		/// entries must be uppercase.
		/// </summary>
		public static DataTable ParseJsonToDataTable(this string resultDataString, List<string> return_Cols = null)
		{
			if (string.IsNullOrEmpty(resultDataString) || resultDataString == "[]")
			{
				return null;
			}
			List<Dictionary<string, object>> aa = new List<Dictionary<string, object>>();


			// The untyped parse is used only to check whether the top-level token is an object or
			// an array. Any other type leaves aa empty, which gives a table with no columns or
			// rows.
			object dataType = JsonConvert.DeserializeObject(resultDataString);


			if (((JToken)dataType).Type == JTokenType.Object)
			{
				Dictionary<string, object> objDic = JsonConvert.DeserializeObject<Dictionary<string, object>>(resultDataString);
				aa.Add(objDic);
			}
			else if (((JToken)dataType).Type == JTokenType.Array)
			{
				aa = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(resultDataString);
			}


			bool columnFlag1 = true;
			System.Data.DataTable tt = new System.Data.DataTable();

			foreach (var element in aa)
			{
				// Columns are created from the first element's keys only. Later elements fill
				// those same columns by name.
				if (columnFlag1)
				{
					foreach (var el in element)
					{
						if (return_Cols == null || return_Cols.Contains(el.Key.ToUpper()))
						{
							// MN_SQC and MN_CALC columns are typed Decimal, so values must convert
							// to decimal when assigned. Every other column holds object.
							if (el.Key.ToUpper() == "MN_SQC" || el.Key.ToUpper() == "MN_CALC")
							{
								tt.Columns.Add(el.Key.ToUpper(), typeof(Decimal));
							}
							else
							{
								tt.Columns.Add(el.Key.ToUpper(), typeof(object));
							}
						}
					}
					columnFlag1 = false;
				}
				DataRow newRow = tt.NewRow();
				foreach (var el in element)
				{
					if (return_Cols == null || return_Cols.Contains(el.Key.ToUpper()))
					{
						// A value whose text is a JSON object or array becomes a nested DataTable
						// through a recursive call, for example a "rows" value of [{"a":1}]
						// becomes a one-row table with column A.
						if (el.Value != null && IsValidJson(el.Value.ToString()))
						{
							newRow[el.Key.ToUpper()] = ParseJsonToDataTable(el.Value.ToString());
						}
						else if (el.Value == null && tt.Columns[el.Key.ToUpper()].DataType == typeof(Decimal))
						{
							newRow[el.Key.ToUpper()] = DBNull.Value;
						}
						else
						{
							newRow[el.Key.ToUpper()] = el.Value;
						}
					}
				}
				tt.Rows.Add(newRow);
			}
			return tt;
		}



		/// <summary>
		/// Fetches the company code for cno by sending a GET with no extra parameters to the
		/// company-info endpoint, then reads "company_code" from the first row of the parsed JSON.
		/// Returns "" when the data is null or parses to no rows. The method name "GetCcode" makes
		/// GetCommon skip its own ccode step.
		/// </summary>
		private static string GetCcode(string cno, bool isAuth = false)
		{
			string url_getCode = "/common/user/companyinfo";
			string method_getCode = "GetCcode";
			Dictionary<string, object> getCode_Prams = new Dictionary<string, object>();

			// isJson is passed as true so that resultData arrives as the raw JSON text that
			// ParseJsonToDataTable expects. The lookup is sent without the session, whatever
			// isAuth holds.
			var ccodeResponse = GetCommon(method_getCode, url_getCode, cno, getCode_Prams, true);
			string ccode = "";
			if (ccodeResponse.resultData != null)
			{
				var dt_temp = ExtensionMethods_Common.ParseJsonToDataTable(ccodeResponse.resultData.ToString());
				if (dt_temp != null && dt_temp.Rows.Count > 0)
				{
					// The key is looked up in lowercase, but ParseJsonToDataTable uppercases
					// column names. This works because DataTable column lookup by name falls back
					// to a case-insensitive match.
					ccode = dt_temp.Rows[0]["company_code"].ToString();
				}
			}

			return ccode;
		}

	}

}
