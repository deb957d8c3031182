/*
 * Books rooms either from the form's own controls (dates, room-type filter, occupant counts, rate
 * and ticked free rooms) or from a list of ReservationInfo values passed in, which locks those
 * controls. On save, both paths produce one list. Every room in it is checked for clashes before
 * any is saved. Each room is then saved, grouped under the first and charged. The static events
 * then pass each saved reservation to subscribers and ask for one refresh. mIgnoreEvents keeps
 * control events from reloading rooms while the constructors fill the form and while a date
 * handler corrects the departure date.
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
	///     Books new reservations: the dates, a room type, the free room(s), the guest and the rate (the ribbon's "New"), or
	///     the rooms a quick booking chose; saves them (several rooms as a group under the first) and tells the calendar.
	/// </summary>
	public partial class SulNewReservationWizzard : Form
	{
		/// <summary>A room to book: its stay, occupants, booker and prices a day.</summary>
		public struct ReservationInfo
		{
			public int VenueID;
			public int ProductID;
			public int ProductTypeID;
			public string ProductTypeName;
			public DateTime DateArrival;
			public DateTime DateDeparture;
			public short Adults;
			public short Child1;
			public short Child2;
			public short Child3;
			public int ReservationStatusID;
			public string BookedByName;
			public string PayByName;
			public int RateNameID;
			public decimal PricePerDaySingle;
			public decimal PricePerDaySharing;
			public decimal PricePerDayExtraAdult;
			public decimal PricePerDayChild1;
			public decimal PricePerDayChild2;
			public decimal PricePerDayChild3;
			public decimal PricePerDayUnit;

			/// <summary>A night from today at the active venue for two adults, provisional, booked and paid by the guest, no rate yet.</summary>
			public void Initialise()
			{
				VenueID = AppConfig.ActiveVenueID;
				// -1 means no room, type or rate has been chosen yet. rateText marks any
				// RateNameID not above zero as custom, and chosenRooms downloads prices only for
				// an id above zero.
				ProductID = ProductTypeID = RateNameID = -1;
				ProductTypeName = "";
				DateArrival = DateTime.Today;
				DateDeparture = DateTime.Today.AddDays(1);
				Adults = 2;
				Child1 = Child2 = Child3 = 0;
				ReservationStatusID = 0;
				BookedByName = PayByName = "<Guest>";
				// Prices stay zero until chosenRooms copies them from the downloaded rate.
				PricePerDaySingle = PricePerDaySharing = PricePerDayExtraAdult = PricePerDayChild1 = PricePerDayChild2 = PricePerDayChild3 = PricePerDayUnit = 0;
			}
		}

		public delegate void AddReservationFunc(SdlReservation pRes);
		public delegate bool RefreshFunc();
		/// <summary>
		/// These events are static, so subscribers are shared by every instance. buttonSave_Click
		/// raises the first once per saved reservation and the second once after all of them.
		/// </summary>
		public static event AddReservationFunc callerAddReservationFunc;
		public static event RefreshFunc callerRefreshFunc;

		/// <summary>
		/// Only the second constructor sets this list. When it is null, saving builds the list from
		/// the ticked rooms instead.
		/// </summary>
		private ArrayList mReservationInfos;
		private SdlContact mContact;
		/// <summary>
		/// Starts true, so picker and combo changes made during construction do not call loadRooms
		/// early. The second constructor never clears it, so its date handlers and loadRooms always
		/// return at once.
		/// </summary>
		private bool mIgnoreEvents = true;

		/// <summary>The ribbon's new booking: everything is chosen here.</summary>
		public SulNewReservationWizzard()
		{
			InitializeComponent();
			labelChild1.Text = AppConfig.ActiveVenue.Child1Text;
			labelChild2.Text = AppConfig.ActiveVenue.Child2Text;
			labelChild3.Text = AppConfig.ActiveVenue.Child3Text;
			dateTimePickerArrival.Value = DateTime.Today;
			dateTimePickerDeparture.Value = DateTime.Today.AddDays(1);
			AppConfig.ComboBoxItem lItem = new AppConfig.ComboBoxItem();
			lItem.ID = -1;
			lItem.DisplayText = "<All room types>";
			comboBoxRoomType.Items.Add(lItem);
			// The first entry has ID -1, which loadRooms treats as no type filter because it
			// filters only on a positive ID.
			comboBoxRoomType.SelectedIndex = 0;
			if (SdlCache.RoomTypes != null)
				foreach (SdlRoomType lType in SdlCache.RoomTypes)
				{
					lItem.ID = lType.ProductTypeID;
					lItem.DisplayText = lType.ProductTypeName;
					comboBoxRoomType.Items.Add(lItem);
				}
			if (SdlCache.RateNames != null)
				foreach (SdhRateName lName in SdlCache.RateNames)
				{
					if (!lName.IsActive) continue;
					lItem.ID = lName.RateNameID;
					lItem.DisplayText = lName.Name;
					comboBoxRate.Items.Add(lItem);
					// The first active rate is selected when nothing is selected yet, and the
					// default rate replaces it when it appears. For active rates A then B, with B
					// the default, A is selected first and then B.
					if (lName.RateNameID == SdlCache.DefaultRateNameID || comboBoxRate.SelectedIndex < 0) comboBoxRate.SelectedItem = lItem;
				}
			// Events are enabled only now that both combos are filled, and the free rooms are then
			// loaded once.
			mIgnoreEvents = false;
			loadRooms();
		}

		/// <summary>The quick booking's rooms (ReservationInfo items) for the dates and guest it chose.</summary>
		public SulNewReservationWizzard(ArrayList pReservationInfos, DateTime pArrive, DateTime pDepart, SdlContact pContact)
		{
			InitializeComponent();
			mReservationInfos = pReservationInfos;
			dateTimePickerArrival.Value = pArrive;
			dateTimePickerDeparture.Value = pDepart;
			// The dates, filters, occupants and rate come from the caller's list, so they are
			// locked, and rooms have no checkboxes because nothing is picked here.
			dateTimePickerArrival.Enabled = dateTimePickerDeparture.Enabled = comboBoxRoomType.Enabled = comboBoxRate.Enabled = false;
			textBoxAdults.Enabled = textBoxChild1.Enabled = textBoxChild2.Enabled = textBoxChild3.Enabled = false;
			listViewRooms.CheckBoxes = false;
			foreach (ReservationInfo lInfo in pReservationInfos)
			{
				// Each row shows the name, adults plus the total of the three child counts, and
				// the price. For example, 2 adults, 1 child of the first kind and 1 of the third
				// show as "2 + 2".
				ListViewItem lItem = new ListViewItem(new string[] { lInfo.ProductTypeName, lInfo.Adults + " + " + (lInfo.Child1 + lInfo.Child2 + lInfo.Child3), rateText(lInfo) });
				listViewRooms.Items.Add(lItem);
			}
			// The contact may be null, and saving then asks for one to be chosen with the guest
			// button.
			showContact(pContact);
		}

		private static string rateText(ReservationInfo pInfo)
		{
			// Shows the unit price when it is non-zero and the sharing price otherwise, to two
			// decimals. For example, unit 0 and sharing 450 give the currency symbol followed by
			// "450.00", with " (custom)" added when RateNameID is not above zero.
			return SdlCache.CurrencySymbol + " " + (pInfo.PricePerDayUnit != 0 ? pInfo.PricePerDayUnit : pInfo.PricePerDaySharing).ToString("0.00") + (pInfo.RateNameID > 0 ? "" : " (custom)");
		}

		private void showContact(SdlContact pContact)
		{
			mContact = pContact;
			textBoxGuest.Text = pContact == null ? "" : pContact.getDisplayName();
		}

		/// <summary>Lists the venue's rooms of the chosen type that are free over the stay.</summary>
		private void loadRooms()
		{
			if (mIgnoreEvents) return;
			listViewRooms.BeginUpdate();
			listViewRooms.Items.Clear();
			int lTypeID = ((AppConfig.ComboBoxItem)comboBoxRoomType.SelectedItem).ID;
			byte[] lBuffer = null;
			// The call fills lBuffer with a serialized ArrayList of free rooms. When it returns
			// false, the list stays empty.
			if (AppConfig.LITE2WEB.GetAvailableRooms(AppConfig.ActiveVenueID, dateTimePickerArrival.Value.Date, dateTimePickerDeparture.Value.Date, ref lBuffer))
				foreach (SdlVenues.availProd lRoom in (ArrayList)new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer)))
				{
					if (lTypeID > 0 && lRoom.ProductTypeID != lTypeID) continue;
					ListViewItem lItem = new ListViewItem(new string[] { lRoom.ProductName + " - " + lRoom.ProductTypeName, "", "" });
					// The Tag keeps the free-room record that chosenRooms reads back for each
					// ticked row.
					lItem.Tag = lRoom;
					listViewRooms.Items.Add(lItem);
				}
			listViewRooms.EndUpdate();
		}

		private void dateTimePickerArrival_ValueChanged(object sender, EventArgs e)
		{
			if (mIgnoreEvents) return;
			mIgnoreEvents = true;
			// Departure is kept at least one day after arrival. The flag stops the departure
			// change from re-entering the handler, so rooms load once. For example, moving arrival
			// to the 10th while departure is the 9th sets departure to the 11th.
			if (dateTimePickerDeparture.Value.Date <= dateTimePickerArrival.Value.Date) dateTimePickerDeparture.Value = dateTimePickerArrival.Value.Date.AddDays(1);
			mIgnoreEvents = false;
			loadRooms();
		}

		private void dateTimePickerDeparture_ValueChanged(object sender, EventArgs e)
		{
			if (mIgnoreEvents) return;
			mIgnoreEvents = true;
			// A departure set on or before the arrival date is pushed to the day after arrival.
			if (dateTimePickerDeparture.Value.Date <= dateTimePickerArrival.Value.Date) dateTimePickerDeparture.Value = dateTimePickerArrival.Value.Date.AddDays(1);
			mIgnoreEvents = false;
			loadRooms();
		}

		private void comboBoxRoomType_SelectedIndexChanged(object sender, EventArgs e)
		{
			loadRooms();
		}

		private void buttonGuest_Click(object sender, EventArgs e)
		{
			// Passes the current contact's ID, or -1 when none is chosen.
			SulSearchContactForm lForm = new SulSearchContactForm(mContact == null ? -1 : mContact.Row_ContactID, -1);
			lForm.ShowDialog(this);
			// Only an OK result replaces the contact; cancelling keeps the previous one.
			if (lForm.DialogResult == DialogResult.OK) showContact(lForm.Contact);
		}

		private static short count(TextBox pBox)
		{
			short lCount;
			// Text that is empty, not a number, outside the short range, zero or negative counts
			// as 0. For example, "3" gives 3, while "-1" and "abc" give 0.
			return short.TryParse(pBox.Text.Trim(), out lCount) && lCount > 0 ? lCount : (short)0;
		}

		/// <summary>The rooms ticked, for the dates, occupants and rate chosen (the rate's values for the room's type on the arrival day).</summary>
		private ArrayList chosenRooms()
		{
			ArrayList lInfos = new ArrayList();
			// -1 when no rate is selected, which skips the download, so prices stay zero.
			int lRateNameID = comboBoxRate.SelectedItem == null ? -1 : ((AppConfig.ComboBoxItem)comboBoxRate.SelectedItem).ID;
			DateTime lArrive = dateTimePickerArrival.Value.Date;
			SdhRate lRate = new SdhRate();
			byte[] lBuffer = null;
			// Only the arrival month's rates are fetched. The prices of the arrival day alone are
			// stored as the per-day prices for the whole stay.
			if (lRateNameID > 0 && AppConfig.LITE2WEB.DownloadVenueMonthRates(AppConfig.ActiveVenueID, AppConfig.ChannelID, lArrive.Month, lArrive.Year, lRateNameID, ref lBuffer))
				lRate = (SdhRate)new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer));
			foreach (ListViewItem lItem in listViewRooms.CheckedItems)
			{
				SdlVenues.availProd lRoom = (SdlVenues.availProd)lItem.Tag;
				ReservationInfo lInfo = new ReservationInfo();
				lInfo.Initialise();
				lInfo.ProductID = lRoom.ProductID;
				lInfo.ProductTypeID = lRoom.ProductTypeID;
				lInfo.ProductTypeName = lRoom.ProductName + " - " + lRoom.ProductTypeName;
				lInfo.DateArrival = lArrive;
				lInfo.DateDeparture = dateTimePickerDeparture.Value.Date;
				// The same occupant counts and rate apply to every ticked room.
				lInfo.Adults = count(textBoxAdults);
				lInfo.Child1 = count(textBoxChild1);
				lInfo.Child2 = count(textBoxChild2);
				lInfo.Child3 = count(textBoxChild3);
				lInfo.RateNameID = lRateNameID;
				if (lRate.mRateVals != null)
					foreach (SdhRate.RateValues lVals in lRate.mRateVals)
					{
						// Only the first rate entry matching the room's type is used; the break
						// after the switch ends the search.
						if (lVals.mProductTypeID != lRoom.ProductTypeID) continue;
						// Rate arrays are indexed from zero by day of month, so arrival on the
						// 15th reads index 14.
						int lDay = lArrive.Day - 1;
						switch (lVals.mRateType)
						{
							case SdhRate.RateType.OccupancyBased:
								lInfo.PricePerDaySingle = lVals.mSingle[lDay];
								lInfo.PricePerDaySharing = lVals.mSharing[lDay];
								lInfo.PricePerDayExtraAdult = lVals.mExtraAdult[lDay];
								lInfo.PricePerDayChild1 = lVals.mChild1[lDay];
								lInfo.PricePerDayChild2 = lVals.mChild2[lDay];
								lInfo.PricePerDayChild3 = lVals.mChild3[lDay];
								break;
							case SdhRate.RateType.PerPerson:
								// For per-person rates, the adult price fills single, sharing and
								// extra adult alike.
								lInfo.PricePerDaySingle = lInfo.PricePerDaySharing = lInfo.PricePerDayExtraAdult = lVals.mAdultpp[lDay];
								lInfo.PricePerDayChild1 = lVals.mChild1pp[lDay];
								lInfo.PricePerDayChild2 = lVals.mChild2pp[lDay];
								lInfo.PricePerDayChild3 = lVals.mChild3pp[lDay];
								break;
							default:
								// Any other rate type sets only the unit price, which rateText
								// then shows.
								lInfo.PricePerDayUnit = lVals.mUnit[lDay];
								break;
						}
						break;
					}
				lInfos.Add(lInfo);
			}
			return lInfos;
		}

		private static byte[] serialize(object pItem)
		{
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, pItem);
			return lStream.ToArray();
		}

		private SdlReservation newReservation(ReservationInfo pInfo)
		{
			SdlReservation lRes = new SdlReservation();
			// -1 marks a reservation that is unsaved and ungrouped. buttonSave_Click fills in the
			// group fields once the first room has its ID.
			lRes.Row_ReservationID = lRes.ReservationID = lRes.CRS_GroupID = lRes.CRS_GlobalGroupID = lRes.GroupFolio = -1;
			lRes.ChannelID = AppConfig.ChannelID;
			lRes.VenueID = pInfo.VenueID;
			lRes.ProductID = pInfo.ProductID;
			lRes.ProductTypeID = pInfo.ProductTypeID;
			lRes.ProductTypeName = pInfo.ProductTypeName;
			lRes.DateArrival = pInfo.DateArrival;
			lRes.DateDeparture = pInfo.DateDeparture;
			lRes.TimeArive = SdlCache.TimeArrive;
			lRes.TimeDepart = SdlCache.TimeDepart;
			lRes.Adults = pInfo.Adults;
			lRes.Child1 = pInfo.Child1;
			lRes.Child2 = pInfo.Child2;
			lRes.Child3 = pInfo.Child3;
			lRes.ReservationStatusID = pInfo.ReservationStatusID;
			lRes.BookedByName = pInfo.BookedByName;
			lRes.PayByName = pInfo.PayByName;
			lRes.RateNameID = pInfo.RateNameID;
			lRes.PricePerDaySingle = pInfo.PricePerDaySingle;
			lRes.PricePerDaySharing = pInfo.PricePerDaySharing;
			lRes.PricePerDayExtraAdult = pInfo.PricePerDayExtraAdult;
			lRes.PricePerDayChild1 = pInfo.PricePerDayChild1;
			lRes.PricePerDayChild2 = pInfo.PricePerDayChild2;
			lRes.PricePerDayChild3 = pInfo.PricePerDayChild3;
			lRes.PricePerDayUnit = pInfo.PricePerDayUnit;
			lRes.CreatedBy = SdlCache.ActiveUser.DisplayName;
			lRes.DepositPerc = SdlCache.ConfirmationDepositPercentage;
			// mContact must be set; buttonSave_Click refuses to save without it before this runs.
			lRes.addContact(mContact);
			return lRes;
		}

		private static bool isGuest(string pAccount)
		{
			// Null, blank or "<Guest>" counts as the guest. Initialise sets both names to
			// "<Guest>", so its defaults count as the guest.
			return pAccount == null || pAccount.Trim() == "" || pAccount == "<Guest>";
		}

		/// <summary>
		///     Saves a reservation a room (several rooms as a group whose master is the first), charges their stays at their
		///     rates and tells the calendar; refused when a room has been taken for the dates meanwhile.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e)
		{
			// A list passed to the constructor takes precedence over the ticked rooms.
			ArrayList lInfos = mReservationInfos ?? chosenRooms();
			if (lInfos.Count == 0)
			{
				MessageBox.Show(this, "At least one room must be selected !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (mContact == null)
			{
				MessageBox.Show(this, "A contact must be specified !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Every room is checked before any is saved, so one clash stops the whole batch with
			// nothing written.
			foreach (ReservationInfo lInfo in lInfos)
				if (AppConfig.LITE2WEB.countNumerOFReservationsOnProduct(lInfo.DateArrival, lInfo.DateDeparture, lInfo.ProductID, lInfo.VenueID, -1) > 0)
				{
					MessageBox.Show(this, lInfo.ProductTypeName + " is already booked for these dates.\nPlease choose another room.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			Cursor = Cursors.WaitCursor;
			ArrayList lSaved = new ArrayList();
			string lFolios = "";
			foreach (ReservationInfo lInfo in lInfos)
			{
				SdlReservation lRes = newReservation(lInfo);
				// Rooms after the first join the master's group, using the ID it got when saved
				// and the group name set on it.
				if (lSaved.Count > 0)
				{
					SdlReservation lMaster = (SdlReservation)lSaved[0];
					lRes.CRS_GroupID = lRes.GroupFolio = lMaster.Row_ReservationID;
					lRes.GroupName = lMaster.GroupName;
				}
				int lID = -1;
				// lID receives the new reservation's ID. On failure the loop stops, but rooms
				// saved before it are still passed to the events.
				if (!AppConfig.LITE2WEB.SaveReservation(serialize(lRes), SdlCache.ActiveUser.Held_UserID, ref lID))
				{
					Cursor = Cursors.Default;
					MessageBox.Show(this, "The reservation for " + lInfo.ProductTypeName + " could not be saved.", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
				}
				lRes.Row_ReservationID = lID;
				// The first room goes into the recent folios. With several rooms, it is saved
				// again as its own group master. For example, a master saved as 101 gets group 101
				// and the contact's last name, or "Unspecified", and the later rooms get group 101
				// too.
				if (lSaved.Count == 0)
				{
					AppConfig.addRecentFolio(lID, lRes.VenueID, mContact.FirstName, mContact.LastName, SdlCache.ActiveUser.UserID);
					if (lInfos.Count > 1)
					{
						lRes.CRS_GroupID = lRes.GroupFolio = lID;
						lRes.GroupName = String.IsNullOrEmpty(mContact.LastName) ? "Unspecified" : mContact.LastName;
						AppConfig.LITE2WEB.SaveReservation(serialize(lRes), SdlCache.ActiveUser.Held_UserID, ref lID);
					}
				}
				string lMessage;
				// The guest flag comes from the booker and the account flag from the payer,
				// together with the venue's tax and levy settings.
				AppConfig.LITE2WEB.ChargeAccommodation1(serialize(lRes), isGuest(lRes.BookedByName), !isGuest(lRes.PayByName), AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ActiveVenueID, AppConfig.ChannelID,
					SdlCache.ActiveUser.UserID, SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(), SdlCache.Levy1Name, SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage,
					SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol, out lMessage);
				lSaved.Add(lRes);
				// Builds the folio list shown at the end, such as "101, 102, 103".
				lFolios += (lFolios.Length > 0 ? ", " : "") + lID;
			}
			foreach (SdlReservation lRes in lSaved)
				if (callerAddReservationFunc != null) callerAddReservationFunc(lRes);
			if (callerRefreshFunc != null) callerRefreshFunc();
			Cursor = Cursors.Default;
			// When even the first save failed, the form stays open after the error.
			if (lSaved.Count == 0) return;
			MessageBox.Show(this, (lSaved.Count > 1 ? "Reservations saved, folios " : "Reservation saved, folio ") + lFolios + ".", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
