/*
 * Turns the tag and text stream from an HTML scan into tables, rows and cells: Parse is called for
 * each tag and SetValue for each text run between tags, in document order. State is kept across
 * calls in fields: whether a table and a td are open, how deeply tables nest, how many p tags the
 * open cell has had, the underline and strikeout flags, and the current table, row and cell that
 * receive attributes and text. Rules from the first style block become BaseStyle objects applied
 * by class. Style attributes are read per tag type into size, border, alignment and font data.
 */
using System;
using System.Collections.Generic;
using Melralia.ReportDesigner.DataSchema;
using HTML;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Melralia.ReportDesigner.ClipboardHtml.Hwp
{
    #region 인스턴스 상태 구분

    /// <summary>
    /// Enum fields start at their first member, so a table and a td count as closed until their
    /// tags arrive.
    /// </summary>
    internal enum TableTagState
    {
        CLOSE,
        OPEN
    }

    internal enum TdTagState
    {
       CLOSE,
       OPEN
    }

    /// <summary>
    /// NONE until a style tag is seen, OPEN while waiting for the tag after it, CLOSE once that
    /// tag's text has been read for rules.
    /// </summary>
    internal enum BaseStyleState
    { 
        CLOSE,
        OPEN,
        NONE
    }

    #endregion

    #region 스타일 구분 Flag

    /// <summary>
    /// Bits set by u and s tags and cleared at /p; SpanTagParser adds them to each following span's
    /// font as Underline and Strikeout.
    /// </summary>
    [Flags]
    internal enum FStyle
    {
        NONE          = 0x00000000,       // 0000
        UNDERLINE     = 0x00000001,       // 0001
        STRIKEOUT     = 0x00000004,       // 0100 
        ALL           = 0x7FFFFFFF
    }

    #endregion

    internal class HtmlParseMgr
    {
        private HtmlCommonList<HtmlTable> commonList;                                   // HTML을 파싱한 m_commonList
        private List<BaseStyle> baseStyleList;                                          // HTML style정보 리스트
        /// <summary>
        /// Holds the tag most recently given to Parse; SetBaseStyle and GetAttributeFromTag read it
        /// instead of taking it as a parameter.
        /// </summary>
        private AttributeList tag = null;                                               // Tag 정보
        /// <summary>
        /// Pending height, where 0 means none; at /p it is copied to the current cell and reset.
        /// </summary>
        private float cell_height = 0.0f;
        /// <summary>
        /// Line-height factor of the last class rule matched by ApplyBaseStyle; it belongs to the
        /// manager, not to a cell, so it carries over to later cells.
        /// </summary>
        private float line_height = 1.0f;

        #region 인스턴스 상태값
        private TableTagState tableTagState;
        private TdTagState tdTagState;
        private BaseStyleState baseStyleTagState = BaseStyleState.NONE;                 // style tag의 상태값
        private FStyle fStyle;
        #endregion

        /// <summary>
        /// Reset at /td, so the count starts again in each cell.
        /// </summary>
        private int nTagP_Cnt;                  // TD TAG내에 P가 여러개일 때 개행을 넣어주는 Flag값

        /// <summary>
        /// Current table nesting depth: 1 inside the outermost table, 2 or more inside nested ones.
        /// </summary>
        private int nTable_Cnt;                 // nDepth가 1일 때만 Table를 활성화하기 위함

        private HtmlTable       currentTable = null;                 // 현재 테이블 인스턴스
        private HtmlRow         currentRow = null;                   // 현재 Row의 인스턴스
        /// <summary>
        /// Stays set after /td until the next td; p and span tags write their styles into it.
        /// </summary>
        private HtmlCell        currentCell = null;                  // 현재 Cell의 인스턴스

        internal HtmlParseMgr()
        {
            commonList = new HtmlCommonList<HtmlTable>();
            baseStyleList = new List<BaseStyle>();
        }

        internal HtmlCommonList<HtmlTable> GetCommonList()
        {
            return commonList;
        }

        /// <summary>
        /// 분석된 HTML 결과값
        /// </summary>
        /// <param name="_tag">HTML안의 Tag 분석값</param>
        internal void Parse(AttributeList _tag)
        {
            // Stored before anything else because the style and attribute readers take the tag
            // from this field.
            tag = _tag;

            // The tag that follows a style tag is read for rules: its name is searched as
            // style-block text, and then it also passes through InitInstance.
            if(baseStyleTagState == BaseStyleState.OPEN)
                SetBaseStyle();

            InitInstance(tag.Name);
        }

        internal void SetValue(string value)
        {
            if (!ExceptString(value))
            {
                // Whitespace-only runs are dropped, and text is kept only while a table and a td
                // are open. The nesting depth is not checked, so text inside a skipped nested
                // table is added to the enclosing open cell.
                if (currentCell != null && tableTagState == TableTagState.OPEN && tdTagState == TdTagState.OPEN)
                {
                    currentCell.Data += value;
                }
            }
        }

        /// <summary>
        /// Exception할 문자인지 검사
        /// </summary>
        /// <param name="szTrimWihteSpace">공백문자를 제거해서 넘겨줌</param>
        /// <returns>공백문자인지 여부를 반환</returns>
        private bool ExceptString(string szTrimWihteSpace)
        {
            // Returns true for empty or whitespace-only text.
            szTrimWihteSpace = szTrimWihteSpace.Trim();

            if(string.IsNullOrEmpty(szTrimWihteSpace))
                return true;

            return false;
        }

        /// <summary>
        /// HTML의 TAG인식
        /// </summary>
        /// <param name="type">html TAG정보</param>
        private void InitInstance(string type)
        {
            type = type.ToLower();

            // Inside a nested table every tag is ignored except /table, which only lowers the
            // depth, so rows and cells of nested tables never reach the result.
            if (nTable_Cnt > 1)
            {
                if (type.Equals(ScriptType._TABLE))
                    nTable_Cnt--;

                return;
            }

            switch (type)
            {
                case ScriptType.STYLE:
                    SetBaseStyle();
                    break;
                case ScriptType.TABLE:
                    tableTagState = TableTagState.OPEN;
                    // Only the outermost table creates an HtmlTable; a nested one just raises the
                    // depth.
                    if(nTable_Cnt == 0)
                        CreateTable();
                    nTable_Cnt++;
                    break;
                case ScriptType._TABLE:
                    tableTagState = TableTagState.CLOSE;
                    nTable_Cnt--;
                    break;
                case ScriptType.TR:
                    CreateRow();
                    break;
                case ScriptType.TD:
                    tdTagState = TdTagState.OPEN;
                    CreateObject(type);
                    break;
                case ScriptType._TD:
                    tdTagState = TdTagState.CLOSE;
                    // Restarts the p count so that the next cell's first paragraph gets no line
                    // break.
                    nTagP_Cnt = 0;
                    break;
                case ScriptType.P:
                    // Paragraphs in an open td after the first are joined with CRLF:
                    // <td><p>a</p><p>b</p></td> leaves a, then CRLF, then b in the cell.
                    if (tableTagState == TableTagState.OPEN && tdTagState == TdTagState.OPEN)
                    {
                        if (currentCell != null && nTagP_Cnt > 0)
                        {
                            currentCell.Data += "\r\n";
                        }
                        nTagP_Cnt++;
                    }
                    CreateObject(type);
                    break;
                case ScriptType._P:
                    // Clears the u and s flags, so they apply only to spans up to the end of the
                    // paragraph, and moves any pending height onto the current cell.
                    fStyle = FStyle.NONE;
                    if (cell_height > 0)
                    {
                        currentCell.Height = cell_height;
                        cell_height = 0.0f;
                    }
                    break;
                case ScriptType.SPAN:
                    CreateObject(type);
                    break;
                case ScriptType.U:
                    fStyle |= FStyle.UNDERLINE;
                    break;
                case ScriptType.S:
                    fStyle |= FStyle.STRIKEOUT;
                    break;
                // Listed only so these closing tags are not traced; /u and /s are not listed and
                // fall to the default, so their flags last until /p.
                case ScriptType._TR:
                case ScriptType._SPAN:
                    break;
                default:
                    Trace.WriteLine("HtmlParseMgr::InitInstance::UnDefined Type : " + type);
                    break;
            }
        }

        /// <summary>
        /// HTML Style 정보
        /// </summary>
        private void SetBaseStyle()
        {
            // The first call, from the style tag itself, only opens the state; the second, from
            // Parse with the following tag, reads the rules.
            if (baseStyleTagState == BaseStyleState.NONE)
            {
                baseStyleTagState = BaseStyleState.OPEN;
                return;
            }
            if (baseStyleTagState == BaseStyleState.OPEN)
            {
                // The text is lowercased first, so the types, classes and values in the rules are
                // all lowercase.
                string styleTag = tag.Name.ToLower();
                if (styleTag.Length > 0)
                {
                    // Matches a word type, a dot, a class of at most one digit, an optional
                    // whitespace and a brace body: "p.0 {line-height:160%;font-size:10pt}" gives
                    // type p, class 0 and style line-height:160%;font-size:10pt. Without
                    // Singleline the dot does not cross line breaks, so a body split over lines is
                    // not matched.
                    string regExp = @"(?<type>\w+)[\.](?<class>\d?)\s?{(?<style>.*?)}";

                    System.Text.RegularExpressions.Regex Reg = new System.Text.RegularExpressions.Regex(regExp, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    for (System.Text.RegularExpressions.Match M = Reg.Match(styleTag); M.Success; M = M.NextMatch())
                    {
                        BaseStyle baseStyle = new BaseStyle(M.Groups["type"].Value,
                            M.Groups["class"].Value, M.Groups["style"].Value);

                        baseStyle.ParseStyle();
                        baseStyleList.Add(baseStyle);
                    }
                }
                // Never set back, so later style tags do nothing and only the first block's rules
                // are used.
                baseStyleTagState = BaseStyleState.CLOSE;
            }
        }

        /// <summary>
        /// HtmlTable을 생성
        /// </summary>
        private void CreateTable()
        {
            if (commonList == null)
            {
                Trace.WriteLine("HtmlCommonList<HtmlTable> commonList is Null");
                return;
            }
            currentTable = new HtmlTable();
            // Added to the result at once, so a table is returned even if it gets no rows.
            commonList.Add(currentTable);
        }
        /// <summary>
        /// HtmlRow을 생성
        /// </summary>
        private void CreateRow()
        {
            if (currentTable == null)
            {
                Trace.WriteLine("HtmlTable currentTable is Null");
                return;
            }
            currentRow = new HtmlRow();
            currentTable.RowList.Add(currentRow);
            // Zero-based position in the table; CalculatePoint uses it as the grid row.
            currentRow.RowIndex = (currentTable.RowList.Count - 1);
        }

        /// <summary>
        /// 실제 값이 들어간 HtmlCell을 생성
        /// </summary>
        /// <param name="type">HTML의 TAG명</param>
        private void CreateObject(string type)
        {
            if (currentTable == null)
            {
                Trace.WriteLine("HtmlTable currentTable is Null");
                return;
            }

            HtmlCell htmlCell = new HtmlCell();

            // Only td adds a cell to the row; that cell becomes the target for later p and span
            // attributes and for text.
            if (type.Equals(ScriptType.TD))
            {
                htmlCell.RowIndex = currentRow.RowIndex;
                currentCell = htmlCell;
                currentRow.CellList.Add(htmlCell);
            }
            else if (tableTagState != TableTagState.CLOSE || !type.Equals(ScriptType.P))
            {
                // Other p and span tags style the existing current cell rather than a new one.
                // Only a p outside an open table gets a fresh cell that is kept nowhere, so its
                // attributes are dropped.
                if (currentCell == null)
                    currentCell = htmlCell;
                else
                    htmlCell = currentCell;
            }

            GetAttributeFromTag(type, htmlCell);
        }

        /// <summary>
        /// HTML TAG에서 원하는 정보 가져옴
        /// </summary>
        /// <param name="type">HTML Tag에 의해 변환된 type</param>
        /// <param name="htmlCell">HtmlCell에 각 정보 Setting</param>
        private void GetAttributeFromTag(string type, HtmlCell htmlCell)
        {
            // Attributes are applied in tag order, so a style attribute after class overrides the
            // font and alignment the class rule set, and the other way round.
            foreach (HTML.Attribute tagAttr in tag.List)
            {
                switch (tagAttr.Name.ToLower())
                {
                    case Attr.CLASS:
                        ApplyBaseStyle(type, tagAttr.Value, ref htmlCell);
                        break;
                    case Attr.STYLE:
                        if (type.Equals(ScriptType.TD))
                        {
                            TdTagParser(tagAttr.Value, ref htmlCell);
                        }
                        else if (type.Equals(ScriptType.P))
                        {
                            PTagParser(tagAttr.Value, ref htmlCell);
                        }
                        else if (type.Equals(ScriptType.SPAN))
                        {
                            SpanTagParser(tagAttr.Value, ref htmlCell);
                        }
                        break;
                    case Attr.ROWSPAN:
                        // Convert.ToInt32 throws FormatException on non-numeric spans.
                        htmlCell.RowSpan = Convert.ToInt32(tagAttr.Value);
                        break;
                    case Attr.COLSPAN:
                        htmlCell.ColSpan = Convert.ToInt32(tagAttr.Value);
                        break;
                    case Attr.VALIGN:
                        htmlCell.Style.Alignment.AlignV = htmlCell.Style.GetAlignmentV(tagAttr.Value);
                        break;
                    // height and width are also read as plain tag attributes, given in pt, in px
                    // or as bare numbers.
                    case Style.HEIGHT:
                        htmlCell.Height = RemovePT(tagAttr.Value);
                        break;
                    case Style.WIDTH:
                        htmlCell.Width = RemovePT(tagAttr.Value);
                        break;
                    default:
                        Trace.WriteLine("HtmlParseMgr::GetAttributeFromTag::UnDefined Type : " + tagAttr.Name);
                        break;
                }
            }
        }

        private void ApplyBaseStyle(string type, string value, ref HtmlCell htmlCell)
        {
            foreach (BaseStyle style in baseStyleList)
            {
                // The first rule with the same tag type and class wins; since BaseStyle keeps only
                // p as a type, only p tags match.
                if (type.Equals(style.BaseType) && style.ClassName == value)
                {
                    htmlCell.Style.Alignment.AlignH = style.htmlStyle.Alignment.AlignH;
                    htmlCell.Style.Font = style.htmlStyle.Font;
                    line_height = style.LineHeight;
                    break;
                }
            }
        }

        /// <summary>
        /// px, pt가 붙은 크기를 float값으로 반환
        /// </summary>
        /// <param name="value">크기</param>
        /// <returns>float형으로 반환</returns>
        internal static float RemovePT(string value)
        {
            // Pixels are turned into points using the screen DPI, read from a temporary control's
            // Graphics; both are disposed after use.
            int nPX = value.IndexOf("px");
            if (nPX != -1)
            {
                float dpiX = 0.0f;

                using (Control c = new Control())
                using (Graphics graphics = c.CreateGraphics())
                {
                    dpiX = graphics.DpiX;
                }

                // points = px × 72 / DPI: "16px" at 96 DPI gives 16 × 72 / 96 = 12.
                return float.Parse(value.Remove(nPX)) * 72 / dpiX;
            }

            int nPT = value.IndexOf("pt");
            if (nPT != -1)
            {
                return (float)Convert.ToDouble(value.Remove(nPT));
            }

            // A bare number is taken as points; parsing follows the current culture, and text that
            // is not a number throws FormatException.
            return (float)Convert.ToDouble(value);
        }

        private DashStyle GetDashStyle(string szStyle)
        {
            DashStyle dStyle = DashStyle.Solid;

            switch (szStyle.ToLower())
            {
                // double gets no DashStyle here and stays Solid, as do unknown styles after being
                // traced.
                case Style.DASH_DOUBLE:
                    break;
                case Style.DASH_SOLID:
                    dStyle = DashStyle.Solid;
                    break;
                case Style.DASH_DASHED:
                    dStyle = DashStyle.Dash;
                    break;
                case Style.DASH_DOTTED:
                    dStyle = DashStyle.Dot;
                    break;
                default:
                    Trace.WriteLine("HtmlParseMgr::GetDashStyle::UnDefined Type : " + szStyle);
                    break;
            }

            return dStyle;
        }

        /// <summary>
        /// FontStyle정보를 설정
        /// </summary>
        /// <param name="fontStyle">FontStyle</param>
        /// <param name="value">설정할 FontStyle값</param>
        private void SetFontStyle(ref FontStyle fontStyle, string value)
        {
            value = RemoveDQM(value);

            // Values other than the four listed, such as normal, leave fontStyle unchanged.
            switch (value.ToLower())
            {
                case Style.FONTSTYLE_BOLD:
                    fontStyle |= FontStyle.Bold;
                    break;
                case Style.FONTSTYLE_ITALIC:
                    fontStyle |= FontStyle.Italic;
                    break;
                case Style.FONTSTYLE_STRIKEOUT:
                    fontStyle |= FontStyle.Strikeout;
                    break;
                case Style.FONTSTYLE_UNDERLINE:
                    fontStyle |= FontStyle.Underline;
                    break;
            }
        }

        /// <summary>
        /// 문자열내 " 문자열 삭제
        /// </summary>
        /// <param name="value">"가 포함된 문자열</param>
        /// <returns>"가 제거된 문자열</returns>
        private string RemoveDQM(string value)
        {
            return value.Replace("\"", "");
        }

        /// <summary>
        /// TD TAG 파서
        /// </summary>
        /// <param name="styleTag">style속성내용</param>
        /// <param name="htmlCell">새로운 HtmlCell객체</param>
        private void TdTagParser(string styleTag, ref HtmlCell htmlCell)
        {
            string[] sArry1 = styleTag.Split(';');
            foreach (string sVal in sArry1)
            {
                if (!string.IsNullOrEmpty(sVal))
                {
                    string trimVal = sVal;
                    trimVal = trimVal.TrimStart(' ');
                    trimVal = trimVal.TrimEnd(' ');

                    // Parts are read by position, so no space may follow the colon:
                    // "border-top:solid #000000 1.0pt" splits into four parts, while "border-top:
                    // solid …" gets an empty second part.
                    string[] sArry2 = trimVal.Split(':', ' ');

                    switch (sArry2[0].ToLower())
                    {
                        case Style.WIDTH:
                            htmlCell.Width = RemovePT(sArry2[1]);
                            break;
                        case Style.HEIGHT:
                            htmlCell.Height = RemovePT(sArry2[1]);
                            break;
                        case Style.BACKGROUND:
                            htmlCell.Style.BackColor = ColorTranslator.FromHtml(sArry2[1]);
                            break;
                        #region  border

                        case Style.BORDER_TOP:
                            // The shorthand is taken only in the order style, color, width, with
                            // exactly four parts; a style of none skips it.
                            if (sArry2[1] != Style.NONE && sArry2.Length == 4)
                            {
                                htmlCell.Style.Borders.TopBorder.LineDashStyle = GetDashStyle(sArry2[1]);
                                htmlCell.Style.Borders.TopBorder.LineColor = ColorTranslator.FromHtml(sArry2[2]);
                                htmlCell.Style.Borders.TopBorder.LineWeight = RemovePT(sArry2[3]);
                            }
                            break;
                        case Style.BORDER_LEFT:
                            if (sArry2[1] != Style.NONE && sArry2.Length == 4)
                            {
                                htmlCell.Style.Borders.LeftBorder.LineDashStyle = GetDashStyle(sArry2[1]);
                                htmlCell.Style.Borders.LeftBorder.LineColor = ColorTranslator.FromHtml(sArry2[2]);
                                htmlCell.Style.Borders.LeftBorder.LineWeight = RemovePT(sArry2[3]);
                            }
                            break;
                        case Style.BORDER_RIGHT:
                            if (sArry2[1] != Style.NONE && sArry2.Length == 4)
                            {
                                htmlCell.Style.Borders.RightBorder.LineDashStyle = GetDashStyle(sArry2[1]);
                                htmlCell.Style.Borders.RightBorder.LineColor = ColorTranslator.FromHtml(sArry2[2]);
                                htmlCell.Style.Borders.RightBorder.LineWeight = RemovePT(sArry2[3]);
                            }
                            break;
                        case Style.BORDER_BOTTOM:
                            if (sArry2[1] != Style.NONE && sArry2.Length == 4)
                            {
                                htmlCell.Style.Borders.BottomBorder.LineDashStyle = GetDashStyle(sArry2[1]);
                                htmlCell.Style.Borders.BottomBorder.LineColor = ColorTranslator.FromHtml(sArry2[2]);
                                htmlCell.Style.Borders.BottomBorder.LineWeight = RemovePT(sArry2[3]);
                            }
                            break;
                        case Style.BORDER_LEFT_WIDTH:
                            htmlCell.Style.Borders.LeftBorder.LineWeight = RemovePT(sArry2[1]);
                            break;
                        case Style.BORDER_LEFT_COLOR:
                            htmlCell.Style.Borders.LeftBorder.LineColor = ColorTranslator.FromHtml(sArry2[1]);
                            break;
                        case Style.BORDER_LEFT_STYLE:
                            if (sArry2[1] != Style.NONE)
                            {
                                htmlCell.Style.Borders.LeftBorder.LineDashStyle = GetDashStyle(sArry2[1]);
                            }
                            else
                            {
                                // A none style removes the border by setting its weight to 0.
                                htmlCell.Style.Borders.LeftBorder.LineWeight = 0;
                            }
                            break;
                        case Style.BORDER_RIGHT_WIDTH:
                            htmlCell.Style.Borders.RightBorder.LineWeight = RemovePT(sArry2[1]);
                            break;
                        case Style.BORDER_RIGHT_COLOR:
                            htmlCell.Style.Borders.RightBorder.LineColor = ColorTranslator.FromHtml(sArry2[1]);
                            break;
                        case Style.BORDER_RIGHT_STYLE:
                            if (sArry2[1] != Style.NONE)
                            {
                                htmlCell.Style.Borders.RightBorder.LineDashStyle = GetDashStyle(sArry2[1]);
                            }
                            else
                            {
                                htmlCell.Style.Borders.RightBorder.LineWeight = 0;
                            }
                            break;
                        case Style.BORDER_TOP_WIDTH:
                            htmlCell.Style.Borders.TopBorder.LineWeight = RemovePT(sArry2[1]);
                            break;
                        case Style.BORDER_TOP_COLOR:
                            htmlCell.Style.Borders.TopBorder.LineColor = ColorTranslator.FromHtml(sArry2[1]);
                            break;
                        case Style.BORDER_TOP_STYLE:
                            if (sArry2[1] != Style.NONE)
                            {
                                htmlCell.Style.Borders.TopBorder.LineDashStyle = GetDashStyle(sArry2[1]);
                            }
                            else
                            {
                                htmlCell.Style.Borders.TopBorder.LineWeight = 0;
                            }
                            break;
                        case Style.BORDER_BOTTOM_WIDTH:
                            htmlCell.Style.Borders.BottomBorder.LineWeight = RemovePT(sArry2[1]);
                            break;
                        case Style.BORDER_BOTTOM_COLOR:
                            htmlCell.Style.Borders.BottomBorder.LineColor = ColorTranslator.FromHtml(sArry2[1]);
                            break;
                        case Style.BORDER_BOTTOM_STYLE:
                            if (sArry2[1] != Style.NONE)
                            {
                                htmlCell.Style.Borders.BottomBorder.LineDashStyle = GetDashStyle(sArry2[1]);
                            }
                            else
                            {
                                htmlCell.Style.Borders.BottomBorder.LineWeight = 0;
                            }
                            break;
	                    #endregion
                        default:
                            Trace.WriteLine("HtmlParseMgr::TdTagParser::UnDefined Type : " + sArry2[0]);
                            break;
                    }
                }
            }
        }

        private void PTagParser(string styleTag, ref HtmlCell htmlCell)
        {
            string[] sArry1 = styleTag.Split(';');
            foreach (string sVal in sArry1)
            {
                if (!string.IsNullOrEmpty(sVal))
                {
                    // Declarations here are not trimmed, so a key preceded by a space after ';' is
                    // not recognised and is traced.
                    string[] sArry2 = sVal.Split(':', ' ');

                    switch (sArry2[0].ToLower())
                    {
                        case Style.BACKGROUND:
                            break;
                        case Style.TEXT_ALIGN:
                            htmlCell.Style.Alignment.AlignH = htmlCell.Style.GetAlignmentH(sArry2[1]);
                            break;
                        default:
                            Trace.WriteLine("HtmlParseMgr::PTagParser::UnDefined Type : " + sArry2[0]);
                            break;
                    }
                }
            }
        }

        private void SpanTagParser(string styleTag, ref HtmlCell htmlCell)
        {
            // Name and size start from the cell's font, so a span without them keeps the earlier
            // values; the style starts as Regular and is rebuilt from this span alone.
            string fName = htmlCell.Style.Font.Name;
            float fSize = htmlCell.Style.Font.Size;
            FontStyle fontStyle = FontStyle.Regular;

            string[] sArry1 = styleTag.Split(';');
            foreach (string sVal in sArry1)
            {
                if (!string.IsNullOrEmpty(sVal))
                {
                    string[] sArry2 = sVal.Split(':', ' ');

                    switch (sArry2[0].ToLower())
                    {
                        case Style.BACKGROUND:
                            break;
                        case Style.MSO_FONT_FAMILY:
                            // Read from the whole declaration rather than the split parts so that
                            // names with spaces survive; quotes, spaces and single quotes around
                            // the name are removed, so 'My Font' becomes My Font.
                            fName = RemoveDQM(sVal.Substring(sVal.IndexOf(':') + 1)).Trim().Trim('\'').Trim();
                            break;
                        case Style.FONT_SIZE:
                            fSize = RemovePT(sArry2[1]);
                            break;
                        case Style.COLOR:
                            string colorValue = RemoveDQM(sArry2[1]);
                            htmlCell.Style.FontColor = ColorTranslator.FromHtml(colorValue);
                            break;
                        case Style.FONT_STYLE:
                        case Style.FONT_WEIGHT:
                            SetFontStyle(ref fontStyle, sArry2[1]);
                            break;
                        default:
                            Trace.WriteLine("HtmlParseMgr::SpanTagParser::UnDefined Type : " + sArry2[0]);
                            break;
                    }
                }
            }

            if ((fStyle & FStyle.UNDERLINE) != 0)
            {
                SetFontStyle(ref fontStyle, Style.FONTSTYLE_UNDERLINE);
            }

            if ((fStyle & FStyle.STRIKEOUT) != 0)
            {
                SetFontStyle(ref fontStyle, Style.FONTSTYLE_STRIKEOUT);
            }

            // Replaces the cell's font, so when a cell has several spans the last one decides its
            // font.
            htmlCell.Style.Font = new Font(fName, fSize, fontStyle);
        }

        /// <summary>
        /// 값을 추가하면서 \r\n를 만나면 한줄을 차지했다고 생각해서 Height를 키워줌
        /// </summary>
        /// <param name="fontHeight">폰트의 높이</param>
        private void ChangeHeight(float fontHeight)
        {
            // If the cell is shorter than the font height, the pending height is font height ×
            // line-height factor × row span (at least 1), for example 12 × 1.6 × 2 = 38.4;
            // otherwise it is the cell's own height.
            if (currentCell.Height < fontHeight)
            {
                cell_height = fontHeight * line_height * (currentCell.RowSpan > 0 ? currentCell.RowSpan : 1);
            }
            else
                cell_height = currentCell.Height;
        }
    }
}
