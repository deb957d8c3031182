/*
 * Lists the active venue's quotes, or its waitlist entries, fetched through AppConfig.LITE2WEB,
 * and loads one contact for each row to show the guest's name. Each row's Tag holds the quote ID,
 * which selectedQuoteID reads back for the open and delete buttons. After a dialog closes or a
 * delete runs, the list is reloaded from the server so it matches the stored data. Nothing is
 * loaded at construction when AppConfig.active is false.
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
	///     The active venue's active quotes, or its waitlist: opens one (SuhQuote), starts a new one and deletes one.
	/// </summary>
	public partial class SuhQuotes : Form
	{
		/// <summary>
		/// Fixed at construction; chooses which list is loaded, the window title and the prompt
		/// wording.
		/// </summary>
		private bool mIsWaitlist;

		public SuhQuotes(bool pIsWaitlist)
		{
			InitializeComponent();
			mIsWaitlist = pIsWaitlist;
			this.Text = pIsWaitlist ? "Waitlist" : "Quotes";
			if (!AppConfig.active) return;
			loadQuotes();
		}

		private void loadQuotes()
		{
			byte[] lBuffer = null;
			listViewQuotes.BeginUpdate();
			listViewQuotes.Items.Clear();
			// When the load fails the list is left empty, but EndUpdate still runs.
			if (AppConfig.LITE2WEB.LoadQuotes(AppConfig.ActiveVenueID, mIsWaitlist, ref lBuffer))
				foreach (SdhQuote lQuote in (SdhQuote[])new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer)))
				{
					// Stays empty when the contact cannot be loaded, so the row still appears with
					// a blank guest.
					string lGuest = "";
					// The quote array is already deserialized, so the buffer is reused and reset
					// to null for each contact load.
					lBuffer = null;
					if (AppConfig.LITE2WEB.LoadContact(lQuote.ContactID, ref lBuffer))
						lGuest = ((SdlContact)new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer))).getDisplayName();
					ListViewItem lItem = new ListViewItem(lQuote.QuoteID.ToString());
					lItem.SubItems.Add(lGuest);
					lItem.SubItems.Add(lQuote.GroupName);
					lItem.SubItems.Add(lQuote.DateArrival.ToString("dd MMM yyyy"));
					lItem.SubItems.Add(lQuote.DateDeparture.ToString("dd MMM yyyy"));
					// A null product list counts as zero.
					lItem.SubItems.Add(lQuote.AccProducts == null ? "0" : lQuote.AccProducts.Count.ToString());
					lItem.SubItems.Add(lQuote.DateCreated.ToString("dd MMM yyyy"));
					lItem.Tag = lQuote.QuoteID;
					listViewQuotes.Items.Add(lItem);
				}
			listViewQuotes.EndUpdate();
		}

		private int selectedQuoteID()
		{
			if (listViewQuotes.SelectedItems.Count == 0)
			{
				MessageBox.Show(this, mIsWaitlist ? "Please select a waitlist entry !" : "Please select a quote !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// -1 means nothing is selected; callers stop on any value of 0 or less.
				return -1;
			}
			return (int)listViewQuotes.SelectedItems[0].Tag;
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			new SuhQuote(mIsWaitlist).ShowDialog(this);
			loadQuotes();
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			int lQuoteID = selectedQuoteID();
			if (lQuoteID <= 0) return;
			new SuhQuote(lQuoteID).ShowDialog(this);
			loadQuotes();
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			int lQuoteID = selectedQuoteID();
			if (lQuoteID <= 0) return;
			if (MessageBox.Show(this, "Delete " + (mIsWaitlist ? "waitlist entry " : "quote ") + lQuoteID + " ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
			// A failed delete shows an error, but the list is still reloaded.
			if (!AppConfig.LITE2WEB.DeleteQuote(lQuoteID))
				MessageBox.Show(this, "Could not delete " + lQuoteID + " !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
			loadQuotes();
		}
	}
}
