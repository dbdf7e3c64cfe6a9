/*
 * Describes one named module for XML serialization: Name maps to an attribute and each menu to a
 * repeated Menu element.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace Melralia.Fuzzy.Windows.UI.Configure
{
    public class SpModule
    {
        public SpModule()
        {
        }

        [XmlAttribute(AttributeName = "Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        [XmlElement(ElementName = "Menu")]
        public Collection<SpMenu> Menus
        {
            get
            {
                // Created on first read so callers can add menus without a null check.
                if (_menus == null)
                    _menus = new Collection<SpMenu>();

                return _menus;
            }
            set { _menus = value; }
        }
        public bool ContainsMenu(string key)
        {
            if (_menus == null)
                return false;

            foreach (SpMenu m in _menus)
            {
                // Comparing upper-cased strings makes the id match ignore case; the first hit
                // returns true.
                if (key.ToUpper() == m.Id.ToUpper())
                    return true;
            }
            return false;
        }
        private Collection<SpMenu> _menus = null;
        private string _name = string.Empty;

    }
}
