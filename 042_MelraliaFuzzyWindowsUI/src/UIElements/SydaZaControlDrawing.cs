using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 컨트롤 테두리 그리기: 테두리 없음, 한 줄(색과 선 모양), 입체(3D 모양과 면).
    /// </summary>
    internal class SydaZaControlDrawing
    {
        public void DrawBorder(Graphics g, Rectangle bounds, BorderStyle style, Border3DStyle style3D, ButtonBorderStyle single, Color color)
        {
            DrawBorder(g, bounds, style, style3D, single, color, Border3DSide.All);
        }

        public void DrawBorder(Graphics g, Rectangle bounds, BorderStyle style, Border3DStyle style3D, ButtonBorderStyle single, Color color, Border3DSide sides)
        {
            if (style == BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(g, bounds,
                    color, (sides & Border3DSide.Left) != 0 ? 1 : 0, single,
                    color, (sides & Border3DSide.Top) != 0 ? 1 : 0, single,
                    color, (sides & Border3DSide.Right) != 0 ? 1 : 0, single,
                    color, (sides & Border3DSide.Bottom) != 0 ? 1 : 0, single);
            else if (style == BorderStyle.Fixed3D)
                ControlPaint.DrawBorder3D(g, bounds, style3D, sides);
        }
    }
}
