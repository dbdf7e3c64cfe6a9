using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zalvinor.Quamevel.Helper;
using Zalvinor.Quamevel.Rest;

namespace Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk
{
    /// <summary>
    /// Sends a printed PDF by the messenger: the user picks recipients in the organization chart,
    /// and the file goes to each of them.
    /// </summary>
    public class WeTalk : Form
    {
        private List<string> _quamevel;
        private string _pdfPathAndName;
        private IRestClient _restClient;
        private readonly ListBox lbTargets = new ListBox();
        private readonly Label lbFile = new Label();
        private readonly Button btnPick = new Button();
        private readonly Button btnSend = new Button();

        /// <summary>The company's organization list, loaded once and shared with the chart.</summary>
        public 회사Infomation[] 회사전체정보 { get; set; }

        public List<전송정보> SendTargets { get; private set; } = new List<전송정보>();

        public WeTalk()
        {
            Text = "WeTalk";
            ClientSize = new Size(360, 260);
            lbFile.SetBounds(10, 10, 340, 20);
            lbTargets.SetBounds(10, 35, 340, 180);
            btnPick.SetBounds(10, 225, 120, 26);
            btnPick.Text = "받는 사람";
            btnPick.Click += (s, e) => PickTargets();
            btnSend.SetBounds(230, 225, 120, 26);
            btnSend.Text = "보내기";
            btnSend.Click += (s, e) => { if (Send()) { DialogResult = DialogResult.OK; Close(); } };
            Controls.AddRange(new Control[] { lbFile, lbTargets, btnPick, btnSend });
        }

        /// <summary>quamevel: [3] is the company number, [4] (when given) the tax agent's company number.</summary>
        public void SetInit(List<string> quamevel, string pdfPathAndName)
        {
            _quamevel = quamevel;
            _pdfPathAndName = pdfPathAndName;
            lbFile.Text = Path.GetFileName(pdfPathAndName);
            QuamevelClientHelper.Initialize();
            _restClient = QuamevelClientHelper.QuamevelClient.RestFactory.CreateRestClient();
        }

        private string Cno { get { return _quamevel != null && _quamevel.Count > 3 ? _quamevel[3] : string.Empty; } }
        private string TaxCno { get { return _quamevel != null && _quamevel.Count > 4 ? _quamevel[4] : string.Empty; } }

        /// <summary>Opens the organization chart and keeps the people chosen there.</summary>
        public DialogResult PickTargets()
        {
            if (회사전체정보 == null) 회사전체정보 = QuamevelAPI.회사조회(_restClient, Cno, TaxCno);
            using (ViewOrganizationChart chart = new ViewOrganizationChart { _restClient = _restClient, _cno = Cno, _taxcno = TaxCno })
            {
                chart.Owner = this;
                DialogResult result = chart.ShowDialog(this);
                if (result == DialogResult.OK) SetTargets(chart.SendTargets);
                return result;
            }
        }

        public void SetTargets(List<전송정보> targets)
        {
            SendTargets = targets;
            lbTargets.Items.Clear();
            foreach (전송정보 target in targets) lbTargets.Items.Add(target.user_name + " (" + target.user_no + ")");
        }

        /// <summary>Posts the PDF (base64) and the recipients' user numbers to the messenger.</summary>
        public bool Send()
        {
            if (SendTargets.Count == 0 || !File.Exists(_pdfPathAndName)) return false;
            IRestFactory restFactory = _restClient.QuamevelClient.RestFactory;
            bool flag;
            IRestRequestContext context = restFactory.CreateRestRequestContextOnUserSession("/common/messenger/file/send", out flag);
            context.Method = "POST";
            context.ContentType = "application/x-www-form-urlencoded";
            object[] keys = { "cno", "receivers", "file_name", "file_data" };
            object[] values = { Cno, string.Join(",", SendTargets.Select(t => t.user_no)), Path.GetFileName(_pdfPathAndName), Convert.ToBase64String(File.ReadAllBytes(_pdfPathAndName)) };
            context.Data = restFactory.UriBuilder.BuildParams(keys, values);
            using (IRestRequest request = restFactory.CreateRestRequest(context))
            {
                IRestResponseContext response = request.SendAndReceive();
                return response != null && response.ResultCode == "200";
            }
        }
    }
}
