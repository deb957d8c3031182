using System;

namespace SPMS2CRS
{
    // An extra product booked on a reservation: as old (pre-transaction) reservations list them, or as the product dialog gives one.
    [Serializable]
    public class SdlExtraProduct
    {
        public int ProductID;
        public string Code;
        public string Description;
        public string Type;
        public DateTime EffectiveDate;
        public decimal Price;
        public int Quantity;
    }
}
