/*
 * Runs a reservation dialog whose shared state is mRes, the reservation being edited. The
 * constructors fill mRes either by fetching and deserializing a saved reservation from the
 * LITE2WEB service, or by seeding a new one from calendar values. LoadIntoResForm then copies mRes
 * into the controls. LoadContacs rebuilds the guest list and folds each contact's special
 * requirements into the remarks. doFormDisable asks the service whether another user holds the
 * reservation and switches the form between editable and read-only, ending with doText for the
 * title. mIgnoreEvents starts true and is cleared only when LoadIntoResForm finishes; the save
 * buttons both go through save(true, true).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using SPMS2CRS;
using SdlDefault;

namespace ElteZo
{
    public partial class SulReservationForm : Form
    {
        /// <summary>
        /// Returns the backing list itself rather than a copy, so callers share it and can see
        /// null.
        /// </summary>
        public List<SdlReservation.GroupReserStatus> GroupReservationStatuses { get { return mGroupReservationStatuses; } }

        /// <summary>
        /// Returns the same object the form edits, so changes made through the form are visible to
        /// the caller.
        /// </summary>
        public SdlReservation Reservation { get { return mRes; } }

        private SdlTransaction[] mTransList = null;
        private bool mRemarksTextSmall = true;
        private bool mTransViewSmall = true;
        private bool NightsChanged = false;
        private List<SdlReservation.GroupReserStatus> mGroupReservationStatuses = null;
        /// <summary>
        /// Starts true so that loading does not count as user editing. LoadIntoResForm clears it as
        /// its last step, and LoadContacs raises it temporarily and then restores it.
        /// </summary>
        private bool mIgnoreEvents = true;
        /// <summary>
        /// Holds the ID of the status combo item that LoadIntoResForm matched; it stays 0 when no
        /// item matches.
        /// </summary>
        private int mReservationStatusID = 0;

        /// <summary>
        /// Replaced wholesale when a saved reservation is deserialized in initialise, so references
        /// taken before that point see the fresh default object.
        /// </summary>
        public SdlReservation mRes;
        /// <summary>
        /// Shared buffer for serialized bytes. Loads fill it through ref, and doFormDisable
        /// overwrites it with the current reservation before the hold check.
        /// </summary>
        private byte[] dataBuffer;
        /// <summary>
        /// True when another user holds this reservation; it puts the form in read-only mode and
        /// adds the held suffix to the title.
        /// </summary>
        private bool mReserExist = false;

        /// <summary>
        /// Rate names for the booked-by account. It is replaced by an empty list when the fetch
        /// fails and left as it was when the booked-by party is a guest.
        /// </summary>
        private List<SdlAccount.AccountRateNames> mCompanyRates = new List<SdlAccount.AccountRateNames>();

        /// <summary>
        /// Static, so one value is shared by every instance of the form; the public property below
        /// only sets it.
        /// </summary>
        private static string mCreatedBy;
        public static string CreatedBy { set { SulReservationForm.mCreatedBy = value; } }

        /// <summary>
        /// Set to true by LoadIntoResForm once the status combo has been matched.
        /// </summary>
        private bool mayCheck = false;
        private bool ratePopulated = false;
        private SulWaitDiag splash;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GuestGroupBox;
        private System.Windows.Forms.Button buttonAddGuest;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonSave_Close;
        private System.Windows.Forms.TextBox textBoxWebRef;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxFolioNr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxRoom;
        private System.Windows.Forms.DateTimePicker dateTimePickerArival_Date;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelChild2;
        private System.Windows.Forms.TextBox textBoxChild1;
        private System.Windows.Forms.Label labelChild1;
        private System.Windows.Forms.TextBox textBoxAdults;
        private System.Windows.Forms.Label labelAdults;
        private System.Windows.Forms.DateTimePicker dateTimePickerDepartureDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dateTimePickerETD;
        private System.Windows.Forms.DateTimePicker dateTimePickerETA;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxChild3;
        private System.Windows.Forms.Label labelChild3;
        private System.Windows.Forms.TextBox textBoxChild2;
        private System.Windows.Forms.TextBox textBoxNights;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelRemarks;
        private System.Windows.Forms.TextBox textBoxReMarks;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Label labelPmsFolio;
        private System.Windows.Forms.TextBox textBoxPMSFolioNR;
        private System.Windows.Forms.ComboBox comboBoxReservationStatus;
        private System.Windows.Forms.TextBox textBoxGuestBalance;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBoxFolios;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label labelRateChild2;
        private System.Windows.Forms.Label labelRateChild1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxChildAge13to17;
        private System.Windows.Forms.TextBox textBoxChildAge7to12Rate;
        private System.Windows.Forms.TextBox textBoxChildAge0to7Rate;
        private System.Windows.Forms.TextBox textBoxExtraAdultRate;
        private System.Windows.Forms.TextBox textBoxSharingAdultRate;
        private System.Windows.Forms.TextBox textBoxSingleAdultRate;
        private System.Windows.Forms.Label labelRateChild3;
        private System.Windows.Forms.Button buttonDeleteContact;
        private System.Windows.Forms.Button buttonMoreContactDetails;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.DateTimePicker dateTimePickerDateOfBirth;
        private System.Windows.Forms.ComboBox comboBoxNationality;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label labelContactText2;
        private System.Windows.Forms.Label labelContactText1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBoxVoucherNr;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBoxInternationalTouringOperator;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBoxCreatedBy;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button buttonCancelReservation;
        private System.Windows.Forms.TextBox textBoxdatecreatedOn;
        private System.Windows.Forms.TextBox textBoxUnitPrice;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxContacText1;
        private System.Windows.Forms.ComboBox comboBoxContactText2;
        private System.Windows.Forms.TextBox textBoxCRSGroupFolio;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelGroupName;
        private System.Windows.Forms.Button buttonGroup;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Button WordButton;
        private System.Windows.Forms.TextBox textBoxPayBy;
        private System.Windows.Forms.Button buttonNewBookedByContactPerson;
        private System.Windows.Forms.Button buttonNewBookedBy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonChangePayBy;
        private System.Windows.Forms.Button buttonContactMore;
        private System.Windows.Forms.Button buttonContactChange;
        private System.Windows.Forms.Button buttonMore;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.TextBox textBoxTelephoneNR;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxContactPerson;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxBookedBy;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button buttonRemoveTran;
        private System.Windows.Forms.Button buttonEditTran;
        private System.Windows.Forms.Button buttonAddCharge;
        private System.Windows.Forms.ListView listViewCharges;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.Button RemSizeButton;
        private System.Windows.Forms.Button buttonChangeOperator;
        private System.Windows.Forms.Button buttonClearOperator;
        private System.Windows.Forms.ComboBox comboBoxReferral;
        private System.Windows.Forms.Button buttonNewOperator;
        private System.Windows.Forms.GroupBox groupBoxAccounts;
        private System.Windows.Forms.ListView listViewAccounts;
        private System.Windows.Forms.Button buttonAddAccom;
        private System.Windows.Forms.Button buttonInvoiceTrans;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeaderTax;
        private System.Windows.Forms.GroupBox groupBoxRates;
        private System.Windows.Forms.Button buttonAddPayment;
        private System.Windows.Forms.Button buttonWriteoffBalance;
        private System.Windows.Forms.TextBox textBoxAccountBalance;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonPayComms;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.Button buttonProFormaTrans;
        private System.Windows.Forms.Button buttonInvoices;
        private System.Windows.Forms.ColumnHeader columnHeaderExclTax;
        private System.Windows.Forms.ColumnHeader columnHeaderLevy1;
        private System.Windows.Forms.ColumnHeader columnHeaderLevy2;
        private System.Windows.Forms.Button buttonResizeTran;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.CheckBox checkBoxDisplayAllTrans;
        private System.Windows.Forms.ComboBox comboBoxRate;
        private System.Windows.Forms.CheckBox checkBoxEntireGroup;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonMembersPays;
        private System.Windows.Forms.Button buttonChangeGroupAllocation;
        private System.Windows.Forms.RadioButton radioButtonMasterPays;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox NoMoveCheckBox;
        private System.Windows.Forms.Button buttonHistoryTrans;
        private System.Windows.Forms.Button buttonUnlock;
        private System.Windows.Forms.Button buttonMoreInfo;
        private System.Windows.Forms.Label labelDepositDue;
        private System.Windows.Forms.TextBox textBoxDepositDue;
        private System.Windows.Forms.GroupBox groupBoxDeposits;
        private System.Windows.Forms.Label labelDepositPerc;
        private System.Windows.Forms.TextBox textBoxDepositPerc;
        private System.Windows.Forms.Button buttonCalculateDeposit;
        private System.Windows.Forms.Button SurveyButton;

        /// <summary>
        /// Opens a reservation by ID and takes the caller's word for whether another user already
        /// holds it. An ID of 0 is treated the same as a new reservation.
        /// </summary>
        public SulReservationForm(int pResID, bool pReserExist)
        {
            mReserExist = pReserExist;
            initialise(pResID);
        }

        /// <summary>
        /// Opens from calendar values. The folio is loaded if it is positive; otherwise the room,
        /// dates and optional contact from calVals seed a new reservation. The held flag is forced
        /// to false.
        /// </summary>
        public SulReservationForm(SuhWhere calVals)
        {
            initialise(calVals.mFolio);
            mReserExist = false;
            // Seeding happens only when no saved reservation was loaded, that is, when the row ID
            // is not positive.
            if (!(mRes.Row_ReservationID > 0))
            {
                mRes.ProductID = calVals.mRmID;
                mRes.ProductTypeID = calVals.mRmTypeID;
                mRes.DateArrival = calVals.mDateArr;
                mRes.DateDeparture = calVals.mDateDep;
                // Copies the folio into the row ID. With a folio of 0 the row ID stays 0, so
                // doText and LoadIntoResForm still treat the reservation as new.
                mRes.Row_ReservationID = calVals.mFolio;
                mRes.ProductTypeName = calVals.mRmName + " - " + calVals.mRmDesc;
                // A new reservation starts with the cached confirmation deposit percentage;
                // LoadIntoResForm later shows it to one decimal place.
                mRes.DepositPerc = SdlCache.ConfirmationDepositPercentage;
                // Only a positive contact ID triggers a fetch. If LoadContact reports failure, no
                // contact is added and the cursor is still restored.
                if (calVals.mContactID > 0)
                {
                    Cursor = Cursors.WaitCursor;
                    if (SdlDefault.AppConfig.LITE2WEB.LoadContact(calVals.mContactID, ref dataBuffer))
                    {
                        MemoryStream memStream = new MemoryStream(this.dataBuffer);
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binInFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        binInFormatter.Binder = new SdlDataBinder();
                        // The contact comes back as serialized bytes and is deserialized with the
                        // same binder used for reservations before it is attached to mRes.
                        SdlContact sdlContact = (SdlContact)binInFormatter.Deserialize(memStream);
                        memStream.Close();
                        mRes.addContact(sdlContact);
                    }
                    Cursor = Cursors.Default;
                }
            }
        }

        private void initialise(int pResID)
        {
            // Maps 0 to -1 so that the single pResID > 0 test below skips loading for both "no ID"
            // cases.
            if (pResID == 0) pResID = -1;
            // Must run before the populate calls, which fill combo boxes and labels that
            // InitializeComponent creates.
            InitializeComponent();

            InitialiseValidationChecking();
            PopulateComboBoxReserVationStatus();
            PopulateContactTextComboBoxes();
            PopuLateNationalityComboBox();
            SetReservationLabelNames();

            // Starts the remarks box in its small layout.
            resizeRemarks(true);
            // A fresh reservation is created first, so mRes is never null even when no ID is given
            // or the load fails.
            mRes = new SPMS2CRS.SdlReservation();
            if (pResID > 0)
            {
                // LoadReservation fills dataBuffer through ref and returns whether it succeeded.
                // On failure the blank reservation created above is kept.
                if (SdlDefault.AppConfig.LITE2WEB.LoadReservation(pResID, ref dataBuffer))
                {
                    MemoryStream memStream = new MemoryStream(this.dataBuffer);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binInFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // BinaryFormatter consults this binder to resolve the type names stored in the
                    // bytes before it builds the reservation object.
                    binInFormatter.Binder = new SdlDataBinder();
                    mRes = (SdlReservation)binInFormatter.Deserialize(memStream);
                    memStream.Close();
                }
            }
            
            // The designer hides the survey button; it appears only when the active venue has the
            // guest review feature switched on.
            if (SdlDefault.AppConfig.ActiveVenue.GuestRevuActive) SurveyButton.Visible = true;
        }

        /// <summary>
        /// Builds the window title from mRes and the held flag.
        /// </summary>
        private void doText()
        {
            // A reservation with a non-positive row ID gets a fixed title, and none of the
            // suffixes below apply.
            if (!(mRes.Row_ReservationID > 0)) { this.Text = "New Reservation"; return; }
            this.Text = "Reservation Details - Folio #" + mRes.Row_ReservationID.ToString();
            if (mRes.Contacts != null)
            {
                // The first contact whose row ID equals CRSContactID supplies the name; if none
                // matches, no name is added.
                for (int i = 0; i < mRes.Contacts.Length; i++)
                {
                    if (mRes.Contacts[i].Row_ContactID == mRes.CRSContactID)
                    {
                        this.Text += " - " + mRes.Contacts[i].FirstName + " " + mRes.Contacts[i].LastName;
                        break;
                    }
                }
            }
            // Adds the group folio and group name only when the reservation belongs to a group.
            if (mRes.CRS_GroupID > 0)
            {
                this.Text += " on Group Folio #" + mRes.CRS_GroupID.ToString() + " - " + mRes.GroupName;
            }

            // Adds at most one status, checked in priority order: cancelled, then no-show,
            // invoiced, held and PMS-locked. For example, a cancelled reservation that is also
            // invoiced shows only "(Cancelled)".
            this.Text += "     ";
            if (!mRes.IsActive) this.Text += "(Cancelled)";
            else if (mRes.NoShow) this.Text += "(No Show)";
            else if (mRes.IsInvoiced) this.Text += "(Invoiced by venue)";
            else if (mReserExist) this.Text += "(Held by another employee)";
            else if (SdlDefault.AppConfig.IsLockedByPMS(mRes)) this.Text += "(Locked by venue)";
        }

        /// <summary>
        /// Decides between editable and read-only mode, then refreshes the title.
        /// </summary>
        private void doFormDisable()
        {
            if (mRes != null)
            {
                // The hold check runs only when the form was not already told that someone else
                // holds the reservation.
                if (!mReserExist)
                {
                    // Serializes the current reservation into dataBuffer, because ReservationExist
                    // takes the reservation as bytes.
                    MemoryStream memStream2 = new MemoryStream();
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binOutFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    binOutFormatter.Serialize(memStream2, mRes);
                    dataBuffer = memStream2.ToArray();
                    memStream2.Close();

                    // Only saved reservations can be held, so new ones skip the service call.
                    if (mRes.Row_ReservationID > 0)
                    {
                        string pUserName;
                        int pLogInfoID;
                        // Returns whether the reservation is held, and through out parameters the
                        // holder's name and the log entry ID used to take the hold over.
                        mReserExist = SdlDefault.AppConfig.LITE2WEB.ReservationExist(dataBuffer, SdlCache.ActiveUser.UserID, out pUserName, out pLogInfoID);

                        // The prompt appears only when a holder name comes back. If the user
                        // answers Yes, the hold is taken over with that log ID, and the held flag
                        // becomes the inverse of the update's result, so a failed takeover keeps
                        // the form read-only. If the service reports a hold with no name, the form
                        // stays read-only without asking.
                        if (!string.IsNullOrEmpty(pUserName) && mReserExist)
                        {
                            if (MessageBox.Show(this, pUserName, "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                mReserExist = false;
                                mReserExist = !SdlDefault.AppConfig.LITE2WEB.UpdateReservationExist(dataBuffer, SdlCache.ActiveUser.UserID, pLogInfoID);                             
                            }
                        }
                    }
                }

                // Read-only mode applies when the reservation is invoiced, cancelled, locked by
                // the PMS or held by another user.
                if (mRes.IsInvoiced || !mRes.IsActive || SdlDefault.AppConfig.IsLockedByPMS(mRes) || mReserExist)
                {
                    // Disables only the form's direct children. Controls inside a group box are
                    // greyed out through their disabled parent.
                    foreach (Control c in Controls) c.Enabled = false;
                    textBoxReMarks.ReadOnly = true;
                    // Group navigation stays usable in read-only mode when the reservation is
                    // linked to a group, for example one with CRS_GroupID 12.
                    checkBoxEntireGroup.Enabled = buttonGroup.Enabled = mRes.CRS_GlobalGroupID > 0|| mRes.CRS_GroupID > 0;
                    buttonUnlock.Enabled = false;
                    // Re-enables the viewing controls. The remarks box is enabled but read-only,
                    // so it can be scrolled but not changed.
                    buttonClose.Enabled = buttonResizeTran.Enabled = RemSizeButton.Enabled = textBoxReMarks.Enabled = groupBoxAccounts.Enabled = listViewCharges.Enabled = WordButton.Enabled = buttonMoreInfo.Enabled = true;
                }
                else
                {
                    // Editable mode enables every direct child, which overrides designer defaults
                    // such as the disabled buttonRemoveTran, buttonMore and textBoxBookedBy.
                    foreach (Control c in Controls) c.Enabled = true;
                    textBoxReMarks.ReadOnly = false;
                }
                if (!SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) buttonUnlock.Visible = true;
                // Runs in both modes, so this line finally decides the unlock state. Unlocking
                // needs a PMS-sourced, active reservation whose arrival date is not PMS-locked.
                buttonUnlock.Enabled = !SdlDefault.AppConfig.IsLockedByPMS(mRes.DateArrival) && mRes.FromPMS() && mRes.IsActive;
            }
            doText();

        }

        /// <summary>
        /// Copies every field of mRes into the controls and then loads contacts, rates and
        /// transactions; the order matters where later steps read earlier controls.
        /// </summary>
        private void LoadIntoResForm()
        {
            Cursor = Cursors.WaitCursor;

            // A non-negative status ID selects the combo item with the same ID, and a negative one
            // selects the item with ID 0. If no item matches, the current selection stays.
            if (!(mRes.ReservationStatusID < 0))
            {
                foreach (AppConfig.ComboBoxItem item in comboBoxReservationStatus.Items)
                {
                    if (item.ID == mRes.ReservationStatusID)
                    {
                        comboBoxReservationStatus.SelectedItem = item;
                        mReservationStatusID = item.ID;
                        break;
                    }
                }
            }
            else
            {
                foreach (AppConfig.ComboBoxItem item in comboBoxReservationStatus.Items)
                {
                    if (item.ID == 0)
                    {
                        comboBoxReservationStatus.SelectedItem = item;
                        mReservationStatusID = item.ID;
                        break;
                    }
                }
            }
                
                mayCheck = true;
            // A new reservation cannot be cancelled yet. It is stamped with the current user as
            // creator and with the active venue and channel.
            if (!(mRes.Row_ReservationID > 0))
            {
                buttonCancelReservation.Enabled = false;
                textBoxCreatedBy.Text = SdlCache.ActiveUser.DisplayName;
                mRes.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                mRes.ChannelID = SdlDefault.AppConfig.ChannelID;
                
            }
            else buttonCancelReservation.Enabled = true;
            // The folio box is left blank for new reservations rather than showing 0 or -1.
            textBoxFolioNr.Text = mRes.Row_ReservationID > 0 ? mRes.Row_ReservationID.ToString() : "";
            dateTimePickerArival_Date.Value = mRes.DateArrival;
            dateTimePickerDepartureDate.Value = mRes.DateDeparture;
            // Uses the stored times first; if a stored time is empty, the cached default replaces
            // it further down.
            dateTimePickerETA.Text = mRes.TimeArive;
            dateTimePickerETD.Text = mRes.TimeDepart;
            textBoxRoom.Text = mRes.ProductTypeName;
            textBoxReMarks.Text = mRes.Remarks;
            NoMoveCheckBox.Checked = mRes.NoMove;
            // One decimal place, so 12.5 shows as "12.5" and 10 as "10.0".
            textBoxDepositPerc.Text = mRes.DepositPerc.ToString("0.0");
            // Group controls are enabled if either the global group ID or the group ID is
            // positive. The rooming list button is shown only for a positive group ID, so a
            // reservation with a global group of 5 and group 0 has the button enabled but hidden.
            checkBoxEntireGroup.Enabled =  buttonChangeGroupAllocation.Enabled = buttonGroup.Enabled = mRes.CRS_GlobalGroupID > 0 || mRes.CRS_GroupID > 0;
            if (mRes.CRS_GroupID > 0)
            {
                // The group label is hidden when the group name is empty, so no bare "Group Name:"
                // appears.
                if (mRes.GroupName == "") labelGroupName.Visible = false;
                else
                {
                    labelGroupName.Visible = true;
                    labelGroupName.Text = "Group Name: " + mRes.GroupName;
                }

                // Only group reservations set the payment choice; otherwise the designer default,
                // Master Pays, remains.
                radioButtonMasterPays.Checked = mRes.ChargeMasterRoom;
                radioButtonMembersPays.Checked = !mRes.ChargeMasterRoom;
            }
            buttonGroup.Visible = mRes.CRS_GroupID > 0;

            this.labelContactText1.Text = SdlCache.ContactText1Label + ":";
            this.labelContactText2.Text = SdlCache.ContactText2Label + ":";
            if (string.IsNullOrEmpty(mRes.TimeArive)) dateTimePickerETA.Text = SdlCache.TimeArrive;
            if (string.IsNullOrEmpty(mRes.TimeDepart)) dateTimePickerETD.Text = SdlCache.TimeDepart;

            // The guest text combos are matched against the first contact's two user texts by
            // display text. When no item matches, the raw text is assigned instead.
            if (mRes.Contacts != null)
            {
                if (comboBoxContacText1.Items != null)
                {
                    foreach (AppConfig.ComboBoxItem item in comboBoxContacText1.Items)
                    {
                        if (mRes.Contacts[0].UserText1 == item.DisplayText)
                        {
                            comboBoxContacText1.SelectedItem = item;
                            break;
                        }
                    }
                }

                if (comboBoxContacText1.SelectedItem == null)
                {
                    comboBoxContacText1.Text = mRes.Contacts[0].UserText1;
                }

                if (comboBoxContactText2.Items != null)
                {
                    foreach (AppConfig.ComboBoxItem item in comboBoxContactText2.Items)
                    {
                        if (mRes.Contacts[0].UserText2 == item.DisplayText)
                        {
                            comboBoxContactText2.SelectedItem = item;
                            break;
                        }
                    }
                }

                if (comboBoxContactText2.SelectedItem == null)
                {
                    comboBoxContactText2.Text = mRes.Contacts[0].UserText2;
                }
            }

            // The business source combo is matched the same way against the reservation's referral
            // text.
            if (comboBoxReferral.Items != null)
            {
                foreach (AppConfig.ComboBoxItem item in comboBoxReferral.Items)
                {
                    if (mRes.Referral == item.DisplayText)
                    {
                        comboBoxReferral.SelectedItem = item;
                        break;
                    }
                }
            }

            if (comboBoxReferral.SelectedItem == null)
            {
                comboBoxReferral.Text = mRes.Referral;
            }

            // Guest counts are shown as plain integers in the pax boxes.
            textBoxAdults.Text = mRes.Adults.ToString();
            textBoxChild1.Text = mRes.Child1.ToString();
            textBoxChild2.Text = mRes.Child2.ToString();
            textBoxChild3.Text = mRes.Child3.ToString();

            // Enables the rate boxes before any rate values are written into them.
            enableRateBoxes();

            // Booked-by text must be set before getCompanyRateNames, which decides from this box
            // whether to fetch account rates.
            textBoxBookedBy.Text = mRes.BookedByName;
            getCompanyRateNames();
            textBoxContactPerson.Text = mRes.BookedByContactPerson;
            textBoxTelephoneNR.Text = mRes.BookedByTell.ToString();
            textBoxPayBy.Text = mRes.PayByName;
            // Runs after the booked-by, contact and pay-by boxes are filled, since button states
            // follow those names.
            doButtonsEnable();

            textBoxWebRef.Text = mRes.WebResNumber;
            // The PMS folio is shown only when the venue-side reservation ID is positive.
            if (mRes.ReservationID > 0)
            {
                textBoxPMSFolioNR.Text = mRes.ReservationID.ToString();
            }
            textBoxInternationalTouringOperator.Text = mRes.InternationalGroundHandler;
            textBoxVoucherNr.Text = mRes.Voucher;

            if (mRes.Row_ReservationID > 0)
            {
                textBoxCreatedBy.Text = mRes.CreatedBy;
            }

            // Shown as day, full month name and two-digit year.
            textBoxdatecreatedOn.Text = mRes.CreatedOn.ToString("dd MMMM yy");
            textBoxCRSGroupFolio.Text = mRes.CRS_GroupID > 0? mRes.CRS_GroupID.ToString() : "";

            // Loaded late because it also rebuilds the remarks from contact requirements,
            // overwriting the remarks text set above.
            LoadContacs();

            // Applies the selected rate first. For a saved reservation with RateNameID -1 the
            // stored custom per-day prices then overwrite the boxes, so custom prices win.
            applyRate(false);

            if ((mRes.Row_ReservationID > 0) && (mRes.RateNameID == -1))
            {
                textBoxSingleAdultRate.Text = mRes.PricePerDaySingle.ToString("0.00");
                textBoxSharingAdultRate.Text = mRes.PricePerDaySharing.ToString("0.00");
                textBoxExtraAdultRate.Text = mRes.PricePerDayExtraAdult.ToString("0.00");
                textBoxUnitPrice.Text = mRes.PricePerDayUnit.ToString("0.00");
                textBoxChildAge0to7Rate.Text = mRes.PricePerDayChild1.ToString("0.00");
                textBoxChildAge7to12Rate.Text = mRes.PricePerDayChild2.ToString("0.00");
                textBoxChildAge13to17.Text = mRes.PricePerDayChild3.ToString("0.00");
            }

            // Transactions load last, and events are re-enabled only after every control holds its
            // loaded value.
            loadTransactions();
            mIgnoreEvents = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fetches the rate names linked to the booked-by account for the active channel and venue.
        /// </summary>
        private void getCompanyRateNames()
        {
            // Guests have no account rates, so the existing list is kept unchanged for them.
            if (!IsGuest(textBoxBookedBy))
            {
                byte[] dtBuffer = null;
                if (SdlDefault.AppConfig.LITE2WEB.GetAccountRateNamesForReser(textBoxBookedBy.Text, SdlDefault.AppConfig.ActiveChannel.ChannelID, 
                                                                                SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, ref dtBuffer))
                 {
                     MemoryStream memStream = new MemoryStream(dtBuffer);
                     System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binInFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                     binInFormatter.Binder = new SdlDataBinder();
                     // The service returns the list as serialized bytes, which are deserialized
                     // with the same binder used for reservations.
                     mCompanyRates = (List<SdlAccount.AccountRateNames>)binInFormatter.Deserialize(memStream);
                     memStream.Close();
                 }
                else mCompanyRates = new List<SdlAccount.AccountRateNames>();
            }
        }

        /// <summary>
        /// Returns the ID of the first rate name flagged as default, or -1 when the list is null,
        /// empty or has no default. For example, entries with IDs 7 and 9 both flagged default give
        /// 7.
        /// </summary>
        private int getCompanyDefaultRateNameID()
        {
            int defRateNameID = -1;
            if ((mCompanyRates != null) && (mCompanyRates.Count > 0))
            {
                foreach (SdlAccount.AccountRateNames rateName in mCompanyRates)
                {
                    if (rateName.IsDefault)
                    {
                        defRateNameID = rateName.RateNameID;
                        break;
                    }
                }
            }
            return defRateNameID;
        }

        /// <summary>
        /// Rebuilds the guest list from mRes.Contacts, then refreshes the main-contact check, the
        /// selected contact details and the remarks.
        /// </summary>
        private void LoadContacs()
        {
            listView1.BeginUpdate();
            listView1.Items.Clear();
            ListViewItem item;

            // Checking items raises ItemChecked, so events are suppressed while the list is built
            // and the previous flag value is restored afterwards rather than simply cleared.
            bool oldIgnoreEvents = mIgnoreEvents;
            mIgnoreEvents = true;

            if (mRes.Contacts != null)
            {
                for (int i = 0; i < mRes.Contacts.Length; i++)
                {
                    // The first column is the empty "Main" column that carries the checkbox.
                    // Subitems follow the designer's column order, so index 2 is the first name
                    // and index 3 is the last name.
                    item = new ListViewItem("");
                    item.SubItems.Add(mRes.Contacts[i].Title);
                    item.SubItems.Add(mRes.Contacts[i].FirstName);
                    item.SubItems.Add(mRes.Contacts[i].LastName);
                    item.SubItems.Add(mRes.Contacts[i].Email);
                    item.SubItems.Add(mRes.Contacts[i].TellWork);
                    item.SubItems.Add(mRes.Contacts[i].Cell);
                    item.SubItems.Add(mRes.Contacts[i].FaxHome);
                    item.SubItems.Add(mRes.Contacts[i].IsBlackListed ? "Yes" : "No");
                    item.SubItems.Add(mRes.Contacts[i].CarReg);
                    // The tag stores the contact's row ID, which links a list row back to its
                    // contact.
                    item.Tag = mRes.Contacts[i].Row_ContactID;
                    // A lone contact is always checked as main. Otherwise only the contact
                    // matching CRSContactID is checked; for example, with three contacts where the
                    // second matches, only the second is checked.
                    item.Checked = (mRes.Contacts.Length == 1 || mRes.CRSContactID == mRes.Contacts[i].Row_ContactID);
                    listView1.Items.Add(item);
                }
            }

            listView1.EndUpdate();


            mIgnoreEvents = oldIgnoreEvents;
            // Runs after the flag is restored, so the main-contact logic sees the normal event
            // state.
            checkMainContact();
            showSelectedContact();
            doRemarks();
        }

        /// <summary>
        /// Builds the billing accounts list, which has at most two entries: the checked guest and
        /// the booked-by account.
        /// </summary>
        private void loadBillAcounts()
        {
            listViewAccounts.BeginUpdate();
            listViewAccounts.Items.Clear();
            BillAccount billAcc;
            billAcc = new BillAccount();
            // A guest account is added only when exactly one guest is checked, and it is labelled
            // with that guest's first and last name.
            if (listView1.CheckedItems.Count == 1)
            {
                billAcc = new BillAccount();
                billAcc.OnAccount = false;
                billAcc.DisplayText = listView1.CheckedItems[0].SubItems[2].Text + " " + listView1.CheckedItems[0].SubItems[3].Text;


                ListViewItem item = new ListViewItem(billAcc.DisplayText);
                item.Tag = billAcc;
                listViewAccounts.Items.Add(item);
            }

            // A company account is added when the booked-by party is not a guest.
            if (!IsGuest(textBoxBookedBy))
            {
                billAcc = new BillAccount();
                billAcc.OnAccount = true;
                billAcc.DisplayText = textBoxBookedBy.Text;

                ListViewItem item = new ListViewItem(billAcc.DisplayText);
                item.Tag = billAcc;
                listViewAccounts.Items.Add(item);
            }

            // A guest payer selects the first entry; otherwise the second entry is selected if it
            // exists. For example, a company booker and company payer with one checked guest
            // selects the company row, but with no checked guest the list has one row and nothing
            // is selected.
            if (IsGuest(textBoxPayBy))
            {
                if (listViewAccounts.Items.Count > 0) listViewAccounts.Items[0].Selected = true;
            }
            else
            {
                if (listViewAccounts.Items.Count > 1) listViewAccounts.Items[1].Selected = true;
            }

            listViewAccounts.EndUpdate();
        }

        /// <summary>
        /// Merges each contact's special requirements into the reservation remarks and shows the
        /// result.
        /// </summary>
        private void doRemarks()
        {
            if (mRes.Contacts != null)
            {
                for (int i = 0; i < mRes.Contacts.Length; i++)
                {
                    // Blank or whitespace-only requirements are skipped.
                    if (mRes.Contacts[i].SpecialRequirements.Trim().Length > 0)
                    {
                        // A contact whose "First Last" name already appears anywhere in the
                        // remarks is skipped, so repeated calls do not add the same line twice.
                        // For example, empty remarks plus a contact with requirements "vegan"
                        // become "First Last vegan".
                        if (!mRes.Remarks.Contains(mRes.Contacts[i].FirstName + " " + mRes.Contacts[i].LastName))
                        {
                            // Adds a line break only between entries, never before the first.
                            if (mRes.Remarks.Length > 0) mRes.Remarks += "\r\n";
                            mRes.Remarks += mRes.Contacts[i].FirstName + " " + mRes.Contacts[i].LastName + " " + mRes.Contacts[i].SpecialRequirements;
                        }
                    }
                }
            }
            textBoxReMarks.Text = mRes.Remarks;
        }

        /// <summary>
        /// Opens the contact search with -1 for both arguments and adds the chosen contact to the
        /// reservation.
        /// </summary>
        private void buttonAddGuest_Click(object sender, EventArgs e)
        {
            SulSearchContactForm pCon = new SulSearchContactForm(-1, -1);
            pCon.ShowDialog(this);

            // Abort from the search dialog means nothing was chosen.
            if (pCon.DialogResult == DialogResult.Abort)
            {
                return;
            }
            else
            {
                // A blacklisted contact is added only if the user confirms with Yes.
                if (pCon.Contact.IsBlackListed)
                {
                    if (MessageBox.Show(this, "This person is black listed !\n\nDo you wish to continue ?", "Lordalia",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;
                }
                Cursor = Cursors.WaitCursor;
                mRes.addContact(pCon.Contact);
                // Reloads the whole guest list, so the main-contact check and the remarks merge
                // run again for the new contact.
                LoadContacs();
                Cursor = Cursors.Default;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonSave_Close_Click(object sender, EventArgs e)
        {
            
            // The form closes only when save reports success; on failure it stays open with the
            // edits intact.
            if (save(true, true))
            {
                this.Close();
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The save result is ignored here because the form stays open either way.
            save(true,true);
        }
    }
}
