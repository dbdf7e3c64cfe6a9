/*
 * Once the control is created and both WorkspaceContext and CompInfo are set, the form runs two
 * routines, each given its own Clone() of the workspace context.
 */
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Interface.Business;
using System.Resources;
using System.Windows.Forms;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
	public partial class SmartAForm : SydaZaForm
	{
		/// <summary>
		/// Static, so every SmartAForm instance shares one value.
		/// </summary>
		static IWorkspaceContext focusedWorkspaceContext;
		public static IWorkspaceContext FocusedWorkspaceContext { get => focusedWorkspaceContext; set => focusedWorkspaceContext = value; }

		private Objects.BusinessProcessLayerBase businessProcessLayerBase = null;

		public SmartAForm()
		{

		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// If either value is missing, both routines below are skipped.
			if (WorkspaceContext == null) return;
			if (CompInfo == null) return;

			// Each call gets a separate Clone() result instead of WorkspaceContext itself.
			전기분이익잉여금데이터보정처리(this, WorkspaceContext.Clone(), CompInfo);
			원천디폴트DB이상검증(WorkspaceContext.Clone());
		}
	}
}
