/*
 * XmlSerializer shapes for the SMS send document. It has an FDOC root, an FSInfo element whose
 * attributes carry the send-level values, and one SMSInfo element per entry, each wrapping a
 * single MobileNoList.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    /// <summary>
    /// 1-1. SaveFile
    /// FDOCSms 직렬화 처리 클래스 : SmartA_UI\UserControl.xml\FDOCSms.xml에 의한 Serialize 클래스
    /// </summary>
    [XmlRoot("FDOC")]
    public class FDOCSms
    {
        public FDOCSms()
        {
            FSInfo = new FSInfoSms();
            // FSInfoSms does not create its own SMSInfos, so this line is what makes the
            // collection usable. An FSInfoSms built on its own has a null list until one is
            // assigned.
            FSInfo.SMSInfos = new Collection<SMSInfo>();
        }

        [XmlElement("FSInfo")]
        public FSInfoSms FSInfo { get; set; }
    }

    public class FSInfoSms
    {
        public FSInfoSms()
        {
            // SendTime starts as NOW and keeps that value unless a caller overwrites it.
            SendTime = "NOW";
        }
        [XmlElement("SMSInfo")]
        public Collection<SMSInfo> SMSInfos { get; set; }
        /// <summary>
        /// SendCount is a plain string set by the caller. Nothing here keeps it in step with
        /// SMSInfos.Count.
        /// </summary>
        [XmlAttribute]
        public string SendCount { get; set; }
        [XmlAttribute]
        public string ComKey { get; set; }
        [XmlAttribute]
        public string UserKey { get; set; }
        [XmlAttribute]
        public string CallbackNo { get; set; }
        [XmlAttribute]
        public string SendTime { get; set; }  
    }

    public class SMSInfo
    {
        public SMSInfo()
        {
            MobileNoList = new MobileNoList();
        }
        [XmlElement("MobileNoList")]
        public MobileNoList MobileNoList { get; set; }
    }

    public class MobileNoList
    {
        public MobileNoList()
        {
            
        }
        [XmlElement]
        public string ComName { get; set; }
        [XmlElement]
        public string ComNo { get; set; }
        [XmlElement]
        public string DocuName { get; set; }
        [XmlElement]
        public string RCPTName { get; set; }
        [XmlElement]
        public string MobileNo { get; set; }
        [XmlElement]
        public string Msg { get; set; }
        [XmlElement]
        public string SmartSmsKey { get; set; }
        [XmlElement]
        public string MenuID { get; set; }
    }
}
