/*
 * Maps a menu entry to the XML attributes Id and Name, so XmlSerializer reads and writes both as
 * attributes of one element.
 */
namespace Melralia.Fuzzy.Windows.UI.Configure
{
    using System.Xml.Serialization;

    public class SpMenu
    {
        #region Fields (2) 
        /// <summary>
        /// Both fields start empty, so an attribute missing from the XML reads back as an empty
        /// string rather than null.
        /// </summary>
        private string _id = string.Empty;
        private string _name = string.Empty;
        #endregion Fields
        #region Properties (2) 
        [XmlAttribute(AttributeName = "Id")]
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [XmlAttribute(AttributeName = "Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        #endregion Properties
    }
}
