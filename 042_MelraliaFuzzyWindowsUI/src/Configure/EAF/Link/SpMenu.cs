/*
 * Models a menu read from or written to XML with XmlSerializer: Id and Name become attributes and
 * each Link child becomes an item in Links. SpProperty reuses that shape and adds Count and Auto
 * attributes.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Melralia.Fuzzy.Windows.UI.Configure.EAF.Link
{
    public class SpMenu
    {
        [XmlAttribute(AttributeName = "Id")]
        public string Id
        {
            get { return this._id; }
            set
            {
                _id = value;
            }
        }

        [XmlAttribute(AttributeName = "Name")]
        public string Name
        {
            get { return this._name; }
            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// Link elements sit directly under the menu element with no wrapper. The getter creates an
        /// empty collection when the field is null, so reads never return null, even after null is
        /// assigned.
        /// </summary>
        [XmlElement(ElementName = "Link")]
        public Collection<SpLink> Links
        {
            get
            {
                if (this._links == null)
                    this._links = new Collection<SpLink>();

                return this._links;
            }
            set { this._links = value; }
        }

        /// <summary>
        /// An element without Id or Name attributes keeps these empty-string defaults rather than
        /// null.
        /// </summary>
        private string _id = string.Empty;
        private string _name = string.Empty;
        private Collection<SpLink> _links = null;
    }

    public class SpProperty : SpMenu
    {
        [XmlAttribute(AttributeName = "Count")]
        public int Count
        {
            get { return this._count; }
            set { this._count = value; }
        }

        [XmlAttribute(AttributeName = "Auto")]
        public bool Auto
        {
            get { return this._auto; }
            set { this._auto = value; }
        }

        /// <summary>
        /// Missing Count or Auto attributes leave 0 and false.
        /// </summary>
        private int _count = 0;
        private bool _auto = false;
    }
}
