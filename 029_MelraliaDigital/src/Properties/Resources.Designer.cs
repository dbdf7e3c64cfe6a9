using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Melralia.Digital.Properties
{
    /// <summary>
    /// ImageButton의 이미지 리소스입니다. 원래 이미지는 없으므로 모든 항목이 같은 빈 자리 표시 이미지(Placeholder.png)입니다.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Melralia.Digital.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap butt1bg_left_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_left_normal", resourceCulture); }
        }

        internal static Bitmap butt1bg_left_disable
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_left_disable", resourceCulture); }
        }

        internal static Bitmap butt1bg_left_over
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_left_over", resourceCulture); }
        }

        internal static Bitmap butt1bg_left_click
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_left_click", resourceCulture); }
        }

        internal static Bitmap butt1bg_pattern_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_pattern_normal", resourceCulture); }
        }

        internal static Bitmap butt1bg_pattern_disable
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_pattern_disable", resourceCulture); }
        }

        internal static Bitmap butt1bg_pattern_over
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_pattern_over", resourceCulture); }
        }

        internal static Bitmap butt1bg_pattern_click
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_pattern_click", resourceCulture); }
        }

        internal static Bitmap butt1bg_right_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_right_normal", resourceCulture); }
        }

        internal static Bitmap butt1bg_right_disable
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_right_disable", resourceCulture); }
        }

        internal static Bitmap butt1bg_right_over
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_right_over", resourceCulture); }
        }

        internal static Bitmap butt1bg_right_click
        {
            get { return (Bitmap)ResourceManager.GetObject("butt1bg_right_click", resourceCulture); }
        }
    }
}
