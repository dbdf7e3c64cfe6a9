/*
 * A serializable record of a form's ID, Name and IsDevelopment flag, each written by XmlSerializer
 * as an XML attribute.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace Melralia.BravoVex.SuperBook.Configuration
{
    [Serializable()]
    public class BusinessForm2
    {
        [XmlAttribute]
        public string ID = String.Empty;
        [XmlAttribute]
        public string Name = String.Empty;
        [XmlAttribute]
        public bool IsDevelopment;
    }
}
