using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
	/// <summary>
	/// 과금 선택창: shows the available points and the invoice service plans (CD_SVC, NM_SVC,
	/// FG_TURN, UNIT_POINT) and lets the user pick one for sendCount invoices. OK closes with the
	/// chosen plan; a plan that costs more than the available points closes with Retry.
	/// </summary>
	public class ETI_ChargeDlg : Form
	{
		private readonly int availablePoint;
		private readonly int sendCount;
		private readonly DataGridView grid = new DataGridView();
		private readonly TextBox txtRemark = new TextBox();

		public string cdsvc = "";
		public string fgturn = "";
		public string nmsvc = "";
		public string unitpoint = "";
		public string sendrmk = "";
		/// <summary>The points the send costs: UNIT_POINT times the number of invoices.</summary>
		public int totpoint;

		public ETI_ChargeDlg(int totpoint, DataTable dt_svc, int sendCount)
		{
			availablePoint = totpoint;
			this.sendCount = sendCount;

			Text = "과금 선택";
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(420, 300);

			Label lblPoint = new Label { Text = string.Format("사용 가능 포인트: {0:N0}   발행 건수: {1}", totpoint, sendCount), Location = new Point(10, 10), AutoSize = true };
			grid.Location = new Point(10, 35);
			grid.Size = new Size(400, 170);
			grid.ReadOnly = true;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grid.AllowUserToAddRows = false;
			grid.MultiSelect = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.DataSource = dt_svc;
			Label lblRemark = new Label { Text = "비고", Location = new Point(10, 218), AutoSize = true };
			txtRemark.Location = new Point(60, 215);
			txtRemark.Width = 350;
			Button btnOk = new Button { Text = "확인", Location = new Point(250, 260) };
			Button btnCancel = new Button { Text = "취소", Location = new Point(335, 260), DialogResult = DialogResult.Cancel };
			btnOk.Click += (s, e) => Choose();
			grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Choose(); };
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lblPoint, grid, lblRemark, txtRemark, btnOk, btnCancel });
		}

		/// <summary>Takes the selected plan; closes with OK when the points cover it, else with Retry.</summary>
		public void Choose()
		{
			if (grid.CurrentRow == null)
			{
				return;
			}
			DataRowView row = (DataRowView)grid.CurrentRow.DataBoundItem;
			cdsvc = row["CD_SVC"].ToString();
			fgturn = row["FG_TURN"].ToString();
			nmsvc = row["NM_SVC"].ToString();
			unitpoint = row["UNIT_POINT"].ToString();
			sendrmk = txtRemark.Text;
			totpoint = Convert.ToInt32(row["UNIT_POINT"]) * sendCount;
			DialogResult = totpoint > availablePoint ? DialogResult.Retry : DialogResult.OK;
		}
	}
}
