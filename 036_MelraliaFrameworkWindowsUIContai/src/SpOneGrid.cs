// shared (for 042 and 005): the smallest SpOneGrid that its callers name, until 035/036's OneGrid
// (OneGridControlBase, SpCell) is in the build; the owner of 035/036 replaces it with the real grid.
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// 칸(셀) 격자: 현재 행과 열, 그리고 칸마다 코드도움 ID.
    /// </summary>
    public class SpOneGrid : Control
    {
        public int Row { get; set; }
        public int Col { get; set; }

        /// <summary>
        /// (row, col)의 칸. 칸 배치(레이아웃)가 없는 이 격자에는 칸이 없다: null.
        /// </summary>
        public SpOneGridCell GetCell(int row, int col)
        {
            return null;
        }
    }

    public class SpOneGridCell
    {
        public string HelpID { get; set; }
    }
}
