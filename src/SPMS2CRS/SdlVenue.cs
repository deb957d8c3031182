/*
 * Holds one venue's details and settings as public fields with no logic of their own: registration
 * numbers, contact data, physical and postal addresses, reservation and invoice texts, tax and two
 * levies, deposit rules, bank details, and the switches and sign-in fields of several guest survey
 * and mailing services.
 */
using System;

namespace SPMS2CRS
{
    // A venue (hotel) and its settings.
    [Serializable]
    public class SdlVenue
    {
        public int VenueID;
        public string Name;
        public int DefaultRateNameID;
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
        /// <summary>
        /// Countries are kept as ids here and in PostalCountryID, while DefaultCountry below is
        /// text.
        /// </summary>
        public int PhysicalCountryID;
        public string PostalAddress;
        public string PostalCity;
        public string PostalCode;
        public string PostalProv;
        public int PostalCountryID;
        public string DefaultCountry;
        /// <summary>
        /// Arrival and departure times are plain strings, so nothing here checks their form.
        /// </summary>
        public string TimeArrive;
        public string TimeDepart;
        public string ReservationText1;
        public string ReservationText2;
        public string ReservationText3;
        public string ReservationText4;
        public string Child1Text;
        public string Child2Text;
        public string Child3Text;
        public string ContactText1Label;
        public string ContactText2Label;
        public bool UseTax;
        public string TaxName;
        /// <summary>
        /// Tax and levy percentages are float, while SdlTransaction keeps money as decimal; C# has
        /// no implicit conversion between the two, so applying a percentage to an amount needs an
        /// explicit cast.
        /// </summary>
        public float TaxPercentage;
        public string CRSLITECurrencySymbol;
        public string Levy1Name;
        public float Levy1Percentage;
        /// <summary>
        /// Each levy has its own name, percentage and rate type, and a flag further down says
        /// whether it also applies to package extras.
        /// </summary>
        public int Levy1RateType;
        public string Levy2Name;
        public float Levy2Percentage;
        public int Levy2RateType;
        public bool ApplyLevy1OnPackageExtras;
        public bool ApplyLevy2OnPackageExtras;
        public int DepositDueDays;
        public bool DepositDueFromDateCreated;
        public float ConfirmationDepositPercentage;
        public bool AllowInvoiceCancel;
        public bool InvoiceSummaryDisplayed;
        public string WebCancellationPolicy;
        /// <summary>
        /// Invoice and pro forma documents have matching settings: a header, a message, whether
        /// banking details are shown and a cancel flag.
        /// </summary>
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
        public string SurveyEmailAddress;
        public bool GuestRevuActive;
        public bool SurveyManualControlActive;
        public bool MajesticActive;
        public bool RevinateActive;
        public string RevinateUsername;
        public string RevinatePassword;
        public bool eGuestSurvActive;
        public int eGuestSurvUserID;
        public string eGuestSurvPassword;
        public int eGuestSurvEstID;
        public bool EverlyticActive;
        public string EverlyticUserName;
        public string EverlyticAPIKey;
    }
}
