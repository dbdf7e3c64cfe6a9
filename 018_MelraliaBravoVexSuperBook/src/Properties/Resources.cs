using System.Drawing;

namespace Melralia.BravoVex.SuperBook.Business.Properties
{
    /// <summary>
    /// 예전 디자인의 그림. 원래 그림이 없으므로 모두 작은 빈 자리표시 이미지(16x16, 투명)입니다.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap arrow_down_click { get { return Blank(); } }
        internal static Bitmap arrow_down_over { get { return Blank(); } }
        internal static Bitmap arrow_down_normal { get { return Blank(); } }
        internal static Bitmap arrow_upper_click { get { return Blank(); } }
        internal static Bitmap arrow_upper_over { get { return Blank(); } }
        internal static Bitmap arrow_upper_normal { get { return Blank(); } }
        internal static Bitmap faq_pop_title_bg { get { return Blank(); } }
        internal static Bitmap manual_header_superbook { get { return Blank(); } }
    }
}
