using System.Windows.Forms;

namespace Melralia.SOLNONEX.SmartA
{
    public class FormReceive : Form
    {
        public FormReceive(Arguments arguments)
        {
            Text = "FormReceive";
        }
    }
}
