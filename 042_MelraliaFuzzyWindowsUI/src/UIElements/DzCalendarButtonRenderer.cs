using System;
using System.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 달력의 이동 버튼을 그린다: buttonType 0은 꺽쇠 하나, 1은 두 겹; buttonState 0 보통, 1 마우스 위, 2 눌림, 3 사용 안 함;
    /// arrowDirection 0은 왼쪽, 1은 오른쪽.
    /// </summary>
    internal static class DzCalendarButtonRenderer
    {
        public static void DrawButton(Graphics g, Rectangle r, int buttonType, int buttonState, int arrowDirection)
        {
            Color back = buttonState == 1 ? Color.FromArgb(225, 235, 250) : buttonState == 2 ? Color.FromArgb(190, 210, 240) : Color.Transparent;
            if (back != Color.Transparent)
                using (Brush b = new SolidBrush(back)) g.FillRectangle(b, r);
            Color line = buttonState == 3 ? Color.FromArgb(170, 170, 170) : Color.FromArgb(61, 90, 143);
            int count = buttonType == 1 ? 2 : 1;
            int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
            using (Pen pen = new Pen(line, 2f))
                for (int i = 0; i < count; i++)
                {
                    int x = cx + (count == 2 ? (i == 0 ? -2 : 2) : 0);
                    int d = arrowDirection == 0 ? 2 : -2;
                    g.DrawLines(pen, new[] { new Point(x - d, cy - 4), new Point(x + d, cy), new Point(x - d, cy + 4) });
                }
        }
    }
}
