/*
 * Builds undo/redo command objects over a Layers collection. Add, delete and group commands are
 * made in one call, but the two change-state kinds take two calls: the first captures the layers
 * in a new command and keeps it in a field, and the second calls NewState on that kept command,
 * returns it and clears the field. Calling the second step without the first finds the field null.
 */
using Melralia.ReportDesigner.Components.Layers;

namespace Melralia.ReportDesigner.Components.Commands
{
	public class CommandFactory
	{
		/// <summary>
		/// Holds the command between the capture call and the NewState call; null at other times.
		/// </summary>
		CommandChangeState _commandChangeState = null;
		CommandControlListChangeState _commandControlListChangeState;

		public CommandChangeState commandChangeState
		{
		  get { return _commandChangeState; }
		  set { _commandChangeState = value; }
		}

		public CommandControlListChangeState commandControlListChangeState
		{
		  get { return _commandControlListChangeState; }
		  set { _commandControlListChangeState = value; }
		}

		public CommandFactory()
		{

		}

		public CommandAdd CommandAddExcute(Layers.Layers layers)
		{
			return new CommandAdd(layers);
		}

		public CommandDelete CommandDeleteExcute(Layers.Layers layers)
		{
			CommandDelete cd = new CommandDelete(layers);

			// Returns null instead of a command when the delete touches a table label or copies
			// nothing.
			if(cd.HasTableLabel)
				return null;
			
			if(cd._copyList.Count == 0)
				return null;

			return cd;
		}

		public CommandChangeState CommandChangeStateExcute(Layers.Layers layers)
		{
			CommandChangeState commandChangeState = new CommandChangeState(layers);
			this.commandChangeState = commandChangeState;

			return this.commandChangeState;
		}

		public CommandChangeState CommandChangeNewStateExcute(Layers.Layers layers)
		{
			CommandChangeState result = null;
			// Records the after-state on the command captured by CommandChangeStateExcute.
			this.commandChangeState.NewState(layers);

			result = this.commandChangeState;
			// Clearing the field ends the pair, so the next change needs a fresh capture call.
			this.commandChangeState = null;
			
			return result;
		}

		public CommandControlListChangeState CommandControlListChangeStateExcute(Layers.Layers layers)
		{
			CommandControlListChangeState commandControlListChangeState = new CommandControlListChangeState(layers);
			this.commandControlListChangeState = commandControlListChangeState;

			return this.commandControlListChangeState;
		}

		public CommandControlListChangeState CommandControlListChangeNewStateExcute(Layers.Layers layers)
		{
			CommandControlListChangeState result = null;
			// Same two-step rule as the change-state pair above, using its own field.
			this.commandControlListChangeState.NewState(layers);

			result = this.commandControlListChangeState;
			this.commandControlListChangeState = null;
  
			return result;
		}

		/// <summary>
		/// Wraps the given list into one command, so the whole list undoes or redoes as one step.
		/// </summary>
		public CommandGroupChange CommandGroupeExcute(System.Collections.Generic.List<Command> commandList)
		{
			return new CommandGroupChange(commandList);
		}
	}
}
