using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// 커스텀 Context Menu의 ContextMenu가 구현할 Interface
	/// </summary>
	public interface IContextMenu
	{
		/// <summary>
		/// Context Menu Item 클릭 이벤트 핸들러
		/// </summary>
		event DzContextMenuItemClickEventHandler ContextMenuItemClick;

		/// <summary>
		/// 현재 설정된 컨텍스트 메뉴 개수
		/// </summary>
		/// <returns></returns>
		int GetItemCount();

		/// <summary>
		/// ContextMenu에 MenuItem을 등록한다.
		/// </summary>
		/// <param name="menu"></param>
		/// <param name="items"></param>
		void SetMenuItem(ContextMenuStrip menu, ToolStripMenuItem[] items);

	}
}
