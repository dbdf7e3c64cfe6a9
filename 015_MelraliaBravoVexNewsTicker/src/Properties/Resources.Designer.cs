// Strongly typed access to the ticker's images (Properties/Resources.resx; the pictures are blank placeholders).
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Melralia.BravoVex.NewsTicker.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Melralia.BravoVex.NewsTicker.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        private static Bitmap Get(string name) { return (Bitmap)ResourceManager.GetObject(name, Culture); }

        internal static Bitmap popup_rbtn_close_click { get { return Get("popup_rbtn_close_click"); } }
        internal static Bitmap popup_rbtn_close_normal { get { return Get("popup_rbtn_close_normal"); } }
        internal static Bitmap popup_rbtn_close_over { get { return Get("popup_rbtn_close_over"); } }
        internal static Bitmap btn_go_click { get { return Get("btn_go_click"); } }
        internal static Bitmap btn_go_normal { get { return Get("btn_go_normal"); } }
        internal static Bitmap btn_go_over { get { return Get("btn_go_over"); } }
        internal static Bitmap close_normal { get { return Get("close_normal"); } }
        internal static Bitmap close_over { get { return Get("close_over"); } }
        internal static Bitmap dialogue_edge_pattern_top { get { return Get("dialogue_edge_pattern_top"); } }
        internal static Bitmap newtitle_c { get { return Get("newtitle_c"); } }
        internal static Bitmap title_Pattern { get { return Get("title_Pattern"); } }
    }
}
