/*
 * Abstract base for the XML-serialized configuration items. It holds only a Name string, which the
 * serializer writes as an XML attribute.
 */
namespace Melralia.Fuzzy.Windows.Interface {

    [System.Serializable]
    public abstract class DzConfigurationItem {

        private string m_strName;

        #region attribute 값 항목. serializer 에 의해 사용... 무지하게 사용 빈도가 높음.
        [System.Xml.Serialization.XmlAttribute]
        public string Name {
            get {
                return this.m_strName;
            }
            set {
                this.m_strName = value;
            }
        }
        #endregion
    }

}
