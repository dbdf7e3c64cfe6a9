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
		Form = 4,
		Cell = 5,
		CurrentCell = 6,
		EditBox = 7,
		Date = 8,
		Copy = 9,
		SearchArea = 10,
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
		None = 5,
		Next = 6,
		Current = 7,
		Prev = 8,
		Tab = 9,
		Lefts = 10,
		editcell = 11,
	}

	/// <summary>
	/// 포커스 이동 주체
	/// </summary>
	public enum FocusActorEnum
	{
		Keyboard = 0,
		Mouse = 1,
		Parent = 2,
		MyFocus = 3,
		Editor = 4,
		AutoComplete = 5,
		Normal = 6,
		editcell = 7,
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
		FirstCell = 3,
		LastCell = 4,
		ALL = 5,
		FIRST = 6,
		FirstComponent = 7,
		LastFocusedComponent = 8,
		Right = 9,
	}
}
