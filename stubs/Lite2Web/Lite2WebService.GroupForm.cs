// Stand-in for the CRS web service's calls behind the group and reservation screens: global groups, dates, remarks
// and status of stored reservations, re-charging a group's rooms, moving transactions between payers and within a
// group, what is invoiced, whether a room is free, and which user holds a reservation open on his screen.
using System;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
	public partial class Lite2WebService
	{
		/// <summary>The reservation, and when it is its group's master all of the group's reservations.</summary>
		private List<int> withGroup(int pReservationID)
		{
			SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == pReservationID);
			return lRes != null && lRes.CRS_GroupID == pReservationID ? groupReservationIDs(pReservationID) : new List<int> { pReservationID };
		}

		/// <summary>The reservations of a group spanning the channel's venues, with their balances.</summary>
		public bool LoadGlobalGroup(int pGlobalGroupID, ref byte[] pBuffer)
		{
			List<SdlReservation> lReses = mStore.Reservations.FindAll(r => r.CRS_GlobalGroupID == pGlobalGroupID && pGlobalGroupID > 0).ConvertAll(withBalances);
			lReses.Sort((a, b) => a.Row_ReservationID.CompareTo(b.Row_ReservationID));
			return send(lReses.ToArray(), ref pBuffer);
		}

		/// <summary>The global group of the reservation, or -1.</summary>
		public int GetGlobalGroupFolio(int pReservationID)
		{
			SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == pReservationID);
			return lRes != null && lRes.CRS_GlobalGroupID > 0 ? lRes.CRS_GlobalGroupID : -1;
		}

		/// <summary>Whether the room is free from pArrival to pDeparture, but for the reservation given (unallocated: always).</summary>
		public bool countReservationsOnProduct(DateTime pArrival, DateTime pDeparture, int pProductID, int pVenueID, int pReservationID)
		{
			if (pProductID <= 0) return true;
			return !roomTaken(new SdlReservation { Row_ReservationID = pReservationID, VenueID = pVenueID, ProductID = pProductID, DateArrival = pArrival, DateDeparture = pDeparture });
		}

		/// <summary>Moves a stored reservation's dates; refused where its room is taken then or its room charges are invoiced.</summary>
		public bool ChangeDate(int pReservationID, DateTime pArrival, DateTime pDeparture)
		{
			SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == pReservationID);
			if (lRes == null || pDeparture.Date <= pArrival.Date || AccommInvoiced(pReservationID, true)) return false;
			if (lRes.ProductID > 0 && !countReservationsOnProduct(pArrival, pDeparture, lRes.ProductID, lRes.VenueID, pReservationID)) return false;
			lRes.DateArrival = pArrival.Date;
			lRes.DateDeparture = pDeparture.Date;
			save();
			return true;
		}

		public bool ChangeRemarks(int pReservationID, string pRemarks)
		{
			SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == pReservationID);
			if (lRes == null) return false;
			lRes.Remarks = pRemarks;
			save();
			return true;
		}

		/// <summary>Whether room charges of the reservation (pSingle), or of any reservation of the group, are invoiced.</summary>
		public bool AccommInvoiced(int pID, bool pSingle)
		{
			List<int> lIDs = pSingle ? new List<int> { pID } : groupReservationIDs(pID);
			return mStore.Transactions.Exists(t => lIDs.Contains(t.Row_ReservationID) && t.IsAccommodation && t.OnInvoice);
		}

		/// <summary>Whether transactions of the account (pOnAccount) or of the guests on the reservation (and its group when it is the master) are invoiced.</summary>
		public bool AccountInvoiced(int pReservationID, bool pOnAccount)
		{
			List<int> lIDs = withGroup(pReservationID);
			return mStore.Transactions.Exists(t => lIDs.Contains(t.Row_ReservationID) && t.OnAccount == pOnAccount && t.OnInvoice);
		}

		/// <summary>Reverses the transaction and enters it again on the reservation and payer given.</summary>
		private void move(SdlTransaction pTrans, int pReservationID, bool pOnAccount, string pReason, int pUserID)
		{
			reverse(pTrans, pReason, pUserID);
			SdlTransaction lMoved = copy(pTrans);
			lMoved.TransactionID = nextID(mStore.Transactions, t => t.TransactionID);
			lMoved.Row_ReservationID = pReservationID;
			lMoved.OnAccount = pOnAccount;
			lMoved.IsCancelled = false;
			lMoved.UserID = pUserID;
			mStore.Transactions.Add(lMoved);
		}

		/// <summary>
		///     Moves the standing charges (room charges only: pAccomOnly) of the reservation, or of its group when it is the
		///     master, to the account (pToAccount) or to the guest; refused, changing nothing, when one of them is invoiced.
		/// </summary>
		public bool TransferAllTransactions(int pReservationID, int pUserID, bool pToAccount, bool pAccomOnly, bool pIsLite, float pCommissionTax, bool pChangeRates)
		{
			List<int> lIDs = withGroup(pReservationID);
			List<SdlTransaction> lTrans = mStore.Transactions.FindAll(t => lIDs.Contains(t.Row_ReservationID) && !t.IsCancelled && t.OnAccount != pToAccount
				&& t.PaymentTypeID <= 0 && t.ExpenseTypeID <= 0 && (t.IsAccommodation || !pAccomOnly));
			if (lTrans.Exists(t => t.OnInvoice)) return false;
			foreach (SdlTransaction lT in lTrans) move(lT, lT.Row_ReservationID, pToAccount, pToAccount ? "Transferred to account" : "Transferred to guest", pUserID);
			save();
			return true;
		}

		/// <summary>
		///     Moves the group's standing room charges onto the master (pChargeMaster) or back to the member whose room
		///     they are for, and records who pays on every member; refused, changing nothing, when one of them is invoiced.
		/// </summary>
		public bool TransferGroupTransactions(int pGroupID, int pUserID, bool pChargeMaster)
		{
			List<SdlReservation> lMembers = mStore.Reservations.FindAll(r => r.CRS_GroupID == pGroupID && pGroupID > 0);
			if (!lMembers.Exists(r => r.Row_ReservationID == pGroupID)) return false;
			List<KeyValuePair<SdlTransaction, int>> lMoves = new List<KeyValuePair<SdlTransaction, int>>();
			foreach (SdlTransaction lT in mStore.Transactions.FindAll(t => t.IsAccommodation && !t.IsCancelled))
			{
				SdlReservation lOwner = lMembers.Find(r => r.Row_ReservationID != pGroupID && r.ProductID > 0 && r.ProductID == lT.ProductID);
				if (lOwner == null) continue;
				if (pChargeMaster && lT.Row_ReservationID == lOwner.Row_ReservationID) lMoves.Add(new KeyValuePair<SdlTransaction, int>(lT, pGroupID));
				if (!pChargeMaster && lT.Row_ReservationID == pGroupID) lMoves.Add(new KeyValuePair<SdlTransaction, int>(lT, lOwner.Row_ReservationID));
			}
			if (lMoves.Exists(m => m.Key.OnInvoice)) return false;
			foreach (KeyValuePair<SdlTransaction, int> lMove in lMoves) move(lMove.Key, lMove.Value, lMove.Key.OnAccount, pChargeMaster ? "Moved to the master room" : "Moved to its room", pUserID);
			foreach (SdlReservation lRes in lMembers) lRes.ChargeMasterRoom = pChargeMaster;
			save();
			return true;
		}

		/// <summary>
		///     Charges the group's rooms again: reverses the standing room charges of its reservations and charges each
		///     active one's nights at its rates, to the account or the guests, on the master when the master pays;
		///     refused, changing nothing, when room charges of the group are invoiced.
		/// </summary>
		public bool ChargeAccommodation2(int pGroupID, bool pBookedByGuest, bool pPayByAccount, bool pIsLite, int pVenueID, int pChannelID, int pUserID, float pCommissionTax, float pAccommodationTax,
			string pLevy1Name, string pLevy2Name, float pLevy1Percentage, float pLevy2Percentage, int pLevy1RateType, int pLevy2RateType, string pCurrencySymbol)
		{
			List<SdlReservation> lMembers = mStore.Reservations.FindAll(r => r.CRS_GroupID == pGroupID && pGroupID > 0);
			if (lMembers.Count == 0 || AccommInvoiced(pGroupID, false)) return false;
			foreach (SdlTransaction lT in mStore.Transactions.FindAll(t => t.IsAccommodation && !t.IsCancelled && lMembers.Exists(r => r.Row_ReservationID == t.Row_ReservationID)))
				reverse(lT, "Accommodation charged again", pUserID);
			foreach (SdlReservation lRes in lMembers.FindAll(r => r.IsActive))
				foreach (SdlTransaction lT in accommodation(lRes, pUserID, pAccommodationTax, pLevy1Percentage, pLevy2Percentage, pLevy1RateType, pLevy2RateType, pCurrencySymbol))
				{
					lT.TransactionID = nextID(mStore.Transactions, t => t.TransactionID);
					lT.OnAccount = pPayByAccount;
					if (lRes.ChargeMasterRoom) lT.Row_ReservationID = pGroupID;
					mStore.Transactions.Add(lT);
				}
			save();
			return true;
		}

		/// <summary>Whether the reservation may be checked out: nothing owed and every standing transaction invoiced.</summary>
		private bool mayCheckOut(SdlReservation pRes)
		{
			return balance(pRes.Row_ReservationID) == 0 && !mStore.Transactions.Exists(t => t.Row_ReservationID == pRes.Row_ReservationID && !t.IsCancelled && !t.OnInvoice);
		}

		private static SdlReservation.GroupReserStatus status(SdlReservation pRes, int pStatusID)
		{
			return new SdlReservation.GroupReserStatus { Folio = pRes.Row_ReservationID, IsActive = pRes.IsActive, ReservationStatusID = pStatusID };
		}

		/// <summary>
		///     Changes the status of the reservation (in the buffer), or of its group's active reservations (pGroup). Checking
		///     out one that owes or has transactions not invoiced is refused with an offer to make it Active Out (2); a group
		///     where only some may check out has the others made Active Out (3); done: 1; refused: 0 with the reason. The
		///     reservation comes back in the buffer, the statuses of its group (those the offered Active Out gives) in pStatuses.
		/// </summary>
		public int ChangeReservationStatus(ref byte[] pBuffer, int pStatusID, bool pGroup, out string pMessage, out byte[] pStatuses)
		{
			pMessage = "";
			pStatuses = null;
			int lID = receive<SdlReservation>(pBuffer).Row_ReservationID;
			SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == lID);
			if (lRes == null || !lRes.IsActive || pStatusID < 0 || pStatusID > 4)
			{
				pMessage = lRes == null ? "The reservation is not saved yet." : !lRes.IsActive ? "Folio #" + lRes.Row_ReservationID + " is cancelled: its status cannot change." : "Unknown status.";
				return 0;
			}
			List<SdlReservation> lReses = pGroup && lRes.CRS_GroupID > 0 ? mStore.Reservations.FindAll(r => r.CRS_GroupID == lRes.CRS_GroupID) : new List<SdlReservation> { lRes };
			List<SdlReservation> lTargets = lReses.FindAll(r => r.IsActive);
			List<SdlReservation> lOwing = pStatusID == 3 ? lTargets.FindAll(r => !mayCheckOut(r)) : new List<SdlReservation>();
			int lCode = lOwing.Count == 0 ? 1 : lOwing.Count == lTargets.Count ? 2 : 3;
			if (lCode == 2)
				pMessage = (lOwing.Count == 1 ? "Folio #" + lRes.Row_ReservationID + " has" : "The reservations have") + " an outstanding balance or transactions not invoiced and cannot be checked out.\n\nChange status to Active Out ?";
			else
				foreach (SdlReservation lT in lTargets) lT.ReservationStatusID = lOwing.Contains(lT) ? 4 : pStatusID;
			send(lReses.ConvertAll(r => status(r, lCode == 2 && r.IsActive ? 4 : r.ReservationStatusID)), ref pStatuses);
			send(lRes, ref pBuffer);
			if (lCode != 2) save();
			return lCode;
		}

		/// <summary>Makes the reservation (in the buffer), or its group's active reservations (pGroup), Active Out; refused for a cancelled one.</summary>
		public bool MakeActiveOut(ref byte[] pBuffer, bool pGroup, out string pMessage)
		{
			pMessage = "";
			int lID = receive<SdlReservation>(pBuffer).Row_ReservationID;
			SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == lID);
			if (lRes == null || !lRes.IsActive)
			{
				pMessage = lRes == null ? "The reservation is not saved yet." : "Folio #" + lRes.Row_ReservationID + " is cancelled: its status cannot change.";
				return false;
			}
			foreach (SdlReservation lT in pGroup && lRes.CRS_GroupID > 0 ? mStore.Reservations.FindAll(r => r.CRS_GroupID == lRes.CRS_GroupID && r.IsActive) : new List<SdlReservation> { lRes })
				lT.ReservationStatusID = 4;
			save();
			return send(lRes, ref pBuffer);
		}

		/// <summary>
		///     Whether another user holds the reservation (in the buffer) open on his screen: then who and since when, and his
		///     hold's log id; else the user now holds it.
		/// </summary>
		public bool ReservationExist(byte[] pBuffer, int pUserID, out string pMessage, out int pLogInfoID)
		{
			int lID = receive<SdlReservation>(pBuffer).Row_ReservationID;
			Lite2WebHold lHold = mStore.Holds.Find(h => h.ReservationID == lID && h.UserID != pUserID);
			pMessage = "";
			pLogInfoID = -1;
			if (lHold != null)
			{
				SdlUser lUser = mStore.Users.Find(u => u.UserID == lHold.UserID);
				pMessage = "Folio #" + lID + " is open on the screen of " + (lUser == null ? "another user" : lUser.DisplayName) + " since " + lHold.HeldFrom.ToString("dd MMM yyyy HH:mm") + ".\n\nDo you want to take it over ?";
				pLogInfoID = lHold.LogInfoID;
				return true;
			}
			if (!mStore.Holds.Exists(h => h.ReservationID == lID))
			{
				mStore.Holds.Add(new Lite2WebHold { ReservationID = lID, UserID = pUserID, LogInfoID = nextID(mStore.Holds, h => h.LogInfoID), HeldFrom = DateTime.Now });
				save();
			}
			return false;
		}

		/// <summary>The user takes over the reservation (in the buffer) from the hold with the log id given; false when it is not held so.</summary>
		public bool UpdateReservationExist(byte[] pBuffer, int pUserID, int pLogInfoID)
		{
			int lID = receive<SdlReservation>(pBuffer).Row_ReservationID;
			Lite2WebHold lHold = mStore.Holds.Find(h => h.ReservationID == lID && h.LogInfoID == pLogInfoID);
			if (lHold == null) return false;
			lHold.UserID = pUserID;
			lHold.HeldFrom = DateTime.Now;
			save();
			return true;
		}
	}
}
