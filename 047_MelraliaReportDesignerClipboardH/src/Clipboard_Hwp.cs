using System.Collections.Generic;
using Melralia.ReportDesigner.DataSchema;
using HTML;

namespace Melralia.ReportDesigner.ClipboardHtml.Hwp
{
    /// <summary>
    /// HWP 변환 Clipboard 데이터 매니저
    /// </summary>
    public class Clipboard_Hwp
    {
        private HtmlParseMgr parseMgr;

        /// <summary>
        /// Clipboard_Hwp 생성자
        /// </summary>
        public Clipboard_Hwp()
        {
            parseMgr = new HtmlParseMgr();
        }

        /// <summary>
        /// 분석된 Html 정보 List 반환
        /// </summary>
        /// <param name="szHtmlSource">HTML 소스 문자열</param>
        /// <returns>분석된 Html정보 List</returns>
        public HtmlCommonList<HtmlTable> GetHtmlCommonList(string szHtmlSource)
        {
            // A null or empty source parses nothing. parseMgr lives as long as this object, so
            // tables from earlier calls stay in the returned list.
            if (!string.IsNullOrEmpty(szHtmlSource))
            {
                HtmlParse(szHtmlSource);
            }

            return parseMgr.GetCommonList();
        }


        private void HtmlParse(string szHtmlSource)
        {
            HTML.ParseHTML html = new ParseHTML();
            html.Source = szHtmlSource;

            string szValue = string.Empty;

            while (!html.Eof())
            {
                char ch = html.Parse();
                // A zero char marks a completed tag; any other char is text.
                if (ch == 0)
                {
                    AttributeList tag = html.GetTag();
                    // Text is passed on before the tag that ends it is processed, so it goes to
                    // the cell that is open while it is read.
                    if (!string.IsNullOrEmpty(szValue))
                    {
                        parseMgr.SetValue(szValue);
                        szValue = string.Empty;
                    }
                    parseMgr.Parse(tag);
                }
                else
                {
                    szValue += ch;
                }
            }
        }
    }
}
