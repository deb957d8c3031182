/*
 * Loads the accounts of the active channel or venue once, keeps either the tour operators or all
 * others, and filters them by name as the user types. Selecting a row loads that account's
 * contacts. OK copies the account and contacts into the public fields, which the caller reads
 * after the dialog returns OK.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     Picks an account of the type asked for (companies and travel agents, with &lt;Guest&gt; for none, or international
	///     tour operators) and answers OK with its name, id and contact people, the one chosen first.
	/// </summary>
	public partial class SulAccountsSelectForm : Form
	{
		/// <summary>
		/// These defaults mean a guest with no account, and the guest row yields the same values.
		/// </summary>
		public string AccountName = "<Guest>";
		public int Row_AccountID = -1;
		public ArrayList AccountContacts = new ArrayList();

		private AccountType mType;
		private SdlAccount[] mAccounts = new SdlAccount[0];
		private SdlContact[] mContacts = new SdlContact[0];

		public SulAccountsSelectForm(AccountType pType)
		{
			InitializeComponent();
			mType = pType;
			this.Text = SulAccountForm.forTourOperators(pType) ? "Select an international tour operator" : "Select a company or travel agent";
			byte[] lBuffer;
			if (AppConfig.LITE2WEB.LoadAllAccounts(AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ChannelID, AppConfig.ActiveVenueID, out lBuffer))
				mAccounts = Array.FindAll((SdlAccount[])new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer)), a => (a.Type == SulAccountForm.IntTourOperator) == SulAccountForm.forTourOperators(pType));
			showAccounts();
		}

		private void showAccounts()
		{
			listViewAccounts.BeginUpdate();
			listViewAccounts.Items.Clear();
			// The guest row has no Tag and is added before the name filter, so it stays visible
			// whatever is typed.
			if (!SulAccountForm.forTourOperators(mType)) listViewAccounts.Items.Add("<Guest>");
			foreach (SdlAccount lAccount in mAccounts)
			{
				if (lAccount.CompanyName.IndexOf(textBoxFind.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) < 0) continue;
				ListViewItem lItem = new ListViewItem(new string[] { lAccount.CompanyName, lAccount.Type, lAccount.PostalAddresCity });
				// Here the Tag holds the whole account, not its id.
				lItem.Tag = lAccount;
				listViewAccounts.Items.Add(lItem);
			}
			listViewAccounts.EndUpdate();
		}

		private SdlAccount selectedAccount()
		{
			// Null when nothing is selected, and also for the guest row.
			return listViewAccounts.SelectedItems.Count > 0 ? (SdlAccount)listViewAccounts.SelectedItems[0].Tag : null;
		}

		private void textBoxFind_TextChanged(object sender, EventArgs e)
		{
			showAccounts();
		}

		private void listViewAccounts_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Fetched again on each selection change.
			mContacts = selectedAccount() == null ? new SdlContact[0] : SulAccountForm.LoadContacts(selectedAccount().Row_AccountID);
			listViewContacts.Items.Clear();
			foreach (SdlContact lContact in mContacts)
			{
				ListViewItem lItem = new ListViewItem(new string[] { lContact.getDisplayName(), lContact.TellWork, lContact.Cell });
				lItem.Tag = lContact;
				listViewContacts.Items.Add(lItem);
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The guest row counts as a selection, so only an empty selection is refused.
			if (listViewAccounts.SelectedItems.Count == 0)
			{
				MessageBox.Show(this, "Please select an account.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			SdlAccount lAccount = selectedAccount();
			AccountName = lAccount == null ? "<Guest>" : lAccount.CompanyName;
			Row_AccountID = lAccount == null ? -1 : lAccount.Row_AccountID;
			// A guest gets -1 and an empty contact array. The selected contact's id, or -1, is
			// passed along.
			AccountContacts = AccountContactsInfo.List(Row_AccountID, mContacts, listViewContacts.SelectedItems.Count > 0 ? ((SdlContact)listViewContacts.SelectedItems[0].Tag).Row_ContactID : -1);
			// Both lists' double-clicks also end here.
			this.DialogResult = DialogResult.OK;
		}
	}
}
