using System;
using System.Data;
using System.Windows.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Melralia.Fuzzy.Windows.UI.Forms;

namespace DIALOG.CloudFaxReceiver.Ch
{
    /// <summary>
    /// Code help of the sender contacts: lists the fax service's sender register (Sender_Select:
    /// str_1 code, str_2 name, str_3..str_5 phone parts) and hands the chosen row back in
    /// _dr_result.
    /// </summary>
    public class 발신담당자코드도움 : SydaZaDialog
    {
        public DataRow[] _dr_result = new DataRow[1];

        private readonly DataGridView _grid = new DataGridView();

        public 발신담당자코드도움(OneShotAPI api, string cno)
        {
            this.Text = "발신담당자 도움";
            this.ClientSize = new System.Drawing.Size(420, 300);
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.DataSource = api.Sender_Select();
            _grid.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) Choose(); };
            _grid.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { e.Handled = true; Choose(); } };
            this.Controls.Add(_grid);
        }

        private void Choose()
        {
            DataRowView view = _grid.CurrentRow == null ? null : _grid.CurrentRow.DataBoundItem as DataRowView;
            if (view == null)
                return;
            _dr_result[0] = view.Row;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
