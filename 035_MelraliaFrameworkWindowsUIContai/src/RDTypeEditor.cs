/*
 * Design-time editor with a modal style. When the host supplies a forms editor service, it passes
 * the value as a script string through an RDImp instance and returns the resulting script.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class RDTypeEditor : UITypeEditor
	{
		private IWindowsFormsEditorService edSvc;

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// With no provider or editor service, the original value is returned unchanged.
			if (provider == null)
				return value;

			edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

			if (edSvc == null)
				return value;

			RDImp imp = new RDImp();
			// The cast throws InvalidCastException for a non-string value.
			imp.RDScript = (string)value;
			// Calls the click handler directly with a null sender and null arguments.
			imp.button1_Click(null,null);
			value = imp.RDScript;			
			return value;
		}
	}
}
