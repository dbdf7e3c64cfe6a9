using System;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.ReportFrame;

namespace Melralia.ReportDesigner.Components.Dialog
{
	/// <summary>
	/// Picks the dialog that asks for a new component's constructor arguments. Components that
	/// need none get no dialog.
	/// </summary>
	public class ControlDialogManager
	{
		private static ControlDialogManager _instance;

		public static ControlDialogManager GetInstance()
		{
			if (_instance == null)
				_instance = new ControlDialogManager();
			return _instance;
		}

		public Form GetDialog(uxReport report, Type componentType)
		{
			if (componentType == typeof(ControlCrossTabTable))
				return new dlgCreateCrossTab();
			if (componentType == typeof(ControlFixedTable) || componentType == typeof(ControlDynamicTable))
				return new dlgTableSize();
			return null;
		}
	}
}
