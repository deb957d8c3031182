/*
 * Lists active reservations in temporary storage across every cached venue and hands the selected
 * one to whoever subscribed to callerOpenResFunc. loadRes fills the list and stores each
 * reservation ID in its item's Tag. openRes passes that ID on and then reloads, so the list shows
 * the state after the handler returns.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     The channel's reservations still in temporary storage (no room allocated yet); opens one through the main window.
	/// </summary>
	public partial class SulTempBook : Form
	{
		public delegate void OpenResFunc(int reservationID, bool pReserExist);
		/// <summary>
		/// Static, so a handler attached once serves every instance; openRes always passes false as
		/// the second argument.
		/// </summary>
		public static event OpenResFunc callerOpenResFunc = null;

		public SulTempBook()
		{
			InitializeComponent();
			loadRes();
		}

		private void loadRes()
		{
			listViewRes.BeginUpdate();
			listViewRes.Items.Clear();
			byte[] lData = null;
			if (SdlCache.Venues != null)
				foreach (SdlVenue lVenue in SdlCache.Venues)
				{
					// Loads the full date range for each venue; a venue whose load fails is
					// skipped.
					if (!SdlDefault.AppConfig.LITE2WEB.LoadAllReservations(DateTime.MinValue, DateTime.MaxValue, lVenue.VenueID, ref lData)) continue;
					foreach (SdlReservation lRes in (SdlReservation[])new BinaryFormatter { Binder = new SdlDefault.SdlDataBinder() }.Deserialize(new MemoryStream(lData)))
					{
						if (!lRes.IsActive || !lRes.IsTempStorage) continue;
						ListViewItem lItem = new ListViewItem(lRes.Row_ReservationID.ToString());
						lItem.SubItems.Add(lVenue.Name);
						lItem.SubItems.Add(lRes.GetMainContact().getDisplayName());
						lItem.SubItems.Add(lRes.ProductTypeName);
						lItem.SubItems.Add(lRes.DateArrival.ToString("dd/MM/yyyy"));
						lItem.SubItems.Add(lRes.DateDeparture.ToString("dd/MM/yyyy"));
						lItem.SubItems.Add(lRes.BookedByName);
						// Only the ID is kept, not the reservation; openRes unboxes it with an int
						// cast.
						lItem.Tag = lRes.Row_ReservationID;
						listViewRes.Items.Add(lItem);
					}
				}
			listViewRes.EndUpdate();
			buttonOpen.Enabled = false;
		}

		private void openRes()
		{
			// Nothing happens without a selection or a subscriber.
			if (listViewRes.SelectedItems.Count == 0 || callerOpenResFunc == null) return;
			callerOpenResFunc((int)listViewRes.SelectedItems[0].Tag, false);
			loadRes();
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
