/*
 * Two XML-serializable configuration items. One is a visibility flag for a single composite
 * control. The other is a container that keeps a list of those flags, each written as a
 * CompositeControl element.
 */
namespace Melralia.Fuzzy.Windows.Interface {

    [System.Serializable]
    public sealed class DzCompositeItem : DzConfigurationItem {

        //DzCompositeItem의 Visible여부입니다.
        private bool m_visible = true;

        #region attribute 값 항목. serializer 에 의해 사용...
        /// <summary>
        /// Visible starts as true, so an item deserialized without this attribute stays visible.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool Visible {
            get {
                return this.m_visible;
            }
            set {
                this.m_visible = value;
            }
        }
        #endregion
    }

    [System.Serializable]
    public sealed class DzContainerConfigurationItem : DzConfigurationItem {

        //DzCompositeItem의 project spec입니다
        [System.Xml.Serialization.XmlArrayItem("CompositeControl")]
        public System.Collections.ObjectModel.Collection<DzCompositeItem> DzCompositeItems = new System.Collections.ObjectModel.Collection<DzCompositeItem>();
    }

}
