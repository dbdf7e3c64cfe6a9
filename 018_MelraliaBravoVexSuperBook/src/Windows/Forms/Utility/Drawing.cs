using System.Drawing;
using Melralia.Application.ExpansionPack.Drawing;

namespace Melralia.BravoVex.Windows.Forms.Utility
{
    /// <summary>이미지 늘리기. 일은 GraphicManager가 합니다.</summary>
    public static class Drawing
    {
        public static Image CreateStretchImage(Image image, int width, int height)
        {
            return GraphicManager.CreateStretchImage(image, width, height);
        }

        public static Image CreateStretchImage(Image image, Rectangle rect)
        {
            return GraphicManager.CreateStretchImage(image, rect);
        }
    }
}
