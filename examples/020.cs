using System;
using Melralia.BravoVex.Windows.Resources;

namespace Examples
{
    // 020: the theme registry. Examples.exe 020 [style] [directory] [language]
    // Registers two resource caches and a product theme manager, switches the theme, and shows each cache reloading.
    public static class Example020
    {
        public static int Run(string[] args)
        {
            ImageCache images = new ImageCache("images");
            ImageCache fonts = new ImageCache("fonts");
            ThemeResourceManager.AddThemeItem(images);
            ThemeResourceManager.AddThemeItem(fonts);
            ThemeResourceManager.AddThemeItem(images);
            ThemeResourceManager.ProductThemeManager = new ProductThemes();
            ThemeResourceManager.ThemeInfo = new ThemeInfo(args.Length > 0 ? args[0] : "Blue", args.Length > 1 ? args[1] : "Themes/Blue", args.Length > 2 ? args[2] : "ko-KR");
            ThemeResourceManager.Changed();
            Console.WriteLine("images reloaded {0} time(s), fonts {1}", images.Updates, fonts.Updates);
            return 0;
        }

        /// <summary>A themed resource cache as the skin code keeps one: it reloads from the theme folder on Update.</summary>
        public class ImageCache : BaseResourceManager
        {
            private readonly string name;
            public int Updates;

            public ImageCache(string name) { this.name = name; }

            public override void Update()
            {
                Updates++;
                Console.WriteLine("{0}: reload style {1} from {2} ({3})", name, ThemeInfo.Style, ThemeInfo.Directory, ThemeInfo.Language);
            }
        }

        public class ProductThemes : IProductThemeManager
        {
            public void Update() { Console.WriteLine("product theme: " + ThemeResourceManager.ThemeInfo.Style); }
        }
    }
}
