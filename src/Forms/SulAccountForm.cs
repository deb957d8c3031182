/*
 * Edits an account loaded through AppConfig.LITE2WEB, or starts a blank one, keeping its contact
 * people in mContacts and showing the active venue's rate names as checks plus a default choice.
 * showAccount fills the controls once. The contact buttons change only the in-memory list, so
 * nothing reaches the server until OK. OK saves the account first, because its returned ID is
 * needed to save the contacts and rate names. It then sets AccountName, Row_AccountID and
 * AccountContacts for the caller. Any other way of closing sets the result to Abort.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     Adds or edits an account (company, travel agent or international tour operator) with its contact people and
	///     the active venue's rate names it may book at. Cancelled it answers Abort.
	/// </summary>
	public partial class SulAccountForm : Form
	{
		/// <summary>
		/// Must match the combo box item text exactly, because showAccount selects the type by item
		/// value.
		/// </summary>
		public const string IntTourOperator = "Int. Tour Operator";

		public string AccountName = "";
		public int Row_AccountID = -1;
		public ArrayList AccountContacts = new ArrayList();

		private SdlAccount mAccount;
		private List<SdlContact> mContacts = new List<SdlContact>();

		public SulAccountForm(int pAccountID)
		{
			InitializeComponent();
			byte[] lBuffer = null;
			if (AppConfig.LITE2WEB.LoadAccount(pAccountID, ref lBuffer))
			{
				mAccount = (SdlAccount)new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer));
				mContacts.AddRange(LoadContacts(pAccountID));
			}
			else
				mAccount = new SdlAccount { Row_AccountID = -1, Type = "Company" };
			showAccount();
		}

		public SulAccountForm(AccountType pType)
		{
			InitializeComponent();
			mAccount = new SdlAccount { Row_AccountID = -1, Type = forTourOperators(pType) ? IntTourOperator : "Company" };
			showAccount();
		}

		/// <summary>The tour operator types choose international tour operators, the others companies and travel agents.</summary>
		internal static bool forTourOperators(AccountType pType)
		{
			return pType == AccountType.IntOperator || pType == AccountType.InternationalTourOperators;
		}

		/// <summary>The account's contact people, in their order.</summary>
		internal static SdlContact[] LoadContacts(int pAccountID)
		{
			byte[] lBuffer = null;
			// Returns an empty array when the load fails, so callers can iterate without checks.
			if (!AppConfig.LITE2WEB.LoadAllAccountContacts(pAccountID, ref lBuffer)) return new SdlContact[0];
			return (SdlContact[])new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer));
		}

		private void showAccount()
		{
			// An ID above zero marks an account that has already been saved.
			this.Text = mAccount.Row_AccountID > 0 ? "Account - " + mAccount.CompanyName : "New account";
			textBoxName.Text = mAccount.CompanyName;
			comboBoxType.SelectedItem = mAccount.Type;
			// An empty or unknown type matches no item and falls back to the first one, "Company".
			if (comboBoxType.SelectedIndex < 0) comboBoxType.SelectedIndex = 0;
			textBoxTaxNumber.Text = mAccount.TaxNumber;
			textBoxPostalAddress.Text = mAccount.PostalAddress;
			textBoxCity.Text = mAccount.PostalAddresCity;
			textBoxCode.Text = mAccount.PostalAddressCode;
			showContacts();

			groupBoxRates.Text = "Rate names at " + AppConfig.ActiveVenue.Name;
			List<SdlAccount.AccountRateNames> lRates = new List<SdlAccount.AccountRateNames>();
			byte[] lBuffer = null;
			// Links are fetched only for saved accounts, and by company name rather than ID, so a
			// new account starts with nothing checked.
			if (mAccount.Row_AccountID > 0 && AppConfig.LITE2WEB.GetAccountRateNamesForReser(mAccount.CompanyName, AppConfig.ChannelID, AppConfig.ActiveVenueID, AppConfig.ActiveChannel.IsLiteChannel, ref lBuffer))
				lRates = (List<SdlAccount.AccountRateNames>)new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer));
			// "<None>", with ID -1, stays selected unless a linked rate is marked default; if
			// several are marked default, the last one wins.
			comboBoxDefaultRate.Items.Add(new AppConfig.ComboBoxItem { ID = -1, DisplayText = "<None>" });
			comboBoxDefaultRate.SelectedIndex = 0;
			// A null cache counts as empty. Inactive rate names are skipped, so they are neither
			// shown nor saved back on OK.
			foreach (SdhRateName lName in SdlCache.RateNames ?? new SdhRateName[0])
			{
				if (!lName.IsActive) continue;
				AppConfig.ComboBoxItem lItem = new AppConfig.ComboBoxItem { ID = lName.RateNameID, DisplayText = lName.Name };
				SdlAccount.AccountRateNames lRate = lRates.Find(r => r.RateNameID == lName.RateNameID);
				checkedListBoxRates.Items.Add(lItem, lRate != null);
				comboBoxDefaultRate.Items.Add(lItem);
				if (lRate != null && lRate.IsDefault) comboBoxDefaultRate.SelectedItem = lItem;
			}
		}

		private void showContacts()
		{
			listViewContacts.Items.Clear();
			foreach (SdlContact lContact in mContacts)
			{
				ListViewItem lItem = new ListViewItem(new string[] { lContact.getDisplayName(), lContact.TellWork, lContact.Cell, lContact.Email });
				// The Tag holds the list's own SdlContact instance, so IndexOf and Remove find it
				// by reference.
				lItem.Tag = lContact;
				listViewContacts.Items.Add(lItem);
			}
		}

		private SdlContact selectedContact()
		{
			return listViewContacts.SelectedItems.Count > 0 ? (SdlContact)listViewContacts.SelectedItems[0].Tag : null;
		}

		private void buttonAddContact_Click(object sender, EventArgs e)
		{
			SulSearchContactForm lForm = new SulSearchContactForm(-1, -1);
			if (lForm.ShowDialog(this) != DialogResult.OK) return;
			// Picking a contact that is already listed drops the old entry and appends the new one
			// at the end, so the list never holds duplicates.
			mContacts.RemoveAll(c => c.Row_ContactID == lForm.Contact.Row_ContactID);
			mContacts.Add(lForm.Contact);
			showContacts();
		}

		private void buttonEditContact_Click(object sender, EventArgs e)
		{
			SdlContact lContact = selectedContact();
			if (lContact == null) return;
			SulSearchContactForm lForm = new SulSearchContactForm(lContact.Row_ContactID, -1);
			if (lForm.ShowDialog(this) != DialogResult.OK) return;
			// Drops any other entry with the returned ID but keeps the selected one, so the next
			// line can reuse its position.
			mContacts.RemoveAll(c => c.Row_ContactID == lForm.Contact.Row_ContactID && c != lContact);
			mContacts[mContacts.IndexOf(lContact)] = lForm.Contact;
			showContacts();
		}

		private void buttonRemoveContact_Click(object sender, EventArgs e)
		{
			if (selectedContact() == null) return;
			mContacts.Remove(selectedContact());
			showContacts();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (textBoxName.Text.Trim() == "")
			{
				MessageBox.Show(this, "Please enter the account's name.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			mAccount.CompanyName = textBoxName.Text.Trim();
			mAccount.Type = (string)comboBoxType.SelectedItem;
			mAccount.TaxNumber = textBoxTaxNumber.Text;
			mAccount.PostalAddress = textBoxPostalAddress.Text;
			mAccount.PostalAddresCity = textBoxCity.Text;
			mAccount.PostalAddressCode = textBoxCode.Text;
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, mAccount);
			// -1 for a new account; SaveAccount returns the stored ID through the ref argument.
			int lAccountID = mAccount.Row_AccountID;
			if (!AppConfig.LITE2WEB.SaveAccount(AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ChannelID, AppConfig.ActiveVenueID, lStream.ToArray(), ref lAccountID))
			{
				// Any false result is reported as a name clash, and the form stays open with
				// nothing else saved.
				MessageBox.Show(this, "There is already an account called \"" + mAccount.CompanyName + "\".", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			mAccount.Row_AccountID = lAccountID;
			// Contacts are saved as IDs in list order.
			AppConfig.LITE2WEB.SaveAccountContacts(lAccountID, mContacts.ConvertAll(c => c.Row_ContactID).ToArray());

			List<SdlAccount.AccountRateNames> lRates = new List<SdlAccount.AccountRateNames>();
			int lDefaultID = ((AppConfig.ComboBoxItem)comboBoxDefaultRate.SelectedItem).ID;
			for (int i = 0; i < checkedListBoxRates.Items.Count; i++)
			{
				AppConfig.ComboBoxItem lItem = (AppConfig.ComboBoxItem)checkedListBoxRates.Items[i];
				// The default rate is saved even when unchecked. For example, with A checked and B
				// unchecked but chosen as default, both are saved and only B has IsDefault set.
				// The -1 of "<None>" matches no item.
				if (checkedListBoxRates.GetItemChecked(i) || lItem.ID == lDefaultID)
					lRates.Add(new SdlAccount.AccountRateNames { RateNameID = lItem.ID, IsDefault = lItem.ID == lDefaultID, IsAuthorised = true });
			}
			lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lRates);
			AppConfig.LITE2WEB.SaveAccountRateNames(lAccountID, AppConfig.ActiveVenueID, lStream.ToArray());

			AccountName = mAccount.CompanyName;
			Row_AccountID = lAccountID;
			// Passes the selected contact's ID, or -1 when none is selected.
			AccountContacts = AccountContactsInfo.List(lAccountID, mContacts.ToArray(), selectedContact() == null ? -1 : selectedContact().Row_ContactID);
			// Setting DialogResult closes the modal dialog with OK.
			this.DialogResult = DialogResult.OK;
		}

		private void SulAccountForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any close other than a successful OK, the Cancel button included, answers Abort.
			if (this.DialogResult != DialogResult.OK) this.DialogResult = DialogResult.Abort;
		}
	}
}
