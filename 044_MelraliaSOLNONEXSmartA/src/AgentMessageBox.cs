using System;
using System.Windows.Forms;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// Message boxes of the merge form; with an exception its message is shown below the text.
    /// </summary>
    public static class AgentMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text);
        }

        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon, Exception exception)
        {
            return MessageBox.Show(owner, text + "\n\n" + exception.Message, "안내", buttons, icon);
        }
    }
}
