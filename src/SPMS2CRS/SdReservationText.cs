using System;

namespace SPMS2CRS
{
    // A choice for a reservation's user text fields.
    [Serializable]
    public class SdReservationText
    {
        public int ReservationTextID;
        public string Name;
    }
}
