/*
 * Static drawing helpers for grid cells. PaintIcon centers a bitmap with CenterInRect, then draws
 * it with black pixels recolored to a given color. DrawArrow paints small navigation arrows pixel
 * by pixel with one brush, which it disposes at the end.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;

	/// <summary>
	/// 그리드 셀에 화살표와 아이콘을 그린다.
	/// </summary>
	public sealed class SpArrowPaint
	{
		/// <summary>
		/// The private constructor blocks creating instances; every member is static.
		/// </summary>
		private SpArrowPaint()
		{
		}

		/// <summary>
		/// A one-entry color remap kept per thread. PaintIcon overwrites it on every call.
		/// </summary>
		[ThreadStatic]
		private static ColorMap[] colorMap = new ColorMap[] { new ColorMap() };

		#region WinControl 관련 함수들
		/// <summary>
		/// Centers size in rect and clips it to rect. For example, with rect (0,0,20,20) and size
		/// 7x7, dx is 14, so the result is (7,7,7,7). A larger size gets no shift and is cut to the
		/// rect's size.
		/// </summary>
		public static Rectangle CenterInRect(Rectangle rect, Size size)
		{
			int dx = 0, dy = 0;
			if (size.Width < rect.Width)
			{
				dx = rect.Width - size.Width + 1;
			}
			if (size.Height < rect.Height)
			{
				dy = rect.Height - size.Height + 1;
			}
			return new Rectangle(rect.Left + dx / 2, rect.Top + dy / 2,
				Math.Min(size.Width, rect.Width), Math.Min(size.Height, rect.Height));
		}
		/// <summary> 그리드에 이미지를 그린다. </summary>
		/// <param name="g"></param>
		/// <param name="visualBounds"></param>
		/// <param name="bmp"></param>
		/// <param name="foreColor"></param>
		/// <returns></returns>
		public static Rectangle PaintIcon(Graphics g, Rectangle visualBounds, Point offset, Bitmap bmp, Color foreColor)
		{
			// Now that the object's image has been chosen,
			// use the text color to draw the bitmap.
			Size s = bmp.Size;
			Rectangle rect = CenterInRect(visualBounds, s);
			rect.Offset(offset);
			// Black pixels in the bitmap are drawn in foreColor, which lets one icon follow the
			// cell's text color.
			colorMap[0].NewColor = foreColor;
			colorMap[0].OldColor = Color.Black;

			ImageAttributes attributes = new ImageAttributes();
			attributes.SetRemapTable(colorMap, ColorAdjustType.Bitmap);

			// The source region is taken from the bitmap's top-left corner with the clipped size,
			// so a clipped icon loses its right and bottom edges.
			g.DrawImage(bmp, rect, 0, 0, rect.Width, rect.Height, GraphicsUnit.Pixel, attributes);
			attributes.Dispose();

			return rect;
		}
		#endregion

		public static void DrawArrow(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, SpArrowType arrowType, System.Drawing.Point offset, System.Drawing.Color arrowColor)
		{
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(arrowColor);
            try
            {
                Rectangle rect = bounds;
            	// Cells taller than 19 pixels get an arrow 8 wide and 9 high. Smaller cells get
            	// 7x7.
            	int width = rect.Height > 19 ? 8 : 7;
            	int height = rect.Height > 19 ? 9 : 7;
            	// top centers a 9-pixel triangle, while topV centers the bar at the chosen height.
            	// For a 16-pixel cell, top is rect.Top+3.
            	int top = rect.Top + (rect.Height - 9) / 2;
            	int topV = rect.Top + (rect.Height - height) / 2;

            	top += offset.Y;

                int l = 0;
            	// Each triangle is built from one-pixel columns of height 1, 3, 5, 7 and, for tall
            	// cells, 9. First and Last add an end bar, then fall through to the plain arrow.
            	// Other arrow types draw nothing.
            	switch(arrowType)
            	{
            		case SpArrowType.First :
            			l = rect.Left + (rect.Width - width)/2 - 1 + offset.X;
            			g.FillRectangle(brush, l, topV, 1, height);
                        goto case SpArrowType.Previous;
            		case SpArrowType.Previous :
						l = rect.Left + (rect.Width - width)/2 - 1 + offset.X;
						// The columns grow toward the right, so this triangle points left.
						g.FillRectangle(brush, l + 2, top + 4, 1, 1);
						g.FillRectangle(brush, l + 3, top + 3, 1, 3);
						g.FillRectangle(brush, l + 4, top + 2, 1, 5);
						g.FillRectangle(brush, l + 5, top + 1, 1, 7);
						if(rect.Height > 19)
							g.FillRectangle(brush, l + 6, top + 0, 1, 9);
						break;
            		case SpArrowType.Last :
            			l = rect.Right - (rect.Width - width)/2 + offset.X;
            			g.FillRectangle(brush, l, topV, 1, height);
						goto case SpArrowType.Next;
            		case SpArrowType.Next :
						// The columns are mirrored from the right edge, so this triangle points
						// right.
						l = rect.Right - (rect.Width - width)/2 + offset.X;
						g.FillRectangle(brush, l - 2, top + 4, 1, 1);
						g.FillRectangle(brush, l - 3, top + 3, 1, 3);
						g.FillRectangle(brush, l - 4, top + 2, 1, 5);
						g.FillRectangle(brush, l - 5, top + 1, 1, 7);
						if(rect.Height > 19)
							g.FillRectangle(brush, l - 6, top + 0, 1, 9);
						break;
            	}
            }
            finally
            {
                // The brush is disposed even if a fill throws.
                brush.Dispose();
            }
		}
	}
}
