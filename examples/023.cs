using System;
using System.Drawing;
using Melralia.Skins;
using Melralia.Skins.XtraForm;
using Melralia.Utils.Drawing;
using Melralia.XtraPrinting;

namespace Examples
{
    // 023: a skinned form's caption buttons sized from the skin: the close button of a normal window,
    // of a tool window (the "Small" element) and an inactive one; then the print/export helper, which
    // finds no printing engine here.  Examples.exe 023
    public static class Example023
    {
        /// <summary>A skin whose close glyphs are 16x14 (small: 12x10) and whose buttons are at least 18x18.</summary>
        public static FormPainter SkinnedWindow(string skinName, bool toolWindow)
        {
            FormPainter painter = new FormPainter(skinName) { IsToolWindow = toolWindow };
            Skin skin = FormSkins.GetSkin(painter);
            skin[FormSkins.SkinFormButtonClose].Glyph = new SkinImage { Image = new Bitmap(16, 14) };
            skin[FormSkins.SkinFormButtonClose].Size.MinSize = new Size(18, 12);
            skin["Small" + FormSkins.SkinFormButtonClose].Glyph = new SkinImage { Image = new Bitmap(12, 10) };
            skin["Small" + FormSkins.SkinFormButtonClose].Size.MinSize = new Size(8, 8);
            return painter;
        }

        public static int Run(string[] args)
        {
            foreach (bool tool in new[] { false, true })
            {
                FormCaptionButtonSkinPainter painter = new FormCaptionButtonSkinPainter(SkinnedWindow("Office", tool));
                FormCaptionButton close = new FormCaptionButton(FormCaptionButtonKind.Close, FormCaptionButtonAction.Close) { State = ObjectState.Hot };
                Console.WriteLine("== " + (tool ? "tool window" : "window") + ": close button " + painter.CalcObjectMinBounds(close).Size + ", element " + painter.GetInfo(close).Element.Name);
                close.Inactive = true;
                SkinElementInfo info = painter.GetInfo(close);
                Console.WriteLine("   inactive: image " + info.ImageIndex + ", state " + info.State);
            }
            DynamicPrintHelper printing = new DynamicPrintHelper();
            Console.WriteLine("== printing engine installed: " + printing.IsPrintingAvailable);
            printing.Print(null);
            try { printing.ExportToPdf(null, System.IO.Path.Combine(System.IO.Path.GetTempPath(), "023.pdf")); }
            catch (Exception e) { Console.WriteLine("   export to PDF: " + e.Message); }
            return 0;
        }
    }
}
