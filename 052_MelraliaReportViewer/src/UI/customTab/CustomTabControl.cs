using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.UI.customTab
{
	/// <summary>
	/// DisplayStyle이 None이나 Default가 아니면 탭 머리를 DisplayStyleProvider의 색으로 직접 그리는 탭 컨트롤입니다.
	/// </summary>
	public class CustomTabControl : TabControl
	{
		private TabStyle _displayStyle = TabStyle.Default;
		private readonly TabStyleProvider _provider = new TabStyleProvider();

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TabStyleProvider DisplayStyleProvider
		{
			get { return _provider; }
		}

		public TabStyle DisplayStyle
		{
			get { return _displayStyle; }
			set
			{
				_displayStyle = value;
				DrawMode = value == TabStyle.None || value == TabStyle.Default ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed;
				Padding = _provider.Padding;
				Invalidate();
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index < 0 || e.Index >= TabPages.Count)
			{
				return;
			}
			TabPage page = TabPages[e.Index];
			bool selected = e.Index == SelectedIndex;
			Rectangle r = e.Bounds;
			using (Brush back = new SolidBrush(selected ? Color.White : Color.FromArgb(240, 240, 240)))
			using (Pen border = new Pen(selected ? _provider.BorderColorSelected : _provider.BorderColor))
			{
				e.Graphics.FillRectangle(back, r);
				e.Graphics.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height - 1);
			}
			Color text = !page.Enabled ? _provider.TextColorDisabled : selected ? _provider.TextColorSelected : _provider.TextColor;
			TextRenderer.DrawText(e.Graphics, page.Text, Font, r, text,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
		}
	}
}
