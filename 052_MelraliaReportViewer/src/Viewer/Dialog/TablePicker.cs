using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer.Dialog
{
	/// <summary>
	/// 여러 페이지 보기의 격자(가로 x 세로)를 고르는 팝업입니다. 마우스로 칸을 훑고 누르면 Tag에 Point(열 수 - 1, 행 수 - 1)를
	/// 넣고 OnApplyXbyX를 알린 뒤 숨습니다.
	/// </summary>
	public class TablePicker : Form
	{
		private const int CellCount = 5;
		private const int CellSize = 24;
		private Point _hover = new Point(-1, -1);

		public event EventHandler OnApplyXbyX;

		public TablePicker()
		{
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "1 x 1";
			ClientSize = new Size(CellCount * CellSize + 8, CellCount * CellSize + 8);
			DoubleBuffered = true;
			Tag = new Point(0, 0);
		}

		private Point CellAt(Point p)
		{
			int x = (p.X - 4) / CellSize;
			int y = (p.Y - 4) / CellSize;
			if (p.X < 4 || p.Y < 4 || x >= CellCount || y >= CellCount)
				return new Point(-1, -1);
			return new Point(x, y);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Point cell = CellAt(e.Location);
			if (cell != _hover)
			{
				_hover = cell;
				Text = cell.X < 0 ? "" : string.Format("{0} x {1}", cell.X + 1, cell.Y + 1);
				Invalidate();
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			Point cell = CellAt(e.Location);
			if (cell.X < 0)
				return;
			Tag = cell;
			Hide();
			OnApplyXbyX?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			Hide();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// 닫기는 숨기기로 바꿔 뷰어가 같은 인스턴스를 다시 띄웁니다.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int y = 0; y < CellCount; y++)
			{
				for (int x = 0; x < CellCount; x++)
				{
					Rectangle r = new Rectangle(4 + x * CellSize, 4 + y * CellSize, CellSize - 2, CellSize - 2);
					e.Graphics.FillRectangle(x <= _hover.X && y <= _hover.Y ? Brushes.LightSteelBlue : Brushes.White, r);
					e.Graphics.DrawRectangle(Pens.Gray, r);
				}
			}
		}
	}
}
