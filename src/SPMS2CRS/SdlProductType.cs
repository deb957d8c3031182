using System;

namespace SPMS2CRS
{
    // A product type with its tax and levy flags.
    [Serializable]
    public class SdlProductType
    {
        public int ProductTypeID;
        public int ChannelID;
        public int VenueID;
        public string Type;
        public bool Taxed;
        public bool Levy1Applied;
        public bool Levy2Applied;
    }
}
