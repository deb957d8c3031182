/*
 * Builds an invoice PDF for a reservation with PdfSharpCore, saves it in the Invoices folder under
 * the local folder and opens it with the default program. Both constructors gather the bill-to
 * ids, date, transactions and file name and hand them to write, which lays out the page from top
 * to bottom. All drawing shares mGraphics and the vertical cursor mY: text draws at mY without
 * moving it, while line, total and the layout steps advance it, and a new page starts once mY
 * passes cBottom. newPage must run before any drawing, since mGraphics is null until then.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     Writes a reservation's invoice (a stored one, by its number) or pro-forma invoice (of transactions not yet
	///     invoiced) as a PDF under the local folder, with the channel's (CRS) or venue's (Lite) invoice texts, and opens it.
	/// </summary>
	public class SulPDFApplication
	{
		private const string cFontName = "DejaVu Sans";
		/// <summary>
		/// Page coordinates in points on an A4 page: text runs from cLeft to cRight, and a line,
		/// row or total drawn once mY has passed cBottom goes to a new page first.
		/// </summary>
		private const double cLeft = 40, cRight = 555, cBottom = 790;
		private SdlReservation mRes;
		private PdfDocument mDocument = new PdfDocument();
		private XGraphics mGraphics;
		private XFont mFont = new XFont(cFontName, 9), mBold = new XFont(cFontName, 9, XFontStyle.Bold), mTitle = new XFont(cFontName, 16, XFontStyle.Bold);
		/// <summary>
		/// Top of the next thing drawn; newPage resets it to 40.
		/// </summary>
		private double mY;

		public SulPDFApplication(SdlReservation pRes, int pInvoiceID)
		{
			byte[] lBuffer = null;
			// On failure write is never called, so no file is written or opened and the document
			// keeps no pages.
			if (!SdlDefault.AppConfig.LITE2WEB.LoadInvoice(pInvoiceID, ref lBuffer))
			{
				MessageBox.Show("Invoice " + pInvoiceID + " could not be loaded !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			SdlInvoice lInvoice = (SdlInvoice)new BinaryFormatter { Binder = new SdlDefault.SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer));
			mRes = pRes;
			write(false, pInvoiceID.ToString(), lInvoice.DateCreated, lInvoice.AccountID, lInvoice.ContactID, lInvoice.Transactions, "Invoice_" + pInvoiceID + ".pdf");
		}

		public SulPDFApplication(SdlReservation pRes, SdlTransaction[] pTrans, bool pOnAccount)
		{
			mRes = pRes;
			// On account, the bill goes to the account named as the reservation's booker (-1 when
			// there is none, and billTo then falls back to a contact) and the contact id passed is
			// -1; otherwise it goes to the main contact.
			int lAccountID = pOnAccount ? SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, pRes.BookedByName, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID) : -1;
			// The time stamp in the file name gives each pro-forma its own file, while a stored
			// invoice always writes Invoice_ followed by its number.
			write(true, "", DateTime.Now, lAccountID, pOnAccount ? -1 : pRes.GetMainContact().Row_ContactID, pTrans, "ProForma_" + pRes.Row_ReservationID + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".pdf");
		}

		private void write(bool pProForma, string pNumber, DateTime pDate, int pAccountID, int pContactID, SdlTransaction[] pTrans, string pFileName)
		{
			newPage();
			text(SdlCache.CompanyInvoiceName, mTitle, cLeft, 300, XStringFormats.TopLeft);
			// Drawn in the box from 300 to cRight and right-aligned, so the header ends at the
			// right margin.
			text(pProForma ? SdlCache.ProFormaHeader : SdlCache.InvoiceHeader, mTitle, 300, cRight - 300, XStringFormats.TopRight);
			mY += mTitle.Height + 4;
			// The company block and the invoice details stand side by side: the left block's end
			// is kept in lBottom, mY goes back to lTop for the right block at x 360, and the
			// taller of the two decides where the next section starts.
			double lTop = mY;
			lines(SdlCache.PostalAddress + "\n" + SdlCache.PostalCity + " " + SdlCache.PostalCode + "\nTel: " + SdlCache.AdminTell + "  " + SdlCache.AdminEmail
				+ "\nVAT Reg No: " + SdlCache.VATRegNo + "  Company Reg No: " + SdlCache.CompanyRegNo, mFont, cLeft);
			double lBottom = mY;
			mY = lTop;
			lines((pProForma ? "" : "Invoice No: " + pNumber + "\n") + "Date: " + pDate.ToString("dd MMMM yyyy") + "\nFolio: " + mRes.Row_ReservationID
				+ (mRes.GroupName == null || mRes.GroupName.Trim() == "" ? "" : "\nGroup: " + mRes.GroupName), mFont, 360);
			mY = Math.Max(mY, lBottom) + 12;
			lTop = mY;
			text("To:", mBold, cLeft, 200, XStringFormats.TopLeft);
			mY += mBold.Height + 2;
			lines(billTo(pAccountID, pContactID), mFont, cLeft);
			lBottom = mY;
			mY = lTop;
			text("Reservation:", mBold, 360, 200, XStringFormats.TopLeft);
			mY += mBold.Height + 2;
			lines("Guest: " + mRes.GetMainContact().GetTitleNameSurname() + "\nRoom: " + mRes.ProductTypeName + "\nArrival: " + mRes.DateArrival.ToString("dd MMMM yyyy")
				+ "\nDeparture: " + mRes.DateDeparture.ToString("dd MMMM yyyy"), mFont, 360);
			mY = Math.Max(mY, lBottom) + 12;
			transactions(pTrans);
			mY += 12;
			lines(pProForma ? SdlCache.ProFormaMessage : SdlCache.InvoiceMessage, mFont, cLeft);
			if (pProForma ? SdlCache.ProFormaBanking : SdlCache.InvoiceBanking)
				lines("\nBanking details: " + SdlCache.BankName + ", branch " + SdlCache.BankBranchName + " (" + SdlCache.BankBranchCode + "), account holder " + SdlCache.BankAccountHolder
					+ ", account no " + SdlCache.BankAccountNumber + ", swift code " + SdlCache.BankSwiftCode, mFont, cLeft);
			if (pProForma ? SdlCache.ProFormaCancel : SdlCache.InvoiceCancel)
				lines("\nCancellation policy: " + SdlCache.CancellationPolicy, mFont, cLeft);
			// The last page's graphics are released before the document is saved; earlier pages'
			// graphics were released by newPage.
			mGraphics.Dispose();
			string lFolder = Path.Combine(SdlDefault.AppConfig.LocalFolder, "Invoices");
			Directory.CreateDirectory(lFolder);
			string lFile = Path.Combine(lFolder, pFileName);
			mDocument.Save(lFile);
			try
			{
				// Opens the file with the program the system associates with it; any exception
				// leads to the path being shown instead.
				Process.Start(lFile);
			}
			catch (Exception)
			{
				MessageBox.Show("No program here opens PDF files; the invoice is written to\n" + lFile, "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>The name and address of the account, or else the contact, the invoice is made out to.</summary>
		private string billTo(int pAccountID, int pContactID)
		{
			byte[] lBuffer = null;
			// A loadable account with an id above zero wins; otherwise the contact is looked for
			// among the reservation's contacts, then loaded from the service, and last the main
			// contact is used.
			if (pAccountID > 0 && SdlDefault.AppConfig.LITE2WEB.LoadAccount(pAccountID, ref lBuffer))
			{
				SdlAccount lAccount = (SdlAccount)new BinaryFormatter { Binder = new SdlDefault.SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer));
				return lAccount.CompanyName + "\n" + lAccount.PostalAddress + "\n" + lAccount.PostalAddresCity + " " + lAccount.PostalAddressCode + "\nVAT No: " + lAccount.TaxNumber;
			}
			SdlContact lContact = mRes.Contacts == null ? null : Array.Find(mRes.Contacts, c => c != null && c.Row_ContactID == pContactID);
			if (lContact == null && SdlDefault.AppConfig.LITE2WEB.LoadContact(pContactID, ref lBuffer))
				lContact = (SdlContact)new BinaryFormatter { Binder = new SdlDefault.SdlDataBinder() }.Deserialize(new MemoryStream(lBuffer));
			if (lContact == null) lContact = mRes.GetMainContact();
			return lContact.GetTitleNameSurname() + "\n" + lContact.Address + "\n" + lContact.AddressCity + " " + lContact.AddressCode;
		}

		/// <summary>The invoice lines (room nights summed a line per room when the invoice summary is chosen) and the totals.</summary>
		private void transactions(SdlTransaction[] pTrans)
		{
			// Edges of the five columns; each cell spans two edges less 4 points, Date and
			// Description left-aligned, the rest right-aligned so figures line up against the next
			// edge.
			double[] lColumns = { cLeft, 115, 360, 400, 475, cRight };
			string[] lHeads = { "Date", "Description", "Qty", SdlCache.TaxName, "Amount" };
			for (int i = 0; i < lHeads.Length; i++) text(lHeads[i], mBold, lColumns[i], lColumns[i + 1] - lColumns[i] - 4, i < 2 ? XStringFormats.TopLeft : XStringFormats.TopRight);
			mY += mBold.Height + 2;
			mGraphics.DrawLine(XPens.Black, cLeft, mY, cRight, mY);
			mY += 4;
			List<SdlTransaction> lLines = new List<SdlTransaction>();
			decimal lTotal = 0, lPayments = 0, lTax = 0, lLevies = 0;
			foreach (SdlTransaction lTrans in pTrans ?? new SdlTransaction[0])
			{
				// With the invoice summary on, accommodation transactions with the same Comments
				// (e.g. three nights of one room) merge into one line whose quantity, tax and
				// amount are summed, dated as the first of them; every other transaction gets its
				// own line.
				SdlTransaction lSame = SdlCache.InvoiceSummaryDisplayed && lTrans.IsAccommodation ? lLines.Find(l => l.IsAccommodation && l.Comments == lTrans.Comments) : null;
				// Payments are dated by their bank date, other transactions by their effective
				// date.
				if (lSame == null) lLines.Add(lSame = new SdlTransaction { DateEffective = lTrans.PaymentTypeID > 0 ? lTrans.BankDate : lTrans.DateEffective, Comments = lTrans.Comments, IsAccommodation = lTrans.IsAccommodation });
				// A transaction with quantity 0 counts as 1.
				lSame.Quantity += lTrans.Quantity == 0 ? (short)1 : lTrans.Quantity;
				lSame.Tax += lTrans.Tax;
				lSame.Amount += lTrans.Amount;
				lTotal += lTrans.Amount;
				lTax += lTrans.Tax;
				// The totals take every transaction, merged or not; the amounts of transactions
				// with a payment type also go into lPayments.
				lLevies += lTrans.LevyTotal;
				if (lTrans.PaymentTypeID > 0) lPayments += lTrans.Amount;
			}
			foreach (SdlTransaction lLine in lLines)
			{
				// Column heads are not repeated on a new page.
				if (mY > cBottom) newPage();
				string[] lCells = { lLine.DateEffective.ToString("dd MMM yyyy"), lLine.Comments, lLine.Quantity.ToString(), lLine.Tax.ToString("#,##0.00"), lLine.Amount.ToString("#,##0.00") };
				for (int i = 0; i < lCells.Length; i++) text(lCells[i], mFont, lColumns[i], lColumns[i + 1] - lColumns[i] - 4, i < 2 ? XStringFormats.TopLeft : XStringFormats.TopRight);
				mY += mFont.Height + 2;
			}
			mGraphics.DrawLine(XPens.Black, cLeft, mY, cRight, mY);
			mY += 4;
			// Charges is the total less payments, so Charges plus Payments equals Balance due:
			// amounts 1000 and -400, the second a payment, give Charges 1000, Payments -400 and
			// Balance due 600. Tax and levies are shown as included in these amounts, not added to
			// them.
			total("Charges", lTotal - lPayments, mFont);
			total("Payments", lPayments, mFont);
			total(SdlCache.TaxName + " included", lTax, mFont);
			// Levies get a line only when their sum is not zero.
			if (lLevies != 0) total(SdlCache.LevyHeading + " included", lLevies, mFont);
			total("Balance due", lTotal, mBold);
		}

		private void total(string pName, decimal pAmount, XFont pFont)
		{
			if (mY > cBottom) newPage();
			// The label is right-aligned against 470, and the amount against the right edge of the
			// Amount column.
			text(pName, pFont, 300, 170, XStringFormats.TopRight);
			text(SdlCache.CurrencySymbol + " " + pAmount.ToString("#,##0.00"), pFont, 475, cRight - 475 - 4, XStringFormats.TopRight);
			mY += pFont.Height + 2;
		}

		private void newPage()
		{
			// The previous page's graphics are released before the new page gets its own.
			if (mGraphics != null) mGraphics.Dispose();
			PdfPage lPage = mDocument.AddPage();
			lPage.Size = PdfSharpCore.PageSize.A4;
			mGraphics = XGraphics.FromPdfPage(lPage);
			mY = 40;
		}

		private void text(string pText, XFont pFont, double pX, double pWidth, XStringFormat pFormat)
		{
			// The box is one font height tall, starting at mY; null text draws as empty.
			mGraphics.DrawString(pText ?? "", pFont, XBrushes.Black, new XRect(pX, mY, pWidth, pFont.Height), pFormat);
		}

		/// <summary>Writes the text from pX to the right margin, a line for each of its lines, wrapped at words.</summary>
		private void lines(string pText, XFont pFont, double pX)
		{
			// Null or empty text draws nothing and leaves mY in place, whereas an empty line
			// inside a text still takes a line's height, so the leading newline on the banking and
			// cancellation texts leaves a blank line.
			if (String.IsNullOrEmpty(pText)) return;
			foreach (string lParagraph in pText.Replace("\r", "").Split('\n'))
			{
				string lLine = "";
				foreach (string lWord in lParagraph.Split(' '))
				{
					// Greedy wrapping: words are added while the line fits within cRight - pX, and
					// a single word wider than that is still drawn whole on its own line.
					if (lLine != "" && mGraphics.MeasureString(lLine + " " + lWord, pFont).Width > cRight - pX)
					{
						line(lLine, pFont, pX);
						lLine = lWord;
					}
					else lLine = lLine == "" ? lWord : lLine + " " + lWord;
				}
				line(lLine, pFont, pX);
			}
		}

		private void line(string pText, XFont pFont, double pX)
		{
			if (mY > cBottom) newPage();
			text(pText, pFont, pX, cRight - pX, XStringFormats.TopLeft);
			mY += pFont.Height + 2;
		}
	}
}
