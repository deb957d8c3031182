// Stand-in for the Elegant.Ui library's RibbonTabPage: a panel showing its groups side by side.
using System.ComponentModel;
using System.Windows.Forms;

namespace Elegant.Ui
{
	/// <summary>A tab page of the ribbon: its groups stand side by side.</summary>
	public class RibbonTabPage : FlowLayoutPanel, ISupportInitialize
	{
		public RibbonTabPage()
		{
			WrapContents = false;
			ScreenTip = new ScreenTip();
		}

		public string CommandName { get; set; }
		public string KeyTip { get; set; }
		public ScreenTip ScreenTip { get; private set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
