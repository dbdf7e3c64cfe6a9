using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.UI
{
	/// <summary>
	/// 뷰어 스킨의 트리 뷰입니다. 직접 그리기(OwnerDrawAll)일 때 노드마다 아이콘(image), 확인란(UseRDCheckBox), 글자를 그리고
	/// 확인란 영역을 누르면 노드의 Checked를 바꿉니다.
	/// </summary>
	public class RDTreeView : TreeView
	{
		private const int BoxSize = 13;

		/// <summary>노드 앞에 확인란을 그리고 누를 때 바꿉니다.</summary>
		public bool UseRDCheckBox { get; set; }

		/// <summary>노드 앞에 그리는 아이콘입니다.</summary>
		public Image image { get; set; }

		public RDTreeView()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		private int Indent(TreeNode node)
		{
			return 4 + node.Level * 16;
		}

		protected override void OnDrawNode(DrawTreeNodeEventArgs e)
		{
			if (DrawMode == TreeViewDrawMode.Normal || e.Node == null || e.Bounds.IsEmpty)
			{
				base.OnDrawNode(e);
				return;
			}
			Graphics g = e.Graphics;
			Rectangle row = new Rectangle(0, e.Bounds.Top, Width, e.Bounds.Height);
			bool selected = (e.State & TreeNodeStates.Selected) != 0;
			using (Brush back = new SolidBrush(selected ? Color.FromArgb(225, 235, 245) : BackColor))
			{
				g.FillRectangle(back, row);
			}
			int x = Indent(e.Node);
			int mid = row.Top + row.Height / 2;
			if (UseRDCheckBox)
			{
				Rectangle box = new Rectangle(x, mid - BoxSize / 2, BoxSize, BoxSize);
				ControlPaint.DrawCheckBox(g, box, (e.Node.Checked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
				x += BoxSize + 4;
			}
			if (image != null)
			{
				int h = System.Math.Min(image.Height, row.Height);
				g.DrawImage(image, x, mid - h / 2, h * image.Width / System.Math.Max(1, image.Height), h);
				x += h + 4;
			}
			TextRenderer.DrawText(g, e.Node.Text, Font, new Rectangle(x, row.Top, Width - x, row.Height), ForeColor,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine);
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			if (UseRDCheckBox && DrawMode != TreeViewDrawMode.Normal)
			{
				int x = Indent(e.Node);
				if (e.X >= x && e.X < x + BoxSize)
				{
					e.Node.Checked = !e.Node.Checked;
					Invalidate();
				}
			}
			base.OnNodeMouseClick(e);
		}
	}
}
