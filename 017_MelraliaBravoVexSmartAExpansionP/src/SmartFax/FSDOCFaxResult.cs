/*
 * XmlSerializer shapes for the fax result document: an FSDOC root with an FSInfo element holding
 * one FaxInfo element per item. Each FaxInfo has a RequestList of SendYearMonth and SmartFaxKey.
 * The plain and _ACE forms share FaxInfoResult; their FSInfo attributes differ, ComKey and UserKey
 * versus CNO. The constructors create FSInfo and an empty FaxInfo collection, so items can be
 * added at once.
 */
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    [XmlRoot("FSDOC")]
    public class FSDOCFaxResult
    {
        public FSDOCFaxResult()
        {
            FSInfo = new FSInfoFaxResult();
        }
        [XmlElement("FSInfo")]
        public FSInfoFaxResult FSInfo { get; set; }
    }

    [XmlRoot("FSDOC")]
    public class FSDOCFaxResult_ACE
    {
        public FSDOCFaxResult_ACE()
        {
            FSInfo = new FSInfoFaxResult_ACE();
        }
        [XmlElement("FSInfo")]
        public FSInfoFaxResult_ACE FSInfo { get; set; }
    }
    public class FSInfoFaxResult
    {
        public FSInfoFaxResult()
        {
            FaxInfo = new Collection<FaxInfoResult>();
        }
        [XmlElement("FaxInfo")]
        public Collection<FaxInfoResult> FaxInfo { get; set; }
        /// <summary>
        /// SendCount is set by the caller and is not derived from the FaxInfo count.
        /// </summary>
        [XmlAttribute]
        public string SendCount { get; set; }
        [XmlAttribute]
        public string ComKey { get; set; }
        [XmlAttribute]
        public string UserKey { get; set; }
    }
    public class FSInfoFaxResult_ACE
    {
        public FSInfoFaxResult_ACE()
        {
            FaxInfo = new Collection<FaxInfoResult>();
        }
        [XmlElement("FaxInfo")]
        public Collection<FaxInfoResult> FaxInfo { get; set; }
        [XmlAttribute]
        public string SendCount { get; set; }
        [XmlAttribute]
        public string CNO { get; set; }
    }
    public class FaxInfoResult
    {
        /// <summary>
        /// This parameterless constructor, required by XmlSerializer, leaves RequestList null, so
        /// such an item writes an empty FaxInfo element. Use the overload below to set RequestList.
        /// </summary>
        public FaxInfoResult()
        {

        }

        public FaxInfoResult(FaxRequestList requestList)
        {
            RequestList = requestList;
        }
        [XmlElement("RequestList")]
        public FaxRequestList RequestList { get; set; }
    }
    public class FaxRequestList
    {
        public FaxRequestList()
        {

        }

        public FaxRequestList(string sendYearMonth, string smartFaxKey)
        {
            SendYearMonth = sendYearMonth;
            SmartFaxKey = smartFaxKey;
        }
        [XmlElement("SendYearMonth")]
        public string SendYearMonth { get; set; }
        [XmlElement("SmartFaxKey")]
        public string SmartFaxKey { get; set; }
    }
}
