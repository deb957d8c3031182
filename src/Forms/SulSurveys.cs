/*
 * Builds the whole list in the constructor. It loads the active venue's reservations up to today,
 * keeps the departed ones, sorts them by departure with the latest first, and shows one row per
 * reservation with its survey state, followed by a count line.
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
	///     The venue's departed reservations (of one guest, or all: -1), latest first, and whether each one's guest survey
	///     went out or is left for an employee to complete.
	/// </summary>
	public partial class SulSurveys : Form
	{
		public SulSurveys(int pContactID)
		{
			InitializeComponent();
			List<SdlReservation> lDeparted = new List<SdlReservation>();
			byte[] lBuffer = null;
			// Keeps active reservations that are not in temporary storage and whose departure date
			// is today or earlier; a pContactID of zero or less keeps every guest, otherwise the
			// contact must be among the reservation's contacts.
			if (AppConfig.LITE2WEB.LoadAllReservations(DateTime.MinValue, DateTime.Today, AppConfig.ActiveVenueID, ref lBuffer))
				foreach (SdlReservation lRes in (SdlReservation[])new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer)))
					if (lRes.IsActive && !lRes.IsTempStorage && lRes.DateDeparture.Date <= DateTime.Today
						&& (pContactID <= 0 || (lRes.Contacts != null && Array.Exists(lRes.Contacts, c => c != null && c.Row_ContactID == pContactID))))
						lDeparted.Add(lRes);
			// Comparing b to a sorts in descending order, so the latest departure comes first.
			lDeparted.Sort((a, b) => b.DateDeparture.CompareTo(a.DateDeparture));
			int lSent = 0;
			listViewSurveys.BeginUpdate();
			foreach (SdlReservation lRes in lDeparted)
			{
				SdlContact lGuest = lRes.GetMainContact();
				ListViewItem lItem = new ListViewItem(lRes.Row_ReservationID.ToString());
				lItem.SubItems.Add(lGuest.getDisplayName());
				lItem.SubItems.Add(lGuest.Email);
				lItem.SubItems.Add(lRes.DateArrival.ToString("dd MMM yyyy"));
				lItem.SubItems.Add(lRes.DateDeparture.ToString("dd MMM yyyy"));
				lItem.SubItems.Add(lRes.SurveyUploaded ? "Sent" : "Not sent");
				lItem.SubItems.Add(lRes.SurveyManualControl ? "Employee" : "Guest");
				listViewSurveys.Items.Add(lItem);
				if (lRes.SurveyUploaded) lSent++;
			}
			listViewSurveys.EndUpdate();
			labelCount.Text = lDeparted.Count + " departed reservation(s), " + lSent + " survey(s) sent";
			// When pContactID is positive, every listed reservation contains that contact, so the
			// latest one supplies the guest name for the title.
			if (pContactID > 0 && lDeparted.Count > 0) Text += " - " + Array.Find(lDeparted[0].Contacts, c => c != null && c.Row_ContactID == pContactID).getDisplayName();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
