using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Melralia.BravoVex.RaltaZo.xTalk
{
    /// <summary>
    /// 포털 페이지(xTalkService.Url)를 여는 창. 매개변수가 있으면 폼 데이터로 보내(POST) 엽니다.
    /// </summary>
    public class WebBrowserForm : Form
    {
        private readonly WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill };
        private readonly string postData;

        public WebBrowserForm() : this(null)
        {
        }

        public WebBrowserForm(string postData)
        {
            this.postData = postData;
            Text = "Smart UC";
            ClientSize = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(browser);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (string.IsNullOrEmpty(postData)) browser.Navigate(xTalkService.Url);
            else browser.Navigate(xTalkService.Url, "_self", Encoding.UTF8.GetBytes(postData), "Content-Type: application/x-www-form-urlencoded\r\n");
        }
    }
}
