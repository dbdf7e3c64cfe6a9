// Stand-in for AForge.Imaging (not served by a registry): greyscale and Jarvis-Judice-Ninke dithering
// filters with the members 004_ConvertTiffFormat calls. Both return an 8 bpp greyscale image.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging.Filters
{
    /// <summary>A filter that makes a new image from a source image.</summary>
    public interface IFilter
    {
        Bitmap Apply(Bitmap image);
    }

    internal static class GrayImage
    {
        /// <summary>Reads any bitmap as 32 bpp BGRA bytes.</summary>
        public static byte[] ReadBgra(Bitmap image, out int stride)
        {
            var rect = new Rectangle(0, 0, image.Width, image.Height);
            BitmapData data = image.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                stride = data.Stride;
                var bytes = new byte[data.Stride * data.Height];
                Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
                return bytes;
            }
            finally { image.UnlockBits(data); }
        }

        /// <summary>Makes an 8 bpp indexed bitmap with a grey palette from one byte per pixel.</summary>
        public static Bitmap Create(byte[] gray, int width, int height, Bitmap like)
        {
            var result = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            result.SetResolution(like.HorizontalResolution, like.VerticalResolution);
            ColorPalette palette = result.Palette;
            for (int i = 0; i < 256; i++)
                palette.Entries[i] = Color.FromArgb(i, i, i);
            result.Palette = palette;
            BitmapData data = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            var row = new byte[data.Stride];
            for (int y = 0; y < height; y++)
            {
                Buffer.BlockCopy(gray, y * width, row, 0, width);
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
            }
            result.UnlockBits(data);
            return result;
        }

        /// <summary>One byte per pixel: the image's grey value (its red channel when it is already grey).</summary>
        public static byte[] ReadGray(Bitmap image)
        {
            int stride;
            byte[] bgra = ReadBgra(image, out stride);
            var gray = new byte[image.Width * image.Height];
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++)
                    gray[y * image.Width + x] = bgra[y * stride + x * 4 + 2];
            return gray;
        }
    }

    /// <summary>Weighted sum of red, green and blue into one grey channel.</summary>
    public class Grayscale : IFilter
    {
        public readonly double RedCoefficient;
        public readonly double GreenCoefficient;
        public readonly double BlueCoefficient;

        public Grayscale(double cr, double cg, double cb)
        {
            RedCoefficient = cr;
            GreenCoefficient = cg;
            BlueCoefficient = cb;
        }

        public static class CommonAlgorithms
        {
            /// <summary>ITU-R BT.709 luma weights.</summary>
            public static readonly Grayscale BT709 = new Grayscale(0.2125, 0.7154, 0.0721);
        }

        public Bitmap Apply(Bitmap image)
        {
            int stride;
            byte[] bgra = GrayImage.ReadBgra(image, out stride);
            int w = image.Width, h = image.Height;
            var gray = new byte[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int i = y * stride + x * 4;
                    double v = RedCoefficient * bgra[i + 2] + GreenCoefficient * bgra[i + 1] + BlueCoefficient * bgra[i];
                    gray[y * w + x] = (byte)Math.Min(255, (int)(v + 0.5));
                }
            return GrayImage.Create(gray, w, h, image);
        }
    }

    /// <summary>Error-diffusion dithering to black (0) and white (255) with the Jarvis-Judice-Ninke matrix.</summary>
    public class JarvisJudiceNinkeDithering : IFilter
    {
        private static readonly int[,] Matrix =
        {
            { 0, 0, 0, 7, 5 },
            { 3, 5, 7, 5, 3 },
            { 1, 3, 5, 3, 1 },
        };
        private const int MatrixSum = 48;

        /// <summary>A pixel at or above this value becomes white.</summary>
        public byte ThresholdValue { get; set; } = 128;

        public Bitmap Apply(Bitmap image)
        {
            int w = image.Width, h = image.Height;
            byte[] gray = GrayImage.ReadGray(image);
            var values = new int[w * h];
            for (int i = 0; i < values.Length; i++) values[i] = gray[i];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int old = values[y * w + x];
                    int now = old >= ThresholdValue ? 255 : 0;
                    gray[y * w + x] = (byte)now;
                    int error = old - now;
                    for (int dy = 0; dy < 3; dy++)
                        for (int dx = -2; dx <= 2; dx++)
                        {
                            int weight = Matrix[dy, dx + 2];
                            int nx = x + dx, ny = y + dy;
                            if (weight == 0 || nx < 0 || nx >= w || ny >= h) continue;
                            values[ny * w + nx] += error * weight / MatrixSum;
                        }
                }
            return GrayImage.Create(gray, w, h, image);
        }
    }
}
