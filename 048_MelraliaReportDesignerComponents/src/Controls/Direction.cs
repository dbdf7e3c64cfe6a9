/*
 * Lists the four edges Top, Left, Right and Bottom, plus the Horizental and Vertical axes.
 */
namespace Melralia.ReportDesigner.Components.Controls
{
	public enum Direction
	{
		Top = 0,
		Left = 1,
		Right = 2,
		Bottom = 3,
		Horizental = 4,
		Vertical = 5,
	}
}
