// Stand-in for the BC card scraping plug-in that the engine (part 059) loads by name. The real plug-in drives
// the card company's web site; this one logs in to and reads the stand-in site of stubs/ServerStandIn
// ("/scraping/site/..."), whose address is the setting MELRALIA_SCRAPING_SITE (default http://127.0.0.1:18080/).
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using Melralia.BravoVex.Scraping.Interface;
using Newtonsoft.Json.Linq;

namespace Melralia.BravoVex.Scraping.Service.BCCard
{
    /// <summary>The factory the engine finds by name and calls CreateInstance(paramIndex) on.</summary>
    public class ServiceFactory
    {
        public IService CreateInstance(string paramIndex)
        {
            return new BCCardService();
        }
    }

    public class BCCardService : IBCCardService
    {
        private string _session;

        private static string Site
        {
            get { return (Environment.GetEnvironmentVariable("MELRALIA_SCRAPING_SITE") ?? "http://127.0.0.1:18080/").TrimEnd('/') + "/scraping/site/"; }
        }

        private static JObject Post(string path, JObject body)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                try
                {
                    return JObject.Parse(client.UploadString(Site + path, body.ToString()));
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        return JObject.Parse(reader.ReadToEnd());
                    }
                }
            }
        }

        public bool HomeCheck(object[] inputData)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadString(Site + "home").Contains("ok");
            }
        }

        public bool LogIn(string id, string password)
        {
            JObject answer = Post("login", new JObject { ["CB코드"] = "04", ["id"] = id, ["pw"] = password });
            _session = (string)answer["session"];
            return (string)answer["result"] == "ok";
        }

        public bool LogIn_Fast(string id, string password)
        {
            return LogIn(id, password);
        }

        public bool LogIn(object[] inputData)
        {
            return LogIn(Convert.ToString(inputData[5]), Convert.ToString(inputData[6]));
        }

        public bool LogInCert(object[] inputData)
        {
            return false;
        }

        public bool LogOut()
        {
            if (_session != null)
            {
                Post("logout", new JObject { ["session"] = _session });
                _session = null;
            }
            return true;
        }

        /// <summary>The site's rows for 거래구분 (slot 10), card number (11) and dates (12, 13); a one-column table when none or refused.</summary>
        public DataTable RetrieveData(object[] inputData)
        {
            JObject answer = Post("retrieve", new JObject
            {
                ["session"] = _session,
                ["거래구분"] = Convert.ToString(inputData[10]),
                ["number"] = Convert.ToString(inputData[11]),
                ["from"] = Convert.ToString(inputData[12]),
                ["to"] = Convert.ToString(inputData[13])
            });
            DataTable table = new DataTable("BCCard");
            JArray rows = (JArray)answer["rows"];
            if ((string)answer["result"] != "ok" || rows.Count == 0)
            {
                table.TableName = rows == null ? "ERROR" : "SUCCESS";
                table.Columns.Add(rows == null ? "CannotLoginException" : "DataNotFoundException");
                table.Rows.Add(rows == null ? (string)answer["message"] : "[EDE3001] 조회되는 데이터가 없습니다.");
                return table;
            }
            foreach (string name in rows.Children<JObject>().SelectMany(r => r.Properties()).Select(p => p.Name).Distinct())
            {
                table.Columns.Add(name);
            }
            foreach (JObject row in rows)
            {
                DataRow dataRow = table.NewRow();
                foreach (JProperty property in row.Properties())
                {
                    dataRow[property.Name] = (string)property.Value;
                }
                table.Rows.Add(dataRow);
            }
            return table;
        }

        public void Dispose()
        {
            LogOut();
        }
    }
}
