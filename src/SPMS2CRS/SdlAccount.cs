using System;

namespace SPMS2CRS
{
    // A company or tour operator account that books and pays for reservations.
    [Serializable]
    public class SdlAccount
    {
        public int Row_AccountID;
        public string CompanyName;
        public string Type;
        public string TaxNumber;
        public string PostalAddress;
        public string PostalAddresCity;
        public string PostalAddressCode;

        [Serializable]
        public class AccountRateNames
        {
            public int RateNameID;
            public bool IsDefault;
            public bool IsAuthorised;
        }
    }
}
