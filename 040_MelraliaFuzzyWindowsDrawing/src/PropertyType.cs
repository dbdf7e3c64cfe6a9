namespace Melralia.Fuzzy.Windows.Drawing
{
    /// <summary>
    /// Super+ 정의한 색상체계 열거형
    /// </summary>
    public enum PropertyType
    {
        /// <summary>경계선 색상</summary>
        BorderColor,
        /// <summary>배경색</summary> 
        BackColor,
        /// <summary>전경색</summary> 
        ForeColor,
        /// <summary>Disable 배경색</summary>
        DisableBackColor,
        /// <summary>Disable 전경색</summary>
        DisableForeColor,
        /// <summary>포커스 일때 ReadOnly 배경색</summary>
        FocusBackColorReadOnly,
        /// <summary>포커스 일때 배경색</summary>
        FocusBackColor,
        /// <summary>ReadOnly 배경색</summary>
        ReadOnlyBackColor,
        /// <summary>라인 색상</summary>
        LineColor,
        /// <summary>Error 배경색</summary>
        ErrorBackColor,
        /// <summary>Error 전경색</summary>
        ErrorForeColor,
        /// <summary>선택 노드 배경색</summary>
        SelectBackColor,
        /// <summary>Title Line 색상 1</summary>
        TitleLineColor1,
        /// <summary>Title Line 색상 2</summary>
        TitleLineColor2,
        /// <summary>Title Font 색상</summary>
        TitleFontColor,
        /// <summary>흰색 배경</summary>
        WhiteBackColor,
        /// <summary> 빨강 배경</summary>
        RedBackColor,
        /// <summary>하늘색 배경</summary>
        SkyBlueBackColor,
        /// <summary>올리브 배경</summary>
        OliveBackColor,
        /// <summary>금색 배경</summary>
        GoldBackColor,
        /// <summary>머스타드 배경</summary>
        MudYellowBackColor,
        /// <summary>보라 배경</summary>
        PurpleBackColor,
        /// <summary>낮은 회색 배경</summary>
        LightGrayBackColor,
        /// <summary>그리드 외곽 배경</summary>
        GridBackColor,
        /// <summary>표 배경</summary>
        TableBackColor,
        /// <summary>큰 행 안에 표 배경</summary>
        TableBigBackColor,
        /// <summary>가장 큰 표 배경</summary>
        MostTableBackColor,
        /// <summary>회색 배경</summary>
        GrayBackColor,
        /// <summary>오렌지 배경</summary>
        OrangeBackColor,
        /// <summary>초록색 배경</summary>
        GreenBackColor,
        /// <summary>노란색 배경</summary>
        YellowBackColor,
        /// <summary>흰색 테두리</summary>
        WhiteBoarder,
        /// <summary>빨강 테두리</summary>
        RedBoarder,
        /// <summary>하늘색 테두리</summary>
        SkyBlueBoarder,
        /// <summary>올리브 테두리</summary>
        OliveBoarder,
        /// <summary>금색 테두리</summary>
        GoldBoarder,
        /// <summary>머스타드 테두리</summary>
        MudYellowBoarder,
        /// <summary>보라 테두리</summary>
        PurpleBoarder,
        /// <summary>회색 테두리</summary>
        GrayBoarder,
        /// <summary>그리드 테두리</summary>
        GridBoarder,
        /// <summary>빨강 폰트</summary>
        RedFontColor,
        /// <summary>흰색 폰트</summary>
        WhiteFontColor,
        /// <summary>오렌지 폰트</summary>
        OrangeFontColor,
        /// <summary>연두색 폰트</summary>
        LightGreenFontColor,
        /// <summary>파랑 폰트</summary>
        BlueFontColor,
        /// <summary>표 폰트</summary>
        MostTableFontColor,
        /// <summary>기타 배경1</summary>
        OtherBackColor1,
        /// <summary>카스타드 배경</summary>
        DarkYellowBackColor,
        /// <summary>파랑 배경</summary>
        BlueBackColor,
        /// <summary>연한 노란색 배경</summary>
        LightYellowBackColor,
        /// <summary>생산완료일때 연색</summary>
        OriRedFontColor,
        // Names the callers use that this list lacked; added at the end so earlier numbers stay.
        AlertColor,
        BackColorAlter,
        BaseColor,
        BlueColor,
        BlueGreenColor,
        BorderLineColor,
        DefaultColor,
        DisBackColor,
        DisableColor,
        DisabledColor,
        EmphasisColorBackColor,
        ErrorColor,
        FocusColor,
        FocusReadOnlyColor,
        FocusingColor,
        FocusingColorReadOnly,
        Fore,
        GoldColorBackColor,
        GoldColorOutLineColor,
        GreenBackColo,
        GreenOutLineColor,
        Line,
        MouseEnterOutLineColor,
        NmalFontTableLabelBackColor,
        OrangeColor,
        OrangeColorBackColor,
        OrangeColorOutLineColor,
        OutTwoColor,
        OutTwoLineColor,
        PurpleOutLineColor,
        ReadOnlyColor,
        RedColor,
        Sel,
        SkyColorBackColor,
        SkyColorOutLineColor,
        TableAverageLabelBackColor,
        TableBlueLabel,
        TableDarkYelloLabel,
        TableGreenLabel,
        TableOrangeLabel,
        TableRequiredBackColor,
        TableTypeBackColor,
        TableTypeBackColor2,
        TableYelloLabel,
        TitleColor,
        TitleLineUnder,
        TitleLineUpper,
        TotalForeColor,
        ValidailFailBackColor,
        ValidailFailForeColor,
        ValidateForeColor,
        WhiteGround,
        WhiteGroundBackColor,
        WhiteGroundOutLineColor 
    }
}
