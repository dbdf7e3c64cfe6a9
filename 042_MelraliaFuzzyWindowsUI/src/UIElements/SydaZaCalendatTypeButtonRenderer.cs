using System.Drawing;
using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	#region SydaZaCalendatTypeButtonRenderer
	internal class SydaZaCalendatTypeButtonRenderer
	{
		public SydaZaCalendatTypeButtonRenderer()
		{
		}

        #region void DrawButton()
        /// <summary>
        /// 버튼을 드로잉한다.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="img"></param>
        /// <param name="owner"></param>
        public static void DrawButton( System.Drawing.Graphics g, System.Drawing.Image img, ISydaZaCalendarButton owner )
		{
            // The image is drawn at its own size from the rectangle's top-left corner; the
            // rectangle's size is not used.
            DrawImage(g, owner.ButtonRectangle, img);
        }
        #endregion
                
        #region void DrawText()
        /// <summary>
        /// 버튼상의 글을 표시함.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="c"></param>
        /// <param name="owner"></param>
        public static void DrawText( System.Drawing.Graphics g, System.Drawing.Color c, ISydaZaCalendarButton owner )
		{
			DrawString( g, c, owner.ButtonRectangle, owner.ButtonFont, owner.ButtonText );
		}
		#endregion DrawText

        #region void DrawImage()
        /// <summary>
        /// 이미지를 예쁘게 드로잉함.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="img"></param>
		private static void DrawImage( System.Drawing.Graphics g, System.Drawing.Rectangle r, System.Drawing.Image img )
		{
			g.DrawImage( img, r.X, r.Y, img.Width, img.Height );
		}
		#endregion

        #region void DrawString()
        /// <summary>
        /// 윈도우폼에서 그냥 Text 처럼 이쁘게 그림.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="c"></param>
        /// <param name="r"></param>
        /// <param name="f"></param>
        /// <param name="text"></param>
		private static void DrawString( System.Drawing.Graphics g, System.Drawing.Color c, System.Drawing.Rectangle r, System.Drawing.Font f, string text )
		{
			// Text is centered both ways in the button rectangle.
			System.Drawing.StringFormat	sf = new System.Drawing.StringFormat();
			sf.Alignment = System.Drawing.StringAlignment.Center;
			sf.LineAlignment = System.Drawing.StringAlignment.Center;

			// The text is shifted down one pixel; r is a copy, so the owner's rectangle does not
			// change.
			r.Y = r.Y + 1;
			using( System.Drawing.Brush br = new System.Drawing.SolidBrush( c ) )
			{
				g.DrawString( text, f, br, r, sf );
			}
		}
		#endregion
	}
	#endregion SydaZaCalendatTypeButtonRenderer
}
