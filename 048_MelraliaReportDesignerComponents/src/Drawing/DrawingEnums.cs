/*
 * SideSteps gives None and the distinct bit values 1, 2 and 4; States orders row printing from the
 * first row, through grouping changes, to the last row.
 */
namespace Melralia.ReportDesigner.Components.Drawing
{
	public enum SideSteps
	{
		None = 0,
		FirstPageSizeStep = 1,
		MiddlePageSizeStep = 2,
		LastPageSizeStep = 4,
	}

	public enum States
	{
		FirstRowPrinting = 0,
		MiddleRowPrinting = 1,
		ChangeGrouping = 2,
		LastRowPrinting = 3,
	}
}
