namespace Melralia.Fuzzy.Windows.Drawing
{
	/// <summary>
    /// 그리드(Grid) 영역에서 각 Cell 별 사전에 미리 정의한 Color Value 
	/// </summary>
	public enum SpGridItemEnum
	{
		/// <summary>
		/// G_EQUALITEM is 0, so it is the value of default(SpGridItemEnum) and of any unassigned
		/// field of this type.
		/// </summary>
		G_EQUALITEM = 0,        //(White in Win2003) - White Background (이하, 일반적으로 White라 하며, SuperBook Cell의 기본 Color임 - Now LightGray)
		/// <summary>
		/// Each following member takes the next number implicitly, so inserting or reordering one
		/// shifts all later values. Append new items after G_SUB_DEPTH3.
		/// </summary>
		G_ERROR,				//Red - <Error> Red BackGround (일치 하지 않은 경우, 등)
		G_DISABLE,            //Gray ReadOnlyBackColor - ReadOnly true, Enabled False, Locked True 상태
        //New Theme
		G_DEPTH1,				//Sky Blue - 1레벨 인 경우 (3계층 - 상위, 분류, 코드)
		G_DEPTH2,				//Olive - 2레벨 인 경우
		G_DEPTH3,				//Gold - 3레벨 인 경우
        //FrameWrok.Windows.Plugins/CtrlDemo/TableMap.cs
		G_TY_MTH1,				//Mud Yellow - TY 등 Mth로만 표현 함, Document_Class.cs 참조
		G_TY_MTH2,
		G_TY_MTH3,
		G_HEADER_SEARCH,		//ODPT - 검색, Cerulean - 검색 한 Item 찾기, 등
		G_HEADER_SORT,			//Purple - 정렬 항목
        G_HEADER_EXTRA,       //  Orange - 특수항목 - '합계' (2014-03-13)
        G_FLUOR_GREEN,          //Lime - 강조(초록)
		G_FLUOR_YELLOW,			//Yellow - 강조(노랑)
		G_FLUOR_ORANGE,			//Orange - 강조(주황)
        G_SUM_SMALL,            //누계항목 - S 소계에 사용
        G_SUM_MONTH,            //누계항목 - M 월계에 사용
        G_SUM_ACCU,             //누계항목 - A 누계에 사용
        G_SUB_DEPTH1,           //general Tree Depth 1
		G_SUB_DEPTH2,           // general Tree Depth 2
		G_SUB_DEPTH3            // general Tree Depth 3
	}
}
