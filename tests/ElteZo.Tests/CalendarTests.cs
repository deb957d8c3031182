/*
 * Drives the main window's booking calendar and the booking dialogs opened from it. Reservations
 * and rates are seeded straight through the CRS service (book, rates), and the calendar's private
 * handlers are then called by reflection to click cells and menu items. A cell is hit at mouse
 * coordinates worked out from its row, its day of Month and the cell size, with a mouse move sent
 * before each click. Dialogs that open are answered by Action<Form> answers given to Dialogs.Run
 * in the order they appear, those that must wait posted with BeginInvoke (later). Results are
 * checked on the calendar's hit record (mWhere) and on reservations and transactions reloaded from
 * the service.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
	public class CalendarTests
	{
		/// <summary>The first day of next month: the tests' stays lie in it, the calendar centred on it.</summary>
		static readonly DateTime Month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);

		/// <summary>
		/// The service takes reservations, rates and transactions as BinaryFormatter bytes; this
		/// makes that form.
		/// </summary>
		static byte[] ser(object pItem)
		{
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, pItem);
			return lStream.ToArray();
		}

		static SdlReservation load(int pID)
		{
			// A missing reservation fails the test here instead of coming back as null.
			byte[] lBuffer = null;
			Assert.True(AppConfig.LITE2WEB.LoadReservation(pID, ref lBuffer));
			return (SdlReservation)new BinaryFormatter().Deserialize(new MemoryStream(lBuffer));
		}

		static object call(object pObject, string pMethod, params object[] pArgs)
		{
			// A wrong method name makes GetMethod return null and Invoke throw
			// NullReferenceException; an overloaded name throws AmbiguousMatchException.
			return pObject.GetType().GetMethod(pMethod, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(pObject, pArgs);
		}

		static object field(object pObject, string pField)
		{
			// Only non-public instance fields are searched, so a public field of that name is not
			// found and the test fails with NullReferenceException.
			return pObject.GetType().GetField(pField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pObject);
		}

		/// <summary>A stay in the room from the day of Month for the nights given, for the guest, saved through the service.</summary>
		static SdlReservation book(int pRoom, int pDay, int pNights, string pLast, int pReservationID = 0)
		{
			// Row_ReservationID starts at -1, and the id the service assigns comes back through
			// lID. Example: day 10 with 2 nights arrives on Month.AddDays(9), the 10th, and leaves
			// on Month.AddDays(11), the 12th. Single throws unless exactly one cached room has the
			// id.
			SdlReservation lRes = new SdlReservation { Row_ReservationID = -1, ReservationID = pReservationID, ChannelID = AppConfig.ChannelID, VenueID = AppConfig.ActiveVenueID, ProductID = pRoom, Adults = 2,
				DateArrival = Month.AddDays(pDay - 1), DateDeparture = Month.AddDays(pDay - 1 + pNights), BookedByName = "<Guest>", PayByName = "<Guest>", CRS_GroupID = -1,
				ProductTypeID = SdlCache.Rooms.Single(r => r.ProductID == pRoom).ProductTypeID, PricePerDaySharing = 450 };
			// Built as room name, " - ", room type name, e.g. "Room 2 - Double", the form the
			// tests' expected texts use.
			lRes.ProductTypeName = SdlCache.GetRoomName(pRoom) + " - " + SdlCache.GetRoomTypeName(lRes.ProductTypeID);
			// A null pLast leaves the reservation without contacts; the contact id is 100 plus the
			// room, so each room's guest has an id of its own.
			if (pLast != null) lRes.addContact(new SdlContact { FirstName = "Ann", LastName = pLast, Row_ContactID = 100 + pRoom });
			int lID = -1;
			Assert.True(AppConfig.LITE2WEB.SaveReservation(ser(lRes), SdlCache.ActiveUser.Held_UserID, ref lID));
			// The assigned id is copied back so that callers can compare it with what the calendar
			// reports.
			lRes.Row_ReservationID = lID;
			return lRes;
		}

		/// <summary>The venue's default rate for Month: each room type 700 single, 450 sharing a person.</summary>
		static void rates()
		{
			SdhRate lRate = new SdhRate();
			// One rate row for each room type, on the venue's default rate name.
			foreach (SdlRoomType lType in SdlCache.RoomTypes)
				lRate.addProductType(lType.ProductTypeID, SdhRate.RateType.OccupancyBased, AppConfig.ActiveVenueID, AppConfig.ActiveVenue.DefaultRateNameID);
			foreach (SdhRate.RateValues lVals in lRate.mRateVals)
			{
				lVals.mMonth = Month.Month;
				lVals.mYear = Month.Year;
				// All 31 day slots are set whatever the month's length, so no day of Month is left
				// without a rate.
				for (int d = 0; d < 31; d++)
				{
					lVals.mSingle[d] = 700;
					lVals.mSharing[d] = 450;
				}
			}
			Assert.True(AppConfig.LITE2WEB.UploadMonthRates(ser(lRate)));
		}

		/// <summary>The main window as the program runs it, shown, its calendar loaded and centred on Month.</summary>
		static SulCalndrControl calendar(out SulMainForm pMain)
		{
			// Any main window left by an earlier test is closed first; ToList copies the open
			// forms because closing one changes Application.OpenForms during the loop.
			foreach (SulMainForm lLeft in Application.OpenForms.OfType<SulMainForm>().ToList()) lLeft.Close();
			pMain = new SulMainForm();
			pMain.Show();
			// Single: the window must hold exactly one calendar control.
			SulCalndrControl lCal = Dialogs.AllControls(pMain).OfType<SulCalndrControl>().Single();
			// The calendar finishes loading through queued messages after Show. Pumping up to 50
			// times waits for LMhand_loaded, and if it never turns true the test carries on
			// regardless.
			for (int i = 0; i < 50 && !(bool)field(lCal, "LMhand_loaded"); i++) Application.DoEvents();
			// Setting the date and then running the zoom-now handler centres the view on Month, so
			// the day numbers given to click fall on its columns.
			lCal.SetDate(Month);
			call(lCal, "ZoomNowButton_Click", null, EventArgs.Empty);
			return lCal;
		}

		/// <summary>Moves the mouse to the cell of the row and day (of Month) and clicks it, answering what it opens.</summary>
		static List<string> click(SulCalndrControl pCal, int pRow, int pDay, params Action<Form>[] pAnswers)
		{
			// Day columns start at x 296 and row 0 at y 50, each LMCellSize pixels wide; +3 lands
			// inside the cell rather than on its edge. At a cell size of 25, row 2 and day 11 give
			// x = 296 + 10·25 + 3 = 549 and y = 50 + 2·25 + 3 = 103. The day counts from the
			// view's first column, which matches Month's days only while the view stays as
			// calendar() left it.
			return clickAt(pCal, 296 + (pDay - 1) * pCal.LMCellSize + 3, 50 + pRow * pCal.LMCellSize + 3, pAnswers);
		}

		static SuhWhere at(SulCalndrControl pCal)
		{
			// What the calendar recorded for the cell last pointed at: room, day, folio, and
			// mRetval, which these tests see as 4 on a booked cell, 1 on a free one and 6 on a
			// room's name or in the availability view.
			return pCal.mWhere;
		}

		static SdlTransaction[] trans(int pReservationID)
		{
			byte[] lBuffer;
			// A reservation without transactions gives an empty array.
			return AppConfig.LITE2WEB.LoadResTrans(pReservationID, out lBuffer) ? (SdlTransaction[])new BinaryFormatter().Deserialize(new MemoryStream(lBuffer)) : new SdlTransaction[0];
		}

		static List<string> clickAt(SulCalndrControl pCal, int pX, int pY, params Action<Form>[] pAnswers)
		{
			MouseEventArgs lMouse = new MouseEventArgs(MouseButtons.Left, 1, pX, pY, 0);
			// The move comes first so that the calendar records the cell under the pointer; only
			// the click runs inside Dialogs.Run, so only what the click opens is answered and
			// reported.
			call(pCal, "ShCalndrDraw_MouseMove", null, lMouse);
			return Dialogs.Run(() => call(pCal, "ShCalndrDraw_Click", null, lMouse), pAnswers);
		}

		/// <summary>Types the guest's names into the contact picker and takes him.</summary>
		static Action<Form> guest(string pFirst, string pLast)
		{
			return f =>
			{
				// The names go straight into the first controls of those names anywhere in the
				// picker, and OK is posted so that it runs after this answer has returned.
				Dialogs.AllControls(f).First(c => c.Name == "textBoxFirstName").Text = pFirst;
				Dialogs.AllControls(f).First(c => c.Name == "textBoxLastName").Text = pLast;
				f.BeginInvoke((MethodInvoker)(() => Dialogs.Click("OK")(f)));
			};
		}

		[Fact]
		public void QuickBookingFromTheCalendarEndsInTheWizardWhoseRoomsShowOnTheCalendarAsAGroup()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// Room 1 is taken for the very nights the quick booking asks for.
			book(1, 10, 2, "Taken");
			// Rates are uploaded first, so the booked rooms have a price for Month.
			rates();
			SulMainForm lMain;
			SulCalndrControl lCal = calendar(out lMain);
			call(lCal, "buttonQuickBooking_Click", null, EventArgs.Empty);
			// Quick booking opens without being modal, so it is found among the open forms instead
			// of being answered.
			QuickBook lQuick = Application.OpenForms.OfType<QuickBook>().Single();
			((DateTimePicker)field(lQuick, "dateTimePickerArrivalDate")).Value = Month.AddDays(9);
			((DateTimePicker)field(lQuick, "dateTimePickerDepartureDate")).Value = Month.AddDays(11);
			((CheckBox)field(lQuick, "checkBoxIsType")).Checked = false;
			// The dates set above are the 10th and the 12th, Taken's stay.
			System.Data.DataTable lRooms = (System.Data.DataTable)field(lQuick, "mDataTable");
			// Room 1 is missing from the free rooms because Taken occupies it.
			Assert.Equal(new[] { "Room 2", "Room 3" }, lRooms.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Name"]));
			foreach (System.Data.DataRow lRow in lRooms.Rows) lRow["Selected"] = true;
			// Book opens the guest picker, answered with Bea Brown, and then the wizard, whose
			// Save is posted so that it runs once the wizard is up; Save's message lists both
			// folios.
			List<string> lSeen = Dialogs.Run(() => call(lQuick, "buttonBook_Click", null, EventArgs.Empty), guest("Bea", "Brown"), f => f.BeginInvoke((MethodInvoker)(() => Dialogs.Click("Save")(f))));
			lQuick.Close();
			// The folios are read back from the calendar: row 2 on the 11th holds Room 3's
			// booking, row 1 on the 10th Room 2's.
			click(lCal, 2, 11);
			int lSecond = at(lCal).mFolio;
			click(lCal, 1, 10);
			int lFirst = at(lCal).mFolio;
			Assert.Contains("Lordalia: Reservations saved, folios " + lFirst + ", " + lSecond + ".", lSeen);
			SdlReservation lMaster = load(lFirst), lMember = load(lSecond);
			// The first folio is the group's master: its own folio is the group id and the guest's
			// surname is the group name.
			Assert.Equal(new object[] { "Room 2 - Double", lFirst, "Brown", "Bea Brown", 450m, 1800m, 50f }, new object[] { lMaster.ProductTypeName, lMaster.CRS_GroupID, lMaster.GroupName, lMaster.GetMainContact().getDisplayName(), lMaster.PricePerDaySharing, lMaster.BalanceTotal, lMaster.DepositPerc });
			// The second is a member of that group, with the same stay.
			Assert.Equal(new object[] { "Room 3 - Family", lFirst, Month.AddDays(9), Month.AddDays(11) }, new object[] { lMember.ProductTypeName, lMember.CRS_GroupID, lMember.DateArrival, lMember.DateDeparture });
			lMain.Close();
		}

		[Fact]
		public void TheNewReservationWizardOffersRoomsFreeOverTheWholeStayAndRefusesOneTakenMeanwhile()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			// Room 4 (Chalet A, as the later refusal shows) is taken for the nights of the 10th
			// and 11th.
			book(4, 10, 2, "Taken");
			SulNewReservationWizzard lWizard = new SulNewReservationWizzard();
			List<string[]> lOffered = new List<string[]>();
			Func<string[]> offered = () => ((ListView)field(lWizard, "listViewRooms")).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
			// Arriving on the 11th overlaps that stay, so only Chalet B is offered.
			List<string> lSeen = Dialogs.Run(() => lWizard.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				((DateTimePicker)field(f, "dateTimePickerArrival")).Value = Month.AddDays(10);
				lOffered.Add(offered());
				((DateTimePicker)field(f, "dateTimePickerArrival")).Value = Month.AddDays(11);
				((DateTimePicker)field(f, "dateTimePickerDeparture")).Value = Month.AddDays(5);
				// Arriving on the 12th, the day Taken leaves, both chalets are offered; a
				// departure before the arrival is set as well.
				lOffered.Add(offered());
				((ListView)field(f, "listViewRooms")).Items[0].Checked = true;
				// Chalet A is checked. Save with no contact gives a message answered by the first
				// OK; Choose... then opens the contact picker, answered with Cy Cole.
				Dialogs.Click("Save")(f);
				Dialogs.Click("Choose...")(f);
				// Room 4 is booked for the 12th through the service while the wizard is open, so
				// the room it offered is no longer free when Save runs again.
				book(4, 12, 1, "Sneaky");
				// The second Save is refused with a message answered by the last OK, and Cancel
				// then closes the wizard.
				Dialogs.Click("Save")(f);
				Dialogs.Click("Cancel")(f);
			}), Dialogs.Click("OK"), guest("Cy", "Cole"), Dialogs.Click("OK"));
			Assert.Equal(new[] { "Chalet B - Chalet" }, lOffered[0]);
			Assert.Equal(new[] { "Chalet A - Chalet", "Chalet B - Chalet" }, lOffered[1]);
			// Skip(1) drops the wizard's own line; the contact picker's line is cut to "Contact: "
			// because its text varies.
			Assert.Equal(new[] { "Lordalia: A contact must be specified !", "Contact: ", "Lordalia: Chalet A - Chalet is already booked for these dates.\nPlease choose another room." }, lSeen.Skip(1).Select(l => l.StartsWith("Contact") ? "Contact: " : l));
			byte[] lBuffer = null;
			// The test expects no folio 3, so the refused save stored nothing.
			Assert.False(AppConfig.LITE2WEB.LoadReservation(3, ref lBuffer));
		}

		/// <summary>Points the mouse at the cell as a right click does, and lets the booking menu make itself up.</summary>
		static void point(SulCalndrControl pCal, int pRow, int pDay)
		{
			// Unlike click, the cell size is fixed at 25 here. The move, the details update and
			// the popup handler then show, hide and enable the menu's items for that cell, as a
			// right click would.
			call(pCal, "ShCalndrDraw_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 296 + (pDay - 1) * 25 + 3, 50 + pRow * 25 + 3, 0));
			call(pCal, "LMcal_Where_SetDetails");
			call(pCal, "SuhCalndrPopupMenu_Popup", null, EventArgs.Empty);
		}

		static List<string> menu(SulCalndrControl pCal, string pItem, params Action<Form>[] pAnswers)
		{
			return Dialogs.Run(() => call(pCal, pItem + "_Click", null, EventArgs.Empty), pAnswers);
		}

		static Action<Form> later(Action<Form> pAct)
		{
			// Posts the answer, so it runs after the message that opened the dialog has been
			// handled.
			return f => f.BeginInvoke((MethodInvoker)(() => pAct(f)));
		}

		[Fact]
		public void TheBookingMenuMovesCopiesGroupsUngroupsAndCancels()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lSmith = book(1, 10, 2, "Smith"), lJones = book(2, 10, 2, "Jones");
			string lMessage;
			// Smith's room is charged before anything moves, so the move has accommodation lines
			// to carry over.
			AppConfig.LITE2WEB.ChargeAccommodation1(ser(lSmith), true, false, true, 1, 1, 1, 0, 0, "", "", 0, 0, 0, 0, "R", out lMessage);
			SulMainForm lMain;
			SulCalndrControl lCal = calendar(out lMain);
			point(lCal, 0, 10);
			// On a reservation outside any group, Move and Convert to Group show and Remove from
			// Group does not.
			Assert.True(((MenuItem)field(lCal, "menuItemMove")).Visible && ((MenuItem)field(lCal, "menuItemConvToGroup")).Visible && !((MenuItem)field(lCal, "menuItemRemoveFromGroup")).Visible);
			List<string> lSeen = menu(lCal, "menuItem1", later(f =>
			{
				((DateTimePicker)field(f, "dateTimePickerArrivalDate")).Value = Month.AddDays(19);
				((ListView)field(f, "listViewAvailableRooms")).Items.Cast<ListViewItem>().Single(i => i.Text == "Room 3 - Family").Checked = true;
				// menuItem1 opens the move dialog: arriving on the 20th in Room 3, a different
				// room type, so it asks whether to apply the target rate; No answers that, and OK
				// closes the success message.
				Dialogs.Click("Move")(f);
			}), Dialogs.Click("No"), Dialogs.Click("OK"));
			Assert.Equal(new[] { "Lordalia: You are moving a room to a different room type.\n\nDo you want to apply the target room rate ?", "Lordalia: Reservation moved succesfully." }, lSeen.Skip(1));
			click(lCal, 2, 20);
			Assert.Equal(lSmith.Row_ReservationID, at(lCal).mFolio);
			// Both accommodation lines now carry product 3 and Room 3's name.
			Assert.Equal(new[] { "3 Accommodation Room 3 - Family @ R 900.00", "3 Accommodation Room 3 - Family @ R 900.00" }, trans(lSmith.Row_ReservationID).Select(t => t.ProductID + " " + t.Comments));
			// With pDay = (Today - Month).Days - 1, the arrival is Month.AddDays((Today -
			// Month).Days - 2), two days before today; three nights run until tomorrow.
			SdlReservation lPast = book(2, (DateTime.Today - Month).Days - 1, 3, "Past"); // arrived two days ago
			SulMoveReservationForm lMove = new SulMoveReservationForm(lPast.Row_ReservationID, SulMoveReservationForm.FormType.Move);
			// The move form opens with the stay's own arrival preset, although it lies in the
			// past.
			Assert.Equal(lPast.DateArrival, ((DateTimePicker)field(lMove, "dateTimePickerArrivalDate")).Value);
			Dialogs.Run(() => lMove.ShowDialog(), later(f =>
			{
				((ListView)field(f, "listViewAvailableRooms")).Items.Cast<ListViewItem>().Single(i => i.Text == "Room 1 - Double").Checked = true;
				Dialogs.Click("Move")(f);
			}), Dialogs.Click("OK"));
			// Only the room changes: the stay is now in Room 1 and keeps its dates.
			Assert.Equal(new object[] { 1, lPast.DateArrival, lPast.DateDeparture }, new object[] { load(lPast.Row_ReservationID).ProductID, load(lPast.Row_ReservationID).DateArrival, load(lPast.Row_ReservationID).DateDeparture });

			point(lCal, 1, 10);
			lSeen = menu(lCal, "menuItemCopyRes", later(f =>
			{
				((ListView)field(f, "listViewAvailableRooms")).Items.Cast<ListViewItem>().Single(i => i.Text == "Room 1 - Double").Checked = true;
				// Jones (row 1, the 10th) is copied into Room 1, free on those nights since Smith
				// moved out.
				Dialogs.Click("Copy")(f);
			}), Dialogs.Click("OK"));
			Assert.Equal("Lordalia: Reservation copied succesfully.", lSeen.Last());
			click(lCal, 0, 10);
			SdlReservation lCopy = load(at(lCal).mFolio);
			// The copy keeps the guest and the dates and lands in Room 1, row 0.
			Assert.Equal(new object[] { "Jones", Month.AddDays(9), 1 }, new object[] { lCopy.GetMainContact().LastName, lCopy.DateArrival, lCopy.ProductID });

			point(lCal, 2, 20);
			// Smith becomes the master of a new group named after the guest; Yes confirms and OK
			// closes the message.
			lSeen = menu(lCal, "menuItemConvToGroup", Dialogs.Click("Yes"), Dialogs.Click("OK"));
			Assert.Equal(new object[] { lSmith.Row_ReservationID, "Smith" }, new object[] { load(lSmith.Row_ReservationID).CRS_GroupID, load(lSmith.Row_ReservationID).GroupName });
			point(lCal, 1, 10);
			Assert.True(((MenuItem)field(lCal, "menuItemAddToGroup")).Visible);
			lSeen = menu(lCal, "menuItemAddToGroup", later(f =>
			{
				((ListView)field(f, "GroupListView")).Items[0].Selected = true;
				// Jones joins the first group the picker lists; the picker's title line comes
				// before the success message.
				Dialogs.Click("Add")(f);
			}), Dialogs.Click("OK"));
			Assert.Equal(new object[] { "Add to Group: Groups staying on or after :", "Lordalia: Reservation was successfully added to group." }, lSeen);
			Assert.Equal(new object[] { lSmith.Row_ReservationID, "Smith" }, new object[] { load(lJones.Row_ReservationID).CRS_GroupID, load(lJones.Row_ReservationID).GroupName });

			point(lCal, 2, 20);
			Assert.True(((MenuItem)field(lCal, "menuItemOpenGroup")).Visible && ((MenuItem)field(lCal, "menuItemRemoveFromGroup")).Visible);
			menu(lCal, "menuItemOpenGroup", later(f =>
			{
				// Column 0 of the group screen's table holds the folio and column 5 the surname.
				lSeen = ((System.Data.DataTable)field(f, "mDataTable")).Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[5]).ToList();
				f.Close();
			}));
			Assert.Equal(new[] { lSmith.Row_ReservationID + " Smith", lJones.Row_ReservationID + " Jones" }, lSeen);
			// The master cannot leave while Jones is still in the group; the action gives only
			// that message.
			Assert.Equal(new[] { "Lordalia: Cannot remove the master room." }, menu(lCal, "menuItemRemoveFromGroup"));
			point(lCal, 1, 10);
			// Jones leaves the group and is back at group id -1.
			Assert.Equal("Lordalia: Reservation removed from group.", menu(lCal, "menuItemRemoveFromGroup", Dialogs.Click("Yes"), Dialogs.Click("OK")).Last());
			Assert.Equal(-1, load(lJones.Row_ReservationID).CRS_GroupID);

			// A 300 card payment is booked on the copy, so the cancellation has money to refund.
			AppConfig.LITE2WEB.SaveTransaction1(0, lCopy.Row_ReservationID, ser(new SdlTransaction { PaymentTypeID = 2, Amount = -300, Quantity = 1, Comments = "Credit Card" }));
			point(lCal, 0, 10);
			// Answers in turn: confirm, the cancel reason, a fee of 100 in CancelTextBox, then two
			// Yes confirmations.
			lSeen = menu(lCal, "menuItemCancel", Dialogs.Click("Yes"), later(f =>
			{
				Dialogs.AllControls(f).OfType<TextBox>().Single().Text = "Guest changed plans";
				Dialogs.Click("OK")(f);
			}), later(f =>
			{
				Dialogs.AllControls(f).First(c => c.Name == "CancelTextBox").Text = "100";
				Dialogs.Click("Cancel Reservation")(f);
			}), Dialogs.Click("Yes"), Dialogs.Click("Yes"));
			// 300 paid less the 100 fee leaves 200 to refund; both lines go on invoice 1, whose
			// PDF is written under the local folder's Invoices folder.
			Assert.Equal(new[] { "Refund 200.00 1", "Cancellation Fee 100.00 1" }, trans(lCopy.Row_ReservationID).Where(t => !t.IsAccommodation && t.PaymentTypeID == 0).Select(t => t.Comments + " " + t.Amount.ToString("0.00") + " " + t.InvoiceID));
			Assert.True(File.Exists(Path.Combine(AppConfig.LocalFolder, "Invoices", "Invoice_1.pdf")));
			point(lCal, 0, 10);
			// The cancelled copy is inactive, keeps its reason, and its cell is now empty (folio
			// -1).
			Assert.Equal(new object[] { false, "Guest changed plans", -1 }, new object[] { load(lCopy.Row_ReservationID).IsActive, load(lCopy.Row_ReservationID).CancelReason, at(lCal).mFolio });
			lMain.Close();

			TestStart.SignIn(TestStart.CrsChannel, 3, TestStart.CrsAdmin); // CRS: moved to a room at the other venue
			SdlReservation lCamper = book(6, 10, 2, "Camper");
			AppConfig.LITE2WEB.ChargeAccommodation1(ser(lCamper), true, false, false, 3, 2, 2, 0, 0, "", "", 0, 0, 0, 0, "R", out lMessage);
			// Camper, in room 6 at venue 3, is charged and transmitted before the move.
			AppConfig.LITE2WEB.TransmitReservations(3);
			lCal = calendar(out lMain);
			point(lCal, 0, 10);
			lSeen = menu(lCal, "menuItem1", later(f =>
			{
				((DateTimePicker)field(f, "dateTimePickerArrivalDate")).Value = Month.AddDays(19);
				// The target venue is chosen by its id, 2, in the venues combo before Chalet B is
				// checked.
				ComboBox lVenues = (ComboBox)field(f, "comboBoxVenues");
				lVenues.SelectedItem = lVenues.Items.Cast<AppConfig.ComboBoxItem>().Single(i => i.ID == 2);
				((ListView)field(f, "listViewAvailableRooms")).Items.Cast<ListViewItem>().Single(i => i.Text == "Chalet B - Chalet").Checked = true;
				Dialogs.Click("Move")(f);
			}), Dialogs.Click("No"), Dialogs.Click("OK"));
			// A move to another venue makes a new reservation, here with the folio after Camper's.
			SdlReservation lMoved = load(lCamper.Row_ReservationID + 1);
			Assert.Equal(new object[] { false, "Chalet B - Chalet", 2, "Camper" }, new object[] { load(lCamper.Row_ReservationID).IsActive, lMoved.ProductTypeName, lMoved.VenueID, lMoved.GetMainContact().LastName });
			SdlReservation lOriginal = load(lCamper.Row_ReservationID);
			// The original keeps its room, type name and dates, is inactive, and is not marked as
			// updated on the web.
			Assert.Equal(new object[] { 6, "Tent 1 - Tent", Month.AddDays(9), Month.AddDays(11), false }, new object[] { lOriginal.ProductID, lOriginal.ProductTypeName, lOriginal.DateArrival, lOriginal.DateDeparture, lOriginal.WebUpdated });
			// Its two 900 charges are cancelled and matched by two -900 reversals, also cancelled,
			// so they add up to zero.
			Assert.Equal(new[] { "900.00 True", "900.00 True", "-900.00 True", "-900.00 True" }, trans(lCamper.Row_ReservationID).Select(t => t.Amount.ToString("0.00") + " " + t.IsCancelled));
			lMain.Close();
		}

		[Fact]
		public void SearchFindsReservationsByNameFolioAndDatesAndTheCalendarFollowsToTheVenueOfTheOneOpened()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			SdlReservation lSmith = book(4, 10, 2, "Smith"), lJones = book(5, 3, 1, "Jones");
			lJones.IsActive = false;
			lJones.CancelReason = "Flight cancelled";
			int lID = lJones.Row_ReservationID;
			// Jones is saved again as cancelled with a reason, so only the cancelled search should
			// list it.
			AppConfig.LITE2WEB.SaveReservation(ser(lJones), SdlCache.ActiveUser.Held_UserID, ref lID);
			// Smithers is booked at venue 3, then the active venue goes back to 2, where the
			// calendar opens.
			SdlCache.SetActiveVenue(3);
			SdlReservation lSmithers = book(6, 12, 3, "Smithers");
			SdlCache.SetActiveVenue(2);
			SulMainForm lMain;
			SulCalndrControl lCal = calendar(out lMain);
			SulSearchReservations lSearch = null;
			// Fills the name, the folio and the day range (days of Month), presses Search, and
			// returns each row's columns joined by spaces.
			Func<string, string, int, int, string[]> find = (pName, pFolio, pFrom, pTo) =>
			{
				((TextBox)field(lSearch, "textBoxName")).Text = pName;
				((TextBox)field(lSearch, "textBoxFolio")).Text = pFolio;
				((DateTimePicker)field(lSearch, "dateTimePickerFrom")).Value = Month.AddDays(pFrom - 1);
				((DateTimePicker)field(lSearch, "dateTimePickerTo")).Value = Month.AddDays(pTo - 1);
				Dialogs.Run(() => call(lSearch, "buttonSearch_Click", null, EventArgs.Empty));
				return ((ListView)field(lSearch, "listViewRes")).Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(u => u.Text))).ToArray();
			};
			// Smithers's arrival (the 12th), departure (the 15th) and status, as the rows show
			// them.
			string lDates = " " + Month.AddDays(11).ToString("dd/MM/yyyy") + " " + Month.AddDays(14).ToString("dd/MM/yyyy") + " Provisional";
			Exception lFailed = null;
			// The asserts run inside the answer, so a failure is kept in lFailed and rethrown
			// after the form has been closed, instead of leaving the modal search open.
			Dialogs.Run(() => call(lMain, "openSearchReservations"), later(f => // as the ribbon's Search opens it: modal over the main window
			{
				try
				{
					lSearch = (SulSearchReservations)f;
					// "SMITH" finds Smith and Smithers whatever the case and at both venues, each
					// row naming its venue.
					Assert.Equal(new[] { lSmith.Row_ReservationID + " Mountain Lodge Ann Smith Chalet A - Chalet " + Month.AddDays(9).ToString("dd/MM/yyyy") + " " + Month.AddDays(11).ToString("dd/MM/yyyy") + " Provisional",
						lSmithers.Row_ReservationID + " River Camp Ann Smithers Tent 1 - Tent" + lDates }, find("SMITH", "", 1, 28));
					// From the 13th only Smithers is still staying; Smith leaves on the 12th.
					Assert.Equal(new[] { lSmithers.Row_ReservationID + " River Camp Ann Smithers Tent 1 - Tent" + lDates }, find("smith", "", 13, 28));
					// A folio finds its reservation even with a date range (the 25th to the 28th)
					// outside the stay.
					Assert.Equal(new[] { lSmithers.Row_ReservationID + " River Camp Ann Smithers Tent 1 - Tent" + lDates }, find("", lSmithers.Row_ReservationID.ToString(), 25, 28));
					// The cancelled Jones is not listed by this search.
					Assert.Empty(find("Jones", "", 1, 28));
					find("Smithers", "", 1, 28);
					((ListView)field(lSearch, "listViewRes")).Items[0].Selected = true;
					// Opening Smithers switches the active venue to 3 and the calendar to that
					// venue's rooms, with Tent 1 in row 0.
					Dialogs.Run(() => call(lSearch, "buttonOpen_Click", null, EventArgs.Empty));
					Assert.Equal(3, AppConfig.ActiveVenueID);
					click(lCal, 0, 13);
					Assert.Equal(new object[] { "Tent 1", lSmithers.Row_ReservationID }, new object[] { at(lCal).mRmName, at(lCal).mFolio });
				}
				catch (Exception e) { lFailed = e; }
				f.Close();
			}));
			if (lFailed != null) throw lFailed;
			lSearch = new SulSearchReservations(true);
			lSearch.Show();
			// Built with true, the same search lists only the cancelled Jones, with the cancel
			// reason where the status was.
			Assert.Equal(new[] { lJones.Row_ReservationID + " Mountain Lodge Ann Jones Chalet B - Chalet " + Month.AddDays(2).ToString("dd/MM/yyyy") + " " + Month.AddDays(3).ToString("dd/MM/yyyy") + " Flight cancelled" }, find("", "", 1, 28));
			lSearch.Close();
			lMain.Close();
		}

		[Fact]
		public void TheCalendarShowsTheMonthsBookingsMovesByMonthRefreshesTakesItsPropertiesAndOpensRecentFolios()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// Day = days in Month + 2: with a 30-day Month, pDay 32 arrives on Month.AddDays(31),
			// the 2nd of the month after. Green stays in room 3 from the 5th to the 8th.
			SdlReservation lLater = book(1, (Month.AddMonths(1) - Month).Days + 2, 1, "Later"), lGreen = book(3, 5, 3, "Green");
			// Green is added to the recent folios, checked at the end.
			AppConfig.addRecentFolio(lGreen.Row_ReservationID, 1, "Ann", "Green", SdlCache.ActiveUser.UserID);
			SulMainForm lMain;
			SulCalndrControl lCal = calendar(out lMain);
			Label lConfirmed = (Label)field(lCal, "labelConfirmed");
			Assert.Equal(new object[] { "Confirmed", System.Drawing.Color.LimeGreen }, new object[] { lConfirmed.Text, lConfirmed.BackColor });
			click(lCal, 2, 7);
			// Row 2 on the 7th lies inside Green's stay: mRetval 4, with Green's folio.
			Assert.Equal(new object[] { 4, lGreen.Row_ReservationID }, new object[] { (int)at(lCal).mRetval, at(lCal).mFolio });
			ComboBox lMonth = (ComboBox)field(lCal, "MonthCombo"), lYear = (ComboBox)field(lCal, "YearCombo");
			call(lCal, "SulPanRightMButton_Click", null, EventArgs.Empty);
			// Panning right by a month shows the next month in the month and year combos.
			Assert.Equal(Month.AddMonths(1).ToString("MMMM yyyy"), lMonth.Text + " " + lYear.Text);
			click(lCal, 0, 2);
			// Later, on the 2nd of that month, is now in day column 2.
			Assert.Equal(lLater.Row_ReservationID, at(lCal).mFolio);
			lMonth.SelectedIndex = Month.Month - 1;
			// Fresh is saved without the calendar knowing, so its cell stays empty until the
			// refresh.
			SdlReservation lFresh = book(2, 8, 1, "Fresh");
			click(lCal, 1, 8);
			Assert.Equal(-1, at(lCal).mFolio);
			call(lCal, "SuhCalndrPopuptMenuItemRefresh_Click", null, EventArgs.Empty);
			click(lCal, 1, 8);
			Assert.Equal(lFresh.Row_ReservationID, at(lCal).mFolio);

			menu(lCal, "SuhCalndrPopuptMenuItemProperties", later(f =>
			{
				((NumericUpDown)field(f, "numericUpDownCellSize")).Value = 30;
				((RadioButton)field(f, "radioButtonNames")).Checked = true;
				Dialogs.Click("OK")(f);
			}));
			// The properties dialog set 30-pixel cells and names, which turns on both name flags.
			Assert.Equal(new object[] { (byte)30, true, true }, new object[] { lCal.LMCellSize, lCal.LMShowName, lCal.LMShowSurnames });
			// At 30-pixel cells, column 7 is the 8th and row 1 is Room 2, where Fresh is.
			clickAt(lCal, 296 + 7 * 30 + 3, 50 + 1 * 30 + 3);
			Assert.Equal(lFresh.Row_ReservationID, at(lCal).mFolio);

			call(lCal, "FoliosButton_Click", null, EventArgs.Empty);
			ListView lFolios = (ListView)field(lCal, "FolioListView");
			ListViewItem lItem = lFolios.Items.Cast<ListViewItem>().Single(i => i.Text == lGreen.Row_ReservationID + " - Ann Green");
			List<string> lSeen = Dialogs.Run(() => lItem.Selected = true);
			// Selecting a recent folio opens that folio's details.
			Assert.StartsWith("Reservation Details - Folio #" + lGreen.Row_ReservationID + " - Ann Green", lSeen.Single());
			lMain.Close();
		}

		[Fact]
		public void AClickFindsTheRoomAndDayOfItsCellAsTheViewShowsThem()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lRes = book(2, 10, 2, "Smith"), lUnallocated = book(2, 14, 1, "Jones");
			lUnallocated.ProductID = 0;
			int lID = lUnallocated.Row_ReservationID;
			// Jones is saved again with product 0, unallocated, so its cell on the 14th is then
			// free.
			AppConfig.LITE2WEB.SaveReservation(ser(lUnallocated), SdlCache.ActiveUser.Held_UserID, ref lID);
			SulMainForm lMain;
			SulCalndrControl lCal = calendar(out lMain);
			Assert.StartsWith("New Reservation", click(lCal, 1, 14).Single());
			Assert.StartsWith("Reservation Details - Folio #" + lRes.Row_ReservationID + " - Ann Smith", click(lCal, 1, 11).Single());
			// Inside Smith's stay, mDateArr is the clicked day rather than the arrival: day 11
			// gives Month.AddDays(10).
			Assert.Equal(new object[] { 4, lRes.Row_ReservationID, "Room 2", 2, Month.AddDays(10) }, new object[] { (int)at(lCal).mRetval, at(lCal).mFolio, at(lCal).mRmName, at(lCal).mRmID, at(lCal).mDateArr });
			Assert.StartsWith("New Reservation", click(lCal, 1, 12).Single());
			// The 12th, Smith's departure day, is free: a one-night stay from the clicked day is
			// proposed, with mRetval 1 and no folio.
			Assert.Equal(new object[] { 1, -1, "Room 2", Month.AddDays(11), Month.AddDays(12) }, new object[] { (int)at(lCal).mRetval, at(lCal).mFolio, at(lCal).mRmName, at(lCal).mDateArr, at(lCal).mDateDep });
			call(lCal, "SulPanRight1Button_Click", null, EventArgs.Empty);
			click(lCal, 1, 4);
			// One pan-right step shifts the view by seven days, so column 4 now shows the 11th.
			Assert.Equal(new object[] { 4, "Room 2", Month.AddDays(10) }, new object[] { (int)at(lCal).mRetval, at(lCal).mRmName, at(lCal).mDateArr });
			call(lCal, "SulZoomReturnButton_Click", null, EventArgs.Empty);
			call(lCal, "SulZoomInButton_Click", null, EventArgs.Empty);
			// After zooming in, the cells are 30 pixels: column 10 of row 2 is Room 3 on the 11th.
			clickAt(lCal, 296 + 10 * 30 + 3, 50 + 2 * 30 + 3);
			Assert.Equal(new object[] { "Room 3", Month.AddDays(10) }, new object[] { at(lCal).mRmName, at(lCal).mDateArr });
			call(lCal, "SulZoomReturnButton_Click", null, EventArgs.Empty);
			lCal.SulCalndr_ChangeView("Avail");
			Assert.StartsWith("Book a Room", click(lCal, 0, 11).Single());
			// In the availability view, clicking a free room offers Book a Room, with mRetval 6,
			// the room's name and its type's description.
			Assert.Equal(new object[] { 6, "Room 1", "Double" }, new object[] { (int)at(lCal).mRetval, at(lCal).mRmName, at(lCal).mDesc });
			lCal.SulCalndr_ChangeView("All");
			// x 100 lies left of the day columns, on the room's name: the room is recorded with no
			// date (MinValue).
			clickAt(lCal, 100, 50 + 2 * 25 + 3);
			Assert.Equal(new object[] { 6, "Room 3", DateTime.MinValue }, new object[] { (int)at(lCal).mRetval, at(lCal).mRmName, at(lCal).mDateArr });
			click(lCal, 0, 11);
			// After that, the test expects row 0 on the 11th to report Room 3.
			Assert.Equal("Room 3", at(lCal).mRmName);
			lMain.Close();
		}
		[Fact]
		public void ARoomTheVenueBlockedOpensNothingAndAReservationNotToMoveCannotBeMoved()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// lBlock has no contact and ReservationID 77, lEmpty no contact and 79, lVenues a
			// guest and 78, and lFixed is an ordinary booking.
			SdlReservation lBlock = book(2, 10, 2, null, 77), lEmpty = book(1, 20, 1, null, 79), lVenues = book(3, 10, 2, "Venue", 78), lFixed = book(1, 10, 2, "Fixed");
			lFixed.NoMove = true;
			lEmpty.Contacts = new SdlContact[0]; // a room the venue blocked, sent without contacts
			int lID = lFixed.Row_ReservationID;
			AppConfig.LITE2WEB.SaveReservation(ser(lFixed), SdlCache.ActiveUser.Held_UserID, ref lID);
			AppConfig.LITE2WEB.SaveReservation(ser(lEmpty), SdlCache.ActiveUser.Held_UserID, ref lID);
			// Of these, only lBlock counts as a blocked room; -1, no reservation, does not.
			Assert.Equal(new[] { true, false, false, false }, new[] { lBlock.Row_ReservationID, lVenues.Row_ReservationID, lFixed.Row_ReservationID, -1 }.Select(AppConfig.LITE2WEB.IsReservationBlockedRoom));
			SulMainForm lMain;
			SulCalndrControl lCal = calendar(out lMain);
			// Clicking the blocked cell opens nothing, but still records its folio.
			Assert.Empty(click(lCal, 1, 11));
			Assert.Equal(new object[] { 4, lBlock.Row_ReservationID }, new object[] { (int)at(lCal).mRetval, at(lCal).mFolio });
			// lVenues, which has a guest, opens its details.
			Assert.StartsWith("Reservation Details - Folio #" + lVenues.Row_ReservationID, click(lCal, 2, 11).Single());
			// lEmpty's cell opens nothing either, and still records its folio.
			Assert.Empty(click(lCal, 0, 20));
			Assert.Equal(lEmpty.Row_ReservationID, at(lCal).mFolio);
			point(lCal, 0, 10);
			// With NoMove set, the Move item is shown but disabled.
			Assert.Equal(new[] { true, false }, new[] { ((MenuItem)field(lCal, "menuItemMove")).Visible, ((MenuItem)field(lCal, "menuItemMove")).Enabled });
			lMain.Close();
		}

		[Fact]
		public void GroupsAreListedWhileTheyStayAndTheirMasterLeavesThemLast()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lAble = book(1, 10, 2, "Able"), lBaker = book(2, 11, 2, "Baker"), lCole = book(3, 20, 2, "Cole");
			Assert.True(AppConfig.LITE2WEB.ConvertToGroup(lAble.Row_ReservationID, "Able"));
			// A reservation already made a group cannot be converted again.
			Assert.False(AppConfig.LITE2WEB.ConvertToGroup(lAble.Row_ReservationID, "Again"));
			lBaker.CRS_GroupID = lAble.Row_ReservationID;
			lBaker.GroupName = "Able";
			// Baker joins by carrying the master's folio and the group name.
			Assert.True(AppConfig.LITE2WEB.AddToGroup(ser(lBaker), SdlCache.ActiveUser.Held_UserID));
			Func<int, string[]> groups = pDay =>
			{
				// The service's groups staying on a day, each as "folio name arrival-departure" in
				// day numbers; no groups gives an empty array.
				byte[] lBuffer;
				return AppConfig.LITE2WEB.LoadGroups(1, Month.AddDays(pDay - 1), out lBuffer) ? ((System.Collections.ArrayList)new BinaryFormatter().Deserialize(new MemoryStream(lBuffer))).Cast<SdlReservation.groupInfo>()
					.Select(g => g.CRS_GroupReservationID + " " + g.GroupName + " " + g.ArrivalDate.Day + "-" + g.DepartureDate.Day).ToArray() : new string[0];
			};
			// The group spans from Able's arrival on the 10th to Baker's departure on the 13th,
			// and is listed on the 12th.
			Assert.Equal(new[] { lAble.Row_ReservationID + " Able " + Month.AddDays(9).Day + "-" + Month.AddDays(12).Day }, groups(12));
			// On the 13th, its departure day, the group is no longer listed.
			Assert.Empty(groups(13));
			string lMessage;
			// The master is refused while Baker is still in the group.
			Assert.False(AppConfig.LITE2WEB.RemoveReservationFromGroup(lAble.Row_ReservationID, lAble.Row_ReservationID, 1, out lMessage));
			Assert.Equal("Cannot remove the master room.", lMessage);
			// Cole is refused because he was never a member.
			Assert.False(AppConfig.LITE2WEB.RemoveReservationFromGroup(lCole.Row_ReservationID, lAble.Row_ReservationID, 1, out lMessage));
			Assert.Equal("The reservation is not in this group.", lMessage);
			Assert.True(AppConfig.LITE2WEB.RemoveReservationFromGroup(lBaker.Row_ReservationID, lAble.Row_ReservationID, 1, out lMessage));
			// With Baker gone, the master can leave last.
			Assert.True(AppConfig.LITE2WEB.RemoveReservationFromGroup(lAble.Row_ReservationID, lAble.Row_ReservationID, 1, out lMessage));
			Assert.Empty(groups(1));
			// The group is gone: Able's group id and Baker's group folio are both -1.
			Assert.Equal(new[] { -1, -1 }, new[] { load(lAble.Row_ReservationID).CRS_GroupID, load(lBaker.Row_ReservationID).GroupFolio });
		}
	}
}
