using System;
using System.Data;
using System.Windows.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Melralia.Fuzzy.Windows.UI.Forms;

namespace DIALOG.CloudFaxReceiver.Ch
{
    /// <summary>
    /// Code help of the receiving trade partners: lists the fax service's trade register
    /// (GetFaxPrintTrade: CD_TRADE, NM_TRADE, FAX_DAM1..3, NM_DAMNAME, TEL_DAM1..3, CEL_DAM1..3)
    /// and hands the chosen row back in _dr_result.
    /// </summary>
    public class DamCodeHelpV2 : SydaZaDialog
    {
        public OneShotAPI _OneShotAPI;
        public string _cno;
        public DataRow[] _dr_result = new DataRow[1];

        private readonly DataGridView _grid = new DataGridView();

        public DamCodeHelpV2()
        {
            this.Text = "거래처 도움";
            this.ClientSize = new System.Drawing.Size(520, 320);
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) Choose(); };
            _grid.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { e.Handled = true; Choose(); } };
            this.Controls.Add(_grid);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_OneShotAPI != null)
                _grid.DataSource = _OneShotAPI.GetFaxPrintTrade();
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
