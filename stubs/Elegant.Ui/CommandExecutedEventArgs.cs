// Stand-in for the Elegant.Ui library's arguments of a command's Executed event (the sender is the command).
using System;

namespace Elegant.Ui
{
	public class CommandExecutedEventArgs : EventArgs
	{
	}
}
