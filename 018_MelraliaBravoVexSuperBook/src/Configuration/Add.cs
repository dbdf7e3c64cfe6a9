using System.Xml.Serialization;

namespace Melralia.BravoVex.SuperBook.Configuration
{
    /// <summary>업무 설정의 키/값 한 쌍(&lt;Add Key="..." Value="..."/&gt;)</summary>
    public class Add
    {
        public Add()
        {
        }

        public Add(string key, string value)
        {
            Key = key;
            Value = value;
        }

        [XmlAttribute]
        public string Key { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }
}
