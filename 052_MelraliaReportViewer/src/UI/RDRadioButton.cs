using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.UI
{
	/// <summary>
	/// 평면 테두리로 그리는 뷰어 스킨의 라디오 단추입니다.
	/// </summary>
	public class RDRadioButton : RadioButton
	{
		public RDRadioButton()
		{
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderColor = Color.FromArgb(127, 157, 185);
		}
	}
}
