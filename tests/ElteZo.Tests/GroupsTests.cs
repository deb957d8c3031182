/*
 * Checks group documents, invoice and pro-forma PDFs, the transaction and cancel rules tied to
 * invoicing, the cancel and reason dialogs, and room clashes on save, mostly through
 * AppConfig.LITE2WEB calls carrying BinaryFormatter buffers. Every reservation built here belongs
 * to a group, and the master's own id serves as the group id. Produced files are read back from
 * AppConfig.LocalFolder, Word output as plain text and PDFs through the pdftotext tool. Modal
 * dialogs raised along the way go through Dialogs.Run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
	public class GroupsTests
	{
		static byte[] ser(object pItem)
		{
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, pItem);
			return lStream.ToArray();
		}

		static T des<T>(byte[] pBuffer)
		{
			return (T)new BinaryFormatter().Deserialize(new MemoryStream(pBuffer));
		}

		static int saveRes(SdlReservation pRes)
		{
			int lID = -1;
			return AppConfig.LITE2WEB.SaveReservation(ser(pRes), SdlCache.ActiveUser.Held_UserID, ref lID) ? lID : -1;
		}

		/// <summary>A reservation of the group (a new group when pGroupID is 0) for two nights from 10 March 2027, saved.</summary>
		static SdlReservation res(string pFirst, string pLast, int pRoom, int pGroupID)
		{
			// No rate or price is set, unlike the group screen tests; document and invoice figures
			// come only from the transactions saved.
			SdlReservation lRes = new SdlReservation { ChannelID = AppConfig.ChannelID, VenueID = AppConfig.ActiveVenueID, ProductID = pRoom, ProductTypeName = "Double", IsActive = true, Adults = 2,
				DateArrival = new DateTime(2027, 3, 10), DateDeparture = new DateTime(2027, 3, 12), BookedByName = "<Guest>", PayByName = "<Guest>", GroupName = "Smith Wedding" };
			lRes.addContact(new SdlContact { Title = "Ms", FirstName = pFirst, LastName = pLast, ContactID = pRoom, Row_ContactID = pRoom });
			lRes.Row_ReservationID = saveRes(lRes);
			// The group id is set only after the first save, because a new group uses the master's
			// own row id.
			lRes.CRS_GroupID = pGroupID == 0 ? lRes.Row_ReservationID : pGroupID;
			saveRes(lRes);
			return lRes;
		}

		/// <summary>Saves a charge (room nights when the text starts "Accommodation"), payment or refund on the reservation.</summary>
		static void trans(SdlReservation pRes, decimal pAmount, string pComments, bool pOnAccount = false, int pPaymentType = 0, int pProductID = 0)
		{
			SdlTransaction lTrans = new SdlTransaction { Row_ReservationID = pRes.Row_ReservationID, UserID = SdlCache.ActiveUser.UserID, Quantity = 1, Amount = pAmount, UnitPrice = pAmount, Comments = pComments,
				OnAccount = pOnAccount, PaymentTypeID = pPaymentType, IsAccommodation = pComments.StartsWith("Accommodation"), DateEffective = pRes.DateArrival };
			// Room charges are booked against the reservation's room; any other line uses the
			// product passed in.
			lTrans.ProductID = lTrans.IsAccommodation ? pRes.ProductID : pProductID;
			// The tax percentage comes from the transaction itself; 1000 then shows 130.43 of tax,
			// which is 1000 × 15 / 115.
			Assert.True(AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(lTrans), pRes.Row_ReservationID, ser(lTrans)));
		}

		static SdlTransaction[] resTrans(int pReservationID)
		{
			byte[] lBuffer;
			// A failed load gives an empty array, and cancelled rows are kept.
			return AppConfig.LITE2WEB.LoadResTrans(pReservationID, out lBuffer) ? des<SdlTransaction[]>(lBuffer) : new SdlTransaction[0];
		}

		static SdlReservation[] group(int pGroupID)
		{
			byte[] lBuffer = null;
			Assert.True(AppConfig.LITE2WEB.LoadGroup(pGroupID, ref lBuffer));
			return des<SdlReservation[]>(lBuffer);
		}

		/// <summary>Invoices as the callers' doInvoice do and writes the PDF.</summary>
		static int invoice(SdlReservation pRes, SdlTransaction[] pTrans)
		{
			SdlInvoice lInvoice = new SdlInvoice { DateCreated = DateTime.Now, Row_ReservationID = pRes.Row_ReservationID, Transactions = pTrans, UserID = SdlCache.ActiveUser.UserID,
				VenueID = AppConfig.ActiveVenueID, ChannelID = AppConfig.ChannelID, ContactID = pRes.GetMainContact().Row_ContactID };
			int lID = -1;
			// The PDF is written only when the invoice is saved; a refused save returns -1 and
			// writes nothing.
			if (AppConfig.LITE2WEB.SaveInvoice(ser(lInvoice), ref lID)) new SulPDFApplication(pRes, lID);
			return lID;
		}

		static Action<Form> type(string pControl, string pText, string pButton)
		{
			return f =>
			{
				Dialogs.AllControls(f).First(c => c.Name == pControl).Text = pText;
				// With a null button only the text is set. Otherwise the click is posted, so the
				// text change has been handled before the button's handler reads the boxes.
				if (pButton != null) f.BeginInvoke((MethodInvoker)(() => Dialogs.Click(pButton)(f)));
			};
		}

		static string pdfText(string pFile)
		{
			Process lPdf = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pFile + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
			string lText = lPdf.StandardOutput.ReadToEnd();
			// Reading standard output to the end before waiting avoids blocking on a full output
			// pipe.
			lPdf.WaitForExit();
			return lText;
		}

		[Fact]
		public void AGroupDocumentMergesTheGuestsDatesRoomsAndTransactions()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			SdlReservation lMaster = res("Jane", "Smith", 4, 0);
			res("John", "Doe", 5, lMaster.Row_ReservationID);
			trans(lMaster, 1150, "Accommodation Chalet");
			string lFolder = Path.Combine(AppConfig.LocalFolder, "Reports", "Custom");
			Directory.CreateDirectory(lFolder);
			// Placeholders are replaced by the reservation's fields. The group list line becomes
			// one line per member, and the transaction line one tab-separated line per
			// transaction, as the expected text shows.
			File.WriteAllText(Path.Combine(lFolder, "Group_Confirmation.doc"), "Dear GuestTitle GuestFirstName GuestLastName,\nfrom DateArrivalLong to DateDepartureLong, ReservationNights nights\n[[GR_LIST]]\n[[TR_001]]\t\t\t\nBalance ReservationBalance\n");
			// Only the group template is expected to appear in the tree, under Group/Confirmation.
			File.WriteAllText(Path.Combine(lFolder, "General_Letter.doc"), "GuestFirstName");
			SulWordApplication lForm = new SulWordApplication(lMaster, group(lMaster.Row_ReservationID), null, true, false);
			lForm.Show();
			TreeView lTree = Dialogs.AllControls(lForm).OfType<TreeView>().Single();
			Assert.Equal("Group/Confirmation", lTree.Nodes.Cast<TreeNode>().Single().Text + "/" + lTree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
			lTree.SelectedNode = lTree.Nodes[0].Nodes[0];
			Dialogs.Click("Generate")(lForm);
			// Closes every open form, including the document screen, before reading the single
			// file written to Temp.
			foreach (Form lOpen in Application.OpenForms.Cast<Form>().ToList()) lOpen.Close();
			string lDoc = File.ReadAllText(Directory.GetFiles(Path.Combine(lFolder, "Temp")).Single());
			// 150.00 is the tax share of 1150 at 15% included: 1150 × 15 / 115.
			Assert.Equal("Dear Ms Jane Smith,\nfrom Wednesday 10 March 2027 to Friday 12 March 2027, 2 nights\nDouble\tMs Jane Smith\t2\t0\nDouble\tMs John Doe\t2\t0\n\n"
				+ "10 March 2027\tAccommodation Chalet\t150.00\t1150.00\nBalance 1150.00\n", lDoc);
		}

		[Fact]
		public void InvoiceAndProFormaPdfsHoldTheirLines()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lRes = res("Jane", "Smith", 1, 0);
			trans(lRes, 1000, "Accommodation Double");
			trans(lRes, -400, "Deposit", false, 1);
			// This is the first invoice, so its id is 1; the run closes any message shown while
			// the PDF is written.
			Dialogs.Run(() => Assert.Equal(1, invoice(lRes, resTrans(lRes.Row_ReservationID))));
			trans(lRes, 250, "Three course dinner", false, 0, 9);
			// A pro forma of only the transactions not yet on an invoice, which leaves just the
			// dinner.
			Dialogs.Run(() => new SulPDFApplication(lRes, resTrans(lRes.Row_ReservationID).Where(t => !t.OnInvoice).ToArray(), false));
			string lInvoice = pdfText(Path.Combine(AppConfig.LocalFolder, "Invoices", "Invoice_1.pdf"));
			Assert.Matches(@"Seaview Guest House\s+Tax Invoice", lInvoice);
			Assert.Matches(@"Accommodation Double\s+1\s+130\.43\s+1,000\.00", lInvoice);
			Assert.Matches(@"Deposit\s+1\s+0\.00\s+-400\.00", lInvoice);
			Assert.Matches(@"Balance due\s+R 600\.00", lInvoice);
			string lProForma = pdfText(Directory.GetFiles(Path.Combine(AppConfig.LocalFolder, "Invoices"), "ProForma_*.pdf").Single());
			Assert.Contains("Pro-Forma Invoice", lProForma);
			Assert.Matches(@"Three course dinner\s+1\s+32\.61\s+250\.00", lProForma);
			Assert.DoesNotContain("Deposit", lProForma);
		}

		[Fact]
		public void InvoicedTransactionsStopCancellingAndReversingAndAreNotInvoicedTwice()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lMaster = res("Jane", "Smith", 1, 0), lMember = res("John", "Doe", 2, lMaster.Row_ReservationID);
			trans(lMember, 1000, "Accommodation Double");
			trans(lMember, 250, "Dinner", false, 0, 9);
			SdlTransaction[] lTrans = resTrans(lMember.Row_ReservationID);
			// Cancels only the dinner; cancelling it again is refused.
			Assert.True(AppConfig.LITE2WEB.CancelTransactions("Wrong room", 1, ser(lTrans.Skip(1).ToList())));
			Assert.False(AppConfig.LITE2WEB.CancelTransactions("Again", 1, ser(lTrans.Skip(1).ToList())));
			Assert.Equal(1000m, group(lMaster.Row_ReservationID).Single(r => r.Row_ReservationID == lMember.Row_ReservationID).BalanceGuest);
			Assert.True(AppConfig.LITE2WEB.AllowCancelGroup(lMaster.Row_ReservationID));
			// Invoices only the room charge, after which it may not be invoiced again, cancelled
			// or reversed.
			Dialogs.Run(() => invoice(lMember, lTrans.Take(1).ToArray()));
			int lAgain = -1;
			Assert.False(AppConfig.LITE2WEB.SaveInvoice(ser(new SdlInvoice { Transactions = lTrans.Take(1).ToArray() }), ref lAgain));
			Assert.False(AppConfig.LITE2WEB.AllowCancel(lMember.Row_ReservationID));
			// Only the member holds the invoiced charge, so the master may still be cancelled on
			// its own but the group may not.
			Assert.True(AppConfig.LITE2WEB.AllowCancel(lMaster.Row_ReservationID));
			Assert.False(AppConfig.LITE2WEB.AllowCancelGroup(lMaster.Row_ReservationID));
			Assert.False(AppConfig.LITE2WEB.CancelAllTransactions(lMember.Row_ReservationID, "Cancelled", 1, true, false));
			Assert.False(AppConfig.LITE2WEB.CancelTransactions("Reverse", 1, ser(lTrans.Take(1).ToList())));
			// None of the refused calls wrote a transaction; the count stays at three.
			Assert.Equal(3, resTrans(lMember.Row_ReservationID).Length);
		}

		[Fact]
		public void TheCancelScreenListsOnePayersPaymentsAndRefusesAFeeThatLeavesABalance()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// Two payments, 1000 of type 1 and 300 of type 4 on account, against a 1300 room
			// charge.
			SdlTransaction[] lTrans = { new SdlTransaction { PaymentTypeID = 1, Amount = -1000 }, new SdlTransaction { PaymentTypeID = 4, Amount = -300, OnAccount = true }, new SdlTransaction { Amount = 1300, IsAccommodation = true } };
			SuhCancelReservation lForm = new SuhCancelReservation(lTrans, "Acme Tours", true);
			Func<string, string> text = n => Dialogs.AllControls(lForm).First(c => c.Name == n).Text;
			// With the last argument true, only the on-account 300 is listed for the account and
			// offered as the refund.
			Assert.Equal(new[] { "Payments made by Acme Tours :", "-300.00", "300.00" }, new[] { text("label1"), text("PayTotalTextBox"), text("RefundTextBox") });
			var lSeen = Dialogs.Run(() => lForm.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				// An empty fee is rejected with a message, which the OK answer dismisses.
				type("CancelTextBox", "", null)(f);
				Dialogs.Click("Cancel Reservation")(f);
				// A 400 fee exceeds the 300 paid and would leave a balance, so the cancel button
				// turns off.
				type("CancelTextBox", "400", null)(f);
				Assert.False(Dialogs.AllControls(f).OfType<Button>().First(b => b.Name == "CancelResButton").Enabled);
				// 50% of 300 gives a 150 fee and a 150 refund.
				type("CancelPercTextBox", "50", null)(f);
				Assert.Equal(new[] { "150.00", "150.00" }, new[] { text("CancelTextBox"), text("RefundTextBox") });
				Dialogs.Click("Close")(f);
			}), Dialogs.Click("OK"));
			Assert.Contains(lSeen, s => s.Contains("Enter a valid amount !"));
			// Leaving with Close does not allow the cancellation.
			Assert.False(lForm.MayCancel);
			SulReason lAsk = new SulReason("Reason");
			lSeen = Dialogs.Run(() => lAsk.ShowDialog(), f => f.BeginInvoke((MethodInvoker)delegate
			{
				// OK with no reason warns; Cancel then leaves the dialog with Cancel set.
				Dialogs.Click("OK")(f);
				Dialogs.Click("Cancel")(f);
			}), Dialogs.Click("OK"));
			Assert.Contains(lSeen, s => s.Contains("Please enter a reason !"));
			Assert.True(lAsk.Cancel);
		}

		[Fact]
		public void AReservationIsNotSavedOntoARoomTakenOnItsNights()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			SdlReservation lFirst = res("Jane", "Smith", 1, 0), lSecond = res("John", "Doe", 2, 0);
			lSecond.ProductID = 1;
			// Moving the second reservation into room 1 on the same nights is refused, and saveRes
			// returns -1.
			Assert.Equal(-1, saveRes(lSecond));
			// Arriving on the first stay's departure day does not clash, since that day is not one
			// of its nights.
			lSecond.DateArrival = lFirst.DateDeparture;
			lSecond.DateDeparture = lFirst.DateDeparture.AddDays(2);
			Assert.Equal(lSecond.Row_ReservationID, saveRes(lSecond));
			// An inactive reservation no longer holds its room, so the original nights can be
			// taken.
			lFirst.IsActive = false;
			saveRes(lFirst);
			lSecond.DateArrival = lFirst.DateArrival;
			Assert.Equal(lSecond.Row_ReservationID, saveRes(lSecond));
		}
	}
}
