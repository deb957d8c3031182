using System;

namespace SPMS2CRS
{
    // Availability search results: venues with free rooms, and the free rooms of a venue.
    [Serializable]
    public class SdlVenues
    {
        [Serializable]
        public class AvailVenue
        {
            public int VenueID;
            public string Name;
            public string Province;
            public string City;
            public string VenueType;
            public string Website;
            public decimal SinglesFrom;
            public decimal SharingFrom;
        }

        [Serializable]
        public class availProd
        {
            public int ProductID;
            public string ProductName;
            public int ProductTypeID;
            public string ProductTypeName;
        }
    }
}
