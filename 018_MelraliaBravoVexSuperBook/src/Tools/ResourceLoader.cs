using System.Collections.Generic;
using System.Drawing;

namespace Melralia.BravoVex.SuperBook.Tools
{
    /// <summary>ResourceLoader.GetBrush가 만드는 붓의 종류</summary>
    public enum BrushStyle
    {
        DIALOG_BORDER,
        DIALOG_BUTTON_CONTAINER,
        DIALOG_CAPTION_BACKGROUND,
        DIALOG_CAPTION_TEXT,
        ROUNDPANEL_BACKGROUND,
        VIEW_FOOTER_CONTAINER,
        VIEW_FOOTER_TEXT,
        매출채권관리_DIALOG_BORDER,
        매출채권관리_DIALOG_CAPTION_BACKGROUND,
    }

    /// <summary>ResourceLoader.GetFont가 만드는 글꼴의 종류</summary>
    public enum FontStyle
    {
        DIALOG_CAPTION_TEXT,
        VIEW_FOOTER_TEXT,
    }

    /// <summary>
    /// 스킨 이미지, 붓, 펜, 글꼴을 종류별로 한 번 만들어 함께 씁니다(받은 개체를 Dispose하지 마십시오).
    /// 원래 그림이 없으므로 이미지는 작은 빈 자리표시 이미지입니다.
    /// </summary>
    public class ResourceLoader
    {
        private static readonly Dictionary<ImageStyle, Image> images = new Dictionary<ImageStyle, Image>();
        private static readonly Dictionary<BrushStyle, Brush> brushes = new Dictionary<BrushStyle, Brush>();
        private static readonly Dictionary<PenStyle, Pen> pens = new Dictionary<PenStyle, Pen>();
        private static readonly Dictionary<FontStyle, Font> fonts = new Dictionary<FontStyle, Font>();

        public static Image GetImage(ImageStyle imageStyle)
        {
            Image image;
            if (!images.TryGetValue(imageStyle, out image)) images[imageStyle] = image = new Bitmap(16, 16);
            return image;
        }

        public static Brush GetBrush(BrushStyle brushStyle)
        {
            Brush brush;
            if (!brushes.TryGetValue(brushStyle, out brush)) brushes[brushStyle] = brush = new SolidBrush(ColorOf(brushStyle.ToString()));
            return brush;
        }

        public static Pen GetPen(PenStyle penStyle)
        {
            Pen pen;
            if (!pens.TryGetValue(penStyle, out pen)) pens[penStyle] = pen = new Pen(ColorOf(penStyle.ToString()), 1f);
            return pen;
        }

        public static Font GetFont(FontStyle fontStyle)
        {
            Font font;
            if (!fonts.TryGetValue(fontStyle, out font))
                fonts[fontStyle] = font = new Font("맑은 고딕", 9f, fontStyle == FontStyle.DIALOG_CAPTION_TEXT ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
            return font;
        }

        /// <summary>이름의 끝으로 색을 고릅니다: 글자는 짙은 회색, 테두리와 선은 회색, 바탕은 밝은 회색(캡션은 짙은 파랑).</summary>
        private static Color ColorOf(string name)
        {
            if (name.EndsWith("TEXT")) return Color.FromArgb(51, 51, 51);
            if (name.Contains("CAPTION")) return Color.FromArgb(45, 85, 150);
            if (name.EndsWith("BORDER") || name.Contains("LINE") || name.Contains("OUTLINE")) return Color.FromArgb(153, 153, 153);
            return Color.FromArgb(242, 242, 242);
        }
    }
}
