using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.UI
{
	/// <summary>
	/// 평면 테두리로 그리는 뷰어 스킨의 확인란입니다.
	/// </summary>
	public class RDCheckBox : CheckBox
	{
		public RDCheckBox()
		{
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderColor = Color.FromArgb(127, 157, 185);
		}
	}
}
