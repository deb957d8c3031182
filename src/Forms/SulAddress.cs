/*
 * A user control for an address, whose dropdowns narrow from country to province to city using the
 * cached country data. initialise fills the country list once and loads a stored address. Choosing
 * a country refills the provinces from its divisions, and any change to the province text refills
 * the cities of the matching division. Address reads the fields back trimmed.
 */
using System.Windows.Forms;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     Edits an address: street address, city, province or state, code and country, offering the countries, provinces and cities the service knows.
	/// </summary>
	public partial class SulAddress : UserControl
	{
		public struct AddressStruct
		{
			public string Address;
			public string City;
			public string Code;
			public string Country;
			public string Province;
		}

		public SulAddress()
		{
			InitializeComponent();
		}

		public AddressStruct Address
		{
			get
			{
				AddressStruct lAddress;
				lAddress.Address = textBoxAddress.Text.Trim();
				lAddress.City = comboBoxCity.Text.Trim();
				lAddress.Code = textBoxCode.Text.Trim();
				// Country is taken from the selected item, not from the text, so with no selection
				// it is empty.
				lAddress.Country = comboBoxCountry.SelectedItem == null ? "" : comboBoxCountry.SelectedItem.ToString();
				lAddress.Province = comboBoxProvince.Text.Trim();
				return lAddress;
			}
		}

		public void initialise(AddressStruct pAddress)
		{
			if (comboBoxCountry.Items.Count == 0 && SdlCache.Countries != null)
				foreach (SdlCountry lCountry in SdlCache.Countries)
					comboBoxCountry.Items.Add(lCountry.Name);
			// IndexOf gives -1 for a country not in the list, which clears the selection. When the
			// index changes, the country handler runs here and rebuilds the provinces before the
			// province text is set below.
			comboBoxCountry.SelectedIndex = comboBoxCountry.Items.IndexOf(pAddress.Country ?? "");
			comboBoxProvince.Text = pAddress.Province ?? "";
			comboBoxCity.Text = pAddress.City ?? "";
			textBoxAddress.Text = pAddress.Address ?? "";
			textBoxCode.Text = pAddress.Code ?? "";
		}

		private SdlCountry selectedCountry()
		{
			if (SdlCache.Countries != null && comboBoxCountry.SelectedItem != null)
				foreach (SdlCountry lCountry in SdlCache.Countries)
					if (lCountry.Name == comboBoxCountry.SelectedItem.ToString()) return lCountry;
			return null;
		}

		private void comboBoxCountry_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SdlCountry lCountry = selectedCountry();
			// The province text is put back after the list is rebuilt, so a province typed or
			// loaded earlier survives a country change.
			string lProvince = comboBoxProvince.Text;
			comboBoxProvince.Items.Clear();
			if (lCountry != null && lCountry.HasDivisions && lCountry.Divisions != null)
				foreach (SdlDivision lDivision in lCountry.Divisions)
					comboBoxProvince.Items.Add(lDivision.Name);
			comboBoxProvince.Text = lProvince;
		}

		private void comboBoxProvince_TextChanged(object sender, System.EventArgs e)
		{
			SdlCountry lCountry = selectedCountry();
			string lCity = comboBoxCity.Text;
			comboBoxCity.Items.Clear();
			// Cities are found by matching the trimmed province text to a division name and then
			// that division's ID. With no match or no country, the city list stays empty while the
			// typed city is kept.
			if (lCountry != null && lCountry.Divisions != null && lCountry.Cities != null)
				foreach (SdlDivision lDivision in lCountry.Divisions)
					if (lDivision.Name == comboBoxProvince.Text.Trim())
						foreach (SdlCity lCityItem in lCountry.Cities)
							if (lCityItem.ProvinceID == lDivision.ID) comboBoxCity.Items.Add(lCityItem.Name);
			comboBoxCity.Text = lCity;
		}
	}
}
