using Melralia.Framework.Windows.Interfaces;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// 키보드이벤트들의 Interface
	/// </summary>
	public interface IKeyboardBase
	{
		/// <summary>
		/// KeyDown 이벤트
		/// </summary>
		event DzKeyEventHandler KeyDown;
		/// <summary>
		/// KeyUp 이벤트
		/// </summary>
		event DzKeyEventHandler KeyUp;
		/// <summary>
		/// KeyPress 이벤트
		/// </summary>
		event DzKeyPressEventHandler KeyPress;
	}
}
