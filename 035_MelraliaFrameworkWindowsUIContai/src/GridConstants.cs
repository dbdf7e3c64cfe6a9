/*
 * Holds two mutable static defaults for the grid: the drop-down list item height and the help
 * button width.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// GridConstants의 요약 설명입니다.
	/// </summary>
	internal sealed class GridConstants
	{
		internal static int DefaultDropDownListItemHeight	= 16;
		internal static int DefaultHelpButtonWidth			= 30;
		
		public GridConstants()
		{
		}
	}
}
