/*
 * Carries one channel's settings as plain serializable fields, with no logic. They cover invoice
 * identity and registration numbers, and admin phone, fax and e-mail. There are physical and
 * postal addresses, each with a country id, and default arrival and departure times. It also holds
 * labels for four reservation texts and two contact texts, deposit terms, and invoice and pro
 * forma headers, messages and flags. Bank details come last.
 */
using System;

namespace SPMS2CRS
{
    // A reservation channel (Lite: one venue; CRS: several) and its settings.
    [Serializable]
    public class SdlChannel
    {
        public int ChannelID;
        public bool IsLiteChannel;
        public bool IsWhitelabel;
        public string CompanyInvoiceName;
        public string CompanyRegNo;
        public string VATRegNo;
        public string Website;
        public string AdminEmail;
        public string AdminFax;
        public string AdminTell;
        public string AdminCell;
        public string PhysicalAddress;
        public string PhysicalCity;
        public string PhysicalCode;
        public string PhysicalProv;
        public int PhysicalCountryID;
        public string PostalAddress;
        public string PostalCity;
        public string PostalCode;
        public string PostalProv;
        public int PostalCountryID;
        public string DefaultCountry;
        public string TimeArrive;
        public string TimeDepart;
        public string ReservationText1;
        public string ReservationText2;
        public string ReservationText3;
        public string ReservationText4;
        public string ContactText1Label;
        public string ContactText2Label;
        public int DepositDueDays;
        public bool DepositDueFromDateCreated;
        /// <summary>
        /// Stored as a float percentage, like DepositPerc on SdlReservation, while amounts
        /// elsewhere are decimal.
        /// </summary>
        public float ConfirmationDepositPercentage;
        public bool AllowInvoiceCancel;
        public bool InvoiceSummaryDisplayed;
        public string CancellationPolicy;
        public string InvoiceHeader;
        public string ProFormaHeader;
        public string LevyHeading;
        public string InvoiceMessage;
        public string ProFormaMessage;
        public bool InvoiceBanking;
        public bool ProFormaBanking;
        public bool InvoiceCancel;
        public bool ProFormaCancel;
        public string BankName;
        public string BankBranchName;
        public string BankBranchCode;
        public string BankAccountHolder;
        public string BankAccountNumber;
        public string BankSwiftCode;
    }
}
