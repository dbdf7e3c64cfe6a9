using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Melralia.ReportDesigner.Components.DataSchema
{
	/// <summary>
	/// Property-grid editor for a table's stored SQL text: a modal window with a multi-line text box.
	/// </summary>
	public class OpenQueryEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService svc = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			using (Form form = new Form())
			using (TextBox text = new TextBox())
			using (Button ok = new Button())
			{
				form.Text = "Query";
				form.Size = new System.Drawing.Size(600, 400);
				text.Multiline = true;
				text.ScrollBars = ScrollBars.Both;
				text.Dock = DockStyle.Fill;
				text.Text = value as string;
				ok.Text = "OK";
				ok.Dock = DockStyle.Bottom;
				ok.DialogResult = DialogResult.OK;
				form.Controls.Add(text);
				form.Controls.Add(ok);
				form.AcceptButton = null;
				DialogResult r = svc != null ? svc.ShowDialog(form) : form.ShowDialog();
				return r == DialogResult.OK ? text.Text : value;
			}
		}
	}
}
