using System.Drawing;

namespace CONTROL.ImageZoom.Properties
{
    /// <summary>The controls' pictures; they are not in the source, so each is a small blank placeholder.</summary>
    internal static class Resources
    {
        private static Bitmap Blank() { return new Bitmap(24, 24); }

        internal static Bitmap bg_pattern_left { get { return Blank(); } }
        internal static Bitmap bg_pattern_right { get { return Blank(); } }
        internal static Bitmap btn_next_click { get { return Blank(); } }
        internal static Bitmap btn_next_disable { get { return Blank(); } }
        internal static Bitmap btn_next_normal { get { return Blank(); } }
        internal static Bitmap btn_next_over { get { return Blank(); } }
        internal static Bitmap btn_prev_click { get { return Blank(); } }
        internal static Bitmap btn_prev_disable { get { return Blank(); } }
        internal static Bitmap btn_prev_normal { get { return Blank(); } }
        internal static Bitmap btn_prev_over { get { return Blank(); } }
    }
}
