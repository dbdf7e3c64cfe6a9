using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Melralia.Framework.UI.Windows.Themes;
using System.Drawing.Text;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// 그리드 그리기 클래스
	/// </summary>
	internal class ComboBoxCellRenderer
	{
		// 그리드
		private OneGridControlBase _grid = null;

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="grid">그리드</param>
		public ComboBoxCellRenderer(OneGridControlBase grid)
		{
			// The renderer keeps the grid passed in, and the grid is not checked for null.
			this._grid = grid;
		}

		/// <summary>
		/// 셀 그리기
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="cellRectangle">셀 그리기 영역</param>
		/// <param name="rowIndex">그리드의 행 인덱스</param>
		/// <param name="colIndex">그리드의 열 인덱스</param>
		/// <param name="style">CellStyle</param>
		public void Draw(Graphics g, Rectangle cellRectangle, int rowIndex, int colIndex, CellStyle style)
		{

		}

	}
}
