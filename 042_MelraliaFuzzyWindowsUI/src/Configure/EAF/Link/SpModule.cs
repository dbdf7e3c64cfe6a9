/*
 * Models one module entry read from XML with XmlSerializer: a Name and a Use flag as attributes,
 * and repeated Menu and Property child elements. The collection getters create empty lists on
 * first access. Lookups compare ids after ToUpper on both sides, and each getter scans once
 * through its Contains method and then again to return the match.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Melralia.Fuzzy.Windows.UI.Configure.EAF.Link
{
	public class SpModule
	{
        /// <summary>
        /// Stays null until the Menus getter runs or a list is assigned; the Contains methods treat
        /// null as empty.
        /// </summary>
        private Collection<SpMenu> _menus = null;
        private Collection<SpProperty> _properties = null;
        private string _name = String.Empty;
        /// <summary>
        /// A module with no Use attribute keeps this default, so it counts as in use.
        /// </summary>
        private bool _use = true;

 
        [XmlElement(ElementName = "Menu")]
        public Collection<SpMenu> Menus
        {
            get
            {
                if (_menus == null) _menus = new Collection<SpMenu>();
                return _menus;
            }
            set { _menus = value; }
        }

        [XmlElement(ElementName = "Property")]
        public Collection<SpProperty> Properties 
        {
            get
            {
              if(_properties == null) _properties = new Collection<SpProperty>();
              return _properties;  
            }
            set {_properties = value;}
        }    

        [XmlAttribute(AttributeName="Use")]
        public bool Use
        {
            get { return _use; }
            set { _use = value; }
        }

        [XmlAttribute(AttributeName="Name")]
        public string Name
        {
            get {return _name;}
            set { _name = value; }
        }

        /// <summary>
        /// Returns the first menu whose Id matches case-insensitively, so "file" finds Id "FILE";
        /// otherwise null.
        /// </summary>
        public SpMenu this[string key]
        {
            get 
            {
                if (!ContainsMenu(key)) return null;
                 
                foreach (SpMenu item in _menus) 
                {
                      if (key.ToUpper() == item.Id.ToUpper()) return item;
                }

                return null;
            }
        }
        
		/// <summary>
		/// Once menus exist, key and each Id must be non-null for ToUpper.
		/// </summary>
		public bool ContainsMenu(string key)
		{
            if (_menus == null) return false;

            foreach (SpMenu item in _menus) 
            {
                 if (key.ToUpper() == item.Id.ToUpper()) return true; 
            }

			return false;
		}

        public SpProperty GetProperty(string key)
        {
            if (!ContainsProperty(key)) return null;

            foreach (SpProperty item in _properties)
            {
                if (key.ToUpper() == item.Id.ToUpper()) return item;
            }

            return null;
        }

        /// <summary>
        /// Same result as the indexer.
        /// </summary>
        public SpMenu GetMenu(string key)
        {
            return (SpMenu)this[key];
        }

        public bool ContainsProperty(string key)
        {
            if (_properties == null) return false;

            foreach (SpProperty item in _properties)
            {
                if (key.ToUpper() == item.Id.ToUpper()) return true;
            }

            return false;
        }
	}
}
