using System.Drawing;

namespace Melralia.Application.ExpansionPack.Properties
{
    /// <summary>
    /// 창 단추 이미지. 원래 그림이 없으므로 같은 크기(16x16)의 빈 자리표시 이미지입니다.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap windows_close_normal { get { return Blank(); } }
        internal static Bitmap windows_help_normal { get { return Blank(); } }
        internal static Bitmap windows_min_normal { get { return Blank(); } }
        internal static Bitmap windows_max_normal { get { return Blank(); } }
        internal static Bitmap windows_max2_normal { get { return Blank(); } }
    }
}
