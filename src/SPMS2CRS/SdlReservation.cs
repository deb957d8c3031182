/*
 * Carries a reservation's data as serializable fields and keeps its contact list and main contact
 * in step. The add and remove methods rebuild the Contacts array and adjust CRSContactID, which
 * GetMainContact reads. Static helpers map status ids 0 to 4 to a name and to back and fore
 * colours. ResetSurveyReservations raises an event with a venue id. The nested classes are flat
 * records.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SPMS2CRS
{
    // A room reservation (folio) with its guests, rates and status.
    [Serializable]
    public class SdlReservation
    {
        public int Row_ReservationID;
        public int ReservationID;
        public int ChannelID;
        public int VenueID;
        public int ProductID;
        public int ProductTypeID;
        public string ProductTypeName;
        public int RateNameID;
        /// <summary>
        /// Holds one of the codes 0 to 4 mapped by the status helpers below; any other value shows
        /// as Unknown on white.
        /// </summary>
        public int ReservationStatusID;
        public bool IsActive;
        public bool IsInvoiced;
        public bool IsTempStorage;
        public bool NoShow;
        public bool NoMove;
        public bool WebUpdated;
        public string WebResNumber;
        public DateTime DateArrival;
        public DateTime DateDeparture;
        public string TimeArive;
        public string TimeDepart;
        public short Adults;
        public short Child1;
        public short Child2;
        public short Child3;
        /// <summary>
        /// May be null or empty. CRSContactID names the main contact by Row_ContactID, and 0 means
        /// none.
        /// </summary>
        public SdlContact[] Contacts;
        public int CRSContactID;
        public string BookedByName;
        public string BookedByContactPerson;
        public string BookedByTell;
        public string PayByName;
        public string InternationalGroundHandler;
        public string GroupName;
        public int GroupFolio;
        public int CRS_GroupID;
        public int CRS_GlobalGroupID;
        public bool ChargeMasterRoom;
        public bool CRS_MustBeCanceled;
        public DateTime CancelAmendedDate;
        public string CancelReason;
        public string CancelUser;
        public string CreatedBy;
        public DateTime CreatedOn;
        public string Remarks;
        public string Referral;
        public string Voucher;
        public string MarketCode;
        public float DepositPerc;
        public decimal RatePerNight;
        public decimal PricePerDaySingle;
        public decimal PricePerDaySharing;
        public decimal PricePerDayExtraAdult;
        public decimal PricePerDayChild1;
        public decimal PricePerDayChild2;
        public decimal PricePerDayChild3;
        public decimal PricePerDayUnit;
        public decimal BalanceGuest;
        public decimal BalanceCompany;
        public decimal BalanceTotal;
        public string Payment1Type;
        public decimal Payment1Amount;
        public DateTime Payment1BankDate;
        public string Payment2Type;
        public decimal Payment2Amount;
        public DateTime Payment2BankDate;
        public SdlExtraProduct[] ExtraProducts;
        public string ReservationText1;
        public string ReservationText2;
        public string ReservationText3;
        public string ReservationText4;
        public bool SurveyUploaded;
        public bool SurveyManualControl;

        /// <summary>
        /// The event is static, so every subscriber hears resets for all venues and must filter by
        /// the id it is given.
        /// </summary>
        public static event Action<int> SurveyResetRequested;

        // A new reservation: active, made now, at a custom rate (-1) until a rate name is chosen, its texts empty.
        public SdlReservation()
        {
            // Reflection blanks each public string field of this class; strings inside the
            // Contacts and ExtraProducts elements are left to those types.
            foreach (System.Reflection.FieldInfo field in GetType().GetFields())
                if (field.FieldType == typeof(string)) field.SetValue(this, "");
            IsActive = true;
            CreatedOn = DateTime.Now;
            RateNameID = -1;
        }

        public static void ResetSurveyReservations(int pVenueID)
        {
            // Copying the handler first means an unsubscribe between the check and the call cannot
            // leave a null delegate to invoke; with no subscribers nothing happens.
            Action<int> handler = SurveyResetRequested;
            if (handler != null) handler(pVenueID);
        }

        public static string getStatusTextLong(int pStatusID)
        {
            switch (pStatusID)
            {
                case 0: return "Provisional";
                case 1: return "Confirmed";
                case 2: return "In House";
                case 3: return "Checked Out";
                case 4: return "Active Out";
                default: return "Unknown";
            }
        }

        /// <summary>
        /// Pairs with getStatusForeColor: the dark backs of statuses 2, 3 and 4 get white text, the
        /// rest black.
        /// </summary>
        public static Color getStatusBackColor(int pStatusID)
        {
            switch (pStatusID)
            {
                case 0: return Color.Yellow;
                case 1: return Color.LimeGreen;
                case 2: return Color.RoyalBlue;
                case 3: return Color.Gray;
                case 4: return Color.Red;
                default: return Color.White;
            }
        }

        public static Color getStatusForeColor(int pStatusID)
        {
            switch (pStatusID)
            {
                case 2:
                case 3:
                case 4: return Color.White;
                default: return Color.Black;
            }
        }

        public bool FromPMS()
        {
            // True only for a positive ReservationID, so 0 or a negative id counts as not from the
            // PMS.
            return ReservationID > 0;
        }

        public bool AccountPays()
        {
            // Blank or "<Guest>" after trimming means the guest pays, so " <Guest> " gives false
            // and any other name, such as "Travel Desk", gives true.
            return PayByName != null && PayByName.Trim() != "" && PayByName.Trim() != "<Guest>";
        }

        public SdlContact GetMainContact()
        {
            // The blank contact returned for an empty list is not stored, so edits to it do not
            // reach the reservation.
            if (Contacts == null || Contacts.Length == 0) return new SdlContact();
            foreach (SdlContact contact in Contacts)
            {
                if (contact != null && contact.Row_ContactID == CRSContactID) return contact;
            }
            // If no entry matches CRSContactID, the first entry is taken as the main contact.
            return Contacts[0] ?? new SdlContact();
        }

        public void addContact(SdlContact pContact)
        {
            if (pContact == null) return;
            // The array is rebuilt on each add. The first contact added to an empty list becomes
            // the main one, and later adds leave CRSContactID alone. The same id can be added
            // twice.
            List<SdlContact> list = Contacts == null ? new List<SdlContact>() : new List<SdlContact>(Contacts);
            list.Add(pContact);
            Contacts = list.ToArray();
            if (Contacts.Length == 1) CRSContactID = pContact.Row_ContactID;
        }

        public void addContact(int pContactID)
        {
            SdlContact contact = new SdlContact();
            // Both ids take the given value so the contact can be matched and removed by
            // Row_ContactID.
            contact.ContactID = pContactID;
            contact.Row_ContactID = pContactID;
            addContact(contact);
        }

        public void removeContact(int pContactID)
        {
            if (Contacts == null) return;
            List<SdlContact> list = new List<SdlContact>(Contacts);
            // Removes every entry with that id, so both copies of a twice-added contact go; null
            // entries are kept.
            list.RemoveAll(c => c != null && c.Row_ContactID == pContactID);
            Contacts = list.ToArray();
            // If the main contact is removed, the first remaining one takes over, or 0 is set when
            // none remain.
            if (CRSContactID == pContactID) CRSContactID = Contacts.Length > 0 ? Contacts[0].Row_ContactID : 0;
        }

        public void clearContacts()
        {
            // An empty array, not null, with CRSContactID 0, the same state removeContact leaves
            // after the last contact goes.
            Contacts = new SdlContact[0];
            CRSContactID = 0;
        }

        /// <summary>
        /// One folio's active flag and status within a group.
        /// </summary>
        [Serializable]
        public class GroupReserStatus
        {
            public int Folio;
            public bool IsActive;
            public int ReservationStatusID;
        }

        /// <summary>
        /// A held reservation: who holds it and since when, with display strings for venue, guest,
        /// product and group.
        /// </summary>
        [Serializable]
        public class HeldRes
        {
            public int Folio;
            public string Venue;
            public string Guest;
            public string Product;
            public string Group;
            public DateTime Arrival;
            public DateTime Departure;
            public string HeldBy;
            public DateTime HeldFrom;
        }

        /// <summary>
        /// Group details for one group, with both its CRS group and global group ids.
        /// </summary>
        [Serializable]
        public class groupInfo
        {
            public int CRS_GroupReservationID;
            public int CRS_GlobalGroupID;
            public int GroupFolio;
            public string GroupName;
            public DateTime ArrivalDate;
            public DateTime DepartureDate;
            public string InternationalGroundHandler;
            public int ReservationStatusID;
            public string BookedByName;
            public string BookedByContactPerson;
            public string BookedByTell;
            public string PayByName;
        }

        /// <summary>
        /// One report row of display strings and amounts, carrying both the PMS and CRS folio
        /// numbers.
        /// </summary>
        [Serializable]
        public class reportInfo
        {
            public int VenueID;
            public int PMSFolio;
            public int CRSFolio;
            public string Room;
            public string RoomType;
            public string GuestName;
            public string BookedBy;
            public string IntTourOp;
            public string PaymentResponsibility;
            public DateTime ArrivalDate;
            public DateTime DepartureDate;
            public string Status;
            public decimal SingleRate;
            public decimal SharingRate;
            public decimal ExtraRate;
            public decimal UnitRate;
            public decimal Child1Rate;
            public decimal Child2Rate;
            public decimal Child3Rate;
            public decimal VatAmount;
            public decimal AccomInclVAT;
            public decimal AccomExclVAT;
            public decimal Extras;
            public decimal Payment1;
            public decimal Payment2;
            public decimal Balance;
        }
    }
}
