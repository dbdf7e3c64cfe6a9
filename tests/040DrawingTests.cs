using System.Drawing;
using System.Linq;
using Melralia.Fuzzy.Windows.Drawing;
using Xunit;

namespace Tests
{
    public class DrawingTests
    {
        [Fact]
        public void EveryImageIdGivesItsOwnPlaceholderBitmap()
        {
            Image first = MelraliaGraphics.GetImage(ImageEnum.label_convert);
            first.Dispose();
            using (Image again = MelraliaGraphics.GetImage(ImageEnum.label_convert))
            using (Image other = MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum.ms_Error_A))
            {
                Assert.Equal(new Size(16, 16), again.Size);
                Assert.Equal(0, ((Bitmap)other).GetPixel(8, 8).A);
            }
        }

        [Fact]
        public void ColourRolesFollowTheirNames()
        {
            Assert.Equal(Color.SkyBlue, MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.SkyBlueBackColor));
            Assert.Equal(SystemColors.ControlText, MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor));
            Assert.Equal(SystemColors.Window, MelraliaDesigns.GetControlColor(ControlType.DzMaskedEdit, PropertyType.BackColor));
            Assert.Equal(SystemColors.Control, MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.NmalFontTableLabelBackColor));
            Assert.Equal(Color.Red, MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ErrorForeColor));
            Assert.NotEqual(Color.Red, MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TableRequiredBackColor));
        }

        [Fact]
        public void GridCellCodesGiveTheirColours()
        {
            Assert.Equal(Color.Yellow, SpGridDesigns.GetBackColor(SpGridItemEnum.G_FLUOR_YELLOW));
            Assert.Equal(Color.Orange, SpGridDesigns.GetBackColor(SpGridItemEnum.CheckPenOrange2));
            Assert.Equal(new[] { Color.SkyBlue, Color.Olive, Color.Gold, Color.Pink, Color.Purple },
                new[] { SpGridItemEnum.G_DEPTH1, SpGridItemEnum.G_DEPTH2, SpGridItemEnum.G_DEPTH3, SpGridItemEnum.G_TY_MTH3, SpGridItemEnum.G_HEADER_SORT }.Select(SpGridDesigns.GetBackColor));
        }
    }
}
