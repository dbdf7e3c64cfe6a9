using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 비클라이언트 영역(테두리) 그리기를 컨트롤의 INonClientPaintingSupport에 맡긴다.
    /// </summary>
    internal static class SydaZaDrawingUtils
    {
        /// <summary>
        /// WM_NCPAINT에서 컨트롤 전체 사각형과 화면 좌표 창 사각형으로 painter를 부르고, 그것이 돌려준 영역을 돌려준다.
        /// </summary>
        public static IntPtr NCPaintHelper(Control control, INonClientPaintingSupport painter, ref Message m)
        {
            Rectangle display = new Rectangle(Point.Empty, control.Size);
            Rectangle window = control.Parent != null ? control.Parent.RectangleToScreen(control.Bounds) : control.Bounds;
            using (Graphics g = Graphics.FromHwnd(control.Handle))
            using (PaintEventArgs e = new PaintEventArgs(g, display))
                return painter.NonClientPaint(e, display, window);
        }
    }
}
