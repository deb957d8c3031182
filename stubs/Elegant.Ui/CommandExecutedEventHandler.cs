// Stand-in for the Elegant.Ui library's handler of a command's Executed event.
namespace Elegant.Ui
{
	public delegate void CommandExecutedEventHandler(object sender, CommandExecutedEventArgs e);
}
