using System.Windows.Forms;

namespace Melralia.ReportDesigner.Components.Dialog
{
	/// <summary>
	/// Grid of the data-value dialog: Enter moves to the next cell to the right, like Tab.
	/// </summary>
	public class CustomGridView : DataGridView
	{
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if ((keyData & Keys.KeyCode) == Keys.Enter)
			{
				return this.ProcessTabKey(keyData);
			}
			return base.ProcessDialogKey(keyData);
		}

		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				return this.ProcessTabKey(e.KeyData);
			}
			return base.ProcessDataGridViewKey(e);
		}
	}
}
