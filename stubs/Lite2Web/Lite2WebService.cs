// Stand-in for the CRS web service (LITE2WEB) that the program talks to: it runs in-process, keeps its
// lists in a Lite2WebStore written with BinaryFormatter to Lite2Web.dat under AppConfig.LocalFolder after
// each change, and starts from the seed data in Seed.xml when there is no such file yet.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using SPMS2CRS;

namespace Lite2Web
{
	public partial class Lite2WebService
	{
		private string mFile;
		private Lite2WebStore mStore;

		public Lite2WebService(string pFolder)
		{
			Directory.CreateDirectory(pFolder);
			mFile = Path.Combine(pFolder, "Lite2Web.dat");
			if (File.Exists(mFile))
				using (FileStream lStream = File.OpenRead(mFile))
					mStore = (Lite2WebStore)new BinaryFormatter().Deserialize(lStream);
			else
				using (Stream lStream = typeof(Lite2WebService).Assembly.GetManifestResourceStream("Lite2Web.Seed.xml"))
					mStore = (Lite2WebStore)new XmlSerializer(typeof(Lite2WebStore)).Deserialize(lStream);
			listenSurveyReset();
		}

		private void save()
		{
			using (FileStream lStream = File.Create(mFile))
				new BinaryFormatter().Serialize(lStream, mStore);
		}

		private static bool send(object pData, ref byte[] pBuffer)
		{
			if (pData == null || (pData is Array && ((Array)pData).Length == 0)) return false;
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, pData);
			pBuffer = lStream.ToArray();
			return true;
		}

		private static T receive<T>(byte[] pBuffer)
		{
			return (T)new BinaryFormatter().Deserialize(new MemoryStream(pBuffer));
		}

		private static int nextID<T>(List<T> pList, Func<T, int> pID)
		{
			int lMax = 0;
			foreach (T lItem in pList) lMax = Math.Max(lMax, pID(lItem));
			return lMax + 1;
		}

		/// <summary>A venue's item when a venue is named, else the channel's.</summary>
		private bool owned(string pKind, int pID, int pChannelID, int pVenueID)
		{
			return mStore.Owners.Exists(o => o.Kind == pKind && o.ID == pID && (pVenueID > 0 ? o.VenueID == pVenueID : o.ChannelID == pChannelID));
		}

		private void own(string pKind, int pID, int pChannelID, int pVenueID)
		{
			if (!mStore.Owners.Exists(o => o.Kind == pKind && o.ID == pID))
				mStore.Owners.Add(new Lite2WebOwner { Kind = pKind, ID = pID, ChannelID = pChannelID, VenueID = pVenueID });
		}

		private List<int> channelVenueIDs(int pChannelID)
		{
			return mStore.Owners.FindAll(o => o.Kind == "Venue" && o.ChannelID == pChannelID).ConvertAll(o => o.ID);
		}

		public bool LoadChannel(int pChannelID, ref byte[] pBuffer)
		{
			return send(mStore.Channels.Find(c => c.ChannelID == pChannelID), ref pBuffer);
		}

		public bool LoadUser(int pUserID, int pChannelID, ref byte[] pBuffer)
		{
			return send(owned("User", pUserID, pChannelID, -1) ? mStore.Users.Find(u => u.UserID == pUserID) : null, ref pBuffer);
		}

		public bool LoadVenue(int pVenueID, ref byte[] pBuffer)
		{
			return send(mStore.Venues.Find(v => v.VenueID == pVenueID), ref pBuffer);
		}

		public bool LoadChannelVenues(int pChannelID, ref byte[] pBuffer)
		{
			List<int> lIDs = channelVenueIDs(pChannelID);
			return send(mStore.Venues.FindAll(v => lIDs.Contains(v.VenueID)).ToArray(), ref pBuffer);
		}

		public bool LoadRooms(int pVenueID, ref byte[] pBuffer)
		{
			return send(mStore.Rooms.FindAll(r => r.VenueID == pVenueID).ToArray(), ref pBuffer);
		}

		public bool LoadRoomTypes(int pVenueID, ref byte[] pBuffer)
		{
			return send(mStore.RoomTypes.FindAll(r => r.VenueID == pVenueID).ToArray(), ref pBuffer);
		}

		private bool productTypeOf(SdlProductType pType, int pChannelID, int pVenueID)
		{
			return pVenueID > 0 ? pType.VenueID == pVenueID : (pType.ChannelID == pChannelID || channelVenueIDs(pChannelID).Contains(pType.VenueID));
		}

		public bool LoadProductTypes(int pChannelID, int pVenueID, ref byte[] pBuffer)
		{
			return send(mStore.ProductTypes.FindAll(t => productTypeOf(t, pChannelID, pVenueID)).ToArray(), ref pBuffer);
		}

		public bool LoadProducts(int pChannelID, int pVenueID, ref byte[] pBuffer)
		{
			return send(mStore.Products.FindAll(p => mStore.ProductTypes.Exists(t => t.ProductTypeID == p.ProductTypeID && productTypeOf(t, pChannelID, pVenueID))).ToArray(), ref pBuffer);
		}

		public bool SaveProductType(byte[] pBuffer)
		{
			SdlProductType lType = receive<SdlProductType>(pBuffer);
			if (lType.ProductTypeID <= 0) lType.ProductTypeID = nextID(mStore.ProductTypes, t => t.ProductTypeID);
			mStore.ProductTypes.RemoveAll(t => t.ProductTypeID == lType.ProductTypeID);
			mStore.ProductTypes.Add(lType);
			save();
			return true;
		}

		public bool LoadReferrals(int pChannelID, int pVenueID, ref byte[] pBuffer)
		{
			return send(mStore.Referrals.FindAll(r => owned("Referral", r.ReferralID, pChannelID, pVenueID)).ToArray(), ref pBuffer);
		}

		public bool GetContactText1(int pChannelID, int pVenueID, ref byte[] pBuffer)
		{
			return send(mStore.ContactTexts1.FindAll(t => owned("ContactText1", t.ContactText1ID, pChannelID, pVenueID)).ToArray(), ref pBuffer);
		}

		public bool GetContactText2(int pChannelID, int pVenueID, ref byte[] pBuffer)
		{
			return send(mStore.ContactTexts2.FindAll(t => owned("ContactText2", t.ContactText2ID, pChannelID, pVenueID)).ToArray(), ref pBuffer);
		}

		public bool GetReservationTexts(int pChannelID, int pVenueID, ref byte[] pBuffer)
		{
			return send(mStore.ReservationTexts.FindAll(t => owned("ReservationText", t.ReservationTextID, pChannelID, pVenueID)).ToArray(), ref pBuffer);
		}

		public bool DownloadRates(int pVenueID, int pChannelID, ref byte[] pBuffer)
		{
			return send(mStore.RateNames.FindAll(r => r.VenueID == pVenueID).ToArray(), ref pBuffer);
		}

		public bool DownloadCountries(ref byte[] pBuffer)
		{
			return send(mStore.Countries.ToArray(), ref pBuffer);
		}

		public void RemoveUserReservationExist(int pUserID)
		{
			if (mStore.Holds.RemoveAll(h => h.UserID == pUserID) > 0) save();
		}
	}
}
