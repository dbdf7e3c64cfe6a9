using System.Drawing;
using System.Windows.Forms;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// Lists the companies whose data could not be made; OK goes on with the others, Cancel stops the run.
    /// </summary>
    public class dialogSOLNONEX : Form
    {
        public dialogSOLNONEX(string failCompany)
        {
            Text = "안내";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ClientSize = new Size(360, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;

            Label label = new Label { Text = "아래 수임처는 제작되지 않았습니다. 나머지 수임처로 계속하시겠습니까?", Location = new Point(12, 9), Size = new Size(336, 32) };
            TextBox list = new TextBox { Text = failCompany.Replace("\n", "\r\n"), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 44), Size = new Size(336, 168) };
            Button ok = new Button { Text = "확인", DialogResult = DialogResult.OK, Location = new Point(192, 222) };
            Button cancel = new Button { Text = "취소", DialogResult = DialogResult.Cancel, Location = new Point(273, 222) };
            Controls.AddRange(new Control[] { label, list, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
