using System.Collections.Generic;
using System.Windows.Forms;
using SdlDefault;

namespace ElteZo
{
	/// <summary>
	///     Chooses the room type (or product) to copy another's rates to; ID is its id, or -1 for all of them.
	/// </summary>
	public partial class SulRoomTypeSelect : Form
	{
		private int mID = -1;

		public int ID
		{
			get { return mID; }
		}

		public SulRoomTypeSelect(int pFromID, bool pIsType, List<int> pItems)
		{
			InitializeComponent();
			string lFrom = pIsType ? SdlCache.GetRoomTypeName(pFromID) : SdlCache.GetProductName(pFromID);
			FromLabel.Text = "Copy the rates of " + lFrom + " to:";
			ToListBox.Items.Add(new AppConfig.ComboBoxItem { ID = -1, DisplayText = pIsType ? "All room types" : "All products" });
			if (pItems != null)
				foreach (int lID in pItems)
					if (lID != pFromID)
						ToListBox.Items.Add(new AppConfig.ComboBoxItem { ID = lID, DisplayText = pIsType ? SdlCache.GetRoomTypeName(lID) : SdlCache.GetProductName(lID) });
			ToListBox.SelectedIndex = 0;
		}

		private void SelectButton_Click(object sender, System.EventArgs e)
		{
			mID = ((AppConfig.ComboBoxItem)ToListBox.SelectedItem).ID;
			DialogResult = DialogResult.OK;
		}
	}
}
