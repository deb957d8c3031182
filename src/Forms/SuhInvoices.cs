/*
 * Shows one reservation's invoices in a list, each fetched from AppConfig.LITE2WEB as a serialized
 * buffer and deserialized through SdlDataBinder. Each row sums its invoice's transactions and tags
 * itself with the invoice id, and choosing a row enables Print and Void. Voiding asks for
 * confirmation, calls VoidInvoice, records a success in mHasVoided and reloads the list, which
 * disables both buttons again.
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
	///     Lists a reservation's invoices: prints one again, or voids one where the channel (CRS) or venue (Lite) permits
	///     the cancellation of invoices; HasVoided tells the caller to reload the transactions.
	/// </summary>
	public partial class SuhInvoices : Form
	{
		private SdlReservation mRes;
		private bool mHasVoided = false;

		public SuhInvoices(SdlReservation pRes)
		{
			InitializeComponent();
			mRes = pRes;
			// Only Visible is set here, so the later Enabled changes never reveal a hidden button.
			buttonVoid.Visible = SdlCache.AllowInvoiceCancel;
			loadInvoices();
		}

		public bool HasVoided
		{
			get { return mHasVoided; }
		}

		/// <summary>
		/// The binder takes part in resolving each serialized type while the graph is rebuilt.
		/// </summary>
		private static object deserialize(byte[] pBuffer)
		{
			return new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(pBuffer));
		}

		/// <summary>The account's name, or else the guest's, the invoice is made out to.</summary>
		private string invoicedTo(SdlInvoice pInvoice)
		{
			byte[] lBuffer = null;
			// The account's company name wins when AccountID is positive and the load succeeds.
			// After that, the reservation's own contacts are searched, then the contact is loaded
			// by id, and an empty string is returned if none is found.
			if (pInvoice.AccountID > 0 && AppConfig.LITE2WEB.LoadAccount(pInvoice.AccountID, ref lBuffer))
				return ((SdlAccount)deserialize(lBuffer)).CompanyName;
			SdlContact lContact = mRes.Contacts == null ? null : Array.Find(mRes.Contacts, c => c != null && c.Row_ContactID == pInvoice.ContactID);
			if (lContact == null && AppConfig.LITE2WEB.LoadContact(pInvoice.ContactID, ref lBuffer))
				lContact = (SdlContact)deserialize(lBuffer);
			return lContact == null ? "" : lContact.getDisplayName();
		}

		private void loadInvoices()
		{
			listViewInvoices.BeginUpdate();
			listViewInvoices.Items.Clear();
			byte[] lBuffer = null;
			if (AppConfig.LITE2WEB.LoadReservationInvoices(mRes.Row_ReservationID, ref lBuffer))
				foreach (SdlInvoice lInvoice in (SdlInvoice[])deserialize(lBuffer))
				{
					// Tax and Amount are summed separately, and Total excludes Tax: amounts 115
					// and 230 with taxes 15 and 30 show Tax 45.00 and Total 345.00.
					decimal lTax = 0, lTotal = 0;
					foreach (SdlTransaction lTrans in lInvoice.Transactions)
					{
						lTax += lTrans.Tax;
						lTotal += lTrans.Amount;
					}
					// Requires each invoice to hold at least one transaction, whose InvoiceID
					// identifies the row.
					ListViewItem lItem = new ListViewItem(lInvoice.Transactions[0].InvoiceID.ToString());
					lItem.SubItems.Add(lInvoice.DateCreated.ToString("dd MMMM yyyy"));
					lItem.SubItems.Add(invoicedTo(lInvoice));
					lItem.SubItems.Add(lTax.ToString("0.00"));
					lItem.SubItems.Add(lTotal.ToString("0.00"));
					// The id is boxed as an int, which selectedInvoiceID unboxes with a cast.
					lItem.Tag = lInvoice.Transactions[0].InvoiceID;
					listViewInvoices.Items.Add(lItem);
				}
			listViewInvoices.EndUpdate();
			buttonPrint.Enabled = buttonVoid.Enabled = false;
		}

		private int selectedInvoiceID()
		{
			// Returns -1 when nothing is selected; MultiSelect is off, so at most one row can be.
			return listViewInvoices.SelectedItems.Count == 1 ? (int)listViewInvoices.SelectedItems[0].Tag : -1;
		}

		private void listViewInvoices_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonPrint.Enabled = buttonVoid.Enabled = selectedInvoiceID() > 0;
		}

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			if (selectedInvoiceID() <= 0) return;
			Cursor = Cursors.WaitCursor;
			new SulPDFApplication(mRes, selectedInvoiceID());
			Cursor = Cursors.Default;
		}

		private void buttonVoid_Click(object sender, EventArgs e)
		{
			int lID = selectedInvoiceID();
			// Checks the cache flag again even though the button is hidden when it is false.
			if (lID <= 0 || !SdlCache.AllowInvoiceCancel) return;
			// The default button is No, so pressing Enter does not void the invoice.
			if (MessageBox.Show(this, "Void invoice " + lID + " ?\n\nIts transactions may then be changed and invoiced again.", "Void Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
			if (AppConfig.LITE2WEB.VoidInvoice(lID)) mHasVoided = true;
			else MessageBox.Show(this, "Invoice " + lID + " could not be voided !", "Void Invoice", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			// The list reloads whether or not the void succeeded.
			loadInvoices();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
