// Stand-in for the CRS web service's database: the lists the service keeps, written to one file.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SPMS2CRS;

namespace Lite2Web
{
	/// <summary>Which channel and venue an item belongs to, for items that do not carry it themselves.</summary>
	[Serializable]
	public class Lite2WebOwner
	{
		public string Kind;
		public int ID;
		public int ChannelID;
		public int VenueID;
	}

	/// <summary>A reservation held by a user (open on his screen, or saved while his synchronisation is off); it is not synchronised until released.</summary>
	[Serializable]
	public class Lite2WebHold
	{
		public int ReservationID;
		public int UserID;
		public int LogInfoID;
		public DateTime HeldFrom;
	}

	/// <summary>A venue's listing on the vendor's booking network: its type and its lowest single and sharing rates.</summary>
	[Serializable]
	public class Lite2WebListing
	{
		public int VenueID;
		public string VenueType;
		public decimal SinglesFrom;
		public decimal SharingFrom;
	}

	/// <summary>A contact person of an account, in the account's order.</summary>
	[Serializable]
	public class Lite2WebAccountContact
	{
		public int AccountID;
		public int ContactID;
	}

	/// <summary>A rate name an account may book at.</summary>
	[Serializable]
	public class Lite2WebAccountRate
	{
		public int AccountID;
		public SdlAccount.AccountRateNames RateName;
	}

	[Serializable]
	public class Lite2WebStore
	{
		public List<Lite2WebOwner> Owners = new List<Lite2WebOwner>();
		public List<SdlChannel> Channels = new List<SdlChannel>();
		public List<SdlVenue> Venues = new List<SdlVenue>();
		public List<SdlUser> Users = new List<SdlUser>();
		public List<SdlCountry> Countries = new List<SdlCountry>();
		public List<SdlRoomType> RoomTypes = new List<SdlRoomType>();
		public List<SdlRoom> Rooms = new List<SdlRoom>();
		public List<SdlProductType> ProductTypes = new List<SdlProductType>();
		public List<SdlProduct> Products = new List<SdlProduct>();
		public List<SdhRateName> RateNames = new List<SdhRateName>();
		public List<SdlReferral> Referrals = new List<SdlReferral>();
		public List<SdContactText1> ContactTexts1 = new List<SdContactText1>();
		public List<SdContactText2> ContactTexts2 = new List<SdContactText2>();
		public List<SdReservationText> ReservationTexts = new List<SdReservationText>();
		public List<Lite2WebHold> Holds = new List<Lite2WebHold>();
		public List<SdhRate.RateValues> MonthRates = new List<SdhRate.RateValues>();
		public List<SdlAccount> Accounts = new List<SdlAccount>();
		public List<SdlContact> Contacts = new List<SdlContact>();
		public List<SdlReservation> Reservations = new List<SdlReservation>();
		public List<SdlTransaction> Transactions = new List<SdlTransaction>();
		public List<SdlInvoice> Invoices = new List<SdlInvoice>();
		public List<SdlAllocation> Allocations = new List<SdlAllocation>();
		public List<Lite2WebListing> Listings = new List<Lite2WebListing>();
		public List<Lite2WebAccountContact> AccountContacts = new List<Lite2WebAccountContact>();
		public List<Lite2WebAccountRate> AccountRates = new List<Lite2WebAccountRate>();
		/// <summary>The quotes and waitlist entries (none in Seed.xml: XmlSerializer cannot make an SdhQuote).</summary>
		[XmlIgnore] public List<SdhQuote> Quotes = new List<SdhQuote>();
		/// <summary>The quotes' room charges, a night each; Row_ReservationID is the quote's number.</summary>
		public List<SdlTransaction> QuoteTransactions = new List<SdlTransaction>();
		public List<SdlInvoice> VoidedInvoices = new List<SdlInvoice>();
	}
}
