using System;
using Examples;
using Melralia.BravoVex.Windows.Resources;
using Xunit;

namespace Tests
{
    public class ThemeTests
    {
        private class Plain : IBaseResourceManager
        {
            public IThemeInfo ThemeInfo { get { return null; } }
            public void Update() { }
        }

        [Fact]
        public void SwitchingThemeReachesEachRegisteredCacheOnce()
        {
            Example020.ImageCache cache = new Example020.ImageCache("t");
            ThemeResourceManager.AddThemeItem(cache);
            ThemeResourceManager.AddThemeItem(cache);
            ThemeInfo green = new ThemeInfo("Green", "Themes/Green");
            ThemeResourceManager.ThemeInfo = green;
            Assert.Same(green, cache.ThemeInfo);
            Assert.Equal(0, cache.Updates);
            ThemeResourceManager.Changed();
            Assert.Equal(1, cache.Updates);
            Assert.Equal(string.Empty, green.Language);
            Assert.Throws<NullReferenceException>(() => ThemeResourceManager.AddThemeItem(new Plain()));
        }
    }
}
