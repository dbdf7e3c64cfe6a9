using System.Windows.Forms;

namespace Melralia.SOLNONEX.SmartA
{
    public class FormSend : Form
    {
        public FormSend(Arguments arguments)
        {
            Text = "FormSend";
        }
    }
}
