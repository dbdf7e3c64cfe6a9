using System;
using System.Drawing;
using System.IO;
using Melralia.BravoVex.SuperBook.Business;
using Melralia.BravoVex.SuperBook.Configuration;
using Melralia.BravoVex.SuperBook.NewDesign.Tools;

namespace Examples
{
    // Part 018 (SuperBook), the parts in the build so far: Examples.exe 018 [folder]
    // The SuperBook settings (screens by module, and one screen's key/value settings) written to XML and read back, and
    // the skin cache (images and fonts handed out once per style, released by Dispose).
    public static class Example018
    {
        public static int Run(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "sb018-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);

            string file = Path.Combine(folder, "SuperBookSetting.xml");
            SuperBookSetting setting = SuperBookSetting.Read(file);
            setting.BusinessForms.Add(new BusinessForm { ID = "SPBB0010", Name = "일반전표입력", Moudule = ModuleType.SPBB });
            setting.BusinessForms.Add(new BusinessForm { ID = "SPCM0020", Name = "거래처등록", Moudule = ModuleType.SPCM });
            setting.Save();
            SuperBookSetting back = SuperBookSetting.Read(file);
            Console.WriteLine("settings: {0} screens, SPCM0020 = {1} ({2}), SPXX = {3}", back.BusinessForms.Count, back["SPCM0020"].Name, back["SPCM0020"].Moudule, back.CotainsKey("SPXX"));

            string screenFile = Path.Combine(folder, "SPBB0010.xml");
            BusinessSetting screen = BusinessSetting.Read(screenFile);
            screen.Name = "SPBB0010";
            screen.Add("LastAccount", "10100");
            screen.Add("LastAccount", "10300");
            screen.Add("ShowMemo", "Y");
            screen.Save();
            BusinessSetting screenBack = BusinessSetting.Read(screenFile);
            Console.WriteLine("screen settings: {0} keys, LastAccount = {1}, lastaccount known: {2}", screenBack.Adds.Count, screenBack["LastAccount"], screenBack.ContainsKey("lastaccount"));

            Image close = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_CLOSE_NORMAL2);
            Console.WriteLine("skin: close button {0}x{1}, same instance again: {2}", close.Width, close.Height, ReferenceEquals(close, ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_CLOSE_NORMAL2)));
            Font font = ResourceLoader2.GetFont(FontStyle2.맑은고딕16PTBOLD);
            Console.WriteLine("font: {0} {1}pt bold {2}", font.Name, font.SizeInPoints, font.Bold);
            ResourceLoader2.Dispose();
            Console.WriteLine("after Dispose a new image: {0}", !ReferenceEquals(close, ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_CLOSE_NORMAL2)));
            return 0;
        }
    }
}
