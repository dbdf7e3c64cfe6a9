using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// Cell 관련 이벤트에 대해 CancalEvent_Args를 정의한다
	/// 현재의 위치를포함한다
	/// </summary>
	public class CellCancelEventArgs : MelraliaCancelEventArgs
	{
		/// <summary>
		/// Row and column indexes are stored as given, with no range check, and cannot change after
		/// construction.
		/// </summary>
		private  int rowIndex;
		private int colIndex;

		/// <summary>
		/// row,col를 설정한다
		/// </summary>
		/// <param name="row"></param>
		/// <param name="col"></param>
		public CellCancelEventArgs(int row, int col)
		{
			rowIndex = row;
			colIndex = col;
		}
        /// <summary>
        /// 현재 Row 의 index 가져오기
        /// </summary>
        public int Row
        {
            get { return rowIndex; }
        }
        /// <summary>
        /// 현재 Column 의 index 가져오기
        /// </summary>
		public int Col
		{
			get { return colIndex; }
		}
	}

	/// <summary>
	/// Adds the drawing surface and the cell rectangle to the cell position.
	/// </summary>
	public class DrawCellEventArgs : CellCancelEventArgs
	{
		private Graphics graphics;
        /// <summary>
        /// 현재 Cell의 영역
        /// </summary>
		private Rectangle bounds;

		/// <summary>
		/// Cell을 그리는 DrawCellEvent 생성
		/// </summary>
		/// <param name="gr"></param>
		/// <param name="rect"></param>
		public DrawCellEventArgs(Graphics gr,Rectangle rect,int row,int col) : base(row,col)
		{
			graphics = gr;
			bounds  = rect;
		}

		public Graphics Graphics 
		{
			get{return graphics;}
		}

		/// <summary>
		/// 현재 Cell의 영역 가져오기
		/// </summary>
        public Rectangle Bounds
		{
			// Rectangle is a struct, so handlers get a copy, and changing it does not move the
			// cell.
			get{return bounds;}
		}
	}

	
	
}
