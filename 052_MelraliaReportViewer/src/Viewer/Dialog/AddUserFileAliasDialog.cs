/*
 * Dialog that collects a document name, built on the borderless RDForm shell. OK stores the text
 * in DocumentName only when it is non-empty. Return or Escape released on the form runs the OK or
 * cancel handler.
 */
using System;
using System.Windows.Forms;
using Melralia.ReportViewer.UI;

namespace Melralia.ReportViewer.Viewer.Dialog
{
	public partial class AddUserFileAliasDialog : RDForm
	{
		string _documentName;

		public string DocumentName
		{
			get
			{
				return _documentName;
			}
		}

		public AddUserFileAliasDialog()
		{
			InitializeComponent();
		}

		private void button_ok_Click(object sender, EventArgs e)
		{
			// Empty text shows a message and leaves the dialog open, with DocumentName unchanged.
			if (!string.IsNullOrEmpty(this.textBox1.Text))
			{
				this._documentName = this.textBox1.Text;
				DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				MessageBox.Show("문서명을 입력하세요.");
			}

		}

		private void button_cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (e.KeyCode == Keys.Return)
			{
				button_ok_Click(null, new EventArgs());
			}
			else if (e.KeyCode == Keys.Escape)
			{
				button_cancel_Click(null, new EventArgs());
			}
		}
	}
}
