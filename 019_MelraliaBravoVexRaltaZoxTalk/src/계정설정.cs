using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Fuzzy.Windows.UI.Forms;

namespace Melralia.BravoVex.RaltaZo.xTalk
{
    /// <summary>
    /// 메신저 계정 설정: 회사ID, 관리자ID, 비밀번호, 이름을 받아 xTalk 설정("사용자정보")에 저장합니다.
    /// </summary>
    public class 계정설정 : SydaZaDialog
    {
        private readonly TextBox txtCorp = new TextBox();
        private readonly TextBox txtUser = new TextBox();
        private readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox txtName = new TextBox();

        public 계정설정()
        {
            Text = "계정설정";
            ClientSize = new Size(300, 170);
            string[] labels = { "회사ID", "관리자ID", "비밀번호", "이름" };
            TextBox[] boxes = { txtCorp, txtUser, txtPassword, txtName };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + i * 30), AutoSize = true });
                boxes[i].Location = new Point(90, 12 + i * 30);
                boxes[i].Width = 195;
                Controls.Add(boxes[i]);
            }
            Button ok = new Button { Text = "확인", Location = new Point(130, 135) };
            Button cancel = new Button { Text = "취소", Location = new Point(210, 135), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string CorporationID { get { return txtCorp.Text.Trim(); } set { txtCorp.Text = value; } }

        public string AdministratorID { get { return txtUser.Text.Trim(); } set { txtUser.Text = value; } }

        public string AdministratorPW { get { return txtPassword.Text; } set { txtPassword.Text = value; } }

        public string AdministratorNM { get { return txtName.Text.Trim(); } set { txtName.Text = value; } }

        /// <summary>세 값이 모두 있으면 설정에 저장하고 OK로 닫습니다.</summary>
        public bool Confirm()
        {
            if (string.IsNullOrEmpty(CorporationID) || string.IsNullOrEmpty(AdministratorID) || string.IsNullOrEmpty(AdministratorPW))
            {
                SydaZaMessageBox.Show("회사ID, 관리자ID, 비밀번호를 입력하여 주시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                return false;
            }
            SydaZaFormConfiguration config = Configuration.Read();
            DzFormItem item = config.IsContainFormItem("사용자정보") ? config.GetFormItem("사용자정보") : new DzFormItem { Name = "사용자정보" };
            item.Data1 = CorporationID;
            item.Data2 = AdministratorID;
            item.Data3 = AdministratorPW;
            item.Data4 = "true";
            item.Data5 = AdministratorNM;
            config.SetFormItem(item);
            Configuration.Save(config);
            DialogResult = DialogResult.OK;
            return true;
        }
    }
}
