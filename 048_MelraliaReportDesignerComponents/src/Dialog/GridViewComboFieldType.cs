/*
 * Internal list of six field kinds for a grid view combo, numbered 0 to 5, with Korean member
 * names.
 */
namespace Melralia.ReportDesigner.Components.Dialog
{
	internal enum GridViewComboFieldType
	{
		이름 = 0,
		품명 = 1,
		날짜 = 2,
		금액 = 3,
		수량 = 4,
		단가 = 5,
	}
}
