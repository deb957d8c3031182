/*
 * Exercises reservation bookkeeping end to end. Each test signs in to a test channel and venue and
 * builds stays through res, which saves them with AppConfig.LITE2WEB. It then charges, pays,
 * invoices or edits them and checks the transactions and balances read back from the same service.
 * Objects cross that service as BinaryFormatter byte arrays, so ser and des sit on either side of
 * every call. Forms are driven by Dialogs.Run with handlers from fill or inline BeginInvoke
 * delegates, and private form state is read through field. Steps within a test build on what the
 * earlier ones stored, so their order matters.
 */
using System;
using System.Data;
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
	public class ReservationsTests
	{
		/// <summary>
		/// AppConfig.LITE2WEB takes and returns BinaryFormatter bytes; ToArray copies only the
		/// bytes written, not the stream's spare capacity.
		/// </summary>
		static byte[] ser(object pItem)
		{
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, pItem);
			return lStream.ToArray();
		}

		/// <summary>
		/// Reverses ser; the cast throws InvalidCastException when the buffer holds another type,
		/// so a wrong load fails the test at once.
		/// </summary>
		static T des<T>(byte[] pBuffer)
		{
			return (T)new BinaryFormatter().Deserialize(new MemoryStream(pBuffer));
		}

		/// <summary>
		/// GetField returns null for an unknown name, so a renamed private field surfaces here as a
		/// NullReferenceException rather than as a wrong value.
		/// </summary>
		static object field(object pForm, string pName)
		{
			return pForm.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pForm);
		}

		/// <summary>A saved reservation of two adults sharing at 500 a person in the room, with a guest, from 10 March 2027 for the nights given.</summary>
		static SdlReservation res(int pRoom, int pNights, DateTime pArrival = default(DateTime), int pContactID = 7, int pGroupID = 0)
		{
			// default(DateTime) marks an omitted arrival and is replaced by the default arrival;
			// an explicit DateTime.MinValue would be replaced the same way.
			DateTime lArrival = pArrival == default(DateTime) ? new DateTime(2027, 3, 10) : pArrival;
			// Single throws unless exactly one cached room has the given ProductID, so only rooms
			// seeded in SdlCache can be booked here.
			SdlReservation lRes = new SdlReservation { ChannelID = AppConfig.ChannelID, VenueID = AppConfig.ActiveVenueID, ProductID = pRoom, ProductTypeID = SdlCache.Rooms.Single(r => r.ProductID == pRoom).ProductTypeID,
				ProductTypeName = "Double", IsActive = true, Adults = 2, PricePerDaySharing = 500, DateArrival = lArrival, DateDeparture = lArrival.AddDays(pNights), BookedByName = "<Guest>", PayByName = "<Guest>" };
			lRes.addContact(new SdlContact { FirstName = "Guest", LastName = "No" + pContactID, Email = pContactID + "@example.com", Row_ContactID = pContactID });
			save(lRes);
			// pGroupID 0 keeps the stay out of any group. A negative value makes the stay its own
			// group's master, which needs the ID from the first save, hence the second save. A
			// positive value joins that master's group.
			if (pGroupID == 0) return lRes;
			lRes.CRS_GroupID = pGroupID < 0 ? lRes.Row_ReservationID : pGroupID;
			save(lRes);
			return lRes;
		}

		static void save(SdlReservation pRes)
		{
			int lID = -1;
			// -1 is passed as the existing ID and the service returns the ID it stored under;
			// writing it back lets later loads, charges and invoices find this row.
			Assert.True(AppConfig.LITE2WEB.SaveReservation(ser(pRes), -1, ref lID));
			pRes.Row_ReservationID = lID;
		}

		/// <summary>Charges the stay as the reservation form's doAccomCharges does; the message it shows.</summary>
		static string charge(SdlReservation pRes)
		{
			string lMessage;
			// Tax, levy, currency and user settings are read from SdlCache and AppConfig at call
			// time, so the signed-in channel and venue shape the charge. The call must succeed,
			// and its message is returned for tests to match.
			Assert.True(AppConfig.LITE2WEB.ChargeAccommodation1(ser(pRes), true, pRes.AccountPays(), AppConfig.ActiveChannel.IsLiteChannel, AppConfig.ActiveVenueID, AppConfig.ChannelID, SdlCache.ActiveUser.UserID,
				SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(), SdlCache.Levy1Name, SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage,
				SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol, out lMessage));
			return lMessage;
		}

		static SdlTransaction[] trans(SdlReservation pRes)
		{
			byte[] lBuffer;
			// A failed load yields an empty array instead of throwing, so an uncharged stay can be
			// checked with Assert.Empty.
			return AppConfig.LITE2WEB.LoadResTrans(pRes.Row_ReservationID, out lBuffer) ? des<SdlTransaction[]>(lBuffer) : new SdlTransaction[0];
		}

		static decimal[] balances(SdlReservation pRes)
		{
			decimal lGuest = 0, lCompany = 0;
			// Element 0 is the guest balance and element 1 the company balance, the order every
			// balances assertion uses.
			AppConfig.LITE2WEB.CalcReservationBalance(pRes.Row_ReservationID, ref lGuest, ref lCompany);
			return new[] { lGuest, lCompany };
		}

		static int invoice(SdlReservation pRes, params SdlTransaction[] pTrans)
		{
			int lID = -1;
			// The invoice is made out to the reservation's contact and holds only the given
			// transactions; the returned ID is the invoice number.
			AppConfig.LITE2WEB.SaveInvoice(ser(new SdlInvoice { Row_ReservationID = pRes.Row_ReservationID, DateCreated = DateTime.Now, ContactID = pRes.CRSContactID, Transactions = pTrans }), ref lID);
			return lID;
		}

		/// <summary>Answers a dialog: sets the named controls' texts (a combo: its item of that text), then clicks the button.</summary>
		static Action<Form> fill(string pButton, params string[] pNameText)
		{
			// BeginInvoke posts the work to the dialog's UI thread, so it runs once the modal
			// dialog is pumping messages rather than before ShowDialog starts.
			return f => f.BeginInvoke((MethodInvoker)delegate
			{
				// pNameText holds pairs: index i is a control name and i + 1 its text, so an odd
				// count throws IndexOutOfRangeException on the last name.
				for (int i = 0; i < pNameText.Length; i += 2)
				{
					Control lControl = Dialogs.AllControls(f).First(c => c.Name == pNameText[i]);
					// Combo items are matched on their ToString text, and First throws when none
					// matches, so a misspelt option fails the test instead of leaving nothing
					// selected.
					if (lControl is ComboBox) ((ComboBox)lControl).SelectedItem = ((ComboBox)lControl).Items.Cast<object>().First(o => o.ToString() == pNameText[i + 1]);
					else lControl.Text = pNameText[i + 1];
				}
				Dialogs.Click(pButton)(f);
			});
		}

		[Fact]
		public void APaymentIsSavedAndTheGuestAndAccountBalancesFollow()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lRes = res(1, 2);
			Assert.Equal("", charge(lRes));
			// The first handler types -5 and clicks OK, then Cancel. The message asserted below
			// shows a negative amount is refused, and the trailing Click("OK") is passed to answer
			// that message box.
			var lSeen = Dialogs.Run(() => new SulPayment(lRes.Row_ReservationID, lRes.DateArrival, false).ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				Dialogs.AllControls(f).First(c => c.Name == "textBoxAmount").Text = "-5";
				Dialogs.Click("OK")(f);
				Dialogs.Click("Cancel")(f);
			}), Dialogs.Click("OK"));
			Assert.Contains(lSeen, s => s.Contains("Please enter the amount paid !"));
			Dialogs.Run(() => new SulPayment(lRes.Row_ReservationID, lRes.DateArrival, false).ShowDialog(), fill("OK", "textBoxAmount", "750", "textBoxReference", "deposit"));
			// The true third argument, together with the balances below, shows this 300 card
			// payment is booked on account.
			Dialogs.Run(() => new SulPayment(lRes.Row_ReservationID, lRes.DateArrival, true).ShowDialog(), fill("OK", "comboBoxType", "Credit Card", "textBoxAmount", "300"));
			// Two nights at 2 × 500 make 2000 in charges; the cash 750 leaves 2000 − 750 = 1250 on
			// the guest, and the card 300 sits on the company side as −300.
			Assert.Equal(new[] { 1250m, -300m }, balances(lRes));
			SdlTransaction lPayment = trans(lRes).Single(t => t.PaymentTypeID == 1);
			// The payment is stored negative, its comment joins the payment type and the
			// reference, it takes effect on arrival and banks today.
			Assert.Equal(new object[] { -750m, "Cash - deposit", lRes.DateArrival, DateTime.Today, false }, new object[] { lPayment.Amount, lPayment.Comments, lPayment.DateEffective, lPayment.BankDate, lPayment.OnAccount });
			Assert.True(AppConfig.LITE2WEB.SaveTransaction1(15, lRes.Row_ReservationID, ser(new SdlTransaction { Amount = 100, ExpenseTypeID = 2, OnAccount = true, Comments = "Commission" })));
			byte[] lBuffer = null;
			Assert.True(AppConfig.LITE2WEB.LoadReservation(lRes.Row_ReservationID, ref lBuffer));
			SdlReservation lLoaded = des<SdlReservation>(lBuffer);
			// The 100 commission expense saved above moves neither balance, and BalanceTotal is
			// their sum: 1250 + (−300) = 950.
			Assert.Equal(new[] { 1250m, -300m, 950m }, new[] { lLoaded.BalanceGuest, lLoaded.BalanceCompany, lLoaded.BalanceTotal });
		}

		[Fact]
		public void ChargingTheStayChargesEachNightAndReplacesTheRoomChargesItHad()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lRes = res(1, 3);
			charge(lRes);
			// Three nights from the 10th give one charge per night, dated the 10th, 11th and 12th.
			Assert.Equal(new[] { 10, 11, 12 }, trans(lRes).Select(t => t.DateEffective.Day));
			// Shortening the stay to two nights and moving payment to a company, then charging
			// again, must replace the earlier room charges.
			lRes.DateDeparture = lRes.DateArrival.AddDays(2);
			lRes.PayByName = "Acme Tours";
			save(lRes);
			charge(lRes);
			SdlTransaction[] lTrans = trans(lRes);
			// The three original nightly charges of 1000 come back as cancelled −1000 reversals
			// marked as charged again.
			Assert.Equal(3, lTrans.Count(t => t.Amount == -1000 && t.IsCancelled && t.Comments.EndsWith("(Accommodation charged again)")));
			Assert.Equal(new[] { 129.13m, 129.13m }, lTrans.Where(t => !t.IsCancelled).Select(t => t.Tax));
			// With the company paying, both new 1000 nights go to the company balance and nothing
			// to the guest.
			Assert.Equal(new[] { 0m, 2000m }, balances(lRes));
			invoice(lRes, lTrans.Last());
			// Once a room charge is invoiced, charging again only reports it in the message and
			// adds no transaction, as the unchanged count shows.
			Assert.Contains("invoiced", charge(lRes));
			Assert.Equal(lTrans.Length, trans(lRes).Length);

			// A two-night master that is its own group (−1) and a one-night member of that group,
			// both arriving on the same day.
			SdlReservation lMaster = res(1, 2, new DateTime(2027, 5, 1), 7, -1), lMember = res(2, 1, new DateTime(2027, 5, 1), 8, lMaster.Row_ReservationID);
			lMaster.ChargeMasterRoom = true;
			save(lMaster);
			charge(lMaster);
			// With ChargeMasterRoom set, charging the master carries the member's night too: 2 ×
			// 1000 + 1 × 1000 = 3000 on the master's guest side, while the member has no
			// transactions.
			Assert.Equal(new[] { 3000m, 0m }, balances(lMaster));
			Assert.Empty(trans(lMember));

			SdhRate.RateValues lWinter = new SdhRate.RateValues { mRateNameID = 1, mVenueID = 1, mProductTypeID = 1, mRateType = SdhRate.RateType.OccupancyBased, mMonth = 1, mYear = 2027 };
			// mSharing holds day 1 at index 0, so index 9 sets the 10th to 950 and every other day
			// of that month to 600.
			for (int d = 0; d < 31; d++) lWinter.mSharing[d] = d == 9 ? 950 : 600;
			Assert.True(AppConfig.LITE2WEB.UploadMonthRates(ser(new SdhRate { mRateVals = new[] { lWinter } })));
			SdlReservation lRated = res(2, 3, new DateTime(2027, 1, 9), 9);
			lRated.RateNameID = 1;
			lRated.PricePerDaySharing = 600;
			save(lRated);
			charge(lRated);
			// Three nights from the 9th cover the 9th, 10th and 11th: 2 × 600 = 1200, 2 × 950 =
			// 1900 and 1200 again, so the uploaded day rate applies to each night.
			Assert.Equal(new[] { 1200m, 1900m, 1200m }, trans(lRated).Select(t => t.Amount));
		}

		[Fact]
		public void AProductChargeIsPickedFromTheVenuesExtraProducts()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			SdlReservation lRes = res(4, 1);
			SulProduct lPick = new SulProduct(lRes.DateArrival);
			// The picker must list exactly one extra product. OK before choosing raises the
			// select-a-product message, which the trailing Click("OK") answers, and fill then
			// picks that product with quantity 2 at 350.
			var lSeen = Dialogs.Run(() => lPick.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				Assert.Equal(new[] { "Game Drive - Morning game drive" }, Dialogs.AllControls(f).OfType<ComboBox>().Single().Items.Cast<object>().Select(o => o.ToString()));
				Dialogs.Click("OK")(f);
				fill("OK", "comboBoxProduct", "Game Drive - Morning game drive", "textBoxQuantity", "2", "textBoxPrice", "350")(f);
			}), Dialogs.Click("OK"));
			Assert.Contains(lSeen, s => s.Contains("Please select a product !"));
			SdlExtraProduct lProduct = lPick.Product;
			Assert.Equal(new object[] { 10, "Morning game drive", lRes.DateArrival, 2, 350m }, new object[] { lProduct.ProductID, lProduct.Description, lProduct.EffectiveDate, lProduct.Quantity, lProduct.Price });
			// The charge copies the picked product, and its amount is Quantity × Price: 2 × 350 =
			// 700.
			SdlTransaction lCharge = new SdlTransaction { ProductID = lProduct.ProductID, Comments = lProduct.Description, Quantity = (short)lProduct.Quantity, UnitPrice = lProduct.Price, Amount = lProduct.Quantity * lProduct.Price };
			Assert.True(AppConfig.LITE2WEB.SaveTransaction2(SdlCache.GetTaxPercentage(lCharge), lRes.Row_ReservationID, ser(lCharge)));
			// The stored row is flagged as a product and carries the tax the service worked out
			// for 700, expected as 91.30.
			Assert.Equal(new object[] { true, 91.30m }, new object[] { trans(lRes).Single().IsProduct, trans(lRes).Single().Tax });
		}

		[Fact]
		public void AnEditedTransactionIsReversedAndStoredAgainUnlessItIsInvoiced()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lRes = res(1, 1);
			// A dinner of 2 × 250 and a card payment of −400 become the two rows edited below, in
			// that order.
			AppConfig.LITE2WEB.SaveTransaction2(15, lRes.Row_ReservationID, ser(new SdlTransaction { ProductID = 9, Comments = "Dinner", Quantity = 2, UnitPrice = 250, Amount = 500, DateEffective = lRes.DateArrival }));
			AppConfig.LITE2WEB.SaveTransaction1(0, lRes.Row_ReservationID, ser(new SdlTransaction { PaymentTypeID = 2, Comments = "Credit Card", Quantity = 1, Amount = -400, DateEffective = lRes.DateArrival }));
			// Opens SulEditTrans on a transaction, overwrites the first row of its private
			// mDataTable, saves and closes; the result is true only when the dialog ends with
			// DialogResult.OK.
			Func<SdlTransaction, object[], bool> edit = (t, pRow) =>
			{
				SulEditTrans lEdit = new SulEditTrans(t);
				Dialogs.Run(() => lEdit.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
				{
					DataTable lTable = (DataTable)field(f, "mDataTable");
					// ItemArray replaces the whole row at once, so pRow must follow the table's
					// column order: transaction ID, two dates, comment, quantity and price.
					lTable.Rows[0].ItemArray = pRow;
					Dialogs.Click("Save")(f);
					Dialogs.Click("Close")(f);
				}));
				return lEdit.DialogResult == DialogResult.OK;
			};
			SdlTransaction[] lTrans = trans(lRes);
			// The dinner goes up to three at 250, so its stored amount becomes 3 × 250 = 750.
			Assert.True(edit(lTrans[0], new object[] { lTrans[0].TransactionID, lRes.DateArrival, lRes.DateArrival, "Dinner for three", 3, 250m }));
			// The payment's second date becomes today, and its 450 is stored as −450 with today as
			// the bank date.
			Assert.True(edit(lTrans[1], new object[] { lTrans[1].TransactionID, lRes.DateArrival, DateTime.Today, "Credit Card", 1, 450m }));
			lTrans = trans(lRes);
			// Each edit cancels the original with a reversal carrying the old comment before the
			// edited row is stored.
			Assert.Equal(new[] { "Reversed: Dinner (Transaction edited)", "Reversed: Credit Card (Transaction edited)" }, lTrans.Where(t => t.IsCancelled && t.Comments.StartsWith("Reversed")).Select(t => t.Comments));
			SdlTransaction lDinner = lTrans.Single(t => t.Comments == "Dinner for three");
			// The expected tax 97.83 equals 750 × 15 / 115 to the cent.
			Assert.Equal(new object[] { 750m, (short)3, 250m, 97.83m, true }, new object[] { lDinner.Amount, lDinner.Quantity, lDinner.UnitPrice, lDinner.Tax, lDinner.IsProduct });
			Assert.Equal(new object[] { -450m, DateTime.Today }, new object[] { lTrans.Last().Amount, lTrans.Last().BankDate });
			// Guest balance is 750 − 450 = 300, and nothing is on account.
			Assert.Equal(new[] { 300m, 0m }, balances(lRes));
			invoice(lRes, lDinner);
			// Once the dinner is invoiced, the edit dialog no longer ends with OK, the passed
			// object keeps its values and no reversal is added.
			Assert.False(edit(lDinner, new object[] { lDinner.TransactionID, lRes.DateArrival, lRes.DateArrival, "Dinner", 1, 250m }));
			Assert.Equal(new object[] { "Dinner for three", 750m, (short)3 }, new object[] { lDinner.Comments, lDinner.Amount, lDinner.Quantity });
			Assert.Equal(lTrans.Length, trans(lRes).Length);
		}

		[Fact]
		public void OldPaymentsBecomeTransactionsAndOldExtrasAreOnlyListed()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lRes = res(1, 1);
			// Legacy payment fields and an ExtraProducts entry on the reservation itself, with no
			// transactions yet.
			lRes.Payment1Type = "Credit Card";
			lRes.Payment1Amount = -300;
			lRes.Payment1BankDate = new DateTime(2027, 1, 5);
			lRes.Payment2Type = "EFT";
			lRes.Payment2Amount = -200;
			lRes.Payment2BankDate = new DateTime(2027, 2, 5);
			lRes.ExtraProducts = new[] { new SdlExtraProduct { Code = "BRK", Type = "Extra Product", EffectiveDate = lRes.DateArrival, Price = 90, Quantity = 2 } };
			save(lRes);
			SulOldTrans lOld = new SulOldTrans(lRes);
			// The list already holds three rows before the dialog opens: two payments and one
			// extra product.
			Assert.Equal(3, ((ListView)field(lOld, "listViewTrans")).Items.Count);
			Dialogs.Run(() => lOld.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				// Create Transactions is clicked twice, yet only two transactions result, so the
				// second click adds nothing and the extra product is listed but never turned into
				// a transaction.
				Dialogs.Click("Create Transactions")(f);
				Dialogs.Click("Create Transactions")(f);
				Dialogs.Click("Close")(f);
			}));
			// Each row reads payment type ID, comment, amount, bank date and effective date. The
			// EFT payment returns as type 4 with another comment, and both keep their bank dates
			// but take effect on arrival.
			Assert.Equal(new[] { "2 Credit Card -300.00 2027-01-05 2027-03-10", "4 Direct Deposit -200.00 2027-02-05 2027-03-10" },
				trans(lRes).Select(t => t.PaymentTypeID + " " + t.Comments + " " + t.Amount.ToString("0.00") + " " + t.BankDate.ToString("yyyy-MM-dd") + " " + t.DateEffective.ToString("yyyy-MM-dd")));
			// No stay was charged, so the guest balance is the two payments alone: −300 − 200 =
			// −500.
			Assert.Equal(new[] { -500m, 0m }, balances(lRes));
		}

		[Fact]
		public void VoidingAnInvoiceFreesItsTransactionsAndItsNumberIsNotUsedAgain()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lRes = res(1, 2);
			charge(lRes);
			SdlTransaction[] lTrans = trans(lRes);
			// Invoice numbers start at 1 and rise by one for each invoice saved.
			Assert.Equal(new[] { 1, 2 }, new[] { invoice(lRes, lTrans[0]), invoice(lRes, lTrans[1]) });
			SuhInvoices lList = new SuhInvoices(lRes);
			Dialogs.Run(() => lList.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				// Void stays hidden until the venue allows invoice cancelling, and closing without
				// voiding leaves HasVoided false.
				Assert.False(Dialogs.AllControls(f).Single(c => c.Name == "buttonVoid").Visible);
				Dialogs.Click("Close")(f);
			}));
			Assert.False(lList.HasVoided);
			AppConfig.ActiveVenue.AllowInvoiceCancel = true;
			lList = new SuhInvoices(lRes);
			ListView lInvoices = (ListView)field(lList, "listViewInvoices");
			// Each row shows the invoice number, the contact's name, the tax and the amount, read
			// from the item text and sub-items 2 to 4.
			Assert.Equal(new[] { "1 Guest No7 129.13 1000.00", "2 Guest No7 129.13 1000.00" }, lInvoices.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text + " " + i.SubItems[3].Text + " " + i.SubItems[4].Text));
			var lSeen = Dialogs.Run(() => lList.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				lInvoices.Items[1].Selected = true;
				// Voiding removes the row while the dialog is still open, once the Yes handler
				// answers the confirmation naming the invoice.
				Dialogs.Click("Void")(f);
				Assert.Single(lInvoices.Items);
				Dialogs.Click("Close")(f);
			}), Dialogs.Click("Yes"));
			Assert.Contains(lSeen, s => s.Contains("Void invoice 2 ?"));
			Assert.True(lList.HasVoided);
			SdlTransaction lFreed = trans(lRes)[1];
			// The voided invoice's transaction is free again, with OnInvoice false and InvoiceID
			// 0.
			Assert.Equal(new object[] { false, 0 }, new object[] { lFreed.OnInvoice, lFreed.InvoiceID });
			// Invoicing it again gives number 3, so a voided number is not reused.
			Assert.Equal(3, invoice(lRes, lFreed));
		}

		[Fact]
		public void SurveysListTheVenuesDepartedReservationsUntilTheSetupResetsThem()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			// Arriving tomorrow, this stay has not departed and must not be listed.
			res(4, 2, DateTime.Today.AddDays(1));
			// One stay left four days ago and one departs today; the first is marked uploaded and
			// the second under manual control.
			SdlReservation lSent = res(4, 2, DateTime.Today.AddDays(-6), 7), lManual = res(5, 3, DateTime.Today.AddDays(-3), 8);
			lSent.SurveyUploaded = lManual.SurveyManualControl = true;
			save(lSent);
			save(lManual);
			SdlReservation lElsewhere = res(5, 2, DateTime.Today.AddDays(-9), 7);
			// Moved to venue 3, this departed stay is outside the active venue and must be left
			// out.
			lElsewhere.VenueID = 3;
			save(lElsewhere);
			// The item text and sub-items 1, 5 and 6 give reservation ID, guest name, sent state
			// and a column reading Employee for the manual-control stay and Guest otherwise.
			Func<SulSurveys, string[]> rows = f => ((ListView)field(f, "listViewSurveys")).Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text + " " + i.SubItems[5].Text + " " + i.SubItems[6].Text).ToArray();
			// -1 lists every departed stay of the venue, the one departing today first. A contact
			// ID limits the list to that contact and puts the contact's name in the title.
			Assert.Equal(new[] { lManual.Row_ReservationID + " Guest No8 Not sent Employee", lSent.Row_ReservationID + " Guest No7 Sent Guest" }, rows(new SulSurveys(-1)));
			SulSurveys lGuest = new SulSurveys(7);
			Assert.Equal(new[] { lSent.Row_ReservationID + " Guest No7 Sent Guest" }, rows(lGuest));
			Assert.Equal("Guest Surveys - Guest No7", lGuest.Text);
			AppConfig.ActiveVenue.GuestRevuActive = true;
			// Turning GuestRevuActive on and building the setup form leaves both flags as they
			// were, as the next assertion shows.
			new SulSetupForm().Dispose();
			Assert.Equal(new[] { lSent.Row_ReservationID + " Guest No7 Sent Guest" }, rows(new SulSurveys(7)));
			// ResetSurveyReservations clears both the uploaded and the manual-control flags for
			// the venue.
			SdlReservation.ResetSurveyReservations(AppConfig.ActiveVenueID);
			Assert.Equal(new[] { lManual.Row_ReservationID + " Guest No8 Not sent Guest", lSent.Row_ReservationID + " Guest No7 Not sent Guest" }, rows(new SulSurveys(-1)));
		}

		[Fact]
		public void TheExtraInformationIsKeptOnlyWhenConfirmed()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// With Cancel and with OK, the preset and typed texts stay readable on the form; only
			// DoSave differs, and it is true just for OK.
			foreach (string lButton in new[] { "Cancel", "OK" })
			{
				SulExtraInfo lInfo = new SulExtraInfo { ReservationText1 = "Flight BA 55" };
				Dialogs.Run(() => lInfo.ShowDialog(), fill(lButton, "textBoxText2", "Avis"));
				Assert.Equal(new object[] { lButton == "OK", "Flight BA 55", "Avis" }, new object[] { lInfo.DoSave, lInfo.ReservationText1, lInfo.ReservationText2 });
			}
		}

		[Fact]
		public void TheGroupsOtherRoomsTakeTheMastersBookerAndPayerAndComeIntoTheChannel()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lMaster = res(1, 2, default(DateTime), 7, -1), lMember = res(2, 2, default(DateTime), 8, lMaster.Row_ReservationID);
			// The member is charged its own two nights and given a 250 dinner before the group's
			// booker and payer change.
			charge(lMember);
			AppConfig.LITE2WEB.SaveTransaction2(15, lMember.Row_ReservationID, ser(new SdlTransaction { ProductID = 9, Comments = "Dinner", Quantity = 1, UnitPrice = 250, Amount = 250 }));
			// The change runs from the master's ID. Afterwards the member shows the company name
			// as booker and payer, its 2 × 1000 nights on the company side and the 250 dinner left
			// on the guest.
			Assert.True(AppConfig.LITE2WEB.ChangeGroupBookedByAndPayBy(lMaster.Row_ReservationID, 1, "Acme Tours", false, false, -1, true, 1, 1, 15, 15, "", "", 0, 0, 0, 0, "R", true, false, true));
			byte[] lBuffer = null;
			AppConfig.LITE2WEB.LoadReservation(lMember.Row_ReservationID, ref lBuffer);
			SdlReservation lLoaded = des<SdlReservation>(lBuffer);
			Assert.Equal(new object[] { "Acme Tours", "Acme Tours", 250m, 2000m }, new object[] { lLoaded.BookedByName, lLoaded.PayByName, lLoaded.BalanceGuest, lLoaded.BalanceCompany });
			// Moving the group to channel 2 by the master's ID also updates the member's
			// ChannelID.
			AppConfig.LITE2WEB.UpdateGroupChannelID(2, lMaster.Row_ReservationID, AppConfig.ActiveVenueID);
			AppConfig.LITE2WEB.LoadReservation(lMember.Row_ReservationID, ref lBuffer);
			Assert.Equal(2, des<SdlReservation>(lBuffer).ChannelID);
		}
	}
}
