using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Melralia.ReportViewer.Viewer.Properties
{
    /// <summary>
    /// 뷰어 단추와 아이콘의 이미지 리소스입니다. 원래 이미지는 없으므로 모든 항목이 같은 빈 자리 표시 이미지(Placeholder.png)입니다.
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
                    resourceMan = new ResourceManager("Melralia.ReportViewer.Viewer.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap drf_32
        {
            get { return (Bitmap)ResourceManager.GetObject("drf_32", resourceCulture); }
        }

        internal static Bitmap rbtn_close_click
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_close_click", resourceCulture); }
        }

        internal static Bitmap rbtn_close_disable
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_close_disable", resourceCulture); }
        }

        internal static Bitmap rbtn_close_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_close_normal", resourceCulture); }
        }

        internal static Bitmap rbtn_close_over
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_close_over", resourceCulture); }
        }

        internal static Bitmap rbtn_max_click
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_max_click", resourceCulture); }
        }

        internal static Bitmap rbtn_max_disable
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_max_disable", resourceCulture); }
        }

        internal static Bitmap rbtn_max_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_max_normal", resourceCulture); }
        }

        internal static Bitmap rbtn_max_over
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_max_over", resourceCulture); }
        }

        internal static Bitmap rbtn_mini_click
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_mini_click", resourceCulture); }
        }

        internal static Bitmap rbtn_mini_disable
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_mini_disable", resourceCulture); }
        }

        internal static Bitmap rbtn_mini_normal
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_mini_normal", resourceCulture); }
        }

        internal static Bitmap rbtn_mini_over
        {
            get { return (Bitmap)ResourceManager.GetObject("rbtn_mini_over", resourceCulture); }
        }

        internal static Bitmap top_btn_cell
        {
            get { return (Bitmap)ResourceManager.GetObject("top_btn_cell", resourceCulture); }
        }

        internal static Bitmap top_btn_excel
        {
            get { return (Bitmap)ResourceManager.GetObject("top_btn_excel", resourceCulture); }
        }

        internal static Bitmap top_btn_html
        {
            get { return (Bitmap)ResourceManager.GetObject("top_btn_html", resourceCulture); }
        }

        internal static Bitmap top_btn_hwp
        {
            get { return (Bitmap)ResourceManager.GetObject("top_btn_hwp", resourceCulture); }
        }

        internal static Bitmap top_btn_img
        {
            get { return (Bitmap)ResourceManager.GetObject("top_btn_img", resourceCulture); }
        }

        internal static Bitmap top_btn_pdf
        {
            get { return (Bitmap)ResourceManager.GetObject("top_btn_pdf", resourceCulture); }
        }

        internal static Bitmap top_btn_print
        {
            get { return (Bitmap)ResourceManager.GetObject("top_btn_print", resourceCulture); }
        }
    }
}
