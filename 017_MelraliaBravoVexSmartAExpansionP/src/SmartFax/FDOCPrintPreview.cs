/*
 * XmlSerializer shapes for the print-preview document, in two forms. FDOCPrintPreview writes an
 * FDOC root whose FSInfo has ComKey and UserKey attributes. FDOCPrintPreview_ACE writes an FSDOC
 * root whose FSInfo has only a CNO attribute. The element lists of the two FSInfo types match each
 * other. Compared with the fax document, they add FAX_TYPE, CallbackNo, MobileNo and SendMsg. The
 * constructors create FSInfo up front.
 */
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    /// <summary>
    /// SaveFile FDOCdp 직렬화 처리 클래스 : SmartA_UI.Report.PrintSvc.PrintFax_ctrl
    /// </summary>
    [XmlRoot("FDOC")]
    public class FDOCPrintPreview
    {
        [XmlElement("FSInfo")]
        public FSInfoPrintPreview FSInfo { get; set; }

        /// <summary>
        /// Creating FSInfo here lets callers set fields on a new document at once. It also keeps
        /// the FSInfo element present in the output even when every field is null.
        /// </summary>
        public FDOCPrintPreview()
        {
            FSInfo = new FSInfoPrintPreview();
        }
    }

    /// <summary>
    /// The root name FSDOC differs from the FDOC of FDOCPrintPreview, so each form cannot be read
    /// back with the other's serializer.
    /// </summary>
    [XmlRoot("FSDOC")]
    public class FDOCPrintPreview_ACE
    {
        [XmlElement("FSInfo")]
        public FSInfoPrintPreview_ACE FSInfo { get; set; }

        public FDOCPrintPreview_ACE()
        {
            FSInfo = new FSInfoPrintPreview_ACE();
        }
    }

    public class FSInfoPrintPreview
    {
        /// <summary>
        /// These are written as attributes of FSInfo. Any property left null, whether attribute or
        /// element, is omitted from the XML.
        /// </summary>
        [XmlAttribute]
        public string ComKey { get;  set; }
        [XmlAttribute]
        public string UserKey { get; set; }
        [XmlElement]
        public string SmartFaxKey { get; set; }
        [XmlElement]
        public string FAX_TYPE { get; set; }
        [XmlElement]
        public string FAX_FROM { get; set; }
        [XmlElement]
        public string FAX_TO { get; set; }
        [XmlElement]
        public string FAX_TITLE { get; set; }
        [XmlElement]
        public string FAX_FILE_NM { get; set; }
        [XmlElement]
        public string ComName { get; set; }
        [XmlElement]
        public string ComNo { get; set; }
        [XmlElement]
        public string DocuName { get; set; }
        [XmlElement]
        public string RcptName { get; set; }
        [XmlElement]
        public string Pages { get; set; }
        [XmlElement]
        public string FaxCoverUse { get; set; }
        [XmlElement]
        public string FaxCoverMemo { get; set; }
        [XmlElement]
        public string CallbackNo { get; set; }
        [XmlElement]
        public string MobileNo { get; set; }
        [XmlElement]
        public string SendMsg { get; set; }
        [XmlElement]
        public string REGIST_IP { get; set; }
        [XmlElement]
        public string MenuID { get; set; }
        [XmlElement]
        public string SendInfo { get; set; }
        [XmlElement]
        public string SendName { get; set; }//보내는 사람
    }
    public class FSInfoPrintPreview_ACE
    {
        /// <summary>
        /// CNO replaces the ComKey and UserKey attributes of FSInfoPrintPreview. The elements below
        /// use the same names as in that type.
        /// </summary>
        [XmlAttribute]
        public string CNO { get; set; }
        [XmlElement]
        public string SmartFaxKey { get; set; }
        [XmlElement]
        public string FAX_TYPE { get; set; }
        [XmlElement]
        public string FAX_FROM { get; set; }
        [XmlElement]
        public string FAX_TO { get; set; }
        [XmlElement]
        public string FAX_TITLE { get; set; }
        [XmlElement]
        public string FAX_FILE_NM { get; set; }
        [XmlElement]
        public string ComName { get; set; }
        [XmlElement]
        public string ComNo { get; set; }
        [XmlElement]
        public string DocuName { get; set; }
        [XmlElement]
        public string RcptName { get; set; }
        [XmlElement]
        public string Pages { get; set; }
        [XmlElement]
        public string FaxCoverUse { get; set; }
        [XmlElement]
        public string FaxCoverMemo { get; set; }
        [XmlElement]
        public string CallbackNo { get; set; }
        [XmlElement]
        public string MobileNo { get; set; }
        [XmlElement]
        public string SendMsg { get; set; }
        [XmlElement]
        public string REGIST_IP { get; set; }
        [XmlElement]
        public string MenuID { get; set; }
        [XmlElement]
        public string SendInfo { get; set; }
        [XmlElement]
        public string SendName { get; set; }//보내는 사람
    }
}
