using System.Windows.Forms;

namespace Melralia.SOLNONEX.SmartA
{
    public class FormStart : Form
    {
        public FormStart()
        {
            Text = "FormStart";
        }
    }
}
