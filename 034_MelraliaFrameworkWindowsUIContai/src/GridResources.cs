using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>그리드 그림 (빈 자리표시 그림)</summary>
    internal static class GridImages
    {
        public static Bitmap chkbox1_click { get { return Properties.Resources.Blank(13, 13); } }
        public static Bitmap chkbox1_normal { get { return Properties.Resources.Blank(13, 13); } }
    }
}

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids.Properties
{
    /// <summary>그리드 그림 (빈 자리표시 그림)</summary>
    internal static class Resources
    {
        internal static Bitmap Blank(int width, int height) { return new Bitmap(width, height); }
        internal static Bitmap chkbox2_click { get { return Blank(13, 13); } }
        internal static Bitmap chkbox2_normal { get { return Blank(13, 13); } }
        internal static Bitmap gridheader_up_16 { get { return Blank(16, 16); } }
        internal static Bitmap gridheader_down_16 { get { return Blank(16, 16); } }
    }
}

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>단추와 오른쪽 단추 메뉴 그림 (빈 자리표시 그림)</summary>
    internal static class Resources
    {
        internal static Bitmap fg_search { get { return Properties.Resources.Blank(16, 16); } }

        internal static class TooStripResx
        {
            static Bitmap Blank() { return Properties.Resources.Blank(16, 16); }
            internal static Bitmap rclick_icon_01 { get { return Blank(); } }
            internal static Bitmap rclick_icon_02 { get { return Blank(); } }
            internal static Bitmap rclick_icon_03 { get { return Blank(); } }
            internal static Bitmap rclick_icon_06 { get { return Blank(); } }
            internal static Bitmap rclick_icon_08 { get { return Blank(); } }
            internal static Bitmap rclick_icon_09 { get { return Blank(); } }
            internal static Bitmap rclick_icon_11 { get { return Blank(); } }
            internal static Bitmap rclick_icon_12 { get { return Blank(); } }
            internal static Bitmap context_menu_add { get { return Blank(); } }
            internal static Bitmap context_memo_mod { get { return Blank(); } }
            internal static Bitmap context_memo_del { get { return Blank(); } }
        }
    }
}
