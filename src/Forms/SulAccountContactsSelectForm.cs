/*
 * Lists an account's contacts with work phone, cell and email, selecting the first one by default.
 * On OK it stores the account ID and the selected contact in info.
 */
using System;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     Picks one of an account's contact people and answers OK with it in info.
	/// </summary>
	public partial class SulAccountContactsSelectForm : Form
	{
		public AccountContactsInfo info;

		private int mAccountID;

		public SulAccountContactsSelectForm(int pAccountID)
		{
			InitializeComponent();
			mAccountID = pAccountID;
			this.Text = "Select a contact person - " + AppConfig.LITE2WEB.GetAccountName(pAccountID);
			foreach (SdlContact lContact in SulAccountForm.LoadContacts(pAccountID))
			{
				// The contact object rides in Tag, so OK can read it back without another lookup.
				ListViewItem lItem = new ListViewItem(new string[] { lContact.getDisplayName(), lContact.TellWork, lContact.Cell, lContact.Email });
				lItem.Tag = lContact;
				listViewContacts.Items.Add(lItem);
			}
			if (listViewContacts.Items.Count > 0) listViewContacts.Items[0].Selected = true;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (listViewContacts.SelectedItems.Count == 0)
			{
				MessageBox.Show(this, "Please select a contact person.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			info = new AccountContactsInfo(mAccountID, (SdlContact)listViewContacts.SelectedItems[0].Tag);
			// Only DialogResult is set here; when the form is shown modally, that alone closes it.
			// info stays null unless this point is reached.
			this.DialogResult = DialogResult.OK;
		}
	}
}
