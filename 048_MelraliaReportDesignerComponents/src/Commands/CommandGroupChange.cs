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
			// Commands are undone in reverse list order, the opposite of the order Redo uses.
			for (int i = _commandGroup.Count - 1; i >= 0; i--)
			{
				_commandGroup[i].Undo(list);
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
