// The program's resources: the folder-tree images and the form icon (blank placeholders, Resources.resx).
namespace Melralia.SOLNONEX.SmartA.Properties {
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("Melralia.SOLNONEX.SmartA.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap 바탕화면 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("바탕화면", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap 문서 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("문서", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap 폴더 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("폴더", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap 유저 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("유저", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap 내컴퓨터 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("내컴퓨터", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap 로컬디스크 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("로컬디스크", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap 디스크 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("디스크", resourceCulture))); }
        }

        internal static global::System.Drawing.Icon ms_icon_310x3101 {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("ms_icon_310x3101", resourceCulture))); }
        }
    }
}
