using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// SEND: makes the filing files of the TYPE option (SmartANumberType) from the start parameter in
    /// the EXEC_OPTION option, through the module's Encrypt.
    /// </summary>
    public class FormSend : Form
    {
        private readonly Action encrypt;
        private readonly Button btnMake;

        public FormSend(Arguments arguments)
        {
            Text = "스마트A 전자신고 파일 제작";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 150);
            Label lblInfo = new Label { Location = new Point(12, 12), Size = new Size(356, 80) };
            btnMake = new Button { Text = "파일 제작", Location = new Point(268, 110), Size = new Size(100, 28) };
            Controls.AddRange(new Control[] { lblInfo, btnMake });

            try
            {
                string param = Param(arguments);
                switch (arguments.type)
                {
                    case SmartANumberType.ACCOUNT: encrypt = new accountSOLNONEX(param).Encrypt; break;
                    case SmartANumberType.COR: encrypt = new corSOLNONEX(param).Encrypt; break;
                    case SmartANumberType.HUMANRESOURCE: encrypt = new humanResourceSOLNONEX(param).Encrypt; break;
                    case SmartANumberType.REC: encrypt = new recSOLNONEX(param).Encrypt; break;
                    default: throw new ArgumentException("지원하지 않는 신고 구분입니다. TYPE = " + (int)arguments.type);
                }
                commonSOLNONEXObject common = new commonSOLNONEXObject(param);
                lblInfo.Text = string.Format("구분 : {0}\n신고서 : {1}\n수임처 : {2}곳", arguments.type, common.singoType, common.companyList.Count);
            }
            catch (Exception ex)
            {
                lblInfo.Text = ex.Message;
                btnMake.Enabled = false;
                Shown += (s, e) => { MessageBox.Show(this, ex.Message, "안내", MessageBoxButtons.OK, MessageBoxIcon.Error); Close(); };
                return;
            }
            btnMake.Click += (s, e) => { encrypt(); Close(); };
        }

        /// <summary>
        /// The start parameter of EXEC_OPTION, with the login token and ID of the command line where
        /// it has none.
        /// </summary>
        internal static string Param(Arguments arguments)
        {
            if (string.IsNullOrEmpty(arguments.execOption))
            {
                throw new ArgumentException("실행 옵션이 없습니다. EXEC_OPTION");
            }
            JObject param = JObject.Parse(arguments.execOption);
            if (string.IsNullOrEmpty((string)param["token"])) param["token"] = SmartAGlobal.LOGIN_TOKEN;
            if (string.IsNullOrEmpty((string)param["userID"])) param["userID"] = SmartAGlobal.LOGIN_ID;
            return param.ToString();
        }
    }
}
