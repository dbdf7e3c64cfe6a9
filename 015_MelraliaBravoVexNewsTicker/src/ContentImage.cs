using System.Drawing;

namespace Melralia.BravoVex.NewsTicker
{
    /// <summary>
    /// Close button images for the three pointer states shown by pictureBox1.
    /// </summary>
    public class ContentImage
    {
        public static Image CloseOver = Melralia.BravoVex.NewsTicker.Properties.Resources.popup_rbtn_close_over;// 닫기 버튼 마우스 오버 이미지

        public static Image CloseClick = Melralia.BravoVex.NewsTicker.Properties.Resources.popup_rbtn_close_click; // 닫기 버튼 마우스 클릭 이미지

        public static Image CloseNormal = Melralia.BravoVex.NewsTicker.Properties.Resources.popup_rbtn_close_normal; // 닫기 버튼 기본 이미지
    }
}
