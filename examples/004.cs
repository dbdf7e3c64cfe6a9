using System;
using System.IO;
using BitMiracle.LibTiff.Classic;
using ConvertTiffFormat;

namespace Examples
{
    // 004: converts a colour TIFF into a CCITT G4 fax TIFF. Examples.exe 004 src.tif dest.tif
    // When src.tif does not exist, a two-page 24-bit LZW TIFF is written there first.
    public static class Example004
    {
        public static int Run(string[] args)
        {
            string src = args.Length > 0 ? args[0] : "colour.tif";
            string dest = args.Length > 1 ? args[1] : "fax.tif";
            if (!File.Exists(src)) WriteColourTiff(src, 2, 400, 300);
            using (var converter = new ConvertTiffFormatFromLzwToCcitt())
            {
                int code = converter.Convert(src, dest);
                Console.WriteLine("code {0} ({1}), pages {2}", code, converter.getErrorMessage(code), converter.SourceTotalPages);
                if (code != 0) return code;
            }
            using (Tiff fax = Tiff.Open(dest, "r"))
            {
                do
                {
                    Console.WriteLine("page {0}: {1}x{2}, {3} bit, compression {4}", fax.CurrentDirectory(),
                        fax.GetField(TiffTag.IMAGEWIDTH)[0].ToInt(), fax.GetField(TiffTag.IMAGELENGTH)[0].ToInt(),
                        fax.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt(), (Compression)fax.GetField(TiffTag.COMPRESSION)[0].ToInt());
                } while (fax.ReadDirectory());
            }
            return 0;
        }

        /// <summary>Writes a multi-page RGB TIFF with LZW compression: a colour gradient and a dark box per page.</summary>
        public static void WriteColourTiff(string path, int pages, int width, int height)
        {
            using (Tiff tiff = Tiff.Open(path, "w"))
            {
                for (int page = 0; page < pages; page++)
                {
                    tiff.SetField(TiffTag.IMAGEWIDTH, width);
                    tiff.SetField(TiffTag.IMAGELENGTH, height);
                    tiff.SetField(TiffTag.BITSPERSAMPLE, 8);
                    tiff.SetField(TiffTag.SAMPLESPERPIXEL, 3);
                    tiff.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
                    tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                    tiff.SetField(TiffTag.COMPRESSION, Compression.LZW);
                    tiff.SetField(TiffTag.ROWSPERSTRIP, height);
                    var row = new byte[width * 3];
                    for (int y = 0; y < height; y++)
                    {
                        for (int x = 0; x < width; x++)
                        {
                            bool box = x > width / 4 && x < width / 2 && y > height / 4 && y < height / 2 + page * 20;
                            row[x * 3] = box ? (byte)10 : (byte)(255 * x / width);
                            row[x * 3 + 1] = box ? (byte)10 : (byte)(255 * y / height);
                            row[x * 3 + 2] = box ? (byte)10 : (byte)200;
                        }
                        tiff.WriteScanline(row, y);
                    }
                    tiff.WriteDirectory();
                }
            }
        }
    }
}
