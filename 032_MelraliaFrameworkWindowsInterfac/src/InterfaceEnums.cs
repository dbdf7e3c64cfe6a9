namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// 컨텍스트 메뉴가 열린 위치
	/// </summary>
	public enum ContextMenuWhere
	{
		Grid = 0,
		Control = 1,
		DzForm = 2,
		DzFormChild = 3,
	}

	/// <summary>
	/// 포커스 이동 방향
	/// </summary>
	public enum DirectionEnum
	{
		Left = 0,
		Right = 1,
		Up = 2,
		Down = 3,
		/// <summary>
		/// Click is not a direction; a move with Click is never counted as next by
		/// IsNextByKeyboard.
		/// </summary>
		Click = 4,
	}

	/// <summary>
	/// 포커스 이동 주체
	/// </summary>
	public enum FocusActorEnum
	{
		Keyboard = 0,
		Mouse = 1,
	}

	/// <summary>
	/// 포커스 위치
	/// </summary>
	public enum FocusPositionEnum
	{
		First = 0,
		Last = 1,
		/// <summary>
		/// Auto leaves the choice of first or last to the implementing control.
		/// </summary>
		Auto = 2,
	}
}
