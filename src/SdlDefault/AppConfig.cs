using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using SPMS2CRS;

namespace SdlDefault
{
	/// <summary>
	///     The running program's configuration: the service, the signed-in channel and venue, the local folder.
	/// </summary>
	public class AppConfig
	{
		public struct ComboBoxItem
		{
			public int ID;
			public string DisplayText;

			public override string ToString()
			{
				return DisplayText;
			}
		}

		/// <summary>Statuses beyond the five of the status combos (0 provisional to 4 active out).</summary>
		public enum ReservationState { AwaitingPayment = 5, BalanceBTF = 6 }

		public static bool active = false;
		public static Lite2Web.Lite2WebService LITE2WEB;
		public static Lite2Web.Pms2WebService PMS2WEB;
		public static SdlChannel ActiveChannel;
		public static SdlVenue ActiveVenue;
		public static string LocalFolder = "";
		public static string WebAddress = "";

		public static int ActiveVenueID
		{
			get { return ActiveVenue == null ? -1 : ActiveVenue.VenueID; }
		}

		public static int ChannelID
		{
			get { return ActiveChannel == null ? -1 : ActiveChannel.ChannelID; }
		}

		/// <summary>A stay that has begun is in the venue's hands.</summary>
		public static bool IsLockedByPMS(DateTime pDateArrival)
		{
			return pDateArrival.Date < DateTime.Today;
		}

		/// <summary>A reservation the venue made stays with the venue until it is unlocked into this channel.</summary>
		public static bool IsLockedByPMS(SdlReservation pRes)
		{
			return pRes.FromPMS() && pRes.ChannelID != ChannelID;
		}

		private static string recentFile(int pUserID)
		{
			return Path.Combine(LocalFolder, "RecentFolios" + pUserID + ".txt");
		}

		public static void addRecentFolio(int pFolio, int pVenueID, string pFirstName, string pLastName, int pUserID)
		{
			ArrayList lFolios = getRecentFolios(pUserID);
			string lPrefix = pFolio + " - " + pVenueID + " - ";
			for (int i = lFolios.Count - 1; i >= 0; i--)
				if (((string)lFolios[i]).StartsWith(lPrefix)) lFolios.RemoveAt(i);
			lFolios.Insert(0, lPrefix + (pFirstName + " " + pLastName).Trim());
			if (lFolios.Count > 10) lFolios.RemoveRange(10, lFolios.Count - 10);
			File.WriteAllLines(recentFile(pUserID), (string[])lFolios.ToArray(typeof(string)));
		}

		public static ArrayList getRecentFolios(int pUserID)
		{
			ArrayList lFolios = new ArrayList();
			if (File.Exists(recentFile(pUserID))) lFolios.AddRange(File.ReadAllLines(recentFile(pUserID)));
			return lFolios;
		}

		public static bool unzipFile(string pFile, string pPathTo)
		{
			try
			{
				using (ZipArchive lZip = ZipFile.OpenRead(pFile))
					foreach (ZipArchiveEntry lEntry in lZip.Entries)
						if (lEntry.Name.Length > 0) lEntry.ExtractToFile(Path.Combine(pPathTo, lEntry.Name), true);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
