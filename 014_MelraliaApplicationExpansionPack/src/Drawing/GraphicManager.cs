using System.Drawing;

namespace Melralia.Application.ExpansionPack.Drawing {
	public class GraphicManager {
		/// <summary>
		/// 지정된 이미지를 전달된 크기만큼 확대한다.
		/// </summary>
		/// <param name="image"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		public static Image CreateStretchImage(Image image, int width, int height) {
			// A zero or negative size returns null instead of a bitmap, so callers must check for
			// null.
			if(width <= 0 || height <= 0) return null;

			Bitmap bmp = new Bitmap(width, height);
			Graphics graphic = Graphics.FromImage(bmp);

			Image temp = (Image)image.Clone();

			// When the widths match, the image is tiled downward. Otherwise it is tiled to the
			// right, with each copy stretched to the full height.
			if(temp.Width == width) {
				for(int i = 0; i < height; i++) {
					graphic.DrawImage(temp, 0, i, image.Width, image.Height);
					// Together with i++, this advances exactly one tile. For a 16px tile and a
					// height of 40, copies are drawn at 0, 16 and 32, and the last one is clipped.
					i += temp.Height - 1;
				}
			}
			else {
				for(int i = 0; i < width; i++) {
					graphic.DrawImage(temp, i, 0, image.Width, height);
					i += temp.Width - 1;
				}
			}

			// Only the clone and the Graphics are released here. The caller owns the returned
			// bitmap.
			temp.Dispose();
			graphic.Dispose();

			return bmp;
		}

		/// <summary>
		/// 지정된 이미지를 전달된 크기(RECT)만큼 확대한다.
		/// </summary>
		/// <param name="image"></param>
		/// <param name="rect"></param>
		/// <returns></returns>
		public static Image CreateStretchImage(Image image, Rectangle rect) {
			if(rect.Width <= 0 || rect.Height <= 0) return null;

			Bitmap bmp = new Bitmap(rect.Width, rect.Height);
			Graphics graphic = Graphics.FromImage(bmp);

			Image temp = (Image)image.Clone();

			// Tiles from the top-left in both directions at the image's own size. Edge tiles are
			// clipped to the rectangle.
			for(int i = 0; i < rect.Height; i++) {
				for(int j = 0; j < rect.Width; j++) {
					graphic.DrawImage(temp, j, i);
					j += temp.Width - 1;
				}
				i += temp.Height - 1;
			}

			temp.Dispose();
			graphic.Dispose();

			return bmp;
		}

		/// <summary>
		/// 지정된 이미지의 정보를 구한다.
		/// </summary>
		/// <param name="image"></param>
		/// <returns></returns>
		public static ImageInfo GetImageInfo(Image image) {
			return new ImageInfo(image);
		}
	}
}
