/*
 * Names the color properties to look up as an enum whose members count up from zero in declaration
 * order, so each member's number depends on its position.
 */
using Melralia.BravoVex.Windows.Resources.Theme;

namespace Melralia.Fuzzy.Windows.Drawing
{
	/// <summary>
	/// 사용할 속성의 색을 정의한다.
	/// </summary>
	public enum PropertyType
	{
		/// <summary>
		/// Only BorderColor has an explicit value, so inserting a member shifts every later number;
		/// TitleFontColor is 14 here.
		/// </summary>
		BorderColor = 0, BackColor, 
		ForeColor, DisableBackColor, 
		DisableForeColor, FocusBackColorReadOnly,
		FocusBackColor, ReadOnlyBackColor,
		LineColor, ErrorBackColor,
		ErrorForeColor, SelectBackColor,
		TitleLineColor1, TitleLineColor2,
		TitleFontColor,
		//이하 Windows.Drawing에 추가된 내용
		WhiteBackColor, RedBackColor,
		SkyBlueBackColor, OliveBackColor,
		GoldBackColor, MudYellowBackColor,
		PurpleBackColor, LightGrayBackColor,
		GridBackColor, TableBackColor,
		GrayBackColor, OrangeBackColor,
		GreenBackColor, YellowBackColor,
		
		WhiteBoarder,RedBoarder,
		SkyBlueBoarder, OliveBoarder,
		GoldBoarder, MudYellowBoarder,
		PurpleBoarder, GrayBoarder, GridBoarder,
		RedFontColor, WhiteFontColor,
		OrangeFontColor, LightGreenFontColor,
		BlueFontColor, MostTableFontColor,

		OtherBackColor1, DarkYellowBackColor,
		BlueBackColor, LightYellowBackColor,
		/// <summary>
		/// OriRedFontColor is the last member, numbered 48.
		/// </summary>
		OriRedFontColor//오렌지계열 글자색은 빨강계열 색을 사용한다.
	}
}
