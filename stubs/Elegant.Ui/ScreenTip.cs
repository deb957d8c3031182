// Stand-in for the Elegant.Ui library's ScreenTip: the tip text of a ribbon item, kept as a plain property.
namespace Elegant.Ui
{
	public class ScreenTip
	{
		public string Text { get; set; }
	}
}
