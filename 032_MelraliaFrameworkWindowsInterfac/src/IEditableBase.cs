using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// 편집이 가능한 컨트롤들의 Interface
	/// </summary>
	public interface IEditableBase
	{
		/// <summary>
		/// 편집 시작 시의 이벤트
		/// </summary>
		event DzEditEventHandler StartEdit;

		/// <summary>
		/// 편집을 끝낼 때의 이벤트
		/// </summary>
		event DzEditEventHandler FinishEdit;

		/// <summary>
		/// 편집 모드에서의 KeyDown 이벤트
		/// Tabstop이 아닌 일반키만 처리
		/// </summary>
		event DzKeyEventHandler KeyDownEdit;
		/// <summary>
		/// 편집 모드에서의 KeyUp 이벤트
		/// Tabstop이 아닌 일반키만 처리
		/// </summary>
		event DzKeyEventHandler KeyUpEdit;
		/// <summary>
		/// 편집 모드에서의 KeyPress 이벤트
		/// Tabstop이 아닌 일반키만 처리
		/// </summary>
		event DzKeyPressEventHandler KeyPressEdit;
	}
}
