using System.ComponentModel;
using System.Drawing;

namespace Melralia.ReportViewer.UI.customTab
{
	/// <summary>
	/// CustomTabControl이 탭 머리를 그릴 때 쓰는 색과 여백입니다.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TabStyleProvider
	{
		public Color BorderColor { get; set; } = SystemColors.ControlDark;
		public Color BorderColorHot { get; set; } = SystemColors.ControlDark;
		public Color BorderColorSelected { get; set; } = SystemColors.ControlDark;
		public Color CloserColor { get; set; } = Color.DarkGray;
		public bool FocusTrack { get; set; }
		public bool HotTrack { get; set; }
		public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleLeft;
		public float Opacity { get; set; } = 1F;
		public int Overlap { get; set; }
		public Point Padding { get; set; } = new Point(6, 3);
		public bool ShowTabCloser { get; set; }
		public Color TextColor { get; set; } = SystemColors.ControlText;
		public Color TextColorDisabled { get; set; } = SystemColors.ControlDark;
		public Color TextColorSelected { get; set; } = SystemColors.ControlText;
	}
}
