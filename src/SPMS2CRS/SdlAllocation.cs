using System;

namespace SPMS2CRS
{
    // A room allocated to a company for a period.
    [Serializable]
    public class SdlAllocation
    {
        public int AllocationID;
        public int VenueID;
        public int ProductID;
        public string RoomInfo;
        public string Company;
        public string Comment;
        public DateTime StartDate;
        public DateTime EndDate;
        public int ResetDays;
    }
}
