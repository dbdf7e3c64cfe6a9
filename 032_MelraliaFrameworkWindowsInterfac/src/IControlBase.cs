using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// Control의 기본인터페이스 
	/// </summary>
	public interface IControlBase
	{
		/// <summary>
		/// 포커스를 가질 수 있는지를 판다.
		/// </summary>
		/// <returns>첫 포커스 가능여부</returns>
		bool CanFocusing();

		/// <summary>
		/// Control중 position에 의해 첫번째 포커스를 가지는 Control을 return.
		/// </summary>
		/// <param name="pos">FocusPositionEnum </param>
		/// <returns>Control</returns>
		Control GetFocusControl(FocusPositionEnum pos);

		/// <summary>
		/// 객체 에러 핸들러
		/// </summary>
		event DzErrorEventHandler DzError;
	}
}
