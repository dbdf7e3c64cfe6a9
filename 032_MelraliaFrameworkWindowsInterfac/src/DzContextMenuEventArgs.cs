using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	/// <summary>
	/// 컨텍스트 메뉴 클릭 시의 Event class
	/// </summary>
	public class DzContextMenuEventArgs : DzEventArgs
	{
		private ToolStripMenuItem m_item;

		/// <summary>
		/// The item may be null; Item then returns null.
		/// </summary>
		public DzContextMenuEventArgs( ToolStripMenuItem item )
		{
			m_item = item;
		}

		public ToolStripMenuItem Item
		{
			get { return m_item; }
		}
	}
}
