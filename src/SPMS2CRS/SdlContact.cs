/*
 * Holds a contact's details and builds display names from them. The constructor blanks every
 * string so callers can trim and join without null checks, though the name builders still guard
 * against null.
 */
using System;

namespace SPMS2CRS
{
    // A guest or contact person (SuhQuote data-binds its names, numbers and e-mail).
    [Serializable]
    public class SdlContact
    {
        public int ContactID;
        public int Row_ContactID;
        public string Title;
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string IdentityNumber;
        public string Nationality;
        public DateTime BirthDate;
        public DateTime AnniversaryDate;
        public string Address;
        public string AddressCity;
        public string AddressCode;
        public string AddressProvince;
        public string AddressCountry;
        public string TellHome;
        public string TellWork { get; set; }
        public string Cell { get; set; }
        public string FaxHome { get; set; }
        public string Email { get; set; }
        public string CarReg;
        public string UserText1;
        public string UserText2;
        public string CCardHolderName;
        public string CCardNumber;
        public int CCardExpMonth;
        public int CCardExpYear;
        public string CCardCVVCode;
        public string SpecialRequirements;
        public bool IsBlackListed;

        // A new contact: its texts empty, its dates not given (the database's smallest date).
        public SdlContact()
        {
            // GetFields returns only fields, so the six string properties are set separately on
            // the next line.
            foreach (System.Reflection.FieldInfo field in GetType().GetFields())
                if (field.FieldType == typeof(string)) field.SetValue(this, "");
            FirstName = LastName = TellWork = Cell = FaxHome = Email = "";
            // DateTime.MinValue lies below SqlDateTime's range, so this is the lowest date a SQL
            // datetime column can hold.
            BirthDate = AnniversaryDate = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        }

        public string getDisplayName()
        {
            // Null parts count as empty, so FirstName "Ann" and LastName null give "Ann" with no
            // trailing space.
            string name = ((FirstName ?? "").Trim() + " " + (LastName ?? "").Trim()).Trim();
            return name;
        }

        public string GetTitleNameSurname()
        {
            // Trimming after each join keeps missing parts from leaving double spaces: Title "Mr",
            // FirstName "" and LastName "Smith" give "Mr Smith".
            return (((Title ?? "").Trim() + " " + (FirstName ?? "").Trim()).Trim() + " " + (LastName ?? "").Trim()).Trim();
        }
    }
}
