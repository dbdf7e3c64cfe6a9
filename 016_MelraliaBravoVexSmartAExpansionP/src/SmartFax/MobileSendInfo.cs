/*
 * Maps a MobileSendInfo XML root holding repeated MobileNoList elements, each a MobileNoListMms.
 * The constructor starts with an empty collection, so an unfilled instance serializes as an empty
 * root.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    [XmlRootAttribute("MobileSendInfo")]
    public class MobileSendInfo
    {
        Collection<MobileNoListMms> mobileNoLists;

        [XmlElement("MobileNoList")]
        public Collection<MobileNoListMms> MobileNoLists
        {
            get { return this.mobileNoLists; }
            set { this.mobileNoLists = value; }
        }

        public MobileSendInfo()
        {
            this.MobileNoLists = new Collection<MobileNoListMms>();
        }
    }
}
