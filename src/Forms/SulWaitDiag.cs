using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	///     The "please wait" box a screen shows while it works; kill() takes it away.
	/// </summary>
	public partial class SulWaitDiag : Form
	{
		public SulWaitDiag(string pMessage, string pTitle)
		{
			InitializeComponent();
			this.labelMessage.Text = pMessage;
			this.Text = pTitle;
			this.Show();
			this.Refresh();
		}

		public void kill()
		{
			this.Close();
			this.Dispose();
		}
	}
}
