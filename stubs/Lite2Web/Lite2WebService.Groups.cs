// Stand-in for the CRS web service's reservations, groups, transactions and invoices: saving reservations,
// transactions and invoices, loading a reservation's or group's transactions, charging a stay at its rates,
// and cancelling (reversing) transactions with the reason and user. Balances are the sums of the stored transactions.
using System;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
	public partial class Lite2WebService
	{
		private static T copy<T>(T pItem)
		{
			byte[] lBuffer = null;
			send(pItem, ref lBuffer);
			return receive<T>(lBuffer);
		}

		/// <summary>The reservation with its guest, account and total balances from its transactions.</summary>
		private SdlReservation withBalances(SdlReservation pRes)
		{
			pRes.BalanceGuest = pRes.BalanceCompany = 0;
			foreach (SdlTransaction lTrans in mStore.Transactions.FindAll(t => t.Row_ReservationID == pRes.Row_ReservationID))
				if (lTrans.OnAccount) pRes.BalanceCompany += lTrans.Amount;
				else pRes.BalanceGuest += lTrans.Amount;
			pRes.BalanceTotal = pRes.BalanceGuest + pRes.BalanceCompany;
			return pRes;
		}

		/// <summary>Whether another active reservation has the reservation's room on any of its nights.</summary>
		private bool roomTaken(SdlReservation pRes)
		{
			return mStore.Reservations.Exists(r => r.Row_ReservationID != pRes.Row_ReservationID && r.IsActive && r.VenueID == pRes.VenueID && r.ProductID == pRes.ProductID
				&& r.DateArrival.Date < pRes.DateDeparture.Date && pRes.DateArrival.Date < r.DateDeparture.Date);
		}

		private List<int> groupReservationIDs(int pGroupID)
		{
			return mStore.Reservations.FindAll(r => r.CRS_GroupID == pGroupID).ConvertAll(r => r.Row_ReservationID);
		}

		/// <summary>Stores a new or changed reservation (one given no venue or room name is at its room's; its guests given by number only are the stored contacts); refuses one another user holds (the saver known while his synchronisation is off), or an active one whose room is taken.</summary>
		public bool SaveReservation(byte[] pBuffer, int pHeldUserID, ref int pReservationID)
		{
			SdlReservation lRes = receive<SdlReservation>(pBuffer);
			if (pHeldUserID > 0 && mStore.Holds.Exists(h => h.ReservationID == lRes.Row_ReservationID && h.UserID != pHeldUserID)) return false;
			SdlRoom lRoom = mStore.Rooms.Find(r => r.ProductID == lRes.ProductID);
			if (lRes.VenueID <= 0 && lRoom != null) lRes.VenueID = lRoom.VenueID;
			if (lRes.ProductTypeName == "" && lRoom != null) lRes.ProductTypeName = lRoom.ProductName + " - " + mStore.RoomTypes.Find(t => t.ProductTypeID == lRoom.ProductTypeID)?.ProductTypeName;
			for (int i = 0; lRes.Contacts != null && i < lRes.Contacts.Length; i++)
				if (lRes.Contacts[i].LastName == "" && mStore.Contacts.Exists(c => c.Row_ContactID == lRes.Contacts[i].Row_ContactID))
					lRes.Contacts[i] = copy(mStore.Contacts.Find(c => c.Row_ContactID == lRes.Contacts[i].Row_ContactID));
			if (lRes.IsActive && lRes.ProductID > 0 && roomTaken(lRes)) return false;
			int lIndex = mStore.Reservations.FindIndex(r => r.Row_ReservationID == lRes.Row_ReservationID);
			if (lIndex >= 0)
				mStore.Reservations[lIndex] = lRes;
			else
			{
				lRes.Row_ReservationID = nextID(mStore.Reservations, r => r.Row_ReservationID);
				if (lRes.CreatedOn == DateTime.MinValue) lRes.CreatedOn = DateTime.Now;
				mStore.Reservations.Add(lRes);
			}
			save();
			pReservationID = lRes.Row_ReservationID;
			return true;
		}

		/// <summary>The group's reservations (the master first), with their balances.</summary>
		public bool LoadGroup(int pGroupID, ref byte[] pBuffer)
		{
			List<SdlReservation> lReses = mStore.Reservations.FindAll(r => r.CRS_GroupID == pGroupID && pGroupID > 0).ConvertAll(withBalances);
			lReses.Sort((a, b) => a.Row_ReservationID.CompareTo(b.Row_ReservationID));
			return send(lReses.ToArray(), ref pBuffer);
		}

		public bool LoadResTrans(int pReservationID, out byte[] pBuffer)
		{
			pBuffer = null;
			return send(mStore.Transactions.FindAll(t => t.Row_ReservationID == pReservationID).ToArray(), ref pBuffer);
		}

		public bool LoadGroupResTrans(int pGroupID, out byte[] pBuffer)
		{
			pBuffer = null;
			List<int> lIDs = groupReservationIDs(pGroupID);
			return send(mStore.Transactions.FindAll(t => lIDs.Contains(t.Row_ReservationID)).ToArray(), ref pBuffer);
		}

		/// <summary>Stores a new transaction on the reservation, its tax worked out (amounts include tax) at the percentage given.</summary>
		public bool SaveTransaction1(float pTaxPercentage, int pReservationID, byte[] pBuffer)
		{
			SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == pReservationID);
			if (lRes == null) return false;
			SdlTransaction lTrans = receive<SdlTransaction>(pBuffer);
			lTrans.TransactionID = nextID(mStore.Transactions, t => t.TransactionID);
			lTrans.Row_ReservationID = pReservationID;
			if (lTrans.ChannelID <= 0) lTrans.ChannelID = lRes.ChannelID;
			if (lTrans.VenueID <= 0) lTrans.VenueID = lRes.VenueID;
			if (lTrans.DateEffective == DateTime.MinValue) lTrans.DateEffective = DateTime.Today;
			if (lTrans.BankDate == DateTime.MinValue) lTrans.BankDate = lTrans.DateEffective;
			lTrans.Tax = tax(lTrans.Amount - lTrans.LevyTotal, pTaxPercentage);
			lTrans.IsCancelled = lTrans.OnInvoice = false;
			lTrans.InvoiceID = 0;
			mStore.Transactions.Add(lTrans);
			save();
			return true;
		}

		private static decimal tax(decimal pAmount, float pPercentage)
		{
			return Math.Round(pAmount * (decimal)pPercentage / (100 + (decimal)pPercentage), 2);
		}

		/// <summary>The price of one night of the reservation: the unit price, or its adults' and children's prices.</summary>
		private static decimal nightRate(SdlReservation pRes)
		{
			if (pRes.PricePerDayUnit != 0) return pRes.PricePerDayUnit;
			decimal lRate = pRes.Adults <= 1 ? pRes.Adults * pRes.PricePerDaySingle : 2 * pRes.PricePerDaySharing + (pRes.Adults - 2) * pRes.PricePerDayExtraAdult;
			return lRate + pRes.Child1 * pRes.PricePerDayChild1 + pRes.Child2 * pRes.PricePerDayChild2 + pRes.Child3 * pRes.PricePerDayChild3;
		}

		/// <summary>
		///     The reservation's room charges, a night each, at its prices (at a rate name, that night's): levies by the venue's levy rate types (1 on the
		///     price, 2 included in it, 3 added to it) where its room type carries them, tax included at the percentage given.
		/// </summary>
		private List<SdlTransaction> accommodation(SdlReservation pRes, int pUserID, float pTax, float pLevy1Perc, float pLevy2Perc, int pLevy1RateType, int pLevy2RateType, string pCurrency)
		{
			List<SdlTransaction> lCharges = new List<SdlTransaction>();
			SdlProductType lType = mStore.ProductTypes.Find(t => t.ProductTypeID == pRes.ProductTypeID);
			decimal lLevy1 = lType != null && lType.Levy1Applied ? (decimal)pLevy1Perc : 0, lLevy2 = lType != null && lType.Levy2Applied ? (decimal)pLevy2Perc : 0;
			for (DateTime lNight = pRes.DateArrival.Date; lNight < pRes.DateDeparture.Date; lNight = lNight.AddDays(1))
			{
				SdlReservation lStay = pRes;
				if (pRes.RateNameID > 0) { lStay = copy(pRes); lStay.DateArrival = lNight; priceNight(lStay, pRes.RateNameID); }
				SdlTransaction lTrans = new SdlTransaction();
				lTrans.Row_ReservationID = pRes.Row_ReservationID;
				lTrans.ChannelID = pRes.ChannelID;
				lTrans.VenueID = pRes.VenueID;
				lTrans.UserID = pUserID;
				lTrans.ProductID = pRes.ProductID;
				lTrans.IsAccommodation = true;
				lTrans.OnAccount = pRes.AccountPays();
				lTrans.DateEffective = lTrans.BankDate = lNight;
				lTrans.Quantity = 1;
				lTrans.Amount = lTrans.UnitPrice = nightRate(lStay);
				lTrans.Comments = "Accommodation " + pRes.ProductTypeName + " @ " + pCurrency + " " + lTrans.UnitPrice.ToString("0.00");
				decimal lBase = pLevy1RateType == 2 ? lTrans.Amount * 100 / (100 + lLevy1 + lLevy2 + (decimal)pTax) : lTrans.Amount;
				lTrans.Levy1Total = Math.Round(lBase * lLevy1 / 100, 2);
				lTrans.Levy2Total = Math.Round(lBase * lLevy2 / 100, 2);
				if (pLevy1RateType == 3) lTrans.Amount += lTrans.LevyTotal;
				lTrans.Tax = tax(lTrans.Amount - lTrans.LevyTotal, pTax);
				lCharges.Add(lTrans);
			}
			return lCharges;
		}

		/// <summary>The room charges the reservations given would get (a quote); the reservations come in the buffer.</summary>
		public bool GetRateTransactions(int pUserID, float pCommissionTax, float pAccommodationTax, string pLevy1Name, string pLevy2Name, float pLevy1Percentage, float pLevy2Percentage, int pLevy1RateType, int pLevy2RateType, string pCurrencySymbol, ref byte[] pBuffer)
		{
			List<SdlTransaction> lCharges = new List<SdlTransaction>();
			foreach (SdlReservation lRes in receive<SdlReservation[]>(pBuffer))
				lCharges.AddRange(accommodation(lRes, pUserID, pAccommodationTax, pLevy1Percentage, pLevy2Percentage, pLevy1RateType, pLevy2RateType, pCurrencySymbol));
			return send(lCharges.ToArray(), ref pBuffer);
		}

		/// <summary>A reservation may be cancelled while none of its transactions is on an invoice.</summary>
		public bool AllowCancel(int pReservationID)
		{
			return !mStore.Transactions.Exists(t => t.Row_ReservationID == pReservationID && t.OnInvoice);
		}

		/// <summary>A group may be cancelled while none of its active reservations has an invoiced transaction.</summary>
		public bool AllowCancelGroup(int pGroupID)
		{
			return mStore.Reservations.FindAll(r => r.CRS_GroupID == pGroupID && r.IsActive).TrueForAll(r => AllowCancel(r.Row_ReservationID));
		}

		/// <summary>Reverses a transaction: a counter-entry by the user with the reason, both marked cancelled.</summary>
		private void reverse(SdlTransaction pTrans, string pReason, int pUserID)
		{
			SdlTransaction lReversal = copy(pTrans);
			lReversal.TransactionID = nextID(mStore.Transactions, t => t.TransactionID);
			lReversal.UserID = pUserID;
			lReversal.Amount = -pTrans.Amount;
			lReversal.UnitPrice = -pTrans.UnitPrice;
			lReversal.Tax = -pTrans.Tax;
			lReversal.Levy1Total = -pTrans.Levy1Total;
			lReversal.Levy2Total = -pTrans.Levy2Total;
			lReversal.Comments = "Reversed: " + pTrans.Comments + " (" + pReason + ")";
			pTrans.IsCancelled = lReversal.IsCancelled = true;
			mStore.Transactions.Add(lReversal);
		}

		/// <summary>
		///     Reverses the room charges (with pWithProducts also the product charges) of a reservation, or of every
		///     reservation of a group (pIsGroup); payments, refunds and fees stay. Refused, changing nothing, when one is invoiced.
		/// </summary>
		public bool CancelAllTransactions(int pID, string pReason, int pUserID, bool pWithProducts, bool pIsGroup)
		{
			List<int> lIDs = pIsGroup ? groupReservationIDs(pID) : new List<int> { pID };
			List<SdlTransaction> lCharges = mStore.Transactions.FindAll(t => lIDs.Contains(t.Row_ReservationID) && !t.IsCancelled && (t.IsAccommodation || (pWithProducts && t.ProductID > 0)));
			if (lCharges.Exists(t => t.OnInvoice)) return false;
			foreach (SdlTransaction lTrans in lCharges) reverse(lTrans, pReason, pUserID);
			save();
			return true;
		}

		/// <summary>Reverses the transactions given (a list); false when one of them is invoiced, already reversed or unknown.</summary>
		public bool CancelTransactions(string pReason, int pUserID, byte[] pBuffer)
		{
			bool lAll = true;
			foreach (SdlTransaction lGiven in receive<List<SdlTransaction>>(pBuffer))
			{
				SdlTransaction lTrans = mStore.Transactions.Find(t => t.TransactionID == lGiven.TransactionID);
				if (lTrans == null || lTrans.OnInvoice || lTrans.IsCancelled) lAll = false;
				else reverse(lTrans, pReason, pUserID);
			}
			save();
			return lAll;
		}

		private static int invoiceID(SdlInvoice pInvoice)
		{
			return pInvoice.Transactions[0].InvoiceID;
		}

		/// <summary>Invoices the transactions given (none may be on an invoice yet): they get the new invoice's number.</summary>
		public bool SaveInvoice(byte[] pBuffer, ref int pInvoiceID)
		{
			SdlInvoice lInvoice = receive<SdlInvoice>(pBuffer);
			if (lInvoice.Transactions == null || lInvoice.Transactions.Length == 0) return false;
			List<SdlTransaction> lTrans = new List<SdlTransaction>(lInvoice.Transactions).ConvertAll(g => mStore.Transactions.Find(t => t.TransactionID == g.TransactionID));
			if (lTrans.Exists(t => t == null || t.OnInvoice)) return false;
			int lID = Math.Max(nextID(mStore.Invoices, invoiceID), nextID(mStore.VoidedInvoices, invoiceID));
			foreach (SdlTransaction lT in lTrans)
			{
				lT.OnInvoice = true;
				lT.InvoiceID = lID;
			}
			lInvoice.Transactions = copy(lTrans.ToArray());
			mStore.Invoices.Add(lInvoice);
			save();
			pInvoiceID = lID;
			return true;
		}

		public bool LoadInvoice(int pInvoiceID, ref byte[] pBuffer)
		{
			return send(mStore.Invoices.Find(i => invoiceID(i) == pInvoiceID), ref pBuffer);
		}
	}
}
