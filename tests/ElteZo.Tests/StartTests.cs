/*
 * Checks that signing in with Lite or CRS settings leaves AppConfig, the SdlCache lists and the
 * main form caption matching the seed data. Each test signs in first, because TestStart.SignIn
 * clears SdlCache's static fields and the static handlers, and the tests run one at a time.
 */
using System.Linq;
using SdlDefault;
using SPMS2CRS;
using Xunit;

namespace ElteZo.Tests
{
	public class StartTests
	{
		[Fact]
		public void LiteSettingsSignInTheUserAtTheLiteVenue()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			Assert.True(AppConfig.active);
			Assert.True(AppConfig.ActiveChannel.IsLiteChannel);
			Assert.Equal(TestStart.LiteChannel, AppConfig.ChannelID);
			Assert.Equal(TestStart.LiteVenue, AppConfig.ActiveVenueID);
			Assert.Equal(TestStart.LiteAdmin, SdlCache.ActiveUser.UserID);
			Assert.Equal("Lordalia Lite - Seaview Guest House", new SulMainForm().Text);
		}

		[Fact]
		public void CrsSettingsSignInTheUserAtOneOfTheChannelsVenues()
		{
			// Venue 3 is one of the CRS channel's two venues, 2 and 3, as the venue list assertion
			// below shows.
			TestStart.SignIn(TestStart.CrsChannel, 3, TestStart.CrsAdmin);
			Assert.False(AppConfig.ActiveChannel.IsLiteChannel);
			Assert.Equal(3, AppConfig.ActiveVenueID);
			Assert.Equal(new[] { 2, 3 }, SdlCache.Venues.Select(v => v.VenueID).ToArray());
			Assert.Equal("Lordalia - Lordalia Central Reservations", new SulMainForm().Text);
		}

		[Fact]
		public void CacheReadsTheActiveVenuesRoomsAndProductsThroughTheService()
		{
			TestStart.SignIn(TestStart.LiteChannel, TestStart.LiteVenue, TestStart.LiteAdmin);
			Assert.Equal("Seaview Guest House", SdlCache.Venues.Single().Name);
			Assert.Equal(new[] { "Room 1", "Room 2", "Room 3" }, SdlCache.Rooms.Select(r => r.ProductName).ToArray());
			Assert.Equal(new[] { "Double", "Family" }, SdlCache.RoomTypes.Select(r => r.ProductTypeName).ToArray());
			Assert.Equal("Breakfast", SdlCache.GetProductName(8));
			Assert.Equal(3, SdlCache.GetProductID("Room 3"));
			// Rooms[2] is the third room, Room 3, and its type resolves to Family.
			Assert.Equal("Family", SdlCache.GetRoomTypeName(SdlCache.Rooms[2].ProductTypeID));
		}

		[Fact]
		public void ChangingTheCrsVenueReloadsItsRooms()
		{
			TestStart.SignIn(TestStart.CrsChannel, TestStart.CrsVenue, TestStart.CrsAdmin);
			Assert.Equal(new[] { "Chalet A", "Chalet B" }, SdlCache.Rooms.Select(r => r.ProductName).ToArray());
			// Switching from venue 2 to venue 3 replaces the chalets with that venue's tents, and
			// product 10 then resolves.
			SdlCache.SetActiveVenue(3);
			Assert.Equal(new[] { "Tent 1", "Tent 2" }, SdlCache.Rooms.Select(r => r.ProductName).ToArray());
			Assert.Equal("Game Drive", SdlCache.GetProductName(10));
		}
	}
}
