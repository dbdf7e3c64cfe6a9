using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
    /// <summary>프로토콜 코드(P001, P603 ...) 하나와 그 요청 주소</summary>
    public class Protocol
    {
        public string Code { get; set; }

        public string Url { get; set; }
    }

    /// <summary>
    /// 프로토콜 코드 → 주소 표. 관리 서버(ServerUrl)의 protocols 요청으로 받아 모든 서비스가 함께 씁니다.
    /// </summary>
    public class ProtocolService : SerivceBase
    {
        /// <summary>관리 서버 주소(이 기계의 서버가 기본값)</summary>
        public static string ServerUrl = "http://127.0.0.1:8600/xtalk/";

        /// <summary>받아 둔 표. 아직 받지 않았으면 null입니다.</summary>
        public static Dictionary<string, Protocol> Protocols { get; private set; }

        /// <summary>parameters: 회사ID, 사용자ID. 서버에서 표를 다시 받습니다.</summary>
        public override bool Refesh(params object[] parameters)
        {
            CorpID = parameters.Length > 0 ? Convert.ToString(parameters[0]) : string.Empty;
            UserID = parameters.Length > 1 ? Convert.ToString(parameters[1]) : string.Empty;

            Dictionary<string, Dictionary<string, object>> jsonSend = new Dictionary<string, Dictionary<string, object>>();
            jsonSend.Add("header", MakeHeader("P000", ""));
            jsonSend.Add("body", new Dictionary<string, object>());
            Response response = Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(
                DoPost(new Uri(new Uri(ServerUrl), "protocols").ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(jsonSend)));
            if (response.Code != "0") throw new NotSupportedException(response.Message);

            Dictionary<string, Protocol> protocols = new Dictionary<string, Protocol>();
            foreach (JToken item in (JArray)response.Result)
            {
                string code = (string)item["pId"];
                protocols[code] = new Protocol { Code = code, Url = new Uri(new Uri(ServerUrl), (string)item["url"]).ToString() };
            }
            Protocols = protocols;
            return true;
        }
    }
}
