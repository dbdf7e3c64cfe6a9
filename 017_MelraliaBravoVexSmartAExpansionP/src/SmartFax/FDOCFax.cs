/*
 * Data shapes that XmlSerializer turns into the fax send document. FDOCFax writes an FDOC root
 * whose FSInfo element carries ComKey and UserKey attributes. FDOCFax_ACE writes an FSDOC root
 * whose FSInfo carries a single CNO attribute instead. Below the attributes, both FSInfo types
 * hold the same string elements, each named after its property. The constructors create FSInfo up
 * front, so a caller can fill its fields straight after new.
 */
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    /// <summary>
    /// SaveFile FDOCdp 직렬화 처리 클래스 : SmartA_UI.Report.PrintSvc.PrintFax_ctrl
    /// </summary>
    [XmlRoot("FDOC")]
    public class FDOCFax
    {
        [XmlElement("FSInfo")]
        public FSInfoFax FSInfo { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. Creating FSInfo here means a
        /// fresh document never has a null FSInfo, so the element is written even when no field is
        /// set.
        /// </summary>
        public FDOCFax()
        {
            FSInfo = new FSInfoFax();
        }
    }

    /// <summary>
    /// The FSDOC root name applies only when this type is serialized as the top object. The FSInfo
    /// element name comes from the property's attribute.
    /// </summary>
    [XmlRoot("FSDOC")]
    public class FDOCFax_ACE
    {
        [XmlElement("FSInfo")]
        public FSInfoFax_ACE FSInfo { get; set; }

        public FDOCFax_ACE()
        {
            FSInfo = new FSInfoFax_ACE();
        }
    }

    public class FSInfoFax
    {
        /// <summary>
        /// ComKey and UserKey become attributes of FSInfo, not child elements. A string property
        /// left null is left out of the output.
        /// </summary>
        [XmlAttribute]
        public string ComKey { get; set; }
        [XmlAttribute]
        public string UserKey { get; set; }
        [XmlElement]
        public string FAX_FROM { get; set; }
        [XmlElement]
        public string FAX_TO { get; set; }
        [XmlElement]
        public string FAX_TITLE { get; set; }
        [XmlElement]
        public string FAX_FILE_NM { get; set; }
        [XmlElement]
        public string Pages { get; set; }
        [XmlElement]
        public string ComName { get; set; }
        [XmlElement]
        public string ComNo { get; set; }
        [XmlElement]
        public string DocuName { get; set; }
        [XmlElement]
        public string RcptName { get; set; }
        [XmlElement]
        public string FaxCoverUse { get; set; }
        [XmlElement]
        public string FaxCoverMemo { get; set; }
        [XmlElement]
        public string REGIST_IP { get; set; }
        [XmlElement]
        public string SmartFaxKey { get; set; }
        [XmlElement]
        public string MenuID { get; set; }
        [XmlElement]
        public string SendInfo { get; set; }
        [XmlElement]
        public string SendName { get; set; }//보내는 사람

    }
    public class FSInfoFax_ACE
    {
        /// <summary>
        /// CNO takes the place of the ComKey and UserKey pair used by FSInfoFax.
        /// </summary>
        [XmlAttribute]
        public string CNO { get; set; }
        [XmlElement]
        public string FAX_FROM { get; set; }
        [XmlElement]
        public string FAX_TO { get; set; }
        [XmlElement]
        public string FAX_TITLE { get; set; }
        [XmlElement]
        public string FAX_FILE_NM { get; set; }
        [XmlElement]
        public string Pages { get; set; }
        [XmlElement]
        public string ComName { get; set; }
        [XmlElement]
        public string ComNo { get; set; }
        [XmlElement]
        public string DocuName { get; set; }
        [XmlElement]
        public string RcptName { get; set; }
        [XmlElement]
        public string FaxCoverUse { get; set; }
        [XmlElement]
        public string FaxCoverMemo { get; set; }
        [XmlElement]
        public string REGIST_IP { get; set; }
        [XmlElement]
        public string SmartFaxKey { get; set; }
        [XmlElement]
        public string MenuID { get; set; }
        [XmlElement]
        public string SendInfo { get; set; }
        [XmlElement]
        public string SendName { get; set; }//보내는 사람
    }
}
