/*
 * Maps an FDOC XML document whose FSInfo holds one MMSInfo object; both constructors create their
 * child, so a new document already has the whole chain.
 */
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    [XmlRootAttribute("FDOC")]
    public class FDOCMms
    {
        private FSInfoMms fsInfo;

        [XmlElement("FSInfo")]
        public FSInfoMms FSInfo
        {
            get { return this.fsInfo; }
            set { this.fsInfo = value; }
        }
        
        public FDOCMms()
        {
            this.FSInfo = new FSInfoMms();
        }
    }

    [XmlRootAttribute("FSInfo")]
    public class FSInfoMms
    {
        private MMSInfo mmsInfo;

        /// <summary>
        /// The tag written here is SMSInfo, not MMSInfo, so this shares its element name with the
        /// SMS document's entries.
        /// </summary>
        [XmlElement("SMSInfo")]
        public MMSInfo MMSInfo
        {
            get { return this.mmsInfo; }
            set { this.mmsInfo = value; }
        }
        
        public FSInfoMms()
        {
            this.MMSInfo = new MMSInfo();
        }
    }
}
