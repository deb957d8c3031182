// Stand-in for the CRS web service's calls that only the reservation form and its dialogs make: loading a reservation
// with its balances, product charges, edited transactions, charging the stay, the group's booker and channel, releasing
// a held reservation, the reservation's invoices and voiding one, and resetting a venue's guest surveys.
using System;
using System.Collections.Generic;
using SdlDefault;
using SPMS2CRS;

namespace Lite2Web
{
	public partial class Lite2WebService
	{
		private static Action<int> mSurveyReset;

		/// <summary>The newest service hears the setup's survey resets (the one in use; an older one stops hearing them).</summary>
		private void listenSurveyReset()
		{
			SdlReservation.SurveyResetRequested -= mSurveyReset;
			mSurveyReset = resetSurveys;
			SdlReservation.SurveyResetRequested += mSurveyReset;
		}

		/// <summary>The venue's reservations start again without a survey sent or kept for an employee to complete.</summary>
		private void resetSurveys(int pVenueID)
		{
			foreach (SdlReservation lRes in mStore.Reservations.FindAll(r => r.VenueID == pVenueID))
				lRes.SurveyUploaded = lRes.SurveyManualControl = false;
			save();
		}

		/// <summary>What the guest and the account owe: the reservation's standing transactions less commissions (and commissions paid).</summary>
		private void balances(int pReservationID, out decimal pGuest, out decimal pCompany)
		{
			pGuest = pCompany = 0;
			foreach (SdlTransaction lTrans in mStore.Transactions)
				if (lTrans.Row_ReservationID == pReservationID && !lTrans.IsCancelled && lTrans.ExpenseTypeID != 2 && lTrans.ExpenseTypeID != 6)
					if (lTrans.OnAccount) pCompany += lTrans.Amount;
					else pGuest += lTrans.Amount;
		}

		/// <summary>The reservation with its guest, account and total balances.</summary>
		public bool LoadReservation(int pReservationID, ref byte[] pBuffer)
		{
			SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == pReservationID);
			if (lRes == null) return false;
			lRes = copy(lRes);
			balances(pReservationID, out lRes.BalanceGuest, out lRes.BalanceCompany);
			lRes.BalanceTotal = lRes.BalanceGuest + lRes.BalanceCompany;
			return send(lRes, ref pBuffer);
		}

		public void CalcReservationBalance(int pReservationID, ref decimal pGuest, ref decimal pCompany)
		{
			balances(pReservationID, out pGuest, out pCompany);
		}

		/// <summary>The reservation changed: it is to be sent to its venue again.</summary>
		public void SetLastSaved(int pReservationID)
		{
			SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == pReservationID);
			if (lRes == null) return;
			lRes.WebUpdated = false;
			save();
		}

		/// <summary>Stores a charge as SaveTransaction1 does, marked a product charge when it names a product (its levies come worked out).</summary>
		public bool SaveTransaction2(float pTaxPercentage, int pReservationID, byte[] pBuffer)
		{
			SdlTransaction lTrans = receive<SdlTransaction>(pBuffer);
			lTrans.IsProduct = lTrans.ProductID > 0;
			byte[] lBuffer = null;
			send(lTrans, ref lBuffer);
			return SaveTransaction1(pTaxPercentage, pReservationID, lBuffer);
		}

		/// <summary>
		///     Replaces a stored transaction by its edited copy: the old one is reversed with the reason, the copy stored anew
		///     by the user, its tax and levies in the old proportion to its amount. False when it is invoiced, reversed or unknown.
		/// </summary>
		public bool EditTransaction(string pReason, int pUserID, byte[] pBuffer)
		{
			SdlTransaction lEdited = receive<SdlTransaction>(pBuffer);
			SdlTransaction lOld = mStore.Transactions.Find(t => t.TransactionID == lEdited.TransactionID);
			if (lOld == null || lOld.OnInvoice || lOld.IsCancelled) return false;
			reverse(lOld, pReason, pUserID);
			decimal lShare = lOld.Amount == 0 ? 0 : lEdited.Amount / lOld.Amount;
			lEdited.TransactionID = nextID(mStore.Transactions, t => t.TransactionID);
			lEdited.UserID = pUserID;
			lEdited.UnitPrice = lEdited.Quantity == 0 ? lEdited.Amount : lEdited.Amount / lEdited.Quantity;
			lEdited.Tax = Math.Round(lOld.Tax * lShare, 2);
			lEdited.Levy1Total = Math.Round(lOld.Levy1Total * lShare, 2);
			lEdited.Levy2Total = Math.Round(lOld.Levy2Total * lShare, 2);
			lEdited.IsCancelled = lEdited.OnInvoice = false;
			lEdited.InvoiceID = 0;
			mStore.Transactions.Add(lEdited);
			save();
			return true;
		}

		/// <summary>The room charges of the reservation (a night each) reversed and charged again at its rates, to its account or guest.</summary>
		private void recharge(SdlReservation pRes, List<SdlReservation> pRooms, bool pAccountPays, int pUserID, float pTax, float pLevy1Percentage, float pLevy2Percentage, int pLevy1RateType, int pLevy2RateType, string pCurrencySymbol)
		{
			foreach (SdlTransaction lOld in mStore.Transactions.FindAll(t => t.Row_ReservationID == pRes.Row_ReservationID && t.IsAccommodation && !t.IsCancelled))
				reverse(lOld, "Accommodation charged again", pUserID);
			foreach (SdlReservation lRoom in pRooms)
				foreach (SdlTransaction lCharge in accommodation(lRoom, pUserID, pTax, pLevy1Percentage, pLevy2Percentage, pLevy1RateType, pLevy2RateType, pCurrencySymbol))
				{
					lCharge.TransactionID = nextID(mStore.Transactions, t => t.TransactionID);
					lCharge.Row_ReservationID = pRes.Row_ReservationID;
					lCharge.OnAccount = pAccountPays;
					mStore.Transactions.Add(lCharge);
				}
		}

		/// <summary>
		///     Charges the reservation's stay again at its rates (the master of a group whose master pays: every room of the
		///     group, on the master); pMessage tells why nothing was charged when its room charges are on an invoice.
		/// </summary>
		public bool ChargeAccommodation1(byte[] pBuffer, bool pBookedByGuest, bool pAccountPays, bool pIsLiteChannel, int pVenueID, int pChannelID, int pUserID, float pCommissionTax, float pAccommodationTax,
			string pLevy1Name, string pLevy2Name, float pLevy1Percentage, float pLevy2Percentage, int pLevy1RateType, int pLevy2RateType, string pCurrencySymbol, out string pMessage)
		{
			pMessage = "";
			SdlReservation lRes = receive<SdlReservation>(pBuffer);
			if (!mStore.Reservations.Exists(r => r.Row_ReservationID == lRes.Row_ReservationID)) return false;
			if (mStore.Transactions.Exists(t => t.Row_ReservationID == lRes.Row_ReservationID && t.IsAccommodation && !t.IsCancelled && t.OnInvoice))
			{
				pMessage = "The room charges of this reservation are invoiced and can not be charged again.\n\nPlease cancel the invoice first.";
				return true;
			}
			List<SdlReservation> lRooms = new List<SdlReservation> { lRes };
			if (lRes.ChargeMasterRoom && lRes.CRS_GroupID == lRes.Row_ReservationID)
				lRooms.AddRange(mStore.Reservations.FindAll(r => r.CRS_GroupID == lRes.CRS_GroupID && r.Row_ReservationID != lRes.Row_ReservationID && r.IsActive));
			recharge(lRes, lRooms, pAccountPays, pUserID, pAccommodationTax, pLevy1Percentage, pLevy2Percentage, pLevy1RateType, pLevy2RateType, pCurrencySymbol);
			save();
			return true;
		}

		/// <summary>The reservation's prices for its arrival day from the rate name's month rates for its room type; false when there are none.</summary>
		private bool applyRates(SdlReservation pRes, int pRateNameID)
		{
			SdhRate.RateValues lVals = mStore.MonthRates.Find(v => v.mRateNameID == pRateNameID && v.mVenueID == pRes.VenueID && v.mProductTypeID == pRes.ProductTypeID
				&& v.mMonth == pRes.DateArrival.Month && v.mYear == pRes.DateArrival.Year);
			if (lVals == null) return false;
			int lDay = pRes.DateArrival.Day - 1;
			pRes.RateNameID = pRateNameID;
			pRes.PricePerDaySingle = pRes.PricePerDaySharing = pRes.PricePerDayExtraAdult = pRes.PricePerDayUnit = 0;
			pRes.PricePerDayChild1 = pRes.PricePerDayChild2 = pRes.PricePerDayChild3 = 0;
			switch (lVals.mRateType)
			{
				case eRateType.rt2Pax:
					pRes.PricePerDaySingle = lVals.mSingle[lDay];
					pRes.PricePerDaySharing = lVals.mSharing[lDay];
					pRes.PricePerDayExtraAdult = lVals.mExtraAdult[lDay];
					pRes.PricePerDayChild1 = lVals.mChild1[lDay];
					pRes.PricePerDayChild2 = lVals.mChild2[lDay];
					pRes.PricePerDayChild3 = lVals.mChild3[lDay];
					break;
				case eRateType.rtPP:
					pRes.PricePerDaySingle = pRes.PricePerDaySharing = pRes.PricePerDayExtraAdult = lVals.mAdultpp[lDay];
					pRes.PricePerDayChild1 = lVals.mChild1pp[lDay];
					pRes.PricePerDayChild2 = lVals.mChild2pp[lDay];
					pRes.PricePerDayChild3 = lVals.mChild3pp[lDay];
					break;
				case eRateType.rtUnit:
					pRes.PricePerDayUnit = lVals.mUnit[lDay];
					break;
			}
			return true;
		}

		/// <summary>
		///     Gives the group's other rooms the master's booker and payer: their charges (only the room charges with
		///     pAccomOnly) move to the account or guest, and with pChangeRate and pChangeRates they take the rate name given
		///     and their stays are charged again (unless the master pays for all). False, changing nothing, when one is invoiced.
		/// </summary>
		public bool ChangeGroupBookedByAndPayBy(int pGroupID, int pUserID, string pBookedBy, bool pBookedByGuest, bool pPayByGuest, int pRateNameID, bool pIsLiteChannel, int pVenueID, int pChannelID,
			float pCommissionTax, float pAccommodationTax, string pLevy1Name, string pLevy2Name, float pLevy1Percentage, float pLevy2Percentage, int pLevy1RateType, int pLevy2RateType, string pCurrencySymbol,
			bool pChangeRate, bool pChangeRates, bool pAccomOnly)
		{
			SdlReservation lMaster = mStore.Reservations.Find(r => r.Row_ReservationID == pGroupID && pGroupID > 0);
			if (lMaster == null) return false;
			List<SdlReservation> lMembers = mStore.Reservations.FindAll(r => r.CRS_GroupID == pGroupID && r.Row_ReservationID != pGroupID && r.IsActive);
			List<int> lIDs = lMembers.ConvertAll(r => r.Row_ReservationID);
			List<SdlTransaction> lMoved = mStore.Transactions.FindAll(t => lIDs.Contains(t.Row_ReservationID) && !t.IsCancelled && (t.IsAccommodation || !pAccomOnly));
			if (lMoved.Exists(t => t.OnInvoice)) return false;
			foreach (SdlTransaction lTrans in lMoved) lTrans.OnAccount = !pPayByGuest;
			foreach (SdlReservation lRes in lMembers)
			{
				lRes.BookedByName = pBookedByGuest ? "<Guest>" : pBookedBy;
				lRes.PayByName = pPayByGuest ? "<Guest>" : pBookedBy;
				lRes.WebUpdated = false;
				if (pChangeRate && pChangeRates && applyRates(lRes, pRateNameID) && !lMaster.ChargeMasterRoom)
					recharge(lRes, new List<SdlReservation> { lRes }, !pPayByGuest, pUserID, pAccommodationTax, pLevy1Percentage, pLevy2Percentage, pLevy1RateType, pLevy2RateType, pCurrencySymbol);
			}
			save();
			return true;
		}

		/// <summary>A reservation unlocked from its venue comes into the channel with the rest of its group there.</summary>
		public void UpdateGroupChannelID(int pChannelID, int pGroupID, int pVenueID)
		{
			foreach (SdlReservation lRes in mStore.Reservations.FindAll(r => r.CRS_GroupID == pGroupID && pGroupID > 0 && r.VenueID == pVenueID))
			{
				lRes.ChannelID = pChannelID;
				lRes.WebUpdated = false;
			}
			save();
		}

		/// <summary>The user no longer holds the reservation (his screen of it closed).</summary>
		public void RemoveReservationExist(int pReservationID, int pUserID)
		{
			if (mStore.Holds.RemoveAll(h => h.ReservationID == pReservationID && h.UserID == pUserID) > 0) save();
		}

		/// <summary>The reservation's invoices that stand, by number.</summary>
		public bool LoadReservationInvoices(int pReservationID, ref byte[] pBuffer)
		{
			List<SdlInvoice> lInvoices = mStore.Invoices.FindAll(i => i.Row_ReservationID == pReservationID);
			lInvoices.Sort((a, b) => invoiceID(a).CompareTo(invoiceID(b)));
			return send(lInvoices.ToArray(), ref pBuffer);
		}

		/// <summary>Voids an invoice: its transactions may be changed and invoiced again; its number is kept with the voided ones.</summary>
		public bool VoidInvoice(int pInvoiceID)
		{
			SdlInvoice lInvoice = mStore.Invoices.Find(i => invoiceID(i) == pInvoiceID);
			if (lInvoice == null) return false;
			foreach (SdlTransaction lTrans in mStore.Transactions.FindAll(t => t.InvoiceID == pInvoiceID && t.OnInvoice))
			{
				lTrans.OnInvoice = false;
				lTrans.InvoiceID = 0;
			}
			mStore.Invoices.Remove(lInvoice);
			mStore.VoidedInvoices.Add(lInvoice);
			save();
			return true;
		}
	}
}
