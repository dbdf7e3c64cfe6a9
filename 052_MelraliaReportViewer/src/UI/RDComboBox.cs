using System.Windows.Forms;

namespace Melralia.ReportViewer.UI
{
	/// <summary>
	/// 목록에서만 고르는 평면 스타일의 뷰어 스킨 콤보 상자입니다.
	/// </summary>
	public class RDComboBox : ComboBox
	{
		public RDComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			FlatStyle = FlatStyle.Flat;
		}
	}
}
