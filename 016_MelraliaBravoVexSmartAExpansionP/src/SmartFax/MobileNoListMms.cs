/*
 * Carries an auth key, user details, a send number and a message as string properties that
 * XmlSerializer maps to child elements under a MobileNoList root. Each property is a bare get/set
 * over its field with no checks, so empty values pass through unchanged. Null strings are left out
 * of the serialized output.
 */
using System.Xml.Serialization;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    /// <summary>
    /// The root tag is MobileNoList, which differs from the class name.
    /// </summary>
    [XmlRoot("MobileNoList")]
    public class MobileNoListMms
    {
        /// <summary>
        /// 인증키값
        /// </summary>
        private string _smartSmsKey;
        /// <summary>
        /// 사용자 코드
        /// </summary>
        private string _userCode;
        /// <summary>
        /// 사용자 회사명
        /// </summary>
        private string _comName;
        /// <summary>
        /// 사용자 이름
        /// </summary>
        private string _userName;
        /// <summary>
        /// 수신번호
        /// </summary>
        private string _sendNo;
        /// <summary>
        /// 전송할 메세지
        /// </summary>
        private string _sendMsg;
        /// <summary>
        /// These back MenuID and ContentsFile and, like the other fields, accept any string,
        /// including null.
        /// </summary>
        private string _menuID;
        private string _contentsFile;

        /// <summary>
        /// A bare [XmlElement] takes the property name, so this writes &lt;SmartSmsKey&gt;.
        /// Renaming a property changes the XML element name.
        /// </summary>
        [XmlElement]
        public string SmartSmsKey
        {
            get { return _smartSmsKey; }
            set { _smartSmsKey = value; }
        }

        [XmlElement]
        public string UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        [XmlElement]
        public string ComName
        {
            get { return _comName; }
            set { _comName = value; }
        }

        [XmlElement]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        [XmlElement]
        public string SendNo
        {
            get { return _sendNo; }
            set { _sendNo = value; }
        }

        [XmlElement]
        public string SendMsg
        {
            get { return _sendMsg; }
            set { _sendMsg = value; }
        }

        [XmlElement]
        public string MenuID
        {
            get { return _menuID; }
            set { _menuID = value; }
        }

        /// <summary>
        /// Only a name string is stored here. This class never opens or checks the file.
        /// </summary>
        [XmlElement]
        public string ContentsFile
        {
            get { return _contentsFile; }
            set { _contentsFile = value; }
        }
    }
}
