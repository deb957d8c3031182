// Stand-in for the CRS web service's calls that the booking calendar and its menus make: a reservation's move lock,
// rooms the venue blocked, the room type of a room, moving a stay's room charges to another room, and the venue's
// groups, converting a reservation to a group and taking one out of its group.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SPMS2CRS;

namespace Lite2Web
{
	public partial class Lite2WebService
	{
		private SdlReservation reservation(int pReservationID)
		{
			return mStore.Reservations.Find(r => r.Row_ReservationID == pReservationID && pReservationID > 0);
		}

		/// <summary>Whether the reservation is marked not to be moved to another room.</summary>
		public bool ResNoMove(int pReservationID)
		{
			SdlReservation lRes = reservation(pReservationID);
			return lRes != null && lRes.NoMove;
		}

		/// <summary>
		///     Whether the reservation only blocks its room: the venue's system put it in (it has the venue's number) with no
		///     guest on it, taking the room out of service. It is not a booking to open or change.
		/// </summary>
		public bool IsReservationBlockedRoom(int pReservationID)
		{
			SdlReservation lRes = reservation(pReservationID);
			return lRes != null && lRes.FromPMS() && (lRes.Contacts == null || lRes.Contacts.Length == 0);
		}

		/// <summary>The room type of the room (the venue's, else the channel's other venue's it is in), -1 when there is no such room.</summary>
		public int GetProductTypeID(int pVenueID, int pProductID)
		{
			SdlRoom lRoom = mStore.Rooms.Find(r => r.ProductID == pProductID && r.VenueID == pVenueID) ?? mStore.Rooms.Find(r => r.ProductID == pProductID);
			return lRoom == null ? -1 : lRoom.ProductTypeID;
		}

		/// <summary>
		///     The reservation moved to another room: its room charges not yet invoiced name the new room and room type in
		///     place of the old ones. False when it has none.
		/// </summary>
		public bool ChangeTransactionProduct(int pReservationID, int pProductID, string pRoomName, string pOldRoomName, string pRoomTypeName, string pOldRoomTypeName, int pUserID)
		{
			List<SdlTransaction> lCharges = mStore.Transactions.FindAll(t => t.Row_ReservationID == pReservationID && t.IsAccommodation && !t.IsCancelled && !t.OnInvoice);
			foreach (SdlTransaction lTrans in lCharges)
			{
				lTrans.ProductID = pProductID;
				if (!String.IsNullOrEmpty(lTrans.Comments) && !String.IsNullOrEmpty(pOldRoomName)) lTrans.Comments = lTrans.Comments.Replace(pOldRoomName + " ", pRoomName + " ");
				if (!String.IsNullOrEmpty(lTrans.Comments) && !String.IsNullOrEmpty(pOldRoomTypeName)) lTrans.Comments = lTrans.Comments.Replace(pOldRoomTypeName + " @", pRoomTypeName + " @");
			}
			if (lCharges.Count == 0) return false;
			save();
			return true;
		}

		/// <summary>Makes the reservation the master of a new group of the name given; refused when it is unknown or already in a group.</summary>
		public bool ConvertToGroup(int pReservationID, string pGroupName)
		{
			SdlReservation lRes = reservation(pReservationID);
			if (lRes == null || lRes.CRS_GroupID > 0 || !lRes.IsActive) return false;
			lRes.CRS_GroupID = lRes.GroupFolio = lRes.Row_ReservationID;
			lRes.GroupName = pGroupName;
			lRes.WebUpdated = false;
			save();
			return true;
		}

		/// <summary>
		///     Takes the reservation out of its group; refused (with the reason) when it is not in that group, another user
		///     holds it, or it is the master of rooms still in the group.
		/// </summary>
		public bool RemoveReservationFromGroup(int pReservationID, int pGroupID, int pUserID, out string pMessage)
		{
			pMessage = "";
			SdlReservation lRes = reservation(pReservationID);
			if (lRes == null || pGroupID <= 0 || lRes.CRS_GroupID != pGroupID)
				pMessage = "The reservation is not in this group.";
			else if (mStore.Holds.Exists(h => h.ReservationID == pReservationID && h.UserID != pUserID))
				pMessage = "The reservation is held by another employee.";
			else if (pReservationID == pGroupID && mStore.Reservations.Exists(r => r.CRS_GroupID == pGroupID && r.Row_ReservationID != pGroupID && r.IsActive))
				pMessage = "Cannot remove the master room.";
			if (pMessage.Length > 0) return false;
			lRes.CRS_GroupID = lRes.CRS_GlobalGroupID = lRes.GroupFolio = -1;
			lRes.GroupName = "";
			lRes.WebUpdated = false;
			save();
			return true;
		}

		/// <summary>The venue's groups (an ArrayList of SdlReservation.groupInfo, by arrival) that have rooms staying on or after the day given.</summary>
		public bool LoadGroups(int pVenueID, DateTime pDate, out byte[] pBuffer)
		{
			pBuffer = null;
			List<SdlReservation.groupInfo> lGroups = new List<SdlReservation.groupInfo>();
			foreach (SdlReservation lMaster in mStore.Reservations.FindAll(r => r.VenueID == pVenueID && r.CRS_GroupID > 0 && r.CRS_GroupID == r.Row_ReservationID))
			{
				List<SdlReservation> lRooms = mStore.Reservations.FindAll(r => r.CRS_GroupID == lMaster.Row_ReservationID && r.IsActive);
				if (lRooms.Count == 0 || !lRooms.Exists(r => r.DateDeparture.Date > pDate.Date)) continue;
				SdlReservation.groupInfo lInfo = new SdlReservation.groupInfo();
				lInfo.CRS_GroupReservationID = lMaster.Row_ReservationID;
				lInfo.CRS_GlobalGroupID = lMaster.CRS_GlobalGroupID;
				lInfo.GroupFolio = lMaster.GroupFolio;
				lInfo.GroupName = lMaster.GroupName;
				lInfo.ArrivalDate = lRooms.ConvertAll(r => r.DateArrival).Min();
				lInfo.DepartureDate = lRooms.ConvertAll(r => r.DateDeparture).Max();
				lInfo.InternationalGroundHandler = lMaster.InternationalGroundHandler;
				lInfo.ReservationStatusID = lMaster.ReservationStatusID;
				lInfo.BookedByName = lMaster.BookedByName;
				lInfo.BookedByContactPerson = lMaster.BookedByContactPerson;
				lInfo.BookedByTell = lMaster.BookedByTell;
				lInfo.PayByName = lMaster.PayByName;
				lGroups.Add(lInfo);
			}
			lGroups.Sort((a, b) => a.ArrivalDate.CompareTo(b.ArrivalDate));
			return send(lGroups.Count > 0 ? new ArrayList(lGroups) : null, ref pBuffer);
		}
	}
}
