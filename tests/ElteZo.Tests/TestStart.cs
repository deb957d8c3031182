using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using ElteZo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElteZo.Tests
{
	/// <summary>Signs in as the program's start does, with the settings given, on a fresh copy of the seed data.</summary>
	static class TestStart
	{
		public const int LiteChannel = 1, LiteVenue = 1, LiteAdmin = 1, CrsChannel = 2, CrsVenue = 2, CrsAdmin = 2;

		/// <summary>
		/// Tests share these statics, hence the assembly-wide ban on parallel tests.
		/// </summary>
		public static void SignIn(int pChannel, int pVenue, int pUser)
		{
			// Clears all private static SdlCache fields so nothing cached by an earlier test
			// survives.
			foreach (FieldInfo lField in typeof(SdlCache).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
				lField.SetValue(null, null);
			foreach (FieldInfo lCommand in typeof(ApplicationCommands).GetFields()) // each ribbon adds its handlers to the static commands
				typeof(Elegant.Ui.Command).GetField("Executed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lCommand.GetValue(null), null);
			foreach (Type lType in new[] { typeof(SulSearchReservations), typeof(SulAllocForm), typeof(SulNewReservationWizzard), typeof(SulMoveReservationForm), typeof(SulGroupForm) }) // each calendar adds its handlers to their static events
				foreach (FieldInfo lEvent in lType.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
					lEvent.SetValue(null, null);
			// Settings are given as the program's start reads them. Each sign-in gets a new temp
			// folder.
			NameValueCollection lSettings = new NameValueCollection();
			lSettings["Channel"] = pChannel.ToString();
			lSettings["Venue"] = pVenue.ToString();
			lSettings["User"] = pUser.ToString();
			lSettings["LocalFolder"] = Path.Combine(Path.GetTempPath(), "ElteZoTests", Guid.NewGuid().ToString());
			// Start returns false when the sign-in fails.
			Assert.True(Program.Start(lSettings));
		}
	}
}
