// Stand-in for the Elegant.Ui library's RibbonGroup: a panel showing its buttons side by side.
using System.ComponentModel;
using System.Windows.Forms;

namespace Elegant.Ui
{
	/// <summary>A group of large ribbon buttons standing side by side, as wide as they need.</summary>
	public class RibbonGroup : FlowLayoutPanel, ISupportInitialize
	{
		private const int ButtonHeight = 72;

		public RibbonGroup()
		{
			WrapContents = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BorderStyle = BorderStyle.FixedSingle;
		}

		public bool DialogLauncherButtonVisible { get; set; }

		protected override void OnLayout(LayoutEventArgs levent)
		{
			foreach (Control lButton in Controls)
				if (lButton.Height != ButtonHeight) lButton.Height = ButtonHeight;
			base.OnLayout(levent);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
