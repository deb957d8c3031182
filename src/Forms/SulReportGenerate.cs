/*
 * Builds one report as a spreadsheet. The constructor shows only the inputs the chosen report
 * uses, and Generate fixes the period, writes a four-row title block to a new SulExcelApplication
 * and hands off to one report method. Reservation reports fetch their rows through reservations()
 * on each call; the others first call loadData, which fills the shared reservation, transaction
 * and invoice lists that the helpers filter. Every report writes through heading, line and totals,
 * which share mRow, mCount and mTotals: heading resets the count and totals, line adds each
 * decimal cell to its column's total, and totals writes that row. The sheet is shown only after
 * all rows are written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using SuCRSReport;
using Reports = ElteZo.SulReportsForm.Reports;

namespace ElteZo
{
	/// <summary>
	///     Asks what one of the reports list's reports needs (a day, a period, a status) and writes it as an Excel workbook
	///     from the stored reservations, transactions and invoices.
	/// </summary>
	public partial class SulReportGenerate : Form
	{
		/// <summary>
		/// Chooses the title, the visible inputs and which report method GenerateButton_Click
		/// calls.
		/// </summary>
		private Reports mReport;
		/// <summary>
		/// Date-only, inclusive bounds, set again on every Generate click; within() and the reports
		/// compare against them.
		/// </summary>
		private DateTime mStart, mEnd;
		/// <summary>
		/// A new workbook is created on each Generate click.
		/// </summary>
		private SulExcelApplication mExcel;
		/// <summary>
		/// mRow is the next sheet row to write (1-based); mCount is the number of lines since the
		/// last heading.
		/// </summary>
		private int mRow, mCount;
		/// <summary>
		/// Keyed by zero-based column index; the sorted order lets totals() write the columns left
		/// to right.
		/// </summary>
		private SortedDictionary<int, decimal> mTotals = new SortedDictionary<int, decimal>();
		/// <summary>
		/// Set only by loadData, so only the reports dispatched through the default branch may read
		/// these three lists.
		/// </summary>
		private List<SdlReservation> mReservations;
		private List<SdlTransaction> mTransactions;
		private List<SdlInvoice> mInvoices;

		public SulReportGenerate(Reports pReport)
		{
			InitializeComponent();
			mReport = pReport;
			Text = ReportNameLabel.Text = title();
			// The list position doubles as the status ID in reservationsByStatus's query
			// condition, so these five items must stay in status-ID order.
			for (int i = 0; i <= 4; i++)
				StatusComboBox.Items.Add(SdlReservation.getStatusTextLong(i));
			StatusComboBox.SelectedIndex = 0;
			StatusLabel.Visible = StatusComboBox.Visible = pReport == Reports.ReservationsByStatus;
			// The default period is the current month: on 15 March, 1 March + 1 month = 1 April,
			// minus a day = 31 March.
			StartDateTimePicker.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			EndDateTimePicker.Value = StartDateTimePicker.Value.AddMonths(1).AddDays(-1);
			// One-day reports start on today and hide the end date; for OutstandingBalances the
			// date is a departure cut-off.
			if (asksDay())
			{
				StartDateLabel.Text = pReport == Reports.OutstandingBalances ? "Departed by :" : "Date :";
				StartDateTimePicker.Value = DateTime.Today;
				EndDateLabel.Visible = EndDateTimePicker.Visible = false;
			}
			// DepositsDue covers all provisional reservations whatever their dates, so every date
			// input is hidden.
			if (pReport == Reports.DepositsDue)
				StartDateLabel.Visible = StartDateTimePicker.Visible = EndDateLabel.Visible = EndDateTimePicker.Visible = false;
		}

		/// <summary>
		/// For these reports GenerateButton_Click sets the end of the period equal to its start.
		/// </summary>
		private bool asksDay()
		{
			return mReport == Reports.ArrivalsDepartures || mReport == Reports.OutstandingBalances;
		}

		/// <summary>
		/// The result becomes both the form caption and the first cell of the sheet; the default
		/// branch covers DepositsDue and any other value.
		/// </summary>
		private string title()
		{
			switch (mReport)
			{
				case Reports.ArrivalsDepartures: return "Arrivals and Departures for a specific day";
				case Reports.BusinessSource: return "Business Source";
				case Reports.Cancelled: return "Cancelled";
				case Reports.CashFlow: return "Cash Flow Analysis";
				case Reports.CommissionsDue: return "Commissions Due";
				case Reports.CommissionsPaid: return "Commissions Paid";
				case Reports.CompanyIncome: return "Company Income";
				case Reports.OutstandingBalances: return "Outstanding Balances";
				case Reports.PaymentReceived: return "Payment Received";
				case Reports.ReservationsIncome: return "Reservations detail analysis report – Including taxes";
				case Reports.Invoices: return "Invoices";
				case Reports.Reservations: return "Arrivals and Departures for a period";
				case Reports.ReservationsAnalysis: return "Reservations detail analysis report – Excluding taxes";
				case Reports.ReservationsByStatus: return "Reservations by Status";
				default: return "Deposits Due";
			}
		}

		private void GenerateButton_Click(object sender, EventArgs e)
		{
			// Dropping the time makes the bounds whole days, so within() includes all of mEnd's
			// day.
			mStart = StartDateTimePicker.Value.Date;
			mEnd = asksDay() ? mStart : EndDateTimePicker.Value.Date;
			// For one-day reports mEnd equals mStart, so this message never appears for them.
			if (mEnd < mStart)
			{
				MessageBox.Show(this, "The end date may not be before the start date.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			Cursor = Cursors.WaitCursor;
			mExcel = new SulExcelApplication(Text);
			mExcel.setRowFontBold(1);
			mExcel.setRowFontSize(1, 12);
			mExcel.setCellValue(1, 1, Text);
			mExcel.setCellValue(2, 1, AppConfig.ActiveVenue.Name);
			// Row 3 describes the scope, e.g. "For the period 01/03/2024 to 31/03/2024, status "
			// plus the status text for ReservationsByStatus.
			mExcel.setCellValue(3, 1, mReport == Reports.DepositsDue ? "All provisional reservations" : asksDay() ? "For " + mStart.ToString("dd/MM/yyyy")
				: "For the period " + mStart.ToString("dd/MM/yyyy") + " to " + mEnd.ToString("dd/MM/yyyy") + (mReport == Reports.ReservationsByStatus ? ", status " + StatusComboBox.Text : ""));
			mExcel.setCellValue(4, 1, "Generated on " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
			// section and heading pre-increment mRow, so row 5 stays blank and the report starts
			// on row 6.
			mRow = 5;
			switch (mReport)
			{
				case Reports.ArrivalsDepartures:
				case Reports.Reservations:
					arrivalsDepartures();
					break;
				case Reports.ReservationsIncome:
				case Reports.ReservationsAnalysis:
					reservationsAnalysis(mReport == Reports.ReservationsIncome);
					break;
				case Reports.ReservationsByStatus:
					reservationsByStatus();
					break;
				case Reports.OutstandingBalances:
					outstandingBalances();
					break;
				case Reports.DepositsDue:
					depositsDue();
					break;
				// These reports work on the raw reservations, transactions and invoices, loaded
				// once for the period before the inner switch.
				default:
					loadData();
					switch (mReport)
					{
						case Reports.BusinessSource: incomeBy("Business Source", r => String.IsNullOrEmpty(r.Referral) ? "<None>" : r.Referral); break;
						case Reports.CompanyIncome: incomeBy("Company", r => r.AccountPays() ? r.PayByName : "<Guest>"); break;
						case Reports.Cancelled: cancelled(); break;
						case Reports.CashFlow: cashFlow(); break;
						case Reports.CommissionsDue: commissionsDue(); break;
						case Reports.CommissionsPaid: commissionsPaid(); break;
						case Reports.PaymentReceived: paymentsReceived(); break;
						case Reports.Invoices: invoices(); break;
					}
					break;
			}
			mExcel.setPageOrientation(true);
			Cursor = Cursors.Default;
			mExcel.showExcel();
		}

		#region Reports on the reservations of the period

		private void arrivalsDepartures()
		{
			List<SdlReservation.reportInfo> lList = reservations(mStart, mEnd, "");
			// A reservation can fall in more than one section: one that both arrives and departs
			// in the period is listed under Arrivals and under Departures.
			arrivalsSection("Arrivals", lList.FindAll(r => r.ArrivalDate.Date >= mStart && r.ArrivalDate.Date <= mEnd));
			// Stay-overs arrived before the start and leave after the end: for 1–31 March, an
			// arrival on 28 February departing 2 April appears only here.
			arrivalsSection("Stay-overs", lList.FindAll(r => r.ArrivalDate.Date < mStart && r.DepartureDate.Date > mEnd));
			arrivalsSection("Departures", lList.FindAll(r => r.DepartureDate.Date >= mStart && r.DepartureDate.Date <= mEnd));
		}

		private void arrivalsSection(string pTitle, List<SdlReservation.reportInfo> pList)
		{
			section(pTitle);
			heading("Folio", "Room", "Guest", "Booked By", "Arrival", "Departure", "Nights", "Status", "Balance");
			foreach (SdlReservation.reportInfo lRes in pList)
				line(lRes.CRSFolio, lRes.Room, lRes.GuestName, bookedBy(lRes.BookedBy), lRes.ArrivalDate, lRes.DepartureDate, (lRes.DepartureDate.Date - lRes.ArrivalDate.Date).Days, lRes.Status, lRes.Balance);
			totals();
		}

		private void reservationsAnalysis(bool pWithTaxes)
		{
			List<string> lHeadings = new List<string> { "Folio", "Guest", "Room", "Booked By", "Arrival", "Departure", "Status", "Accommodation", "Extras", "Total", "Balance" };
			// Tax goes in at index 9, between Extras and Total, both here and in each line below,
			// so headings and values stay aligned.
			if (pWithTaxes) lHeadings.Insert(9, "Tax");
			heading(lHeadings.ToArray());
			foreach (SdlReservation.reportInfo lRes in reservations(mStart, mEnd, ""))
			{
				decimal lAccom = pWithTaxes ? lRes.AccomInclVAT : lRes.AccomExclVAT;
				// Without taxes, extras drop the tax not charged on accommodation: VatAmount 30,
				// accommodation 220 incl. and 200 excl. (tax 20), extras 110 → 110 − (30 − 20) =
				// 100.
				decimal lExtras = pWithTaxes ? lRes.Extras : lRes.Extras - (lRes.VatAmount - (lRes.AccomInclVAT - lRes.AccomExclVAT));
				List<object> lLine = new List<object> { lRes.CRSFolio, lRes.GuestName, lRes.Room, bookedBy(lRes.BookedBy), lRes.ArrivalDate, lRes.DepartureDate, lRes.Status, lAccom, lExtras, lAccom + lExtras, lRes.Balance };
				if (pWithTaxes) lLine.Insert(9, lRes.VatAmount);
				line(lLine.ToArray());
			}
			totals();
		}

		private void reservationsByStatus()
		{
			heading("Folio", "Guest", "Room", "Booked By", "Arrival", "Departure", "Status", "Total", "Balance");
			// The combo box index is appended to the server query as the status ID.
			foreach (SdlReservation.reportInfo lRes in reservations(mStart, mEnd, " AND SdReservations.ReservationStatusID = " + StatusComboBox.SelectedIndex))
				line(lRes.CRSFolio, lRes.GuestName, lRes.Room, bookedBy(lRes.BookedBy), lRes.ArrivalDate, lRes.DepartureDate, lRes.Status, lRes.AccomInclVAT + lRes.Extras, lRes.Balance);
			totals();
		}

		private void outstandingBalances()
		{
			heading("Folio", "Guest", "Booked By", "Payment Resp.", "Arrival", "Departure", "Balance");
			// Covers everything from the earliest date up to the chosen day, keeping reservations
			// that departed by then and still carry a non-zero balance.
			foreach (SdlReservation.reportInfo lRes in reservations(DateTime.MinValue, mStart, " AND SdReservations.DateDeparture <= '" + mStart.ToString("yyyy-MM-dd") + "' AND SdReservations.BalanceTotal <> 0"))
				line(lRes.CRSFolio, lRes.GuestName, bookedBy(lRes.BookedBy), bookedBy(lRes.PaymentResponsibility), lRes.ArrivalDate, lRes.DepartureDate, lRes.Balance);
			totals();
		}

		private void depositsDue()
		{
			decimal lPercentage = (decimal)SdlCache.ConfirmationDepositPercentage;
			heading("Folio", "Guest", "Booked By", "Arrival", "Departure", "Total", "Deposit " + lPercentage + "%", "Paid", "Deposit Due");
			foreach (SdlReservation.reportInfo lRes in reservations(DateTime.MinValue, DateTime.MaxValue, " AND SdReservations.ReservationStatusID = 0"))
			{
				// Example: total 1000 at 25% gives deposit 250; with balance 900, paid is 100, so
				// 150 is due. Rows appear only when the deposit exceeds what was paid.
				decimal lTotal = lRes.AccomInclVAT + lRes.Extras, lDeposit = Math.Round(lTotal * lPercentage / 100, 2), lPaid = lTotal - lRes.Balance;
				if (lDeposit > lPaid)
					line(lRes.CRSFolio, lRes.GuestName, bookedBy(lRes.BookedBy), lRes.ArrivalDate, lRes.DepartureDate, lTotal, lDeposit, lPaid, lDeposit - lPaid);
			}
			totals();
		}

		#endregion

		#region Reports on the transactions and invoices of the period

		private void incomeBy(string pHeading, Func<SdlReservation, string> pSource)
		{
			// Per key: [0] the reservation count, [1] accommodation and [2] extras, all in
			// decimal.
			SortedDictionary<string, decimal[]> lSources = new SortedDictionary<string, decimal[]>();
			foreach (SdlReservation lRes in mReservations)
			{
				decimal lAccom = sum(transactions(lRes, t => isSale(t) && t.IsAccommodation && within(t.DateEffective)));
				decimal lExtras = sum(transactions(lRes, t => isSale(t) && !t.IsAccommodation && within(t.DateEffective)));
				// Reservations with no sales effective in the period are left out of both the
				// counts and the sums.
				if (lAccom == 0 && lExtras == 0) continue;
				if (!lSources.ContainsKey(pSource(lRes))) lSources[pSource(lRes)] = new decimal[3];
				decimal[] lSums = lSources[pSource(lRes)];
				lSums[0]++;
				lSums[1] += lAccom;
				lSums[2] += lExtras;
			}
			heading(pHeading, "Reservations", "Accommodation", "Extras", "Total");
			foreach (KeyValuePair<string, decimal[]> lSource in lSources)
				line(lSource.Key, (int)lSource.Value[0], lSource.Value[1], lSource.Value[2], lSource.Value[1] + lSource.Value[2]);
			totals();
		}

		private void cancelled()
		{
			heading("Folio", "Guest", "Booked By", "Arrival", "Departure", "Cancelled On", "Cancelled By", "Reason", "Payments", "Refunds", "Cancellation Fees");
			// Inactive reservations cancelled within the period. Payments are shown with their
			// sign flipped, as in the cash-flow and payment reports; refunds (expense type 1) and
			// the ProductID −2 transactions keep theirs.
			foreach (SdlReservation lRes in mReservations.FindAll(r => !r.IsActive && within(r.CancelAmendedDate)))
				line(lRes.Row_ReservationID, guest(lRes), bookedBy(lRes.BookedByName), lRes.DateArrival, lRes.DateDeparture, lRes.CancelAmendedDate, lRes.CancelUser, lRes.CancelReason,
					-sum(transactions(lRes, t => t.PaymentTypeID > 0)), sum(transactions(lRes, t => t.ExpenseTypeID == 1)), sum(transactions(lRes, t => t.ProductID == -2)));
			totals();
		}

		/// <summary>Per month: payments received and refunds paid; of the payments, deposits for later stays, and earlier deposits on stays that arrive in the month.</summary>
		private void cashFlow()
		{
			heading("Month", "Payments Received", "Refunds", "Net Cash Flow", "Deposits Received", "Deposits Applied");
			// Each month is clipped to the period: 15 January to 10 March gives 15–31 January, all
			// of February and 1–10 March.
			for (DateTime lMonth = new DateTime(mStart.Year, mStart.Month, 1); lMonth <= mEnd; lMonth = lMonth.AddMonths(1))
			{
				DateTime lFrom = lMonth < mStart ? mStart : lMonth, lTo = lMonth.AddMonths(1).AddDays(-1) > mEnd ? mEnd : lMonth.AddMonths(1).AddDays(-1);
				decimal lReceived = 0, lRefunds = 0, lDeposits = 0, lApplied = 0;
				foreach (SdlTransaction lTran in mTransactions)
				{
					SdlReservation lRes = mReservations.Find(r => r.Row_ReservationID == lTran.Row_ReservationID);
					if (lTran.IsCancelled) continue;
					// Refunds are dated by DateEffective, payments by paidOn, which prefers the
					// bank date.
					if (lTran.ExpenseTypeID == 1 && lTran.DateEffective.Date >= lFrom && lTran.DateEffective.Date <= lTo) lRefunds += lTran.Amount;
					if (lTran.PaymentTypeID <= 0) continue;
					if (paidOn(lTran) >= lFrom && paidOn(lTran) <= lTo) lReceived -= lTran.Amount;
					// A deposit is a payment received in this month for a stay that arrives after
					// the month ends.
					if (paidOn(lTran) >= lFrom && paidOn(lTran) <= lTo && lRes.DateArrival.Date > lTo) lDeposits -= lTran.Amount;
					// Applied deposits are earlier payments on active stays arriving in this
					// month.
					if (paidOn(lTran) < lFrom && lRes.IsActive && lRes.DateArrival.Date >= lFrom && lRes.DateArrival.Date <= lTo) lApplied -= lTran.Amount;
				}
				line(lMonth.ToString("MMMM yyyy"), lReceived, lRefunds, lReceived - lRefunds, lDeposits, lApplied);
			}
			totals();
		}

		private void commissionsDue()
		{
			heading("Folio", "Booked By", "Guest", "Arrival", "Departure", "Commission", "Paid", "Due");
			foreach (SdlReservation lRes in mReservations.FindAll(r => r.IsActive && r.DateArrival.Date <= mEnd && r.DateDeparture.Date >= mStart))
			{
				// Commission charged is expense type 2; commission paid is expense type 6, with
				// its sign flipped so the two compare directly.
				decimal lCommission = sum(transactions(lRes, t => t.ExpenseTypeID == 2)), lPaid = -sum(transactions(lRes, t => t.ExpenseTypeID == 6));
				if (lCommission > lPaid)
					line(lRes.Row_ReservationID, bookedBy(lRes.BookedByName), guest(lRes), lRes.DateArrival, lRes.DateDeparture, lCommission, lPaid, lCommission - lPaid);
			}
			totals();
		}

		private void commissionsPaid()
		{
			heading("Folio", "Booked By", "Guest", "Date Paid", "Amount");
			// Only uncancelled commission payments effective within the period.
			foreach (SdlTransaction lTran in mTransactions.FindAll(t => !t.IsCancelled && t.ExpenseTypeID == 6 && within(t.DateEffective)))
			{
				SdlReservation lRes = mReservations.Find(r => r.Row_ReservationID == lTran.Row_ReservationID);
				line(lRes.Row_ReservationID, bookedBy(lRes.BookedByName), guest(lRes), lTran.DateEffective, -lTran.Amount);
			}
			totals();
		}

		/// <summary>The payments of the period: on stays that arrived by its end, and deposits still to be applied to later stays.</summary>
		private void paymentsReceived()
		{
			List<SdlTransaction> lPayments = mTransactions.FindAll(t => !t.IsCancelled && t.PaymentTypeID > 0 && within(paidOn(t)));
			lPayments.Sort((a, b) => paidOn(a).CompareTo(paidOn(b)));
			decimal lTotal = 0;
			foreach (bool lApplied in new bool[] { true, false })
			{
				section(lApplied ? "Payments applied" : "Payments to be applied");
				heading("Folio", "Guest", "Paid By", "Payment Type", "Bank Date", "Arrival", "Amount");
				foreach (SdlTransaction lTran in lPayments)
				{
					SdlReservation lRes = mReservations.Find(r => r.Row_ReservationID == lTran.Row_ReservationID);
					// Payments on stays arriving by the period's end are listed in the first
					// section, the rest in the second; each payment appears in exactly one, and
					// lTotal covers both.
					if ((lRes.DateArrival.Date <= mEnd) != lApplied) continue;
					line(lRes.Row_ReservationID, guest(lRes), lTran.OnAccount ? lRes.PayByName : guest(lRes), SdlTransaction.GetPaymentTypeText(lTran.PaymentTypeID), paidOn(lTran), lRes.DateArrival, -lTran.Amount);
					lTotal -= lTran.Amount;
				}
				totals();
			}
			mExcel.setRowFontBold(mRow);
			// The nulls leave columns 2–6 empty, so the grand total sits under the Amount column
			// with currency formatting.
			line("Total received", null, null, null, null, null, lTotal);
		}

		private void invoices()
		{
			heading("Invoice", "Date", "Folio", "Invoiced To", "Excl. Tax", "Tax", "Total");
			// Sorts the shared list in place by creation date.
			mInvoices.Sort((a, b) => a.DateCreated.CompareTo(b.DateCreated));
			foreach (SdlInvoice lInvoice in mInvoices)
			{
				SdlReservation lRes = mReservations.Find(r => r.Row_ReservationID == lInvoice.Row_ReservationID);
				decimal lTotal = 0, lTax = 0;
				foreach (SdlTransaction lTran in lInvoice.Transactions)
				{
					lTotal += lTran.Amount;
					lTax += lTran.Tax;
				}
				// The invoice number comes from its first transaction, 0 when it has none; the
				// amount excluding tax is the total minus the summed tax.
				line(lInvoice.Transactions.Length > 0 ? lInvoice.Transactions[0].InvoiceID : 0, lInvoice.DateCreated, lRes.Row_ReservationID, lInvoice.AccountID > 0 ? lRes.PayByName : guest(lRes), lTotal - lTax, lTax, lTotal);
			}
			totals();
		}

		#endregion

		#region Data

		private static object deserialize(byte[] pBuffer)
		{
			// Server buffers are read back with BinaryFormatter, with SdlDataBinder as its binder.
			return new BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(pBuffer));
		}

		/// <summary>The active reservations of the venue that overlap the period and meet the condition.</summary>
		private List<SdlReservation.reportInfo> reservations(DateTime pStart, DateTime pEnd, string pCondition)
		{
			List<SdlReservation.reportInfo> lList = new List<SdlReservation.reportInfo>();
			byte[] lBuffer = null;
			// When the call returns false, the list stays empty and the report writes only its
			// headings and a zero count.
			if (AppConfig.LITE2WEB.GetReservationReportData(pStart, pEnd, AppConfig.ActiveVenueID, AppConfig.ChannelID, pCondition, ref lBuffer))
				foreach (SdlReservation.reportInfo lInfo in (ArrayList)deserialize(lBuffer))
					lList.Add(lInfo);
			return lList;
		}

		private void loadData()
		{
			byte[] lBuffer = null;
			// On failure, three empty arrays stand in, in the order reservations, transactions,
			// invoices, so the reports write headings and zero totals.
			object[] lData = AppConfig.LITE2WEB.LoadReportData(mStart, mEnd, AppConfig.ActiveVenueID, AppConfig.ChannelID, ref lBuffer)
				? (object[])deserialize(lBuffer) : new object[] { new SdlReservation[0], new SdlTransaction[0], new SdlInvoice[0] };
			mReservations = new List<SdlReservation>((SdlReservation[])lData[0]);
			mTransactions = new List<SdlTransaction>((SdlTransaction[])lData[1]);
			mInvoices = new List<SdlInvoice>((SdlInvoice[])lData[2]);
		}

		private List<SdlTransaction> transactions(SdlReservation pRes, Predicate<SdlTransaction> pWhich)
		{
			// Cancelled transactions are always excluded here, so callers' predicates need not
			// test IsCancelled.
			return mTransactions.FindAll(t => t.Row_ReservationID == pRes.Row_ReservationID && !t.IsCancelled && pWhich(t));
		}

		private static decimal sum(List<SdlTransaction> pTransactions)
		{
			decimal lSum = 0;
			foreach (SdlTransaction lTran in pTransactions) lSum += lTran.Amount;
			return lSum;
		}

		/// <summary>A sale: a charge that is neither a payment nor an expense (refund, commission, write-off).</summary>
		private static bool isSale(SdlTransaction pTran)
		{
			return pTran.PaymentTypeID <= 0 && pTran.ExpenseTypeID <= 0;
		}

		private static DateTime paidOn(SdlTransaction pTran)
		{
			// The bank date is used once it has been set past DateTime.MinValue; otherwise the
			// effective date; the time is dropped either way.
			return (pTran.BankDate > DateTime.MinValue ? pTran.BankDate : pTran.DateEffective).Date;
		}

		private bool within(DateTime pDate)
		{
			// Both ends are inclusive, comparing dates only.
			return pDate.Date >= mStart && pDate.Date <= mEnd;
		}

		private static string guest(SdlReservation pRes)
		{
			return pRes.GetMainContact().getDisplayName();
		}

		private static string bookedBy(string pName)
		{
			// An empty or null booker is shown as "<Guest>".
			return String.IsNullOrEmpty(pName) ? "<Guest>" : pName;
		}

		#endregion

		#region Sheet

		private void section(string pTitle)
		{
			// After totals() this pre-increment leaves a second blank row above the section title;
			// the heading follows directly below it.
			mExcel.setRowFontBold(++mRow);
			mExcel.setRowFontSize(mRow, 11);
			mExcel.setCellValue(mRow, 1, pTitle);
		}

		/// <summary>Writes the column headings and starts counting the lines and adding up their amounts.</summary>
		private void heading(params string[] pColumns)
		{
			mExcel.setRowFontBold(++mRow);
			for (int i = 0; i < pColumns.Length; i++)
			{
				// The first column is 22 wide and the others 15, set again at every heading.
				mExcel.setColWidth(i + 1, i == 0 ? 22 : 15);
				mExcel.setCellValue(mRow, i + 1, pColumns[i]);
			}
			mRow++;
			mCount = 0;
			mTotals.Clear();
		}

		private void line(params object[] pValues)
		{
			for (int i = 0; i < pValues.Length; i++)
			{
				// A null leaves its cell empty but keeps the later values in their columns.
				if (pValues[i] == null) continue;
				if (pValues[i] is decimal)
				{
					mExcel.setCellFormat(mRow, i + 1, mExcel.getCurrencyFormat());
					// Example: 100 and then 50 at index 5 make mTotals[5] = 150, written later in
					// sheet column 6.
					mTotals[i] = (mTotals.ContainsKey(i) ? mTotals[i] : 0) + (decimal)pValues[i];
				}
				if (pValues[i] is DateTime) mExcel.setCellFormat(mRow, i + 1, "dd/MM/yyyy");
				mExcel.setCellValue(mRow, i + 1, pValues[i]);
			}
			mRow++;
			mCount++;
		}

		/// <summary>The count of the lines since the headings and the totals of their amounts.</summary>
		private void totals()
		{
			mExcel.setRowFontBold(mRow);
			// The count goes in column 1, alongside the column totals.
			mExcel.setCellValue(mRow, 1, "Total (" + mCount + ")");
			foreach (KeyValuePair<int, decimal> lTotal in mTotals)
			{
				mExcel.setCellFormat(mRow, lTotal.Key + 1, mExcel.getCurrencyFormat());
				mExcel.setCellValue(mRow, lTotal.Key + 1, lTotal.Value);
			}
			// Moves past the totals row and leaves one blank row before anything that follows.
			mRow += 2;
		}

		#endregion
	}
}
