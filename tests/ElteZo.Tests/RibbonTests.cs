/*
 * Drives the main window's ribbon. open signs in through TestStart.SignIn, builds SulMainForm and
 * shows it, and control finds ribbon parts by name beneath it. The tests check which screens the
 * commands open, using the titles Dialogs.Run reports, which buttons each channel kind keeps, and
 * how a user without admin rights is stopped.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SdlDefault;
using Xunit;

namespace ElteZo.Tests
{
	public class RibbonTests
	{
		/// <summary>
		/// First throws when no control has the name and the cast throws on a wrong type, so a
		/// renamed or retyped ribbon item fails at this lookup.
		/// </summary>
		static T control<T>(Control pParent, string pName) where T : Control
		{
			return (T)Dialogs.AllControls(pParent).First(c => c.Name == pName);
		}

		static SulMainForm open(int pChannel, int pVenue, int pUser)
		{
			TestStart.SignIn(pChannel, pVenue, pUser);
			SulMainForm lMain = new SulMainForm();
			lMain.Show();
			return lMain;
		}

		[Fact]
		public void TheRibbonsCommandsOpenTheirScreensAndLogOffClosesTheMainWindow()
		{
			SulMainForm lMain = open(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			Elegant.Ui.Ribbon lRibbon = control<Elegant.Ui.Ribbon>(lMain, "ribbon1");
			Assert.Contains(lMain.Controls.OfType<SulRibbon>(), r => r.Dock == DockStyle.Top);
			var lSeen = Dialogs.Run(() =>
			{
				control<Elegant.Ui.Button>(lMain, "buttonSearch").PerformClick();
				control<Elegant.Ui.Button>(lMain, "buttonPersonSearch").PerformClick();
				control<Elegant.Ui.Button>(lMain, "CancelledReservationsButton").PerformClick();
				lRibbon.CurrentTabPage = control<Elegant.Ui.RibbonTabPage>(lMain, "ribbonTabPageSetupAndAdmin");
				control<Elegant.Ui.Button>(lMain, "buttonTravelAgentsAndComp").PerformClick();
				ApplicationCommands.ButtonSilver.execute();
			});
			// Each reported string starts with the opened screen's title before its first colon,
			// so the four clicks must give four titles in click order, and the theme command adds
			// none.
			Assert.Equal(new[] { "Search Reservations", "Contact", "Cancelled Reservations", "Travel Agents & Companies" }, lSeen.Select(s => s.Substring(0, s.IndexOf(':'))));
			// Executing ButtonSilver sets the active user's ThemeSelected to 2.
			Assert.Equal(2, SdlCache.ActiveUser.ThemeSelected);
			lRibbon.CurrentTabPage = control<Elegant.Ui.RibbonTabPage>(lMain, "ribbonTabPageLogOF");
			// Selecting the log-off tab alone disposes the main window.
			Assert.True(lMain.IsDisposed);
		}

		[Fact]
		public void ALiteChannelKeepsItsVenueButtonsAndACrsChannelItsSynchronisingOnes()
		{
			Func<SulMainForm, string, bool> kept = (f, n) => Dialogs.AllControls(f).Any(c => c.Name == n);
			string[] lButtons = { "buttonUnAllocated", "buttonSynchronise", "buttonSyncStatus", "buttonRooms", "buttonInternetRealTime", "buttonWaitlist" };
			SulMainForm lMain = open(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			// Lite keeps only the rooms and internet real-time buttons from this list, while CRS
			// keeps the unallocated and two synchronising ones; neither keeps the waitlist.
			Assert.Equal(new[] { false, false, false, true, true, false }, lButtons.Select(n => kept(lMain, n)));
			Assert.Equal("Venue Settings", control<Elegant.Ui.Button>(lMain, "buttonCRSSettings").Text);
			lMain.Close();
			lMain = open(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			Assert.Equal(new[] { true, true, true, false, false, false }, lButtons.Select(n => kept(lMain, n)));
			Assert.Equal("CRS Settings", control<Elegant.Ui.Button>(lMain, "buttonCRSSettings").Text);
			lMain.Close();
		}

		[Fact]
		public void AUserWithoutAdminRightsIsRefusedSetupAndAdmin()
		{
			SulMainForm lMain = open(TestStart.LiteChannel, TestStart.LiteVenue, 3);
			Elegant.Ui.Ribbon lRibbon = control<Elegant.Ui.Ribbon>(lMain, "ribbon1");
			// User 3 is stopped with a single message as soon as the tab is selected, and the
			// settings button is disabled.
			var lSeen = Dialogs.Run(() => lRibbon.CurrentTabPage = control<Elegant.Ui.RibbonTabPage>(lMain, "ribbonTabPageSetupAndAdmin"));
			Assert.Equal(new[] { "Lordalia: You do not have Security settings for this function" }, lSeen);
			Assert.False(control<Elegant.Ui.Button>(lMain, "buttonCRSSettings").Enabled);
			lMain.Close();
		}
	}
}
