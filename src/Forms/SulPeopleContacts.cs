/*
 * Rebuilds the contact list from the server whenever the find text changes or an add or edit
 * dialog returns OK, then reselects the saved contact and scrolls to it.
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
	///     "People Contacts": lists and finds the people of the channel (CRS) or venue (Lite), and adds or edits one.
	/// </summary>
	public partial class SulPeopleContacts : Form
	{
		public SulPeopleContacts()
		{
			InitializeComponent();
			findContacts(-1);
		}

		/// <summary>
		/// The row whose contact ID equals pSelectID is selected; callers pass -1 when no row
		/// should be picked.
		/// </summary>
		private void findContacts(int pSelectID)
		{
			byte[] lBuffer = null;
			listViewContacts.BeginUpdate();
			listViewContacts.Items.Clear();
			// The list is cleared first, so a failed lookup leaves it empty.
			if (AppConfig.LITE2WEB.FindContacts(textBoxFind.Text, AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ChannelID, AppConfig.ActiveVenueID, ref lBuffer))
				foreach (SdlContact lContact in (SdlContact[])new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer)))
				{
					ListViewItem lItem = new ListViewItem(new string[] { lContact.getDisplayName(), lContact.TellWork, lContact.Cell, lContact.Email, lContact.AddressCity });
					// The edit handler casts this Tag back to int to open the chosen contact.
					lItem.Tag = lContact.Row_ContactID;
					listViewContacts.Items.Add(lItem);
					if (lContact.Row_ContactID == pSelectID) lItem.Selected = true;
				}
			listViewContacts.EndUpdate();
			// Runs after EndUpdate so the reselected row is scrolled into view.
			if (listViewContacts.SelectedItems.Count > 0) listViewContacts.SelectedItems[0].EnsureVisible();
		}

		private void textBoxFind_TextChanged(object sender, EventArgs e)
		{
			findContacts(-1);
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			SulSearchContactForm lForm = new SulSearchContactForm(-1, -1);
			if (lForm.ShowDialog(this) == DialogResult.OK) findContacts(lForm.Contact.Row_ContactID);
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			// A double-click on the list also arrives here; with nothing selected it does nothing.
			if (listViewContacts.SelectedItems.Count == 0) return;
			SulSearchContactForm lForm = new SulSearchContactForm((int)listViewContacts.SelectedItems[0].Tag, -1);
			if (lForm.ShowDialog(this) == DialogResult.OK) findContacts(lForm.Contact.Row_ContactID);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
