// Stand-in for the Elegant.Ui library's Button: a plain button that executes its command.
using System;
using System.Drawing;

namespace Elegant.Ui
{
	/// <summary>A ribbon button: a click raises the Executed event of the command named by CommandName.</summary>
	public class Button : System.Windows.Forms.Button
	{
		public Button()
		{
			LargeImages = new ControlImages();
			SmallImages = new ControlImages();
			ScreenTip = new ScreenTip();
		}

		public string CommandName { get; set; }
		public string Id { get; set; }
		public Image DefaultLargeImage { get; set; }
		public Image DefaultSmallImage { get; set; }
		public ControlImages LargeImages { get; private set; }
		public ControlImages SmallImages { get; private set; }
		public ScreenTip ScreenTip { get; private set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Command lCommand = Command.find(CommandName);
			if (lCommand != null) lCommand.execute();
		}
	}
}
