using System;

namespace SPMS2CRS
{
    // An invoice over a reservation's transactions, to an account or a contact.
    [Serializable]
    public class SdlInvoice
    {
        public int Row_ReservationID;
        public int ChannelID;
        public int VenueID;
        public int UserID;
        public int AccountID;
        public int ContactID;
        public DateTime DateCreated;
        public SdlTransaction[] Transactions;
    }
}
