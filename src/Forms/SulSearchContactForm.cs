/*
 * Loads a contact as serialized bytes through AppConfig.LITE2WEB, shows its fields in the text
 * boxes and lists matching contacts beside it. Typing in the find box repeats the search, picking
 * a row loads and shows that contact, and New shows a blank one. OK writes the edited fields back
 * into mContact, saves it, keeps the returned id and, when an account is given, links the contact
 * to that account. Closing any other way leaves the dialog result as Abort.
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
	///     Finds a person (an account's contact people when an account is given), or adds or edits one, and answers OK
	///     with the saved contact in Contact. Opened with a contact id it shows that contact; cancelled it answers Abort.
	/// </summary>
	public partial class SulSearchContactForm : Form
	{
		/// <summary>
		/// Set to the contact loaded at construction, then replaced by the saved contact when OK
		/// succeeds.
		/// </summary>
		public SdlContact Contact;

		/// <summary>
		/// Above zero, searches only this account's contacts and links each saved contact to it;
		/// the parameterless constructor passes -1.
		/// </summary>
		private int mAccountID;
		/// <summary>
		/// The contact the text boxes currently show; buttonOK_Click copies the edits into it.
		/// </summary>
		private SdlContact mContact;

		public SulSearchContactForm() : this(-1, -1)
		{
		}

		public SulSearchContactForm(int pContactID, int pAccountID)
		{
			InitializeComponent();
			mAccountID = pAccountID;
			if (pAccountID > 0) this.Text = "Contact person - " + AppConfig.LITE2WEB.GetAccountName(pAccountID);
			Contact = loadContact(pContactID);
			showContact(Contact);
			findContacts();
		}

		private static SdlContact loadContact(int pContactID)
		{
			byte[] lBuffer = null;
			// If the requested id cannot be loaded, id -1 is asked for instead, the same id New
			// uses for a blank contact.
			if (!AppConfig.LITE2WEB.LoadContact(pContactID, ref lBuffer)) AppConfig.LITE2WEB.LoadContact(-1, ref lBuffer);
			return (SdlContact)new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer));
		}

		private void findContacts()
		{
			SdlContact[] lFound = new SdlContact[0];
			byte[] lBuffer = null;
			// For an account, the filter runs locally on display names, ignoring case; empty find
			// text matches every contact because IndexOf of "" is 0. Otherwise the server search
			// gets the untrimmed text, and a failed search leaves the list empty.
			if (mAccountID > 0)
				lFound = Array.FindAll(SulAccountForm.LoadContacts(mAccountID), c => c.getDisplayName().IndexOf(textBoxFind.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0);
			else if (AppConfig.LITE2WEB.FindContacts(textBoxFind.Text, AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ChannelID, AppConfig.ActiveVenueID, ref lBuffer))
				lFound = (SdlContact[])new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer));
			listViewContacts.BeginUpdate();
			listViewContacts.Items.Clear();
			foreach (SdlContact lContact in lFound)
			{
				ListViewItem lItem = new ListViewItem(new string[] { lContact.getDisplayName(), lContact.TellWork, lContact.AddressCity });
				// The contact id is kept here so the selection handler can load the full contact.
				lItem.Tag = lContact.Row_ContactID;
				listViewContacts.Items.Add(lItem);
			}
			listViewContacts.EndUpdate();
		}

		private void showContact(SdlContact pContact)
		{
			mContact = pContact;
			textBoxTitle.Text = pContact.Title;
			textBoxFirstName.Text = pContact.FirstName;
			textBoxLastName.Text = pContact.LastName;
			textBoxIdentityNumber.Text = pContact.IdentityNumber;
			textBoxTellWork.Text = pContact.TellWork;
			textBoxTellHome.Text = pContact.TellHome;
			textBoxCell.Text = pContact.Cell;
			textBoxFax.Text = pContact.FaxHome;
			textBoxEmail.Text = pContact.Email;
			textBoxAddress.Text = pContact.Address;
			textBoxCity.Text = pContact.AddressCity;
			textBoxCode.Text = pContact.AddressCode;
			textBoxCountry.Text = pContact.AddressCountry;
		}

		private void textBoxFind_TextChanged(object sender, EventArgs e)
		{
			findContacts();
		}

		private void listViewContacts_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listViewContacts.SelectedItems.Count > 0) showContact(loadContact((int)listViewContacts.SelectedItems[0].Tag));
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			// Clearing the selection raises SelectedIndexChanged with no selected items, which
			// that handler ignores.
			listViewContacts.SelectedItems.Clear();
			showContact(loadContact(-1));
			textBoxFirstName.Focus();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Either a first or a last name is enough.
			if (textBoxFirstName.Text.Trim() == "" && textBoxLastName.Text.Trim() == "")
			{
				MessageBox.Show(this, "Please enter the contact's name.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			mContact.Title = textBoxTitle.Text.Trim();
			mContact.FirstName = textBoxFirstName.Text.Trim();
			mContact.LastName = textBoxLastName.Text.Trim();
			// Only the title and names are trimmed; the other fields are saved as typed.
			mContact.IdentityNumber = textBoxIdentityNumber.Text;
			mContact.TellWork = textBoxTellWork.Text;
			mContact.TellHome = textBoxTellHome.Text;
			mContact.Cell = textBoxCell.Text;
			mContact.FaxHome = textBoxFax.Text;
			mContact.Email = textBoxEmail.Text;
			mContact.Address = textBoxAddress.Text;
			mContact.AddressCity = textBoxCity.Text;
			mContact.AddressCode = textBoxCode.Text;
			mContact.AddressCountry = textBoxCountry.Text;
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, mContact);
			int lContactID = mContact.Row_ContactID;
			// On a failed save the dialog stays open.
			if (!AppConfig.LITE2WEB.SaveContact(lStream.ToArray(), ref lContactID)) return;
			mContact.ContactID = mContact.Row_ContactID = lContactID;
			if (mAccountID > 0)
			{
				// Adds the id only when absent, so saving an already linked contact does not
				// duplicate it.
				List<int> lIDs = new List<SdlContact>(SulAccountForm.LoadContacts(mAccountID)).ConvertAll(c => c.Row_ContactID);
				if (!lIDs.Contains(lContactID)) lIDs.Add(lContactID);
				AppConfig.LITE2WEB.SaveAccountContacts(mAccountID, lIDs.ToArray());
			}
			Contact = mContact;
			this.DialogResult = DialogResult.OK;
		}

		private void SulSearchContactForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The window's close box yields Cancel, which this turns into Abort, so callers see
			// only OK or Abort.
			if (this.DialogResult != DialogResult.OK) this.DialogResult = DialogResult.Abort;
		}
	}
}
