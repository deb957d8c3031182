// Stand-in for the CRS web service's channel calls: synchronising and held reservations, room allocations to
// companies, the reservations of a venue and a channel's accounts, and the venues with free rooms (for PMS2WEB).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SPMS2CRS;

namespace Lite2Web
{
	public partial class Lite2WebService
	{
		private bool isHeld(int pReservationID)
		{
			return mStore.Holds.Exists(h => h.ReservationID == pReservationID);
		}

		private SdlReservation.HeldRes heldRes(SdlReservation pRes)
		{
			SdlReservation.HeldRes lHeld = new SdlReservation.HeldRes();
			SdlVenue lVenue = mStore.Venues.Find(v => v.VenueID == pRes.VenueID);
			SdlRoom lRoom = mStore.Rooms.Find(r => r.ProductID == pRes.ProductID);
			lHeld.Folio = pRes.Row_ReservationID;
			lHeld.Venue = lVenue == null ? "" : lVenue.Name;
			lHeld.Guest = pRes.GetMainContact().getDisplayName();
			lHeld.Product = lRoom == null ? pRes.ProductTypeName : lRoom.ProductName;
			lHeld.Group = pRes.GroupName;
			lHeld.Arrival = pRes.DateArrival;
			lHeld.Departure = pRes.DateDeparture;
			return lHeld;
		}

		/// <summary>The channel's reservations changed since they were last transmitted to their venue, less the held ones.</summary>
		public bool LoadSyncReservations(int pChannelID, out byte[] pBuffer)
		{
			List<int> lVenueIDs = channelVenueIDs(pChannelID);
			ArrayList lList = new ArrayList();
			foreach (SdlReservation lRes in mStore.Reservations)
				if (lVenueIDs.Contains(lRes.VenueID) && !lRes.WebUpdated && !lRes.IsTempStorage && !isHeld(lRes.Row_ReservationID))
					lList.Add(heldRes(lRes));
			pBuffer = null;
			return send(lList.Count > 0 ? lList : null, ref pBuffer);
		}

		/// <summary>The channel's reservations held by the user (all users: -1), with who holds them since when.</summary>
		public bool LoadHeldReservations(int pChannelID, int pUserID, ref byte[] pBuffer)
		{
			List<int> lVenueIDs = channelVenueIDs(pChannelID);
			ArrayList lList = new ArrayList();
			foreach (Lite2WebHold lHold in mStore.Holds)
			{
				SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == lHold.ReservationID);
				if (lRes == null || !lVenueIDs.Contains(lRes.VenueID) || (pUserID != -1 && lHold.UserID != pUserID)) continue;
				SdlReservation.HeldRes lHeld = heldRes(lRes);
				SdlUser lUser = mStore.Users.Find(u => u.UserID == lHold.UserID);
				lHeld.HeldBy = lUser == null ? "" : lUser.DisplayName;
				lHeld.HeldFrom = lHold.HeldFrom;
				lList.Add(lHeld);
			}
			return send(lList.Count > 0 ? lList : null, ref pBuffer);
		}

		/// <summary>The group folio (master reservation) of the reservation's group, or -1.</summary>
		public int GetGroupFolio(int pReservationID)
		{
			SdlReservation lRes = mStore.Reservations.Find(r => r.Row_ReservationID == pReservationID);
			return lRes != null && lRes.CRS_GroupID > 0 ? lRes.CRS_GroupID : -1;
		}

		/// <summary>Releases the reservation, and every reservation of its group, to synchronise.</summary>
		public void UnHoldReservation(int pReservationID)
		{
			int lGroupID = GetGroupFolio(pReservationID);
			mStore.Holds.RemoveAll(h => h.ReservationID == pReservationID || (lGroupID > 0 && GetGroupFolio(h.ReservationID) == lGroupID));
			save();
		}

		/// <summary>Sends the venue's changed, unheld reservations to the venue: they are synchronised.</summary>
		public void TransmitReservations(int pVenueID)
		{
			foreach (SdlReservation lRes in mStore.Reservations)
				if (lRes.VenueID == pVenueID && !lRes.IsTempStorage && !isHeld(lRes.Row_ReservationID))
					lRes.WebUpdated = true;
			save();
		}

		/// <summary>The venue's reservations (cancelled and unallocated ones too) that overlap the days from pFrom to pTo.</summary>
		public bool LoadAllReservations(DateTime pFrom, DateTime pTo, int pVenueID, ref byte[] pBuffer)
		{
			return send(mStore.Reservations.FindAll(r => r.VenueID == pVenueID && r.DateArrival <= pTo && r.DateDeparture >= pFrom).ToArray(), ref pBuffer);
		}

		public bool LoadChannelAllocations(int pChannelID, ref byte[] pBuffer)
		{
			List<int> lVenueIDs = channelVenueIDs(pChannelID);
			return send(mStore.Allocations.FindAll(a => lVenueIDs.Contains(a.VenueID)).OrderBy(a => a.StartDate).ToArray(), ref pBuffer);
		}

		/// <summary>The venue's allocations (of one room, or all: -1) that overlap the days from pFrom to pTo.</summary>
		public bool LoadAllocationsByDate(int pVenueID, int pProductID, DateTime pFrom, DateTime pTo, ref byte[] pBuffer)
		{
			return send(mStore.Allocations.FindAll(a => a.VenueID == pVenueID && (pProductID <= 0 || a.ProductID == pProductID) && a.StartDate <= pTo && a.EndDate > pFrom).ToArray(), ref pBuffer);
		}

		public bool InsertAllocation(byte[] pBuffer)
		{
			SdlAllocation lAlloc = receive<SdlAllocation>(pBuffer);
			lAlloc.AllocationID = nextID(mStore.Allocations, a => a.AllocationID);
			mStore.Allocations.Add(lAlloc);
			save();
			return true;
		}

		public bool DeleteAllocation(int pAllocationID)
		{
			if (mStore.Allocations.RemoveAll(a => a.AllocationID == pAllocationID) == 0) return false;
			save();
			return true;
		}

		/// <summary>Gives back the allocated days that are past or within their reset days (ResetDays, negative) from today.</summary>
		public void RemoveOldAllocations()
		{
			bool lChanged = false;
			foreach (SdlAllocation lAlloc in mStore.Allocations.ToArray())
			{
				DateTime lReset = DateTime.Today.AddDays(-lAlloc.ResetDays);
				if (lAlloc.EndDate <= lReset) mStore.Allocations.Remove(lAlloc);
				else if (lAlloc.StartDate < lReset) lAlloc.StartDate = lReset;
				else continue;
				lChanged = true;
			}
			if (lChanged) save();
		}

		/// <summary>The listed venues in the country, province, city and of the type asked (empty or 0: any) with a room free from pArrive to pDepart (none for no night).</summary>
		internal bool availableVenues(DateTime pArrive, DateTime pDepart, int pCountryID, string pProvince, string pCity, string pVenueType, ref byte[] pBuffer)
		{
			List<SdlVenues.AvailVenue> lList = new List<SdlVenues.AvailVenue>();
			if (pDepart.Date <= pArrive.Date) return false;
			foreach (Lite2WebListing lListing in mStore.Listings)
			{
				SdlVenue lVenue = mStore.Venues.Find(v => v.VenueID == lListing.VenueID);
				if (lVenue == null || (pCountryID > 0 && lVenue.PhysicalCountryID != pCountryID) || !matches(lVenue.PhysicalProv, pProvince) || !matches(lVenue.PhysicalCity, pCity) || !matches(lListing.VenueType, pVenueType)) continue;
				if (!mStore.Rooms.Exists(r => r.VenueID == lVenue.VenueID && !mStore.Reservations.Exists(b => b.ProductID == r.ProductID && b.IsActive && !b.IsTempStorage && b.DateArrival.Date < pDepart.Date && b.DateDeparture.Date > pArrive.Date))) continue;
				SdlVenues.AvailVenue lAvail = new SdlVenues.AvailVenue();
				lAvail.VenueID = lVenue.VenueID;
				lAvail.Name = lVenue.Name;
				lAvail.Province = lVenue.PhysicalProv;
				lAvail.City = lVenue.PhysicalCity;
				lAvail.VenueType = lListing.VenueType;
				lAvail.Website = lVenue.Website;
				lAvail.SinglesFrom = lListing.SinglesFrom;
				lAvail.SharingFrom = lListing.SharingFrom;
				lList.Add(lAvail);
			}
			return send(lList.ToArray(), ref pBuffer);
		}

		private static bool matches(string pValue, string pAsked)
		{
			return String.IsNullOrEmpty(pAsked) || String.Equals((pValue ?? "").Trim(), pAsked.Trim(), StringComparison.OrdinalIgnoreCase);
		}
	}
}
