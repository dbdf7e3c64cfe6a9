using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// Shows the record check's error list; OK goes on with the merge, Cancel stops it.
    /// </summary>
    public class DLG_ERRLIST : Form
    {
        public DLG_ERRLIST(DataTable dt_errlist)
        {
            Text = "오류 목록";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 360);

            DataGridView grid = new DataGridView { DataSource = dt_errlist, ReadOnly = true, AllowUserToAddRows = false, Location = new Point(12, 12), Size = new Size(616, 300), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            Button ok = new Button { Text = "계속", DialogResult = DialogResult.OK, Location = new Point(472, 324), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button cancel = new Button { Text = "취소", DialogResult = DialogResult.Cancel, Location = new Point(553, 324), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { grid, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
