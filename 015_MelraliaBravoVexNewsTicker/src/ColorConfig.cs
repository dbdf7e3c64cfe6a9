using System.Drawing;

namespace Melralia.BravoVex.NewsTicker
{
    /// <summary>
    /// Colours chosen by product type, read by the ticker rows and the article pop-up.
    /// </summary>
    internal class ColorConfig
    {
        internal static Color CONTENT_BORDER_COLOR = Color.FromArgb(126, 153, 196); // 콘텐츠 창 테두리
        internal static Color TICKER_BACK_COLOR = Color.White;                       // 뉴스 행 배경
        internal static Color TICKER_TEXT_COLOR = Color.FromArgb(84, 77, 70);        // 제목 글자
        internal static Color TICKER_SOURCE_COLOR = Color.FromArgb(49, 106, 197);    // 출처 글자
        internal static Color TICKER_EMERGENCY_COLOR = Color.FromArgb(220, 40, 40); // 긴급공지 글자

        public static void SetProductStyle(ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Splus:
                    CONTENT_BORDER_COLOR = Color.FromArgb(95, 97, 135);
                    TICKER_SOURCE_COLOR = Color.FromArgb(95, 97, 135);
                    break;
                default:
                    CONTENT_BORDER_COLOR = Color.FromArgb(126, 153, 196);
                    TICKER_SOURCE_COLOR = Color.FromArgb(49, 106, 197);
                    break;
            }
        }
    }
}
