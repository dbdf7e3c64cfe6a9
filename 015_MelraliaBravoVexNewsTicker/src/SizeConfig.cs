namespace Melralia.BravoVex.NewsTicker
{
	/// <summary>
	/// Sizes shared by the ticker controls.
	/// </summary>
	internal class SizeConfig
    {
        /// <summary>
        /// Used as the pen width in the content border.
        /// </summary>
        internal static int CONTENT_BORDER_THICKNESS = 2; // 창 테두리 두께

        /// <summary>
        /// Matches the Right - 41 offset used for the close area's X position.
        /// </summary>
        internal static int CONTENT_CLOSE_BUTTON_WIDTH = 41; // 닫기 버튼 너비
        internal static int CONTENT_CLOSE_BUTTON_HEIGHT = 22; // 닫기 버튼 높이
        internal static int CONTENT_LOCATION_X_DIFF = 0;
    }
}
