using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// Mouse 이벤트들의 Interface
	/// </summary>
	public interface IMouseBase
	{
		/// <summary>
		/// Mouse 클릭 이벤트
		/// </summary>
		event DzMouseEventHandler Click;
		/// <summary>
		/// Mouse 더블 클릭 이벤트
		/// </summary>
		event DzMouseEventHandler DoubleClick;
	}
}
