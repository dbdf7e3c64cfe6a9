/*
 * Builds an FDOC XML request for SMS sending. FDOCSms wraps one FSInfoSms, whose attributes hold
 * the send count, keys, callback number and send time. Its repeated SMSInfo elements each wrap one
 * MobileNoList of recipient and message fields. The FDOCSms constructor creates FSInfo and then an
 * empty SMSInfos collection, so a new document is ready for Add calls. SendCount is a separate
 * string that is never derived from the collection size.
 */
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    [XmlRootAttribute("FDOC")]
    public class FDOCSms
    {
        private FSInfoSms fsInfo;

        [XmlElement("FSInfo")]
        public FSInfoSms FSInfo
        {
            get { return this.fsInfo; }
            set { this.fsInfo = value; }
        }

        public FDOCSms()
        {
            this.FSInfo = new FSInfoSms();
            // FSInfoSms's own constructor leaves SMSInfos null, so this line is what lets
            // FSInfo.SMSInfos.Add work on a new FDOCSms. An FSInfoSms built by itself still needs
            // a collection assigned first.
            this.FSInfo.SMSInfos = new System.Collections.ObjectModel.Collection<SMSInfo>();
        }
    }

    public class FSInfoSms
    {
        System.Collections.ObjectModel.Collection<SMSInfo> smsInfos;
        private string sendCount;
        private string comKey;
        private string userKey;
        private string callbackNo;
        private string sendTime;
     

        /// <summary>
        /// Because XmlElement is applied to a collection, each item is written as a sibling SMSInfo
        /// element directly under FSInfo, with no wrapping list element. An empty collection writes
        /// no SMSInfo elements.
        /// </summary>
        [XmlElement("SMSInfo")]
        public System.Collections.ObjectModel.Collection<SMSInfo> SMSInfos
        {
            get
            {
                return this.smsInfos;
            }
            set
            {
                this.smsInfos = value;
            }
        }

        [XmlAttribute]
        public string SendCount
        {
            get { return this.sendCount; }
            set { this.sendCount = value; }
        }

        [XmlAttribute]
        public string ComKey
        {
            get { return this.comKey; }
            set { this.comKey = value; }
        }

        [XmlAttribute]
        public string UserKey
        {
            get { return this.userKey; }
            set { this.userKey = value; }
        }

        [XmlAttribute]
        public string CallbackNo
        {
            get { return this.callbackNo; }
            set { this.callbackNo = value; }
        }

        [XmlAttribute]
        public string SendTime
        {
            get { return this.sendTime; }
            set { this.sendTime = value; }
        }

        public FSInfoSms()
        {
            // Defaults the SendTime attribute to the literal text NOW, which is emitted unless a
            // caller overwrites it.
            this.SendTime = "NOW";
        }
    }

    public class SMSInfo
    {
        private MobileNoList mobileNoList;

        [XmlElement("MobileNoList")]
        public MobileNoList MobileNoList
        {
            get { return this.mobileNoList; }
            set { this.mobileNoList = value; }
        }

        /// <summary>
        /// Creates the MobileNoList up front, so a new SMSInfo already carries one MobileNoList
        /// child, ready for its fields to be set.
        /// </summary>
        public SMSInfo()
        {
            this.MobileNoList = new MobileNoList();
        }
    }
    
    public class MobileNoList
    {
        private string comName;
        private string comNo;
        private string docuName;
        private string rcptName;
        private string mobileNo;
        private string msg;
        private string smartSmsKey;
        private string menuId;

        [XmlElement]
        public string ComName
        {
            get { return this.comName; }
            set { this.comName = value; }
        }

        [XmlElement]
        public string ComNo
        {
            get { return this.comNo; }
            set { this.comNo = value; }
        }

        [XmlElement]
        public string DocuName
        {
            get { return this.docuName; }
            set { this.docuName = value; }
        }

        /// <summary>
        /// This tag is RCPTName, while the print-preview FSInfo uses RcptName. XML tags are
        /// case-sensitive, so the two are not interchangeable.
        /// </summary>
        [XmlElement]
        public string RCPTName
        {
            get { return this.rcptName; }
            set { this.rcptName = value; }
        }

        [XmlElement]
        public string MobileNo
        {
            get { return this.mobileNo; }
            set { this.mobileNo = value; }
        }

        [XmlElement]
        public string Msg
        {
            get { return this.msg; }
            set { this.msg = value; }
        }

        [XmlElement]
        public string SmartSmsKey
        {
            get { return this.smartSmsKey; }
            set { this.smartSmsKey = value; }
        }

        [XmlElement]
        public string MenuID
        {
            get { return this.menuId; }
            set { this.menuId = value; }
        }
    }
}
