namespace Melralia.Fuzzy.Windows.UI.Forms
{
    #region SpToolButtonEnum
    /// <summary>
    /// ToolbarButton에서 미리 정의된 상수를 사용할때 사용합니다. 
    /// </summary>
    public enum SpToolButtonEnum
    {
        //처리구조 :기본 
        ///<summary>종료버튼(SpMain)</summary>
        QUIT = 1000,
        ///<summary>닫기버튼(SpPopup)</summary>
        CLOSE = 1100,

        //처리구조 :등록 
        ///<summary>코드도움버튼</summary>
        CODE = 2000,

        //처리구조 :삭제 
        ///<summary>삭제</summary>
        DELETE = 3000,
        
        //처리구조 :출력 
        ///<summary>출력 </summary>
        PRINT = 4000,
        ///<summary>미리보기</summary>
        PREVIEW = 4001,
        ///<summary>팩스 보내기</summary>
        SENDFAX = 4002,

        //처리구조 :도움 
        ///<summary>도움말</summary>
        HELP = 5000,
        ///<summary>온라인도움말</summary>
        HAPPYLINK = 5001,
        ///<summary>TIP</summary>
        TIP = 5002,

        //처리구조 :조회
        ///<summary>확장검색</summary>
        SEARCH = 6000,
        ///<summary>조건검색</summary>
        CONDITIONSEARCH = 7000
    }
    #endregion
}

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    #region SpTabButtonStyle
    /// <summary>
    /// Unknown is -1 so that it stays outside the drawable styles, which start at 0; a
    /// default-initialised field therefore reads as Rectangle, not Unknown.
    /// </summary>
    public enum SpTabButtonStyle
    {
        Unknown = -1,
        Rectangle = 0,
        Slant = 1,
    }
    #endregion

    #region DzSpeLocationStyle
    /// <summary>
    /// The name gives the corner first on the horizontal axis, then the vertical; values 0 to 3
    /// cover all four corners with no "none" member.
    /// </summary>
    public enum DzSpeLocationStyle
    {
        RightTop = 0,
        RightBottom = 1,
        LeftTop = 2,
        LeftBottom = 3,
    }
    #endregion
}
