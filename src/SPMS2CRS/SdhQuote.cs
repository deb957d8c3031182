using System;
using System.Collections.Generic;

namespace SPMS2CRS
{
    // A quote: rooms and products offered to a guest or account for a stay.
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
        public string GroupName;
        public string Remarks;
        public bool IsActive;
        public bool IsWaitlist;
        public DateTime DateCreated;
        public DateTime DateArrival;
        public DateTime DateDeparture;
        public List<SdhQuoteProduct> AccProducts;
        public List<SdhQuoteProduct> Products;

        public SdhQuote(int pQuoteID)
        {
            QuoteID = pQuoteID;
        }

        [Serializable]
        public class SdhQuoteProduct
        {
            public int ProductID;
            public bool Accommodation;
            public short Adults;
            public short Child1;
            public short Child2;
            public short Child3;
        }
    }
}
