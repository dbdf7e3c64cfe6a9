using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Melralia.ReportDesigner.Components.DataSchema;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using ThoughtWorks.QRCode.Codec;

namespace Melralia.ReportDesigner.Components.Controls
{
    /// <summary>
    /// 라벨의 글자와 그림 그리기: 줄 배치, 균등 분할, 장평, 자동 글꼴 크기, 바코드와 QR 코드, 이미지.
    /// </summary>
    public partial class ControlLabel
    {
        #region 글자 측정

        private static readonly StringFormat _measureFormat = CreateMeasureFormat();

        private static StringFormat CreateMeasureFormat()
        {
            StringFormat f = (StringFormat)StringFormat.GenericTypographic.Clone();
            f.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
            return f;
        }

        private static float CharWidth(Graphics g, string c, Font font)
        {
            return g.MeasureString(c, font, PointF.Empty, _measureFormat).Width;
        }

        /// <summary>
        /// 글자 너비의 합을 장평(vectorValue %)에 맞춰 돌려준다. 글자 간격은 넣지 않는다.
        /// </summary>
        private float GetAllStringWidth(Graphics g, string text, Font drawFont, float vectorValue)
        {
            float width = 0f;
            foreach (char c in text)
            {
                width += CharWidth(g, c.ToString(), drawFont);
            }
            return width * vectorValue / 100.0f;
        }

        /// <summary>
        /// 장평과 글자 간격을 넣은 글자 폭이 라벨의 글자 영역보다 넓으면 true
        /// </summary>
        private bool IsOverRectangle(Graphics g, string text, Font drawFont, float vectorValue)
        {
            return GetAllStringWidth(g, text, drawFont, vectorValue) + (text.Length - 1) * CharacterSpacing > this.VirtualRec.Width;
        }

        /// <summary>
        /// 어느 한 줄이 글자 영역보다 넓거나, 줄 전체가 글자 영역보다 높으면 true
        /// </summary>
        private bool IsOverFontText(string text, Font font)
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                string[] lines = SplitLines(text);
                float lineHeight = font.GetHeight(g);
                if (lines.Length * lineHeight + (lines.Length - 1) * LineSpacing > this.VirtualRec.Height)
                {
                    return true;
                }
                foreach (string line in lines)
                {
                    if (LineWidth(g, line, font, 100f) > this.VirtualRec.Width)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 글자가 들어갈 때까지 0.5씩 줄인 글꼴
        /// </summary>
        private Font GetSmallFont(Font font, string text)
        {
            Font f = font;
            while (f.Size > 1f && IsOverFontText(text, f))
            {
                f = new Font(f.FontFamily, f.Size - 0.5f, f.Style);
            }
            return f;
        }

        /// <summary>
        /// 글자가 넘칠 때까지 0.1씩 키운 글꼴(처음 넘친 크기)
        /// </summary>
        private Font GetLargeFont(Font font, string text)
        {
            Font f = font;
            while (f.Size < 500f && !IsOverFontText(text, f))
            {
                f = new Font(f.FontFamily, f.Size + 0.1f, f.Style);
            }
            return f;
        }

        private float LineWidth(Graphics g, string line, Font font, float vectorValue)
        {
            if (line.Length == 0)
            {
                return 0f;
            }
            return GetAllStringWidth(g, line, font, vectorValue) + (line.Length - 1) * CharacterSpacing;
        }

        private static string[] SplitLines(string text)
        {
            return (text ?? "").Replace("\r\n", "\n").Split('\n');
        }

        #endregion

        #region 숫자를 글로

        private static readonly string[] _chnDigits = { "", "壹", "貳", "參", "肆", "伍", "陸", "柒", "捌", "玖" };
        private static readonly string[] _chnPos = { "仟", "佰", "拾", "" };
        private static readonly string[] _chnUnits = { "", "萬", "億", "兆" };

        /// <summary>
        /// NumberToTextType에 따라 숫자 글자를 한글(KOR) 또는 한자(CHN) 금액 글로 바꾼다. 숫자가 아니면 그대로 둔다.
        /// </summary>
        private string GetNumberToString(string text)
        {
            decimal number;
            if (string.IsNullOrEmpty(text) || !decimal.TryParse(text.Replace(",", ""), out number))
            {
                return text;
            }
            switch (_numberToTextType)
            {
                case EnumToTextType.KOR:
                    return new CheckUtil().ConvertMoneyNumToHangle(decimal.Truncate(number));
                case EnumToTextType.CHN:
                    string digits = decimal.Truncate(Math.Abs(number)).ToString();
                    StringBuilder sb = new StringBuilder();
                    int groups = (digits.Length + 3) / 4;
                    digits = digits.PadLeft(groups * 4, '0');
                    for (int gi = 0; gi < groups; gi++)
                    {
                        string group = digits.Substring(gi * 4, 4);
                        if (group == "0000") continue;
                        for (int i = 0; i < 4; i++)
                        {
                            int d = group[i] - '0';
                            if (d > 0) sb.Append(_chnDigits[d]).Append(_chnPos[i]);
                        }
                        sb.Append(_chnUnits[groups - gi - 1]);
                    }
                    return sb.Length == 0 ? "零" : sb.ToString();
                default:
                    return text;
            }
        }

        #endregion

        #region 글자 그리기

        /// <summary>
        /// 글자를 줄로 나누어(세로쓰기면 글자마다 한 줄) 장평을 구한 뒤 정렬 방식대로 그린다.
        /// </summary>
        public void DrawForText(Graphics g, Font font)
        {
            string text = this.Text ?? "";
            if (this.IsVectorCharacter != EVectorCharacter.None)
            {
                GetDrawVectorValue(g, text.Replace("\r\n", "").Replace("\n", ""), font, this.IsVectorCharacter, this.VectorValue);
            }
            string[] lines;
            if (this.TextDirection == TextDirections.Vertical)
            {
                List<string> chars = new List<string>();
                foreach (char c in text.Replace("\r\n", "\n"))
                {
                    if (c != '\n') chars.Add(c.ToString());
                }
                lines = chars.ToArray();
            }
            else
            {
                lines = SplitLines(text);
            }
            SetTextGraphics(lines, g, font);
        }

        private float CurrentVector
        {
            get
            {
                if (this.IsVectorCharacter == EVectorCharacter.None || reVectorValue <= 0f)
                {
                    return 100f;
                }
                return reVectorValue;
            }
        }

        /// <summary>
        /// 한 줄의 첫 글자 위치에서 글자마다 gap만큼 띄워 그린다. 장평은 가로 배율로 준다.
        /// </summary>
        private void DrawLineText(Graphics g, string line, Font font, Brush brush, float x, float y, float gap)
        {
            float scale = CurrentVector / 100f;
            float cx = x;
            foreach (char c in line)
            {
                string s = c.ToString();
                g.TranslateTransform(cx, y);
                g.ScaleTransform(scale, 1f);
                if (_isPdfPrint && _pdfGraphics != null)
                {
                    // In PDF mode the character goes onto the PDF page, mapped as the fills are: screen units times 3.
                    float em = font.GetHeight(g) * font.FontFamily.GetEmHeight(font.Style) / font.FontFamily.GetLineSpacing(font.Style);
                    using (Matrix m = g.Transform)
                        _pdfGraphics.DrawString(s, font, brush, new PointF(m.Elements[4] * 3, m.Elements[5] * 3), em * m.Elements[3] * 3, m.Elements[0] / m.Elements[3]);
                }
                else
                    g.DrawString(s, font, brush, 0f, 0f, _measureFormat);
                g.ScaleTransform(1f / scale, 1f);
                g.TranslateTransform(-cx, -y);
                cx += CharWidth(g, s, font) * scale + gap;
            }
        }

        private float LineStartX(Graphics g, string line, Font font, DzRectangle area)
        {
            float width = LineWidth(g, line, font, CurrentVector);
            switch (this.HorizontalTextAlignment)
            {
                case HorizontalAlign.Center:
                case HorizontalAlign.Distributed:
                    return area.X + (area.Width - width) / 2f;
                case HorizontalAlign.Right:
                    return area.Right - width;
                default:
                    return area.X;
            }
        }

        private float BlockStartY(Graphics g, string[] lines, Font font, DzRectangle area)
        {
            float lineHeight = font.GetHeight(g);
            float height = lines.Length * lineHeight + (lines.Length - 1) * LineSpacing;
            switch (this.VerticalTextAlignment)
            {
                case VerticalAlign.Middle:
                case VerticalAlign.Distributed:
                    return area.Y + (area.Height - height) / 2f;
                case VerticalAlign.Bottom:
                    return area.Bottom - height;
                default:
                    return area.Y;
            }
        }

        /// <summary>
        /// 글자 사이를 벌려 줄을 라벨 너비에 채울 수 있는지: 두 글자 이상인 줄이 있고 남는 폭이 5 이상이면 true
        /// </summary>
        public bool IsHorizontalDistribute(string[] lines, Graphics g, Font font)
        {
            DzRectangle area = this.VirtualRec;
            foreach (string line in lines)
            {
                if (line.Length >= 2 && area.Width - LineWidth(g, line, font, CurrentVector) >= 5f)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 줄 사이를 벌려 라벨 높이에 채울 수 있는지: 두 줄 이상이고 남는 높이가 5 이상이면 true
        /// </summary>
        public bool IsVerticalDistribute(string[] lines, Graphics g, Font font)
        {
            float height = lines.Length * font.GetHeight(g) + (lines.Length - 1) * LineSpacing;
            return lines.Length >= 2 && this.VirtualRec.Height - height >= 5f;
        }

        /// <summary>
        /// 글자와 줄을 모두 균등 분할해서 그린다.
        /// </summary>
        public void DrawCaseOne(string[] lines, Graphics g, Font font)
        {
            DrawLines(lines, g, font, true, true);
        }

        /// <summary>
        /// 각 줄의 글자를 라벨 너비에 균등 분할해서 그린다.
        /// </summary>
        public void DrawCaseTwo(string[] lines, Graphics g, Font font)
        {
            DrawLines(lines, g, font, true, false);
        }

        /// <summary>
        /// 줄을 라벨 높이에 균등 분할해서 그린다.
        /// </summary>
        public void DrawCaseThree(string[] lines, Graphics g, Font font)
        {
            DrawLines(lines, g, font, false, true);
        }

        /// <summary>
        /// 정렬 방식대로 그린다.
        /// </summary>
        public void DrawCaseFour(string[] lines, Graphics g, Font font)
        {
            DrawLines(lines, g, font, false, false);
        }

        private void DrawLines(string[] lines, Graphics g, Font font, bool spreadChars, bool spreadLines)
        {
            DzRectangle area = (DzRectangle)this.VirtualRec.Clone();
            if (area.Width <= 0 || area.Height <= 0)
            {
                area = (DzRectangle)this.Rectangle.Clone();
            }
            float lineHeight = font.GetHeight(g);
            float lineStep = lineHeight + LineSpacing;
            float y = BlockStartY(g, lines, font, area);
            if (spreadLines && lines.Length > 1)
            {
                y = area.Y;
                lineStep = lineHeight + (area.Height - lines.Length * lineHeight) / (lines.Length - 1);
            }
            using (Brush brush = new SolidBrush(this.TextColor))
            {
                foreach (string line in lines)
                {
                    float gap = CharacterSpacing;
                    float x = LineStartX(g, line, font, area);
                    if (spreadChars && line.Length > 1)
                    {
                        x = area.X;
                        gap = (area.Width - GetAllStringWidth(g, line, font, CurrentVector)) / (line.Length - 1);
                    }
                    DrawLineText(g, line, font, brush, x, y, gap);
                    if (font.Underline || this.IsDrawUnderLine)
                    {
                        using (Pen pen = new Pen(this.TextColor))
                        {
                            g.DrawLine(pen, x, y + lineHeight, x + LineWidth(g, line, font, CurrentVector), y + lineHeight);
                        }
                    }
                    y += lineStep;
                }
            }
        }

        /// <summary>
        /// 테두리의 네 모서리(왼쪽 위, 오른쪽 위, 왼쪽 아래, 오른쪽 아래)를 구한다.
        /// </summary>
        private void CountDrawPoint(DzPoint lt, DzPoint rt, DzPoint lb, DzPoint rb)
        {
            lt.X = _rectangle.X; lt.Y = _rectangle.Y;
            rt.X = _rectangle.Right; rt.Y = _rectangle.Y;
            lb.X = _rectangle.X; lb.Y = _rectangle.Bottom;
            rb.X = _rectangle.Right; rb.Y = _rectangle.Bottom;
        }

        #endregion

        #region 그림 그리기

        /// <summary>
        /// 바코드, QR 코드는 만들어 둔 그림을, 이미지는 뷰어가 넘긴 Base64 또는 Text의 파일을 그린다.
        /// ImageScale은 비율을 지켜 가운데에, LabelScale은 라벨에 맞춰 늘려 그린다.
        /// </summary>
        public void DrawForImage(Graphics g)
        {
            Image image = null;
            bool owned = false;
            if (this.DrawingType == EdrawType.Image)
            {
                if (!string.IsNullOrEmpty(this._base64ImageFromViewer))
                {
                    image = Base64ToImage(this._base64ImageFromViewer);
                    owned = true;
                }
                else if (!string.IsNullOrEmpty(this.Text) && File.Exists(this.Text))
                {
                    using (FileStream fs = File.OpenRead(this.Text))
                    {
                        image = Image.FromStream(new MemoryStream(ReadAll(fs)));
                    }
                    owned = true;
                }
            }
            else
            {
                if (this.InnerImage == null)
                {
                    setinnerimage();
                }
                image = this.InnerImage;
            }
            if (image == null)
            {
                return;
            }
            try
            {
                RectangleF dest = this.Rectangle;
                if (this.ImageSizeType == EImageSizeType.ImageScale && image.Width > 0 && image.Height > 0)
                {
                    float ratio = Math.Min(dest.Width / image.Width, dest.Height / image.Height);
                    float w = image.Width * ratio, h = image.Height * ratio;
                    dest = new RectangleF(dest.X + (dest.Width - w) / 2f, dest.Y + (dest.Height - h) / 2f, w, h);
                }
                if ((object)this.ImageTransparent != null && this.ImageTransparent.IsUseTransParent)
                {
                    using (ImageAttributes attr = new ImageAttributes())
                    {
                        attr.SetColorKey(this.ImageTransparent.TransParentColor, this.ImageTransparent.TransParentColor);
                        g.DrawImage(image, new PointF[] { dest.Location, new PointF(dest.Right, dest.Top), new PointF(dest.Left, dest.Bottom) },
                            new RectangleF(0, 0, image.Width, image.Height), GraphicsUnit.Pixel, attr);
                    }
                }
                else if (_isPdfPrint && _pdfGraphics != null)
                {
                    using (Matrix m = g.Transform)
                        _pdfGraphics.DrawImage(image, new RectangleF((dest.X * m.Elements[0] + m.Elements[4]) * 3, (dest.Y * m.Elements[3] + m.Elements[5]) * 3, dest.Width * m.Elements[0] * 3, dest.Height * m.Elements[3] * 3));
                }
                else
                {
                    g.DrawImage(image, dest);
                }
            }
            finally
            {
                if (owned)
                {
                    image.Dispose();
                }
            }
        }

        private static byte[] ReadAll(Stream s)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }

        private static Image Base64ToImage(string base64)
        {
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
        }

        /// <summary>
        /// Text의 이미지 파일을 Base64로 바꿔 템플릿에 담는다.
        /// </summary>
        internal void ImageToBase64()
        {
            ImageToBase64(this.Text);
        }

        private void ImageToBase64(string path)
        {
            this._base64ImageFromViewer = File.Exists(path) ? PathToBase64ForVirtual(path) : "";
        }

        private string PathToBase64ForVirtual(string path)
        {
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }

        /// <summary>
        /// 글자로 QR 코드 그림을 만든다. 빈 글자나 인코딩할 수 없는 글자는 그림이 없다.
        /// </summary>
        private Image GetQrCodeImage(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            try
            {
                QRCodeEncoder encoder = new QRCodeEncoder();
                encoder.QRCodeEncodeMode = this._qrCodeEncodingType;
                return encoder.Encode(text, Encoding.UTF8);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// 글자로 BarcodeType의 바코드 그림을 만든다. 빈 글자나 그 종류로 만들 수 없는 글자는 그림이 없다.
        /// </summary>
        private Image GetBarCodeImage(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            try
            {
                int width = Math.Max(1, (int)this.Rectangle.Width);
                int height = Math.Max(1, (int)this.Rectangle.Height);
                return new BarcodeLib.Barcode().Encode(this.BarcodeType, text, width, height);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 바코드, QR 코드 라벨의 그림을 지금의 Text로 다시 만든다.
        /// </summary>
        public void setinnerimage()
        {
            if (this.DrawingType == EdrawType.QrBarcode)
            {
                this.InnerImage = GetQrCodeImage(this.Text);
            }
            else if (this.DrawingType == EdrawType.Barcode)
            {
                this.InnerImage = GetBarCodeImage(this.Text);
            }
        }

        #endregion

        #region 속성창

        /// <summary>
        /// 데이터 종류와 그리기 종류에 맞지 않는 속성 이름을 hideProperties에 모은다.
        /// </summary>
        private void SetHideProperties()
        {
            List<string> hide = new List<string>();
            switch (this._dataType)
            {
                case DataTypes.NomalLabel: hide.AddRange(NOMALLABEL ?? new string[0]); break;
                case DataTypes.SummaryLabel: hide.AddRange(SUMMARYLABEL ?? new string[0]); break;
                case DataTypes.DataLabel: hide.AddRange(DATALABEL ?? new string[0]); break;
                case DataTypes.GroupLabel: hide.AddRange(GROUPLABEL ?? new string[0]); break;
                case DataTypes.ParameterLabel: hide.AddRange(PARAMETERLABEL ?? new string[0]); break;
                case DataTypes.SystemLabel: hide.AddRange(SYSTEMLABEL ?? new string[0]); break;
                case DataTypes.Expression: hide.AddRange(EXPRESSLABEL ?? new string[0]); break;
            }
            switch (this._drawingType)
            {
                case EdrawType.Image: hide.AddRange(IMAGE_DRAW ?? new string[0]); break;
                case EdrawType.Barcode: hide.AddRange(BACODE_DRAW ?? new string[0]); break;
                case EdrawType.QrBarcode: hide.AddRange(QRBARCODE_DRAW ?? new string[0]); break;
                default: hide.AddRange(LABEL_DRAW ?? new string[0]); break;
            }
            this._hideProperties = hide.ToArray();
        }

        /// <summary>
        /// 데이터 종류마다 보고서 트리에 쓸 아이콘을 고른다.
        /// </summary>
        private void ChooseIconType(DataTypes dataType)
        {
            switch (dataType)
            {
                case DataTypes.SummaryLabel: imageKey = "037.png"; break;
                case DataTypes.DataLabel: imageKey = "036.png"; break;
                case DataTypes.Expression: imageKey = "038.png"; break;
                case DataTypes.GroupLabel: imageKey = "039.png"; break;
                case DataTypes.ParameterLabel: imageKey = "040.png"; break;
                case DataTypes.SystemLabel: imageKey = "041.png"; break;
                default: imageKey = "035.png"; break;
            }
        }

        #endregion

        #region 편집 상자

        /// <summary>
        /// 라벨 위에 겹쳐 글자를 고치는 여러 줄 글상자. offset이면 스크롤 값만큼 옮긴다.
        /// </summary>
        private TextBox GetTextBox(float scale, bool offset, int horizonValue, int vertiValue)
        {
            TextBox box = new TextBox();
            box.Multiline = true;
            box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            box.Text = this.Text;
            box.Font = new Font(this.Font.FontFamily, Math.Max(1f, this.Font.Size * scale), this.Font.Style);
            box.ForeColor = this.TextColor;
            float x = this.AbsoluteOffset.X * scale;
            float y = this.AbsoluteOffset.Y * scale;
            if (offset)
            {
                x -= horizonValue;
                y -= vertiValue;
            }
            box.SetBounds((int)x, (int)y, Math.Max(10, (int)(this.Rectangle.Width * scale)), Math.Max(10, (int)(this.Rectangle.Height * scale)));
            box.Tag = this;
            return box;
        }

        /// <summary>
        /// 바인딩 라벨이 고를 수 있는 필드 이름 목록(DziName, DataTableName의 필드)
        /// </summary>
        private ListBox GetListBox(ReportTemplate reportTemplate)
        {
            ListBox box = new ListBox();
            if (reportTemplate.DataTree != null)
            {
                foreach (DZI dzi in reportTemplate.DataTree.DZIList)
                {
                    if (dzi.Name != this.DziName) continue;
                    foreach (DZITable table in dzi.DZITableList)
                    {
                        if (table.Name != this.DataTableName) continue;
                        foreach (DZIField field in table.DZIFieldList)
                        {
                            box.Items.Add(field.Name);
                        }
                    }
                }
            }
            box.SelectedItem = this.FieldName;
            box.SetBounds((int)this.AbsoluteOffset.X, (int)this.AbsoluteOffset.Y, Math.Max(60, (int)this.Rectangle.Width), 120);
            box.Tag = this;
            return box;
        }

        #endregion
    }
}
