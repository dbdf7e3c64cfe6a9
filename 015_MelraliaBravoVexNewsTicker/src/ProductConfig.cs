using System.Drawing;

namespace Melralia.BravoVex.NewsTicker
{
    /// <summary>
    /// Per-product settings of the ticker: the article pop-up's size and the feed its rows
    /// open when they carry no address of their own.
    /// </summary>
    internal class ProductConfig
    {
        internal static Size CONTENT_SIZE = new Size(710, 597);
        internal static NewsTickerContent.ContentGubun DEFAULT_GUBUN = NewsTickerContent.ContentGubun.조세일보;

        public static void SetProductStyle(ProductType productType)
        {
            DEFAULT_GUBUN = productType == ProductType.Splus
                ? NewsTickerContent.ContentGubun.비즈니스워치
                : NewsTickerContent.ContentGubun.조세일보;
        }
    }
}
