/*
 * Envelope of each server reply, mapping resultCode, resultMessage, tId and result, whose untyped
 * Result callers re-parse per request.
 */
using Newtonsoft.Json;


namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
    public class Response
    {
        [JsonProperty(PropertyName = "resultCode")]
        public string Code { get; set; } // 처리성공여부

        [JsonProperty(PropertyName = "resultMessage")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "tId")]
        public string TokenID { get; set; }

        [JsonProperty(PropertyName = "result")]
        public object Result { get; set; }
    }
}
