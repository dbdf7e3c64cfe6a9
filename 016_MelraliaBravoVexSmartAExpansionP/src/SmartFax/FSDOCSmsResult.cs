/*
 * Maps an FSDOC XML result document for SMS requests, parallel to the fax result. The root holds
 * one FSInfo with SendCount, ComKey and UserKey attributes and repeated SmsInfo entries, each
 * wrapping a RequestList of send year-month and SMS key. The constructors create FSInfo, the empty
 * SmsInfo list and each entry's RequestList, so a new chain has no null links.
 */
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    [XmlRootAttribute("FSDOC")]
    public class FSDOCSmsResult
    {
        private FSInfoSmsResult fsInfo;

        public FSDOCSmsResult()
        {
            this.FSInfo = new FSInfoSmsResult();
        }
        
        [XmlElement("FSInfo")]
        public FSInfoSmsResult FSInfo
        {
            get { return this.fsInfo; }
            set { this.fsInfo = value; }
        }
    }

    public class FSInfoSmsResult
    {
        private System.Collections.ObjectModel.Collection<SmsInfoResult> smsInfo;
        private string sendCount;
        private string comKey;
        private string userKey;

        public FSInfoSmsResult()
        {
            this.SmsInfo = new System.Collections.ObjectModel.Collection<SmsInfoResult>();
        }

        /// <summary>
        /// The tag is SmsInfo, with different casing from the SMSInfo request element, so the two
        /// names are not interchangeable when reading XML.
        /// </summary>
        [XmlElement("SmsInfo")]
        public System.Collections.ObjectModel.Collection<SmsInfoResult> SmsInfo
        {
            get { return this.smsInfo; }
            set { this.smsInfo = value; }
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
    }

    public class SmsInfoResult
    {
        private SmsRequestList requestList;

        /// <summary>
        /// Keeps the passed list as is, which may be null.
        /// </summary>
        public SmsInfoResult(SmsRequestList requestList)
        {
            this.RequestList = requestList;
        }

        /// <summary>
        /// Unlike FaxInfoResult, this constructor creates a RequestList. XmlSerializer calls it
        /// before filling an entry, so an SmsInfo element read without a RequestList still gets an
        /// empty one.
        /// </summary>
        public SmsInfoResult()
        {
            this.RequestList = new SmsRequestList();
        }

        [XmlElement("RequestList")]
        public SmsRequestList RequestList
        {
            get { return this.requestList; }
            set { this.requestList = value; }
        }
    }

    public class SmsRequestList
    {
        private string sendYearMonth;
        private string smartSmsKey;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it leaves both strings null until
        /// they are set or read.
        /// </summary>
        public SmsRequestList()
        {
        }

        public SmsRequestList(string sendYearMonth, string smartSmsKey)
        {
            this.SendYearMonth = sendYearMonth;
            this.SmartSmsKey = smartSmsKey;
        }

        [XmlElement("SendYearMonth")]
        public string SendYearMonth
        {
            get { return this.sendYearMonth; }
            set { this.sendYearMonth = value; }
        }

        [XmlElement("SmartSmsKey")]
        public string SmartSmsKey
        {
            get { return this.smartSmsKey; }
            set { this.smartSmsKey = value; }
        }

    }
}
