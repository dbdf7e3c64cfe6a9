using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// 포커스 이벤트들의 Interface
	/// </summary>
	public interface IFocusableBase
	{
		/// <summary>
		/// 포커스를 가져서 입력상태가 될때의 이벤트 핸들러
		/// </summary>
		event DzEventHandler EnterCell;

		/// <summary>
		/// 포커스를 놓서 입력상태가 아닐때의 이벤트 핸들러
		/// </summary>
		event DzEventHandler LeaveCell;

		/// <summary>
		/// 포커스가 이동될때의 이벤트 핸들러
		/// </summary>
		event DzMoveFocusEventHandler MoveCell;

		/// <summary>
		/// 현재 위치에서 다음칸으로 이동될 수 잇는지를 판단
		/// </summary>
		/// <returns>이동가능여부</returns>
		bool CanMoveNext();

		/// <summary>
		/// 해당 위치로 이동
		/// </summary>
		void SetFocus(FocusPositionEnum pos);
	}
}
