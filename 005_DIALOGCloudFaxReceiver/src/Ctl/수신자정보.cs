using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI.UIElements;

namespace DIALOG.CloudFaxReceiver.Ctl
{
    /// <summary>
    /// The receiver-info panel of the send dialog, the sibling of 발신자정보: the receiver's name,
    /// phone (TEL1..3) and mobile (CEL1..3) in cells named "1:NAME", "1:TEL1" ... In tax-agent mode
    /// the last receiver is kept in the recent-data file (RECENT = '2') and offered again.
    /// </summary>
    public class 수신자정보 : UserControl
    {
        private static readonly string[] CellNames = { "NAME", "TEL1", "TEL2", "TEL3", "CEL1", "CEL2", "CEL3" };
        private readonly Dictionary<string, SydaZaTextEditor> _cells = new Dictionary<string, SydaZaTextEditor>();

        public bool _세무대리여부 = false;
        public Melralia.BravoVex.SmartA.ExpansionPack.SmartFax.OneShotAPI _OneShotAPI = null;
        public string _cno = "";
        public string _cno_세무대리 = "";

        public string ExecuteMode { get; set; }
        public IDictionary<string, object> Parameters { get; set; }
        public Form ParentContainer { get; set; }

        public 수신자정보()
        {
            this.Size = new Size(420, 52);
            AddRow(0, "수신자명", "NAME");
            AddRow(26, "전화번호", "TEL1", "TEL2", "TEL3");
            AddRow(26, "핸드폰", "CEL1", "CEL2", "CEL3", 210);
        }

        private void AddRow(int top, string title, params object[] cells)
        {
            int left = cells.Length > 0 && cells[cells.Length - 1] is int ? (int)cells[cells.Length - 1] : 0;
            this.Controls.Add(new Label { Text = title, Location = new Point(left, top + 3), Size = new Size(60, 20) });
            int x = left + 62;
            foreach (object cell in cells)
            {
                string name = cell as string;
                if (name == null) continue;
                SydaZaTextEditor editor = new SydaZaTextEditor { Name = "txt" + name, Location = new Point(x, top), Size = new Size(name == "NAME" ? 130 : 42, 21) };
                _cells["1:" + name] = editor;
                this.Controls.Add(editor);
                x += editor.Width + 2;
            }
        }

        public void Initialize()
        {
            if (!_세무대리여부 || !System.IO.File.Exists(CommonMethods.최근송수신자정보파일))
                return;
            DataTable dt = new DataTable();
            dt.ReadXml(CommonMethods.최근송수신자정보파일);
            DataRow[] recent = dt.Select(string.Format("RECENT = '2' AND CD_COM = '{0}'", this._cno.Replace("'", "''")));
            if (recent.Length > 0)
                foreach (string name in CellNames)
                    SetCellValue("1:" + name, CommonMethods.GetString(recent[0][name]));
        }

        public string GetCellValue(string cellId)
        {
            SydaZaTextEditor editor;
            return _cells.TryGetValue(cellId, out editor) ? editor.Text : string.Empty;
        }

        public void SetCellValue(string cellId, string value)
        {
            SydaZaTextEditor editor;
            if (_cells.TryGetValue(cellId, out editor))
                editor.Text = value;
        }

        public void Select(string cellId)
        {
            SydaZaTextEditor editor;
            if (_cells.TryGetValue(cellId, out editor))
                editor.Focus();
        }

        /// <summary>최근 선택 수신자 정보를 저장한다.</summary>
        public void Save수신자정보()
        {
            if (!System.IO.File.Exists(CommonMethods.최근송수신자정보파일)) CommonMethods.Create최근송신정보파일();
            DataTable dt = new DataTable();
            dt.ReadXml(CommonMethods.최근송수신자정보파일);

            DataRow[] drs = dt.Select(string.Format("RECENT = '2' AND CD_COM = '{0}'", this._cno.Replace("'", "''")));
            DataRow dr = drs.Length > 0 ? drs[0] : dt.NewRow();
            dr["CD_COM"] = this._cno;
            foreach (string name in CellNames)
                dr[name] = GetCellValue("1:" + name);
            dr["RECENT"] = "2";
            if (drs.Length == 0) dt.Rows.Add(dr);
            dt.WriteXml(CommonMethods.최근송수신자정보파일, XmlWriteMode.WriteSchema);
        }
    }
}
