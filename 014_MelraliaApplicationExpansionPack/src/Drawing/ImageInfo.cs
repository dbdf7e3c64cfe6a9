using System.Drawing;
using System.Drawing.Imaging;

namespace Melralia.Application.ExpansionPack.Drawing
{
    /// <summary>이미지의 크기, 해상도, 픽셀 형식, 파일 형식</summary>
    public class ImageInfo
    {
        public ImageInfo(Image image)
        {
            Width = image.Width;
            Height = image.Height;
            HorizontalResolution = image.HorizontalResolution;
            VerticalResolution = image.VerticalResolution;
            PixelFormat = image.PixelFormat;
            RawFormat = image.RawFormat;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public float HorizontalResolution { get; private set; }
        public float VerticalResolution { get; private set; }
        public PixelFormat PixelFormat { get; private set; }
        public ImageFormat RawFormat { get; private set; }
    }
}
