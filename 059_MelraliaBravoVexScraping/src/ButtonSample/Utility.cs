using System.Drawing;
using System.Drawing.Imaging;

namespace ButtonSample
{
	public class Utility
	{
		public Utility()
		{
		}

		public class Drawing  
		{
			/// <summary>
			/// This tiles the image into a new width×height bitmap. When the widths match, copies
			/// are stacked vertically; otherwise copies are laid side by side, each stretched to
			/// the full height.
			/// </summary>
			public static Image CreateStretchImage(Image image, int width, int height)
			{
				// A zero or negative size gives null instead of a bitmap.
				if (width<=0 || height<=0) return null;   //  이미지 크기가 0 이하이면 비정상 이미지로 보고 null 리턴
				System.Drawing.Bitmap bitmap = new Bitmap(width, height);  //주어진 비트맵의 크기에 의해 객체 생성
				System.Drawing.Graphics gp = System.Drawing.Graphics.FromImage(bitmap);  //개체 생성

				System.Drawing.Image bmp = image;   //이미지 불러옴

				if (bmp.Width == width)
				{
					for (int h=0; h < height; h++)   
					{
						//지정한 x,y값에 불러온 이미지 높이 넓이만큼 그림.
						gp.DrawImage(bmp, 0, h, image.Width, image.Height);   
						// The step is the image height minus one, plus the loop's own increment.
						// For a height of 5, copies go at 0, 5, 10 and so on.
						h += bmp.Height-1;
					}
				}
				else 
				{
					//가로축 반복 
					for (int w=0; w < width; w++)   
					{
						gp.DrawImage(bmp, w, 0, image.Width,height);   
						// Copies advance by one image width. For a width of 4, they go at 0, 4, 8
						// and so on.
						w += bmp.Width-1;
					}
				}
				gp.Dispose();
				return bitmap;
			}
			/// <summary>
			/// This tiles the image at its native size in both directions over the rectangle's
			/// size.
			/// </summary>
			public static Image CreateStretchImage(Image image, Rectangle rect)
			{
				if (rect.Width<=0 || rect.Height<=0) return null;   //  이미지 크기가 0 이하이면 비정상 이미지로 보고 null 리턴
				System.Drawing.Bitmap bitmap = new Bitmap(rect.Width, rect.Height);  //주어진 비트맵의 크기에 의해 객체 생성
				System.Drawing.Graphics gp = System.Drawing.Graphics.FromImage(bitmap);  //개체 생성
 
				System.Drawing.Image bmp = image;   //이미지 불러옴

				//세로축 반복
				for (int h=0; h < rect.Height; h++)   
				{
					//가로축 반복 
					for (int w=0; w < rect.Width; w++)   
					{
						//지정한 x,y값에 불러온 이미지 높이 넓이만큼 그림.
						gp.DrawImage(bmp, w, h);   
						w += bmp.Width-1;
					}
					h += bmp.Height-1;
				}
				gp.Dispose();
				return bitmap;
			}
		}
	}
}
