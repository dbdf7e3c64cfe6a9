using System;
using System.IO;
using Melralia.BravoVex.SuperBook.Business;
using Melralia.BravoVex.SuperBook.Configuration;
using Melralia.BravoVex.SuperBook.NewDesign.Tools;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class SuperBook018Tests
    {
        [Fact]
        public void SettingsAreWrittenAndReadBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "t018-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            SuperBookSetting setting = SuperBookSetting.Read(Path.Combine(folder, "s.xml"));
            setting.BusinessForms.Add(new BusinessForm { ID = "SPCM0020", Name = "거래처", Moudule = ModuleType.SPCM });
            setting.Save();
            Assert.Equal(ModuleType.SPCM, SuperBookSetting.Read(Path.Combine(folder, "s.xml"))["SPCM0020"].Moudule);

            BusinessSetting screen = BusinessSetting.Read(Path.Combine(folder, "b.xml"));
            screen.Add("K", "1");
            screen.Add("k", "2");
            screen.Save();
            BusinessSetting back = BusinessSetting.Read(Path.Combine(folder, "b.xml"));
            Assert.Single(back.Adds);
            Assert.Equal("2", back["K"]);
        }

        [Fact]
        public void SkinCacheHandsOutOneInstanceUntilDisposed()
        {
            var first = ResourceLoader2.GetImage(ImageStyle2.CONTAINER_HEADERBG);
            Assert.Same(first, ResourceLoader2.GetImage(ImageStyle2.CONTAINER_HEADERBG));
            ResourceLoader2.Dispose();
            Assert.NotSame(first, ResourceLoader2.GetImage(ImageStyle2.CONTAINER_HEADERBG));
        }
    }
}
