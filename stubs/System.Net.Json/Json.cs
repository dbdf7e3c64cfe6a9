// Stand-in for the old System.Net.Json parser: JsonTextParser turns JSON text into JsonObject values
// (objects, arrays and plain values), parsed by Newtonsoft.Json. Called members only.
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace System.Net.Json
{
    /// <summary>One JSON value with its name (empty inside an array).</summary>
    public abstract class JsonObject
    {
        public string Name { get; set; }

        public abstract object GetValue();

        internal static JsonObject From(string name, JToken token)
        {
            JsonObject result;
            if (token is JObject obj)
            {
                JsonObjectCollection col = new JsonObjectCollection();
                foreach (JProperty p in obj.Properties()) col.Add(From(p.Name, p.Value));
                result = col;
            }
            else if (token is JArray arr)
            {
                JsonArrayCollection col = new JsonArrayCollection();
                foreach (JToken item in arr) col.Add(From(string.Empty, item));
                result = col;
            }
            else
            {
                result = new JsonValue(((JValue)token).Value);
            }
            result.Name = name;
            return result;
        }
    }

    /// <summary>A string, number, boolean or null.</summary>
    public class JsonValue : JsonObject
    {
        private readonly object _value;

        public JsonValue(object value) { _value = value; }

        public override object GetValue() { return _value; }

        public override string ToString() { return Convert.ToString(_value); }
    }

    /// <summary>The values of an array, in order.</summary>
    public class JsonArrayCollection : JsonObject, IEnumerable<JsonObject>
    {
        protected readonly List<JsonObject> items = new List<JsonObject>();

        public void Add(JsonObject item) { items.Add(item); }

        public int Count { get { return items.Count; } }

        public JsonObject this[int index] { get { return items[index]; } }

        public override object GetValue() { return items; }

        public IEnumerator<JsonObject> GetEnumerator() { return items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>The named values of an object; a missing name gives null.</summary>
    public class JsonObjectCollection : JsonArrayCollection
    {
        public JsonObject this[string name]
        {
            get { return items.Find(i => i.Name == name); }
        }
    }

    public class JsonTextParser
    {
        public JsonObject Parse(string text)
        {
            return JsonObject.From(string.Empty, JToken.Parse(text));
        }
    }
}
