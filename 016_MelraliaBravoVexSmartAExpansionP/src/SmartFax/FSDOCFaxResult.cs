/*
 * Maps an FSDOC XML result document for fax requests. The root holds one FSInfo with SendCount,
 * ComKey and UserKey attributes and a list of FaxInfo entries. Each entry carries a RequestList of
 * send year-month and fax key. The root and FSInfoFaxResult constructors create the child object
 * and an empty list, so entries can be added at once, while FaxInfoResult starts without a
 * RequestList.
 */
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    [XmlRootAttribute("FSDOC")]
    public class FSDOCFaxResult
    {
        private FSInfoFaxResult fsInfo;
        
        public FSDOCFaxResult()
        {
            this.FSInfo = new FSInfoFaxResult();
        }
        
        [XmlElement("FSInfo")]
        public FSInfoFaxResult FSInfo
        {
            get { return this.fsInfo; }
            set { this.fsInfo = value; }
        }
    }

    public class FSInfoFaxResult
    {
        private System.Collections.ObjectModel.Collection<FaxInfoResult> faxInfo;
        private string sendCount;
        private string comKey;
        private string userKey;
        
        public FSInfoFaxResult()
        {
            this.FaxInfo = new System.Collections.ObjectModel.Collection<FaxInfoResult>();
        }
        
        /// <summary>
        /// Each FaxInfoResult becomes a repeated FaxInfo element directly under FSInfo, with no
        /// wrapper; an empty list writes none.
        /// </summary>
        [XmlElement("FaxInfo")]
        public System.Collections.ObjectModel.Collection<FaxInfoResult> FaxInfo
        {
            get { return this.faxInfo; }
            set { this.faxInfo = value; }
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

    public class FaxInfoResult
    {
        private FaxRequestList requestList;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to deserialize; it leaves RequestList
        /// null, so a FaxInfo element read without a RequestList stays null.
        /// </summary>
        public FaxInfoResult()
        {
        }

        /// <summary>
        /// Stores the given list as passed, null included.
        /// </summary>
        public FaxInfoResult(FaxRequestList requestList)
        {
            this.RequestList = requestList;
        }
        
        [XmlElement("RequestList")]
        public FaxRequestList RequestList
        {
            get { return this.requestList; }
            set { this.requestList = value; }
        }
    }

    public class FaxRequestList
    {
        private string sendYearMonth;
        private string smartFaxKey;

        public FaxRequestList()
        {
        }

        /// <summary>
        /// Both values are stored as given strings, with no format check on SendYearMonth.
        /// </summary>
        public FaxRequestList(string sendYearMonth, string smartFaxKey)
        {
            this.SendYearMonth = sendYearMonth;
            this.SmartFaxKey = smartFaxKey;
        }

        [XmlElement("SendYearMonth")]
        public string SendYearMonth
        {
            get { return this.sendYearMonth; }
            set { this.sendYearMonth = value; }
        }

        [XmlElement("SmartFaxKey")]
        public string SmartFaxKey
        {
            get { return this.smartFaxKey; }
            set { this.smartFaxKey = value; }
        }
    }
}
