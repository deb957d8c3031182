/*
 * Holds one transaction as public fields: the reservation, channel, venue, user, invoice and
 * product it belongs to, its type ids, flags, dates and money amounts.
 */
using System;

namespace SPMS2CRS
{
    // A charge, payment or refund on a reservation.
    [Serializable]
    public class SdlTransaction
    {
        public int TransactionID;
        public int Row_ReservationID;
        public int ChannelID;
        public int VenueID;
        public int UserID;
        public int InvoiceID;
        public int ProductID;
        public int ExpenseTypeID;
        public int PaymentTypeID;
        public bool IsAccommodation;
        public bool IsProduct;
        public bool IsCancelled;
        public bool OnAccount;
        public bool OnInvoice;
        public DateTime DateEffective;
        public DateTime BankDate;
        public string Comments;
        public short Quantity;
        public decimal UnitPrice;
        public decimal Amount;
        public decimal Tax;
        public decimal Levy1Total;
        public decimal Levy2Total;

        /// <summary>
        /// Derived, not stored: for example Levy1Total 10.50 and Levy2Total 4.25 give 14.75.
        /// </summary>
        public decimal LevyTotal
        {
            get { return Levy1Total + Levy2Total; }
        }

        public static string GetPaymentTypeText(int pPaymentTypeID)
        {
            // Ids 1 to 4 have names; any other id, 0 and negatives included, gives the generic
            // "Payment".
            switch (pPaymentTypeID)
            {
                case 1: return "Cash";
                case 2: return "Credit Card";
                case 3: return "Cheque";
                case 4: return "Direct Deposit";
                default: return "Payment";
            }
        }

        /// <summary>
        /// A smaller record for CRS reports; unlike the outer class it carries a creation date,
        /// mDateCreated.
        /// </summary>
        [Serializable]
        public class CRSreportInfo
        {
            public int VenueID;
            public int mRow_ReservationID;
            public string mComments;
            public decimal mTax;
            public decimal mAmount;
            public DateTime mDateEffective;
            public DateTime mBankDate;
            public DateTime mDateCreated;
        }
    }
}
