// Stand-in for the CRS web service's setup and admin calls: venue and channel settings, contact and reservation texts,
// business sources, room types and rooms, extra products, users, internet rates, and contacts and accounts imported from Excel.
using System;
using System.Collections.Generic;
using SdlDefault;
using SPMS2CRS;

namespace Lite2Web
{
	public partial class Lite2WebService
	{
		public bool SaveVenue(byte[] pBuffer)
		{
			SdlVenue lVenue = receive<SdlVenue>(pBuffer);
			int lIndex = mStore.Venues.FindIndex(v => v.VenueID == lVenue.VenueID);
			if (lIndex < 0) return false;
			mStore.Venues[lIndex] = lVenue;
			save();
			return true;
		}

		public bool SaveChannel(byte[] pBuffer)
		{
			SdlChannel lChannel = receive<SdlChannel>(pBuffer);
			int lIndex = mStore.Channels.FindIndex(c => c.ChannelID == lChannel.ChannelID);
			if (lIndex < 0) return false;
			mStore.Channels[lIndex] = lChannel;
			save();
			return true;
		}

		/// <summary>Adds a new item with a new id, owned by the signed-in venue on a Lite channel, else by the channel.</summary>
		private void addNew<T>(List<T> pList, T pItem, Func<T, int> pID, Action<T, int> pSetID, string pKind)
		{
			pSetID(pItem, nextID(pList, pID));
			own(pKind, pID(pItem), AppConfig.ChannelID, AppConfig.ActiveChannel.IsLiteChannel ? AppConfig.ActiveVenueID : 0);
			pList.Add(pItem);
		}

		/// <summary>Stores a new item (id 0 or less) or replaces the stored one.</summary>
		private bool store<T>(List<T> pList, T pItem, Func<T, int> pID, Action<T, int> pSetID, string pKind)
		{
			if (pID(pItem) <= 0)
				addNew(pList, pItem, pID, pSetID, pKind);
			else
			{
				int lIndex = pList.FindIndex(x => pID(x) == pID(pItem));
				if (lIndex < 0) return false;
				pList[lIndex] = pItem;
			}
			save();
			return true;
		}

		public bool SaveReferral(byte[] pBuffer)
		{
			return store(mStore.Referrals, receive<SdlReferral>(pBuffer), r => r.ReferralID, (r, id) => r.ReferralID = id, "Referral");
		}

		public bool SaveContactText1(byte[] pBuffer)
		{
			return store(mStore.ContactTexts1, receive<SdContactText1>(pBuffer), t => t.ContactText1ID, (t, id) => t.ContactText1ID = id, "ContactText1");
		}

		public bool SaveContactText2(byte[] pBuffer)
		{
			return store(mStore.ContactTexts2, receive<SdContactText2>(pBuffer), t => t.ContactText2ID, (t, id) => t.ContactText2ID = id, "ContactText2");
		}

		public bool SaveReservationText(byte[] pBuffer)
		{
			return store(mStore.ReservationTexts, receive<SdReservationText>(pBuffer), t => t.ReservationTextID, (t, id) => t.ReservationTextID = id, "ReservationText");
		}

		public bool SaveUser(byte[] pBuffer)
		{
			return store(mStore.Users, receive<SdlUser>(pBuffer), u => u.UserID, (u, id) => u.UserID = id, "User");
		}

		/// <summary>The venue's own users and those of its channel.</summary>
		public bool loadAllvenueUsers(int pVenueID, ref byte[] pBuffer)
		{
			Lite2WebOwner lVenue = mStore.Owners.Find(o => o.Kind == "Venue" && o.ID == pVenueID);
			if (lVenue == null) return false;
			return send(mStore.Users.FindAll(u => mStore.Owners.Exists(o => o.Kind == "User" && o.ID == u.UserID && (o.VenueID == pVenueID || (o.VenueID <= 0 && o.ChannelID == lVenue.ChannelID)))).ToArray(), ref pBuffer);
		}

		private void countRooms(int pVenueID)
		{
			foreach (SdlRoomType lType in mStore.RoomTypes.FindAll(t => t.VenueID == pVenueID))
				lType.RoomCount = mStore.Rooms.FindAll(r => r.VenueID == pVenueID && r.ProductTypeID == lType.ProductTypeID).Count;
		}

		/// <summary>A new room type gets its accommodation product type; a changed one keeps it.</summary>
		public bool SaveRoomType(byte[] pBuffer)
		{
			SdlRoomType lType = receive<SdlRoomType>(pBuffer);
			Lite2WebOwner lVenue = mStore.Owners.Find(o => o.Kind == "Venue" && o.ID == lType.VenueID);
			if (lVenue == null) return false;
			if (lType.RoomTypeID <= 0)
			{
				SdlProductType lProductType = new SdlProductType { ProductTypeID = nextID(mStore.ProductTypes, t => t.ProductTypeID), ChannelID = lVenue.ChannelID, VenueID = lType.VenueID, Type = "Accommodation", Taxed = true, Levy1Applied = true };
				mStore.ProductTypes.Add(lProductType);
				lType.ProductTypeID = lProductType.ProductTypeID;
				lType.RoomTypeID = nextID(mStore.RoomTypes, t => t.RoomTypeID);
				mStore.RoomTypes.Add(lType);
			}
			else
			{
				int lIndex = mStore.RoomTypes.FindIndex(t => t.RoomTypeID == lType.RoomTypeID);
				if (lIndex < 0) return false;
				mStore.RoomTypes[lIndex] = lType;
			}
			countRooms(lType.VenueID);
			save();
			return true;
		}

		/// <summary>Removes a venue's room type and its product type, unless rooms are still of that type.</summary>
		public bool DeleteRoomType(int pProductTypeID, int pVenueID)
		{
			if (mStore.Rooms.Exists(r => r.VenueID == pVenueID && r.ProductTypeID == pProductTypeID)) return false;
			if (mStore.RoomTypes.RemoveAll(t => t.VenueID == pVenueID && t.ProductTypeID == pProductTypeID) == 0) return false;
			mStore.ProductTypes.RemoveAll(t => t.ProductTypeID == pProductTypeID);
			save();
			return true;
		}

		/// <summary>Stores a room and the product it is sold as (named alike); a new room gets both.</summary>
		public bool SaveRoom(byte[] pBuffer)
		{
			SdlRoom lRoom = receive<SdlRoom>(pBuffer);
			if (lRoom.RoomID <= 0)
			{
				lRoom.ProductID = nextID(mStore.Products, p => p.ProductID);
				mStore.Products.Add(new SdlProduct { ProductID = lRoom.ProductID });
				lRoom.RoomID = nextID(mStore.Rooms, r => r.RoomID);
				mStore.Rooms.Add(lRoom);
			}
			else
			{
				int lIndex = mStore.Rooms.FindIndex(r => r.RoomID == lRoom.RoomID);
				if (lIndex < 0) return false;
				mStore.Rooms[lIndex] = lRoom;
			}
			SdlProduct lProduct = mStore.Products.Find(p => p.ProductID == lRoom.ProductID);
			if (lProduct != null)
			{
				lProduct.ProductTypeID = lRoom.ProductTypeID;
				lProduct.Code = lRoom.ProductName;
				lProduct.Description = lRoom.Description;
			}
			countRooms(lRoom.VenueID);
			save();
			return true;
		}

		/// <summary>Puts the venue's rooms in the order of the room ids given; LoadRooms lists them so.</summary>
		public bool SaveRoomSequence(int pVenueID, byte[] pBuffer)
		{
			List<int> lOrder = new List<int>(receive<int[]>(pBuffer));
			List<SdlRoom> lRooms = mStore.Rooms.FindAll(r => r.VenueID == pVenueID);
			if (lRooms.Exists(r => !lOrder.Contains(r.RoomID))) return false;
			lRooms.Sort((a, b) => lOrder.IndexOf(a.RoomID).CompareTo(lOrder.IndexOf(b.RoomID)));
			mStore.Rooms.RemoveAll(r => r.VenueID == pVenueID);
			mStore.Rooms.AddRange(lRooms);
			save();
			return true;
		}

		public bool SaveProduct(byte[] pBuffer)
		{
			SdlProduct lProduct = receive<SdlProduct>(pBuffer);
			if (!mStore.ProductTypes.Exists(t => t.ProductTypeID == lProduct.ProductTypeID)) return false;
			if (lProduct.ProductID <= 0)
			{
				lProduct.ProductID = nextID(mStore.Products, p => p.ProductID);
				mStore.Products.Add(lProduct);
			}
			else
			{
				int lIndex = mStore.Products.FindIndex(p => p.ProductID == lProduct.ProductID);
				if (lIndex < 0) return false;
				mStore.Products[lIndex] = lProduct;
			}
			save();
			return true;
		}

		/// <summary>Marks the venue's rate names with the ids given as bookable on the internet, the others not.</summary>
		public bool SaveInternetRates(int pVenueID, byte[] pBuffer)
		{
			List<int> lIDs = new List<int>(receive<int[]>(pBuffer));
			foreach (SdhRateName lRate in mStore.RateNames.FindAll(r => r.VenueID == pVenueID))
				lRate.IsInternet = lIDs.Contains(lRate.RateNameID);
			save();
			return true;
		}

		public bool ImportContacts(byte[] pBuffer)
		{
			foreach (SdlContact lContact in receive<SdlContact[]>(pBuffer))
				addNew(mStore.Contacts, lContact, c => c.Row_ContactID, (c, id) => c.ContactID = c.Row_ContactID = id, "Contact");
			save();
			return true;
		}

		public bool ImportAccounts(byte[] pBuffer)
		{
			foreach (SdlAccount lAccount in receive<SdlAccount[]>(pBuffer))
				addNew(mStore.Accounts, lAccount, a => a.Row_AccountID, (a, id) => a.Row_AccountID = id, "Account");
			save();
			return true;
		}
	}
}
