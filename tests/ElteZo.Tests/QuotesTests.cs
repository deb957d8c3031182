/*
 * Exercises quotes, the waitlist, room availability, groups and the custom-rate form, against a
 * session opened by TestStart.SignIn at the start of each test. The service calls on
 * AppConfig.LITE2WEB take and return byte buffers, so ser and des wrap every exchange in
 * BinaryFormatter. Tests that drive forms pass Dialogs.Run a list of handlers, which run in the
 * order the forms appear, and capture texts from them for later assertions. The helpers book,
 * rates and free seed or read data by day offsets from Arrive. The expected IDs assume the first
 * quote saved in a test gets ID 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
	public class QuotesTests
	{
		/// <summary>
		/// Base day for every offset passed to book and free, and for the stays of the quotes built
		/// here.
		/// </summary>
		static readonly DateTime Arrive = new DateTime(2027, 3, 10);

		/// <summary>
		/// Turns an object into the byte form that the LITE2WEB calls accept.
		/// </summary>
		static byte[] ser(object pItem)
		{
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, pItem);
			return lStream.ToArray();
		}

		/// <summary>
		/// Reads back an object from a buffer; the cast throws if the buffer holds a different
		/// type.
		/// </summary>
		static T des<T>(byte[] pBuffer)
		{
			return (T)new BinaryFormatter().Deserialize(new MemoryStream(pBuffer));
		}

		/// <summary>
		/// Saves a new reservation (Row_ReservationID -1) for a room and returns the ID written
		/// back through the ref. For example, book(1, 1, 1) holds room 1 from Arrive+1 to Arrive+2,
		/// which is one night. The Assert makes a failed save fail the calling test.
		/// </summary>
		static int book(int pRoom, int pFrom, int pNights, bool pActive = true, int pGroupID = 0)
		{
			SdlReservation lRes = new SdlReservation { Row_ReservationID = -1, ChannelID = AppConfig.ChannelID, VenueID = AppConfig.ActiveVenueID, ProductID = pRoom, IsActive = pActive, Adults = 2,
				DateArrival = Arrive.AddDays(pFrom), DateDeparture = Arrive.AddDays(pFrom + pNights), CRS_GroupID = pGroupID };
			int lID = -1;
			Assert.True(AppConfig.LITE2WEB.SaveReservation(ser(lRes), SdlCache.ActiveUser.Held_UserID, ref lID));
			return lID;
		}

		static SdhQuote.SdhQuoteProduct room(int pRoom, short pAdults, short pChild1 = 0)
		{
			return new SdhQuote.SdhQuoteProduct { ProductID = pRoom, Adults = pAdults, Child1 = pChild1 };
		}

		/// <summary>
		/// Seeds the buffer with a serialized empty transaction before the call. An empty array
		/// comes back when the call reports false, so "no charges" can be asserted after a delete.
		/// </summary>
		static SdlQuoteTransaction[] charges(int pQuoteID)
		{
			byte[] lBuffer = ser(new SdlQuoteTransaction());
			return AppConfig.LITE2WEB.GetQuoteTransactions(ref lBuffer, pQuoteID) ? des<List<SdlQuoteTransaction>>(lBuffer).ToArray() : new SdlQuoteTransaction[0];
		}

		/// <summary>
		/// Lists each room free between the two day offsets as "name type", for example "Room 2
		/// Double".
		/// </summary>
		static string[] free(int pFrom, int pTo)
		{
			byte[] lBuffer = null;
			Assert.True(AppConfig.LITE2WEB.GetAvailableRooms(AppConfig.ActiveVenueID, Arrive.AddDays(pFrom), Arrive.AddDays(pTo), ref lBuffer));
			return des<ArrayList>(lBuffer).Cast<SdlVenues.availProd>().Select(p => p.ProductName + " " + p.ProductTypeName).ToArray();
		}

		/// <summary>
		/// Searches every nested control of the form by Name; First throws when no control has that
		/// name.
		/// </summary>
		static T control<T>(Form pForm, string pName) where T : Control
		{
			return (T)Dialogs.AllControls(pForm).First(c => c.Name == pName);
		}

		/// <summary>
		/// Uploads one month of rates for rate name 1 at venue 1: type 1 is occupancy based (single
		/// 800, sharing 500 except 600 at index 10), and type 2 is priced per unit at 1500. The
		/// expected quote figures below track these values, for example levies of 10 and 12 for a
		/// two-adult Double over its two nights.
		/// </summary>
		static void rates()
		{
			SdhRate.RateValues lDouble = new SdhRate.RateValues { mRateNameID = 1, mVenueID = 1, mProductTypeID = 1, mRateType = SdhRate.RateType.OccupancyBased, mMonth = 3, mYear = 2027 };
			SdhRate.RateValues lFamily = new SdhRate.RateValues { mRateNameID = 1, mVenueID = 1, mProductTypeID = 2, mRateType = SdhRate.RateType.PerUnit, mMonth = 3, mYear = 2027 };
			for (int d = 0; d < 31; d++)
			{
				lDouble.mSingle[d] = 800;
				lDouble.mSharing[d] = d == 10 ? 600 : 500;
				lFamily.mUnit[d] = 1500;
			}
			Assert.True(AppConfig.LITE2WEB.UploadMonthRates(ser(new SdhRate { mRateVals = new[] { lDouble, lFamily } })));
		}

		/// <summary>
		/// Calls a private instance handler by reflection. The method is matched on the runtime
		/// types of the arguments, which is how handlers that setting a property in code would not
		/// raise get reached.
		/// </summary>
		static void invoke(object pForm, string pMethod, params object[] pArgs)
		{
			pForm.GetType().GetMethod(pMethod, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, pArgs.Select(a => a.GetType()).ToArray(), null).Invoke(pForm, pArgs);
		}

		[Fact]
		public void AQuoteForTwoRoomsIsSavedListedReopenedAndReservedIntoAGroup()
		{
			// Every test signs in first, because the service calls and caches below depend on the
			// active channel, venue and user.
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			rates();
			SuhQuotes lList = new SuhQuotes(false);
			string lListed = null, lReopened = null, lRefused = null;
			int lBooked = 0;
			// Joins the first six columns of each quote row with commas, and the rows with
			// semicolons.
			Func<Form, string> rows = f => string.Join(";", control<ListView>(f, "listViewQuotes").Items.Cast<ListViewItem>().Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(6).Select(c => c.Text))));
			// Each handler after the first takes the next form shown: the quote list, the new
			// quote, the message box its first OK raises, the quote opened by the first Open, the
			// quote opened by the second Open, and then the room chooser that Reserve opens.
			List<string> lSeen = Dialogs.Run(() => lList.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				Dialogs.Click("New")(f);
				lListed = rows(f);
				control<ListView>(f, "listViewQuotes").Items[0].Selected = true;
				Dialogs.Click("Open")(f);
				control<ListView>(f, "listViewQuotes").Items[0].Selected = true;
				Dialogs.Click("Open")(f);
				Dialogs.Click("Close")(f);
			}), q => q.BeginInvoke((MethodInvoker)delegate
			{
				// OK is pressed before any name is typed, so the "Last Name" message is raised and
				// closed by the m handler.
				Dialogs.Click("OK")(q);
				lRefused = q.Visible + " " + control<TabControl>(q, "QuoteTabControl").SelectedTab.Name;
				control<TextBox>(q, "FirstNameTextbox").Text = "John";
				control<TextBox>(q, "LastNameTextbox").Text = "Walker";
				control<DateTimePicker>(q, "ArrivalDateTimePicker").Value = Arrive;
				control<DateTimePicker>(q, "DepartureDateTimePicker").Value = Arrive.AddDays(2);
				// Setting Value in code does not raise CloseUp, so the handler that reacts to the
				// arrival date is called directly.
				invoke(q, "ArrivalDateTimePicker_CloseUp", q, EventArgs.Empty);
				// Raises Validating on the children, so the values typed in code reach their
				// handlers before the tab changes.
				q.ValidateChildren();
				control<TabControl>(q, "QuoteTabControl").SelectedIndex = 1;
				ListView lRooms = control<ListView>(q, "AccomProductsListView");
				lRooms.Items[0].Checked = true;
				lRooms.Items[2].Checked = true;
				control<TextBox>(q, "GroupNameTextBox").Text = "Walker Family";
				q.ValidateChildren();
				control<TabControl>(q, "QuoteTabControl").SelectedIndex = 2;
				// Passenger counts live in the form's private mDataTable. Column 3 gets 2 and 4
				// adults for the two checked rooms, and the group assertion later reads these back
				// as Adults.
				System.Data.DataTable lPax = (System.Data.DataTable)q.GetType().GetField("mDataTable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(q);
				lPax.Rows[0][3] = 2;
				lPax.Rows[1][3] = 4;
				// MouseLeave is invoked directly so that the form reacts to the grid edits made
				// above.
				invoke(q, "PaxDataGrid_MouseLeave", q, EventArgs.Empty);
				control<TabControl>(q, "QuoteTabControl").SelectedIndex = 3;
				Dialogs.Click("OK")(q);
			}), m => m.Close(), q => q.BeginInvoke((MethodInvoker)delegate
			{
				control<TabControl>(q, "QuoteTabControl").SelectedIndex = 3;
				lReopened = control<TextBox>(q, "LastNameTextbox").Text + " " + control<ListView>(q, "AccomProductsListView").CheckedItems.Count + " " + control<TextBox>(q, "TotalDueTextBox").Text.Trim() + " "
					+ string.Join(",", control<ListView>(q, "TranListView").Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.SubItems[2].Text));
				Dialogs.Click("Cancel")(q);
			}), q => q.BeginInvoke((MethodInvoker)delegate
			{
				// Room 1 is booked for the second night of the stay just before Reserve, so
				// reserving has to ask for another room. Picking the first room listed puts those
				// guests in room 2, as the group assertion expects ("2 2 Walker 1").
				lBooked = book(1, 1, 1);
				Dialogs.Click("Reserve")(q);
			}), c => c.BeginInvoke((MethodInvoker)delegate
			{
				control<ListView>(c, "listViewRooms").Items[0].Selected = true;
				Dialogs.Click("Use Room")(c);
			}));
			// After the refused OK the quote form is still visible and still on the guest tab.
			Assert.Equal("True GuestTabPage", lRefused);
			Assert.Contains(lSeen, s => s.Contains("Please enter the Last Name !"));
			Assert.Equal("1,John Walker,Walker Family,10 Mar 2027,12 Mar 2027,2", lListed);
			// The reopened quote shows both checked rooms, a total of 5200.00, and two charges for
			// each room.
			Assert.Equal("Walker 2 5200.00 Room 1:2,Room 3:2", lReopened);
			Assert.Contains(lSeen, s => s.StartsWith("Reservation Details - Folio #"));
			byte[] lBuffer = null;
			// Once reserved, the quote no longer loads.
			Assert.False(AppConfig.LITE2WEB.LoadQuote(1, ref lBuffer));
			// The group is loaded by the ID that follows the reservation booked in the last quote
			// handler, so it is the first reservation the Reserve step created.
			Assert.True(AppConfig.LITE2WEB.LoadGroup(lBooked + 1, ref lBuffer));
			Assert.Equal(new[] { "2 2 Walker 1", "3 4 Walker 1" }, des<SdlReservation[]>(lBuffer).Select(r => r.ProductID + " " + r.Adults + " " + r.Contacts[0].LastName + " " + r.VenueID));
			Assert.True(AppConfig.LITE2WEB.FindContacts("John Walker", true, AppConfig.ChannelID, AppConfig.ActiveVenueID, ref lBuffer));
			// Exactly one contact matches the name, so reserving did not add a second copy of the
			// guest.
			Assert.Single(des<SdlContact[]>(lBuffer));
		}

		[Fact]
		public void ARoomTakenWhenAQuoteIsReservedGoesAloneOnTheWaitlist()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			rates();
			int lGuest = 0;
			// The quote holds rooms 1 to 3 with two adults each over two nights. Room 1 is then
			// booked for the second night, so only room 1 clashes.
			Assert.True(AppConfig.LITE2WEB.SaveContact(ser(new SdlContact { FirstName = "John", LastName = "Walker" }), ref lGuest));
			Assert.True(AppConfig.LITE2WEB.SaveQuote(ser(new SdhQuote(-1) { VenueID = 1, RateNameID = 1, ContactID = lGuest, GroupName = "Walker Family", DateArrival = Arrive, DateDeparture = Arrive.AddDays(2),
				AccProducts = new List<SdhQuote.SdhQuoteProduct> { room(1, 2), room(2, 2), room(3, 2) } })));
			book(1, 1, 1);
			// The room chooser that Reserve raises is answered with Waitlist.
			Dialogs.Run(() => new SuhQuote(1).ShowDialog(), q => q.BeginInvoke((MethodInvoker)delegate { Dialogs.Click("Reserve")(q); }), Dialogs.Click("Waitlist"));
			Func<bool, string[]> rooms = pWaitlist =>
			{
				byte[] lBuffer = null;
				return AppConfig.LITE2WEB.LoadQuotes(1, pWaitlist, ref lBuffer) ? des<SdhQuote[]>(lBuffer).Select(q => string.Join(",", q.AccProducts.Select(p => p.ProductID))).ToArray() : new string[0];
			};
			// Only room 1 is left as a waitlist quote, and no ordinary quote remains, because
			// rooms 2 and 3 were reserved.
			Assert.Equal(new[] { "1" }, rooms(true));
			Assert.Empty(rooms(false));
		}

		[Fact]
		public void AReopenedWaitlistEntryStaysOnTheWaitlist()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			Assert.True(AppConfig.LITE2WEB.SaveQuote(ser(new SdhQuote(-1) { VenueID = 1, IsWaitlist = true })));
			// A quote saved with IsWaitlist is titled as a waitlist entry when reopened.
			Assert.Equal("Waitlist - 1", new SuhQuote(1).Text);
		}

		[Fact]
		public void TheCustomRateFormOffersTheRatesOfTheQuotesGuestsAndKeepsWhatIsTyped()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// One Double with a single adult, and one Family room with one adult and two children
			// in the first child band.
			SdhQuote lQuote = new SdhQuote(1) { AccProducts = new List<SdhQuote.SdhQuoteProduct> { room(1, 1), room(3, 1, 2) } };
			SuhCustomRateForm.CustomRate lRate = new SuhCustomRateForm.CustomRate();
			lRate.Initialise();
			lRate.SingleAdualPrice = 750;
			SuhCustomRateForm lForm = new SuhCustomRateForm(lQuote, lRate);
			Func<string, bool> enabled = n => control<TextBox>(lForm, n).Enabled;
			// Only the fields these guests can use are enabled: unit price for the Family room,
			// single adult for the lone adult, and child 1 for the children. Sharing, extra adult
			// and child 2 stay disabled.
			Assert.Equal(new[] { true, true, false, false, true, false }, new[] { "textBoxUnitPrice", "textBoxSingleAdultRate", "textBoxSharingRate", "textBoxExtraAdultRate", "textBoxChild1Rate", "textBoxChild2Rate" }.Select(enabled));
			Assert.Equal("750", control<TextBox>(lForm, "textBoxSingleAdultRate").Text);
			string lCleared = null;
			Dialogs.Run(() => lForm.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				control<TextBox>(f, "textBoxUnitPrice").Text = "2000";
				// Typing a unit price clears the single-adult rate to "0.00". Typing 900 there
				// afterwards leaves the saved UnitPrice at 0, so each entry clears the other.
				lCleared = control<TextBox>(f, "textBoxSingleAdultRate").Text;
				control<TextBox>(f, "textBoxSingleAdultRate").Text = "900";
				control<CheckBox>(f, "checkBoxChild1").Checked = true;
				control<RadioButton>(f, "radioButtonGuestPays").Checked = true;
				Dialogs.Click("OK")(f);
			}));
			Assert.Equal("0.00", lCleared);
			Assert.False(lForm.Visible);
			lRate = lForm.customRate;
			// Checking checkBoxChild1 sets NoChargeChild1, and choosing guest-pays clears
			// ChargeMasterRoom.
			Assert.Equal(new object[] { 0m, 900m, 0m, true, false }, new object[] { lRate.UnitPrice, lRate.SingleAdualPrice, lRate.Child1Price, lRate.NoChargeChild1, lRate.ChargeMasterRoom });

			lRate.Initialise();
			lRate.SingleAdualPrice = 750;
			lRate.SharingPrice = 600;
			// A two-adult Double makes the sharing field show the 600 passed in.
			lForm = new SuhCustomRateForm(new SdhQuote(1) { AccProducts = new List<SdhQuote.SdhQuoteProduct> { room(1, 1), room(2, 2) } }, lRate);
			Assert.Equal("600", control<TextBox>(lForm, "textBoxSharingRate").Text);
			Dialogs.Run(() => lForm.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				control<CheckBox>(f, "checkBoxSharingRate").Checked = true;
				Dialogs.Click("Cancel")(f);
			}));
			// Cancel keeps the rate passed in, so the checkbox change is dropped.
			Assert.Equal(lRate, lForm.customRate);
		}

		[Fact]
		public void ATakenRoomIsOfferedTheRoomsFreeOverTheStay()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// Room 1 is held on days 0 to 2 and room 3 on days 1 to 4.
			book(1, 0, 2);
			book(3, 1, 3);
			// With the last argument false the Waitlist button is shown. Over days 0 to 2, only
			// room 2 is free.
			SulQuoteChooseRoom lChoose = new SulQuoteChooseRoom(1, Arrive, Arrive.AddDays(2), false);
			string lOffered = null;
			var lSeen = Dialogs.Run(() => lChoose.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				ListView lRooms = control<ListView>(f, "listViewRooms");
				lOffered = string.Join(",", lRooms.Items.Cast<ListViewItem>().Select(i => i.Text)) + " " + control<Button>(f, "buttonWaitlist").Visible;
				// Use Room with nothing selected raises "Please select a room !", which the
				// Click("OK") handler dismisses; the second Use Room then picks room 2.
				lRooms.SelectedItems.Clear();
				Dialogs.Click("Use Room")(f);
				lRooms.Items[0].Selected = true;
				Dialogs.Click("Use Room")(f);
			}), Dialogs.Click("OK"));
			Assert.Equal("Room 2 True", lOffered);
			Assert.Contains(lSeen, s => s.Contains("Please select a room !"));
			Assert.Equal(DialogResult.OK, lChoose.DialogResult);
			Assert.Equal(2, lChoose.ProductID);

			// Over days 0 to 1 room 3 is free as well, because its stay starts on the departure
			// day. With the last argument true the Waitlist button is hidden.
			lChoose = new SulQuoteChooseRoom(1, Arrive, Arrive.AddDays(1), true);
			Dialogs.Run(() => lChoose.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				lOffered = string.Join(",", control<ListView>(f, "listViewRooms").Items.Cast<ListViewItem>().Select(i => i.Text)) + " " + control<Button>(f, "buttonWaitlist").Visible;
				Dialogs.Click("Leave Out")(f);
			}));
			Assert.Equal("Room 2,Room 3 False", lOffered);
			// Leave Out returns DialogResult.No and keeps the ProductID passed in.
			Assert.Equal(new object[] { DialogResult.No, 1 }, new object[] { lChoose.DialogResult, lChoose.ProductID });
		}

		[Fact]
		public void ARoomIsFreeOverAStayWhenNoActiveReservationHasItOnAnyOfItsNights()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// Room 1 is held on days 0 to 2, room 2 on days 2 to 4, and room 3 on days 0 to 2 but
			// inactive, so room 3 never blocks anything.
			int lFirst = book(1, 0, 2);
			book(2, 2, 2);
			book(3, 0, 2, false);
			// Over days 0 to 2, room 2 is free because its arrival equals the departure.
			Assert.Equal(new[] { "Room 2 Double", "Room 3 Family" }, free(0, 2));
			// Over days 1 to 3, room 1 is busy on night 1 and room 2 on night 2, so only room 3 is
			// free.
			Assert.Equal(new[] { "Room 3 Family" }, free(1, 3));
			// A zero-night range on day 1 still counts room 1, whose stay covers that day.
			Assert.Equal(new[] { "Room 2 Double", "Room 3 Family" }, free(1, 1));
			Assert.Equal(new[] { "Room 1 Double", "Room 3 Family" }, free(3, 5));
			// The count is 1 for room 1 on day 1. It drops to 0 when lFirst is passed as the
			// reservation to leave out, and to 0 for venue 2.
			Assert.Equal(1, AppConfig.LITE2WEB.countNumerOFReservationsOnProduct(Arrive.AddDays(1), Arrive.AddDays(1), 1, AppConfig.ActiveVenueID, -1));
			Assert.Equal(0, AppConfig.LITE2WEB.countNumerOFReservationsOnProduct(Arrive, Arrive.AddDays(2), 1, AppConfig.ActiveVenueID, lFirst));
			Assert.Equal(0, AppConfig.LITE2WEB.countNumerOFReservationsOnProduct(Arrive, Arrive.AddDays(2), 1, 2, -1));
		}

		[Fact]
		public void AQuoteChargesItsRoomsANightEachAtItsRateAndKeepsTheChargesInLineWithItsRoomsAndStay()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			rates();
			byte[] lBuffer = null;
			// Loading ID -1 returns a new quote: the next ID, active, arriving today, and with an
			// empty group name.
			Assert.True(AppConfig.LITE2WEB.LoadQuote(-1, ref lBuffer));
			SdhQuote lQuote = des<SdhQuote>(lBuffer);
			Assert.Equal(new object[] { 1, true, DateTime.Today, "" }, new object[] { lQuote.QuoteID, lQuote.IsActive, lQuote.DateArrival, lQuote.GroupName });
			lQuote.VenueID = 1;
			lQuote.RateNameID = 1;
			lQuote.GroupName = "Smith Family";
			lQuote.DateArrival = Arrive;
			lQuote.DateDeparture = Arrive.AddDays(2);
			lQuote.AccProducts = new List<SdhQuote.SdhQuoteProduct> { room(1, 2), room(3, 4) };
			Assert.True(AppConfig.LITE2WEB.SaveQuote(ser(lQuote)));
			// The second save must not add charges again, so each room still has one charge per
			// night.
			Assert.True(AppConfig.LITE2WEB.SaveQuote(ser(lQuote)));
			Func<int, decimal[]> levies = p => charges(1).Where(t => t.ProductID == p).Select(t => t.LevyTotal).ToArray();
			// Room 1 pays sharing for two adults (2 × 500 and 2 × 600), which gives levies of 10
			// and 12. Room 3's unit price of 1500 gives 15 per night.
			Assert.Equal(new[] { 10m, 12m }, levies(1));
			Assert.Equal(new[] { 15m, 15m }, levies(3));
			Assert.True(AppConfig.LITE2WEB.LoadQuote(1, ref lBuffer));
			SdhQuote lStored = des<SdhQuote>(lBuffer);
			Assert.Equal("Smith Family 1:2 3:4", lStored.GroupName + " " + string.Join(" ", lStored.AccProducts.Select(p => p.ProductID + ":" + p.Adults)));

			foreach (SdlQuoteTransaction lCharge in charges(1).Where(t => t.ProductID == 1))
				Assert.True(AppConfig.LITE2WEB.DeleteQuoteTransaction(ser(lQuote), lCharge.TransactionID));
			// A delete naming another quote's ID is refused.
			Assert.False(AppConfig.LITE2WEB.DeleteQuoteTransaction(ser(new SdhQuote(2)), charges(1)[0].TransactionID));
			lQuote.AccProducts[0].Adults = 1;
			lQuote.DateDeparture = Arrive.AddDays(1);
			// Resaving with one adult and one night charges room 1 again at the single rate of 800
			// (levy 8), and room 3 for one night only.
			Assert.True(AppConfig.LITE2WEB.SaveQuote(ser(lQuote)));
			Assert.Equal(new[] { 8m }, levies(1));
			Assert.Equal(new[] { 15m }, levies(3));

			// Moving room 3's charges to room 1 fails, because room 1 is already on the quote.
			// Moving them to room 2 succeeds and also replaces the room on the quote.
			Assert.False(AppConfig.LITE2WEB.ChangeQuoteTransactionID(ser(lQuote), 1, 3, 1));
			Assert.True(AppConfig.LITE2WEB.ChangeQuoteTransactionID(ser(lQuote), 1, 3, 2));
			Assert.Equal(new[] { 10m }, levies(2));
			Assert.Empty(levies(3));
			Assert.True(AppConfig.LITE2WEB.LoadQuote(1, ref lBuffer));
			Assert.Equal(new[] { 1, 2 }, des<SdhQuote>(lBuffer).AccProducts.Select(p => p.ProductID));

			// Deleting the quote removes its charges with it.
			Assert.True(AppConfig.LITE2WEB.DeleteQuote(1));
			Assert.Empty(charges(1));
			Assert.False(AppConfig.LITE2WEB.LoadQuote(1, ref lBuffer));
		}

		[Fact]
		public void TheQuotesAndTheWaitlistListTheVenuesActiveEntries()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			// Saves a new quote with the given venue, waitlist flag, arrival offset and active
			// flag.
			Func<int, bool, int, bool, bool> save = (pVenue, pWaitlist, pDay, pActive) => AppConfig.LITE2WEB.SaveQuote(ser(new SdhQuote(-1) { VenueID = pVenue, IsWaitlist = pWaitlist, IsActive = pActive, DateArrival = Arrive.AddDays(pDay) }));
			// Venue 2 gets IDs 1 (day 5), 2 (waitlist), 3 (day 1) and 5 (inactive); venue 3 gets
			// ID 4.
			Assert.True(save(2, false, 5, true) && save(2, true, 0, true) && save(2, false, 1, true) && save(3, false, 0, true) && save(2, false, 0, false));
			// An unknown venue is refused.
			Assert.False(save(99, false, 0, true));
			Func<int, bool, int[]> list = (pVenue, pWaitlist) =>
			{
				byte[] lBuffer = null;
				return AppConfig.LITE2WEB.LoadQuotes(pVenue, pWaitlist, ref lBuffer) ? des<SdhQuote[]>(lBuffer).Select(q => q.QuoteID).ToArray() : new int[0];
			};
			// Waitlist and inactive entries are left out, and quote 3 (day 1) comes before quote 1
			// (day 5).
			Assert.Equal(new[] { 3, 1 }, list(2, false));
			Assert.Equal(new[] { 2 }, list(2, true));
			Assert.Equal(new[] { 4 }, list(3, false));
			Assert.Empty(list(3, true));
		}

		[Fact]
		public void AReservationJoinsAnExistingGroupUnlessItIsInvoiced()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			int lMaster = book(1, 0, 2), lOther = book(2, 0, 2), lInvoiced = book(3, 0, 2);
			Func<int, int, bool> add = (pRes, pGroup) => AppConfig.LITE2WEB.AddToGroup(ser(new SdlReservation { Row_ReservationID = pRes, CRS_GroupID = pGroup, GroupName = "Smith Family", GroupFolio = pGroup }), SdlCache.ActiveUser.Held_UserID);
			// Joining group 99, which does not exist, fails.
			Assert.False(add(lOther, 99));
			// The master reservation starts the group by joining its own ID.
			Assert.True(add(lMaster, lMaster));
			Assert.True(add(lOther, lMaster));
			byte[] lBuffer = null;
			Assert.True(AppConfig.LITE2WEB.LoadGroup(lMaster, ref lBuffer));
			Assert.Equal(new[] { "1 Smith Family", "2 Smith Family" }, des<SdlReservation[]>(lBuffer).Select(r => r.ProductID + " " + r.GroupName));
			// A charge posted and then invoiced on lInvoiced is what blocks it from joining at the
			// end.
			Assert.True(AppConfig.LITE2WEB.SaveTransaction1(15, lInvoiced, ser(new SdlTransaction { Amount = 1000, Quantity = 1, IsAccommodation = true })));
			Assert.True(AppConfig.LITE2WEB.LoadResTrans(lInvoiced, out lBuffer));
			int lInvoiceID = -1;
			Assert.True(AppConfig.LITE2WEB.SaveInvoice(ser(new SdlInvoice { Transactions = des<SdlTransaction[]>(lBuffer) }), ref lInvoiceID));
			Assert.False(add(lInvoiced, lMaster));
		}
	}
}
