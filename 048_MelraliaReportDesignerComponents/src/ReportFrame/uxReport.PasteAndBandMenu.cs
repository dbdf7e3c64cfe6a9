/*
 * Turns clipboard contents into report designer objects and handles the band context-menu
 * commands. PasteControl checks the clipboard formats in the order the clipboard lists them. It
 * either deserializes the designer's own XML (controls, bands or a whole report) or hands off to
 * PasteXls, PasteHtml or PasteText, which build a label or fixed-table control and add it through
 * PasteControlAdd. PasteHtml chooses between an HWP parser and Clipbard_Word, which walks the HTML
 * tag by tag to build tables of rows and cells. The band menu handlers either move the selected
 * band within its sibling list or attach new header, footer, group or dummy bands to it, then
 * recompute band positions with InSequence; most paths take the first entry of
 * ReportTemplate.SelectedObjectList as their target.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;


using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Layers;
using Melralia.ReportDesigner.DataSchema;
using Melralia.ReportDesigner.Components.Environment;

using Melralia.ReportDesigner.ClipboardHtml.Hwp;

namespace Melralia.ReportDesigner.Components.ReportFrame
{
    /// <summary>
    /// [Class] 이벤트 처리하는 부분.
    /// </summary>
    public partial class uxReport : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// [Methode] 콘트롤을 붙여넣기 한다.
        /// </summary>
        public void PasteControl()
        {         
            // Stays null unless one of the designer's own XML formats is found; code below only
            // reaches it after the loop broke on such a format, which is the only way past the
            // loop with a format name in ReadClipData.
            XmlSerializer xlsXmlSerializer = null;
            string ReadClipData = "";
            // The format loop and the XML read below both use this one data object; PasteXls,
            // PasteHtml and PasteText read the clipboard again themselves.
            IDataObject ClipboardFormat = Clipboard.GetDataObject();
            int ClipFormatCount = 0;
        
            try
            {
                // Formats are tested in the order the data object lists them and the first match
                // wins, so if an HTML format is listed before a designer XML format, the HTML path
                // is taken.
                foreach (string ClipData in ClipboardFormat.GetFormats())
                {
                    // Remembers the current format name; after a break it names the format whose
                    // payload is read below.
                    ReadClipData = ClipData.ToString();
                    if (ClipData.EndsWith("ControlList"))
                    {
                        // ControlList, BandList and Report are matched by suffix, so any format
                        // name ending in one of these words selects that type; the Excel, HTML and
                        // text formats need a case-insensitive full-name match.
                        xlsXmlSerializer = new XmlSerializer(typeof(ControlList));
                        break;
                    }
                    else if (ClipData.EndsWith("BandList"))
                    {
                        xlsXmlSerializer = new XmlSerializer(typeof(BandList));
                        break;
                    }
                    else if (ClipData.EndsWith("Report"))
                    {
                        xlsXmlSerializer = new XmlSerializer(typeof(Report));
                        break;
                    }
                    else if (ClipData.Equals(_clipboardXlsFormat, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Each delegate reads the clipboard itself and this method returns at
                        // once, so the redraw flag and SelectEvent at the end of this method are
                        // skipped here; the delegates raise their own.
                        this.PasteXls();
                        return;
                    }
                    else if (ClipData.Equals(_clipboardHtmlFormat, StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.PasteHtml();
                        return;                        
                    }
                    else if (ClipData.Equals(_clipboardTextFormat, StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.PasteText();
                        return;
                    }
                    // Counts formats that matched nothing; once every listed format has missed,
                    // the method ends without touching the report. Example: with three formats and
                    // none recognised, the third miss makes the count 3 and returns.
                    ClipFormatCount++;
                    if (ClipboardFormat.GetFormats().Length <= ClipFormatCount) return;//클립보드에 XMl이 없으면 아예 끝낸다.
                }

                if (!String.IsNullOrEmpty(ReadClipData))
                {
                    // Guards against a format that is listed but whose data cannot be retrieved.
                    if ( ClipboardFormat.GetDataPresent (ReadClipData) )
                    {
                        // Incremented before the payload is read, so it counts attempts even when
                        // deserialization later throws.
                        this._pasteCount++;
                        // The designer formats are read as a StringWriter holding serialized XML
                        // text; a payload of another type makes this line throw, and the catch
                        // reports it.
                        string xlsClipBoardText = (ClipboardFormat.GetData(ReadClipData, false) as System.IO.StringWriter).ToString();
                        
                        
                        StringReader stringReader = new StringReader(xlsClipBoardText);
                        // DTDs are refused, so XML carrying a document type declaration throws
                        // instead of being expanded.
                        XmlReader xlsXmlReader = new XmlTextReader(stringReader) { DtdProcessing = DtdProcessing.Prohibit };
                        // The serializer type chosen in the loop decides which of the three object
                        // kinds comes back.
                        object deserializedXMLObject = xlsXmlSerializer.Deserialize(xlsXmlReader);
                        
                        #region ControlList

                        if (deserializedXMLObject is ControlList)
                        {
                            ControlList controlList = deserializedXMLObject as ControlList;
                            // Adding the pasted controls, including any placement and naming, is
                            // left to PasteControlAdd.
                            PasteControlAdd(controlList);
                        }
                        #endregion
                          #region BandList
                        else if (deserializedXMLObject is BandList)
                        {
                            BandList bandList = deserializedXMLObject as BandList;
                            // Each pasted band, its direct controls and its direct child header
                            // and footer bands get fresh GUIDs so a second paste of the same data
                            // does not repeat their Ids; controls inside those child bands are not
                            // given new Ids here.
                            foreach (BandObject selectedBand in bandList)
                            {
                                foreach (ControlObject control in selectedBand.ControlList)
                                {
                                    control.Id = Guid.NewGuid().ToString();
                                }

                                foreach (BandObject headerBand in selectedBand.ChildHeaderBands)
                                {
                                    headerBand.Id = Guid.NewGuid().ToString();
                                }

                                foreach (BandObject footerBand in selectedBand.ChildFooterBands)
                                {
                                    footerBand.Id = Guid.NewGuid().ToString();
                                }

                                selectedBand.Id = Guid.NewGuid().ToString();
                                // The first selected object decides the destination: a selected
                                // Report gets the band in its active layer, anything else sends it
                                // to this control's Report. The selection needs at least one
                                // entry, or the index throws and the catch reports it.
                                if (Environment.Common.UxReport.ReportTemplate.SelectedObjectList[0] is Report)
                                {
                                    selectedBand.Parent = Environment.Common.UxReport.ReportTemplate.SelectedObjectList[0];
                                    (Environment.Common.UxReport.ReportTemplate.SelectedObjectList[0] as Report).Layers.ActiveLayer.Bands.Add(selectedBand);
                                }
                                else
                                {
                                    selectedBand.Parent = Report;
                                    this.Report.Layers.ActiveLayer.Bands.Add(selectedBand);
                                }
                                // The name is generated from the band's runtime type name after it
                                // has been added, replacing the name it was copied under.
                                selectedBand.Name = getNextComponentName(selectedBand.GetType().Name);
                                Environment.Common.SetParent(selectedBand);
                                selectedBand.Selected = true;

                            }

                                // Positions are recomputed once, after all bands are added, on the
                                // active layer of Environment.Common.UxReport.Report.
                                Environment.Common.UxReport.Report.Layers.ActiveLayer.Bands.InSequence();

                            // The earlier selection is dropped and the pasted bands become the
                            // selection before the add command is executed.
                            Environment.Common.UxReport.UnselectAll();
                            Environment.Common.UxReport.ReportTemplate.SelectedObjectList.AddRange(bandList.ToArray());
                            Environment.Common.UxReport.AddCommandExcute();
                        }
                        #endregion
                            #region Report
                        else
                        {
                            if (deserializedXMLObject is Report)
                            {
                                Report report = deserializedXMLObject as Report;
                                // Layers are paired by name: each pasted layer's band list
                                // replaces, not merges with, the band list of this report's layer
                                // of the same name.
                                foreach (Layer layer in report.Layers)
                                {
                                    foreach (BandObject band in layer.Bands)
                                    {
                                        // Pasted bands are re-parented to this control's Report
                                        // before their list is moved over.
                                        band.Parent = Report;
                                        Environment.Common.SetParent(band);
                                    }

                                    this.Report.Layers[layer.Name].Bands = layer.Bands;
                                }
                            }
                            else
                            {                                   
                                // Any other object ends the paste with no redraw flag and no
                                // selection event.
                                return;
                            }
                        }
                        #endregion

                        stringReader.Close();

                        // A completed designer-format paste ends by setting the redraw flag and
                        // then raising SelectEvent.
                        Environment.Common.IsReDrawTreeNode = true;
                        SelectEvent();
                    }
                }
            }
            catch (Exception exp)
            {
                // Failures here, including any thrown by PasteHtml, which has no handler of its
                // own, are shown to the user with the stack trace instead of propagating.
                MessageBox.Show(exp.Message + System.Environment.NewLine + exp.StackTrace);
            }
        }

        /// <summary>
        /// [Method] 클립보드의 텍스트를 붙여놓는다.
        /// </summary>
        private void PasteText()
        {
            try
            {
                // Runs only when the clipboard holds the text format; empty text adds nothing.
                if ( Clipboard.ContainsData(_clipboardTextFormat) )
                {
                    // GetText with no argument returns the clipboard's Unicode text.
                    string   clipString =  Clipboard.GetText();                        
                    if ( !String.IsNullOrEmpty ( clipString ) )
                    {
                            // Text의 클립보드 Paste에 대한 처리
                    	    ControlLabel paste_controlLabel = new ControlLabel();
 
                            // The label is sized to the text as drawn in the label's own font,
                            // plus 10 units of width and 20 of height, at the origin. Example:
                            // text measuring 80 by 15 gives a 90 by 35 rectangle at (0, 0).
                            Size textSize = System.Windows.Forms.TextRenderer.MeasureText(clipString, paste_controlLabel.Font);
                            DzRectangle rectangle = new DzRectangle(0, 0, textSize.Width + 10, textSize.Height + 20);
                            paste_controlLabel.Rectangle = rectangle;
									
                            paste_controlLabel.Text = clipString;

                            // The label goes through PasteControlAdd, the same path pasted
                            // designer controls take.
                            PasteControlAdd(paste_controlLabel);

                            // Text의 클립보드 Paste에 대한 처리 완료

                            Environment.Common.IsReDrawTreeNode = true;



                            SelectEvent();                      
                    }
                }

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message + System.Environment.NewLine + exp.StackTrace);
            }
        }

        /// <summary>
        /// [Method] 클립보드의 Html에서 표 목록을 만든다.
        /// </summary>
        private HtmlCommonList<HtmlTable> Clipbard_Word(string clipData)
        {
            // Current table, row and cell while walking the tags; each tag attaches to the most
            // recently opened container, so a tr needs an earlier table tag and a td an earlier
            // tr.
            HtmlTable htmlTable = null;
            HtmlRow htmlRow = null;
            HtmlCell htmlCell = null;
            // Set by td or span and cleared by /td; text characters are collected into cellText
            // only while it is set.
            bool isCellText = false;
            // Counts p tags in the current cell so that only the second and later paragraphs start
            // a new line.
            int paragraphCount = 0;
            HtmlCommonList<HtmlTable> tableList = new HtmlCommonList<HtmlTable>();

            // Parses only when the clipboard still holds the HTML format and text was passed;
            // otherwise the empty list is returned.
            if ( Clipboard.ContainsData ( _clipboardHtmlFormat ) && !String.IsNullOrEmpty ( clipData ) )
            {
                HTML.ParseHTML parseHtml = new HTML.ParseHTML();
                string cellText = "";
                parseHtml.Source = clipData;

                while ( !parseHtml.Eof () )
                {
                    // Parse returns one character of text, or 0 when it has just read a tag, which
                    // GetTag then describes.
                    char ch = parseHtml.Parse();
                    if ( ch == 0 )
                    {
                        HTML.AttributeList tag = parseHtml.GetTag();
                        // Tag names are compared case-insensitively. Closing tags other than /td
                        // fall through unhandled, so a style turned on by b, i, u, s or h1 stays
                        // on the cell until the next td creates a new cell.
                        if ( tag.Name.Equals ( "table", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            // Every table tag starts a new table in the result list, nested or
                            // not, and the rows that follow go to it.
                            htmlTable = new HtmlTable();
                            tableList.Add ( htmlTable );
                        }
                        else if ( tag.Name.Equals ( "tr", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            htmlRow = new HtmlRow();
                            htmlRow.SetAttribute ( tag );
                            if ( htmlRow.Height <= 0 )
                            {
                                // Rows with no positive height get 10, so the merged-cell sums
                                // below always add a positive amount per row.
                                htmlRow.Height = 10;
                            }
                            // EachRowHeight holds one height per row in document order; the
                            // rowspan pass indexes it by cell.RowIndex, so the two must count rows
                            // the same way.
                            htmlTable.EachRowHeight.Add ( htmlRow.Height );
                            htmlTable.RowList.Add ( htmlRow );
                        }
                        else if ( tag.Name.Equals ( "td", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            // A td resets the paragraph count and text buffer and turns capture
                            // on; the previous cell's text was already stored by its /td.
                            paragraphCount = 0;
                            cellText = "";
                            htmlCell = new HtmlCell();
                            // A cell starts with its row's index and height before SetAttribute
                            // applies the tag's attributes.
                            htmlCell.RowIndex = htmlRow.RowIndex;
                            htmlCell.Height = htmlRow.Height;
                            htmlCell.SetAttribute ( tag );
                            htmlRow.CellList.Add ( htmlCell );
                            isCellText = true;
                        }
                        else if ( tag.Name.Equals ( "p", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            if ( htmlCell != null )
                            {
                                // Example: if the cell text is "Total  " when the second p
                                // arrives, the trailing spaces are trimmed and CRLF is appended,
                                // giving "Total\r\n".
                                if ( paragraphCount > 0 && !String.IsNullOrEmpty ( cellText ) )
                                {
                                    cellText = cellText.TrimEnd ( ' ' ) + "\r\n";
                                }
                                // Paragraph attributes are applied to the enclosing cell, since
                                // paragraphs have no object of their own.
                                htmlCell.SetAttribute ( tag );
                                paragraphCount++;
                            }
                        }
                        else if ( tag.Name.Equals ( "h1", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            if ( htmlCell != null )
                            {
                                htmlCell.fstyle = htmlCell.fstyle | FontStyle.Bold;
                                // h1 makes the cell bold at a fixed 15-point size, keeping the
                                // font family; fstyle holds the flags gathered so far, so each tag
                                // adds to the earlier ones.
                                htmlCell.Style.Font = new Font ( htmlCell.Style.Font.FontFamily, 15f, htmlCell.fstyle );
                            }
                        }
                        else if ( tag.Name.Equals ( "b", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            if ( htmlCell != null )
                            {
                                htmlCell.fstyle = htmlCell.fstyle | FontStyle.Bold;
                                // Keeps the current family and size and adds bold to the flags
                                // already set; i, u and s below work the same way.
                                htmlCell.Style.Font = new Font ( htmlCell.Style.Font.FontFamily, htmlCell.Style.Font.Size, htmlCell.fstyle );
                            }
                        }
                        else if ( tag.Name.Equals ( "i", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            if ( htmlCell != null )
                            {
                                htmlCell.fstyle = htmlCell.fstyle | FontStyle.Italic;
                                htmlCell.Style.Font = new Font ( htmlCell.Style.Font.FontFamily, htmlCell.Style.Font.Size, htmlCell.fstyle );
                            }
                        }
                        else if ( tag.Name.Equals ( "u", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            if ( htmlCell != null )
                            {
                                htmlCell.fstyle = htmlCell.fstyle | FontStyle.Underline;
                                htmlCell.Style.Font = new Font ( htmlCell.Style.Font.FontFamily, htmlCell.Style.Font.Size, htmlCell.fstyle );
                            }
                        }
                        else if ( tag.Name.Equals ( "s", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            if ( htmlCell != null )
                            {
                                htmlCell.fstyle = htmlCell.fstyle | FontStyle.Strikeout;
                                htmlCell.Style.Font = new Font ( htmlCell.Style.Font.FontFamily, htmlCell.Style.Font.Size, htmlCell.fstyle );
                            }
                        }
                        else if ( tag.Name.Equals ( "span", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            if ( htmlCell != null )
                            {
                                // A span inside a cell turns text capture back on and merges its
                                // attributes into the current cell.
                                isCellText = true;
                                htmlCell.SetAttribute ( tag );
                            }
                        }
                        else if ( tag.Name.Equals ( "/td", StringComparison.CurrentCultureIgnoreCase ) )
                        {
                            isCellText = false;
                            // Stores the collected text without trailing spaces; the next cell
                            // starts from empty text.
                            htmlCell.Data = cellText.TrimEnd ( ' ' );
                            cellText = "";
                        }
                    }
                    else if ( isCellText )
                    {
                        // A run of carriage returns, line feeds and spaces becomes one space between
                        // words, as in HTML; none starts a cell or a line.
                        string charText = ch.ToString().Trim ( new char[] { '\r', '\n', ' ' } );
                        if ( charText.Length == 0 && cellText.Length > 0 && !cellText.EndsWith ( " " ) && !cellText.EndsWith ( "\n" ) )
                            charText = " ";
                        cellText += charText;
                    }
                }

                // 병합된 셀의 높이를 행 높이의 합으로 보정한다.
                foreach ( HtmlTable table in tableList )
                {
                    foreach ( HtmlRow row in table.RowList )
                    {
                        foreach ( HtmlCell cell in row.CellList )
                        {
                            // A RowSpan of 1 gives an empty loop and 0 skips it, so only real
                            // spans change the height.
                            if ( cell.RowSpan > 0 )
                            {
                                // A cell spanning n rows adds the heights of the n-1 rows following
                                // its own row; a cell of height 10 in row 0 with RowSpan
                                // 3 and row heights 10, 12, 14 ends at 10 + 12 + 14 = 36.
                                for ( int rowIndex = cell.RowIndex + 1; rowIndex < cell.RowIndex + cell.RowSpan; rowIndex++ )
                                {
                                    cell.Height += table.EachRowHeight[rowIndex];
                                }
                            }
                        }
                    }
                    // Each table's height is set to 0 after the span pass; it is not derived here
                    // from the rows.
                    table.Height = 0;
                }
            }
            // The result is empty, never null, when nothing was parsed.
            return tableList;
        }

        /// <summary>
        /// [Method] 클립보드의 Html을 붙여놓는다.
        /// </summary>
        private void PasteHtml()
        {
            // Scale from parsed table size to designer rectangle. Example: a table 200 by 100
            // becomes a 270 by 135 fixed table.
            float RATIO = 1.35f;
            string ClipText = "";
            Clipboard_Hwp clip_hwp = new Clipboard_Hwp();
            HtmlCommonList<HtmlTable> g_tableList = null;
            // Set when any clipboard format name starts with "hwp", which sends the HTML to the
            // HWP parser instead of Clipbard_Word.
            bool Is_Span = false;
            // 붙여넣기 할 대상 band
            BandObject _Band = null;
            if ( System.Windows.Forms.Clipboard.ContainsData ( _clipboardHtmlFormat ) )
            {
                // The paste target is the first selected object taken as a band; it is null when
                // that object is not a band, and tables after the first reselect it.
                _Band = ReportTemplate.SelectedObjectList[0] as BandObject;

                string[] formats = System.Windows.Forms.Clipboard.GetDataObject().GetFormats();
                //html형식이고 혼글작성된 Html인경우
                foreach ( string _format in formats )
                {
                    if ( _format.StartsWith ( "hwp", StringComparison.CurrentCultureIgnoreCase ) )
                    {
                        Is_Span = true;
                        break;
                    }
                }
                // The HTML format is read as a stream of UTF-8 bytes; a payload of another type
                // leaves ClipText empty, so no list is built and the method returns below.
                System.IO.MemoryStream ms = System.Windows.Forms.Clipboard.GetData ( _clipboardHtmlFormat ) as System.IO.MemoryStream;
                if ( ms != null )
                {
                    ClipText = System.Text.Encoding.UTF8.GetString ( ms.ToArray () );
                }            
            }

       
            if ( !string.IsNullOrEmpty ( ClipText ) )
            {
                // Both parsers return an HtmlCommonList<HtmlTable>, so everything after this point
                // is shared.
                if ( Is_Span == true )
                {
                    // Hwp Html parser
                    g_tableList = clip_hwp.GetHtmlCommonList(ClipText);
                }
                else
                {
                    // 엑셀 텍스트 클립보드 붙여넣기
                    g_tableList = Clipbard_Word ( ClipText );
                }
            }
            
            //헤더정보로 row간, cell간 정보를 보정한다.
            if ( g_tableList != null && g_tableList.Count > 0 )
            {
                CalculatePoint.Calculate ( ref g_tableList );
            }

            // An empty list passes this check, and the loop below then adds nothing.
            if ( g_tableList == null ) return;

            int nCountTable = 0;
            // Y of the next table. Each table starts at the bottom of the previous one's rectangle
            // as it stands after PasteControlAdd, so several tables stack downward. Example: the
            // first at 0 with scaled height 135 puts the second at 135.
            float tableTop = 0;
            foreach ( HtmlTable selected_table in g_tableList )
            {
                // Before each table after the first, the selection is reset to the target band
                // alone, so every table is added with the same band selected.
                if ( nCountTable++ > 0 )
                {
                    // 하나이상일 경우 선택상태를 그대로 놔두드록, 하나씩에 대해선 일단 이렇게
                    Environment.Common.UxReport.UnselectAll ();
                    _Band.Selected = true;
                    ReportTemplate.SelectedObjectList.Add ( _Band );
                }

                // Each parsed table becomes its own ControlFixedTable at x 0 and the current
                // tableTop.
                ControlFixedTable fixedtable = new ControlFixedTable ();
                fixedtable.Rectangle = new DzRectangle ( 0, tableTop, selected_table.Width * RATIO, selected_table.Height * RATIO );
                // Labels are built from the parsed cells and NomalRizeAllLabel runs on them before
                // the table is added.
                fixedtable.MakeHtmlTableLable ( selected_table );
                fixedtable.NomalRizeAllLabel ();
                PasteControlAdd ( fixedtable );
                tableTop = fixedtable.Rectangle.Y + fixedtable.Rectangle.Height;
                // 여러 Table을 붙여 넣을 수 있도록 위치조정
                // 중앙 정렬로 한다. 
                Environment.Common.UxReport.AlignBandCenter();

                // The redraw flag and SelectEvent run once per table, not once per paste.
                Environment.Common.IsReDrawTreeNode = true;
                SelectEvent ();
            }
           
        }

        /// <summary>
        /// [Method] 클립보드의 Excel을 붙여놓는다.
        /// </summary>
        private void PasteXls()
        {
            // Same 1.35 scale as PasteHtml, applied to the summed column widths and row heights.
            // Example: 150 by 60 becomes 202.5 by 81.
            float RATIO = 1.35f;

            try
            {
                // Only the Excel XML format is read, as a stream; a payload of another type adds
                // no table, but the alignment, redraw flag and SelectEvent below still run.
                if (System.Windows.Forms.Clipboard.ContainsData(_clipboardXlsFormat))
                {
                    object xlsClipdata = System.Windows.Forms.Clipboard.GetData(_clipboardXlsFormat);

                    System.IO.MemoryStream ms = xlsClipdata as System.IO.MemoryStream;
                    

                    if (ms != null)
                    {
                        XmlDocument document = new XmlDocument();
                        // With no resolver, external references in the XML are not fetched while
                        // loading.
                        document.XmlResolver = null;
                        document.Load(ms);

                        // Only the first Table element and the first Styles element are used;
                        // further tables or style blocks in the payload are ignored.
                        XmlNodeList nodeList = document.GetElementsByTagName("Table");
                        XmlNodeList styleNodes = document.GetElementsByTagName("Styles");

                        XlsTable xlsTable;
                        XlsStyleList styles = new XlsStyleList();
                        if (styleNodes.Count > 0)
                        {
                            // Only child elements named Style register styles; other children of
                            // the Styles element are skipped.
                            foreach (XmlNode styleNode in styleNodes[0].ChildNodes)
                            {
                                if (styleNode.Name.Equals("Style", StringComparison.CurrentCultureIgnoreCase))
                                    styles.SetStyle(styleNode);
                            }
                        }

                        if (nodeList.Count > 0)
                        {

                            // Both counters are 1-based: they are incremented before use, so the
                            // first Column element is column 1 and the first Row is row 1.
                            int columnIndex = 0;
                            int rowIndex = 0;

                            // Missing count and default-size attributes fall back to 0; present
                            // sizes are parsed with the invariant culture, so a malformed value
                            // throws and is reported by the catch.
                            int expandedRowCount = nodeList[0].Attributes["ss:ExpandedRowCount"] != null ?
                            int.Parse((nodeList[0].Attributes["ss:ExpandedRowCount"].Value)) : 0;

                            int expandedColumnCount = nodeList[0].Attributes["ss:ExpandedColumnCount"] != null ?
                            int.Parse((nodeList[0].Attributes["ss:ExpandedColumnCount"].Value)) : 0;

                            float columnWidth = nodeList[0].Attributes["ss:DefaultColumnWidth"] != null ?
                                float.Parse((nodeList[0].Attributes["ss:DefaultColumnWidth"].Value), CultureInfo.InvariantCulture) : 0;
                            float rowHeight = nodeList[0].Attributes["ss:DefaultRowHeight"] != null ?
                            float.Parse((nodeList[0].Attributes["ss:DefaultRowHeight"].Value), CultureInfo.InvariantCulture) : 0;

                            // The table is created from the header counts and defaults before any
                            // Column or Row child is read; the per-column and per-row setters fill
                            // in the rest.
                            xlsTable = new XlsTable(expandedColumnCount, expandedRowCount, columnWidth, rowHeight);

                            // Children are read in document order, with Column and Row elements
                            // each keeping their own counter.
                            foreach (XmlNode rowInfoOrColumnInfoNode in nodeList[0].ChildNodes)
                            {
                                //Column
                                if (rowInfoOrColumnInfoNode.Name.Equals("Column", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    columnIndex++;
                                    xlsTable.SetColumnInfo(columnIndex, rowInfoOrColumnInfoNode);
                                }
                                //Row
                                else if (rowInfoOrColumnInfoNode.Name.Equals("Row", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    rowIndex++;
                                    // rowIndex is passed by reference, so SetRowInfo can move the
                                    // counter and later rows continue from its new value.
                                    xlsTable.SetRowInfo(ref rowIndex, rowInfoOrColumnInfoNode);
                                }
                            }
                            //셀의 Rectangle을 정의한다.
                            xlsTable.CalcCellRectangle(expandedColumnCount, expandedRowCount);

                            // One fixed table represents the whole first Table element.
                            ControlFixedTable fixedtable = new ControlFixedTable();
                            // Width and height come from the totals kept by the column and row
                            // lists after CalcCellRectangle, scaled by RATIO.
                            fixedtable.Rectangle = new DzRectangle(0, 0, xlsTable.ColumnInfoList.ColumnTotalWidth * RATIO, xlsTable.RowList.RowTotalHeight * RATIO);
                            // Labels take their formatting from the styles collected above.
                            fixedtable.MakeXlsTableLable(xlsTable, styles);
                            fixedtable.NomalRizeAllLabel();

                            // 엑셀 클립보드 데이타를 복제한다.
                            PasteControlAdd(fixedtable);
                        }
                    }
                }
                // 여러 Table을 붙여 넣을 수 있도록 위치조정
                // 가운데 정렬로 한다. 
                Environment.Common.UxReport.AlignBandCenter();
                // Reached after every run that did not throw, even when no Excel table was added.
                Environment.Common.IsReDrawTreeNode = true;
                SelectEvent();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message + System.Environment.NewLine + exp.StackTrace);
            }
        }

        #region 스크립트, 삭제, 오려두기, 복사하기, 붙여넣기 등의 메뉴아이템에 대한 이벤트 처리입니다.

        /// <summary>
        /// 스크립트 에디터 메뉴아이템 선택시 호출 이벤트
        /// </summary>
        private void ToolStripMenuEditScript_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 삭제 메뉴아이템 선택시 호출 이벤트
        /// </summary>
        private void ToolStripMenuDelete_Click(object sender, System.EventArgs e)
        {
            // Delete, cut, copy and paste are direct calls with no handling of their own.
            DeleteControl();

        }

        /// <summary>
        /// 오려두기 메뉴아이템 선택시 호출 이벤트
        /// </summary>
        private void ToolStripMenuCut_Click(object sender, System.EventArgs e)
        {
            CutControl();
        }

        /// <summary>
        /// 복사하기 메뉴아이템 선택시 호출 이벤트
        /// </summary>
        private void ToolStripMenuCopy_Click(object sender, System.EventArgs e)
        {
            CopyControl();
        }

        /// <summary>
        /// 붙여넣기 메뉴아이템 선택시 호출 이벤트
        /// </summary>
        private void ToolStripMenuPaste_Click(object sender, System.EventArgs e)
        {
            // A menu paste runs the same format dispatch as any other call to PasteControl.
            PasteControl();
        }

        /// <summary>
        /// 위로 메뉴아이템 선택시 호출 이벤트
        /// </summary>
        private void ToolStripMenuGoUp_Click(object sender, System.EventArgs e)
        {
            // The first selected object must be a band. The move stays inside the list that holds
            // the band, so a band never moves between the report's layer and a parent's header or
            // footer lists.
            BandObject _band = Environment.Common.UxReport.ReportTemplate.SelectedObjectList[0] as BandObject;

            // A top-level band moves within the active layer's list, and that whole list is
            // re-sequenced. A child band moves within whichever of its parent's header or footer
            // lists contains it, and only the parent's children are re-sequenced, starting at the
            // parent's AllBandLocation.Y.
            if (_band.Parent is Report)
            {
                (_band.Parent as Report).Layers.ActiveLayer.Bands.MoveUpInList(_band, true);
                (_band.Parent as Report).Layers.ActiveLayer.Bands.InSequence();
            }
            else if (_band.Parent is BandObject)
            {
                if ((_band.Parent as BandObject).ChildHeaderBands.Contain(_band))
                {
                    (_band.Parent as BandObject).ChildHeaderBands.MoveUpInList(_band, true);
                }
                else
                {
                    (_band.Parent as BandObject).ChildFooterBands.MoveUpInList(_band, true);
                }
                (_band.Parent as BandObject).InSequence((_band.Parent as BandObject).AllBandLocation.Y);
            }

            // RefreshTest runs whichever branch was taken, including when the parent is neither
            // kind and nothing moved.
            RefreshTest();
        }

        /// <summary>
        /// 아래로 메뉴아이템 선택시 호출 이벤트
        /// </summary>
        private void ToolStripMenuGoDown_Click(object sender, EventArgs e)
        {
            // Same steps as the Up handler, using MoveDownInList.
            BandObject _band = Environment.Common.UxReport.ReportTemplate.SelectedObjectList[0] as BandObject;

            if (_band.Parent is Report)
            {
                (_band.Parent as Report).Layers.ActiveLayer.Bands.MoveDownInList(_band, true);
                (_band.Parent as Report).Layers.ActiveLayer.Bands.InSequence();
            }
            else if (_band.Parent is BandObject)
            {
                if ((_band.Parent as BandObject).ChildHeaderBands.Contain(_band))
                {
                    (_band.Parent as BandObject).ChildHeaderBands.MoveDownInList(_band, true);
                }
                else
                {
                    (_band.Parent as BandObject).ChildFooterBands.MoveDownInList(_band, true);
                }
                (_band.Parent as BandObject).InSequence((_band.Parent as BandObject).AllBandLocation.Y);
            }

            RefreshTest();
        }

        /// <summary>
        /// Data Header Band 메뉴아이템 선택시 호출 이벤트
        /// </summary>
        private void ToolStripMenuDataHeaderBand_Click(object sender, System.EventArgs e)
        {
            // The parent band is the first selected object; after UnselectAll, the new header is
            // the only object this handler adds to the selection.
            BandObject _band = Environment.Common.UxReport.ReportTemplate.SelectedObjectList[0] as BandObject;

            Environment.Common.UxReport.UnselectAll();

            BandDataHeader _bandDataHeader = new BandDataHeader();
            // _initialing stays true while the new band's name, Id, parent and order are set, and
            // is cleared once the band is in the parent's list.
            _bandDataHeader._initialing = true;
            _bandDataHeader.Name = Environment.Common.UxReport.getNextComponentName(_bandDataHeader.GetType().Name);
            _bandDataHeader.Id = Guid.NewGuid().ToString();
            _bandDataHeader.Parent = _band;
            // 밴드의 ParentID추가 및 Order추가
            _bandDataHeader.ParentID = _band.Id;
            // band의 Y order의 합이다.
            _bandDataHeader.BandYOrder += _band.BandYOrder;
            // The new band joins the parent's header list, so it is ordered and sequenced with
            // that parent's other headers.
            _band.ChildHeaderBands.Add(_bandDataHeader);
            _bandDataHeader.Selected = true;
            _bandDataHeader._initialing = false;
            Environment.Common.UxReport.ReportTemplate.SelectedObjectList.Add(_bandDataHeader);

            // The parent first lays out its own children from its AllBandLocation.Y, then the
            // report's active layer is re-sequenced. The second step casts the parent's Parent to
            // Report, so the selected band has to sit directly in a report.
            _band.InSequence(_band.AllBandLocation.Y);
            (_band.Parent as Report).Layers.ActiveLayer.Bands.InSequence();

            Environment.Common.IsReDrawTreeNode = true;
            // OnAddComponents runs before the history entry is recorded; the command factory
            // receives the whole Report.Layers collection.
            Environment.Common.UxReport.OnAddComponents();

            // 밴드 추가 히스토리
			Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandAddExcute(Environment.Common.UxReport.Report.Layers));
        }

        /// <summary>
        /// Data Footer 메뉴아이템 선택시 호출 이벤트
        /// </summary>
        private void ToolStripMenuDataFooter_Click(object sender, System.EventArgs e)
        {
            // Same steps as the Data Header handler, but the new band goes into the parent's
            // footer list.
            BandObject _band = Environment.Common.UxReport.ReportTemplate.SelectedObjectList[0] as BandObject;

            Environment.Common.UxReport.UnselectAll();

            BandDataFooter _bandDataFooter = new BandDataFooter();
            _bandDataFooter._initialing = true;
            _bandDataFooter.Name = Environment.Common.UxReport.getNextComponentName(_bandDataFooter.GetType().Name);
            _bandDataFooter.Id = Guid.NewGuid().ToString();
            _bandDataFooter.Parent = _band;
            // 밴드의 ParentID추가 및 Order추가
            _bandDataFooter.ParentID = _band.Id;
            // band의 Y order의 합이다.
            _bandDataFooter.BandYOrder += _band.BandYOrder;
            _band.ChildFooterBands.Add(_bandDataFooter);
            _bandDataFooter.Selected = true;
            _bandDataFooter._initialing = false;
            Environment.Common.UxReport.ReportTemplate.SelectedObjectList.Add(_bandDataFooter);

            // As in the header handler, the parent's Parent is cast to Report for the second
            // re-sequence.
            _band.InSequence(_band.AllBandLocation.Y);
            (_band.Parent as Report).Layers.ActiveLayer.Bands.InSequence();

            Environment.Common.IsReDrawTreeNode = true;
            Environment.Common.UxReport.OnAddComponents();

            // 밴드 추가 히스토리
			Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandAddExcute(Environment.Common.UxReport.Report.Layers));
        }
                      

        /// <summary>
        /// 그룹 밴드 추가 메뉴아이템 선택시 호출 이벤트
        /// </summary>
        private void ToolStripMenuGroupBand_Click(object sender, System.EventArgs e)
        {
            // Adds a header and footer pair in one step, both children of the selected band and
            // both left selected.
            BandObject _band = Environment.Common.UxReport.ReportTemplate.SelectedObjectList[0] as BandObject;

            Environment.Common.UxReport.UnselectAll();

            BandGroupHeader _bandGroupHeader = new BandGroupHeader();
            _bandGroupHeader._initialing = true;
            _bandGroupHeader.Name = Environment.Common.UxReport.getNextComponentName(_bandGroupHeader.GetType().Name);
            _bandGroupHeader.Id = Guid.NewGuid().ToString();
            _bandGroupHeader.Parent = _band;
            // The header's Y is set one unit above the parent's top edge before InSequence lays
            // the bands out.
            _bandGroupHeader.Location.Y = _band.Rectangle.Y - 1;
            // 밴드의 ParentID추가 및 Order추가
            _bandGroupHeader.ParentID = _band.Id;
            // band의 Y order의 합이다.
            _bandGroupHeader.BandYOrder += _band.BandYOrder;
            _band.ChildHeaderBands.Add(_bandGroupHeader);
            _bandGroupHeader.Selected = true;
            _bandGroupHeader._initialing = false;
            Environment.Common.UxReport.ReportTemplate.SelectedObjectList.Add(_bandGroupHeader);

            BandGroupFooter _bandGroupFooter = new BandGroupFooter();
            _bandGroupFooter._initialing = true;
            _bandGroupFooter.Name = Environment.Common.UxReport.getNextComponentName(_bandGroupFooter.GetType().Name);
            _bandGroupFooter.Id = Guid.NewGuid().ToString();
            _bandGroupFooter.Parent = _band;
            // One unit below the parent's top edge, mirroring the header's minus one.
            _bandGroupFooter.Location.Y = _band.Rectangle.Y + 1;
            // 밴드의 ParentID추가 및 Order추가
            _bandGroupFooter.ParentID = _band.Id;
            // band의 Y order의 합이다.
            _bandGroupFooter.BandYOrder += _band.BandYOrder;
            _band.ChildFooterBands.Add(_bandGroupFooter);
            _bandGroupFooter.Selected = true;
            _bandGroupFooter._initialing = false;
            Environment.Common.UxReport.ReportTemplate.SelectedObjectList.Add(_bandGroupFooter);

            _band.InSequence(_band.AllBandLocation.Y);
            // Unlike the Data Header and Data Footer handlers, the layer to re-sequence comes from
            // Environment.Common.UxReport.Report, not from the parent's Parent.
            Environment.Common.UxReport.Report.Layers.ActiveLayer.Bands.InSequence();

            Environment.Common.IsReDrawTreeNode = true;
            Environment.Common.UxReport.OnAddComponents();

            // 밴드 추가 히스토리
			Environment.Common.UxReport.AddCommandToHistory(Environment.Common._commandFactory.CommandAddExcute(Environment.Common.UxReport.Report.Layers));
        }                


        /// <summary>
        /// 더미 헤더 밴드 추가 메뉴아이템 선택시 호출 이벤트
        /// </summary>
        private void ToolStripMenuDummyHeader_Click(object sender, System.EventArgs e)
        {
            // Same steps as the group header alone: Y one unit above the parent's top, added to
            // the header list.
            BandObject _band = Environment.Common.UxReport.ReportTemplate.SelectedObjectList[0] as BandObject;

            Environment.Common.UxReport.UnselectAll();

            BandDummyHeader _bandDummyHeader = new BandDummyHeader();
            _bandDummyHeader._initialing = true;
            _bandDummyHeader.Name = Environment.Common.UxReport.getNextComponentName(_bandDummyHeader.GetType().Name);
            _bandDummyHeader.Id = Guid.NewGuid().ToString();
            _bandDummyHeader.Location.Y = _band.Rectangle.Y - 1;
            _bandDummyHeader.Parent = _band;
            // 밴드의 ParentID추가 및 Order추가
            _bandDummyHeader.ParentID = _band.Id;
            // band의 Y order의 합이다.
            _bandDummyHeader.BandYOrder += _band.BandYOrder;
            _band.ChildHeaderBands.Add(_bandDummyHeader);
            _bandDummyHeader.Selected = true;
            _bandDummyHeader._initialing = false;
            Environment.Common.UxReport.ReportTemplate.SelectedObjectList.Add(_bandDummyHeader);

            _band.InSequence(_band.AllBandLocation.Y);
            Environment.Common.UxReport.Report.Layers.ActiveLayer.Bands.InSequence();

            Environment.Common.IsReDrawTreeNode = true;
            // Ends after OnAddComponents; unlike the other band-adding handlers here, it records
            // no history command.
            Environment.Common.UxReport.OnAddComponents();
        }
        #endregion

        #region 서브 밴드추가

        /// <summary>
        /// The body is empty, so choosing this menu item has no effect.
        /// </summary>
        private void ToolStripMenuDataSubBand_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
    }
}
