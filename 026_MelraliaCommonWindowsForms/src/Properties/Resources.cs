using System.Drawing;

namespace Melralia.Common.Windows.Forms.Properties
{
    /// <summary>진행/대기 창 그림 (빈 자리표시 그림)</summary>
    internal static class Resources
    {
        static Bitmap Blank(int width, int height) { return new Bitmap(width, height); }
        internal static Bitmap loading { get { return Blank(32, 32); } }
        internal static Bitmap loading_rightbg { get { return Blank(8, 60); } }
        internal static Bitmap loading_patternbg { get { return Blank(8, 60); } }
        internal static Bitmap progress_leftbg { get { return Blank(8, 60); } }
        internal static Bitmap progress_bg_left { get { return Blank(4, 16); } }
        internal static Bitmap progress_bg_right { get { return Blank(4, 16); } }
        internal static Bitmap progress_bg_pattern { get { return Blank(4, 16); } }
        internal static Bitmap progress_bar_pattern { get { return Blank(4, 16); } }
    }
}
