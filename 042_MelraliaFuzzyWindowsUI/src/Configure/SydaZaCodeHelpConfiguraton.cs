using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;


namespace Melralia.Fuzzy.Windows.UI.Configure
{
    /// <summary>
    /// 코드헬프의 설정 정보를 정의하는 클래스
    /// </summary>
    [Serializable()]
    [XmlRoot("DzCodeHelpConfiguraton")]
    public class SydaZaCodeHelpConfiguraton : SpConfigurationBase
    {
        #region Public Field

        /// <summary>
        /// 코드헬프의 설정 정보를 가지고 있는 클래스
        /// </summary>
        [XmlArrayItem("DzCodeHelpItem")]
        public Collection<SydaZaCodeHelpItem> CodeHelpItems = new Collection<SydaZaCodeHelpItem>();
        #endregion

        /// <summary>
        /// The internal constructor means outside code gets instances only through Read or XML
        /// deserialization.
        /// </summary>
        internal SydaZaCodeHelpConfiguraton()
        {
            
        }

        #region Public Method

        /// <summary>
        /// DzCodeHelpItem을 ID로 검색
        /// </summary>
        /// <param name="strID"></param>
        /// <returns></returns>
        public SydaZaCodeHelpItem GetCodeHelpItem(string strID)
        {
            // A linear scan returning the first match; with duplicate IDs the later items are
            // never found.
            foreach (SydaZaCodeHelpItem _item in this.CodeHelpItems)
            {
                if (_item.ID == strID)
                    return _item;
            }

            // An unknown ID, including null when no item has a null ID, gives null rather than an
            // exception.
            return null;
        }  

        /// <summary>
        /// 지정된 경로의 파일을 읽어 DzCodeHelpConfiguraton개체를 생성
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static SydaZaCodeHelpConfiguraton Read(string strFileName)
        {
            // The instance is typed as the base so it can be passed by ref to BaseRead, which may
            // replace it.
            SpConfigurationBase _base = new SydaZaCodeHelpConfiguraton();
            _base.FileName = strFileName;

            // The file is read as EUC-KR; a file saved in another encoding will not decode its
            // Korean text correctly.
            SpConfigurationBase.BaseRead(ref _base, System.Text.Encoding.GetEncoding("euc-kr"));
            // This cast throws if BaseRead replaced the object with a different type.
            return (SydaZaCodeHelpConfiguraton)_base;
        }

        /// <summary>
        /// 지정된 경로에 현재 개체를 저장
        /// </summary>
        public void Write()
        {
            BaseWrite(this);
        }
        #endregion
    }
}
