/*
 * Binds a report label to its data at print time and works out how it is drawn. DrawBinding is the
 * entry point: it fills Text from data, parameters or system values (SetBindingText), picks the
 * font from the shared outside font settings (SetInfoFromViewer), runs the bind script, applies
 * formatting and borders, and registers the label with the print info. When virtualization is on,
 * image labels also add their image file to the parent ReportTemplate's virtual image list, keyed
 * by path. The helpers fit text to the label width by character scaling, store per-type number
 * formats, shrink fonts to fit, and fill '#' masks.
 */
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Interface;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Drawing;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Melralia.ReportDesigner.Components.Controls
{
    /// <summary>
    /// Label
    /// </summary>
    public partial class ControlLabel : ControlObject, IDataBind, IDataBindContainer
    {
        #region [Function]
        /// <summary>
        /// Walks up the Parent chain from this label's parent and returns the first ReportTemplate
        /// found. Returns null when the chain ends first or the label has no parent.
        /// </summary>
        private ReportTemplate GetReportTemplateParent()
        {
            ComponentsObject tempRoot = this.Parent;
            // The loop ends in one of three ways: it finds a ReportTemplate, it reaches a node
            // whose Parent is null, or it starts from a null parent.
            while (true)
            {
                if (tempRoot is ReportTemplate)
                {
                    break;
                }
                else if (tempRoot != null)
                {
                    if (tempRoot.Parent != null)
                        tempRoot = tempRoot.Parent;
                    else
                    {
                        // A top-level node that is not a ReportTemplate is cleared so the check
                        // below returns null.
                        tempRoot = null;
                        break;
                    }
                }
                else
                {
                    break;
                }
            }    

            if (tempRoot is ReportTemplate)
            {
                return tempRoot as ReportTemplate;
            }
            else
                return null;
            
        }

        /// <summary>
        /// 문자로 문자 사이 간격을 조절해서 출력해야 될 경우 허용 범위 제한
        /// </summary>
        private float GetDrawVectorValue(Graphics g, String text, Font drawFont, EVectorCharacter isVectorCharacter, float vectorValue)
        {
            // An empty string returns the incoming value without updating reVectorValue, so that
            // field keeps whatever an earlier call left in it.
            if (text == "")
                return vectorValue;
            
            // The fit ratio is the label width divided by the width of the string at 100% scale
            // plus the spacing between characters, times 100. Example: width 200, string width
            // 250, 5 characters, spacing 0 gives 200 / 250 * 100 = 80. Menual mode recomputes the
            // ratio only when the current value overflows the rectangle, so a value that already
            // fits is kept as set.
            if (isVectorCharacter == EVectorCharacter.Menual)
            {
                if (IsOverRectangle(g, text, drawFont, vectorValue))
                {
                    vectorValue = this.VirtualRec.Width / 
                        (GetAllStringWidth(g, text, drawFont, 100.0f) + (text.Length - 1) * CharacterSpacing) * 100.0f;
                    reVectorValue = vectorValue;
                }
                else
                {// 값이 크면 현재 값을 줄이지 않고, 작으면, 줄여서 한줄에 나오게 한다.
                    reVectorValue = vectorValue;
                }
            }
            else if (IsVectorCharacter == EVectorCharacter.AutoSmall)
            {
                vectorValue = this.VirtualRec.Width /
                    (GetAllStringWidth(g, text, drawFont, 100.0f) + (text.Length - 1) * CharacterSpacing) * 100.0f;
                if (vectorValue > 100.0f)
                {
                    vectorValue = 100.0f;
                }
                reVectorValue = vectorValue;
            }
            else if(IsVectorCharacter == EVectorCharacter.AutoSmallLarge)
            {
                vectorValue = this.VirtualRec.Width /
                    (GetAllStringWidth(g, text, drawFont, 100.0f) + (text.Length - 1) * CharacterSpacing) * 100.0f;
                reVectorValue = GetSmallLargeVectorValue(true, g, text, drawFont, vectorValue);
            }
            else
                reVectorValue = vectorValue;

            return reVectorValue;
        }

        /// <summary>
        /// Adjusts a scale value in steps of 0.1 against IsOverRectangle. With isSmall true it
        /// decreases until the text fits. With isSmall false it increases until the text first
        /// overflows and then takes one step back, ending at the largest value that still fits.
        /// </summary>
        private float GetSmallLargeVectorValue(bool isSmall, Graphics g, String text, Font drawFont, float vectorValue)
        {
            if (isSmall)
            {
                while (IsOverRectangle(g, text, drawFont, vectorValue))
                {
                    vectorValue = vectorValue - 0.1f;
                }
            }
            else
            {
                while (!IsOverRectangle(g, text, drawFont, vectorValue))
                {
                    vectorValue = vectorValue + 0.1f;
                }
                vectorValue = vectorValue - 0.1f;
            }
            return vectorValue;
        }

        /// <summary>
        /// 코드생성 시 필요한 숫자 포멧을 설정
        /// </summary>
        private void SetNumberFormat(EformatType formatType, String formatString)
        { 
            // Stores the format string in the field for the given format type. An enum value that
            // no case matches is ignored.
            switch(formatType)
            {
                case EformatType.None:
                    _formatFieldNone = formatString;
                    break;
                case EformatType.AmountSosu:
                    _formatFieldAmountSosu = formatString;
                    break;
                case EformatType.BiyulSosu:
                    _formatFieldBiyulSosu = formatString;
                    break;
                case EformatType.ExchangeDangaSosu:
                    _formatFieldExchangeDangaSosu = formatString;
                    break;
                case EformatType.ExchangeRateSosu:
                    _formatFieldExchangeRateSosu = formatString;
                    break;
                case EformatType.ExchangeSosu:
                    _formatFieldExchangeSosu = formatString;
                    break;
                case EformatType.MoneySosu:
                    _formatFieldMoneySosu = formatString;
                    break;
                case EformatType.WonHwaDangaSosu:
                    _formatFieldWonHwaDangaSosu = formatString;
                    break;
                case EformatType.ExchangeAmountSosu:
                    _formatFieldExchangeAmountSosu = formatString;
                    break;
            }
        }

        /// <summary>
        /// 숫자 포멧을 획득한다.
        /// </summary>
        private String GetNumberFormat(EformatType formatType)
        { 
            // Returns the stored format string for the format type. Any type without its own case
            // falls back to the None format.
            String returnString = "";

            switch(formatType)
            {
                case EformatType.None:
                    returnString = _formatFieldNone;
                    break;
                case EformatType.AmountSosu:
                    returnString = _formatFieldAmountSosu;
                    break;
                case EformatType.BiyulSosu:
                    returnString = _formatFieldBiyulSosu;
                    break;
                case EformatType.ExchangeDangaSosu:
                    returnString = _formatFieldExchangeDangaSosu;
                    break;
                case EformatType.ExchangeRateSosu:
                    returnString = _formatFieldExchangeRateSosu;
                    break;
                case EformatType.ExchangeSosu:
                    returnString = _formatFieldExchangeSosu;
                    break;
                case EformatType.MoneySosu:
                    returnString = _formatFieldMoneySosu;
                    break;
                case EformatType.WonHwaDangaSosu:
                    returnString = _formatFieldWonHwaDangaSosu;
                    break;
                case EformatType.ExchangeAmountSosu:
                    returnString = _formatFieldExchangeAmountSosu;
                    break;
                default:
                    returnString = _formatFieldNone;
                    break;
            }
            return returnString;
        }

        private Environment.HorizontalAlign GetHorAlignment()
        {
            return _horizontalTextAlignment;
        }

        private Environment.VerticalAlign GetVerAlignment()
        {
            return _verticalTextAlignment;
        }

        /// <summary>
        /// Returns a new Font object on every path, so the caller owns it. Only AutoSmall mode
        /// checks whether Text overflows with the passed font. Every other path clones this.Font,
        /// not the font argument.
        /// </summary>
        public Font CheckFontSize(EAutoFont fontType, Font font)
        {
            Font tempFont;
            
            switch (fontType)
            {
                case EAutoFont.AutoSmall:

                    // The font is shrunk until the text fits, then grown back as far as it still
                    // fits, and finally reduced by a further 0.1 point.
                    if (IsOverFontText(Text, font))
                    {                        
                        tempFont = GetLargeFont(GetSmallFont(font, Text),Text);                        
                        return new Font(tempFont.FontFamily, tempFont.Size - 0.1f, tempFont.Style);
                    }
                    else
                    {
                        return (Font)this.Font.Clone();
                    }                    
                case EAutoFont.None:
                    return (Font)this.Font.Clone();
                default:
                    return (Font)this.Font.Clone();
            }
        }

        public void CheckWordWarp()
        { }
        #endregion

        /// <summary>
        /// Runs once per print pass. Binding, font selection and registration happen only when
        /// IsRealDraw is set. The virtual image step below runs either way, and _isViewerDraw is
        /// cleared at the end.
        /// </summary>
        public override void DrawBinding(DzPrintInfo dzPrintInfo)
        {
            _initialing = true;
            bool isCalculateHeight = true;

            if (dzPrintInfo.IsRealDraw)
            {
                // Bound labels first get their value (SetBindingText) and then their font.
                // ApplyFormat runs after RunScriptOnBind, so formatting is applied to whatever
                // Text holds once the script has finished.
                if (this.DataType != DataTypes.NomalLabel)
                {
                    SetBindingText(dzPrintInfo);

                    SetInfoFromViewer(dzPrintInfo);

                    SetFormatFromType(FormatType);
                        RunScriptOnBind(dzPrintInfo);
                        ApplyFormat();


                        // SetBorder decides whether the label is added to dzPrintInfo. Plain
                        // labels skip this step and are always added when visible.
                        isCalculateHeight = SetBorder(dzPrintInfo);

                        if (this.Visible == true)
                        {
                            if (_isViewerDraw)
                            {
                                Draw(new PaintEventArgs(dzPrintInfo.Graphics, new Rectangle()));
                            }

                            if (isCalculateHeight)
                            {
                                dzPrintInfo.AddComponents(this);
                            }

                        }
                    }
                else
                {
                    RunScriptOnBind(dzPrintInfo);
                    ApplyFormat();

                    // For rotated labels, IsUseOutSideData is switched off during
                    // SetInfoFromViewer and then restored. This keeps the current font name and
                    // applies only the italic rule and the auto-font setting. Restoring the flag
                    // leaves the shared setting unchanged for other controls.
                    if (_rotatedAngle > 0)
                    {
                        //회전할 Label 경우 폰트를 설정할 변경하면 안되기 때문에 flag를 바교시키면 Font를 임시로 출력한다.
                        bool useOutSideData = Environment.Common._fontStyle.IsUseOutSideData;
                        Environment.Common._fontStyle.IsUseOutSideData = false;
                        SetInfoFromViewer(dzPrintInfo);
                        Environment.Common._fontStyle.IsUseOutSideData = useOutSideData;
                    }
                    else
                    {
                        SetInfoFromViewer(dzPrintInfo);
                    }
                    if (this.Visible == true)
                    {

                        if (this._isViewerDraw == true)
                        {
                            Draw(new PaintEventArgs(dzPrintInfo.Graphics, new Rectangle()));
                        }

                        dzPrintInfo.AddComponents(this);
                    }

                }
            }
            //Virtual Image 관련 코드 
            if(Environment.Common.IsVirtualization && 
                this.DrawingType == EdrawType.Image)
            {
                // An image path is registered only once per template. It is skipped when the image
                // is saved with the report, when the viewer already supplied base64 data, when the
                // path is already a key in ImageListVirtual, or when no file exists at that path.
                ReportTemplate _templateParent = GetReportTemplateParent();
                string imagePath = String.Empty;
                if (!IsSaveImage && this._base64ImageFromViewer == "")
                {
                    imagePath = GetImagePathForVirtual(dzPrintInfo);
                    if (!_templateParent.ImageListVirtual.Exists(element => element.KEY.Equals(imagePath))
                        && File.Exists(imagePath) && this._base64ImageFromViewer == "" && !IsSaveImage)
                    {
                        _templateParent.ImageListVirtual.Add(new ImageVirtual(imagePath, PathToBase64ForVirtual(imagePath)));
                    }
                }
            }

            // Cleared so the next bind draws directly only if something sets _isViewerDraw again.
            this._isViewerDraw = false;
        }

        /// <summary>
        /// 딕셔너리에 넣기 위한 이미지 경로 획득
        /// </summary>
        private string GetImagePathForVirtual(DzPrintInfo dzPrintInfo)
        {
            // Resolves the image path the same way SetBindingText resolves a value. Plain labels
            // use Text itself as the path. Parameter labels look up the parameter named by Text.
            // Any other type reads FieldName from the current print row.
            string fullPath = string.Empty;
            Object printValue = null;            
            if (DataType == DataTypes.NomalLabel)
            {
                fullPath = this.Text;
            }
            else if (DataType == DataTypes.ParameterLabel)
            {
                printValue = dzPrintInfo.GetParams(Text);
                if (printValue != null)
                {
                    fullPath = printValue.ToString();
                }

            }
            else
            {
                // An out-of-range print row or a missing column gives an empty path. A DBNull cell
                // also becomes "" through ToString.
                if (dzPrintInfo.PrintingData != null
                && dzPrintInfo.PrintingData.Length > dzPrintInfo.PrintRow
                && dzPrintInfo.PrintingData[dzPrintInfo.PrintRow].Table.Columns.Contains(FieldName))
                {
                    printValue = dzPrintInfo.PrintingData[dzPrintInfo.PrintRow][FieldName];
                }
                else
                {
                    printValue = "";
                }
                if (printValue != null)
                {
                    fullPath = printValue.ToString();
                }

            }
            return fullPath;
        }

        /// <summary>
        /// outside data의 format string을 가져와서 출력한다.
        /// </summary>
        private void ApplyFormat()
        {
            // Formatting only rewrites text labels that have a Format set. Image labels keep their
            // raw Text, such as a path or base64 data.
            if (this.Format != null
                && this.DrawingType == EdrawType.Label)
            {
                this.Text = this.GetTextApplyTextType(this.Text);
            }
        }

        private void SetInfoFromViewer(DzPrintInfo dzPrintInfo)
        {
            // Font names come from the shared FontValues outside data. Both branches keep the
            // label's current size and style, and change the family and, for data-type labels, the
            // italic style.
            if (Environment.Common._fontStyle.IsUseOutSideData)
            {
                if (Environment.Common._fontStyle.OutSideData is FontValues)
                {
                    FontValues appearance = Environment.Common._fontStyle.OutSideData as FontValues;

                    float fontSize = this.Font.Size;
                    FontStyle fontStyle = this.Font.Style;
                    if (appearance != null
                        && this.DrawingType == EdrawType.Label)
                    {
                        // In Auto mode the font depends on DataType. Plain and system labels take
                        // the title font. Summary, data, expression, group and parameter labels
                        // take the content font. Any other DataType leaves the font unchanged.
                        if (_labelTypeForSetFont == ElabelTypeForSetFont.Auto)
                        {
                            switch (DataType)
                            {
                                case DataTypes.NomalLabel:
                                case DataTypes.SystemLabel:
                                    this.Font = new Font(appearance.TitleFontName, fontSize, fontStyle);
                                    break;
                                case DataTypes.SummaryLabel:
                                case DataTypes.DataLabel:
                                case DataTypes.Expression:
                                case DataTypes.GroupLabel:
                                case DataTypes.ParameterLabel:
                                    //PDF에 이탤릭체 적용 되지 않은 문제
                                    if (appearance.IsItalic)
                                    {
                                        if (LabelTextType == ElabelTextType.Number)
                                        {                                            
                                            // Italic is added only when the appearance is italic,
                                            // the label is numeric, and "#," appears after the
                                            // first character of Format. For example, "#,##0"
                                            // gives IndexOf 0 and stays upright, while " #,##0"
                                            // gives 1 and becomes italic.
                                            if (this.Format.IndexOf("#,") > 0 )
                                            {
                                                fontStyle = fontStyle | FontStyle.Italic;
                                            }
                                        }
                                    }
                                    this.Font = new Font(appearance.ContentFontName, fontSize, fontStyle);
                                    break;
                            }
                        }
                        else if (_labelTypeForSetFont == ElabelTypeForSetFont.Content)
                        {
                            //PDF에 이탤릭체 적용 되지 않은 문제
                            if (appearance.IsItalic)
                            {
                                if (LabelTextType == ElabelTextType.Number)
                                {
                                    if (this.Format.IndexOf("#,") > 0)
                                    {
                                        fontStyle = fontStyle | FontStyle.Italic;
                                    }
                                }
                            }

                            this.Font = new Font(appearance.ContentFontName, fontSize, fontStyle);
                        }
                        else
                        {
                            // Any selection other than Auto or Content uses the title font for
                            // every DataType.
                            this.Font = new Font(appearance.TitleFontName, fontSize, fontStyle);
                        }
                    }
                }
            }
            else
            {
                // Without outside font data, the label keeps its own font name. Only data-type
                // labels can gain italic, under the same numeric "#," rule.
                if (Environment.Common._fontStyle.OutSideData is FontValues)
                {
                    FontValues appearance = Environment.Common._fontStyle.OutSideData as FontValues;
                    FontStyle fontStyle = this.Font.Style;
                    float fontSize = this.Font.Size;
                    String fontName = this.Font.Name;
                    if (appearance != null
                        && this.DrawingType == EdrawType.Label)
                    {
                        if (_labelTypeForSetFont == ElabelTypeForSetFont.Auto ||
                            _labelTypeForSetFont == ElabelTypeForSetFont.Content)
                        {
                            switch (DataType)
                            {
                                case DataTypes.SummaryLabel:
                                case DataTypes.DataLabel:
                                case DataTypes.Expression:
                                case DataTypes.GroupLabel:
                                case DataTypes.ParameterLabel:
                                    //PDF에 이탤릭체 적용 되지 않은 문제
                                    if (appearance.IsItalic)
                                    {
                                        if (LabelTextType == ElabelTextType.Number)
                                        {
                                            if (this.Format.IndexOf("#,") > 0)
                                            {
                                                fontStyle = fontStyle | FontStyle.Italic;
                                            }
                                        }
                                    }
                                    this.Font = new Font(fontName, fontSize, fontStyle);
                                    break;
                            }
                            
                        }
                    }
                }
            }

            // When the shared auto-font flag is a boxed true, the label switches to AutoSmall
            // character scaling. False leaves the current _isVectorCharacter setting unchanged.
            if (Environment.Common._autoFont.IsUseOutSideData)
            {
                if (Environment.Common._autoFont.OutSideData != null)
                {
                    if (Environment.Common._autoFont.OutSideData is bool)
                    {
                        bool IsVectorCharacter = (bool)Environment.Common._autoFont.OutSideData;
                        if (IsVectorCharacter == true)
                        {
                            _isVectorCharacter = EVectorCharacter.AutoSmall;
                        }
                    }
                }
            }
        }

        private void SetBindingText(DzPrintInfo dzPrintInfo)
        {
            // Starts from the design-time Text, so any case below that finds no value leaves the
            // label's static text in place. An unrecognised SystemFieldName is one such case.
            Object printValue = Text;
            //데이타 바인딩으로 설정되어 있는 경우 옵션이 NomalLabel이 아니면 값을 설정해준다.
            if (DataType == DataTypes.SummaryLabel)
            {
                // Summary labels aggregate over the whole table found by DziName and
                // DataTableName, not over the current row.
                DataTable printTable = dzPrintInfo.GetDataTable(DziName, DataTableName);
                if (printTable != null)
                {
                    //프린트 데이타 셋 페이지 테이블, 파라메터 체크
                    if (dzPrintInfo.PrintingData != null
                        && dzPrintInfo.PrintingData.Length > 0 &&
                        dzPrintInfo.PrintDataSet.PageIndexTable != null &&
                        dzPrintInfo.PrintDataSet.PageIndexTable.TableName.Equals(dzPrintInfo.PrintingData[0].Table.TableName)
                        && dzPrintInfo.PrintDataSet.PageIndexTable.Columns.Contains(FieldName))
                    {
                        ComponentsObject tempRoot = this.Parent;
                        // Climbs to the nearest BandObject ancestor. The loop stops at the top of
                        // the chain if there is none.
                        while (tempRoot != null)
                        {
                            if (tempRoot is BandObject)
                            {
                                break;
                            }
                            else
                            {
                                if (tempRoot.Parent != null)
                                    tempRoot = tempRoot.Parent;
                                else
                                {
                                    break;
                                }
                            }
                        }
                        if (tempRoot is BandData)
                        {
                            FieldName = dzPrintInfo.PrintDataSet.PageIndexTable.Rows[dzPrintInfo.PageIndexRowIndex[dzPrintInfo.PrintDataSet.PageIndexTable.TableName]][FieldName].ToString();
                        }
                        else
                        {
                            FieldName = dzPrintInfo.PrintDataSet.PageIndexTable.Rows[dzPrintInfo.PageIndexRowIndexStart[dzPrintInfo.PrintDataSet.PageIndexTable.TableName]][FieldName].ToString();
                        }

                    }
                    //임시 컬럼에 대한 체크                    
                    String targetCol = FieldName;
                    if (printTable.Columns.Contains(FieldName))
                    {
                        if (printTable.Columns[FieldName].DataType.Equals(typeof(String)) ||
                            printTable.Columns[FieldName].DataType.Equals(typeof(Object)))
                        {
                            // Numeric summaries over text or object columns are computed on the
                            // DRDSTempDecimalCol column instead. Its expression maps blank
                            // strings, or nulls, to 0 so that DataTable.Compute can aggregate
                            // them. This step expects that column to already exist in printTable.
                            if (LabelTextType == ElabelTextType.Number)
                            {
                                targetCol = "DRDSTempDecimalCol";
                                if (printTable.Columns[FieldName].DataType.Equals(typeof(string)))
                                {   
                                    printTable.Columns["DRDSTempDecimalCol"].Expression = "IIF(TRIM([" + FieldName + "])='',0,[" + FieldName + "])";
                                }
                                else if(printTable.Columns[FieldName].DataType.Equals(typeof(Object)))
                                {
                                    printTable.Columns["DRDSTempDecimalCol"].Expression = "IIF([" + FieldName + "]=null, 0, [" + FieldName + "])";
                                }
                            }
                        }

                        switch (SummaryType)
                        {
                            case SummaryTypes.Sum:
                                // Every aggregate is filtered by _detailWhere. If FieldName is not
                                // a column of the table, no Compute runs and the value stays Text.
                                printValue = printTable.Compute("Sum([" + targetCol + "])", this._detailWhere);
                                break;
                            case SummaryTypes.Avg:
                                printValue = printTable.Compute("Avg([" + targetCol + "])", this._detailWhere);
                                break;
                            case SummaryTypes.Max:
                                printValue = printTable.Compute("Max([" + targetCol + "])", this._detailWhere);
                                break;
                            case SummaryTypes.Min:
                                printValue = printTable.Compute("Min([" + targetCol + "])", this._detailWhere);
                                break;
                            case SummaryTypes.Cnt:
                                printValue = printTable.Compute("Count([" + targetCol + "])", this._detailWhere);
                                break;
                        }
                    }
                    // Compute returns DBNull when, for example, no row passes the filter. The
                    // label then falls back to its design-time Text.
                    if (System.DBNull.Value == printValue)
                    {
                        printValue = Text;
                    }
                }
            }
            else if (DataType == DataTypes.DataLabel || DataType == DataTypes.GroupLabel)
            {
                if (dzPrintInfo.PrintingData != null
                    && dzPrintInfo.PrintingData.Length > dzPrintInfo.PrintRow
                    && dzPrintInfo.PrintingData[dzPrintInfo.PrintRow].Table.Columns.Contains(FieldName))
                {
                    // Data and group labels read the current print row. An out-of-range row or a
                    // missing column yields "".
                    printValue = dzPrintInfo.PrintingData[dzPrintInfo.PrintRow][FieldName];
                }
                else
                {
                    printValue = "";
                }
                if (this.DrawingType == EdrawType.Image)
                {
                    _imageData = printValue;
                    // A byte[] value is treated as binary image data and a string as base64. Any
                    // other type, such as DBNull, leaves _imageDataType as it was.
                    if (printValue.GetType().Equals(typeof(byte[])))
                    {
                        _imageDataType = EimageDataType.Binary;
                    }
                    else if (printValue.GetType().Equals(typeof(String)))
                    {
                        _imageDataType = EimageDataType.Base64;
                    }
                }
            }
            else if (DataType == DataTypes.SystemLabel)
            {
                if (this.SystemFieldName.Equals("Date"))
                {                    
                    DateTime now = DateTime.Now;
                    // In .NET custom format strings, "/" is the culture's date separator, so the
                    // printed separator follows the current culture.
                    printValue = now.ToString("yyyy/MM/dd");
                }
                else if (this.SystemFieldName.Equals("Date/time"))
                {
                    DateTime now = DateTime.Now;
                    printValue = now.ToString("yyyy/MM/dd HH:mm:ss");
                    
                }
                else if (this.SystemFieldName.Equals("Time"))
                {
                    printValue = DateTime.Now.ToString("HH:mm:ss");
                }
                else if (this.SystemFieldName.Equals("PageNumber"))
                {
                    printValue = dzPrintInfo.PageNumber;
                }
                    //페이지 번호 - 총 페이지수
                else if (this.SystemFieldName.Equals("TotalPage"))
                {
                    printValue = dzPrintInfo.globalInfo.TotalPage;
                }
                    //페이지 번호 - 총 페이지수
                else if (this.SystemFieldName.Equals("PageNumber / TotalPage"))
                {
                    printValue = dzPrintInfo.PageNumber + " / " + dzPrintInfo.globalInfo.TotalPage;
                }
            }
            else if (DataType == DataTypes.ParameterLabel)
            {

                // Parameter labels use ParameterName here, while GetImagePathForVirtual looks
                // parameters up by Text. Image parameters are always treated as base64.
                printValue = dzPrintInfo.GetParams(ParameterName);
                if (this.DrawingType == EdrawType.Image)
                {
                    _imageData = printValue;
                    _imageDataType = EimageDataType.Base64;
                }
            }

            // Every value becomes a string in Text. A null value gives an empty label.
            if (printValue != null)
            {
                Text = printValue.ToString();
            }
            else
            {
                Text = "";
            }

            // Number-to-text conversion applies only to text labels. Expression labels are skipped
            // because their script writes the final Text.
            if (_numberToTextType != EnumToTextType.NONE
                && this.DrawingType == EdrawType.Label)//텍스트 일 경우에만 한다.
            {
                switch (DataType)
                {
                    case DataTypes.SummaryLabel://Summary
                    case DataTypes.DataLabel://DataLabel
                    case DataTypes.GroupLabel://GroupLabel
                    case DataTypes.ParameterLabel://ParameterLabel
                        Text = GetNumberToString(Text);
                        break;
                    case DataTypes.Expression://Expression이면 스크립트에서 계산하여 Text에 넣어준다.
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the '#' placeholders in Format with the characters of str, in order. Other Format
        /// characters are copied as literals while input remains. Once the input runs out, leftover
        /// '#' marks are dropped but literals are still appended. Input longer than the
        /// placeholders is cut off. With Format "###-####": "1234567" gives "123-4567", "12345"
        /// gives "123-45", and "123456789" gives "123-4567". An empty Format or empty str returns
        /// str unchanged.
        /// </summary>
        private String TextToString(String str)
        {
            StringBuilder result = new StringBuilder(str);
            if (!String.IsNullOrEmpty(Format) && !String.IsNullOrEmpty(str))
            {
                StringBuilder strBuilder = new StringBuilder(this.Format);
                StringBuilder resultBuilder = new StringBuilder();
                for (int i = 0; i < strBuilder.Length; i++)
                {
                    if (result.Length > 0)
                    {
                        if (strBuilder[i].Equals('#'))
                        {
                            resultBuilder.Append(result[0]);
                            result.Remove(0, 1);
                        }
                        else
                        {
                            resultBuilder.Append(strBuilder[i]);
                        }
                    }
                    else
                    {
                        if (!strBuilder[i].Equals('#'))
                        {
                            resultBuilder.Append(strBuilder[i]);
                        }
                    }
                }
                return resultBuilder.ToString();
            }
            else
            {
                return str;
            }
        }
    }
}
