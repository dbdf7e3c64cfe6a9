using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Melralia.BravoVex.Scraping.Interface
{
    /// <summary>
    /// 인증서 선택창: 위치(하드디스크 1, 이동식디스크 2, 보안토큰 3)의 인증서 목록에서 하나를 고르고 비밀번호를 넣는다.
    /// SetCertCheck면 비밀번호로 개인키가 풀리는지 확인한 뒤에만 닫힌다. 고른 인증서 정보는 Cert* 필드에 남는다.
    /// </summary>
    public class CertVeriForm : Form
    {
        #region 호출자 설정
        /// <summary>이동식디스크 드라이브 (예: "E:\\"), 비어 있으면 하드디스크부터 보여준다.</summary>
        public string _strDrive = string.Empty;
        /// <summary>가상(VM) 화면 색상 사용</summary>
        public bool SetbVMCheck { get; set; }
        /// <summary>확인 시 인증서 비밀번호 검사</summary>
        public bool SetCertCheck { get; set; }
        /// <summary>인증서 파일 전달(PKCS) 선택 표시</summary>
        public bool SetbPKCS { get; set; }
        #endregion

        #region 결과
        public string _clientCertPath = string.Empty;
        public string _SerialNumber = string.Empty;
        public X509Certificate2 _cert;
        public string CertCn = string.Empty;
        public string CertCn_F = string.Empty;
        public string CertEndDate = string.Empty;
        public string CertPassword = string.Empty;
        public string CaList = string.Empty;
        #endregion

        public Button Button1;
        public Label label4;
        public ButtonSample.FourStateTextButton fourStateTextButton1;
        protected RadioButton rdoDisk, rdoUsb, rdoToken;
        protected CheckBox chkPKCS;
        protected DataGridView gridCert;
        protected TextBox txtPassword;
        protected Panel pnlBottom;
        private DataTable _certTable;

        public CertVeriForm()
        {
            this.Text = "인증서 선택";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(520, 400);

            rdoDisk = new RadioButton { Text = "하드디스크", Location = new Point(12, 10), AutoSize = true, Checked = true };
            rdoUsb = new RadioButton { Text = "이동식디스크", Location = new Point(120, 10), AutoSize = true };
            rdoToken = new RadioButton { Text = "보안토큰", Location = new Point(240, 10), AutoSize = true };
            fourStateTextButton1 = new ButtonSample.FourStateTextButton { Text = "찾아보기", Location = new Point(420, 6), Size = new Size(88, 24) };
            gridCert = new DataGridView
            {
                Location = new Point(12, 40), Size = new Size(496, 200), ReadOnly = true, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            pnlBottom = new Panel { Location = new Point(0, 248), Size = new Size(520, 152) };
            chkPKCS = new CheckBox { Text = "인증서 파일 전달", Location = new Point(12, 0), AutoSize = true, Visible = false };
            Label lblPassword = new Label { Text = "인증서 암호", Location = new Point(12, 30), AutoSize = true };
            txtPassword = new TextBox { Location = new Point(100, 26), Size = new Size(408, 21), UseSystemPasswordChar = true };
            label4 = new Label { Location = new Point(12, 58), Size = new Size(496, 36), ForeColor = Color.DarkRed };
            Button1 = new Button { Text = "확인", Location = new Point(340, 106), Size = new Size(80, 28) };
            Button btnCancel = new Button { Text = "취소", Location = new Point(428, 106), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
            pnlBottom.Controls.AddRange(new Control[] { chkPKCS, lblPassword, txtPassword, label4, Button1, btnCancel });
            this.Controls.AddRange(new Control[] { rdoDisk, rdoUsb, rdoToken, fourStateTextButton1, gridCert, pnlBottom });
            this.AcceptButton = Button1;
            this.CancelButton = btnCancel;

            rdoDisk.CheckedChanged += (s, e) => { if (rdoDisk.Checked) LoadCertList(); };
            rdoUsb.CheckedChanged += (s, e) => { if (rdoUsb.Checked) LoadCertList(); };
            rdoToken.CheckedChanged += (s, e) => { if (rdoToken.Checked) LoadCertList(); };
            fourStateTextButton1.Click += (s, e) => BrowseFolder();
            Button1.Click += (s, e) => Confirm();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            chkPKCS.Visible = SetbPKCS;
            if (SetbVMCheck)
            {
                this.BackColor = Color.FromArgb(235, 242, 250);
            }
            if (!string.IsNullOrEmpty(_strDrive))
            {
                rdoUsb.Checked = true;
            }
            else
            {
                LoadCertList();
            }
        }

        public int GetCheckedRadioButton()
        {
            return rdoUsb.Checked ? 2 : rdoToken.Checked ? 3 : 1;
        }

        public bool GetPKCSCheckBox()
        {
            return chkPKCS.Checked;
        }

        /// <summary>선택한 위치의 인증서 목록 (이동식디스크는 _strDrive, 없으면 첫 이동식 드라이브).</summary>
        private void LoadCertList()
        {
            string kind = GetCheckedRadioButton().ToString();
            string drive = "C:\\";
            if (kind == "2")
            {
                drive = _strDrive;
                foreach (DriveInfo info in DriveInfo.GetDrives())
                {
                    if (string.IsNullOrEmpty(drive) && info.DriveType == DriveType.Removable)
                    {
                        drive = info.Name;
                    }
                }
            }
            ShowCertTable(Certification.GetCertList(drive ?? "", kind, true));
        }

        private void BrowseFolder()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = "NPKI 폴더가 있는 위치를 고르세요." })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ShowCertTable(Certification.GetForderCertList(dialog.SelectedPath));
                }
            }
        }

        private void ShowCertTable(DataTable table)
        {
            if (table.Columns.Count == 1)
            {
                label4.Text = table.Rows.Count > 0 ? table.Rows[0][0].ToString() : string.Empty;
                table = table.Clone();
                table.Rows.Clear();
            }
            _certTable = table;
            gridCert.DataSource = table;
            foreach (DataGridViewColumn column in gridCert.Columns)
            {
                column.Visible = column.Name == "인증서종류" || column.Name == "인증서명" || column.Name == "만료일자" || column.Name == "발급기관명";
            }
        }

        /// <summary>
        /// 고른 인증서와 비밀번호를 결과 필드에 담고 닫는다. 검사에 실패하면 창을 그대로 둔다.
        /// </summary>
        protected virtual void Confirm()
        {
            if (gridCert.CurrentRow == null || _certTable == null || !_certTable.Columns.Contains("인증서경로"))
            {
                label4.Text = "인증서를 선택하세요.";
                return;
            }
            DataRow row = ((DataRowView)gridCert.CurrentRow.DataBoundItem).Row;
            string path = row["인증서경로"].ToString();
            if (SetCertCheck && GetCheckedRadioButton() != 3 && !DZ_PKCS.CheckCertPassword(path, txtPassword.Text))
            {
                label4.Text = ERRMSG.EIE2020;
                txtPassword.SelectAll();
                return;
            }
            _clientCertPath = path;
            CertCn = row["인증서명"].ToString();
            CertCn_F = row["인증서폴더명"].ToString();
            CertEndDate = row["만료일자"].ToString();
            CaList = row["발급기관명"].ToString();
            _SerialNumber = row["일련번호"].ToString();
            CertPassword = txtPassword.Text;
            if (File.Exists(Path.Combine(path, "signCert.der")))
            {
                _cert = new X509Certificate2(Path.Combine(path, "signCert.der"));
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// 홈택스/이세로용 인증서 선택창: SetiVisible 2, 3이면 세무대리인 관리번호와 그 비밀번호를 함께 받는다.
    /// 이동식디스크 인증서는 임시 폴더에 복사해 두고(_isTakeCert, _createCopyPath) 호출자가 지운다.
    /// </summary>
    public class CertFormVM2 : CertVeriForm
    {
        public string SetCBCode { get; set; }
        public int SetiVisible { get; set; }
        public string TxagntMgntNo = string.Empty;
        public string TxagntMgntNoPassword = string.Empty;
        public bool _isTakeCert;
        public string _createCopyPath = string.Empty;

        private readonly TextBox txtAgentNo;
        private readonly TextBox txtAgentPassword;
        private readonly Label lblAgent;

        public CertFormVM2()
        {
            lblAgent = new Label { Text = "세무대리인 관리번호 / 비밀번호", Location = new Point(12, 100), AutoSize = true, Visible = false };
            txtAgentNo = new TextBox { Location = new Point(12, 118), Size = new Size(150, 21), Visible = false };
            txtAgentPassword = new TextBox { Location = new Point(170, 118), Size = new Size(150, 21), UseSystemPasswordChar = true, Visible = false };
            pnlBottom.Controls.AddRange(new Control[] { lblAgent, txtAgentNo, txtAgentPassword });
        }

        protected override void OnLoad(EventArgs e)
        {
            bool agent = SetiVisible == 2 || SetiVisible == 3;
            lblAgent.Visible = txtAgentNo.Visible = txtAgentPassword.Visible = agent;
            base.OnLoad(e);
        }

        protected override void Confirm()
        {
            TxagntMgntNo = txtAgentNo.Text.Trim();
            TxagntMgntNoPassword = txtAgentPassword.Text;
            base.Confirm();
            _isTakeCert = false;
            _createCopyPath = string.Empty;
            if (this.DialogResult == DialogResult.OK && GetCheckedRadioButton() == 2)
            {
                _createCopyPath = Path.Combine(Path.GetTempPath(), "NPKI_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(_createCopyPath);
                foreach (string file in Directory.GetFiles(_clientCertPath))
                {
                    File.Copy(file, Path.Combine(_createCopyPath, Path.GetFileName(file)));
                }
                _isTakeCert = true;
            }
        }
    }
}
