using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	///     The main window: the ribbon on top, the booking calendar below.
	/// </summary>
	public partial class SulMainForm : Form
	{
		public SulMainForm()
		{
			InitializeComponent();
			if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
				this.Text = "Lordalia Lite - " + SdlDefault.AppConfig.ActiveVenue.Name;
			else
				this.Text = "Lordalia - " + SdlDefault.AppConfig.ActiveChannel.CompanyInvoiceName;
			sulCalndrControl.SuhCalndrActivate();
		}
	}
}
