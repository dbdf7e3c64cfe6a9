/*
 * Holds the row, column and mouse button of a grid double-click, plus the cursor position taken
 * when the arguments are built.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public class SpBeforeDoubleClickEventArgs : SpMelraliaCancelEventArgs
    {
        #region 필드


        private int row;       // 이벤트가 발생한 수식의 로우 인덱스
        private int col;       // 이벤트가 발생한 수식의 컬럼 인덱스
        private MouseButtons button;  // 마우스버튼
        private int x;
        private int y;

        #endregion

        #region 생성자

        public SpBeforeDoubleClickEventArgs(SpFlexGridControlBase view, int row, int col, MouseButtons button)
        {
            this.row = row;
            this.col = col;
            this.button = button;

            // Reads the live cursor at construction rather than the click point and converts it to
            // the view's client coordinates, so X and Y are relative to the grid's top-left
            // corner.
            Point p = view.PointToClient(Control.MousePosition);
            this.x = p.X;
            this.y = p.Y;
        }

        #endregion

        #region 프로퍼티

        public int Row
        {
            get { return row; }
        }

        public int Col
        {
            get { return col; }
        }

        /// <summary>
        /// Set once in the constructor, so later cursor movement does not change it.
        /// </summary>
        public int X
        {
            get { return x; }
        }

        public int Y
        {
            get { return y; }
        }

        public MouseButtons Button
        {
            get { return button; }
        }

        #endregion
    }
}
