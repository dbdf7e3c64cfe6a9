namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	#region Types and Delegates
	/// <summary>
	/// Spread이벤트를 처리하기 위한 EventArgs.
	/// </summary>
	public class SpCellClickEventArgs : SpMelraliaEventArgs
	{
		private int row;
		private int col;
		private int x;
		private int y;
		private MouseButtons button;
		private Point location;

		/// <summary>
		/// False until set through the internal setter, since the constructor never assigns it.
		/// </summary>
		private bool checkbox;

		/// <summary>
		/// Stays Empty unless set through the internal setter after construction, since the
		/// constructor never assigns it.
		/// </summary>
		private Melralia.Framework.Windows.UI.Containers.FlexGrids.SpClickArea clickArea = SpClickArea.Empty;

		/// <summary>
		/// SpCellClickEventArgs를 초기화합니다.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="col"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="button"></param>
		/// <param name="location"></param>
		public SpCellClickEventArgs(int row, int col, int x, int y, MouseButtons button, Point location)
		{
			// x and y are stored separately from location, and nothing here keeps them equal.
			this.row = row;
			this.col = col;
			this.x = x;
			this.y = y;
			this.button = button;
			this.location = location;
		}


		/// <summary>
		/// 그리드 행 인덱스
		/// </summary>
		public int Row
		{
			get {
				return this.row;
			}
		}

		/// <summary>
		/// 그리드 열 인덱스
		/// </summary>
		public int Col
		{
			get {
				return this.col;
			}
		}

		/// <summary>
		/// 마우스 버튼 정보
		/// </summary>
		public MouseButtons Button
		{
			get {
				return this.button;
			}
		}

		/// <summary>
		/// 마우스 위치
		/// </summary>
		public Point Lcacation
		{
			get {
				return this.location;
			}
		}

		/// <summary>
		/// 마우스의 X좌표
		/// </summary>
		public int X
		{
			get {
				return this.x;
			}
		}

		/// <summary>
		/// 마우스의 Y좌표
		/// </summary>
		public int Y
		{
			get {
				return this.y;
			}
		}

		/// <summary>
		/// Check 여부를 가져옵니다.
		/// </summary>
		public bool CheckBox
		{
			get
			{
				return this.checkbox;
			}
			// Internal, so only this assembly can change it. Event handlers elsewhere can only
			// read it.
			internal set
			{
				this.checkbox = value;
			}
		}

		/// <summary>
		/// 그리드상 마우스 클릭 영역을 가져옵니다.
		/// </summary>
		public SpClickArea ClickArea
		{
			get {
				return this.clickArea;
			}
			internal set
			{
				this.clickArea = value;
			}
		}
	}
	#endregion	// Types and Delegates
}
