using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace Zalvinor.Quamevel.Common
{
	/// <summary>Request signatures.</summary>
	public static class Hash
	{
		/// <summary>
		/// Base64(HMAC-SHA256(key, uri + timestamp)), the uri taken URL-decoded so that the server
		/// can sign the path and query it received in the same form.
		/// </summary>
		public static string Get(string uri, string key, string timestamp)
		{
			using (HMACSHA256 hmac = new HMACSHA256(Encoding.ASCII.GetBytes(key)))
			{
				return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(HttpUtility.UrlDecode(uri) + timestamp)));
			}
		}
	}
}
