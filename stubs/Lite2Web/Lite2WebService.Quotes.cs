// Stand-in for the CRS web service's quotes and waitlist: storing, listing and deleting quotes, charging their rooms
// a night each at the quote's rate, rooms free over a stay, adding a reservation to a group.
using System;
using System.Collections;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
	public partial class Lite2WebService
	{
		/// <summary>A new quote (with the next free number) for pQuoteID -1, else the stored quote.</summary>
		public bool LoadQuote(int pQuoteID, ref byte[] pBuffer)
		{
			if (pQuoteID <= 0) return send(new SdhQuote(nextID(mStore.Quotes, q => q.QuoteID)), ref pBuffer);
			return send(mStore.Quotes.Find(q => q.QuoteID == pQuoteID), ref pBuffer);
		}

		/// <summary>The venue's active quotes, or its active waitlist entries, by arrival.</summary>
		public bool LoadQuotes(int pVenueID, bool pIsWaitlist, ref byte[] pBuffer)
		{
			List<SdhQuote> lQuotes = mStore.Quotes.FindAll(q => q.VenueID == pVenueID && q.IsWaitlist == pIsWaitlist && q.IsActive);
			lQuotes.Sort((a, b) => a.DateArrival != b.DateArrival ? a.DateArrival.CompareTo(b.DateArrival) : a.QuoteID.CompareTo(b.QuoteID));
			return send(lQuotes.ToArray(), ref pBuffer);
		}

		/// <summary>
		///     Stores the quote (one without a number gets one) and brings its room charges in line with it: charges of
		///     rooms no longer on it or of nights outside the stay go, each room gets a charge for every night it lacks.
		/// </summary>
		public bool SaveQuote(byte[] pBuffer)
		{
			SdhQuote lQuote = receive<SdhQuote>(pBuffer);
			if (!mStore.Venues.Exists(v => v.VenueID == lQuote.VenueID)) return false;
			if (lQuote.QuoteID <= 0) lQuote.QuoteID = nextID(mStore.Quotes, q => q.QuoteID);
			mStore.Quotes.RemoveAll(q => q.QuoteID == lQuote.QuoteID);
			mStore.Quotes.Add(lQuote);
			List<SdhQuote.SdhQuoteProduct> lRooms = lQuote.AccProducts ?? new List<SdhQuote.SdhQuoteProduct>();
			DateTime lFrom = lQuote.DateArrival.Date, lTo = stayEnd(lQuote.DateArrival, lQuote.DateDeparture);
			mStore.QuoteTransactions.RemoveAll(t => t.Row_ReservationID == lQuote.QuoteID && (!lRooms.Exists(p => p.ProductID == t.ProductID) || t.DateEffective < lFrom || t.DateEffective >= lTo));
			foreach (SdhQuote.SdhQuoteProduct lRoom in lRooms)
				chargeRoom(lQuote, lRoom);
			save();
			return true;
		}

		/// <summary>The last day of a stay: the departure, or the day after arrival for a stay of no nights.</summary>
		private static DateTime stayEnd(DateTime pFrom, DateTime pTo)
		{
			return pTo.Date > pFrom.Date ? pTo.Date : pFrom.Date.AddDays(1);
		}

		/// <summary>Charges the quote's room the nights of the stay it has no charge for, at the quote's rate for the room's guests.</summary>
		private void chargeRoom(SdhQuote pQuote, SdhQuote.SdhQuoteProduct pRoom)
		{
			SdlRoom lRoom = mStore.Rooms.Find(r => r.ProductID == pRoom.ProductID && r.VenueID == pQuote.VenueID);
			SdlVenue lVenue = mStore.Venues.Find(v => v.VenueID == pQuote.VenueID);
			if (lRoom == null || !pRoom.Accommodation) return;
			SdlRoomType lType = mStore.RoomTypes.Find(t => t.ProductTypeID == lRoom.ProductTypeID);
			for (DateTime lNight = pQuote.DateArrival.Date; lNight < stayEnd(pQuote.DateArrival, pQuote.DateDeparture); lNight = lNight.AddDays(1))
			{
				if (mStore.QuoteTransactions.Exists(t => t.Row_ReservationID == pQuote.QuoteID && t.ProductID == pRoom.ProductID && t.DateEffective == lNight)) continue;
				SdlReservation lStay = new SdlReservation { Row_ReservationID = pQuote.QuoteID, VenueID = pQuote.VenueID, ProductID = pRoom.ProductID, ProductTypeID = lRoom.ProductTypeID,
					ProductTypeName = lType == null ? "" : lType.ProductTypeName, Adults = pRoom.Adults, Child1 = pRoom.Child1, Child2 = pRoom.Child2, Child3 = pRoom.Child3, DateArrival = lNight, DateDeparture = lNight.AddDays(1) };
				priceNight(lStay, pQuote.RateNameID);
				foreach (SdlTransaction lCharge in accommodation(lStay, pQuote.UserID, lVenue.UseTax ? lVenue.TaxPercentage : 0, lVenue.Levy1Percentage, lVenue.Levy2Percentage, lVenue.Levy1RateType, lVenue.Levy2RateType, lVenue.CRSLITECurrencySymbol))
				{
					lCharge.TransactionID = nextID(mStore.QuoteTransactions, t => t.TransactionID);
					mStore.QuoteTransactions.Add(lCharge);
				}
			}
		}

		/// <summary>Sets a night's prices from the rate name's values for the room (or its room type) that month, as the reservation screens read them.</summary>
		private void priceNight(SdlReservation pStay, int pRateNameID)
		{
			DateTime lNight = pStay.DateArrival;
			SdhRate.RateValues lVals = mStore.MonthRates.Find(v => v.mRateNameID == pRateNameID && v.mVenueID == pStay.VenueID && v.mMonth == lNight.Month && v.mYear == lNight.Year && v.mProductID == pStay.ProductID)
				?? mStore.MonthRates.Find(v => v.mRateNameID == pRateNameID && v.mVenueID == pStay.VenueID && v.mMonth == lNight.Month && v.mYear == lNight.Year && v.mProductTypeID == pStay.ProductTypeID);
			if (lVals == null) return;
			int lDay = lNight.Day - 1;
			switch (lVals.mRateType)
			{
				case SdhRate.RateType.OccupancyBased:
					pStay.PricePerDaySingle = lVals.mSingle[lDay];
					pStay.PricePerDaySharing = lVals.mSharing[lDay];
					pStay.PricePerDayExtraAdult = lVals.mExtraAdult[lDay];
					pStay.PricePerDayChild1 = lVals.mChild1[lDay];
					pStay.PricePerDayChild2 = lVals.mChild2[lDay];
					pStay.PricePerDayChild3 = lVals.mChild3[lDay];
					break;
				case SdhRate.RateType.PerPerson:
					pStay.PricePerDaySingle = pStay.PricePerDaySharing = pStay.PricePerDayExtraAdult = lVals.mAdultpp[lDay];
					pStay.PricePerDayChild1 = lVals.mChild1pp[lDay];
					pStay.PricePerDayChild2 = lVals.mChild2pp[lDay];
					pStay.PricePerDayChild3 = lVals.mChild3pp[lDay];
					break;
				default:
					pStay.PricePerDayUnit = lVals.mUnit[lDay];
					break;
			}
		}

		/// <summary>Deletes the quote and its charges.</summary>
		public bool DeleteQuote(int pQuoteID)
		{
			if (mStore.Quotes.RemoveAll(q => q.QuoteID == pQuoteID) == 0) return false;
			mStore.QuoteTransactions.RemoveAll(t => t.Row_ReservationID == pQuoteID);
			save();
			return true;
		}

		/// <summary>The quote's charges (the buffer brings an empty transaction in); false when it has none.</summary>
		public bool GetQuoteTransactions(ref byte[] pBuffer, int pQuoteID)
		{
			List<SdlQuoteTransaction> lTrans = mStore.QuoteTransactions.FindAll(t => t.Row_ReservationID == pQuoteID && pQuoteID > 0)
				.ConvertAll(t =>
				{
					SdlQuoteTransaction lTran = new SdlQuoteTransaction();
					foreach (System.Reflection.FieldInfo lField in typeof(SdlTransaction).GetFields()) lField.SetValue(lTran, lField.GetValue(t));
					return lTran;
				});
			return send(lTrans.Count > 0 ? lTrans : null, ref pBuffer);
		}

		/// <summary>Deletes a charge of the quote given in the buffer.</summary>
		public bool DeleteQuoteTransaction(byte[] pBuffer, int pTransactionID)
		{
			SdhQuote lQuote = receive<SdhQuote>(pBuffer);
			if (mStore.QuoteTransactions.RemoveAll(t => t.Row_ReservationID == lQuote.QuoteID && t.TransactionID == pTransactionID) == 0) return false;
			save();
			return true;
		}

		/// <summary>
		///     Moves the quote's room to another room: the stored quote gets the new room, whose nights are charged anew at the
		///     quote's rate for the guests of the old one (the quote in the buffer). Refused when the new room is already on it.
		/// </summary>
		public bool ChangeQuoteTransactionID(byte[] pBuffer, int pQuoteID, int pOldProductID, int pNewProductID)
		{
			SdhQuote lQuote = receive<SdhQuote>(pBuffer), lStored = mStore.Quotes.Find(q => q.QuoteID == pQuoteID);
			SdhQuote.SdhQuoteProduct lRoom = lQuote.AccProducts == null ? null : lQuote.AccProducts.Find(p => p.ProductID == pOldProductID);
			if (lStored == null || lRoom == null || lQuote.AccProducts.Exists(p => p.ProductID == pNewProductID) || !mStore.Rooms.Exists(r => r.ProductID == pNewProductID && r.VenueID == lStored.VenueID)) return false;
			mStore.QuoteTransactions.RemoveAll(t => t.Row_ReservationID == pQuoteID && t.ProductID == pOldProductID);
			lRoom.ProductID = pNewProductID;
			if (lStored.AccProducts != null)
				foreach (SdhQuote.SdhQuoteProduct lProduct in lStored.AccProducts.FindAll(p => p.ProductID == pOldProductID))
					lProduct.ProductID = pNewProductID;
			lQuote.QuoteID = pQuoteID;
			chargeRoom(lQuote, lRoom);
			save();
			return true;
		}

		/// <summary>The venue's active reservations on the room over any night from pFrom to pTo (one night when they are the same day), less the one given.</summary>
		public int countNumerOFReservationsOnProduct(DateTime pFrom, DateTime pTo, int pProductID, int pVenueID, int pExceptReservationID)
		{
			DateTime lTo = stayEnd(pFrom, pTo);
			return mStore.Reservations.FindAll(r => r.IsActive && r.VenueID == pVenueID && r.ProductID == pProductID && r.Row_ReservationID != pExceptReservationID
				&& r.DateArrival.Date < lTo && pFrom.Date < r.DateDeparture.Date).Count;
		}

		/// <summary>The venue's rooms free over every night of the stay (an ArrayList of SdlVenues.availProd, empty when none is).</summary>
		public bool GetAvailableRooms(int pVenueID, DateTime pFrom, DateTime pTo, ref byte[] pBuffer)
		{
			ArrayList lFree = new ArrayList();
			foreach (SdlRoom lRoom in mStore.Rooms.FindAll(r => r.VenueID == pVenueID))
			{
				if (countNumerOFReservationsOnProduct(pFrom, pTo, lRoom.ProductID, pVenueID, -1) > 0) continue;
				SdlRoomType lType = mStore.RoomTypes.Find(t => t.ProductTypeID == lRoom.ProductTypeID);
				lFree.Add(new SdlVenues.availProd { ProductID = lRoom.ProductID, ProductName = lRoom.ProductName, ProductTypeID = lRoom.ProductTypeID, ProductTypeName = lType == null ? "" : lType.ProductTypeName });
			}
			return send(lFree, ref pBuffer);
		}

		/// <summary>The display name of the booked-by contact person, "" when there is none.</summary>
		public string GetBookedByContactPersonDisplayName(int pContactID)
		{
			SdlContact lContact = mStore.Contacts.Find(c => c.Row_ContactID == pContactID && pContactID > 0);
			return lContact == null ? "" : lContact.getDisplayName();
		}

		/// <summary>
		///     Puts the stored reservation into the group (and its details) the reservation given names, the group being its master
		///     reservation's number; refused when there is no such reservation, another user holds it or it has invoiced transactions.
		/// </summary>
		public bool AddToGroup(byte[] pBuffer, int pHeldUserID)
		{
			SdlReservation lGiven = receive<SdlReservation>(pBuffer), lRes = mStore.Reservations.Find(r => r.Row_ReservationID == lGiven.Row_ReservationID);
			if (lRes == null || !mStore.Reservations.Exists(r => r.Row_ReservationID == lGiven.CRS_GroupID)) return false;
			if (mStore.Holds.Exists(h => h.ReservationID == lRes.Row_ReservationID && h.UserID != pHeldUserID) || mStore.Transactions.Exists(t => t.Row_ReservationID == lRes.Row_ReservationID && t.OnInvoice)) return false;
			lRes.CRS_GroupID = lGiven.CRS_GroupID;
			lRes.CRS_GlobalGroupID = lGiven.CRS_GlobalGroupID;
			lRes.GroupFolio = lGiven.GroupFolio;
			lRes.GroupName = lGiven.GroupName;
			lRes.InternationalGroundHandler = lGiven.InternationalGroundHandler;
			lRes.ReservationStatusID = lGiven.ReservationStatusID;
			lRes.BookedByName = lGiven.BookedByName;
			lRes.BookedByContactPerson = lGiven.BookedByContactPerson;
			lRes.BookedByTell = lGiven.BookedByTell;
			lRes.PayByName = lGiven.PayByName;
			lRes.WebUpdated = false;
			save();
			return true;
		}
	}
}
