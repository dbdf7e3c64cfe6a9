/*
 * Describes an FDOC XML document for one fax, whose FSInfo element carries sender, recipient,
 * file, cover and callback details as flat strings. The root constructor creates an empty FSInfo,
 * so every string starts null. XmlSerializer omits null members, so only the fields a caller sets
 * appear in the output. ComKey and UserKey are written as attributes of FSInfo, and every other
 * property is written as a child element.
 */
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    [XmlRootAttribute("FDOC")]
    public class FDOCPrintPreview
    {
        FSInfoPrintPreview fsInfo;

        [XmlElement("FSInfo")]
        public FSInfoPrintPreview FSInfo
        {
            get { return this.fsInfo; }
            set { this.fsInfo = value; }
        }

        public FDOCPrintPreview()
        {
            this.FSInfo = new FSInfoPrintPreview();
        }
    }

    /// <summary>
    /// This class has no XmlRoot of its own, so it is tagged FSInfo only through the element on
    /// FDOCPrintPreview; serialized on its own, it would take the class name as its root tag.
    /// </summary>
    public class FSInfoPrintPreview
    {
        string comKey;
        string userKey;
        string smartFaxKey;

        string faxType;
        string faxFrom;
        string faxTo;
        string faxTitle;
        string faxFileName;

        string comName;
        string comNo;
        string docuName;
        string rcptName;
        string pages;
        string faxCoverUse;
        string faxCoverMemo;

        string callbackNo;
        string mobileNo;
        string sendMsg;
        string registIp;
        string menuId;
        string sendInfo;
        string sendName;


        /// <summary>
        /// Written as an attribute on the FSInfo tag, together with UserKey, rather than as a child
        /// element.
        /// </summary>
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

        /// <summary>
        /// A bare XmlElement uses the property name as the tag, so renaming any of these properties
        /// changes the XML. For example, the property FAX_FILE_NM is emitted as FAX_FILE_NM even
        /// though its field is named faxFileName.
        /// </summary>
        [XmlElement]
        public string SmartFaxKey
        {
            get { return this.smartFaxKey; }
            set { this.smartFaxKey = value; }
        }

        [XmlElement]
        public string FAX_TYPE
        {
            get { return this.faxType; }
            set { this.faxType = value; }
        }

        [XmlElement]
        public string FAX_FROM
        {
            get { return this.faxFrom; }
            set { this.faxFrom = value; }
        }

       [XmlElement]
        public string FAX_TO
        {
            get { return this.faxTo; }
            set { this.faxTo = value; }
        }

        [XmlElement]
        public string FAX_TITLE
        {
            get { return this.faxTitle; }
            set { this.faxTitle = value; }
        }

        [XmlElement]
        public string FAX_FILE_NM
        {
            get { return this.faxFileName; }
            set { this.faxFileName = value; }
        }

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

        [XmlElement]
        public string RcptName
        {
            get { return this.rcptName; }
            set { this.rcptName = value; }
        }

        /// <summary>
        /// Pages is a string, so no numeric check or conversion happens; whatever text is assigned
        /// is emitted as is.
        /// </summary>
        [XmlElement]
        public string Pages
        {
            get { return this.pages; }
            set { this.pages = value; }
        }

        /// <summary>
        /// FaxCoverUse and FaxCoverMemo are independent strings, and nothing here ties the memo to
        /// whether the cover flag is set.
        /// </summary>
        [XmlElement]
        public string FaxCoverUse
        {
            get { return this.faxCoverUse; }
            set { this.faxCoverUse = value; }
        }

        [XmlElement]
        public string FaxCoverMemo
        {
            get { return this.faxCoverMemo; }
            set { this.faxCoverMemo = value; }
        }
        [XmlElement]
        public string CallbackNo
        {
            get { return this.callbackNo; }
            set { this.callbackNo = value; }
        }

        [XmlElement]
        public string MobileNo
        {
            get { return this.mobileNo; }
            set { this.mobileNo = value; }
        }

        [XmlElement]
        public string SendMsg
        {
            get { return this.sendMsg; }
            set { this.sendMsg = value; }
        }

        /// <summary>
        /// The tag stays REGIST_IP, spelled exactly as the property, and the value is an unchecked
        /// string.
        /// </summary>
        [XmlElement]
        public string REGIST_IP
        {
            get { return this.registIp; }
            set { this.registIp = value; }
        }

        [XmlElement]
        public string MenuID
        {
            get { return this.menuId; }
            set { this.menuId = value; }
        }

        [XmlElement]
        public string SendInfo
        {
            get { return this.sendInfo; }
            set { this.sendInfo = value; }
        }

        [XmlElement]
        public string SendName
        {
            get { return this.sendName; }
            set { this.sendName = value; }
        }


        /// <summary>
        /// Every field is left null, unlike the FDOC wrappers in this namespace, which create their
        /// child objects.
        /// </summary>
        public FSInfoPrintPreview()
        {
        }
    }
}
