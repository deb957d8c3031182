/*
 * Starts the program. Main merges the App.config settings with Key=Value command-line arguments,
 * and Start builds the service objects. Start then loads the channel, venue and user through them
 * into AppConfig and SdlCache before the main window runs. Each step depends on the one before:
 * the channel must load, the venue must be one of that channel's venues, and the user must load
 * for that channel. The first step that fails shows a message, and the window is not opened.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	static class Program
	{
		/// <summary>
		///     Reads the settings (App.config, then Key=Value arguments), signs the settings' user in and runs the main window.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			NameValueCollection lSettings = new NameValueCollection(ConfigurationManager.AppSettings);
			foreach (string lArg in args)
				if (lArg.IndexOf('=') > 0) lSettings[lArg.Substring(0, lArg.IndexOf('='))] = lArg.Substring(lArg.IndexOf('=') + 1);
			if (Start(lSettings))
				Application.Run(new SulMainForm());
		}

		/// <summary>
		///     Connects to the service, loads the settings' channel, venue and user through it and sets them active.
		/// </summary>
		public static bool Start(NameValueCollection pSettings)
		{
			AppConfig.LocalFolder = pSettings["LocalFolder"];
			if (String.IsNullOrEmpty(AppConfig.LocalFolder))
				AppConfig.LocalFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ElteZo");
			AppConfig.WebAddress = pSettings["WebAddress"];
			AppConfig.LITE2WEB = new Lite2Web.Lite2WebService(AppConfig.LocalFolder);
			AppConfig.PMS2WEB = new Lite2Web.Pms2WebService(AppConfig.LITE2WEB);

			// Convert.ToInt32 gives 0 for a missing setting and throws on text that is not a
			// number.
			int lChannelID = Convert.ToInt32(pSettings["Channel"]), lVenueID = Convert.ToInt32(pSettings["Venue"]), lUserID = Convert.ToInt32(pSettings["User"]);
			byte[] lBuffer = null;
			if (!AppConfig.LITE2WEB.LoadChannel(lChannelID, ref lBuffer))
				return refuse("Channel " + lChannelID + " is not known to " + AppConfig.WebAddress + ".");
			AppConfig.ActiveChannel = (SdlChannel)deserialize(lBuffer);
			AppConfig.ActiveVenue = null;
			// If several venues carry the ID, the last one wins; a failed load leaves ActiveVenue
			// null and ends at the refusal below.
			if (AppConfig.LITE2WEB.LoadChannelVenues(lChannelID, ref lBuffer))
				foreach (SdlVenue lVenue in (SdlVenue[])deserialize(lBuffer))
					if (lVenue.VenueID == lVenueID) AppConfig.ActiveVenue = lVenue;
			if (AppConfig.ActiveVenue == null)
				return refuse("Venue " + lVenueID + " is not a venue of channel " + lChannelID + ".");
			if (!AppConfig.LITE2WEB.LoadUser(lUserID, lChannelID, ref lBuffer))
				return refuse("User " + lUserID + " may not sign in to channel " + lChannelID + ".");
			SdlCache.ActiveUser = (SdlUser)deserialize(lBuffer);
			AppConfig.active = true;
			return true;
		}

		private static object deserialize(byte[] pBuffer)
		{
			return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new SdlDataBinder() }.Deserialize(new MemoryStream(pBuffer));
		}

		private static bool refuse(string pMessage)
		{
			MessageBox.Show(pMessage, "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			return false;
		}
	}
}
