/*
 * Loads every account of the active channel or venue into mAccounts, and redraws the list from
 * that array when the type or name filter changes. Each successful add or edit reloads the array
 * and reselects the saved account. Rows carry only account ids, which the edit dialog opens again
 * by id.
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
	///     "Travel Agents &amp; Companies": lists the accounts of the channel (CRS) or venue (Lite) by type and name, and
	///     adds or edits one.
	/// </summary>
	public partial class SulAccountsForm : Form
	{
		/// <summary>
		/// Starts empty because setting the combo index in the constructor raises filter_Changed,
		/// which loops over this array before loadAccounts runs.
		/// </summary>
		private SdlAccount[] mAccounts = new SdlAccount[0];

		public SulAccountsForm()
		{
			InitializeComponent();
			comboBoxType.SelectedIndex = 0;
			loadAccounts(-1);
		}

		private void loadAccounts(int pSelectID)
		{
			byte[] lBuffer;
			// Cleared first, so a failed load shows an empty list instead of the previous
			// accounts.
			mAccounts = new SdlAccount[0];
			if (AppConfig.LITE2WEB.LoadAllAccounts(AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ChannelID, AppConfig.ActiveVenueID, out lBuffer))
				mAccounts = (SdlAccount[])new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer));
			showAccounts(pSelectID);
		}

		private void showAccounts(int pSelectID)
		{
			listViewAccounts.BeginUpdate();
			listViewAccounts.Items.Clear();
			foreach (SdlAccount lAccount in mAccounts)
			{
				// Index 0 is <All>. Other entries must equal the account's Type text exactly. An
				// empty find box matches every name, because IndexOf of an empty string returns 0.
				if (comboBoxType.SelectedIndex > 0 && lAccount.Type != (string)comboBoxType.SelectedItem) continue;
				if (lAccount.CompanyName.IndexOf(textBoxFind.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) < 0) continue;
				ListViewItem lItem = new ListViewItem(new string[] { lAccount.CompanyName, lAccount.Type, lAccount.TaxNumber, lAccount.PostalAddresCity });
				// A boxed int, unboxed by buttonEdit_Click.
				lItem.Tag = lAccount.Row_AccountID;
				listViewAccounts.Items.Add(lItem);
				// With -1 after a filter change, no row is selected.
				if (lAccount.Row_AccountID == pSelectID) lItem.Selected = true;
			}
			listViewAccounts.EndUpdate();
			if (listViewAccounts.SelectedItems.Count > 0) listViewAccounts.SelectedItems[0].EnsureVisible();
		}

		private void filter_Changed(object sender, EventArgs e)
		{
			showAccounts(-1);
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			// Only the Int. Tour Operator filter opens a tour operator. Every other entry, <All>
			// included, starts a company.
			SulAccountForm lForm = new SulAccountForm((string)comboBoxType.SelectedItem == SulAccountForm.IntTourOperator ? AccountType.InternationalTourOperators : AccountType.Companies);
			if (lForm.ShowDialog(this) == DialogResult.OK) loadAccounts(lForm.Row_AccountID);
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			if (listViewAccounts.SelectedItems.Count == 0) return;
			SulAccountForm lForm = new SulAccountForm((int)listViewAccounts.SelectedItems[0].Tag);
			if (lForm.ShowDialog(this) == DialogResult.OK) loadAccounts(lForm.Row_AccountID);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
