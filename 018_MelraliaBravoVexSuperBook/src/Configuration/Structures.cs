/*
 * XML-serializable configuration types: a Module holding an ID, a Name and BusinessForm2 entries,
 * and a BusinessForm that names its ModuleType.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Melralia.BravoVex.SuperBook.Business;

namespace Melralia.BravoVex.SuperBook.Configuration
{
    public class Module
    {
        [XmlAttribute]
        public string ID = string.Empty;

        [XmlAttribute]
        public string Name = string.Empty;

        /// <summary>
        /// Each item is written as its own BusinessForm element directly under Module, with no
        /// wrapping list element.
        /// </summary>
        [XmlElement(ElementName = "BusinessForm")]
        public Collection<BusinessForm2> BusinessForms = new Collection<BusinessForm2>();
    }

    [Serializable]
    public class BusinessForm
    {
        public BusinessForm()
        {
        }

        [XmlAttribute]
        public string ID = string.Empty;

        [XmlAttribute]
        public string Name = string.Empty;

        /// <summary>
        /// The value stays ModuleType.Unknwon when the XML has no Moudule attribute.
        /// </summary>
        [XmlAttribute]
        public ModuleType Moudule = ModuleType.Unknwon;
    }
}
