/*
 * Holds fields only; being [Serializable], it can be read from the service's BinaryFormatter
 * buffers.
 */
using System;

namespace SPMS2CRS
{
    // A room type at a venue.
    [Serializable]
    public class SdlRoomType
    {
        public int RoomTypeID;
        public int VenueID;
        public int ProductTypeID;
        public string ProductTypeName;
        public string ProductTypeDescription;
        public int MaxPax;
        public int RoomCount;
    }
}
