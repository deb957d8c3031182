using System;

namespace SPMS2CRS
{
    // A room (a product of a room type) at a venue.
    [Serializable]
    public class SdlRoom
    {
        public int RoomID;
        public int VenueID;
        /// <summary>
        /// SdlCache.GetProductID matches on trimmed ProductName and returns this ProductID.
        /// </summary>
        public int ProductID;
        public int ProductTypeID;
        public string ProductName;
        public string Description;
    }
}
