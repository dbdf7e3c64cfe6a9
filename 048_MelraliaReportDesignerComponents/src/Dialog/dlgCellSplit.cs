using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportDesigner.Components.Dialog
{
	/// <summary>
	/// Asks for a number of rows and columns. On OK, Tag holds the two boxed decimals: rows, then columns.
	/// </summary>
	public class dlgCellSplit : Form
	{
		protected readonly NumericUpDown uxRows = new NumericUpDown();
		protected readonly NumericUpDown uxColumns = new NumericUpDown();

		public dlgCellSplit()
		{
			this.Text = "셀 나누기";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ClientSize = new Size(220, 110);

			Label rows = new Label { Text = "행", Location = new Point(12, 15), AutoSize = true };
			Label cols = new Label { Text = "열", Location = new Point(12, 45), AutoSize = true };
			uxRows.SetBounds(80, 12, 120, 20);
			uxColumns.SetBounds(80, 42, 120, 20);
			uxRows.Minimum = uxColumns.Minimum = 1;
			uxRows.Maximum = uxColumns.Maximum = 100;
			uxRows.Value = 1;
			uxColumns.Value = 2;

			Button ok = new Button { Text = "확인", DialogResult = DialogResult.OK, Location = new Point(44, 75) };
			Button cancel = new Button { Text = "취소", DialogResult = DialogResult.Cancel, Location = new Point(125, 75) };
			ok.Click += delegate { this.Tag = MakeTag(); };
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.Controls.AddRange(new Control[] { rows, cols, uxRows, uxColumns, ok, cancel });
		}

		protected virtual object[] MakeTag()
		{
			return new object[] { uxRows.Value, uxColumns.Value };
		}
	}

	/// <summary>
	/// Size of a new table. On OK, Tag holds the constructor arguments after the rectangle:
	/// columns, rows, and "0" (keep the drawn rectangle).
	/// </summary>
	public class dlgTableSize : dlgCellSplit
	{
		public dlgTableSize()
		{
			this.Text = "표 만들기";
			uxRows.Value = 2;
			uxColumns.Value = 3;
		}

		protected override object[] MakeTag()
		{
			return new object[] { (int)uxColumns.Value, (int)uxRows.Value, "0" };
		}
	}
}
