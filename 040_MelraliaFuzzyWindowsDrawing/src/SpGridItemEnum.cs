namespace Melralia.Fuzzy.Windows.Drawing
{
    /// <summary>
    /// Super+ GridControl 셀 드로윙 구분 열거형
    /// </summary>
    public enum SpGridItemEnum
    {
        /// <summary> 동일한 컨트롤 배경색 </summary>
        G_EQUALITEM,
        /// <summary> Error리턴 일때 배경 색상 </summary>
        G_ERROR,
        /// <summary> 비활성화 일때 </summary>
        G_DISABLE,
        /// <summary> 계층형 그리드 첫번째 Depth 배경 색상 </summary>
        G_DEPTH1,
        /// <summary> 계층형 그리드 두번째 Depth 배경 색상 </summary>
        G_DEPTH2,
        /// <summary> 계층형 그리드 세번째 Depth 배경 색상 </summary>
        G_DEPTH3,
        /// <summary> Yellow Header 배경 색상 </summary>
        G_TY_MTH1,
        /// <summary> Orange Header 배경 색상 </summary>
        G_TY_MTH2,
        /// <summary> Pink Header 배경 색상 </summary>
        G_TY_MTH3,
        /// <summary> 검색가능 Header 배경 색상 </summary>
        G_HEADER_SEARCH,
        /// <summary> 정렬가능 Header 배경 색상 </summary>
        G_HEADER_SORT,
        /// <summary> 추가기능 Header 배경 색상 </summary>
        G_HEADER_EXTRA,
        /// <summary> 형광 초록 배경 색상 </summary>
        G_FLUOR_GREEN,
        /// <summary> 형광 노랑 배경 색상 </summary>
        G_FLUOR_YELLOW,
        /// <summary> 형광 오렌지 배경 색상 </summary>
        G_FLUOR_ORANGE,
        /// <summary> 합계행 소계 일때 색상</summary>
        G_SUM_SMALL,
        /// <summary> 합계행 월계 일때 색상</summary>
        G_SUM_MONTH,
        /// <summary> 합계행 누계 일때 색상</summary>
        G_SUM_ACCU,
        /// <summary> 계층형 그리드 첫번째 Depth 배경 색상 </summary>
        G_SUB_DEPTH1,
        /// <summary> 계층형 그리드 두번째 Depth 배경 색상 </summary>
        G_SUB_DEPTH2,
        /// <summary> 계층형 그리드 세번째 Depth 배경 색상 </summary>
        G_SUB_DEPTH3,
        // Names the callers use that this list lacked; added at the end so earlier numbers stay.
        CheckPenGreen,
        CheckPenOrange2,
        CheckPenYellow,
        dGreen,
        dOrange,
        dYellow
    }
}
