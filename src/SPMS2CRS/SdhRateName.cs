using System;

namespace SPMS2CRS
{
    // A named rate (month rate or package) of a venue.
    [Serializable]
    public class SdhRateName
    {
        public int RateNameID;
        public int ChannelID;
        public int VenueID;
        public string Name;
        public string Description;
        public bool IsActive;
        public bool IsMonthRate;
        public bool IsPackage;
        public bool IsInternet;
        public bool ConfOnlyRate;
        public bool HasChanged;
    }
}
