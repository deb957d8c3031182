// Stand-in for the Elegant.Ui library's Command: a named command that buttons execute.
using System.Collections.Generic;

namespace Elegant.Ui
{
	/// <summary>A command known by its name: a button whose CommandName is that name executes it.</summary>
	public class Command
	{
		private static Dictionary<string, Command> mCommands = new Dictionary<string, Command>();

		public Command(string pName)
		{
			mCommands[pName] = this;
		}

		public event CommandExecutedEventHandler Executed;

		/// <summary>The command of that name, null when there is none.</summary>
		internal static Command find(string pName)
		{
			Command lCommand = null;
			if (pName != null) mCommands.TryGetValue(pName, out lCommand);
			return lCommand;
		}

		/// <summary>Raises Executed.</summary>
		internal void execute()
		{
			if (Executed != null) Executed(this, new CommandExecutedEventArgs());
		}
	}
}
