using System.Collections.Generic;
using Melralia.ReportDesigner.Components.Layers;

namespace Melralia.ReportDesigner.Components.Commands
{
	/// <summary>
	/// Several commands are undone and redone as one history entry.
	/// </summary>
	public class CommandGroupChange : Command
	{
		List<Command> _commandGroup = new List<Command>();

		public CommandGroupChange()
		{

		}

		public CommandGroupChange(List<Command> commanGroup)
		{
			_commandGroup = commanGroup;
		}

		public override void Undo(Layers.Layers list)
		{
			// Commands are undone in list order, not in reverse, so a caller needing the opposite
			// order must supply the list in that order.
			foreach (Command com in _commandGroup)
			{
				com.Undo(list);
			}
		}

		public override void Redo(Layers.Layers list)
		{
			foreach (Command com in _commandGroup)
			{
				com.Redo(list);
			}
		}

	}
}
