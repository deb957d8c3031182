/*
 * Tests the reports list and the channel's reservation, transaction and booked-by reports end to
 * end. SignInWithBookings seeds the signed-in service's private store with a fixed set of
 * reservations, payments and accounts, and each test opens a report, answers its dialog through
 * Dialogs.Run and reads back the one workbook the report wrote. Run turns each used row into cell
 * texts joined by "|", so that expected rows can be written as plain strings. Lines cuts out the
 * data rows below a heading, and Period fills the date pickers before clicking Generate.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Lite2Web;
using SdlDefault;
using SPMS2CRS;
using Xunit;
using Reports = ElteZo.SulReportsForm.Reports;

namespace ElteZo.Tests
{
	public class ReportsTests
	{
		/// <summary>
		/// Parses the fixed "yyyy-MM-dd" form with the invariant culture, so test data does not
		/// depend on the machine's locale.
		/// </summary>
		static DateTime D(string pDate) => DateTime.ParseExact(pDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);

		/// <summary>
		///     Signs in and stores, at the venue, five reservations of June/July 2026 (folio: guest, stay, status): 1 Ann Smith 1-4 June,
		///     checked out, booked and paid by Sunshine Tours, invoiced, commission paid; 2 Bob Jones 3-6 June, provisional, a deposit
		///     short; 3 Cat Brown 5-7 June, cancelled on 2 June with a refund and a fee; 4 Dan Green 8-10 June, in house, Acme Ltd,
		///     commission due; 5 Eve White 1-3 July, a deposit paid in June. On the CRS channel also 6, a PMS booking of 20-22 June.
		/// </summary>
		static void SignInWithBookings(int pChannel, int pVenue, int pUser)
		{
			// The store is seeded only after signing in, because the store reached through
			// AppConfig.LITE2WEB is the one the signed-in service holds.
			TestStart.SignIn(pChannel, pVenue, pUser);
			// Reads the service's non-public "mStore" field by reflection so that the bookings can
			// be added straight to its lists, without going through the service's save calls.
			Lite2WebStore lStore = (Lite2WebStore)typeof(Lite2WebService).GetField("mStore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppConfig.LITE2WEB);
			// Rooms are picked by their index in this list, so a room argument of 0 means the
			// venue's first room.
			int[] lRooms = lStore.Rooms.Where(r => r.VenueID == pVenue).Select(r => r.ProductID).ToArray();
			// Shared counter behind lAdd: transaction IDs run 1, 2, 3 and so on within one call,
			// so they are unique.
			int lTran = 0;
			// Builds an active reservation with two adults on the given room index, with the
			// booker as both the booker and the payer, gives it one contact split from "First
			// Last" on its single space, and adds it to the store.
			Func<int, int, string, string, string, int, string, string, SdlReservation> lRes = (pFolio, pRoom, pGuest, pArrival, pDeparture, pStatus, pBookedBy, pReferral) =>
			{
				SdlReservation r = new SdlReservation { Row_ReservationID = pFolio, ChannelID = pChannel, VenueID = pVenue, ProductID = lRooms[pRoom], ProductTypeID = lStore.Rooms.Find(o => o.ProductID == lRooms[pRoom]).ProductTypeID,
					IsActive = true, CreatedOn = D("2026-05-01"), DateArrival = D(pArrival), DateDeparture = D(pDeparture), ReservationStatusID = pStatus, BookedByName = pBookedBy, PayByName = pBookedBy, Referral = pReferral, Adults = 2 };
				r.addContact(new SdlContact { Row_ContactID = pFolio, FirstName = pGuest.Split(' ')[0], LastName = pGuest.Split(' ')[1] });
				lStore.Reservations.Add(r);
				return r;
			};
			// Adds a single-unit transaction whose unit price equals its amount. Every other
			// helper below builds on this one.
			Func<int, decimal, string, SdlTransaction> lAdd = (pFolio, pAmount, pDate) =>
			{
				SdlTransaction t = new SdlTransaction { TransactionID = ++lTran, Row_ReservationID = pFolio, ChannelID = pChannel, VenueID = pVenue, Amount = pAmount, UnitPrice = pAmount, Quantity = 1, DateEffective = D(pDate) };
				lStore.Transactions.Add(t);
				return t;
			};
			// Accommodation takes its room from the folio's reservation, and its tax is the part
			// of a 15% tax-inclusive amount: 3000 * 15 / 115 = 391.30, which the channel
			// transactions report shows as 391.3.
			Func<int, decimal, string, SdlTransaction> lAccom = (pFolio, pAmount, pDate) => { SdlTransaction t = lAdd(pFolio, pAmount, pDate); t.IsAccommodation = true; t.ProductID = lStore.Reservations.Find(r => r.Row_ReservationID == pFolio).ProductID; t.Tax = Math.Round(pAmount * 15 / 115, 2); return t; };
			// A payment is stored as a negative amount with its bank date on the payment day, so
			// it lowers the folio's balance: 3000 + 200 - 1500 + 300 - 300 = 1700 for folio 1.
			Func<int, decimal, string, int, SdlTransaction> lPay = (pFolio, pAmount, pDate, pType) => { SdlTransaction t = lAdd(pFolio, -pAmount, pDate); t.PaymentTypeID = pType; t.BankDate = D(pDate); return t; };

			lRes(1, 0, "Ann Smith", "2026-06-01", "2026-06-04", 3, "Sunshine Tours", "Website");
			SdlTransaction[] lInvoiced = { lAccom(1, 3000, "2026-06-01"), lAdd(1, 200, "2026-06-02") };
			// The extra's tax of 26.09 plus the accommodation's 391.30 gives the invoice's 417.39,
			// and 3200 - 417.39 = 2782.61 net.
			lInvoiced[1].ProductID = 8;
			lInvoiced[1].IsProduct = true;
			lInvoiced[1].Tax = 26.09M;
			lPay(1, 1500, "2026-05-20", 1).OnAccount = true;
			lAdd(1, 300, "2026-06-04").ExpenseTypeID = 2;
			lAdd(1, -300, "2026-06-10").ExpenseTypeID = 6;
			// The invoice takes exactly these two transactions, so the payment and the commission
			// entries stay off it.
			foreach (SdlTransaction t in lInvoiced) t.InvoiceID = 1;
			lStore.Invoices.Add(new SdlInvoice { Row_ReservationID = 1, ChannelID = pChannel, VenueID = pVenue, AccountID = 1, DateCreated = D("2026-06-04"), Transactions = lInvoiced });

			lRes(2, 1, "Bob Jones", "2026-06-03", "2026-06-06", 0, null, "Walk-in");
			lAccom(2, 2400, "2026-06-03");
			lPay(2, 500, "2026-06-02", 2);

			// Taking the index modulo the room count keeps it in range for a venue with fewer than
			// three rooms.
			SdlReservation lCancelled = lRes(3, 2 % lRooms.Length, "Cat Brown", "2026-06-05", "2026-06-07", 1, null, "Walk-in");
			lCancelled.IsActive = false;
			lCancelled.CancelAmendedDate = D("2026-06-02");
			lCancelled.CancelReason = "Flight cancelled";
			lCancelled.CancelUser = "Anna Admin";
			lAccom(3, 1200, "2026-06-05").IsCancelled = true;
			lPay(3, 600, "2026-05-25", 1);
			lAdd(3, 400, "2026-06-02").ExpenseTypeID = 1;
			lAdd(3, 200, "2026-06-02").ProductID = -2;

			lRes(4, 0, "Dan Green", "2026-06-08", "2026-06-10", 2, "Acme Ltd", "Website").InternationalGroundHandler = "Globe Int";
			lAccom(4, 2000, "2026-06-08");
			lAdd(4, 150, "2026-06-10").ExpenseTypeID = 2;

			lRes(5, 1, "Eve White", "2026-07-01", "2026-07-03", 1, null, null);
			lAccom(5, 1600, "2026-07-01");
			lPay(5, 800, "2026-06-15", 1);

			// Folio 6 exists only on the channel. Its ChannelID of 0 and its ReservationID make it
			// a venue-side booking, which the channel transactions report leaves out and the
			// reservation report lists.
			if (pChannel == TestStart.CrsChannel)
			{
				SdlReservation lPms = lRes(6, 1, "Fay Black", "2026-06-20", "2026-06-22", 1, null, null);
				lPms.ChannelID = 0;
				lPms.ReservationID = 77;
				lAccom(6, 1000, "2026-06-20");
			}
			// Each entry is "name|account type". IDs follow the current count, and each account
			// gets an owner row tying it to this channel and venue.
			foreach (string lName in new[] { "Sunshine Tours|Travel Agent", "Acme Ltd|Company", "Globe Int|Int. Tour Operator" })
			{
				int lID = lStore.Accounts.Count + 1;
				lStore.Accounts.Add(new SdlAccount { Row_AccountID = lID, CompanyName = lName.Split('|')[0], Type = lName.Split('|')[1] });
				lStore.Owners.Add(new Lite2WebOwner { Kind = "Account", ID = lID, ChannelID = pChannel, VenueID = pVenue });
			}
		}

		/// <summary>
		/// Finds the control by name anywhere in the form's tree. Single throws if the name is
		/// missing or appears twice.
		/// </summary>
		static T Get<T>(Form pForm, string pName) where T : Control => Dialogs.AllControls(pForm).OfType<T>().Single(c => c.Name == pName);

		/// <summary>
		/// Calls a private event handler with a null sender, the way the tests fire a double click
		/// without real input.
		/// </summary>
		static object Call(object pObject, string pMethod) => pObject.GetType().GetMethod(pMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pObject, new object[] { null, EventArgs.Empty });

		/// <summary>Opens a report from the reports list as a double click does, answers its dialog and returns the rows of the workbook written.</summary>
		static List<string> Run(Reports pReport, Action<Form> pAnswer, List<string> pSeen = null)
		{
			using (SulReportsForm lList = new SulReportsForm())
			{
				lList.Show();
				Get<ListView>(lList, "ReportsListView").Items.Cast<ListViewItem>().Single(i => (Reports)i.Tag == pReport).Selected = true;
				return Run(() => Call(lList, "ReportsListView_DoubleClick"), pAnswer, pSeen);
			}
		}

		/// <summary>
		/// Lists the workbooks already in the local folder so that only the one this run writes is
		/// read. SingleOrDefault throws if two new files appear, and no new file (a refused dialog)
		/// gives an empty list. Every worksheet is read, and each used row keeps its cells from
		/// column 1 to its last used cell, empty ones included.
		/// </summary>
		static List<string> Run(Action pOpen, Action<Form> pAnswer, List<string> pSeen = null)
		{
			string[] lBefore = Directory.GetFiles(AppConfig.LocalFolder, "*.xlsx");
			List<string> lSeen = Dialogs.Run(pOpen, f => f.BeginInvoke((Action)(() => { pAnswer(f); f.Close(); }))); // answered from the dialog's own loop, so that the timer meets the boxes it opens
			// The message boxes seen are passed back to the caller, so a test can check a refusal
			// even when no workbook is written.
			if (pSeen != null) pSeen.AddRange(lSeen);
			string lFile = Directory.GetFiles(AppConfig.LocalFolder, "*.xlsx").Except(lBefore).SingleOrDefault();
			if (lFile == null) return new List<string>();
			using (XLWorkbook lBook = new XLWorkbook(lFile))
				return lBook.Worksheets.SelectMany(s => s.RowsUsed().Select(r => string.Join("|", r.Cells(1, r.LastCellUsed().Address.ColumnNumber).Select(Text)))).ToList();
		}

		/// <summary>The rows between the column headings that start with pFirstHeading and the totals.</summary>
		static List<string> Lines(List<string> pRows, string pFirstHeading) => pRows.SkipWhile(r => !r.StartsWith(pFirstHeading)).Skip(1).TakeWhile(r => !r.Contains("Total")).ToList();

		/// <summary>
		/// Numbers lose trailing zeros (391.30 becomes "391.3", 1700.00 becomes "1700") and dates
		/// print as yyyy-MM-dd, which is the form the expected rows are written in.
		/// </summary>
		static string Text(IXLCell pCell) => pCell.Value.IsNumber ? pCell.Value.GetNumber().ToString("0.##", CultureInfo.InvariantCulture)
			: pCell.Value.IsDateTime ? pCell.Value.GetDateTime().ToString("yyyy-MM-dd") : pCell.Value.ToString();

		/// <summary>
		/// Pickers are ordered by their Top position, so the upper one is the start date. A null
		/// end leaves the second picker alone for reports that take a single date, and pMore sets
		/// any other filters before Generate.
		/// </summary>
		static Action<Form> Period(string pStart, string pEnd, Action<Form> pMore = null) => f =>
		{
			DateTimePicker[] lPickers = Dialogs.AllControls(f).OfType<DateTimePicker>().OrderBy(p => p.Top).ToArray();
			lPickers[0].Value = D(pStart);
			if (pEnd != null) lPickers[1].Value = D(pEnd);
			if (pMore != null) pMore(f);
			Dialogs.Click("Generate")(f);
		};

		/// <summary>
		/// Each case names the report, its period and the rows expected, in order. A null start
		/// means the report only needs Generate, and a null end means it takes a single date.
		/// </summary>
		[Theory]
		[InlineData(Reports.ArrivalsDepartures, "2026-06-04", null, "Arrivals", "Total (0)", "Stay-overs", "2|Room 2|Bob Jones|<Guest>|2026-06-03|2026-06-06|3|Provisional|1900", "Departures", "1|Room 1|Ann Smith|Sunshine Tours|2026-06-01|2026-06-04|3|Checked Out|1700")]
		[InlineData(Reports.Reservations, "2026-06-01", "2026-06-30", "Arrivals", "4|Room 1|Dan Green|Acme Ltd|2026-06-08|2026-06-10|2|In House|2000", "Total (3)||||||||5600", "Stay-overs", "Total (0)", "Departures")]
		[InlineData(Reports.BusinessSource, "2026-06-01", "2026-06-30", "Walk-in|2|2400|200|2600", "Website|2|5000|200|5200", "Total (2)||7400|400|7800")]
		[InlineData(Reports.Cancelled, "2026-06-01", "2026-06-30", "3|Cat Brown|<Guest>|2026-06-05|2026-06-07|2026-06-02|Anna Admin|Flight cancelled|600|400|200", "Total (1)||||||||600|400|200")]
		[InlineData(Reports.CashFlow, "2026-06-01", "2026-06-30", "June 2026|1300|400|900|800|1500", "Total (1)|1300|400|900|800|1500")]
		[InlineData(Reports.CommissionsDue, "2026-06-01", "2026-06-30", "4|Acme Ltd|Dan Green|2026-06-08|2026-06-10|150|0|150", "Total (1)|||||150|0|150")]
		[InlineData(Reports.CommissionsPaid, "2026-06-01", "2026-06-30", "1|Sunshine Tours|Ann Smith|2026-06-10|300", "Total (1)||||300")]
		[InlineData(Reports.CompanyIncome, "2026-06-01", "2026-06-30", "<Guest>|2|2400|200|2600", "Acme Ltd|1|2000|0|2000", "Sunshine Tours|1|3000|200|3200", "Total (3)||7400|400|7800")]
		[InlineData(Reports.OutstandingBalances, "2026-06-05", null, "1|Ann Smith|Sunshine Tours|Sunshine Tours|2026-06-01|2026-06-04|1700", "Total (1)||||||1700")]
		[InlineData(Reports.PaymentReceived, "2026-06-01", "2026-06-30", "Payments applied", "2|Bob Jones|Bob Jones|Credit Card|2026-06-02|2026-06-03|500", "Payments to be applied", "5|Eve White|Eve White|Cash|2026-06-15|2026-07-01|800", "Total received||||||1300")]
		[InlineData(Reports.ReservationsIncome, "2026-06-01", "2026-06-30", "1|Ann Smith|Room 1|Sunshine Tours|2026-06-01|2026-06-04|Checked Out|3000|200|417.39|3200|1700", "Total (3)|||||||7400|200|991.3|7600|5600")]
		[InlineData(Reports.Invoices, "2026-06-01", "2026-06-30", "1|2026-06-04|1|Sunshine Tours|2782.61|417.39|3200", "Total (1)||||2782.61|417.39|3200")]
		[InlineData(Reports.ReservationsAnalysis, "2026-06-01", "2026-06-30", "1|Ann Smith|Room 1|Sunshine Tours|2026-06-01|2026-06-04|Checked Out|2608.7|173.91|2782.61|1700", "Total (3)|||||||6434.79|173.91|6608.7|5600")]
		[InlineData(Reports.ReservationsByStatus, "2026-06-01", "2026-06-30", "2|Bob Jones|Room 2|<Guest>|2026-06-03|2026-06-06|Provisional|2400|1900", "Total (1)|||||||2400|1900")]
		[InlineData(Reports.DepositsDue, null, null, "2|Bob Jones|<Guest>|2026-06-03|2026-06-06|2400|1200|500|700", "Total (1)|||||2400|1200|500|700")]
		public void EachReportOfTheListWritesItsRowsAndTotals(Reports pReport, string pStart, string pEnd, params string[] pRows)
		{
			// Runs on the simple venue channel, where the second row of every workbook is the
			// venue's name.
			SignInWithBookings(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			List<string> lRows = Run(pReport, pStart == null ? Dialogs.Click("Generate") : Period(pStart, pEnd));
			Assert.Equal("Seaview Guest House", lRows[1]);
			// Each expected row is searched for from just past the previous match, so the rows
			// must appear in the given order. A missing row makes IndexOf return -1, which gives 0
			// and fails the assertion.
			int lAt = 0;
			foreach (string lRow in pRows)
			{
				lAt = lRows.IndexOf(lRow, lAt) + 1;
				Assert.True(lAt > 0, lRow + " missing in order from:\n" + string.Join("\n", lRows));
			}
		}

		/// <summary>
		/// The columns are period, status boxes to untick (comma separated), booker, tour operator,
		/// venue, and the expected folios. Folio 3 is cancelled and folio 5 falls in July, so
		/// neither ever appears. With the 6th to the 8th, folio 2 leaves on the 6th and folio 4
		/// arrives on the 8th, so both ends of the range count.
		/// </summary>
		[Theory]
		[InlineData("2026-06-01", "2026-06-30", "", "", "", "", "1,2,4,6")]
		[InlineData("2026-06-04", "2026-06-04", "", "", "", "", "1,2")]
		[InlineData("2026-06-06", "2026-06-08", "", "", "", "", "2,4")]
		[InlineData("2026-06-11", "2026-06-19", "", "", "", "", "")]
		[InlineData("2026-06-01", "2026-06-30", "Provisional", "", "", "", "1,4,6")]
		[InlineData("2026-06-01", "2026-06-30", "Checked Out,In House", "", "", "", "2,6")]
		[InlineData("2026-06-01", "2026-06-30", "", "< Guest >", "", "", "2,6")]
		[InlineData("2026-06-01", "2026-06-30", "", "Sunshine Tours", "", "", "1")]
		[InlineData("2026-06-01", "2026-06-30", "", "", "Globe Int", "", "4")]
		[InlineData("2026-06-01", "2026-06-30", "", "", "", "River Camp", "")]
		public void CrsReservationReportListsTheReservationsOfThePeriodThatPassItsFilters(string pStart, string pEnd, string pUnchecked, string pBookedBy, string pTourOp, string pVenue, string pFolios)
		{
			// The channel venue also holds folio 6, the venue-side booking, which this report
			// lists alongside the channel's own bookings.
			SignInWithBookings(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			List<string> lRows = Run(Reports.CRSReservations, Period(pStart, pEnd, f =>
			{
				// Ticks every status box except those named, so an empty list keeps all statuses.
				foreach (CheckBox lBox in Dialogs.AllControls(f).OfType<CheckBox>()) lBox.Checked = !pUnchecked.Split(',').Contains(lBox.Text);
				// Each entry is "combo name|item text". An empty text leaves that combo at its
				// default, and otherwise Single requires exactly one item with that text.
				foreach (string lChoice in new[] { "comboBoxVenues|" + pVenue, "bookedByComboBox|" + pBookedBy, "IntTourOpComboBox|" + pTourOp })
					if (lChoice.Split('|')[1] != "")
					{
						ComboBox lCombo = Get<ComboBox>(f, lChoice.Split('|')[0]);
						lCombo.SelectedItem = lCombo.Items.Cast<object>().Single(i => i.ToString() == lChoice.Split('|')[1]);
					}
			}));
			// Column 2 of each data row holds the folio.
			Assert.Equal(pFolios, string.Join(",", Lines(lRows, "Venue Name").Select(r => r.Split('|')[2])));
			// The full row and totals are checked only for the unfiltered June case. Tax is 417.39
			// + 313.04 + 260.87 + 130.43 = 1121.73, accommodation is 3000 + 2400 + 2000 + 1000 =
			// 8400, and the balances are 1700 + 1900 + 2000 + 1000 = 6600.
			if (pFolios == "1,2,4,6")
			{
				Assert.Contains("Mountain Lodge|0|1|Chalet A|Chalet|Ann Smith|Sunshine Tours|N/A|Sunshine Tours|01/06/2026|04/06/2026|Checked Out|0|0|0|0|0|0|0|417.39|3000|2608.7|200|0|0|1700", lRows);
				Assert.Contains("Mountain Lodge|77|6|Chalet B|Chalet|Fay Black|<Guest>|N/A|<Guest>|20/06/2026|22/06/2026|Confirmed|0|0|0|0|0|0|0|130.43|1000|869.57|0|0|0|1000", lRows);
				Assert.Equal("|||||||||||Totals|0|0|0|0|0|0|0|1121.73|8400|7304.36|200|0|0|6600", lRows.Last());
			}
		}

		[Fact]
		public void CrsTransactionsReportListsTheChannelsAccommodationAndWhatItIsToldToInclude()
		{
			SignInWithBookings(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			// Runs the June report with only the named boxes ticked and reduces each data row to
			// "folio:amount" from columns 1 and 4.
			Func<string, string> lRun = pInclude => string.Join(" ", Lines(Run(Reports.CRSTransactions, Period("2026-06-01", "2026-06-30", f =>
			{
				foreach (CheckBox lBox in Dialogs.AllControls(f).OfType<CheckBox>()) lBox.Checked = pInclude.Contains(lBox.Text);
			})), "Venue Name").Select(r => r.Split('|')[1] + ":" + r.Split('|')[4]));
			// With nothing ticked, only channel accommodation is listed: folio 3's is cancelled,
			// folio 5's is in July and folio 6 is venue-side. Payments add folios 2 and 5, whose
			// payments fall in June (folios 1 and 3 paid in May). Extras add folio 1's charge and
			// folio 3's fee.
			Assert.Equal("1:3000 2:2400 4:2000", lRun(""));
			Assert.Equal("1:3000 2:-500 2:2400 4:2000 5:-800", lRun("Include Payments"));
			Assert.Equal("1:3000 1:200 2:2400 3:200 4:2000", lRun("Include Extras"));
			// A one-day period shows the tax on the 3000 accommodation as 3000 * 15 / 115 = 391.3.
			Assert.Contains("Mountain Lodge|1||391.3|3000|2026-06-01||2026-06-01", Run(Reports.CRSTransactions, Period("2026-06-01", "2026-06-01")));
		}

		[Fact]
		public void CrsBookedByReportsEachVenuesSalesPerBooker()
		{
			SignInWithBookings(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			// The form is opened directly with ShowDialog, since this report is not reached
			// through the reports list.
			List<string> lRows = Run(() => new CRSBookedBy().ShowDialog(), Period("2026-06-01", "2026-06-30"));
			// Per-night and per-person values divide the sales by nights and by guest nights: the
			// guest row has 3400 / 5 = 680 and 3400 / 10 = 340, and the travel-agent row has 3200
			// / 3 = 1066.67 including its 200 extra. Rows with "Totals :" are appended so that the
			// summary totals sit fourth.
			Assert.Equal(new[] { "Guest|3400|0|5|8.33|10|8.33|680|340|3400|680|340", "Acme Ltd|2000|0|2|3.33|4|3.33|1000|500|2000|1000|500",
				"Sunshine Tours|3000|200|3|5|6|5|1000|500|3200|1066.67|533.33", "Totals :|8400|200|10|16.67|20|16.67|840|420|8600|860|430" }, Lines(lRows, "Booked By").Concat(lRows.Where(r => r.StartsWith("Totals :"))).Take(4));
			Assert.Contains("Total Room Nights Available :|50", lRows);
			Assert.Contains("River Camp", lRows);
			// With the detailed box ticked, each booker gets a heading row without any "|",
			// followed by one row per stay.
			lRows = Run(() => new CRSBookedBy().ShowDialog(), Period("2026-06-01", "2026-06-30", f => Get<CheckBox>(f, "DetailedCheckBox").Checked = true));
			Assert.Equal(new[] { "Guest", "Acme Ltd", "Sunshine Tours" }, lRows.Where(r => !r.Contains("|") && (r == "Guest" || r.EndsWith("Ltd") || r.EndsWith("Tours"))));
			Assert.Contains("Chalet B|Chalet||Guest|Guest|2|01 May 2026|03 June 2026|06 June 2026|Bob Jones||||3|6|2|2400|0", lRows);
			Assert.Contains("||||||||||||Grand Totals :|10|20|8|8400|200", lRows);
		}

		[Fact]
		public void AReportRefusesAnEndDateBeforeItsStart()
		{
			// An end date before the start must stop the report, so the run writes no workbook and
			// returns no rows.
			SignInWithBookings(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			List<string> lSeen = new List<string>();
			Assert.Empty(Run(Reports.Invoices, Period("2026-06-30", "2026-06-01"), lSeen));
			// The refusal is the second box seen by Dialogs.Run.
			Assert.Equal("Invoices: The end date may not be before the start date.", lSeen[1]);
		}
	}
}
