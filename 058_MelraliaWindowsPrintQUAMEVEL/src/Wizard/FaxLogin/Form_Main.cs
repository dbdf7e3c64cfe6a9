using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zalvinor.Quamevel.Wizard.FaxLogin
{
    /// <summary>
    /// 위하고 Fax 로그인 화면 (QUAMEVEL_HELPER.OPLogin).
    /// The sign-in service behind it is not here: a login attempt is refused and the form
    /// stays open; only OK with a filled SendFaxData would hand the account back.
    /// </summary>
    public class Form_Main : Form
    {
        private readonly TextBox txtId = new TextBox();
        private readonly TextBox txtPassword = new TextBox();
        private readonly Button btnLogin = new Button();
        private readonly Button btnCancel = new Button();

        public Form_Main(string uniqueKey, string fomType)
        {
            UniqueKey = uniqueKey;
            FomType = fomType;
            SendFaxData = new Dictionary<string, string>();

            Text = "Fax Login";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 120);
            MaximizeBox = MinimizeBox = false;

            txtId.SetBounds(20, 15, 240, 21);
            txtPassword.SetBounds(20, 45, 240, 21);
            txtPassword.UseSystemPasswordChar = true;
            btnLogin.SetBounds(100, 80, 75, 25);
            btnLogin.Text = "로그인";
            btnLogin.Click += (s, e) => Login();
            btnCancel.SetBounds(185, 80, 75, 25);
            btnCancel.Text = "취소";
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { txtId, txtPassword, btnLogin, btnCancel });
            AcceptButton = btnLogin;
            CancelButton = btnCancel;
        }

        public string UniqueKey { get; private set; }

        public string FomType { get; private set; }

        /// <summary>portal_id, AUTH_A_TOKEN, HASH_KEY, login_cno after a sign-in.</summary>
        public Dictionary<string, string> SendFaxData { get; private set; }

        private void Login()
        {
            MessageBox.Show(this, "로그인 서버에 연결할 수 없습니다.", Text);
        }
    }
}
