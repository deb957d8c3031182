/*
 * Edits one of four lookup lists chosen by TableSetupType. The constructor sets the window title
 * and fills the list box with ID/name items from the matching SdlCache collection. Picking an item
 * copies its name into the text box, and New clears the selection. Save checks the name and builds
 * the matching record type. It sends that record to the matching LITE2WEB save call, reloads that
 * cache list and refills the box.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     Lists the choices of one setup table (contact text 1 or 2, reservation texts, business sources) and adds or renames them.
	/// </summary>
	public partial class SulTableSetupForm : Form
	{
		/// <summary>
		/// Set once in the constructor; every switch below branches on it, so a new kind needs a
		/// case in the constructor, in loadItems and in both switches of saveItem.
		/// </summary>
		private TableSetupType mType;

		public SulTableSetupForm(TableSetupType pType)
		{
			InitializeComponent();
			mType = pType;
			switch (mType)
			{
				case TableSetupType.ContactText1: this.Text = SdlCache.ContactText1Label; break;
				case TableSetupType.ContactText2: this.Text = SdlCache.ContactText2Label; break;
				case TableSetupType.ReservationText: this.Text = "Reservation Texts"; break;
				case TableSetupType.Referral: this.Text = "Business Sources"; break;
			}
			loadItems();
		}

		private void add(int pID, string pName)
		{
			AppConfig.ComboBoxItem lItem = new AppConfig.ComboBoxItem();
			lItem.ID = pID;
			lItem.DisplayText = pName;
			listBoxItems.Items.Add(lItem);
		}

		private void loadItems()
		{
			listBoxItems.BeginUpdate();
			listBoxItems.Items.Clear();
			switch (mType)
			{
				case TableSetupType.ContactText1:
					// A null cache list leaves the box empty instead of failing.
					if (SdlCache.ContactText1 != null) foreach (SdContactText1 lText in SdlCache.ContactText1) add(lText.ContactText1ID, lText.Name);
					break;
				case TableSetupType.ContactText2:
					if (SdlCache.ContactText2 != null) foreach (SdContactText2 lText in SdlCache.ContactText2) add(lText.ContactText2ID, lText.Name);
					break;
				case TableSetupType.ReservationText:
					if (SdlCache.ReservationTexts != null) foreach (SdReservationText lText in SdlCache.ReservationTexts) add(lText.ReservationTextID, lText.Name);
					break;
				case TableSetupType.Referral:
					if (SdlCache.Referrals != null) foreach (SdlReferral lReferral in SdlCache.Referrals) add(lReferral.ReferralID, lReferral.Name);
					break;
			}
			listBoxItems.EndUpdate();
			textBoxName.Text = "";
		}

		private bool saveItem(int pID, string pName)
		{
			object lItem = null;
			switch (mType)
			{
				case TableSetupType.ContactText1: lItem = new SdContactText1 { ContactText1ID = pID, Name = pName }; break;
				case TableSetupType.ContactText2: lItem = new SdContactText2 { ContactText2ID = pID, Name = pName }; break;
				case TableSetupType.ReservationText: lItem = new SdReservationText { ReservationTextID = pID, Name = pName }; break;
				case TableSetupType.Referral: lItem = new SdlReferral { ReferralID = pID, Name = pName }; break;
			}
			// The record is binary-serialized and sent as a byte array. On a false result the
			// cache is not reloaded and false is returned, so the caller keeps the list as it was.
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lItem);
			switch (mType)
			{
				case TableSetupType.ContactText1: if (!AppConfig.LITE2WEB.SaveContactText1(lStream.ToArray())) return false; SdlCache.ReloadContactText1(); break;
				case TableSetupType.ContactText2: if (!AppConfig.LITE2WEB.SaveContactText2(lStream.ToArray())) return false; SdlCache.ReloadContactText2(); break;
				case TableSetupType.ReservationText: if (!AppConfig.LITE2WEB.SaveReservationText(lStream.ToArray())) return false; SdlCache.ReloadReservationText(); break;
				case TableSetupType.Referral: if (!AppConfig.LITE2WEB.SaveReferral(lStream.ToArray())) return false; SdlCache.ReloadReferrals(); break;
			}
			return true;
		}

		private void listBoxItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBoxItems.SelectedItem != null)
				textBoxName.Text = ((AppConfig.ComboBoxItem)listBoxItems.SelectedItem).DisplayText;
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			// Clearing the selection makes Save use id -1, which saveItem passes through as the id
			// of a new record.
			listBoxItems.ClearSelected();
			textBoxName.Text = "";
			textBoxName.Focus();
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			string lName = textBoxName.Text.Trim();
			int lID = listBoxItems.SelectedItem == null ? -1 : ((AppConfig.ComboBoxItem)listBoxItems.SelectedItem).ID;
			if (lName.Length == 0)
			{
				MessageBox.Show(this, "Please enter a name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxName.Focus();
				return;
			}
			// Duplicates are checked against the list box entries, case-insensitively, skipping
			// the item being renamed; renaming item 4 "Walk-in" to "WALK-IN" passes, but a new
			// "walk-in" is refused.
			foreach (AppConfig.ComboBoxItem lItem in listBoxItems.Items)
				if (lItem.ID != lID && String.Compare(lItem.DisplayText, lName, true) == 0)
				{
					MessageBox.Show(this, lName + " is already in the list !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			// A successful save refills the list from the reloaded cache, which also clears the
			// selection and the text box.
			if (saveItem(lID, lName))
				loadItems();
			else
				MessageBox.Show(this, "Could not save " + lName + " !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
