/*
 * Drives the group screen and the reservation service behind it from end to end. Helpers save
 * reservations and transactions through AppConfig.LITE2WEB as BinaryFormatter buffers, reload a
 * group or its uncancelled transactions, and reach the form's private controls and click handlers
 * by reflection. Each test signs in and builds a master, whose own id becomes the group id, and
 * its members. It then either opens SulGroupForm and answers the message boxes its handlers raise
 * through run, or calls the service directly. Answers are used in the order the dialogs appear, so
 * each answer list must match the screen's sequence of prompts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
	public class GroupFormTests
	{
		/// <summary>
		/// Private as well as public instance members, so get and call can reach the form's
		/// designer fields and event handlers.
		/// </summary>
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		static readonly DateTime Arrival = new DateTime(2027, 3, 10);

		/// <summary>
		/// The service takes and returns objects as BinaryFormatter byte arrays, so every object
		/// sent to it passes through here and every answer comes back through des.
		/// </summary>
		static byte[] ser(object pItem)
		{
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, pItem);
			return lStream.ToArray();
		}

		static T des<T>(byte[] pBuffer) { return (T)new BinaryFormatter().Deserialize(new MemoryStream(pBuffer)); }
		/// <summary>
		/// Reads a private field of the form by name; a wrong name makes GetField return null and
		/// the call throws NullReferenceException.
		/// </summary>
		static T get<T>(Form pForm, string pName) { return (T)pForm.GetType().GetField(pName, Any).GetValue(pForm); }
		/// <summary>
		/// Calls an event handler as the button would, with a null sender and empty event args.
		/// </summary>
		static void call(Form pForm, string pHandler) { pForm.GetType().GetMethod(pHandler, Any).Invoke(pForm, new object[] { null, EventArgs.Empty }); }
		/// <summary>
		/// Selects the first row of the account picker's list whose text equals pAccount; First
		/// throws if there is no such row.
		/// </summary>
		static void pick(Form pForm, string pAccount) { get<ListView>(pForm, "listViewAccounts").Items.Cast<ListViewItem>().First(i => i.Text == pAccount).Selected = true; }

		static int saveRes(SdlReservation pRes)
		{
			int lID = -1;
			// The id comes back through the ref argument only when the save succeeds; a refused
			// save, such as a room clash, yields -1.
			return AppConfig.LITE2WEB.SaveReservation(ser(pRes), SdlCache.ActiveUser.Held_UserID, ref lID) ? lID : -1;
		}

		/// <summary>A reservation for two adults at R 500 sharing from 10 March 2027 for pNights, in the group (a new one: 0; none: -1), saved.</summary>
		static SdlReservation res(string pFirst, int pRoom, int pGroupID, int pNights = 2, int pFrom = 0)
		{
			// GroupName is filled only for grouped reservations, so an ungrouped blocker (pGroupID
			// -1) carries no group name.
			SdlReservation lRes = new SdlReservation { ChannelID = AppConfig.ChannelID, VenueID = AppConfig.ActiveVenueID, ProductID = pRoom, ProductTypeID = 1, ProductTypeName = "Double", IsActive = true,
				Adults = 2, PricePerDaySharing = 500, RateNameID = 1, DateArrival = Arrival.AddDays(pFrom), DateDeparture = Arrival.AddDays(pFrom + pNights), BookedByName = "<Guest>", BookedByContactPerson = "",
				BookedByTell = "", PayByName = "<Guest>", GroupName = pGroupID >= 0 ? "Smith Wedding" : "" };
			lRes.addContact(new SdlContact { Title = "Ms", FirstName = pFirst, LastName = "Smith", ContactID = 10 + pRoom, Row_ContactID = 10 + pRoom });
			// The first save produces the row id, which a new group (pGroupID 0) needs as its own
			// group id, so the group id is set afterwards and the reservation is saved a second
			// time.
			lRes.Row_ReservationID = saveRes(lRes);
			// An ungrouped reservation exists only to take a room for some nights, so it skips the
			// second save.
			if (pGroupID < 0) return lRes;
			lRes.CRS_GroupID = pGroupID == 0 ? lRes.Row_ReservationID : pGroupID;
			saveRes(lRes);
			return lRes;
		}

		/// <summary>
		/// A payment type of 0 makes an accommodation charge on the reservation's room; any other
		/// type is a payment with product 0.
		/// </summary>
		static void trans(SdlReservation pRes, decimal pAmount, string pComments, int pPaymentType = 0, bool pOnAccount = false)
		{
			SdlTransaction lTrans = new SdlTransaction { Row_ReservationID = pRes.Row_ReservationID, UserID = 1, Quantity = 1, Amount = pAmount, UnitPrice = pAmount, Comments = pComments,
				PaymentTypeID = pPaymentType, OnAccount = pOnAccount, IsAccommodation = pPaymentType == 0, ProductID = pPaymentType == 0 ? pRes.ProductID : 0, DateEffective = pRes.DateArrival };
			// The first argument, 15, sits where GroupsTests passes SdlCache.GetTaxPercentage; the
			// fee tax asserted below, 26.09, equals 200 × 15 / 115.
			Assert.True(AppConfig.LITE2WEB.SaveTransaction1(15, pRes.Row_ReservationID, ser(lTrans)));
		}

		static SdlReservation[] group(int pGroupID)
		{
			byte[] lBuffer = null;
			Assert.True(AppConfig.LITE2WEB.LoadGroup(pGroupID, ref lBuffer));
			return des<SdlReservation[]>(lBuffer);
		}

		static SdlTransaction[] standing(int pGroupID)
		{
			byte[] lBuffer;
			// Cancelled rows are dropped, so reversed charges do not count; a failed load gives an
			// empty array rather than null.
			return AppConfig.LITE2WEB.LoadGroupResTrans(pGroupID, out lBuffer) ? des<SdlTransaction[]>(lBuffer).Where(t => !t.IsCancelled).ToArray() : new SdlTransaction[0];
		}

		static int status(SdlReservation pRes, int pStatusID, bool pGroup, out string pMessage, out List<SdlReservation.GroupReserStatus> pStatuses)
		{
			// The reservation goes in by ref, so the service may write back into lBuffer; the test
			// reads only the return code, the message and the statuses.
			byte[] lBuffer = ser(pRes), lStatuses;
			int lCode = AppConfig.LITE2WEB.ChangeReservationStatus(ref lBuffer, pStatusID, pGroup, out pMessage, out lStatuses);
			// Per-member statuses come back only for some calls; when none are returned pStatuses
			// is null rather than empty.
			pStatuses = lStatuses == null ? null : des<List<SdlReservation.GroupReserStatus>>(lStatuses);
			return lCode;
		}

		/// <summary>
		/// Static so the posted answer callbacks can reach it; cleared at the start of each run so
		/// an earlier fault is not thrown again.
		/// </summary>
		static Exception mFault;

		/// <summary>Dialogs.Run, each answer given once the answering tick is over; a fault in one closes its dialog and fails the run.</summary>
		static List<string> run(Action pAct, params Action<Form>[] pAnswers)
		{
			mFault = null;
			// Each answer is posted with BeginInvoke, so it runs after the timer tick that found
			// the dialog has returned. If an answer throws, only the first exception is kept and
			// the dialog is closed so the modal call inside pAct can return. The exception is
			// rethrown after Run instead of surfacing in the message loop.
			List<string> lSeen = Dialogs.Run(pAct, pAnswers.Select(a => (Action<Form>)(f => f.BeginInvoke((Action)(() => { try { a(f); } catch (Exception e) { mFault = mFault ?? e; f.Close(); } })))).ToArray());
			if (mFault != null) throw mFault;
			return lSeen;
		}

		static Action<Form> type(string pBox, string pText, string pButton)
		{
			// Fills the named control first and then clicks, so the handler behind pButton sees
			// the typed text.
			return f => { Dialogs.AllControls(f).First(c => c.Name == pBox).Text = pText; Dialogs.Click(pButton)(f); };
		}

		static SulGroupForm open(SdlReservation pMaster)
		{
			// Shown modeless, so the test keeps control and drives the form by setting its
			// controls and invoking handlers.
			SulGroupForm lForm = new SulGroupForm(pMaster.Row_ReservationID, -1, false);
			lForm.Show();
			return lForm;
		}

		[Fact]
		public void TheGroupScreenChangesStatusDatesAndRemarksOfEveryMemberRefusesATakenRoomAndOpensAMember()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// The master's id is the group id; John is a member in room 2 from the arrival date
			// for two nights.
			SdlReservation lMaster = res("Jane", 1, 0), lMember = res("John", 2, lMaster.Row_ReservationID);
			// Blocks room 2 from day 4 to day 6, so moving the group's departure to day 5 clashes
			// with John's room while day 3 does not.
			res("Peter", 2, -1, 2, 4);
			SulGroupForm lForm = open(lMaster);
			// Index 1 is the status each member is expected to carry in the check at the end.
			get<ComboBox>(lForm, "comboBoxReservationStatus").SelectedIndex = 1;
			run(() => call(lForm, "buttonChangeGroupStatus_Click"), Dialogs.Click("Yes"));
			get<DateTimePicker>(lForm, "dateTimePickerDepartureDate").Value = Arrival.AddDays(5);
			Assert.Contains("Semper: This room is not available for the selected dates !", run(() => call(lForm, "buttonChangeDate_Click")));
			// The refused date change leaves every member at the original departure, two days
			// after arrival.
			Assert.All(group(lMaster.Row_ReservationID), r => Assert.Equal(Arrival.AddDays(2), r.DateDeparture));
			get<DateTimePicker>(lForm, "dateTimePickerDepartureDate").Value = Arrival.AddDays(3);
			Assert.Empty(run(() => call(lForm, "buttonChangeDate_Click")));
			get<TextBox>(lForm, "textBoxReMarks").Text = "Late arrival";
			run(() => call(lForm, "buttonChangeRemarks_Click"), Dialogs.Click("Yes"));
			// 3000 is three nights × two adults × 500, and the check holds for each member, so
			// status, dates and remarks reached both reservations.
			Assert.All(group(lMaster.Row_ReservationID), r => Assert.Equal(new object[] { Arrival, Arrival.AddDays(3), 1, "Late arrival", 3000m },
				new object[] { r.DateArrival, r.DateDeparture, r.ReservationStatusID, r.Remarks, r.BalanceGuest }));
			// Two members at 3000 each.
			Assert.Equal("6000.00", get<TextBox>(lForm, "textBoxAmountAfterTax").Text);
			int lOpened = -1;
			// callerOpenResFunc is static, so the handler is removed again before the assertion to
			// keep it from firing in other tests.
			SulGroupForm.OpenResFunc lOpen = (id, held) => lOpened = id;
			SulGroupForm.callerOpenResFunc += lOpen;
			// Row 0 is the master and row 1 the member, as the opened id then shows.
			get<DataGrid>(lForm, "GroupDataGrid").CurrentRowIndex = 1;
			call(lForm, "buttonOpenReservation_Click");
			SulGroupForm.callerOpenResFunc -= lOpen;
			Assert.Equal(lMember.Row_ReservationID, lOpened);
			lForm.Close();
		}

		[Fact]
		public void BookedByPayByAndAllocationMoveTheGroupsRoomChargesToTheAccountAtItsRateAndOntoTheMaster()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			int lAccountID = -1, lContactID = -1;
			// The account gets a contact and a default rate name, which become the group's
			// booked-by contact, phone and rate once the account is picked.
			Assert.True(AppConfig.LITE2WEB.SaveAccount(true, 1, 1, ser(new SdlAccount { CompanyName = "Acme Tours", Type = "Company" }), ref lAccountID));
			Assert.True(AppConfig.LITE2WEB.SaveContact(ser(new SdlContact { FirstName = "Mary", LastName = "Jones", TellWork = "021 555 0101" }), ref lContactID));
			AppConfig.LITE2WEB.SaveAccountContacts(lAccountID, new[] { lContactID });
			AppConfig.LITE2WEB.SaveAccountRateNames(lAccountID, 1, ser(new List<SdlAccount.AccountRateNames> { new SdlAccount.AccountRateNames { RateNameID = 1, IsDefault = true } }));
			SdhRate.RateValues lRates = new SdhRate.RateValues { mChannelID = 1, mVenueID = 1, mRateNameID = 1, mProductTypeID = 1, mRateType = 2, mMonth = 3, mYear = 2027, mIsActive = true };
			// Only these two entries of the rate table are set, both to 600, the rate the group is
			// expected to move to.
			lRates.mSharing[9] = lRates.mSharing[10] = 600;
			Assert.True(AppConfig.LITE2WEB.UploadMonthRates(ser(new SdhRate { mRateVals = new[] { lRates } })));
			SdlReservation lMaster = res("Jane", 1, 0), lMember = res("John", 2, lMaster.Row_ReservationID);
			trans(lMember, 1000, "Accommodation Double");
			trans(lMember, -500, "Deposit", 1);
			SulGroupForm lForm = open(lMaster);
			// The first answer picks the account in the picker and confirms it; the two Yes
			// answers accept the two confirmations that follow.
			run(() => call(lForm, "buttonChange_Click"), f => { pick(f, "Acme Tours"); call(f, "buttonOK_Click"); }, Dialogs.Click("Yes"), Dialogs.Click("Yes"));
			Assert.All(group(lMaster.Row_ReservationID), r => Assert.Equal(new object[] { "Acme Tours", "Acme Tours", "Mary Jones", "021 555 0101", 600m },
				new object[] { r.BookedByName, r.PayByName, r.BookedByContactPerson, r.BookedByTell, r.PricePerDaySharing }));
			SdlTransaction[] lCharges = standing(lMaster.Row_ReservationID).Where(t => t.IsAccommodation).ToArray();
			// Two reservations × two nights, each night 600 × two adults = 1200, all now charged
			// on account.
			Assert.Equal(4, lCharges.Length);
			Assert.All(lCharges, t => Assert.Equal(new object[] { 1200m, true }, new object[] { t.Amount, t.OnAccount }));

			lForm = open(lMaster);
			// The answers confirm the reallocation and then dismiss the success message it shows.
			Assert.Contains("Semper: Transactions were successfully re-allocated.", run(() => call(lForm, "buttonChangeGroupAllocation_Click"), Dialogs.Click("Yes"), Dialogs.Click("OK")));
			SdlReservation[] lGroup = group(lMaster.Row_ReservationID);
			// The master now holds all four charges, 4 × 1200 = 4800, while the member keeps only
			// its own -500 deposit as guest balance.
			Assert.Equal(new[] { 4800m, 0m }, lGroup.Select(r => r.BalanceCompany));
			Assert.Equal(new[] { 0m, -500m }, lGroup.Select(r => r.BalanceGuest));
			Assert.All(lGroup, r => Assert.True(r.ChargeMasterRoom));
			lForm.Close();
		}

		[Fact]
		public void CancellingAMemberRefundsItsPaymentsLessTheFeeAndCancellingTheGroupMarksTheRestWithTheReason()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lMaster = res("Jane", 1, 0), lJohn = res("John", 2, lMaster.Row_ReservationID), lAnn = res("Ann", 3, lMaster.Row_ReservationID);
			trans(lJohn, 2000, "Accommodation Double");
			trans(lJohn, -1000, "Deposit", 2);
			trans(lJohn, -500, "Agent deposit", 4, true);
			trans(lAnn, 2000, "Accommodation Double");
			SulGroupForm lForm = open(lMaster);
			// Selects John, the member who has payments, to be cancelled on his own.
			get<DataGrid>(lForm, "GroupDataGrid").CurrentRowIndex = 1;
			// The answers follow the prompts in order: confirm, reason, confirm, a fee of 200 on
			// the guest's payments, confirm, a fee of 0 on the agent's on-account payment,
			// confirm, then dismiss the final message.
			List<string> lSeen = run(() => call(lForm, "buttonCancelSingle_Click"), Dialogs.Click("Yes"), type("textBoxReason", "Guest fell ill", "OK"), Dialogs.Click("Yes"),
				type("CancelTextBox", "200", "Cancel Reservation"), Dialogs.Click("Yes"), type("CancelTextBox", "0", "Cancel Reservation"), Dialogs.Click("Yes"), Dialogs.Click("OK"));
			Assert.Contains(lSeen, s => s.Contains("Payments made by John Smith"));
			Assert.Contains(lSeen, s => s.Contains("Payments made by <Guest>"));
			// The guest paid a 1000 deposit, so a 200 fee is 20% and leaves 800 to refund.
			Assert.Contains(lSeen, s => s.Contains("charge a cancellation fee of\nR 200.00 (20.0% of total amount)\nand refund the client \nR 800.00 (80.0% of total amount)"));
			// The on-account 500 is refunded whole, since its fee was 0.
			Assert.Contains(lSeen, s => s.Contains("refund the full amount of R 500.00"));
			SdlReservation lCancelled = group(lMaster.Row_ReservationID).Single(r => r.Row_ReservationID == lJohn.Row_ReservationID);
			Assert.Equal(new object[] { false, "Guest fell ill", "Anna Admin", 0m, 0m }, new object[] { lCancelled.IsActive, lCancelled.CancelReason, lCancelled.CancelUser, lCancelled.BalanceGuest, lCancelled.BalanceCompany });
			SdlTransaction[] lJohns = standing(lMaster.Row_ReservationID).Where(t => t.Row_ReservationID == lJohn.Row_ReservationID).ToArray();
			// The refund and fee on the guest's payments are on invoice 1; the refund of the
			// on-account deposit is not invoiced.
			Assert.Equal(new[] { "Deposit -1000 1", "Agent deposit -500 0", "Refund 800 1", "Refund 500 0", "Cancellation Fee 200 1" }, lJohns.Select(t => t.Comments + " " + t.Amount.ToString("0") + " " + t.InvoiceID));
			Assert.Equal(26.09m, lJohns.Last().Tax);
			// Reads the first invoice through the pdftotext tool, with layout kept, from its
			// standard output.
			Process lPdf = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + Path.Combine(AppConfig.LocalFolder, "Invoices", "Invoice_1.pdf") + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
			string lText = lPdf.StandardOutput.ReadToEnd();
			Assert.Contains("Reversed: Accommodation Double (Guest fell ill)", lText);
			Assert.Matches(@"Cancellation Fee\s+1\s+26\.09\s+200\.00", lText);
			Assert.Matches(@"Balance due\s+R 0\.00", lText);

			lForm = open(lMaster);
			// The Close answer dismisses the payments dialog for John, who was already cancelled
			// earlier with his own reason.
			lSeen = run(() => call(lForm, "buttonCancelGroup_Click"), Dialogs.Click("Yes"), type("textBoxReason", "Wedding called off", "OK"), Dialogs.Click("Yes"), Dialogs.Click("Close"));
			Assert.Contains(lSeen, s => s.Contains("Payments made by John Smith"));
			// Group order is master, John, Ann: the master and Ann take the group reason and John
			// keeps the earlier reason.
			Assert.Equal(new[] { "Wedding called off", "Guest fell ill", "Wedding called off" }, group(lMaster.Row_ReservationID).Select(r => r.IsActive ? "active" : r.CancelReason));
			Assert.Equal(0m, group(lMaster.Row_ReservationID).Single(r => r.Row_ReservationID == lAnn.Row_ReservationID).BalanceTotal);
		}

		[Fact]
		public void CancellingTheGroupLeavesTheMemberAndTheMasterWhoseRefundIsDeclinedActive()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lMaster = res("Jane", 1, 0), lJohn = res("John", 2, lMaster.Row_ReservationID);
			res("Ann", 3, lMaster.Row_ReservationID);
			// The master and John have deposits, so cancelling the group raises a refund dialog
			// for each; Ann has none.
			trans(lMaster, -300, "Deposit", 2);
			trans(lJohn, -1000, "Deposit", 2);
			SulGroupForm lForm = open(lMaster);
			// The two Close answers decline both refunds, which keeps those two reservations
			// active.
			run(() => call(lForm, "buttonCancelGroup_Click"), Dialogs.Click("Yes"), type("textBoxReason", "Wedding called off", "OK"), Dialogs.Click("Yes"), Dialogs.Click("Close"), Dialogs.Click("Close"));
			Assert.Equal(new[] { "active", "active", "Wedding called off" }, group(lMaster.Row_ReservationID).Select(r => r.IsActive ? "active" : r.CancelReason));
			// The form's own status list agrees with the stored group.
			Assert.Equal(new[] { true, true, false }, lForm.GroupReservationStatuses.Select(r => r.IsActive));
		}

		[Fact]
		public void AReservationHeldOnAnotherUsersScreenLeavesTheGroupScreenDisabledUntilTakenOver()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lMaster = res("Jane", 1, 0);
			res("John", 2, lMaster.Row_ReservationID);
			string lMessage;
			int lLogID;
			// The call returns false here and leaves the folio marked as open by another user,
			// which the form reports when it opens.
			Assert.False(AppConfig.LITE2WEB.ReservationExist(ser(lMaster), 3, out lMessage, out lLogID));
			SulGroupForm lForm = null;
			// Answering No to the takeover prompt opens the form with its group actions disabled.
			List<string> lSeen = run(() => lForm = open(lMaster), Dialogs.Click("No"));
			Assert.Contains(lSeen, s => s.Contains("Folio #" + lMaster.Row_ReservationID + " is open on the screen of Cleo Clerk since"));
			Assert.False(get<Button>(lForm, "buttonCancelGroup").Enabled);
			Assert.False(get<Button>(lForm, "buttonChangeGroupAllocation").Enabled);
			lForm.Close();
			// Answering Yes takes the folio over, so the same check now names the signed-in user.
			run(() => lForm = open(lMaster), Dialogs.Click("Yes"));
			Assert.True(get<Button>(lForm, "buttonCancelGroup").Enabled);
			Assert.True(AppConfig.LITE2WEB.ReservationExist(ser(lMaster), 3, out lMessage, out lLogID));
			Assert.Contains("Anna Admin", lMessage);
			get<TextBox>(lForm, "textBoxGroupName").Text = "Jones Wedding";
			// No dialog appears on saving, and the new name reaches every member.
			Assert.Empty(run(() => call(lForm, "buttonSaveAndClose_Click")));
			Assert.All(group(lMaster.Row_ReservationID), r => Assert.Equal("Jones Wedding", r.GroupName));
		}

		[Fact]
		public void CheckingOutWhatIsOwedOrNotInvoicedOffersActiveOutAndACancelledReservationKeepsItsStatus()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lMaster = res("Jane", 1, 0), lMember = res("John", 2, lMaster.Row_ReservationID);
			trans(lMaster, 1000, "Accommodation Double");
			string lMessage;
			List<SdlReservation.GroupReserStatus> lStatuses;
			// An unpaid, uninvoiced charge stops a single checkout and the service instead asks
			// about Active Out.
			Assert.Equal(2, status(lMaster, 3, false, out lMessage, out lStatuses));
			Assert.Equal("Folio #" + lMaster.Row_ReservationID + " has an outstanding balance or transactions not invoiced and cannot be checked out.\n\nChange status to Active Out ?", lMessage);
			// For the whole group the service returns per-member statuses: 4 for the master with
			// the charge and 3 for the member, and it stores them.
			Assert.Equal(3, status(lMaster, 3, true, out lMessage, out lStatuses));
			Assert.Equal(new[] { lMaster.Row_ReservationID + ":4", lMember.Row_ReservationID + ":3" }, lStatuses.Select(s => s.Folio + ":" + s.ReservationStatusID));
			Assert.Equal(new[] { 4, 3 }, group(lMaster.Row_ReservationID).Select(r => r.ReservationStatusID));
			// Paying the balance is not enough: the charge is still uninvoiced and the code stays
			// 2 until the invoice is saved.
			trans(lMaster, -1000, "Payment", 1);
			Assert.Equal(2, status(lMaster, 3, false, out lMessage, out lStatuses));
			int lInvoice = -1;
			Assert.True(AppConfig.LITE2WEB.SaveInvoice(ser(new SdlInvoice { Transactions = standing(lMaster.Row_ReservationID) }), ref lInvoice));
			Assert.Equal(1, status(lMaster, 3, false, out lMessage, out lStatuses));
			lMember.IsActive = false;
			saveRes(lMember);
			// After the member is made inactive, its status change returns 0 and Active Out is
			// refused, so its stored status becomes 0.
			Assert.Equal(0, status(lMember, 1, false, out lMessage, out lStatuses));
			byte[] lBuffer = ser(lMember);
			Assert.False(AppConfig.LITE2WEB.MakeActiveOut(ref lBuffer, false, out lMessage));
			Assert.Equal(new[] { 3, 0 }, group(lMaster.Row_ReservationID).Select(r => r.ReservationStatusID));
		}

		[Fact]
		public void InvoicedRoomChargesStopDateChangesAndMovesButACancelledMembersInvoiceDoesNotStopCancellingTheGroup()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lMaster = res("Jane", 1, 0), lMember = res("John", 2, lMaster.Row_ReservationID), lOther = res("Ann", 3, lMaster.Row_ReservationID);
			trans(lMember, 1000, "Accommodation Double");
			// Transfers the member's charge to the master and back, leaving the 1000 on the member
			// again.
			Assert.True(AppConfig.LITE2WEB.TransferGroupTransactions(lMaster.Row_ReservationID, 1, true));
			Assert.True(AppConfig.LITE2WEB.TransferGroupTransactions(lMaster.Row_ReservationID, 1, false));
			Assert.Equal(new[] { 0m, 1000m, 0m }, group(lMaster.Row_ReservationID).Select(r => r.BalanceTotal));
			int lInvoice = -1;
			Assert.True(AppConfig.LITE2WEB.SaveInvoice(ser(new SdlInvoice { Transactions = standing(lMaster.Row_ReservationID) }), ref lInvoice));
			// Once invoiced, the accommodation counts as invoiced when the second argument is
			// false but not when it is true.
			Assert.True(AppConfig.LITE2WEB.AccommInvoiced(lMaster.Row_ReservationID, false));
			Assert.False(AppConfig.LITE2WEB.AccommInvoiced(lMaster.Row_ReservationID, true));
			// The member's invoiced room charge blocks its date change, while Ann, with nothing
			// invoiced, may move.
			Assert.False(AppConfig.LITE2WEB.ChangeDate(lMember.Row_ReservationID, Arrival, Arrival.AddDays(3)));
			Assert.True(AppConfig.LITE2WEB.ChangeDate(lOther.Row_ReservationID, Arrival, Arrival.AddDays(3)));
			// Blocks Ann's room from day 4, so extending her to day 5 is refused.
			res("Peter", 3, -1, 2, 4);
			Assert.False(AppConfig.LITE2WEB.ChangeDate(lOther.Row_ReservationID, Arrival, Arrival.AddDays(5)));
			Assert.False(AppConfig.LITE2WEB.TransferGroupTransactions(lMaster.Row_ReservationID, 1, true));
			Assert.False(AppConfig.LITE2WEB.AllowCancelGroup(lMaster.Row_ReservationID));
			lMember.IsActive = false;
			saveRes(lMember);
			// Making the invoiced member inactive is enough for the group to be cancelled.
			Assert.True(AppConfig.LITE2WEB.AllowCancelGroup(lMaster.Row_ReservationID));
		}
	}
}
