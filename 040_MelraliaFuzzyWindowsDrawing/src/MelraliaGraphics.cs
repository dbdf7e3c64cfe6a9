using System;
using System.Drawing;
using System.IO;

namespace Melralia.Fuzzy.Windows.Drawing
{
    /// <summary>
    /// 스킨 이미지(ImageEnum)와 아이콘을 돌려준다. 이미지 파일은 들어 있지 않아서, 모든 값에 대해
    /// 리소스로 실린 빈(투명) 자리표시 이미지 하나를 새 Bitmap으로 돌려준다.
    /// </summary>
    public static class MelraliaGraphics
    {
        private const string PlaceholderResource = "Melralia.Fuzzy.Windows.Drawing.Resources.Placeholder.png";
        private static readonly byte[] placeholder = LoadPlaceholder();

        private static byte[] LoadPlaceholder()
        {
            using (Stream stream = typeof(MelraliaGraphics).Assembly.GetManifestResourceStream(PlaceholderResource))
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }

        private static Bitmap NewPlaceholder()
        {
            using (MemoryStream stream = new MemoryStream(placeholder))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        public static Image GetImage(ImageEnum image)
        {
            return NewPlaceholder();
        }

        public static Image GetImage(Melralia.Fuzzy.Windows.Resources.Controls.ImageEnum image)
        {
            return NewPlaceholder();
        }

        /// <summary>
        /// 이름으로 아이콘을 얻는다.
        /// </summary>
        public static Icon GetIcon(string name)
        {
            using (Bitmap bitmap = NewPlaceholder())
            {
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
