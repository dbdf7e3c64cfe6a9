/*
 * Object tree that XmlSerializer writes as the MMS send document: FDOC, then FSInfo, then an
 * SMSInfo element typed as MMSInfo, then MobileSendInfo, then one MobileNoList element per entry.
 * Each constructor creates the next level down. As a result, new FDOCMms() is ready for adding
 * items to FSInfo.MMSInfo.MobileSendInfo.MobileNoLists without null checks.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    /// <summary>
    /// 1-3. SaveFile
    /// FDOCMms 직렬화 처리 클래스 : SmartA_UI\UserControl.xml\FDOCMms.xml에 의한 Serialize 클래스
    /// </summary>
    [XmlRoot("FDOC")]
    public class FDOCMms
    {
        [XmlElement("FSInfo")]
        public FSInfoMms FSInfo { get; set; }

		public FDOCMms()
        {
            FSInfo = new FSInfoMms();
        }
    }

    [XmlRoot("FSInfo")]
    public class FSInfoMms
    {
        /// <summary>
        /// The element is named SMSInfo even though the type is MMSInfo. The XmlRoot on MMSInfo
        /// does not change this, because it applies only when MMSInfo is the top-level object.
        /// </summary>
        [XmlElement("SMSInfo")]
        public MMSInfo MMSInfo { get; set; }

		public FSInfoMms()
        {
            MMSInfo = new MMSInfo();
        }
    }

    [XmlRoot("SMSInfo")]
    public class MMSInfo
    {
        [XmlElement("MobileSendInfo")]
        public MobileSendInfo MobileSendInfo { get; set; }
        [XmlElement("Subject")]
        public string Subject { get; set; }
        [XmlElement("SendTime")]
        public string SendTime { get; set; }
        [XmlElement("OfferType")]
        public string OfferType { get; set; }
        [XmlElement("CallbackNo")]
        public string CallbackNo { get; set; }
        [XmlElement("ImgFileName")]
        public string ImgFileName { get; set; }

		public MMSInfo()
        {
            MobileSendInfo = new MobileSendInfo();
        }
    }

    [XmlRoot("MobileSendInfo")]
    public class MobileSendInfo
    {
        /// <summary>
        /// XmlElement on a collection writes each item as its own MobileNoList element, with no
        /// wrapping list element. An empty collection writes none.
        /// </summary>
        [XmlElement("MobileNoList")]
        public Collection<MobileNoListMms> MobileNoLists { get; set; }

		public MobileSendInfo()
        {
            MobileNoLists = new Collection<MobileNoListMms>();
		}
    }

    [XmlRoot("MobileNoList")]
    public class MobileNoListMms
    {
        [XmlElement]
        public string SmartSmsKey { get; set; }
        [XmlElement]
        public string UserCode { get; set; }
        [XmlElement]
        public string ComName { get; set; }
        [XmlElement]
        public string UserName { get; set; }
        [XmlElement]
        public string SendNo { get; set; }
        [XmlElement]
        public string SendMsg { get; set; }
        [XmlElement]
        public string MenuID { get; set; }
        [XmlElement]
        public string ContentsFile { get; set; }
    }
}
