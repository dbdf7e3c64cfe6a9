/*
 * Paints a ToolStrip from skin images supplied by MelraliaGraphics in place of the default look.
 * The constructor caches the images once, and the paint overrides only read them. The background
 * override lays out a 26-pixel left column, 3-pixel top, bottom and right borders and a textured
 * center. Text, arrows and separators are drawn in a fixed gray with their own offsets. Each brush
 * is a new object from GetTextBrush or GetSolidBrush that the caller disposes in a using block.
 */
using System.Windows.Forms;
using System.Drawing;

using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	/// <summary>
	/// GridAdvEx의 Strip Menu Renderer 클래스입니다.
	/// </summary>
	public class SpGridStripRenderer : ToolStripRenderer
	{
		#region Field...

		private System.Drawing.Image _MenuImgTopLeft;
		private System.Drawing.Image _MenuImgTopRight;
		private System.Drawing.Image _MenuImgTopCenter;
		private System.Drawing.Image _MenuImgCenLeftSE;
		private System.Drawing.Image _MenuImgCenLeft;
		private System.Drawing.Image _MenuImgCenRight;
		private System.Drawing.Image _MenuImgBotLeft;
		private System.Drawing.Image _MenuImgBotRight;
		private System.Drawing.Image _MenuImgBotCenter;
		private System.Drawing.Image _MenuImgSeparator;
		private System.Drawing.Image _MenuImgHorver1;

		#endregion
		
		#region Constructor...
		/// <summary>
		/// 메뉴 이미지를 읽어온다.
		/// </summary>
		public SpGridStripRenderer()
		{
			UpdateImages();
		}

		#endregion

		#region Draw Line...
		/// <summary>
		/// Draw <see cref="ToolStrip"/>의 Background
		/// </summary>
		/// <param name="e"><see cref="ToolStripRenderEventArgs"/></param>
		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
			base.OnRenderToolStripBackground(e);

			ToolStrip toolStrip = e.ToolStrip;
			Rectangle rectangle = toolStrip.ClientRectangle;
			Rectangle topLeft = rectangle;
			Rectangle topRight = rectangle;
			Rectangle topCenter = rectangle;
			Rectangle leftCenter = rectangle;
			Rectangle rightCenter = rectangle;
			Rectangle bottomLeft = rectangle;
			Rectangle bottomRight = rectangle;
			Rectangle bottomCenter = rectangle;
			Rectangle fill = rectangle;
			
			// Skin is drawn only when the strip's Bounds.X is nonzero; at X = 0 the strip keeps
			// just the base background.
			if (toolStrip.Bounds.X != 0)
			{
				// Left column is 26 wide and starts below the top border, but its height is the
				// whole strip, so it reaches 3 pixels past the bottom edge; it is painted before
				// the corners so the bottom-left image covers its lower end.
				fill.X = 0;
				fill.Y = 3;
				fill.Width = 26;
				fill.Height = rectangle.Height ;

				// 왼쪽 
				using (TextureBrush brush = GetTextBrush(0))
				{
					if (brush != null)
						e.Graphics.FillRectangle(brush, fill);
				}
				
				// Corners use DrawImage, so each image is scaled into its 26 by 3 rectangle
				// instead of tiled.
				topLeft.X = 0;
				topLeft.Y = 0;
				topLeft.Width = 26;
				topLeft.Height = 3;
				e.Graphics.DrawImage(_MenuImgTopLeft, topLeft);

				bottomLeft.X = 0;
				bottomLeft.Y = rectangle.Height - 3;
				bottomLeft.Width = 26;
				bottomLeft.Height = 3;
				e.Graphics.DrawImage(_MenuImgBotLeft, bottomLeft);

				// 위쪽 
				topCenter.X = 26;
				// Top border starts after the left column; for a strip 200 wide it spans x 26 to
				// 200, 3 pixels high.
				topCenter.Y = 0;
				topCenter.Width = rectangle.Width - 26;
				topCenter.Height = 3;

				// 위쪽 
				using (TextureBrush brush = GetTextBrush(2))
				{
					if (brush != null)
						e.Graphics.FillRectangle(brush, topCenter);
				}

				// Built at the origin and moved by the transform below; its width is the full
				// strip width, so after the 26-pixel shift it runs past the right edge.
				bottomCenter.X = 0;
				bottomCenter.Y = 0;
				bottomCenter.Width = rectangle.Width;
				bottomCenter.Height = 3;

				// Move Horizontal Height
				e.Graphics.TranslateTransform(26, rectangle.Height - 3);

				// Filling after TranslateTransform also shifts where texture tiling starts, so the
				// pattern begins at the border's own corner.
				using (TextureBrush brush = GetTextBrush(3))
				{
					if (brush != null)
						e.Graphics.FillRectangle(brush, bottomCenter);
				}

				// Back to the identity transform, so the next rectangles are in client coordinates
				// again instead of being offset twice.
				e.Graphics.ResetTransform();
				
				// 오른쪽
				rightCenter.X = 0;
				// For a 200 by 100 strip the right border covers x 197 to 200 and y 1 to 99.
				rightCenter.Y = 0;
				rightCenter.Width = 3;
				rightCenter.Height = rectangle.Height - 2;

				e.Graphics.TranslateTransform(rectangle.Width - 3, 1);
				
				using (TextureBrush brush = GetTextBrush(1))
				{
					if (brush != null)
						e.Graphics.FillRectangle(brush, rightCenter);
				}

				e.Graphics.ResetTransform();
				
				// 가운데 
				fill.X = 26;
				// Center sits inside all four borders; for 200 by 100 it is at 26,3 with size 171
				// by 94.
				fill.Y = 3;
				fill.Width = rectangle.Width - 26 - 3;
				fill.Height = rectangle.Height - 6;

				using (TextureBrush brush = GetTextBrush(4))
				{
					if (brush != null)
						e.Graphics.FillRectangle(brush, fill);
				}
			}
		}

		/// <summary>
		/// Draw <see cref="ToolStripItem"/>의 내부 Text
		/// </summary>
		/// <param name="e"><see cref="ToolStripItemTextRenderEventArgs"/></param>
		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			// Text moves down one pixel and uses the fixed gray; e.TextColor is ignored and base
			// is not called, so no default text is drawn.
			Rectangle r = e.TextRectangle;
			r.Y += 1;
			
			using (SolidBrush brush = GetSolidBrush())
			{
				if (brush != null)
					e.Graphics.DrawString(e.Text, e.TextFont, brush, r);
			}
		}

		/// <summary>
		/// 화살표 그리기
		/// </summary>
		/// <param name="e"><see cref="ToolStripArrowRenderEventArgs"/></param>
		protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
		{
			// A text glyph replaces the default arrow, drawn 4 pixels lower in a Gulim 9-point
			// font that is created and disposed on each call.
			Rectangle r = e.ArrowRectangle;
			r.Y += 4;
			
			string m_Arrow = "▶";
			
			using (Font newFont = new Font("Gulim",9,FontStyle.Regular))
			using (SolidBrush brush = GetSolidBrush())
			{
				if (brush != null)
					e.Graphics.DrawString(m_Arrow, newFont, brush, r);
			}
		}

		/// <summary>
		/// 선 그리기
		/// </summary>
		/// <param name="e"><see cref="ToolStripSeparatorRenderEventArgs"/></param>
		protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
		{
			base.OnRenderSeparator(e);

			Rectangle rSep = e.Item.ContentRectangle;
			// Separator row background starts at x 24, y 0, is 8 pixels taller than the content
			// and covers what base drew.
			Rectangle rMainMenu = e.Item.ContentRectangle;
			rMainMenu.X = 24;
			rMainMenu.Y = 0;
			rMainMenu.Height += 8;

			using(TextureBrush brush = GetTextBrush(4))
			{
				if (brush != null)
					e.Graphics.FillRectangle(brush, rMainMenu);
			}

			// A content width of 100 gives a 1-pixel line at y 2 from x 24 to 103.
			rSep.Width -= 21;
			rSep.Height = 1;
			rSep.X = 24;
			rSep.Y = 2;
			using(TextureBrush brush = GetTextBrush(5))
			{
				if (brush != null)
					e.Graphics.FillRectangle(brush, rSep);
			}
		}

		#endregion
		
		#region Inner Functions...

		#region CacheMgrMenuConfig...

		/// <summary>
		/// UpdateImages
		/// </summary>
		private void UpdateImages()
		{
			_MenuImgTopLeft = MelraliaGraphics.GetImage(ImageEnum.MenuImgTopLeft);
			_MenuImgTopRight = MelraliaGraphics.GetImage(ImageEnum.MenuImgTopRight);
			_MenuImgTopCenter = MelraliaGraphics.GetImage(ImageEnum.MenuImgTopCenter);
			_MenuImgCenLeft = MelraliaGraphics.GetImage(ImageEnum.MenuImgCenLeft);
			_MenuImgCenLeftSE = MelraliaGraphics.GetImage(ImageEnum.MenuImgCenLeftSE);
			_MenuImgCenRight = MelraliaGraphics.GetImage(ImageEnum.MenuImgCenRight);
			_MenuImgBotLeft = MelraliaGraphics.GetImage(ImageEnum.MenuImgBotLeft);
			_MenuImgBotRight = MelraliaGraphics.GetImage(ImageEnum.MenuImgBotRight);
			_MenuImgBotCenter = MelraliaGraphics.GetImage(ImageEnum.MenuImgBotCenter);
			_MenuImgHorver1 = MelraliaGraphics.GetImage(ImageEnum.MenuImgHorver1);
			_MenuImgSeparator = MelraliaGraphics.GetImage(ImageEnum.MenuImgSeparator);
		}

		#endregion

		/// <summary>
		/// TextureBrush를 선언한다. (idx에 따라 다른 Image를 출력한다)
		/// </summary>
		/// <param name="idx">인덱스</param>
		/// <returns><see cref="TextureBrush"/></returns>
		private TextureBrush GetTextBrush(int idx)
		{
			// Index 4 serves both the background center and the separator row; any unmapped index
			// gives null, which callers check.
			switch (idx)
			{
				case 0: return new TextureBrush(_MenuImgCenLeft);
				case 1: return new TextureBrush(_MenuImgCenRight);
				case 2: return new TextureBrush(_MenuImgTopCenter);
				case 3: return new TextureBrush(_MenuImgBotCenter);
				case 4: return new TextureBrush(_MenuImgHorver1);
				case 5: return new TextureBrush(_MenuImgSeparator);
				default: return null;
			}
		}
		
		/// <summary>
		/// SolidBrush에 Color을 채우는 함수
		/// </summary>
		/// <returns><see cref="SolidBrush"/></returns>
		private SolidBrush GetSolidBrush()
		{
			// Same gray for item text and arrows; a new brush each call, so callers dispose it.
			return new SolidBrush(Color.FromArgb(80,80,80));
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// 메모리 해제
		/// </summary>
		public void Dispose()
		{
			// Only drops references; the images come from MelraliaGraphics.GetImage and are not
			// disposed here. This method does not override anything in ToolStripRenderer, so
			// Windows Forms never calls it.
			_MenuImgTopLeft = null;
			_MenuImgTopRight = null;
			_MenuImgTopCenter = null;
			_MenuImgCenLeftSE = null;
			_MenuImgCenLeft = null;
			_MenuImgCenRight = null;
			_MenuImgBotLeft = null;
			_MenuImgBotRight = null;
			_MenuImgBotCenter = null;
			_MenuImgSeparator = null;
			_MenuImgHorver1 = null;
		}

		#endregion
	}
}
