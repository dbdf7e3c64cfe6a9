using System.Text;
using System.Web;

namespace Zalvinor.Quamevel.Rest
{
	/// <summary>
	/// Joins keys and values into a query string or form body. Values are written as given unless
	/// urlEncode is true.
	/// </summary>
	public class RestUriBuilder
	{
		public string Build(string uri, object[] keys, object[] values, bool urlEncode = false)
		{
			string query = BuildParams(keys, values, urlEncode);
			if (query.Length == 0)
			{
				return uri;
			}
			return uri + (uri.Contains("?") ? "&" : "?") + query;
		}

		public string BuildParams(object[] keys, object[] values, bool urlEncode = false)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < keys.Length; i++)
			{
				if (sb.Length > 0)
				{
					sb.Append('&');
				}
				string value = i < values.Length && values[i] != null ? values[i].ToString() : "";
				sb.Append(keys[i]).Append('=').Append(urlEncode ? HttpUtility.UrlEncode(value) : value);
			}
			return sb.ToString();
		}
	}
}
