using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 업무(메뉴) 도움말 창: 프로그램 폴더의 Help\&lt;업무ID&gt;.txt를 보여 준다(euc-kr).
    /// </summary>
    public class SydaZaHelpDialog : Form
    {
        private readonly TextBox _text = new TextBox();

        public SydaZaHelpDialog(string businessID)
        {
            BusinessID = businessID;
            Text = "도움말 - " + businessID;
            Width = 520;
            Height = 400;
            StartPosition = FormStartPosition.CenterScreen;
            _text.Multiline = true;
            _text.ReadOnly = true;
            _text.ScrollBars = ScrollBars.Vertical;
            _text.Dock = DockStyle.Fill;
            string file = Path.Combine(Path.Combine(System.Windows.Forms.Application.StartupPath, "Help"), businessID + ".txt");
            _text.Text = File.Exists(file) ? File.ReadAllText(file, Encoding.GetEncoding(949)) : "이 메뉴(" + businessID + ")의 도움말이 없습니다.";
            Controls.Add(_text);
        }

        public string BusinessID { get; private set; }

        public string HelpText
        {
            get { return _text.Text; }
        }
    }
}
