using System;

namespace SPMS2CRS
{
    // A transaction on a quote.
    [Serializable]
    public class SdlQuoteTransaction
    {
        public int TransactionID;
        public int ProductID;
        public decimal LevyTotal;
    }
}
