using System.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// The three layout arguments are plain ints rather than the calendar enums, so callers pass
    /// the numeric values of button type, state and arrow direction.
    /// </summary>
    interface IDzCalendarButton
    {
        void DrawButton(Graphics g, Rectangle r, int buttonType, int buttonState,
            int arrowDirection);
    }

    #region - ISydaZaCalendarButton : 인터페이스 -


    #region - ISydaZaCalendarButton : 인터페이스 -
    /// <summary>
    /// row column
    /// </summary>
    public interface ISydaZaCalendarButton
    {
        #region ● DzSpeCalendarEnums.ButtonState ButtonState = {get;set;}
        /// <summary>
        /// 버튼의 상태를 나타냅니다.
        /// </summary>
        SydaZaCalendarEnums.ButtonState ButtonState { get; set; }
        #endregion

        #region ● DzSpeCalendarEnums.ButtonType ButtonType = {get;set;}
        /// <summary>
        /// 버튼형식을 나타냅니다
        /// </summary>
        SydaZaCalendarEnums.ButtonType ButtonType { get; set; }
        #endregion

        #region ● Font ButtonFont = {get;set;}
        /// <summary>
        /// 버튼의 폰트를 나타냅니다.
        /// </summary>
        Font ButtonFont { get; set; }
        #endregion

        #region ● Rectangle ButtonRectangle = {get;set;}
        /// <summary>
        /// 버튼의 위치 및 크기를 나타냅니다.
        /// </summary>
        Rectangle ButtonRectangle { get; set; }
        #endregion

        #region ● string ButtonText = {get;set;}
        /// <summary>
        /// 버튼의 문자열을 나타냅니다.
        /// </summary>
        string ButtonText { get; set; }
        #endregion
    }
    #endregion

    #endregion
}
