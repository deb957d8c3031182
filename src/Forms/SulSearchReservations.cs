/*
 * Lists reservations from every cached venue that pass the folio, name and date filters, and opens
 * the selected one. search loads and deserializes each venue's reservations and keeps each
 * SdlReservation in its row's Tag. openRes reads that Tag back, raises callerChangeVenueFunc when
 * a venue switch is needed, opens SulReservationForm and then reruns search. mCancelled is set
 * once by the constructor and flips both the filter and the last column between active and
 * cancelled reservations.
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
	///     Finds the reservations (or the cancelled ones) of the channel's venues by guest or group name, folio and the dates
	///     of the stay, and opens one, first asking the calendar to change to its venue.
	/// </summary>
	public partial class SulSearchReservations : Form
	{
		/// <summary>
		/// Subscribers should make the given venue active; openRes checks AppConfig.ActiveVenueID
		/// afterwards to see whether that happened.
		/// </summary>
		public delegate void changeVenueFunc(int venueID);
		public static event changeVenueFunc callerChangeVenueFunc;

		private bool mCancelled;

		public SulSearchReservations(bool pCancelled)
		{
			InitializeComponent();
			mCancelled = pCancelled;
			if (pCancelled)
			{
				this.Text = "Search Cancelled Reservations";
				columnHeaderStatus.Text = "Cancelled";
			}
			dateTimePickerFrom.Value = DateTime.Today.AddMonths(-1);
			dateTimePickerTo.Value = DateTime.Today.AddYears(1);
		}

		/// <summary>
		/// Case-insensitive substring test under the current culture; a null text never matches.
		/// </summary>
		private static bool contains(string pText, string pFind)
		{
			return pText != null && pText.IndexOf(pFind, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		/// <summary>Whether the name is part of one of the reservation's guests' names or of its group's name.</summary>
		private static bool named(SdlReservation pRes, string pName)
		{
			if (contains(pRes.GroupName, pName)) return true;
			if (pRes.Contacts != null)
				foreach (SdlContact lContact in pRes.Contacts)
					if (lContact != null && (contains(lContact.getDisplayName(), pName) || contains(lContact.FirstName + " " + lContact.LastName, pName))) return true;
			return false;
		}

		private void search()
		{
			int lFolio;
			// A folio that parses as an integer widens the load to all dates and ignores the
			// pickers; the name filter still applies alongside it.
			bool lByFolio = int.TryParse(textBoxFolio.Text.Trim(), out lFolio);
			string lName = textBoxName.Text.Trim();
			listViewRes.BeginUpdate();
			listViewRes.Items.Clear();
			byte[] lData = null;
			if (SdlCache.Venues != null)
				foreach (SdlVenue lVenue in SdlCache.Venues)
				{
					if (!AppConfig.LITE2WEB.LoadAllReservations(lByFolio ? DateTime.MinValue : dateTimePickerFrom.Value.Date, lByFolio ? DateTime.MaxValue : dateTimePickerTo.Value.Date, lVenue.VenueID, ref lData)) continue;
					foreach (SdlReservation lRes in (SdlReservation[])new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lData)))
					{
						// Skips a row when it is the wrong kind for the mode (IsActive equal to
						// mCancelled), has a different folio, or has no guest or group matching
						// the name; an empty name matches all.
						if (lRes.IsActive == mCancelled || (lByFolio && lRes.Row_ReservationID != lFolio) || (lName.Length > 0 && !named(lRes, lName))) continue;
						ListViewItem lItem = new ListViewItem(lRes.Row_ReservationID.ToString());
						lItem.SubItems.Add(lVenue.Name);
						lItem.SubItems.Add(lRes.GetMainContact().getDisplayName());
						lItem.SubItems.Add(lRes.ProductTypeName);
						lItem.SubItems.Add(lRes.DateArrival.ToString("dd/MM/yyyy"));
						lItem.SubItems.Add(lRes.DateDeparture.ToString("dd/MM/yyyy"));
						lItem.SubItems.Add(mCancelled ? lRes.CancelReason : SdlReservation.getStatusTextLong(lRes.ReservationStatusID));
						lItem.Tag = lRes;
						listViewRes.Items.Add(lItem);
					}
				}
			listViewRes.EndUpdate();
			// Clearing the items drops the selection, so Open stays disabled until a row is
			// chosen.
			buttonOpen.Enabled = false;
			if (listViewRes.Items.Count == 0) MessageBox.Show(this, "No reservations found !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void openRes()
		{
			if (listViewRes.SelectedItems.Count == 0) return;
			SdlReservation lRes = (SdlReservation)listViewRes.SelectedItems[0].Tag;
			if (lRes.VenueID != AppConfig.ActiveVenueID && callerChangeVenueFunc != null) callerChangeVenueFunc(lRes.VenueID);
			// Rechecked after the event: with no handler, or a failed switch, the venue stays
			// unchanged and the open stops here.
			if (lRes.VenueID != AppConfig.ActiveVenueID)
			{
				MessageBox.Show(this, "Could not change to required venue !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			new SulReservationForm(lRes.Row_ReservationID, false).ShowDialog(this);
			search();
		}

		private void buttonSearch_Click(object sender, EventArgs e)
		{
			search();
		}

		private void listViewRes_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonOpen.Enabled = listViewRes.SelectedItems.Count > 0;
		}

		private void listViewRes_DoubleClick(object sender, EventArgs e)
		{
			openRes();
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			openRes();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
