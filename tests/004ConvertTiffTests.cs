using System.IO;
using BitMiracle.LibTiff.Classic;
using ConvertTiffFormat;
using Xunit;

namespace Tests
{
    public class ConvertTiffTests
    {
        [Fact]
        public void ColourTiffBecomesReadableFaxTiffWithDarkAreasBlack()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t004_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string src = Path.Combine(dir, "in.tif"), dest = Path.Combine(dir, "out.tif");
            Examples.Example004.WriteColourTiff(src, 2, 400, 300);

            var converter = new ConvertTiffFormatFromLzwToCcitt();
            Assert.Equal(0, converter.Convert(src, dest));
            Assert.Equal(2, converter.SourceTotalPages);

            using (Tiff fax = Tiff.Open(dest, "r"))
            {
                Assert.Equal(2, fax.NumberOfDirectories());
                Assert.Equal(Compression.CCITTFAX4, (Compression)fax.GetField(TiffTag.COMPRESSION)[0].ToInt());
                var rgba = new int[400 * 300];
                Assert.True(fax.ReadRGBAImageOriented(400, 300, rgba, Orientation.TOPLEFT));
                Assert.Equal(0, rgba[100 * 400 + 150] & 0xff);           // inside the dark box
                int white = 0;
                for (int y = 280; y < 296; y++)
                    for (int x = 4; x < 20; x++)
                        if ((rgba[y * 400 + x] & 0xff) == 255) white++;
                Assert.True(white > 16 * 16 * 3 / 4, "light area mostly white: " + white);
            }
        }

        [Fact]
        public void MissingSourceGivesItsErrorCodeAndText()
        {
            var converter = new ConvertTiffFormatFromLzwToCcitt();
            int code = converter.Convert(Path.Combine(Path.GetTempPath(), "no_such_file.tif"), Path.Combine(Path.GetTempPath(), "x.tif"));
            Assert.Equal(10, code);                                  // SOURCE_TIFF_NOT_EXIST
            Assert.Equal("入力TIFFファイル不在", converter.getErrorMessage(code));
        }
    }
}
