/*
 * Turns a report-definition script into grid cell layout data, and round-trips that script through
 * an external designer program. GetRDCellInfos splits the script into statements at newlines that
 * fall outside double quotes. It hands each statement to MakeCellInfo, which tokenizes it and
 * fills fields by argument position. FONT and LINETYPE statements update a running font and
 * per-side line style that GetRDCellInfos keeps across statements, and each later CELL statement
 * copies it. After parsing, a second pass sizes merged cells. button1_Click sends RDScript to the
 * designer and reads the edited script back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class RDImp
    {
        public RDImp()
        {
        }

        /// <summary>
        /// Set through RDScript and replaced by button1_Click with the text the designer saved.
        /// GetRDCellInfos does not read it, so callers pass the script in themselves.
        /// </summary>
        private string _script;
        public string RDScript
        {
            get { return _script; }
            set { _script = value; }
        }

        /// <summary>
        /// Fixed hand-off file shared with the external designer. FilePath exposes it read-only,
        /// and button1_Click deletes it after every run.
        /// </summary>
        private string _filePath = @"c:\OneGridRD.rdf";
        public string FilePath
        {
            get { return _filePath; }
        }

        #region public
        /// <summary>
        /// Bounds of a cell or of the whole report. width and height are derived as right - left
        /// and bottom - top. realCellWidth and realCellHeight are filled only by the merge pass in
        /// GetRDCellInfos. lineWidth reuses this struct as per-side widths and only uses left,
        /// right, top and bottom.
        /// </summary>
        public struct rect
        {
            public int left;
            public int right;
            public int top;
            public int bottom;
            public int width;
            public int height;
            public int realCellWidth;
            public int realCellHeight;
        }

        /// <summary>
        /// Per-side border colors, set by argument 3 of a LINETYPE statement for the side chosen by
        /// its argument 0.
        /// </summary>
        public struct rectColor
        {
            public System.Drawing.Color left;
            public System.Drawing.Color right;
            public System.Drawing.Color top;
            public System.Drawing.Color bottom;
        }

        /// <summary>
        /// Result of GetRDCellInfos. rdRect is the bounding box of all CELL statements. rowCount
        /// and colCount end one above the largest row and col seen. cellInfoList keeps the CELL
        /// statements in script order.
        /// </summary>
        public class RDInfo
        {
            public rect rdRect;
            public int rowCount = 0;
            public int colCount = 0;
            public System.Collections.Generic.List<RDCellInfo> cellInfoList = new System.Collections.Generic.List<RDCellInfo>();
        }

        /// <summary>
        /// A null script gives a result with sentinel bounds and zero counts. FormatException from
        /// int.Parse inside MakeCellInfo is not caught here and reaches the caller.
        /// </summary>
        public RDInfo GetRDCellInfos(string script)
        {
            RDInfo rdInfo = new RDInfo();
            // Left and top start high so that the first CELL's Math.Min replaces them, while right
            // and bottom start at 0 for Math.Max. With no CELL statements they keep these values,
            // and the width and height computed below come out negative.
            rdInfo.rdRect.left = 9999999;
            rdInfo.rdRect.top = 9999999;

            if (script != null)
            {
                // Running style shared by all statements. FONT and LINETYPE statements change
                // these through ref. Each CELL statement copies them at its first argument, and
                // because they are structs, a cell keeps what it copied even when later statements
                // change them. FONT and LINETYPE lines must therefore come before the cells they
                // style.
                LogFont logFont = new LogFont();
                PenStyleRect lineStyle = new PenStyleRect();
                rect lineWidth = new rect();
                rectColor lineColor = new rectColor();

                // bIsString carries across characters of one statement. A newline between double
                // quotes therefore stays inside the statement instead of ending it.
                bool bIsString = false;
                string cell = string.Empty;
                for (int i = 0; i < script.Length; i++)
                {
                    cell = string.Empty;
                    // Collect one statement up to a newline outside quotes. The quote characters
                    // are kept, so that MakeCellInfo can see them. The for loop's i++ then steps
                    // over the newline.
                    while (i < script.Length && (bIsString == true || script[i] != '\n'))
                    {

                        char c = script[i];
                        c.ToString();

                        if (script[i] == '"')
                        {
                            bIsString = !bIsString;
                        }
                        cell += script[i++]; 
                    }

                    // Blank lines produce nothing. Every other line gets a fresh RDCellInfo, and
                    // FONT and LINETYPE lines still update the running style and possibly rdInfo.
                    if (cell.Length > 0)
                    {
                        RDCellInfo cellInfo = new RDCellInfo();

                        MakeCellInfo(cell, rdInfo, cellInfo, ref logFont, ref lineStyle, ref lineWidth, ref lineColor);

                        // Only statements whose raw text contains CELL( are kept. The test is a
                        // plain substring match on the whole line.
                        if (cell.IndexOf("CELL(") >= 0)
                            rdInfo.cellInfoList.Add(cellInfo);
                    }
                }

                // row and col hold the largest index seen, so adding one makes a count. For
                // example, a largest row of 4 gives rowCount 5. With a non-null script and no
                // cells, both counts end at 1.
                rdInfo.colCount++;
                rdInfo.rowCount++;

                rdInfo.rdRect.width = rdInfo.rdRect.right - rdInfo.rdRect.left;
                rdInfo.rdRect.height = rdInfo.rdRect.bottom - rdInfo.rdRect.top;


                // Second pass. A cell without P_JOIN_ATTR uses its own size. A P_JOIN_ATTR cell
                // takes its width from another cell in the same col that lacks P_JOIN_ATTR, and
                // its height from such a cell in the same row. For example, a merged cell in col 3
                // gets width 80 from a plain cell at col 3 that is 80 wide.
                for (int j = 0; j < rdInfo.cellInfoList.Count; j++)
                {
                    bool bIsWidth = false;
                    bool bIsHeight = false;
                    if ((rdInfo.cellInfoList[j].cellAttr & CellAttr.P_JOIN_ATTR) == CellAttr.P_JOIN_ATTR)
                    {

                        // The scan stops only when both values are set. Until then, a later match
                        // in the same col or row overwrites an earlier one. If no match exists,
                        // the value stays 0.
                        for (int z = 0; z < rdInfo.cellInfoList.Count; z++)
                        {
                            if (z != j &&
                                rdInfo.cellInfoList[j].col == rdInfo.cellInfoList[z].col &&
                                (rdInfo.cellInfoList[z].cellAttr & CellAttr.P_JOIN_ATTR) != CellAttr.P_JOIN_ATTR)
                            {
                                rdInfo.cellInfoList[j].rect.realCellWidth = rdInfo.cellInfoList[z].rect.width;
                                bIsWidth = true;
                            }
                            if (z != j &&
                                rdInfo.cellInfoList[j].row == rdInfo.cellInfoList[z].row &&
                                (rdInfo.cellInfoList[z].cellAttr & CellAttr.P_JOIN_ATTR) != CellAttr.P_JOIN_ATTR)
                            {
                                rdInfo.cellInfoList[j].rect.realCellHeight = rdInfo.cellInfoList[z].rect.height;
                                bIsHeight = true;
                            }

                            if (bIsWidth == true && bIsHeight == true)
                                break;
                        }
                    }
                    else
                    {
                        rdInfo.cellInfoList[j].rect.realCellWidth = rdInfo.cellInfoList[j].rect.width;
                        rdInfo.cellInfoList[j].rect.realCellHeight = rdInfo.cellInfoList[j].rect.height;

                    }
                }
            }
             

            return rdInfo;
        }
        #endregion

         
        /// <summary>
        /// Each value is one plus the keyword's index in szTokens in MakeCellInfo: CELL, FONT,
        /// LINETYPE. The two orders must stay in step.
        /// </summary>
        private enum TokenType
        {
            S_CELL = 1,
            S_FONT = 2,
            S_LINE = 3,
        }

        /// <summary>
        /// Data for one CELL statement. MakeCellInfo fills each field from the argument at a fixed
        /// position. font, lineStyle, lineWidth and lineColor are copies of the running style taken
        /// when the statement's first argument was read.
        /// </summary>
        public class RDCellInfo
        {
            public int row;
            public int col;
            public LogFont font;
            public rect rect;
            public System.Drawing.Color bkColor;
            public bool bBkMode;
            public System.Drawing.Color textColor;
            public int brushType;
            public string cellID;
            public LineAttr lineAttr;
            public CellAttr cellAttr;
            public DrawTextAlign align;
            public string text;
            public string format;
            public string mask;
            public PenStyleRect lineStyle;
            public rect lineWidth;
            public rectColor lineColor;
            public string tooltipText;
            public int maxLength;
            public int maxDecimalLength;
            public CellType cellType;
            public bool autoSkip;
            public bool isNumberOnly;
            public bool hangul; 
            public bool isFixed;
            public bool isLinkable;
            public bool isTransparent;
            public CusCellColor cusCellColor;
        }

        /// <summary>
        /// Standard Win32 font weights. A FONT statement's argument 3 is stored as a plain int in
        /// LogFont.weight.
        /// </summary>
        public enum FontWeight
        {
            FW_NORMAL = 400, 
            FW_BOLD = 700, 
        }

        /// <summary>
        /// Flags with the Win32 DrawText values, used to build a cell's align from CELL argument
        /// 15. DT_TOP and DT_LEFT are zero, so an align with no other bit set reads as both.
        /// </summary>
        [Flags]
        public enum DrawTextAlign
        {
            DT_TOP = 0x00000000,
            DT_LEFT = 0x00000000,
            DT_CENTER = 0x00000001,
            DT_RIGHT = 0x00000002,
            DT_VCENTER = 0x00000004,
            DT_BOTTOM = 0x00000008,
            DT_WORDBREAK = 0x00000010,
            DT_SINGLELINE = 0x00000020,
            DT_EXPANDTABS = 0x00000040,
            DT_TABSTOP = 0x00000080,
            DT_NOCLIP = 0x00000100,
            DT_EXTERNALLEADING = 0x00000200,
            DT_CALCRECT = 0x00000400,
            DT_NOPREFIX = 0x00000800,
            DT_INTERNAL = 0x00001000,
            DT_VERTICAL = 0x00400000,
        }

        /// <summary>
        /// Parsed from CELL argument 13. The merge pass in GetRDCellInfos reads P_JOIN_ATTR.
        /// </summary>
        [Flags]
        public enum CellAttr
        {
            P_JOIN_ATTR = 0x00000004,                      /* 개체 자신이 합쳐진 셀중 대표이다 */
            P_JOINED_ATTR = 0x00000008,                      /* 개체 자신은 합침 셀이다.         */
            NORMAL_CELL_TYPE = 0x00001000,                      /* 일반적 셀                        */
            HEADER_CELL_TYPE = 0x00000010,                      /* 머리글 셀                        */
            DATA_CELL_TYPE = 0x00000020,                      /* 레포트 몸체                      */
            GROUPSUBTOTAL_CELL_TYPE = 0x00000040,                      /* 예외  그룹 부분합               */
            PAGESUBTOTAL_CELL_TYPE = 0x00000080,                      /* 예외  페이지 합계               */
            SUMTOTAL_CELL_TYPE = 0x00000100,                      /* 예외  합계                      */
            GROUPSUBTOTALENDPAGE_CELL_TYPE = 0x00000200,                    /* 예외  간지용 그룹 부분합        */
        }

        /// <summary>
        /// Parsed from CELL argument 14, one flag per bit.
        /// </summary>
        [Flags]
        public enum LineAttr
        {
            LEFT_LINE = 0x00000001,
            RIGHT_LINE = 0x00000002,
            TOP_LINE = 0x00000004,
            BOTTOM_LINE = 0x00000008,
            PAINT_START_LINE = 0x00001000,
        }

        /// <summary>
        /// Set from CELL argument 16 and then adjusted by mask codes in argument 28. Most of those
        /// codes clear competing bits so that one display kind remains.
        /// </summary>
        [Flags]
        public enum CellType
        {
            STATIC = 0x00000001,
            NUMERIC_EIDT = 0x00000002,
            ALPAH_EDIT = 0x00000004,
            EDIT_SKIP = 0x00000008,
            TITLE = 0x00000010,
            MULTILINE = 0x00000020,
        }
        /// <summary>
        /// Chosen by the F1 to F5 mask codes, whose digit is cast to this enum.
        /// </summary>
        public enum CusCellColor
        {
	    TEST1 = 1,
  	    TEST2 = 2,
  	    TEST3 = 3,
  	    TEST4 = 4,
        }

        /// <summary>
        /// Running font. FONT arguments 0 to 8 fill these fields in declaration order, from height
        /// to orientation, and each following CELL copies the result.
        /// </summary>
        public struct LogFont
        {
            public int height;
            public int width;
            public string faceName;
            public int weight;
            public bool italic;
            public bool underline;
            public bool strikeOut;
            public int escapement;
            public int orientation;
        }

        /// <summary>
        /// Win32 pen style values. LINETYPE argument 1 is matched against them.
        /// </summary>
        public enum PenStyle
        {
            PS_SOLID = 0,
            PS_DASH = 1,
            PS_DOT = 2,
            PS_DASHDOT = 3,
            PS_DASHDOTDOT = 4,
            PS_NULL = 5,
            PS_INSIDEFRAME = 6,
            PS_USERSTYLE = 7,
            PS_ALTERNATE = 8,
        };

        /// <summary>
        /// Pen style per cell side, with the side picked by LINETYPE argument 0.
        /// </summary>
        public struct PenStyleRect
        {
            public PenStyle left;
            public PenStyle right;
            public PenStyle top;
            public PenStyle bottom;
        }

        #region 실행
        /// <summary>
        /// Round-trip with the external designer. The program path comes from the ExePath registry
        /// value under the current user. The script is written to FilePath in the system default
        /// encoding, and the designer is started with the quoted path. After it exits, the file is
        /// read back into RDScript and deleted.
        /// </summary>
        public void button1_Click(object sender, EventArgs e)
        { 
            try
            {

                 

                // OpenSubKey returns null for an absent key. Any exception that follows ends in
                // the catch below as a message box.
                Microsoft.Win32.RegistryKey rsoftware = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\ZalviNix");
                object o = rsoftware.OpenSubKey("DzReportDesigner").GetValue("ExePath");
                string filePath = _filePath;


                // With no script, nothing is written first. The read below then depends on a file
                // the designer left at that path; if none exists, ReadAllText throws and the
                // message box reports it.
                if (_script != null && _script != "")
                {
                    System.IO.File.WriteAllText(_filePath, _script,Encoding.Default);
                }
                System.Diagnostics.Process myProcess = System.Diagnostics.Process.Start((string)o, "\"" + filePath + "\"");
                // Blocks the calling thread until the designer closes, so the file is complete
                // before it is read.
                myProcess.WaitForExit();

                string rdf = System.IO.File.ReadAllText(filePath, Encoding.Default);
                _script = rdf;

                // The file is deleted here and again in finally, so it is removed whether or not
                // an exception occurred.
                if (System.IO.File.Exists(_filePath))
                    System.IO.File.Delete(_filePath);

            }
            catch (Exception ex)
            {
                // Every failure, whether from the registry, the process or file access, is shown
                // to the user and swallowed. RDScript keeps its earlier value when the read did
                // not happen.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (System.IO.File.Exists(_filePath))
                    System.IO.File.Delete(_filePath);
            }
        }
        #endregion

        #region MakeCellInfo
        /// <summary>
        /// Tokenizes one statement at '(', ',' and ')' outside double quotes, and drops the quote
        /// characters. Tokens before a keyword are only compared against szTokens. After the
        /// keyword, each token is an argument whose position nState selects the field. For example,
        /// CELL(10,20,110,40,...) sets left 10, top 20, right 110 and bottom 40. Numeric arguments
        /// that are empty or not numbers make int.Parse throw.
        /// </summary>
        private void MakeCellInfo(string script, RDInfo rdInfo, RDCellInfo cellInfo, ref LogFont logFont, ref PenStyleRect lineStyle, ref rect lineWidth, ref rectColor lineColor)
        {
            string cell;
            char c;

            // -1 until the keyword is found. After that it is the zero-based index of the next
            // argument.
            int nState = -1;


            // Tokens are compared exactly, without trimming or case folding. A keyword with
            // leading spaces or in lower case is not recognized.
            string[] szTokens = new string[] { "CELL", "FONT", "LINETYPE" };
            int nToken = 0;
            int nCount = szTokens.Length;
            int iTokenType = 0;

            // Inside-quotes flag. Quoted text keeps its delimiters, which is how a text or mask
            // argument can hold commas and parentheses.
            bool bFlag = false; 
            int nLine = 0;

            // Search order for the LINETYPE style step. PS_SOLID is also the fallback for values
            // not listed.
            PenStyle[] Masks = new PenStyle[] {   PenStyle.PS_SOLID,
                                        PenStyle.PS_DASH,
                                        PenStyle.PS_DOT,
                                        PenStyle.PS_DASHDOT,
                                        PenStyle.PS_DASHDOTDOT,
                                        PenStyle.PS_NULL,
                                        PenStyle.PS_INSIDEFRAME,
                                        PenStyle.PS_USERSTYLE,
                                        PenStyle.PS_ALTERNATE};
            int i;
            // Reset on every call, although each statement already gets a fresh RDCellInfo from
            // GetRDCellInfos.
            cellInfo.autoSkip = false;
            cellInfo.isNumberOnly = false;

            for (i = 0; i < script.Length; i++)
            {
                cell = string.Empty;
                 // Collect one token up to the next delimiter outside quotes. The for loop's i++
                 // then skips the delimiter.
                 while (i < script.Length && (bFlag == true || !(script[i] == '(' || script[i] == ',' || script[i] == ')')))
                 {
                     c = script[i];
                     if (c == '"')
                     {
                         bFlag = !bFlag;
                     }
                     else
                     {
                         cell += script[i];
                     }
                     i++;
                 } 

                // Text before the keyword, such as a leading label, is skipped without effect.
                if (nToken == 0)
                {
                    for (int n = 0; n < nCount; n++)
                    {
                        if (cell == szTokens[n])
                        {
                            nToken = n + 1;
                            nState = 0;
                            cell = "";
                            break;
                        }
                    }
                }
                else // CELL(
                {
                    int len = cell.Length;

                    // A token that runs to the end of the statement without a delimiter is
                    // dropped. This covers a trailing carriage return after the closing
                    // parenthesis, and also the last argument of a statement that lacks ')'.
                    if (i >= script.Length)
                        return ;

                    switch (nState)
                    {
                        // For CELL, the first argument also snapshots the running line style and
                        // font. FONT and LINETYPE statements therefore affect only the cells after
                        // them.
                        case 0:
                            if (nToken == (int)TokenType.S_CELL)
                            {
                                cellInfo.rect.left = int.Parse(cell);

		                        cellInfo.lineColor = lineColor ;
		                        cellInfo.lineStyle = lineStyle ;
		                        cellInfo.lineWidth = lineWidth ;

                                cellInfo.font = logFont;
                                // Report bounding box: left and top take the minimum over all
                                // cells, and right and bottom take the maximum.
                                rdInfo.rdRect.left = Math.Min(rdInfo.rdRect.left, cellInfo.rect.left);
                            }
                            else if (nToken == (int)TokenType.S_LINE)
                            {
                                // Side index for this LINETYPE: 0 is left, 1 right, 2 top and 3
                                // bottom. Any other value leaves every side unchanged in the steps
                                // below.
                                nLine = int.Parse(cell); 
                            }
                            else if (nToken == (int)TokenType.S_FONT)
                            {
                                logFont.height = int.Parse(cell);
                            }
                            break;
                        case 1:
                            if (nToken == (int)TokenType.S_CELL)
                            {
                                cellInfo.rect.top = int.Parse(cell);
                                rdInfo.rdRect.top = Math.Min(rdInfo.rdRect.top, cellInfo.rect.top);
                            }
                            else if (nToken == (int)TokenType.S_LINE)
                            {
                                int val1 = int.Parse(cell);
                                PenStyle ps = PenStyle.PS_SOLID;

                                // The listed style equal to the value wins: 2 gives PS_DOT, and
                                // an unlisted value leaves PS_SOLID.
                                for (int k = 0; k < Masks.Length; k++)
                                {
                                    if (val1 == (int)Masks[k])
                                    {
                                        ps = Masks[k];
                                        break;
                                    }
                                } 

                                if (nLine == 0) 
                                    lineStyle.left = ps;
                                else if (nLine == 1) 
                                    lineStyle.right = ps;
                                else if (nLine == 2) 
                                    lineStyle.top = ps;
                                else if (nLine == 3) 
                                    lineStyle.bottom = ps;
                            }
                            else if (nToken == (int)TokenType.S_FONT)
                            {
                                logFont.width = int.Parse(cell);
                            }
                            break;
                        case 2:
                            if (nToken == (int)TokenType.S_CELL)
                            {
                                cellInfo.rect.right = int.Parse(cell);
                                rdInfo.rdRect.right = Math.Max(rdInfo.rdRect.right, cellInfo.rect.right);
                            }
                            else if (nToken == (int)TokenType.S_LINE)
                            {
                                // LINETYPE argument 2 is the width for the chosen side.
                                int val1 = int.Parse(cell);

                                if (nLine == 0) 
                                    lineWidth.left = val1;
                                else if (nLine == 1) 
                                    lineWidth.right = val1;
                                else if (nLine == 2)
                                    lineWidth.top = val1;
                                else if (nLine == 3) 
                                    lineWidth.bottom = val1;
                            }
                            else if (nToken == (int)TokenType.S_FONT)
                            {
                                logFont.faceName = cell;
                            }
                            break;
                        case 3:
                            if (nToken == (int)TokenType.S_CELL)
                            {
                                cellInfo.rect.bottom = int.Parse(cell);
                                // width and height are computed when the bottom argument arrives,
                                // from the left, top and right read before it. For example,
                                // CELL(10,20,110,40,...) gives width 100 and height 20.
                                cellInfo.rect.width = cellInfo.rect.right - cellInfo.rect.left;
                                cellInfo.rect.height = cellInfo.rect.bottom - cellInfo.rect.top;
                                rdInfo.rdRect.bottom = Math.Max(rdInfo.rdRect.bottom, cellInfo.rect.bottom);
                            }
                            else if (nToken == (int)TokenType.S_LINE)
                            {
                                int val1 = int.Parse(cell);
                                // The low byte is red, the next is green and the next is blue,
                                // with full alpha. For example, 255 gives pure red and 0xFF0000
                                // gives pure blue.
                                System.Drawing.Color color = Color.FromArgb(255, val1 & 0x000000ff, (val1 & 0x0000ff00) >> 8, (val1 & 0x00ff0000) >> 16);

                                if (nLine == 0) 
                                    lineColor.left = color;
                                else if (nLine == 1) 
                                    lineColor.right = color;
                                else if (nLine == 2) 
                                    lineColor.top = color;
                                else if (nLine == 3) 
                                    lineColor.bottom = color;
                            }
                            else if (nToken == (int)TokenType.S_FONT)
                            {
                                logFont.weight = int.Parse(cell);
                            }
                            break;
                        // CELL argument 4 is consumed without being stored. For FONT it is italic,
                        // where any nonzero value means true.
                        case 4:
                            if (nToken == (int)TokenType.S_CELL)
                            {
                            }
                            else if (nToken == (int)TokenType.S_FONT)
                            {
                                logFont.italic = int.Parse(cell) == 0 ? false : true;
                            }
                            break;
                        case 5:
                            if (nToken == (int)TokenType.S_CELL)
                            {
                                int val1 = int.Parse(cell);
                                // Text color, using the same red-in-low-byte order as the LINETYPE
                                // color.
                                cellInfo.textColor = Color.FromArgb(255, val1 & 0x000000ff, (val1 & 0x0000ff00) >> 8, (val1 & 0x00ff0000) >> 16);
                            }
                            else if (nToken == (int)TokenType.S_FONT)
                            {
                                logFont.underline = int.Parse(cell) == 0 ? false : true;
                            }
                            break;
                        case 6:
                            if (nToken == (int)TokenType.S_CELL)
                            {
                                int val1 = int.Parse(cell);
                                // Background color, same byte order.
                                cellInfo.bkColor = Color.FromArgb(255, val1 & 0x000000ff, (val1 & 0x0000ff00) >> 8, (val1 & 0x00ff0000) >> 16);
                            }
                            else if (nToken == (int)TokenType.S_FONT)
                            {
                                logFont.strikeOut = int.Parse(cell) == 0 ? false : true;
                            }
                            break;
                        case 7:
                            if (nToken == (int)TokenType.S_CELL)
                            {
                                // Any nonzero value turns the background mode on.
                                cellInfo.bBkMode = int.Parse(cell) == 0 ? false : true;
                            }
                            else if (nToken == (int)TokenType.S_FONT)
                            {
                                logFont.escapement = int.Parse(cell);
                            }
                            break;
                        case 8:
                            if (nToken == (int)TokenType.S_CELL)
                            {
                            }
                            else if (nToken == (int)TokenType.S_FONT)
                            {
                                logFont.orientation = int.Parse(cell);
                            }
                            break;
                        // From here on, the token kind is not checked. Any statement with ten or
                        // more arguments writes these fields, although only CELL statements keep
                        // their RDCellInfo.
                        case 9:
                            cellInfo.brushType = int.Parse(cell);
                            break;
                        case 10:
                            break;
                        case 11:
                            // row and col also raise rdInfo's maxima, which GetRDCellInfos later
                            // turns into counts.
                            cellInfo.row = int.Parse(cell);
                            rdInfo.rowCount = Math.Max(rdInfo.rowCount, cellInfo.row);
                            break;
                        case 12:
                            cellInfo.col = int.Parse(cell);
                            rdInfo.colCount = Math.Max(rdInfo.colCount, cellInfo.col);
                            break;
                        case 13:
                            {
                                // Copy each listed flag that is present in the value and drop
                                // unlisted bits. For example, 0x1024 gives NORMAL_CELL_TYPE,
                                // DATA_CELL_TYPE and P_JOIN_ATTR.
                                CellAttr[] Bits =   {
											            CellAttr.P_JOIN_ATTR ,                    /* 개체 자신이 합쳐진 셀중 대표이다 */
											            CellAttr.P_JOINED_ATTR ,                  /* 개체 자신은 합침 셀이다.         */
											            CellAttr.NORMAL_CELL_TYPE ,                /* 일반적 셀                        */
											            CellAttr.HEADER_CELL_TYPE ,                /* 머리글 셀                        */
											            CellAttr.DATA_CELL_TYPE ,                  /* 레포트 몸체                      */
											            CellAttr.GROUPSUBTOTAL_CELL_TYPE ,         /* 예외  그룹 부분합               */
											            CellAttr.PAGESUBTOTAL_CELL_TYPE ,          /* 예외  페이지 합계               */
											            CellAttr.SUMTOTAL_CELL_TYPE ,              /* 예외  합계                      */
											            CellAttr.GROUPSUBTOTALENDPAGE_CELL_TYPE    /* 예외  간지용 그룹 부분합        */
										            };

                                int val1 = int.Parse(cell);

                                for (int k = 0; k < Bits.Length; k++)
                                {
                                    if ((val1 & (int)Bits[k]) > 0)
                                        cellInfo.cellAttr |= Bits[k];
                                }
                                break;
                            }
                        case 14:
                            {
                                // The same bit copy for border flags. For example, 5 gives
                                // LEFT_LINE and TOP_LINE.
                                LineAttr[] Bits = {
											            LineAttr.LEFT_LINE,     
											            LineAttr.RIGHT_LINE,    
											            LineAttr.TOP_LINE,      
											            LineAttr.BOTTOM_LINE,   
											            LineAttr.PAINT_START_LINE
										            };

                                int val1 = int.Parse(cell);

                                for (int k = 0; k < Bits.Length; k++)
                                {
                                    if ((val1 & (int)Bits[k]) > 0)
                                        cellInfo.lineAttr |= Bits[k];
                                }
                                break;
                            }
                        case 15:
                            {
                                // DT_TOP and DT_LEFT are zero and never pass the test, and adding
                                // them would change nothing. For example, 0x25 gives DT_CENTER,
                                // DT_VCENTER and DT_SINGLELINE.
                                DrawTextAlign[] Bits = { 
                                             DrawTextAlign.DT_TOP, DrawTextAlign.DT_LEFT,   DrawTextAlign.DT_CENTER,   
                                             DrawTextAlign.DT_RIGHT,   DrawTextAlign.DT_VCENTER,      DrawTextAlign.DT_BOTTOM ,  
                                             DrawTextAlign.DT_WORDBREAK, DrawTextAlign.DT_SINGLELINE,    DrawTextAlign.DT_EXPANDTABS ,  
                                             DrawTextAlign.DT_TABSTOP , DrawTextAlign.DT_NOCLIP ,     DrawTextAlign.DT_EXTERNALLEADING ,  
                                             DrawTextAlign.DT_CALCRECT , DrawTextAlign.DT_NOPREFIX ,  DrawTextAlign.DT_INTERNAL ,  
                                             DrawTextAlign.DT_VERTICAL
                                };

                                int val1 = int.Parse(cell);

                                for (int k = 0; k < Bits.Length; k++)
                                {
                                    if ((val1 & (int)Bits[k]) > 0)
                                        cellInfo.align |= Bits[k];
                                }
                                break;
                            }
                        case 16:
                            cellInfo.text = "";
                            // An argument that starts with a single '@' is a field id. It gets no
                            // visible text, numeric editing with maxLength 17 and no decimals, and
                            // the id goes in cellID. Anything else, including text starting with
                            // '@@', is static text.
                            if (cell.Length >= 2 && cell[0] == '@' && cell[1] != '@')
                            {
                                cellInfo.maxLength = 17;
                                cellInfo.maxDecimalLength = 0;
                                cellInfo.cellType |= CellType.NUMERIC_EIDT;
                                cellInfo.cellID = cell;
                            }
                            else
                            {
                                cellInfo.text = cell;
                                // Escape handling. A real newline first becomes the two characters
                                // backslash r. Then the written sequences backslash r backslash n,
                                // and backslash r alone, become CR LF, and backslash n becomes LF.
                                // For example, the written text a, backslash n, b ends as a, LF,
                                // b.
                                cellInfo.text = cellInfo.text.Replace("\n", "\\r");
                                cellInfo.text = cellInfo.text.Replace("\\r\\n", "\r\n");
                                cellInfo.text = cellInfo.text.Replace("\\n", "\n");
                                cellInfo.text = cellInfo.text.Replace("\\r", "\r\n");
                                cellInfo.cellType |= CellType.STATIC;
                            }
                            break;
                        case 17:
                            cellInfo.format = cell;
                            break;
                        case 18:
                            break;
                        case 19:
                            break;
                        case 20:
                            break;
                        case 21:
                            // An empty argument falls back to the text when it starts with '@';
                            // for example, the static text @@x becomes cellID @@x. A non-empty
                            // argument replaces any id set by argument 16.
                            if (cell.Length == 0)
                            {
                                if (cellInfo.text.Length > 0 && cellInfo.text[0] == '@') cellInfo.cellID = cellInfo.text;
                            }
                            else
                            {
                                cellInfo.cellID = cell;
                            }
                            break;
                        // Arguments 18 to 20, 22 to 27 and 29 have no effect. The mask is a list
                        // of codes separated by '@', '(', ',' and ')', applied left to right so
                        // that later codes override earlier ones. For example, @S@E9(10,2) ends as
                        // a numeric edit with maxLength 10 and maxDecimalLength 2. It survives the
                        // outer tokenizer only when quoted in the script.
                        case 28: // Mask
                            cellInfo.mask = cell;
                            string str = string.Empty;
                            string strOff = string.Empty;
                            string strFix = string.Empty;
                            int cusColor = 0;

                            for (int j = 0; j < cell.Length; j++)
                            {
                                str = "";
                                strOff = "";

                                while (j < cell.Length && !(cell[j] == '@' || cell[j] == '(' || cell[j] == ',' || cell[j] == ')'))
                                {
                                    str += cell[j];
                                    j++;
                                }

                                if (str.Length > 0)
                                {
                                    switch (str)
                                    {
                                        case "E9":
                                        case "EX":
                                        case "EN":
                                        case "B":
                                            // The code's own arguments run from after '(' to the
                                            // next ')'. E9 makes a numeric edit and EX or EN an
                                            // alpha edit, each clearing STATIC, MULTILINE and the
                                            // other edit bit. B stores its text as the tooltip.
                                            // Without a following '(' these codes change nothing.
                                            if (cell[j] == '(')
                                            {
                                                j++;
                                                while (cell[j] != ')')
                                                {
                                                    strOff += cell[j++];
                                                }

                                                if (
                                                     str == "E9" ||
                                                     str == "EX" ||
                                                     str == "EN")
                                                {
                                                    cellInfo.cellType &= ~CellType.STATIC;
                                                    cellInfo.cellType &= ~CellType.MULTILINE;
                                                    cellInfo.cellType &= (str == "E9" ? ~CellType.ALPAH_EDIT : ~CellType.NUMERIC_EIDT);
                                                    cellInfo.cellType |= (str == "E9" ? CellType.NUMERIC_EIDT : CellType.ALPAH_EDIT);

                                                    // Two arguments give maxLength and maxDecimalLength.
                                                    // One argument gives maxLength with no decimals, and
                                                    // for EN also sets isNumberOnly.
                                                    int rIndex = strOff.IndexOf(',');
                                                    if (rIndex >= 0)
                                                    {
                                                        cellInfo.maxLength = int.Parse(strOff.Substring(0, rIndex));
                                                        cellInfo.maxDecimalLength = int.Parse(strOff.Substring(rIndex + 1));
                                                    }
                                                    else
                                                    {
                                                        cellInfo.maxLength = int.Parse(strOff);
                                                        cellInfo.maxDecimalLength = 0;
                                                        if (str == "EN")
                                                        {
                                                            cellInfo.isNumberOnly = true;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    cellInfo.tooltipText = strOff;
                                                }
                                            }
                                            break;
                                        // S and T each clear both edit bits and MULTILINE. S also
                                        // clears TITLE and sets STATIC, while T clears STATIC and
                                        // sets TITLE.
                                        case "S":
                                            cellInfo.cellType &= ~CellType.NUMERIC_EIDT;
                                            cellInfo.cellType &= ~CellType.ALPAH_EDIT;
                                            cellInfo.cellType &= ~CellType.MULTILINE;
                                            cellInfo.cellType &= ~CellType.TITLE;
                                            cellInfo.cellType |= CellType.STATIC;
                                            break;
                                        case "T":
                                            cellInfo.cellType &= ~CellType.NUMERIC_EIDT;
                                            cellInfo.cellType &= ~CellType.ALPAH_EDIT;
                                            cellInfo.cellType &= ~CellType.STATIC;
                                            cellInfo.cellType &= ~CellType.MULTILINE;
                                            cellInfo.cellType |= CellType.TITLE;
                                            break;
                                        case "K":
                                            // K adds EDIT_SKIP on top of whatever kind is already
                                            // set.
                                            cellInfo.cellType |= CellType.EDIT_SKIP;
                                            break;
                                        case "A":
                                            cellInfo.autoSkip = true;
                                            break;
                                        case "H":
                                            cellInfo.hangul = true;
                                            break;
                                        case "F":
                                            cellInfo.isFixed = true;
                                            break;
                                        case "F1":
                                            // F1 to F5 take the digit after F as the CusCellColor
                                            // value, so F3 gives TEST3. They also mark the cell
                                            // fixed, as F does.
                                            strFix = str.Substring(1, str.Length - 1);
                                            cusColor = int.Parse(strFix);
                                            cellInfo.cusCellColor = (CusCellColor)cusColor;
                                             
                                            cellInfo.isFixed = true;
                                            break;
                                        case "F2":
                                            strFix = str.Substring(1, str.Length - 1);
                                            cusColor = int.Parse(strFix);
                                            cellInfo.cusCellColor = (CusCellColor)cusColor;
                                             
                                            cellInfo.isFixed = true;
                                            break;
                                        case "F3":
                                            
                                            strFix = str.Substring(1, str.Length - 1);
                                            cusColor = int.Parse(strFix);
                                            cellInfo.cusCellColor = (CusCellColor)cusColor;

                                            cellInfo.isFixed = true;
                                            break;
                                        case "F4":
                                            strFix = str.Substring(1, str.Length - 1);
                                            cusColor = int.Parse(strFix);
                                            cellInfo.cusCellColor = (CusCellColor)cusColor;

                                            cellInfo.isFixed = true;
                                            break;
                                        case "F5":
                                            strFix = str.Substring(1, str.Length - 1);
                                            cusColor = int.Parse(strFix);
                                            cellInfo.cusCellColor = (CusCellColor)cusColor;

                                            cellInfo.isFixed = true;
                                            break;
                                        case "L":
                                            cellInfo.isLinkable = true; 
                                            break;
                                        case "M":
                                            // M makes a multiline alpha edit and clears the
                                            // static, title and numeric bits.
                                            cellInfo.cellType |= CellType.ALPAH_EDIT;
                                            cellInfo.cellType |= CellType.MULTILINE;
                                            cellInfo.cellType &= ~CellType.STATIC;
                                            cellInfo.cellType &= ~CellType.TITLE;
                                            cellInfo.cellType &= ~CellType.NUMERIC_EIDT; 
 
                                            break;
                                        case "TP":
                                            cellInfo.isTransparent = true;

                                            break;
                                        default:
                                            // Unknown codes are ignored.
                                            break;
                                    }
                                }
                            }
                            break;
                        case 29: 
                            break;
                    }
                    // Positions are fixed. Every argument, including ignored ones, advances
                    // nState, so leaving one out shifts all later arguments to other fields.
                    nState++;
                }
            }
        }
        #endregion

    }
}
