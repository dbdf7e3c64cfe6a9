/*
 * Builds a closed GraphicsPath outlining a rectangle with rounded corners, tracing it clockwise
 * from the top-left corner.
 */
namespace Melralia.ReportViewer.UI
{
	#region << Using >>
	using System.Drawing;
	using System.Drawing.Drawing2D;

	#endregion

	/// <summary>
	/// 선 모양.을 생성합니다.
	/// </summary>
	internal static class GraphicPath
	{

		public static GraphicsPath CreateRoundRectangle(Rectangle rectangle, int radius)
		{
			GraphicsPath graphicsPath = new GraphicsPath();

			// Shifting the origin by one pixel while keeping the full width and height puts the
			// right and bottom edges at rectangle.Right + 1 and rectangle.Bottom + 1.
			int left = rectangle.Left + 1;
			int top = rectangle.Top + 1;
			int width = rectangle.Width;
			int height = rectangle.Height;

			// The shift doubles the radius, so radius 5 gives 10-pixel corner arcs.
			int diameter = radius << 1;

			graphicsPath.AddArc(left, top, diameter, diameter, 180f, 90f);
			graphicsPath.AddLine(left + radius, top, left + width - radius, top);
			graphicsPath.AddArc(left + width - diameter, top, diameter, diameter, 270f, 90f);
			graphicsPath.AddLine(left + width, top + radius, left + width, top + height - radius);
			graphicsPath.AddArc(left + width - diameter, (top + height) - diameter, diameter, diameter, 0f, 90f);
			graphicsPath.AddLine(left + width - radius, top + height, left + radius, top + height);
			graphicsPath.AddArc(left, (top + height) - diameter, diameter, diameter, 90f, 90f);
			graphicsPath.AddLine(left, (top + height) - radius, left, top + radius);

			// Closing joins the left edge back to the first arc's start.
			graphicsPath.CloseFigure();
			return graphicsPath;

		}

	}
}
