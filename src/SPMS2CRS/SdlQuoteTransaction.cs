using System;

namespace SPMS2CRS
{
    // A transaction on a quote: a reservation's transaction kept with the quote (its number in Row_ReservationID)
    // until the quote is reserved; SuhQuote hands them to the documents screen as transactions.
    [Serializable]
    public class SdlQuoteTransaction : SdlTransaction
    {
    }
}
