// The engine's status-window images: backgrounds by 서비스구분, state icons, progress icons (blank placeholders, Resources.resx).
namespace Melralia.BravoVex.Scraping.Interface.Properties {
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("Melralia.BravoVex.Scraping.Interface.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap B_1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("B_1", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap B_4 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("B_4", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap B_5 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("B_5", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap C_1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("C_1", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap C_2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("C_2", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap C_3 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("C_3", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap E_7 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("E_7", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap ING {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ING", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap LOGIN {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LOGIN", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap MUX {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MUX", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap N_7 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("N_7", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap SUC {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("SUC", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap bt_comp {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bt_comp", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap bt_pending {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bt_pending", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap bt_progress {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bt_progress", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap vline {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vline", resourceCulture))); }
        }
    }
}
