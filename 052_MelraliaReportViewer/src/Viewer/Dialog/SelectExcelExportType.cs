using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.ReportFrame;

namespace Melralia.ReportViewer.Viewer.Dialog
{
	/// <summary>
	/// 엑셀 내보내기 방식(페이지 나눔 없이 이어 쓰기, 그룹마다 시트 바꾸기)을 묻는 창입니다. 데이터 밴드가 있는 보고서일 때만
	/// 물을 필요가 있습니다(IsNeedShow). 내보내기는 Yes, 취소는 Cancel입니다.
	/// </summary>
	public class SelectExcelExportType : Form
	{
		private CheckBox _noRowBreak;
		private CheckBox _sheetFromGroup;

		public bool IsNeedShow { get; private set; }

		public bool IsNoRowBreak { get { return _noRowBreak.Checked; } }

		public bool IsSheetChangeFromGroup { get { return _sheetFromGroup.Checked; } }

		public SelectExcelExportType()
		{
			Text = "Excel";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 120);
			_noRowBreak = new CheckBox { Text = "페이지 나눔 없이", Location = new Point(12, 12), AutoSize = true };
			_sheetFromGroup = new CheckBox { Text = "그룹마다 시트 바꾸기", Location = new Point(12, 40), AutoSize = true, Enabled = false };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.Yes, Location = new Point(130, 80) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(212, 80) };
			Controls.AddRange(new Control[] { _noRowBreak, _sheetFromGroup, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public void SetReportTemplate(ReportTemplate template)
		{
			IsNeedShow = template != null && template.GetChildComponent<BandData>(true).Any();
			_sheetFromGroup.Enabled = template != null && template.GetChildComponent<BandGroupHeader>(true).Any();
		}
	}
}
