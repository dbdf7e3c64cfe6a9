/*
 * XmlSerializer shapes for the SMS result document. It has an FSDOC root, an FSInfo element with
 * SendCount, ComKey and UserKey attributes, and one SmsInfo element per item, each with a
 * RequestList of SendYearMonth and SmartSmsKey.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    [XmlRoot("FSDOC")]
    public class FSDOCSmsResult
    {
        public FSDOCSmsResult()
        {
            FSInfo = new FSInfoSmsResult();
        }
        [XmlElement("FSInfo")]
        public FSInfoSmsResult FSInfo { get; set; }
    }
    public class FSInfoSmsResult
    {
        public FSInfoSmsResult()
        {
            SmsInfo = new Collection<SmsInfoResult>();
        }

        /// <summary>
        /// The element name is SmsInfo, not the SMSInfo used in FDOCSms; XML names are
        /// case-sensitive.
        /// </summary>
        [XmlElement("SmsInfo")]
        public Collection<SmsInfoResult> SmsInfo { get; set; }

        [XmlAttribute]
        public string SendCount { get; set; }
        [XmlAttribute]
        public string ComKey { get; set; }
        [XmlAttribute]
        public string UserKey { get; set; }
    }
    public class SmsInfoResult
    {
        public SmsInfoResult(SmsRequestList requestList)
        {
            RequestList = requestList;
        }

		/// <summary>
		/// Unlike FaxInfoResult, this constructor builds an empty SmsRequestList. A default item
		/// therefore still writes a RequestList element, which stays empty while both keys are
		/// null.
		/// </summary>
		public SmsInfoResult()
        {
            RequestList = new SmsRequestList();
        }
        [XmlElement("RequestList")]
        public SmsRequestList RequestList { get; set; }
    }
    public class SmsRequestList
    {
        public SmsRequestList()
        {

        }

        public SmsRequestList(string sendYearMonth, string smartSmsKey)
        {
            SendYearMonth = sendYearMonth;
            SmartSmsKey = smartSmsKey;
        }
        [XmlElement("SendYearMonth")]
        public string SendYearMonth { get; set; }
        [XmlElement("SmartSmsKey")]
        public string SmartSmsKey { get; set; }
    }
}
