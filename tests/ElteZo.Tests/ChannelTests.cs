/*
 * Tests the channel screens for sync details, unallocated bookings, allocations, cancelled
 * reservations and venue search. Each test signs in through TestStart, then adds reservations,
 * holds, accounts and owners straight into the service's private store. It then constructs and
 * shows a form, drives its private event handlers and reads its private controls through
 * reflection. The lists are checked right after Show, so they are expected to be filled when the
 * form loads. Where a test subscribes a form's static open or refresh callback, it records the IDs
 * or counts passed to it and unsubscribes before closing the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lite2Web;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
	public class ChannelTests
	{
		private static Lite2WebStore store()
		{
			// Reads the private mStore field of the shared AppConfig.LITE2WEB service, so the data
			// added here is the same data the forms query.
			return (Lite2WebStore)typeof(Lite2WebService).GetField("mStore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppConfig.LITE2WEB);
		}

		/// <summary>Puts a reservation into the service's store, as the reservation form would save it.</summary>
		private static SdlReservation res(int pID, int pVenueID, int pRoom, string pLastName, int pInDays)
		{
			// The stay is relative to today: arrival is pInDays away and departure is two days
			// later, so pInDays -1 covers yesterday through tomorrow.
			SdlReservation lRes = new SdlReservation { Row_ReservationID = pID, ChannelID = AppConfig.ChannelID, VenueID = pVenueID, ProductID = pRoom, IsActive = true, DateArrival = DateTime.Today.AddDays(pInDays), DateDeparture = DateTime.Today.AddDays(pInDays + 2) };
			lRes.addContact(new SdlContact { FirstName = "Guest", LastName = pLastName });
			store().Reservations.Add(lRes);
			return lRes;
		}

		/// <summary>
		/// Marks the reservation inactive and sets the cancellation date pDaysAgo before today;
		/// pDaysAgo 10 gives today minus ten days.
		/// </summary>
		private static void cancel(SdlReservation pRes, int pDaysAgo, string pReason)
		{
			pRes.IsActive = false;
			pRes.CancelAmendedDate = DateTime.Today.AddDays(-pDaysAgo);
			pRes.CancelReason = pReason;
			pRes.CancelUser = "Carl CRS";
		}

		/// <summary>
		/// Reads a private instance field by name; a wrong name makes GetField return null, and the
		/// call then throws.
		/// </summary>
		private static T get<T>(object pForm, string pField)
		{
			return (T)pForm.GetType().GetField(pField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pForm);
		}

		/// <summary>
		/// Invokes a private handler directly with a null sender and empty event args, so it runs
		/// as a click would without going through the UI message loop.
		/// </summary>
		private static void call(object pForm, string pHandler)
		{
			pForm.GetType().GetMethod(pHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pForm, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Index 0 is the item's own text, because a ListViewItem's first subitem holds its Text.
		/// </summary>
		private static string[] column(ListView pList, int pColumn)
		{
			return pList.Items.Cast<ListViewItem>().Select(i => i.SubItems[pColumn].Text).ToArray();
		}

		private static void select(ListView pList, string pFirstColumn)
		{
			// First throws if no row has this text. Both Selected and Focused are set, so a
			// handler that reads either one finds the row.
			ListViewItem lItem = pList.Items.Cast<ListViewItem>().First(i => i.Text == pFirstColumn);
			lItem.Selected = lItem.Focused = true;
		}

		/// <summary>
		/// Seeds the sync cases: 101 plain, 103 already web-updated, 107 in temporary storage, 104
		/// and 105 in one CRS group, and 106 at another venue. Only 104, 105 and 106 get holds. The
		/// hold on 104 started 45 minutes ago and 106 is held under user 3.
		/// </summary>
		private static void holdSyncData()
		{
			res(101, 2, 4, "Lee", 5);
			res(103, 2, 5, "Moss", 3).WebUpdated = true;
			res(107, 2, 0, "Temp", 30).IsTempStorage = true;
			res(104, 2, 5, "Fox", 20).CRS_GroupID = 104;
			res(105, 2, 4, "Fox", 20).CRS_GroupID = 104;
			res(106, 3, 7, "Hall", 12);
			store().Holds.Add(new Lite2WebHold { ReservationID = 104, UserID = 2, HeldFrom = DateTime.Now.AddMinutes(-45) });
			store().Holds.Add(new Lite2WebHold { ReservationID = 105, UserID = 2, HeldFrom = DateTime.Now });
			store().Holds.Add(new Lite2WebHold { ReservationID = 106, UserID = 3, HeldFrom = DateTime.Now });
		}

		[Fact]
		public void SyncDetailsListsWaitingAndHeldReservationsReleasesAndOpensOne()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			holdSyncData();
			List<int> lOpened = new List<int>();
			SulSynchronise.OpenResFunc lOpen = (id, exists) => lOpened.Add(id);
			SulSynchronise.callerOpenResFunc += lOpen;
			SulSynchronise lForm = new SulSynchronise();
			lForm.Show();
			ListView lWaiting = get<ListView>(lForm, "listViewTransmitted"), lHeld = get<ListView>(lForm, "listViewHeld");
			// Only 101 is expected as waiting; the web-updated, temporary-storage and held
			// reservations stay out of this list.
			Assert.Equal(new[] { "101" }, column(lWaiting, 0));
			Assert.Equal(new[] { "104", "105" }, column(lHeld, 0));
			Assert.Equal("Carl CRS", lHeld.Items[0].SubItems[7].Text);
			select(lHeld, "105");
			// Dialogs.Run performs the release, answers the dialog with Yes and returns the
			// message texts it saw. Only 105 is selected, yet both group members are expected to
			// leave the held list.
			List<string> lSeen = Dialogs.Run(() => call(lForm, "buttonRelease_Click"), Dialogs.Click("Yes"));
			Assert.Contains("all will be released", lSeen.Single());
			Assert.Empty(lHeld.Items);
			// The released group members join 101 in the waiting list.
			Assert.Equal(new[] { "101", "104", "105" }, column(lWaiting, 0));
			select(lWaiting, "104");
			call(lForm, "listViewTransmitted_DoubleClick");
			// The callback is a static event, so it is removed to keep later tests from recording
			// into this list.
			SulSynchronise.callerOpenResFunc -= lOpen;
			lForm.Close();
			Assert.Equal(new[] { 104 }, lOpened);
		}

		[Fact]
		public void HeldGroupStaysHeldWhenTheUserDeclinesAndOtherUsersHoldsShowOnlyForAll()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			holdSyncData();
			SulSynchronise lForm = new SulSynchronise();
			lForm.Show();
			ListView lHeld = get<ListView>(lForm, "listViewHeld");
			// The hold taken 45 minutes earlier is expected in red and the fresh one is not.
			Assert.Equal(Color.Red, lHeld.Items[0].ForeColor);
			Assert.NotEqual(Color.Red, lHeld.Items[1].ForeColor);
			select(lHeld, "104");
			// Answering No must leave both group members held.
			Dialogs.Run(() => call(lForm, "buttonRelease_Click"), Dialogs.Click("No"));
			Assert.Equal(new[] { "104", "105" }, column(lHeld, 0));
			// Setting Checked alone is expected to reload the list, with no handler called, and to
			// add 106, which is held under user 3.
			get<CheckBox>(lForm, "checkBoxAllUsers").Checked = true;
			Assert.Equal(new[] { "104", "105", "106" }, column(lHeld, 0));
			Assert.Equal("Cleo Clerk", lHeld.Items[2].SubItems[7].Text);
			lForm.Close();
		}

		[Fact]
		public void UnallocatedListsTheChannelsActiveReservationsInTemporaryStorageAndOpensOne()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			res(303, 2, 4, "Reed", 3);
			SdlReservation lCancelled = res(304, 2, 0, "Gone", 8);
			lCancelled.IsTempStorage = true;
			lCancelled.IsActive = false;
			res(305, 1, 0, "Lite", 8).IsTempStorage = true;
			List<int> lOpened = new List<int>();
			SulTempBook.OpenResFunc lOpen = (id, exists) => lOpened.Add(id);
			SulTempBook.callerOpenResFunc += lOpen;
			SulTempBook lForm = new SulTempBook();
			lForm.Show();
			ListView lList = get<ListView>(lForm, "listViewRes");
			// Only IDs 11 and 12 are expected. 303 is not in temporary storage, 304 is inactive
			// and 305 is at venue 1, so none of the reservations added here appears.
			Assert.Equal(new[] { "11", "12" }, column(lList, 0));
			Assert.Equal(new[] { "Mountain Lodge", "River Camp" }, column(lList, 1));
			Assert.Equal(new[] { "Thandi Mokoena", "Pieter van Wyk" }, column(lList, 2));
			select(lList, "12");
			call(lForm, "buttonOpen_Click");
			SulTempBook.callerOpenResFunc -= lOpen;
			lForm.Close();
			Assert.Equal(new[] { 12 }, lOpened);
		}

		private static SulAllocForm openAllocations(int pChannel, int pVenue, int pUser)
		{
			TestStart.SignIn(pChannel, pVenue, pUser);
			foreach (string lName in new[] { "Acme Tours", "Blue Sky Travel" })
			{
				// Account IDs run from the current count, so the first name gets count+1. The
				// owner row links that account to the channel, and carries the venue only on a
				// Lite channel, otherwise 0.
				store().Accounts.Add(new SdlAccount { Row_AccountID = store().Accounts.Count + 1, CompanyName = lName });
				store().Owners.Add(new Lite2WebOwner { Kind = "Account", ID = store().Accounts.Count, ChannelID = pChannel, VenueID = AppConfig.ActiveChannel.IsLiteChannel ? pVenue : 0 });
			}
			SulAllocForm lForm = new SulAllocForm();
			lForm.Show();
			// Every allocation made through allocate uses days 10 to 13 unless a test moves a
			// picker afterwards.
			get<DateTimePicker>(lForm, "dateTimePickerStart").Value = DateTime.Today.AddDays(10);
			get<DateTimePicker>(lForm, "dateTimePickerEnd").Value = DateTime.Today.AddDays(13);
			return lForm;
		}

		private static void allocate(SulAllocForm pForm, string pRoom, string pCompany)
		{
			ListView lRooms = get<ListView>(pForm, "NewAlloclistView");
			// Selects exactly the named room and deselects all others, so the handler sees one
			// row.
			foreach (ListViewItem lItem in lRooms.Items) lItem.Selected = lItem.Text == pRoom;
			ComboBox lCompanies = get<ComboBox>(pForm, "comboBoxCompanies");
			// Matches on display text; First throws if the company is not in the combo box.
			lCompanies.SelectedItem = lCompanies.Items.Cast<AppConfig.ComboBoxItem>().First(c => c.DisplayText == pCompany);
			call(pForm, "Allocatebutton_Click");
		}

		[Fact]
		public void AllocationsAddOneForARoomAndCompanyThenDeleteItAndRefreshTheCalendar()
		{
			int lRefreshed = 0;
			// Counts calls and always returns true. It is subscribed only after the form opens, so
			// any refresh during loading is not counted.
			SulAllocForm.RefreshFunc lRefresh = () => ++lRefreshed > 0;
			SulAllocForm lForm = openAllocations(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			SulAllocForm.callerRefreshFunc += lRefresh;
			get<TextBox>(lForm, "textBoxComment").Text = "Conference";
			allocate(lForm, "Chalet B", "Acme Tours");
			ListView lCurrent = get<ListView>(lForm, "CurAlloclistView");
			Assert.Equal(new[] { "Chalet B - Chalet", "Mountain Lodge", "Acme Tours", "Conference", DateTime.Today.AddDays(10).ToShortDateString(), DateTime.Today.AddDays(13).ToShortDateString(), "7 Days" },
				lCurrent.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
			lCurrent.Items[0].Selected = true;
			call(lForm, "Deletebutton_Click");
			SulAllocForm.callerRefreshFunc -= lRefresh;
			lForm.Close();
			Assert.Empty(lCurrent.Items);
			Assert.Empty(store().Allocations);
			// Two refreshes are expected: one from allocating and one from deleting.
			Assert.Equal(2, lRefreshed);
		}

		[Fact]
		public void AnOverlappingAllocationOfTheSameRoomIsRefusedAndWeeklyOnesRepeat()
		{
			SulAllocForm lForm = openAllocations(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			allocate(lForm, "Room 1", "Acme Tours");
			// Start moves to day 12 while the end stays on day 13, which overlaps the Room 1
			// allocation for days 10 to 13, so the second Room 1 row is expected to be refused.
			get<DateTimePicker>(lForm, "dateTimePickerStart").Value = DateTime.Today.AddDays(12);
			allocate(lForm, "Room 1", "Blue Sky Travel");
			allocate(lForm, "Room 2", "< None >");
			get<RadioButton>(lForm, "radioButtonWeeks").Checked = true;
			get<ComboBox>(lForm, "comboBoxWeeks").SelectedIndex = 1;
			get<ComboBox>(lForm, "comboBoxDays").SelectedIndex = 2;
			// With weeks chosen and the combo indices set, product 3 is expected twice: days 12 to
			// 15 and days 19 to 22, seven days apart.
			allocate(lForm, "Room 3", "Blue Sky Travel");
			ListView lCurrent = get<ListView>(lForm, "CurAlloclistView");
			lForm.Close();
			Assert.Equal(new[] { "Room 1 - Double", "Room 2 - Double", "Room 3 - Family", "Room 3 - Family" }, column(lCurrent, 0));
			Assert.Equal(new[] { "Acme Tours", "< None >", "Blue Sky Travel", "Blue Sky Travel" }, column(lCurrent, 2));
			Assert.Equal(new[] { 12, 19 }, store().Allocations.Where(a => a.ProductID == 3).Select(a => (a.StartDate - DateTime.Today).Days).ToArray());
			Assert.Equal(new[] { 15, 22 }, store().Allocations.Where(a => a.ProductID == 3).Select(a => (a.EndDate - DateTime.Today).Days).ToArray());
		}

		[Fact]
		public void CancelledReservationsListTheVenuesCancellationsSinceTheChosenDateAndOpenOne()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			// Seeds 201 cancelled ten days ago, 202 cancelled 120 days ago, 203 still active and
			// 204 cancelled at venue 3. At first only 201 is expected, so the default start date
			// falls between those two cancellations.
			cancel(res(201, 2, 4, "Lee", 5), 10, "Guest ill");
			cancel(res(202, 2, 5, "Ray", 40), 120, "Flight cancelled");
			res(203, 2, 4, "Moss", 9);
			cancel(res(204, 3, 6, "Fox", 3), 2, "Other venue");
			List<int> lOpened = new List<int>();
			SulCancelledRes.OpenResFunc lOpen = (id, exists) => lOpened.Add(id);
			SulCancelledRes.callerOpenResFunc += lOpen;
			SulCancelledRes lForm = new SulCancelledRes();
			lForm.Show();
			ListView lList = get<ListView>(lForm, "ResListView");
			// These dates use an explicit dd/MM/yyyy format, unlike the allocation rows, which use
			// the culture's short date.
			Assert.Equal(new[] { "201", "Mountain Lodge", "Guest Lee", "Chalet A", DateTime.Today.AddDays(5).ToString("dd/MM/yyyy"), DateTime.Today.AddDays(7).ToString("dd/MM/yyyy"), DateTime.Today.AddDays(-10).ToString("dd/MM/yyyy"), "Guest ill", "Carl CRS" },
				lList.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
			// Moving the start back six months brings in 202; 204 stays out because it belongs to
			// another venue.
			get<DateTimePicker>(lForm, "dateTimePickerStartDate").Value = DateTime.Today.AddMonths(-6);
			Assert.Equal(new[] { "201", "202" }, column(lList, 0));
			select(lList, "202");
			call(lForm, "OpenButton_Click");
			SulCancelledRes.callerOpenResFunc -= lOpen;
			lForm.Close();
			Assert.Equal(new[] { 202 }, lOpened);
		}

		/// <summary>
		/// Departure is arrival plus pNights, so nights 0 gives the same day. An empty province is
		/// used for searches with no province, and column 2 holds the venue names.
		/// </summary>
		private static string[] search(SulBookAtVenueSearch pForm, int pInDays, int pNights, string pProvince, string pVenueType)
		{
			get<DateTimePicker>(pForm, "dateTimePickerArrival").Value = DateTime.Today.AddDays(pInDays);
			get<DateTimePicker>(pForm, "dateTimePickerDeparture").Value = DateTime.Today.AddDays(pInDays + pNights);
			get<ComboBox>(pForm, "ProvincecomboBox").Text = pProvince;
			get<ComboBox>(pForm, "comboBoxVenueType").SelectedItem = pVenueType;
			call(pForm, "buttonSearchVenues_Click");
			return column(get<ListView>(pForm, "listViewVenues"), 2);
		}

		[Fact]
		public void BookAtOtherVenueFindsVenuesWithFreeRooms()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			// Both two-night stays at venue 3 cover tonight: one arrives today and one arrived
			// yesterday.
			res(401, 3, 6, "Lee", 0);
			res(402, 3, 7, "Ray", -1);
			SulBookAtVenueSearch lForm = new SulBookAtVenueSearch();
			lForm.Show();
			Assert.Equal(new[] { "Seaview Guest House", "Mountain Lodge" }, search(lForm, 0, 1, "", "Undefined"));
			ListView lList = get<ListView>(lForm, "listViewVenues");
			Assert.Equal(new[] { "Western Cape", "Cape Town", "Mountain Lodge", "Self Catering", "900.00", "600.00", "www.example.com" },
				lList.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
			lForm.Close();
		}

		[Fact]
		public void VenueSearchHonoursDatesPlaceAndTypeAndIgnoresCancelledAndUnallocatedBookings()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			res(401, 3, 6, "Lee", 0);
			res(402, 3, 7, "Ray", -1);
			res(403, 2, 4, "Moss", 0).IsActive = false;
			res(404, 2, 5, "Moss", 0).IsActive = false;
			// Adds reservations 405 to 407 for rooms 1 to 3 at venue 1, each in temporary storage.
			for (int lRoom = 1; lRoom <= 3; lRoom++) res(404 + lRoom, 1, lRoom, "Temp", 0).IsTempStorage = true;
			SulBookAtVenueSearch lForm = new SulBookAtVenueSearch();
			lForm.Show();
			// The expected venues match the CRS test even with the inactive and temporary-storage
			// bookings added.
			Assert.Equal(new[] { "Seaview Guest House", "Mountain Lodge" }, search(lForm, 0, 1, "", "Undefined"));
			Assert.Equal(new[] { "River Camp" }, search(lForm, 2, 3, "Western Cape", "Game Lodge"));
			Assert.Empty(search(lForm, 0, 1, "", "Game Lodge"));
			Assert.Empty(search(lForm, 2, 3, "Gauteng", "Undefined"));
			// A zero-night search five days ahead is expected to return no venues.
			Assert.Empty(search(lForm, 5, 0, "", "Undefined"));
			lForm.Close();
		}
	}
}
