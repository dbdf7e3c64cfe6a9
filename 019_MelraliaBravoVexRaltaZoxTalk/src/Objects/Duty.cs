/*
 * Plain data classes that Newtonsoft.Json fills from the server's JSON: Dutys wraps the "list"
 * array of Duty records, and DutyAdd reads the "seq" value returned after an add.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melralia.BravoVex.RaltaZo.xTalk.Objects
{
    public class Dutys
    {
        [JsonProperty(PropertyName = "list")]
        public Duty[] List { get; set; }
    }

    public class Duty
    {
        [JsonProperty(PropertyName = "dutySeq")]
        public int Sequence { get; set; }

        [JsonProperty(PropertyName = "dutyName")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "orderNo")]
        public int Order { get; set; }

        [JsonProperty(PropertyName = "regDate")]
        public string RegDate { get; set; }
    }

    public class DutyAdd
    {
        [JsonProperty(PropertyName = "seq")]
        public int Sequence { get; set; }
    }
}
