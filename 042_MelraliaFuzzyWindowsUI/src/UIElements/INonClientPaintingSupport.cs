using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 비클라이언트 영역 그리기를 지원합니다.
    /// </summary>
    public interface INonClientPaintingSupport
    {
        /// <summary>
        /// 비클라이언트 영역을 그립니다.
        /// </summary>
        IntPtr NonClientPaint(PaintEventArgs e, Rectangle displayRect, Rectangle windowRectInScreen);
    }
}
