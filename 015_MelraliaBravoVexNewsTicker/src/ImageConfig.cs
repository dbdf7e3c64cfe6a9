/*
 * Holds the images the ticker draws in static fields, starting from one default set, and lets the
 * product type swap them at run time. SetProductStyle sends the first four enum values to the same
 * default set and sends Splus to a different pair of close images. Because the fields are static,
 * a swap affects every reader that looks them up afterwards. Code that copied an image earlier
 * keeps the old one.
 */
using System.Drawing;

namespace Melralia.BravoVex.NewsTicker
{
    class ImageConfig
    {
        internal static Image CONTENT_CLOSE_NORMAL = Properties.Resources.close_normal;// 닫기 버튼 기본 이미지
        internal static Image CONTENT_CLOSE_OVER = Properties.Resources.close_over;// 닫기 버튼 마우스 오버 이미지
        internal static Image SOURCE_BACKGROUND = Properties.Resources.newtitle_c;// 출처, 터이틀 배경이미지
        internal static Image TITLE_BACKGROUND = Properties.Resources.title_Pattern;// 제목 배경 이미지
        internal static Image CONTENT_HEADER_BG = Properties.Resources.dialogue_edge_pattern_top; // 콘텐츠 상단 배경 이미지
        internal static Image 원문바로가기_BUTTON_CLICK = Properties.Resources.btn_go_click; //원문바로가기 버튼 클릭 이미지
        internal static Image 원문바로가기_BUTTON_NORMAL = Properties.Resources.btn_go_normal;//원문바로가기 버튼 기본 이미지
        internal static Image 원문바로가기_BUTTON_OVER = Properties.Resources.btn_go_over;//원문바로가기 버튼 마우스오버 이미지

        /// <summary>
        /// An enum value with no case leaves every field as it is. Splus replaces only the two
        /// close images, so the background fields keep whatever the initialisers or the previous
        /// call set.
        /// </summary>
        public static void SetProductStyle(ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Iplus:
                    SetDefaultImage_Iplus();
                    break;
                case ProductType.Icube:
                    SetDefaultImage_Iplus();
                    break;
                case ProductType.Iu:
                    SetDefaultImage_Iplus();
                    break;
                case ProductType.SbooK:
                    SetDefaultImage_Iplus();
                    break;
                case ProductType.Splus:
                    SetDefaultImage_Splus();
                    break;
            }
        }

        private static void SetDefaultImage_Iplus()
        {
            CONTENT_CLOSE_NORMAL = Properties.Resources.close_normal;
            CONTENT_CLOSE_OVER = Properties.Resources.close_over;
            SOURCE_BACKGROUND = Properties.Resources.newtitle_c;
            TITLE_BACKGROUND = Properties.Resources.title_Pattern;
        }

        private static void SetDefaultImage_Splus()
        {
            CONTENT_CLOSE_NORMAL = Properties.Resources.popup_rbtn_close_normal;
            CONTENT_CLOSE_OVER = Properties.Resources.popup_rbtn_close_over;
        }
    }
}
