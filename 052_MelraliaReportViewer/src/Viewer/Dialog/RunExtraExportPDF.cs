using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer.Dialog
{
	/// <summary>
	/// 페이지가 많은 PDF를 여러 번에 나눠 만들지 묻는 창입니다. 나눠 만들면 OK, 한 번에 만들면 Cancel입니다.
	/// </summary>
	public class RunExtraExportPDF : Form
	{
		public RunExtraExportPDF()
		{
			Text = "PDF";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 100);
			Label text = new Label { Text = "페이지가 많습니다. 여러 파일로 나눠 만들까요?", Location = new Point(12, 12), AutoSize = true };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 60) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(232, 60) };
			Controls.AddRange(new Control[] { text, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
