/*
 * Grid layout configuration. One item per column records order, visibility, width and auto-size,
 * and the grid item keeps these columns in a list serialized as GridColItems elements. Callers
 * look columns up by Name. GetColItem also creates and appends a missing column with default
 * values, so repeated calls with the same name return the same object.
 */
namespace Melralia.Fuzzy.Windows.Interface {

    [System.Serializable]
    public sealed class DzGridColItem : DzConfigurationItem {

        //grid column의 정렬 순서입니다.
        private int m_order = 0;

        //grid column visible여부입니다.
        private bool m_visible = true;

        //grid column의 width입니다.(디폴트는 20입니다.)
        private int m_width = 20;

        //grid column의 자동으로 보이게 넓이 조절할까요?
        private bool m_autoSize = false;
   

        #region attribute 값 항목. serializer 에 의해 사용...
        [System.Xml.Serialization.XmlAttribute]
        public int Order {
            get {
                return this.m_order;
            }
            set {
                this.m_order = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute]
        public bool Visible {
            get {
                return this.m_visible;
            }
            set {
                this.m_visible = value;
            }
        }
        /// <summary>
        /// When the attribute is absent from the XML, Width keeps its initial 20.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public int Width {
            get {
                return this.m_width;
            }
            set {
                this.m_width = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute]
        public bool AutoSize {
            get {
                return this.m_autoSize;
            }
            set {
                this.m_autoSize = value;
            }
        }
        #endregion

    }

    [System.Serializable]
    public sealed class DzGridConfigurationItem : DzConfigurationItem {

        /// <summary>
        /// Scans the list with an exact, case-sensitive string comparison. Unlike GetColItem, it
        /// never adds a column.
        /// </summary>
        public bool IsContainColItem(string colName) {
            foreach (DzGridColItem item in this.GridColItems) {
                // If names repeat, the first match decides the result.
                if (item.Name == colName) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first column whose Name matches. If none matches, it appends a new column
        /// with defaults (order 0, visible, width 20, no auto-size) and returns it, so a lookup can
        /// grow the list.
        /// </summary>
        public DzGridColItem GetColItem(string colName) {
            foreach (DzGridColItem item in this.GridColItems) {
                if (item.Name == colName) return item;
            }
            DzGridColItem column = new DzGridColItem();
            column.Name = colName;
            this.GridColItems.Add(column);
            return column;
        }

        //grid column의 visible, width, 정렬 spec
        [System.Xml.Serialization.XmlArrayItem("GridColItems")]
        public System.Collections.ObjectModel.Collection<DzGridColItem> GridColItems = new System.Collections.ObjectModel.Collection<DzGridColItem>();
    }

}
