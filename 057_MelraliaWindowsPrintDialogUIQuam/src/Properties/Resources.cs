using System.Drawing;

namespace Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk.Properties
{
    /// <summary>The dialog's pictures; they are not in the source, so each is a small blank placeholder.</summary>
    internal static class Resources
    {
        private static Bitmap Blank(int width, int height) { return new Bitmap(width, height); }

        internal static Bitmap company { get { return Blank(16, 16); } }
        internal static Bitmap folder { get { return Blank(16, 16); } }
        internal static Bitmap person { get { return Blank(16, 16); } }
        internal static Bitmap popup_close_normal { get { return Blank(16, 16); } }
        internal static Bitmap 조직도보기Title { get { return Blank(120, 20); } }
    }
}
