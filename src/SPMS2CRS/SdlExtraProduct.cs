using System;

namespace SPMS2CRS
{
    // An extra product booked on an old (pre-transaction) reservation.
    [Serializable]
    public class SdlExtraProduct
    {
        public string Code;
        public string Type;
        public DateTime EffectiveDate;
        public decimal Price;
        public int Quantity;
    }
}
