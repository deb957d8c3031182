/*
 * Lets the user set the active venue's website and web cancellation policy, and tick which active
 * rates can be booked over the internet. The constructor fills the checked list from the rate-name
 * cache, ticking rates already flagged as internet rates. Save checks the website, writes both
 * texts into the active venue object, then sends the serialized venue and the ticked rate IDs to
 * the service. The rate-name cache is reloaded and the dialog closes with OK only when both calls
 * succeed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     The active venue's internet booking settings: its website, the cancellation policy shown there and the rates bookable there.
	/// </summary>
	public partial class SuhInternetForm : Form
	{
		public SuhInternetForm()
		{
			InitializeComponent();
			textBoxWebsite.Text = AppConfig.ActiveVenue.Website;
			textBoxPolicy.Text = AppConfig.ActiveVenue.WebCancellationPolicy;
			if (SdlCache.RateNames != null)
				foreach (SdhRateName lRate in SdlCache.RateNames)
					if (lRate.IsActive)
					{
						AppConfig.ComboBoxItem lItem = new AppConfig.ComboBoxItem();
						lItem.ID = lRate.RateNameID;
						lItem.DisplayText = lRate.Name;
						checkedListBoxRates.Items.Add(lItem, lRate.IsInternet);
					}
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			// A website is required only when at least one rate is ticked; with none ticked, an
			// empty website is accepted.
			if (checkedListBoxRates.CheckedItems.Count > 0 && textBoxWebsite.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, "Please enter the website the internet rates are booked on !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxWebsite.Focus();
				return;
			}
			// These assignments happen before the save is tried, and nothing here undoes them if
			// it fails.
			AppConfig.ActiveVenue.Website = textBoxWebsite.Text.Trim();
			AppConfig.ActiveVenue.WebCancellationPolicy = textBoxPolicy.Text.Trim();
			List<int> lInternetRates = new List<int>();
			foreach (AppConfig.ComboBoxItem lItem in checkedListBoxRates.CheckedItems)
				lInternetRates.Add(lItem.ID);

			MemoryStream lVenue = new MemoryStream(), lRates = new MemoryStream();
			new BinaryFormatter().Serialize(lVenue, AppConfig.ActiveVenue);
			new BinaryFormatter().Serialize(lRates, lInternetRates.ToArray());
			// Because of the &&, the rates are sent only after the venue saved; if the venue saves
			// but the rates fail, the error shows and the venue change has already been sent.
			if (AppConfig.LITE2WEB.SaveVenue(lVenue.ToArray()) && AppConfig.LITE2WEB.SaveInternetRates(AppConfig.ActiveVenueID, lRates.ToArray()))
			{
				SdlCache.ReloadRateNames();
				this.DialogResult = DialogResult.OK;
				Close();
			}
			else
				MessageBox.Show(this, "Could not save the internet settings !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
