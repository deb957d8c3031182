using System;
using System.Collections.Generic;

namespace SPMS2CRS
{
    // A quote (or waitlist entry): rooms and products offered to a guest or account for a stay.
    [Serializable]
    public class SdhQuote
    {
        public int QuoteID;
        public int VenueID;
        public int UserID;
        public int ContactID;
        public int BookedByContactID;
        public int OtherAccID;
        public int RateNameID;
        public int CustomRateID;
        public int ReferralID;
        public string GroupName { get; set; }
        public string Remarks { get; set; }
        public bool IsActive { get; set; }
        public bool IsWaitlist;
        public DateTime DateCreated;
        public DateTime DateArrival;
        public DateTime DateDeparture;
        public List<SdhQuoteProduct> AccProducts;
        public List<SdhQuoteProduct> Products;

        // A new quote: active, created now, for tonight, with no guest, account, rate or rooms yet.
        public SdhQuote(int pQuoteID)
        {
            QuoteID = pQuoteID;
            ContactID = BookedByContactID = OtherAccID = RateNameID = CustomRateID = ReferralID = UserID = -1;
            GroupName = Remarks = "";
            IsActive = true;
            DateCreated = DateTime.Now;
            DateArrival = DateTime.Today;
            DateDeparture = DateTime.Today.AddDays(1);
        }

        [Serializable]
        public class SdhQuoteProduct
        {
            public int ProductID;
            public bool Accommodation = true;
            public short Adults;
            public short Child1;
            public short Child2;
            public short Child3;
        }
    }
}
