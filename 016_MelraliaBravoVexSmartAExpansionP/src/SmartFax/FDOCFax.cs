/*
 * Serializes as an XML FDOC root with one FSInfo element, which the constructor creates so a new
 * instance never starts with it null.
 */
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    [XmlRootAttribute("FDOC")]
    public class FDOCFax
    {
        FSInfoFax fsInfo;

        [XmlElement("FSInfo")]
        public FSInfoFax FSInfo
        {
            get { return this.fsInfo; }
            set { this.fsInfo = value; }
        }
        
        public FDOCFax()
        {
            this.FSInfo = new FSInfoFax();
        }
    }
}
