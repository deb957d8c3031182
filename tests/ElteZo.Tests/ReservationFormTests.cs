/*
 * Drives the reservation form the way a user would, across new bookings, contacts, accounts,
 * charges, payments, invoices, cancellation, dates and venue locks. Controls are reached through
 * their fields by reflection, and modal dialogs are answered by the actions passed to Dialogs.Run,
 * which returns the text of each message box seen. Most tests build a saved booking with made and
 * reopen it with open. stored and account go through the service's serialized save and load calls,
 * to check what was stored or to seed accounts. Each form opens at a fixed future arrival date, so
 * stays never fall in the past.
 */
using System;
using System.Data;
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
	public class ReservationFormTests
	{
		/// <summary>
		/// Every test books from this date, so stays and expected dates are the same from run to
		/// run.
		/// </summary>
		static readonly DateTime mArrival = new DateTime(2027, 3, 10);

		/// <summary>
		/// Controls are fields of the form, so they are read by name through reflection. A wrong
		/// name fails on the null field before the cast.
		/// </summary>
		static T ctl<T>(object pForm, string pName)
		{
			return (T)pForm.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(pForm);
		}

		static void click(Form pForm, string pButton)
		{
			ctl<Button>(pForm, pButton).PerformClick();
		}

		/// <summary>Raises the form's handler as its control would (a combo's committed choice, a box left).</summary>
		static void raise(Form pForm, string pHandler, string pSender)
		{
			// Invokes a private handler with the named control as sender, for events that setting
			// a property does not raise.
			pForm.GetType().GetMethod(pHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pForm, new object[] { ctl<object>(pForm, pSender), EventArgs.Empty });
		}

		static string text(Form pForm, string pName)
		{
			return ctl<Control>(pForm, pName).Text;
		}

		/// <summary>Answers a dialog: sets the named controls' texts (a combo: its item of that text; a list: selects the item), then clicks the button.</summary>
		static Action<Form> fill(string pButton, params string[] pNameText)
		{
			// The answer is posted with BeginInvoke so that it runs inside the dialog's own
			// message loop once the dialog is showing. Names and texts come in pairs. A combo gets
			// the first item whose ToString matches, a list view selects the first item with that
			// text, and any other control gets the text directly.
			return f => f.BeginInvoke((MethodInvoker)delegate
			{
				for (int i = 0; i < pNameText.Length; i += 2)
				{
					Control lControl = Dialogs.AllControls(f).First(c => c.Name == pNameText[i]);
					if (lControl is ComboBox) ((ComboBox)lControl).SelectedItem = ((ComboBox)lControl).Items.Cast<object>().First(o => o.ToString() == pNameText[i + 1]);
					else if (lControl is ListView) ((ListView)lControl).Items.Cast<ListViewItem>().First(o => o.Text == pNameText[i + 1]).Selected = true;
					else lControl.Text = pNameText[i + 1];
				}
				Dialogs.Click(pButton)(f);
			});
		}

		static Action<Form> guest(string pFirst, string pLast)
		{
			return fill("OK", "textBoxFirstName", pFirst, "textBoxLastName", pLast);
		}

		/// <summary>The reservation form as a click on the room's free cell from 10 March 2027 opens it.</summary>
		static SulReservationForm cell(int pRoom, int pNights)
		{
			SdlRoom lRoom = SdlCache.Rooms.Single(r => r.ProductID == pRoom);
			// A contact ID of -1 opens the form with no guest, and departure is arrival plus the
			// given number of nights.
			SuhWhere lWhere = new SuhWhere { mRmID = pRoom, mRmTypeID = lRoom.ProductTypeID, mRmName = lRoom.Description, mRmDesc = SdlCache.GetRoomTypeName(lRoom.ProductTypeID), mDateArr = mArrival, mDateDep = mArrival.AddDays(pNights), mContactID = -1 };
			SulReservationForm lForm = new SulReservationForm(lWhere);
			lForm.Show();
			return lForm;
		}

		static SulReservationForm open(int pID)
		{
			// The false argument is passed as is. The tests use this constructor to reopen a saved
			// folio by its ID.
			SulReservationForm lForm = new SulReservationForm(pID, false);
			lForm.Show();
			return lForm;
		}

		/// <summary>A reservation made at a free cell: Mary Smith, two adults sharing at 600 a night (a custom rate), saved and closed.</summary>
		static int made(int pRoom, int pNights)
		{
			SulReservationForm lForm = cell(pRoom, pNights);
			Dialogs.Run(() => click(lForm, "buttonAddGuest"), guest("Mary", "Smith"));
			ctl<TextBox>(lForm, "textBoxAdults").Text = "2";
			ctl<ComboBox>(lForm, "comboBoxRate").SelectedIndex = 0;
			ctl<TextBox>(lForm, "textBoxSharingAdultRate").Text = "600";
			// Save & Close must hide the form. Otherwise a refusal box stopped the save, and the
			// assertion fails here rather than later.
			Dialogs.Run(() => click(lForm, "buttonSave_Close"));
			Assert.False(lForm.Visible);
			return lForm.Reservation.Row_ReservationID;
		}

		/// <summary>The listed transactions: description and amount.</summary>
		static string[] rows(Form pForm)
		{
			// Sub-item 2 holds the description and sub-item 7 the amount.
			return ctl<ListView>(pForm, "listViewCharges").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + " " + i.SubItems[7].Text).ToArray();
		}

		static void select(Form pForm, string pList, int pIndex)
		{
			ListView lList = ctl<ListView>(pForm, pList);
			// Clears any earlier selection so that only the given row is selected.
			lList.SelectedItems.Clear();
			lList.Items[pIndex].Selected = true;
		}

		static SdlReservation stored(int pID)
		{
			// The service fills the buffer with the serialized reservation, which is read back
			// with BinaryFormatter to check what was stored rather than what the form shows.
			byte[] lBuffer = null;
			Assert.True(AppConfig.LITE2WEB.LoadReservation(pID, ref lBuffer));
			return (SdlReservation)new BinaryFormatter().Deserialize(new MemoryStream(lBuffer));
		}

		static int account(string pName, string pType)
		{
			MemoryStream lStream = new MemoryStream();
			// Row_AccountID of -1 asks for a new account, and the service returns the ID it gave
			// through the ref argument.
			new BinaryFormatter().Serialize(lStream, new SdlAccount { Row_AccountID = -1, CompanyName = pName, Type = pType });
			int lID = -1;
			Assert.True(AppConfig.LITE2WEB.SaveAccount(AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ChannelID, AppConfig.ActiveVenueID, lStream.ToArray(), ref lID));
			return lID;
		}

		[Fact]
		public void ANewReservationAtAFreeCellIsMadeWithTwoGuestsItsStayAndRateAndReopensTheSame()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulReservationForm lForm = cell(1, 2);
			Assert.Equal(new[] { "New Reservation", "Room 1 - Double", "2", "<Guest>", "Standard Rate", "50.0" }, new[] { lForm.Text, text(lForm, "textBoxRoom"), text(lForm, "textBoxNights"), text(lForm, "textBoxBookedBy"), text(lForm, "comboBoxRate"), text(lForm, "textBoxDepositPerc") });
			// The checks run in order: the number of people is required before a contact.
			Assert.Equal(new[] { "Semper: Please enter number of adults or children for the reservation" }, Dialogs.Run(() => click(lForm, "buttonSave")));
			ctl<TextBox>(lForm, "textBoxAdults").Text = "2";
			// The contact picker's own caption differs from run to run, so every box titled
			// "Contact" is reduced to that word.
			Assert.Equal(new[] { "Semper: Please enter a contact for the reservation", "Contact" }, Dialogs.Run(() => click(lForm, "buttonSave")).Select(s => s.Split(':')[0] == "Contact" ? "Contact" : s));
			foreach (string lFirst in new[] { "Mary", "John", "Tom" })
				Dialogs.Run(() => click(lForm, "buttonAddGuest"), guest(lFirst, "Smith"));
			ListView lGuests = ctl<ListView>(lForm, "listView1");
			// Checking the second guest makes them the main contact, which is why the reopened
			// form lists the second guest first and checked.
			lGuests.Items[1].Checked = true;
			select(lForm, "listView1", 1);
			Assert.Contains("You may not remove the main contact!", Dialogs.Run(() => click(lForm, "buttonDeleteContact")).Single());
			select(lForm, "listView1", 2);
			// With index 1 just refused, index 2 is the third guest. Removing them needs a Yes, so
			// two guests remain.
			Dialogs.Run(() => click(lForm, "buttonDeleteContact"), Dialogs.Click("Yes"));
			select(lForm, "listView1", 0);
			Dialogs.Run(() => click(lForm, "buttonMoreContactDetails"), fill("OK", "textBoxEmail", "mary@example.com"));
			// Three nights from the arrival day, which the reopened form shows as 13 March and 3
			// nights.
			ctl<DateTimePicker>(lForm, "dateTimePickerDepartureDate").Value = mArrival.AddDays(3);
			ctl<TextBox>(lForm, "textBoxChild1").Text = "1";
			ctl<ComboBox>(lForm, "comboBoxRate").SelectedIndex = 0;
			ctl<TextBox>(lForm, "textBoxSharingAdultRate").Text = "600";
			ctl<TextBox>(lForm, "textBoxChildAge0to7Rate").Text = "150";
			ctl<ComboBox>(lForm, "comboBoxReferral").SelectedIndex = 1;
			raise(lForm, "comboBoxReferral_SelectionChangeCommitted", "comboBoxReferral");
			ctl<TextBox>(lForm, "textBoxReMarks").Text = "Late arrival";
			ctl<DateTimePicker>(lForm, "dateTimePickerETA").Text = "18:30";
			Dialogs.Run(() => click(lForm, "buttonMoreInfo"), fill("OK", "textBoxText1", "Flight BA 55"));
			ComboBox lStatus = ctl<ComboBox>(lForm, "comboBoxReservationStatus");
			// Changing the status without room transactions is refused and the combo stays
			// Provisional. Once accommodation is added, the same change goes through with no box.
			Assert.Equal(new[] { "Semper: Room transactions must be present when changing status !", "Provisional" }, Dialogs.Run(() => lStatus.SelectedIndex = 1).Concat(new[] { lStatus.Text }));
			Dialogs.Run(() => click(lForm, "buttonAddAccom"));
			Assert.Empty(Dialogs.Run(() => lStatus.SelectedIndex = 1));
			int lID = lForm.Reservation.Row_ReservationID;
			// The folio already has a positive ID before Save & Close.
			Assert.True(lID > 0);
			Dialogs.Run(() => click(lForm, "buttonSave_Close"));

			lForm = open(lID);
			Assert.Equal("Reservation Details - Folio #" + lID + " - John Smith", lForm.Text.Trim());
			Assert.Equal(new[] { "True John Smith ", "False Mary Smith mary@example.com" },
				ctl<ListView>(lForm, "listView1").Items.Cast<ListViewItem>().Select(i => i.Checked + " " + i.SubItems[2].Text + " " + i.SubItems[3].Text + " " + i.SubItems[4].Text));
			Assert.Equal(new[] { "13 March 2027", "3", "2", "1", "Custom", "600.00", "150.00", "Walk-in", "Late arrival", "Confirmed" },
				new[] { ctl<DateTimePicker>(lForm, "dateTimePickerDepartureDate").Value.ToString("dd MMMM yyyy"), text(lForm, "textBoxNights"), text(lForm, "textBoxAdults"), text(lForm, "textBoxChild1"), text(lForm, "comboBoxRate"),
					text(lForm, "textBoxSharingAdultRate"), text(lForm, "textBoxChildAge0to7Rate"), text(lForm, "comboBoxReferral"), text(lForm, "textBoxReMarks"), text(lForm, "comboBoxReservationStatus") });
			Assert.Equal("Flight BA 55", lForm.Reservation.ReservationText1);
			Assert.Equal("18:30", text(lForm, "dateTimePickerETA"));
			lForm.Close();
		}

		[Fact]
		public void TheBookerContactPersonPayerAndOperatorComeFromTheAccountPickers()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			account("Safari World", "Int. Tour Operator");
			int lID = made(4, 2);
			SulReservationForm lForm = open(lID);
			Dialogs.Run(() => click(lForm, "buttonAddAccom"));
			// Creating a new booker asks two questions. The Yes and No answers, in that order,
			// leave the payer as the guest, as the next assertion shows.
			Dialogs.Run(() => click(lForm, "buttonNewBookedBy"), fill("OK", "textBoxName", "Acme Tours"), Dialogs.Click("Yes"), Dialogs.Click("No"));
			Assert.Equal(new[] { "Acme Tours", "<Guest>" }, new[] { text(lForm, "textBoxBookedBy"), text(lForm, "textBoxPayBy") });
			Dialogs.Run(() => click(lForm, "buttonNewBookedByContactPerson"), fill("OK", "textBoxFirstName", "Ann", "textBoxLastName", "Agent", "textBoxTellWork", "021 555"));
			Assert.Equal(new[] { "Ann Agent", "021 555" }, new[] { text(lForm, "textBoxContactPerson"), text(lForm, "textBoxTelephoneNR") });
			Dialogs.Run(() => click(lForm, "buttonChangeOperator"), fill("OK", "listViewAccounts", "Safari World"));
			// Moving the payer to the booker's account shifts the 2400 stay from the guest balance
			// to the account balance.
			Dialogs.Run(() => click(lForm, "buttonChangePayBy"));
			Assert.Equal(new[] { "Acme Tours", "Safari World" }, new[] { text(lForm, "textBoxPayBy"), text(lForm, "textBoxInternationalTouringOperator") });
			Assert.Equal(new[] { "0.00", "2400.00" }, new[] { text(lForm, "textBoxGuestBalance"), text(lForm, "textBoxAccountBalance") });
			lForm.Close();
			SdlReservation lRes = stored(lID);
			Assert.Equal(new[] { "Acme Tours", "Ann Agent", "021 555", "Acme Tours", "Safari World" }, new[] { lRes.BookedByName, lRes.BookedByContactPerson, lRes.BookedByTell, lRes.PayByName, lRes.InternationalGroundHandler });
		}

		[Fact]
		public void ChargesAreAddedEditedRemovedAndListed()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SulReservationForm lForm = open(made(1, 2));
			Dialogs.Run(() => click(lForm, "buttonAddAccom"));
			// Two dinners at 250 make a 500 charge next to the two nights at 1200.
			Dialogs.Run(() => click(lForm, "buttonAddCharge"), fill("OK", "comboBoxProduct", "Dinner - Three course dinner", "textBoxQuantity", "2", "textBoxPrice", "250"));
			Assert.Equal(new[] { "Accommodation Room 1 - Double @ R 1200.00 1200.00", "Accommodation Room 1 - Double @ R 1200.00 1200.00", "Three course dinner 500.00" }, rows(lForm));
			select(lForm, "listViewCharges", 2);
			Assert.True(ctl<Button>(lForm, "buttonEditTran").Enabled);
			SdlTransaction lDinner = (SdlTransaction)ctl<ListView>(lForm, "listViewCharges").Items[2].Tag;
			Dialogs.Run(() => click(lForm, "buttonEditTran"), f => f.BeginInvoke((MethodInvoker)delegate
			{
				// Replaces the edit grid's first row: same transaction, new description, quantity
				// 3 at 250. The form then lists a reversal of the old 500 and a new 750.
				ctl<DataTable>(f, "mDataTable").Rows[0].ItemArray = new object[] { lDinner.TransactionID, mArrival, mArrival, "Dinner for three", (short)3, 250m };
				Dialogs.Click("Save")(f);
				Dialogs.Click("Close")(f);
			}));
			Assert.Equal(new[] { "Three course dinner 500.00", "Reversed: Three course dinner (Transaction edited) -500.00", "Dinner for three 750.00" }, rows(lForm).Skip(2));
			select(lForm, "listViewCharges", 4);
			// The first OK without a reason is refused with a box, and the second OK after a
			// reason goes through. The refusal is the second box seen, after the confirmation
			// answered by the first action.
			Assert.Contains("Please enter a reason !", Dialogs.Run(() => click(lForm, "buttonRemoveTran"), f => f.BeginInvoke((MethodInvoker)delegate
			{
				Dialogs.Click("OK")(f);
				ctl<TextBox>(f, "textBoxReason").Text = "Not eaten";
				Dialogs.Click("OK")(f);
			}), Dialogs.Click("OK"))[1]);
			Assert.Equal(new[] { "Dinner for three 750.00", "Reversed: Dinner for three (Not eaten) -750.00" }, rows(lForm).Skip(4));
			// Each reversal cancels its charge, so the balance is back to the two nights of 2400.
			Assert.Equal("2400.00", text(lForm, "textBoxGuestBalance"));
			Assert.Equal(new[] { "Old Transactions: Payments and extras recorded before transactions were kept:" }, Dialogs.Run(() => click(lForm, "buttonHistoryTrans")));
			lForm.Close();
		}

		[Fact]
		public void PaymentsWriteOffsAndCommissionsMoveTheGuestAndCompanyBalances()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			account("Acme Tours", "Travel Agent");
			int lID = made(1, 2);
			SulReservationForm lForm = open(lID);
			Dialogs.Run(() => click(lForm, "buttonAddAccom"));
			// Puts the account in charge of paying, answering the two follow-up questions Yes then
			// No.
			Dialogs.Run(() => click(lForm, "buttonChange"), fill("OK", "listViewAccounts", "Acme Tours"), Dialogs.Click("Yes"), Dialogs.Click("No"));
			Dialogs.Run(() => click(lForm, "buttonAddPayment"), fill("OK", "textBoxAmount", "1000", "textBoxReference", "deposit"));
			// Row 1 of the accounts list is the company account, so the invoice button names it
			// and the next payment goes to that account.
			select(lForm, "listViewAccounts", 1);
			Assert.Equal("Invoice Acme Tours", text(lForm, "buttonInvoiceTrans"));
			Dialogs.Run(() => click(lForm, "buttonAddPayment"), fill("OK", "comboBoxType", "Direct Deposit", "textBoxAmount", "300"));
			// Guest: 2400 - 1000 = 1400. Account: the 300 payment alone makes it -300.
			Assert.Equal(new[] { "1400.00", "-300.00" }, new[] { text(lForm, "textBoxGuestBalance"), text(lForm, "textBoxAccountBalance") });
			ctl<TextBox>(lForm, "textBoxDepositPerc").Text = "75";
			click(lForm, "buttonCalculateDeposit");
			// 75% of 2400 is 1800, less the 1000 and 300 already paid, leaves 500 due.
			Assert.Equal("500.00", text(lForm, "textBoxDepositDue"));
			Dialogs.Run(() => click(lForm, "buttonWriteoffBalance"), Dialogs.Click("Yes"));
			Assert.Equal("Write Off Debit 300.00", rows(lForm).Last());
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, new SdlTransaction { Amount = 240, ExpenseTypeID = 2, OnAccount = true, Comments = "Commission 10%" });
			// The commission is saved through the service directly, outside the form, then seen
			// after reopening.
			Assert.True(AppConfig.LITE2WEB.SaveTransaction1(15, lID, lStream.ToArray()));
			lForm.Close();

			lForm = open(lID);
			Dialogs.Run(() => click(lForm, "buttonPayComms"));
			select(lForm, "listViewAccounts", 1);
			Assert.Equal(new[] { "Direct Deposit -300.00", "Write Off Debit 300.00", "Commission 10% 240.00", "Commissions Paid -240.00" }, rows(lForm));
			select(lForm, "listViewAccounts", 0);
			// Paying the remaining 1400 against the guest row clears both balances.
			Dialogs.Run(() => click(lForm, "buttonAddPayment"), fill("OK", "textBoxAmount", "1400"));
			Assert.Equal(new[] { "0.00", "0.00" }, new[] { text(lForm, "textBoxGuestBalance"), text(lForm, "textBoxAccountBalance") });
			lForm.Close();
		}

		[Fact]
		public void TheSelectedAccountsTransactionsAreInvoicedToAPdfAndListed()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			int lID = made(4, 2);
			SulReservationForm lForm = open(lID);
			Dialogs.Run(() => click(lForm, "buttonAddAccom"));
			Dialogs.Run(() => click(lForm, "buttonAddPayment"), fill("OK", "textBoxAmount", "1000"));
			string lFolder = Path.Combine(AppConfig.LocalFolder, "Invoices");
			// A pro forma is made first, and the final file count covers both documents.
			Dialogs.Run(() => click(lForm, "buttonProFormaTrans"));
			Dialogs.Run(() => click(lForm, "buttonInvoiceTrans"), Dialogs.Click("Yes"));
			// Sub-item 4 carries the invoice number, so all three listed transactions went onto
			// invoice 1.
			Assert.Equal(new[] { "1", "1", "1" }, ctl<ListView>(lForm, "listViewCharges").Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text));
			string lPdf = Directory.GetFiles(lFolder, "Invoice*1.pdf").Single();
			// Uses the external pdftotext tool, which must be on the path, to read the invoice's
			// text in layout order. The balance due is 2400 - 1000 = 1400.
			Process lText = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + lPdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
			string lInvoice = lText.StandardOutput.ReadToEnd();
			Assert.Contains("Mary Smith", lInvoice);
			Assert.Contains("Balance due      R 1,400.00", lInvoice);
			Assert.Equal(2, Directory.GetFiles(lFolder).Length);
			SuhInvoices lList = null;
			// The invoices dialog is only captured and closed, so its list can be read after it
			// returns.
			Dialogs.Run(() => click(lForm, "buttonInvoices"), f => { lList = (SuhInvoices)f; f.Close(); });
			Assert.Equal(new[] { "1" }, ctl<ListView>(lList, "listViewInvoices").Items.Cast<ListViewItem>().Select(i => i.Text));
			lForm.Close();
		}

		[Fact]
		public void CancellingWithAReasonRefundsReversesAndClosesTheReservation()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			int lID = made(1, 2);
			SulReservationForm lForm = open(lID);
			Dialogs.Run(() => click(lForm, "buttonAddAccom"));
			Dialogs.Run(() => click(lForm, "buttonAddPayment"), fill("OK", "textBoxAmount", "1000"));
			Dialogs.Run(() => click(lForm, "buttonInvoiceTrans"), Dialogs.Click("Yes"));
			// While an invoice stands, cancelling is refused, so the invoice is voided first with
			// invoice cancelling allowed at the venue.
			Assert.Contains("Please cancel invoice/s first", Dialogs.Run(() => click(lForm, "buttonCancelReservation"), Dialogs.Click("Yes")).Last());
			AppConfig.ActiveVenue.AllowInvoiceCancel = true;
			Dialogs.Run(() => click(lForm, "buttonInvoices"), f => f.BeginInvoke((MethodInvoker)delegate
			{
				ctl<ListView>(f, "listViewInvoices").Items[0].Selected = true;
				Dialogs.Click("Void")(f);
				Dialogs.Click("Close")(f);
			}), Dialogs.Click("Yes"));
			// The answers follow the order of the boxes: confirm, give a reason, enter a 200 fee,
			// then confirm the refund and the close.
			var lSeen = Dialogs.Run(() => click(lForm, "buttonCancelReservation"), Dialogs.Click("Yes"), fill("OK", "textBoxReason", "Flight cancelled"),
				fill("Cancel Reservation", "CancelTextBox", "200"), Dialogs.Click("Yes"), Dialogs.Click("Yes"));
			Assert.Equal(new[] { "Cancel Reservation", "Reason", "Cancel Reservation", "Lordalia", "Cancel Reservation", "Lordalia" }, lSeen.Select(s => s.Split(':')[0]));
			// The refund is the 1000 paid less the 200 fee, 800.
			Assert.Contains("refund the client \nR 800.00", lSeen[3]);
			Assert.False(lForm.Visible);
			SdlReservation lRes = stored(lID);
			Assert.Equal(new object[] { false, "Flight cancelled", "Anna Admin", 0m, 0m }, new object[] { lRes.IsActive, lRes.CancelReason, lRes.CancelUser, lRes.BalanceGuest, lRes.BalanceCompany });
			lForm = open(lID);
			Assert.EndsWith("(Cancelled)", lForm.Text);
			// A cancelled folio reopens read-only, with Save disabled.
			Assert.False(ctl<Button>(lForm, "buttonSave").Enabled);
			Assert.Contains("Refund 800.00", rows(lForm));
			Assert.Contains("Cancellation Fee 200.00", rows(lForm));
			lForm.Close();
		}
			/// <summary>
			/// The first booking takes room 1 for the first two nights, so the same cell opened
			/// again clashes until the arrival is moved.
			/// </summary>
			[Fact]
		public void NightsFollowTheDatesAndATakenRoomIsRefused()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			made(1, 2);
			SulReservationForm lForm = cell(1, 2);
			DateTimePicker lDeparture = ctl<DateTimePicker>(lForm, "dateTimePickerDepartureDate");
			// Leaving the nights box first settles the form on its starting values before the
			// departure is changed.
			raise(lForm, "textBoxNights_Leave", "textBoxNights");
			lDeparture.Value = mArrival.AddDays(5);
			Assert.Equal("5", text(lForm, "textBoxNights"));
			ctl<TextBox>(lForm, "textBoxNights").Text = "3";
			raise(lForm, "textBoxNights_Leave", "textBoxNights");
			Assert.Equal(mArrival.AddDays(3), lDeparture.Value.Date);
			// A departure before the arrival is pulled back to one night after it.
			lDeparture.Value = mArrival.AddDays(-2);
			Assert.Equal(new object[] { mArrival.AddDays(1), "1" }, new object[] { lDeparture.Value.Date, text(lForm, "textBoxNights") });
			// A non-numeric nights value is ignored and the box keeps its last count.
			ctl<TextBox>(lForm, "textBoxNights").Text = "x";
			raise(lForm, "textBoxNights_Leave", "textBoxNights");
			Assert.Equal("1", text(lForm, "textBoxNights"));
			Dialogs.Run(() => click(lForm, "buttonAddGuest"), guest("Tom", "Jones"));
			ctl<TextBox>(lForm, "textBoxAdults").Text = "1";
			// With no rate given, the zero-rate warning comes first and is answered Yes. The room
			// check then refuses the overlapping stay.
			Assert.Equal(new[] { "Lordalia: Zero rate specified for the number of adults.\n\nDo you want to continue ?", "Semper: This room is not available for the selected dates !" },
				Dialogs.Run(() => click(lForm, "buttonSave"), Dialogs.Click("Yes")));
			// Moving the arrival two days on keeps the one-night stay, which now starts the day
			// the first booking leaves, so the room is free.
			ctl<DateTimePicker>(lForm, "dateTimePickerArival_Date").Value = mArrival.AddDays(2);
			ctl<TextBox>(lForm, "textBoxDepositPerc").Text = "1.2.3";
			click(lForm, "buttonCalculateDeposit");
			// A malformed percentage blocks the save even after the zero-rate box is answered.
			Assert.Equal("Semper: Please enter a valid deposit percentage for the reservation", Dialogs.Run(() => click(lForm, "buttonSave"), Dialogs.Click("Yes")).Last());
			ctl<TextBox>(lForm, "textBoxDepositPerc").Text = "50";
			Dialogs.Run(() => click(lForm, "buttonSave"), Dialogs.Click("Yes"));
			Assert.Equal(new object[] { mArrival.AddDays(2), mArrival.AddDays(3) }, new object[] { stored(lForm.Reservation.Row_ReservationID).DateArrival.Date, stored(lForm.Reservation.Row_ReservationID).DateDeparture.Date });
			lForm.Close();
		}

		[Fact]
		public void TheGroupADocumentAndTheGuestsSurveysOpenFromTheReservation()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			AppConfig.ActiveVenue.GuestRevuActive = true;
			int lID = made(1, 2);
			SdlReservation lRes = stored(lID);
			// Making the folio its own group's head gives the form a group name and a group folio
			// to show.
			lRes.CRS_GroupID = lID;
			lRes.GroupName = "Smith Wedding";
			int lSaved = -1;
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lRes);
			Assert.True(AppConfig.LITE2WEB.SaveReservation(lStream.ToArray(), -1, ref lSaved));
			string lFolder = Path.Combine(AppConfig.LocalFolder, "Reports", "Custom");
			Directory.CreateDirectory(lFolder);
			// A template in the custom reports folder whose placeholder words the letter merge
			// replaces with the reservation's values.
			File.WriteAllText(Path.Combine(lFolder, "General_Letter.doc"), "Dear GuestFirstName GuestLastName, ReservationNights nights from DateArrivalLong\n");
			// A second copy, saved as new, with a stay in the past, gives the guest one departed
			// reservation for the surveys count.
			lRes.Row_ReservationID = -1;
			lRes.CRS_GroupID = 0;
			lRes.DateArrival = DateTime.Today.AddDays(-3);
			lRes.DateDeparture = DateTime.Today.AddDays(-1);
			lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lRes);
			Assert.True(AppConfig.LITE2WEB.SaveReservation(lStream.ToArray(), -1, ref lSaved));
			SulReservationForm lForm = open(lID);
			Assert.Equal(new[] { "Group Name: Smith Wedding", lID.ToString() }, new[] { text(lForm, "labelGroupName"), text(lForm, "textBoxCRSGroupFolio") });
			Dialogs.Run(() => click(lForm, "WordButton"), f => f.BeginInvoke((MethodInvoker)delegate
			{
				TreeView lTree = Dialogs.AllControls(f).OfType<TreeView>().Single();
				// Picks the first template under the tree's first node, which is the letter
				// written above, then generates it into the Temp folder.
				lTree.SelectedNode = lTree.Nodes[0].Nodes[0];
				Dialogs.Click("Generate")(f);
				f.Close();
			}));
			Assert.Equal("Dear Mary Smith, 2 nights from Wednesday 10 March 2027\n", File.ReadAllText(Directory.GetFiles(Path.Combine(lFolder, "Temp")).Single()));
			Assert.StartsWith("Guest Surveys - Mary Smith: 1 departed reservation(s), 0 survey(s) sent", Dialogs.Run(() => click(lForm, "SurveyButton")).Single());
			// Opening the group details leaves the reservation form hidden, so any forms still
			// open are closed at the end.
			Assert.StartsWith("Group Details - Folio #" + lID + " - Mary Smith on Group Folio #" + lID, Dialogs.Run(() => click(lForm, "buttonGroup")).Single());
			Assert.False(lForm.Visible);
			foreach (Form lOpen in Application.OpenForms.Cast<Form>().ToList()) lOpen.Close();
		}

		[Fact]
		public void AReservationTheVenueMadeIsLockedUntilUnlockedIntoTheChannel()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			// A reservation with a ReservationID but no ChannelID is taken as made at the venue,
			// and the form opens locked with Save disabled.
			SdlReservation lRes = new SdlReservation { ReservationID = 77, VenueID = AppConfig.ActiveVenueID, ProductID = 4, ProductTypeID = 3, ProductTypeName = "Chalet A - Chalet", Adults = 2, PricePerDaySharing = 700,
				DateArrival = mArrival, DateDeparture = mArrival.AddDays(2), BookedByName = "<Guest>", PayByName = "<Guest>" };
			lRes.addContact(new SdlContact { Row_ContactID = 5, ContactID = 5, FirstName = "Vera", LastName = "Venue" });
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lRes);
			int lID = -1;
			Assert.True(AppConfig.LITE2WEB.SaveReservation(lStream.ToArray(), -1, ref lID));
			SulReservationForm lForm = open(lID);
			Assert.EndsWith("(Locked by venue)", lForm.Text.Trim());
			Assert.Equal(new[] { false, true, true }, new[] { ctl<Button>(lForm, "buttonSave").Enabled, ctl<Button>(lForm, "buttonUnlock").Visible, ctl<Button>(lForm, "buttonUnlock").Enabled });
			// After unlocking, the reservation belongs to the signed-in channel, Save is enabled,
			// and the venue's number shows as the PMS folio.
			Dialogs.Run(() => click(lForm, "buttonUnlock"), Dialogs.Click("Yes"));
			Assert.Equal(new object[] { true, AppConfig.ChannelID, "77" }, new object[] { ctl<Button>(lForm, "buttonSave").Enabled, stored(lID).ChannelID, text(lForm, "textBoxPMSFolioNR") });
			Assert.DoesNotContain("Locked", lForm.Text);
			lForm.Close();
		}
	}
}
