using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer
{
	/// <summary>
	/// 인쇄 데이터의 파라미터(dataGridParam)와 테이블(tabControl1의 탭마다 하나)을 보여 주는 창입니다.
	/// </summary>
	public class TableParamView : Form
	{
		public DataGridView dataGridParam;
		public TabControl tabControl1;

		public TableParamView()
		{
			Text = "Table / Parameter";
			ClientSize = new Size(700, 500);
			SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 150 };
			dataGridParam = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
			tabControl1 = new TabControl { Dock = DockStyle.Fill };
			split.Panel1.Controls.Add(dataGridParam);
			split.Panel2.Controls.Add(tabControl1);
			Controls.Add(split);
		}
	}
}
