using System;
using System.Drawing;
using Melralia.Fuzzy.Windows.Drawing;
using RC = Melralia.Fuzzy.Windows.Resources.Controls;

namespace Examples
{
    // 040 (with 039 and 063): the drawing layer. Examples.exe 040 [ImageEnum name] [PropertyType name]
    // Gets a skin image for an ImageEnum of either catalogue (one placeholder stands for every image), an icon,
    // the colour of each colour role for a control type, each grid-cell colour, and the default font and height.
    public static class Example040
    {
        public static int Run(string[] args)
        {
            ImageEnum id = args.Length > 0 ? (ImageEnum)Enum.Parse(typeof(ImageEnum), args[0]) : ImageEnum.label_convert;
            using (Image image = MelraliaGraphics.GetImage(id))
            using (Image other = MelraliaGraphics.GetImage(RC.ImageEnum.ms_Error_A))
            using (Icon icon = MelraliaGraphics.GetIcon("작성도우미"))
                Console.WriteLine("image {0} ({1}): {2}x{3}; {4}: {5}x{6}; icon {7}x{8}", id, (int)id, image.Width, image.Height,
                    RC.ImageEnum.ms_Error_A, other.Width, other.Height, icon.Width, icon.Height);
            foreach (PropertyType role in Enum.GetValues(typeof(PropertyType)))
                if (args.Length < 2 || role.ToString() == args[1])
                    Console.WriteLine("{0,-32} Label {1,-24} ComboBox {2}", role, Name(MelraliaDesigns.GetControlColor(ControlType.Label, role)),
                        Name(MelraliaDesigns.GetControlColor(ControlType.SydaZaComboBox, role)));
            foreach (SpGridItemEnum item in Enum.GetValues(typeof(SpGridItemEnum)))
                Console.WriteLine("grid {0,-16} {1}", item, Name(SpGridDesigns.GetBackColor(item)));
            using (Font font = MelraliaDesigns.GetControlDefaultFont())
                Console.WriteLine("default font {0} {1}pt (shown as {2}), height {3}", font.OriginalFontName, font.SizeInPoints, font.Name, MelraliaDesigns.GetControlDefaultHeight());
            return 0;
        }

        private static string Name(Color c)
        {
            return c.IsNamedColor ? c.Name : string.Format("#{0:X6}", c.ToArgb() & 0xFFFFFF);
        }
    }
}
