using System;
using System.Linq;

namespace Melralia.Quamevel.Print.Extension.common
{
    /// <summary>
    /// Collects one fax job: the TIFF file and its page count, the recipient name and number, the
    /// main form title, and a comma-joined list of further form titles with a count of the distinct
    /// ones.
    /// </summary>
    class CFaxSendInfo
    {
        int m_CntFormsKind = 0;		// 양식의 종류수만 따로 관리 한다.
        string m_FAX_FILE_NM = string.Empty;		// 이미지
        string m_FAX_TITLE = string.Empty;		// 대표 양식종류 명
        string m_FAX_TITLE_ETC = string.Empty;		// 기타 양식 종류명
        int m_Pages = 0;			// TIFF 파일의 페이지 수 
        string m_RcptName = string.Empty;         // 수신회사명
        string m_FAX_TO = string.Empty;		// 수신회사전화번호

        public CFaxSendInfo()
        {
            m_CntFormsKind = 0;
            m_Pages = 0;
            m_FAX_FILE_NM = string.Empty;
            m_FAX_TITLE = string.Empty;
            m_FAX_TITLE_ETC = string.Empty;
            m_RcptName = string.Empty;
            m_FAX_TO = string.Empty;
        }

        /// <summary>
        /// Leaves the further titles and their count unchanged.
        /// </summary>
        public void SetFaxInfo(string fax_title, string RcptName, string fax_to)
        {
            m_FAX_TITLE = fax_title;
            m_RcptName = RcptName;	// 수신회사명
            m_FAX_TO = fax_to;		// 수신회사전화번호
        }

        public void SetFaxTitle(string fax_title)
        {	// 대표 양식종류 명
            m_FAX_TITLE = fax_title;
        }

        /// <summary>
        /// Matching is by substring, so "A", "B", "A" gives "A, B" with a count of 2. A title
        /// already contained in a longer one is neither added nor counted. A null title throws.
        /// </summary>
        public void SetFaxTitleEtc(string fax_title)
        {
            if (m_FAX_TITLE_ETC.Contains(fax_title) == false) m_CntFormsKind++;  // 중복으로 포함 되지 않으면 종류수 +1 증가

            if (m_FAX_TITLE_ETC.Length > 0)
            {
                if (m_FAX_TITLE_ETC.Contains(fax_title) == false)
                    m_FAX_TITLE_ETC += ", " + fax_title;
            }
            else
                m_FAX_TITLE_ETC = fax_title;	// 기타 양식 종류명
        }

        public void SetTifFileInfo(string fileName, int pages)
        {	// TIF 파일명과 페이지를 설정 한다.
            m_FAX_FILE_NM = fileName;
            m_Pages = pages;
        }

        public string GetTifFile()
        {

            return m_FAX_FILE_NM;
        }

        public int GetPages()
        {
            return m_Pages;
        }

        public string GetFaxTitle()
        {	// 대표 양식종류 명
            return m_FAX_TITLE;
        }

        public string GetRcptName()
        {
            return m_RcptName;	// 수신회사명
        }

        public string GetFaxTo()
        {
            return m_FAX_TO;		// 수신회사전화번호
        }

        public int GetCntFormsKind()
        {	// 양식 종류수 반환
            return m_CntFormsKind;
        }

        public string GetFormsDetail()
        {	// 양식 종류 상세 
            return m_FAX_TITLE_ETC;
        }
    }
}
