using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// Color로 화면에 그림을 그리기 위한 클래스 입니다.
    /// </summary>
    public sealed class BrushPaint
    {
       /// <summary>
        /// 화면에 영역을 그림
       /// </summary>
       /// <param name="g">대상이 되는 Graphics</param>
       /// <param name="r">대상이 되는 영역</param>
       /// <param name="color">표현할 색</param>
        public static void FillRectangle( Graphics g, Rectangle r, Color color )
        {
            FillRectangle( g, (RectangleF)r, color );
        }
        
        /// <summary>
        /// 화면에 영역을 그림
        /// </summary>
        /// <param name="g">대상이 되는 Graphics</param>
        /// <param name="r">대상이 되는 영역</param>
        /// <param name="color">표현할 색</param>
        public static void FillRectangle( Graphics g, RectangleF r, Color color )
        {
            // Empty areas are skipped with no brush created. Only exact zero is tested, so a
            // negative width or height still reaches the fill call.
            if( r.Height == 0 || r.Width == 0 )
            {
                return;
            }

            // The brush is disposed right after the fill; a brush is created for every call.
            using( Brush br = new SolidBrush( color ) )
            {
                g.FillRectangle( br, r );
            }
        }
    }
}
