/*
 * Edits one quote, or one waitlist entry, in a four-tab dialog: guest and booked-by details, room
 * selection, guest counts per room, and the quote's transactions. The quote, its guest contact and
 * most lookups arrive from the LITE2WEB service as byte buffers, which BinaryFormatter turns into
 * objects through SdlDataBinder. Control and data binding push edits into mQuote and mContact.
 * saveQuote checks them, serializes them back and reloads the transaction list.
 * ReserveButton_Click turns the saved quote into one reservation per accommodation room and then
 * deletes the quote. The mIgnoreEvents flag keeps event handlers inert while initialise or a venue
 * switch is still filling the controls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using SPMS2CRS;
using SdlDefault;

namespace ElteZo
{
       /// <summary>
       /// Tab indices follow the order in which InitializeComponent adds the pages: 0 Guest, 1
       /// Products, 2 Pax, 3 Transactions. Both QuoteTabControl_SelectedIndexChanged and the Back
       /// and Next buttons depend on that order.
       /// </summary>
       public class SuhQuote : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the arrival date as it was when a picker opened (see
        /// ArrivalDateTimePicker_DropDown), so CloseUp can tell whether the stay actually changed.
        /// </summary>
        private System.DateTime oldArrivalDate;
        /// <summary>
        /// Holds the departure date captured together with oldArrivalDate when either picker drops
        /// down.
        /// </summary>
        private System.DateTime oldDepartDate;
        /// <summary>
        /// Starts true so that events raised while InitializeComponent runs and while initialise
        /// fills the combos are ignored. initialise clears it only after every list is loaded. When
        /// AppConfig.active is false, initialise never runs and the flag stays true.
        /// </summary>
        private bool mIgnoreEvents = true;
        /// <summary>
        /// The view the pax grid binds to. addStyles creates it with adding and deleting turned
        /// off, so grid rows come only from loadPax.
        /// </summary>
        private System.Data.DataView mDataView = null;
        /// <summary>
        /// The backing table for the pax grid, with one row per quoted room. Column positions 0 and
        /// 3 to 6 are read by index in PaxDataGrid_MouseLeave and checkPax.
        /// </summary>
        private System.Data.DataTable mDataTable = new System.Data.DataTable();
        /// <summary>
        /// The last list fetched by loadTrans. EditButton_Click matches selected rows against it.
        /// </summary>
        private List<SdlQuoteTransaction> mTrans;
        /// <summary>
        /// The quote being edited. Nearly every method reads or writes it, so it must be loaded
        /// before anything else in initialise runs.
        /// </summary>
        private SdhQuote mQuote = null;
        private System.Windows.Forms.DataGridTableStyle mTableStyle = new System.Windows.Forms.DataGridTableStyle();
        private SdlContact mContact = null;
        /// <summary>
        /// Set once the user accepts zero guests on a multi-room waitlist. While it is set,
        /// saveQuote skips the transaction check and does not regenerate transactions. A later save
        /// that finds every room filled clears it.
        /// </summary>
        private bool mIgnoreZeroPax;
        /// <summary>
        /// The titles in the order they were added to TitleComboBox. setContactTitle maps a title
        /// string to a combo index through this array.
        /// </summary>
        private string[] comboBoxTitles;
        /// <summary>
        /// The service calls share these three fields. Each call overwrites them, so a buffer or
        /// stream left by one method is gone once another service method runs.
        /// </summary>
        private byte[] dataBuffer;
        private System.IO.MemoryStream mem;
        private System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter;
        /// <summary>
        /// The booked-by address shown in sulAddressBookedBy. It is reset or refilled by
        /// changeBookBy.
        /// </summary>
        private SulAddress.AddressStruct addrBookedBy;
        /// <summary>
        /// The guest address, copied from mContact in doDataBinding.
        /// </summary>
        private SulAddress.AddressStruct addrGuest;
        private System.Windows.Forms.MenuItem[] mContextMenuItem = null;
        private SuhQuote.ContextMenuItems[] mMenuItems = null;
        /// <summary>
        /// When false, saveQuote skips the check that every room has a transaction. The
        /// transactions tab clears it just before its own save, and saveQuote sets it back to true,
        /// so the skip lasts for one save.
        /// </summary>
        private bool mCheckAccConfTransExist = true;
        /// <summary>
        /// The nights value captured when NightsTextBox gets focus. NightsTextBox_Leave compares
        /// against it.
        /// </summary>
        private int oldNumberOfDays = 0;
        /// <summary>
        /// The custom rate settings passed into and returned from SuhCustomRateForm.
        /// </summary>
        private SuhCustomRateForm.CustomRate customRate;
        /// <summary>
        /// The authorised rate names of the booked-by company. PopulateRateCombobox uses them as a
        /// filter and getCompanyDefaultRateNameID searches them.
        /// </summary>
        private List<SdlAccount.AccountRateNames> mCompanyRates = new List<SdlAccount.AccountRateNames>();
        /// <summary>
        /// Captured from the active venue when the form object is constructed, before initialise
        /// may switch venues.
        /// </summary>
        public int originalVenueID = SdlDefault.AppConfig.ActiveVenueID;
        private System.ComponentModel.Container components = null;
        #region controls
        private System.Windows.Forms.Button ReserveButton;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.Button BackButton;
        private System.Windows.Forms.ContextMenu AccTypeContextMenu;
        private System.Windows.Forms.Button WordButton;
        private System.Windows.Forms.TabPage TransactionsTabPage;
        private System.Windows.Forms.Button EditButton;
        private System.Windows.Forms.GroupBox TranSortGroupBox;
        private System.Windows.Forms.RadioButton DetailedRadioButton;
        private System.Windows.Forms.RadioButton SummaryRadioButton;
        private System.Windows.Forms.TextBox TotalDueTextBox;
        private System.Windows.Forms.Label RateTotalLabl;
        private System.Windows.Forms.Button ReverseButton;
        private System.Windows.Forms.Button GenerateTransButton;
        private System.Windows.Forms.Button OverrideRateButton;
        private System.Windows.Forms.Button ExpenseButton;
        private System.Windows.Forms.Button ChargeButton;
        private System.Windows.Forms.ListView TranListView;

        private System.Windows.Forms.ColumnHeader ProductColumnHeader;
        private System.Windows.Forms.ColumnHeader DesccolumnHeader;
        private System.Windows.Forms.ColumnHeader QuantitycolumnHeader;
        private System.Windows.Forms.ColumnHeader UnitColumnHeader;
        private System.Windows.Forms.ColumnHeader TaxcolumnHeader;
        private System.Windows.Forms.ColumnHeader AmntcolumnHeader;
        private System.Windows.Forms.ColumnHeader UsrcolumnHeader;
        private System.Windows.Forms.ColumnHeader EffDatecolumnHeader;
        private System.Windows.Forms.ColumnHeader CaptDatecolumnHeader;
        private System.Windows.Forms.TabPage PaxTabPage;
        private System.Windows.Forms.DataGrid PaxDataGrid;
        private System.Windows.Forms.TabPage ProductsTabPage;
        private System.Windows.Forms.TextBox GroupNameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label GroupNameLabl;
        private System.Windows.Forms.ListView AccomProductsListView;
        private System.Windows.Forms.ColumnHeader CheckBoxColumnHeader;
        private System.Windows.Forms.ColumnHeader ProductNameColumnHeader;
        private System.Windows.Forms.ColumnHeader ProductDescColumnHeader;
        private System.Windows.Forms.TabPage GuestTabPage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox BusinessSourceComboBox;
        private System.Windows.Forms.GroupBox groupBoxBookedBy;
        private System.Windows.Forms.TextBox textBoxBookedByContactName;
        private System.Windows.Forms.Button buttonBookedByChange;
        private System.Windows.Forms.Button buttonBookedByMore;
        private System.Windows.Forms.Label labelBookedByEmail;
        private System.Windows.Forms.TextBox textBoxBookedByCel;
        private System.Windows.Forms.Label labelBookedByTel;
        private System.Windows.Forms.TextBox textBoxBookedByFax;
        private System.Windows.Forms.Label labelBookedByFax;
        private System.Windows.Forms.TextBox textBoxBookedByTel;
        private System.Windows.Forms.Label labelBookedByCel;
        private System.Windows.Forms.Label labelBookedByLastname;
        private System.Windows.Forms.GroupBox groupBoxGuest;
        private System.Windows.Forms.ComboBox TitleComboBox;
        private System.Windows.Forms.Label EmailLabl;
        private System.Windows.Forms.TextBox LastNameTextbox;
        private System.Windows.Forms.Label TelephoneLabl;
        private System.Windows.Forms.Label FaxLabl;
        private System.Windows.Forms.Label CellLabl;
        private System.Windows.Forms.Label LastNameLabl;
        private System.Windows.Forms.TextBox FirstNameTextbox;
        private System.Windows.Forms.Label FirstNameLabl;
        private System.Windows.Forms.Button LastNameSearchButton;
        private System.Windows.Forms.Button MoreButton;
        private System.Windows.Forms.TextBox HomeTelTextBox;
        private System.Windows.Forms.TextBox HomeFaxTextBox;
        private System.Windows.Forms.TextBox CelTextBox;
        private System.Windows.Forms.TextBox NightsTextBox;
        private System.Windows.Forms.TextBox DateCreatedTextBox;
        private System.Windows.Forms.TextBox RemarksTextbox;
        private System.Windows.Forms.TextBox BookByTextBox;
        private System.Windows.Forms.Label NightsLabel;
        private System.Windows.Forms.CheckBox IsActiveCheckBox;
        private System.Windows.Forms.Label DateCreatedLabl;
        private System.Windows.Forms.Label RemarksLabl;
        private System.Windows.Forms.DateTimePicker DepartureDateTimePicker;
        private System.Windows.Forms.DateTimePicker ArrivalDateTimePicker;
        private System.Windows.Forms.Label DepartureLabl;
        private System.Windows.Forms.Label ArrivalLabl;
        private System.Windows.Forms.Button BookByAddButton;
        private System.Windows.Forms.Button BookByMoreButton;
        private System.Windows.Forms.Button BookByChangeButton;
        private System.Windows.Forms.Label CompanyLabl;
        private System.Windows.Forms.TabControl QuoteTabControl;
        private SulOkCancel sulOkCancel;
        private System.Windows.Forms.ComboBox comboBoxVenues;
        private SulAddress sulAddressGuest;
        private SulAddress sulAddressBookedBy;
        private System.Windows.Forms.TextBox textBoxBookedByEmail;
        private System.Windows.Forms.TextBox textBoxGuestEmail;
        private System.Windows.Forms.Label labelVenue;
        private ComboBox comboBoxRate;
        private Button CustomRateButton;
        #endregion
        #region constructors
        /// <summary>
        /// Opens a new quote, or a new waitlist entry when isWaitlist is true, by asking the
        /// service for quote ID -1.
        /// </summary>
        public SuhQuote(bool isWaitlist)
        {
            InitializeComponent();
            // Without an active configuration the form keeps only its designer controls and loads
            // no data.
            if (!SdlDefault.AppConfig.active)
                return;
            initialise(-1, isWaitlist);
        }

        /// <summary>
        /// Opens an existing quote by ID. The waitlist flag then comes from the stored quote and
        /// not from the caller.
        /// </summary>
        public SuhQuote(int pQuoteID)
        {
            InitializeComponent();
            if (!SdlDefault.AppConfig.active)
                return;
            initialise(pQuoteID, false);
        }

        /// <summary>
        /// The order of steps matters. The quote must exist before the venue switch and the contact
        /// load. Titles must be listed before doDataBinding calls setContactTitle. Company rates
        /// must be read before the rate combo is filled. Handlers are enabled only at the end.
        /// </summary>
        private void initialise(int pQuoteID, bool isWaitlist)
        {
            NextButton.Enabled = false;

            textBoxBookedByEmail.ReadOnly = true;
            sulAddressBookedBy.Enabled = false;

            dataBuffer = null;
            // Every later step reads mQuote, so the rest of initialise depends on this load
            // succeeding.
            if (SdlDefault.AppConfig.LITE2WEB.LoadQuote(pQuoteID, ref dataBuffer))
            {
                mem = new System.IO.MemoryStream(dataBuffer);
                binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                binFormatter.Binder = new SdlDataBinder();
                mQuote = (SdhQuote)binFormatter.Deserialize(mem);
                mem.Close();
            }

            // For an existing quote the venue cannot be changed, and the active venue is switched
            // to the quote's venue before any venue-dependent list is loaded.
            if (pQuoteID > -1)
            {
                comboBoxVenues.Enabled = false;

                if (SdlDefault.AppConfig.ActiveVenueID != mQuote.VenueID)
                    SdlCache.SetActiveVenue(mQuote.VenueID);
            }

            dataBuffer = null;
            // Loads the guest contact the quote points at. The returned object is what the guest
            // text boxes bind to.
            if (SdlDefault.AppConfig.LITE2WEB.LoadContact(mQuote.ContactID, ref dataBuffer))
            {
                mem = new System.IO.MemoryStream(dataBuffer);
                binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                binFormatter.Binder = new SdlDataBinder();
                mContact = (SdlContact)binFormatter.Deserialize(mem);
                mem.Close();
            }

            // Only a new quote takes the waitlist flag from the constructor. A loaded quote keeps
            // its stored value.
            if (pQuoteID < 0) mQuote.IsWaitlist = isWaitlist;

            // A waitlist title shows the quote number only once the quote has an ID of 0 or more.
            if (mQuote.IsWaitlist)
            {
                if (mQuote.QuoteID > -1)
                    this.Text = "Waitlist - " + mQuote.QuoteID.ToString();
                else
                    this.Text = "Waitlist";
            }

            TransactionsTabPage.Text = "Transactions";

            // The shared OK/Cancel control calls back through these delegates. OK closes the form
            // only when saveQuote succeeds.
            sulOkCancel.mOKFunc += new SulOkCancel.SulOkCancelClickFunc(OK_Clicked);
            sulOkCancel.mCancelFunc += new SulOkCancel.SulOkCancelClickFunc(Cancel_Clicked);

            // Names and the group name are limited to 50 characters from the listed letters,
            // digits and punctuation. Remarks allow up to 8000 characters from a wider set.
            SdlDefault.SulValidateText.initialise(FirstNameTextbox, 50, "a-z,A-Z,0-9,&, ,’,`,´,',.,-,+,(,),/,ß,ê,é,ë,è,ê,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SdlDefault.SulValidateText.initialise(LastNameTextbox, 50, "a-z,A-Z,0-9,&, ,’,`,´,',.,-,+,(,),/,ß,ê,é,ë,è,ê,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SdlDefault.SulValidateText.initialise(GroupNameTextBox, 50, "a-z,A-Z,0-9,&, ,’,`,´,',.,-,+,(,),/,ß,ê,é,ë,è,ê,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
            SdlDefault.SulValidateText.initialise(RemarksTextbox, 8000, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);

            // Nights accept at most three digits, so the longest stay typed here is 999 nights.
            // Phone and fax fields accept digits, brackets, dashes, spaces and plus signs.
            SdlDefault.SulValidateText.initialise(NightsTextBox, 3, "0-9", true);
            SdlDefault.SulValidateText.initialise(CelTextBox, 50, "0-9,(,),-, ,+", true);
            SdlDefault.SulValidateText.initialise(HomeTelTextBox, 50, "0-9,(,),-, ,+", true);
            SdlDefault.SulValidateText.initialise(HomeFaxTextBox, 50, "0-9,(,),-, ,+", true);

            // Grid columns are built before any binding. PopuLateTitlesComboBox must run before
            // doDataBinding because setContactTitle walks comboBoxTitles.
            createGridColumns();
            PopuLateTitlesComboBox();
            doDataBinding(true);
            changeSelectedTab(GuestTabPage);

            // doDataBinding has already set BookByTextBox through changeBookBy.
            // getCompanyRateNames reads that text, and PopulateRateCombobox filters by the rates
            // it returns.
            loadBusinessSource();
            loadVenueSelectComboBox();
            getCompanyRateNames();
            PopulateRateCombobox(false);
            loadAccommodation();

            // Starts with a fresh custom rate. openCustomRateForm later replaces it with whatever
            // the form returns.
            customRate = new SuhCustomRateForm.CustomRate();
            customRate.Initialise();

            // Handlers become live only here. The changeRate calls made during changeBookBy above
            // returned early, so the quote's stored rate is kept.
            mIgnoreEvents = false;
            loadAll();
        }
        #endregion
        #region dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuhQuote));
            this.ReserveButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.BackButton = new System.Windows.Forms.Button();
            this.AccTypeContextMenu = new System.Windows.Forms.ContextMenu();
            this.WordButton = new System.Windows.Forms.Button();
            this.TransactionsTabPage = new System.Windows.Forms.TabPage();
            this.EditButton = new System.Windows.Forms.Button();
            this.TranSortGroupBox = new System.Windows.Forms.GroupBox();
            this.DetailedRadioButton = new System.Windows.Forms.RadioButton();
            this.SummaryRadioButton = new System.Windows.Forms.RadioButton();
            this.TotalDueTextBox = new System.Windows.Forms.TextBox();
            this.RateTotalLabl = new System.Windows.Forms.Label();
            this.ReverseButton = new System.Windows.Forms.Button();
            this.GenerateTransButton = new System.Windows.Forms.Button();
            this.OverrideRateButton = new System.Windows.Forms.Button();
            this.ExpenseButton = new System.Windows.Forms.Button();
            this.ChargeButton = new System.Windows.Forms.Button();
            this.TranListView = new System.Windows.Forms.ListView();
            this.ProductColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.DesccolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.QuantitycolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.UnitColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.TaxcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.AmntcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.UsrcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.EffDatecolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.CaptDatecolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PaxTabPage = new System.Windows.Forms.TabPage();
            this.PaxDataGrid = new System.Windows.Forms.DataGrid();
            this.ProductsTabPage = new System.Windows.Forms.TabPage();
            this.CustomRateButton = new System.Windows.Forms.Button();
            this.comboBoxRate = new System.Windows.Forms.ComboBox();
            this.GroupNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GroupNameLabl = new System.Windows.Forms.Label();
            this.AccomProductsListView = new System.Windows.Forms.ListView();
            this.CheckBoxColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ProductNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ProductDescColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.GuestTabPage = new System.Windows.Forms.TabPage();
            this.comboBoxVenues = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BusinessSourceComboBox = new System.Windows.Forms.ComboBox();
            this.groupBoxBookedBy = new System.Windows.Forms.GroupBox();
            this.textBoxBookedByEmail = new System.Windows.Forms.TextBox();
            this.textBoxBookedByContactName = new System.Windows.Forms.TextBox();
            this.buttonBookedByChange = new System.Windows.Forms.Button();
            this.buttonBookedByMore = new System.Windows.Forms.Button();
            this.labelBookedByEmail = new System.Windows.Forms.Label();
            this.textBoxBookedByCel = new System.Windows.Forms.TextBox();
            this.labelBookedByTel = new System.Windows.Forms.Label();
            this.textBoxBookedByFax = new System.Windows.Forms.TextBox();
            this.labelBookedByFax = new System.Windows.Forms.Label();
            this.textBoxBookedByTel = new System.Windows.Forms.TextBox();
            this.labelBookedByCel = new System.Windows.Forms.Label();
            this.labelBookedByLastname = new System.Windows.Forms.Label();
            this.groupBoxGuest = new System.Windows.Forms.GroupBox();
            this.textBoxGuestEmail = new System.Windows.Forms.TextBox();
            this.TitleComboBox = new System.Windows.Forms.ComboBox();
            this.EmailLabl = new System.Windows.Forms.Label();
            this.LastNameTextbox = new System.Windows.Forms.TextBox();
            this.TelephoneLabl = new System.Windows.Forms.Label();
            this.FaxLabl = new System.Windows.Forms.Label();
            this.CellLabl = new System.Windows.Forms.Label();
            this.LastNameLabl = new System.Windows.Forms.Label();
            this.FirstNameTextbox = new System.Windows.Forms.TextBox();
            this.FirstNameLabl = new System.Windows.Forms.Label();
            this.LastNameSearchButton = new System.Windows.Forms.Button();
            this.MoreButton = new System.Windows.Forms.Button();
            this.HomeTelTextBox = new System.Windows.Forms.TextBox();
            this.HomeFaxTextBox = new System.Windows.Forms.TextBox();
            this.CelTextBox = new System.Windows.Forms.TextBox();
            this.NightsTextBox = new System.Windows.Forms.TextBox();
            this.DateCreatedTextBox = new System.Windows.Forms.TextBox();
            this.RemarksTextbox = new System.Windows.Forms.TextBox();
            this.BookByTextBox = new System.Windows.Forms.TextBox();
            this.NightsLabel = new System.Windows.Forms.Label();
            this.IsActiveCheckBox = new System.Windows.Forms.CheckBox();
            this.DateCreatedLabl = new System.Windows.Forms.Label();
            this.RemarksLabl = new System.Windows.Forms.Label();
            this.DepartureDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.ArrivalDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.DepartureLabl = new System.Windows.Forms.Label();
            this.ArrivalLabl = new System.Windows.Forms.Label();
            this.BookByAddButton = new System.Windows.Forms.Button();
            this.BookByMoreButton = new System.Windows.Forms.Button();
            this.BookByChangeButton = new System.Windows.Forms.Button();
            this.CompanyLabl = new System.Windows.Forms.Label();
            this.QuoteTabControl = new System.Windows.Forms.TabControl();
            this.sulOkCancel = new ElteZo.SulOkCancel();
            this.sulAddressBookedBy = new ElteZo.SulAddress();
            this.sulAddressGuest = new ElteZo.SulAddress();
            this.labelVenue = new System.Windows.Forms.Label();
            this.TransactionsTabPage.SuspendLayout();
            this.TranSortGroupBox.SuspendLayout();
            this.PaxTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PaxDataGrid)).BeginInit();
            this.ProductsTabPage.SuspendLayout();
            this.GuestTabPage.SuspendLayout();
            this.groupBoxBookedBy.SuspendLayout();
            this.groupBoxGuest.SuspendLayout();
            this.QuoteTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReserveButton
            // 
            resources.ApplyResources(this.ReserveButton, "ReserveButton");
            this.ReserveButton.Name = "ReserveButton";
            this.ReserveButton.Click += new System.EventHandler(this.ReserveButton_Click);
            // 
            // NextButton
            // 
            resources.ApplyResources(this.NextButton, "NextButton");
            this.NextButton.Name = "NextButton";
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // BackButton
            // 
            resources.ApplyResources(this.BackButton, "BackButton");
            this.BackButton.Name = "BackButton";
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // WordButton
            // 
            resources.ApplyResources(this.WordButton, "WordButton");
            this.WordButton.Name = "WordButton";
            this.WordButton.Click += new System.EventHandler(this.WordButton_Click);
            // 
            // TransactionsTabPage
            // 
            this.TransactionsTabPage.Controls.Add(this.EditButton);
            this.TransactionsTabPage.Controls.Add(this.TranSortGroupBox);
            this.TransactionsTabPage.Controls.Add(this.TotalDueTextBox);
            this.TransactionsTabPage.Controls.Add(this.RateTotalLabl);
            this.TransactionsTabPage.Controls.Add(this.ReverseButton);
            this.TransactionsTabPage.Controls.Add(this.GenerateTransButton);
            this.TransactionsTabPage.Controls.Add(this.OverrideRateButton);
            this.TransactionsTabPage.Controls.Add(this.ExpenseButton);
            this.TransactionsTabPage.Controls.Add(this.ChargeButton);
            this.TransactionsTabPage.Controls.Add(this.TranListView);
            resources.ApplyResources(this.TransactionsTabPage, "TransactionsTabPage");
            this.TransactionsTabPage.Name = "TransactionsTabPage";
            this.TransactionsTabPage.UseVisualStyleBackColor = true;
            // 
            // EditButton
            // 
            resources.ApplyResources(this.EditButton, "EditButton");
            this.EditButton.Name = "EditButton";
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // TranSortGroupBox
            // 
            this.TranSortGroupBox.Controls.Add(this.DetailedRadioButton);
            this.TranSortGroupBox.Controls.Add(this.SummaryRadioButton);
            resources.ApplyResources(this.TranSortGroupBox, "TranSortGroupBox");
            this.TranSortGroupBox.Name = "TranSortGroupBox";
            this.TranSortGroupBox.TabStop = false;
            // 
            // DetailedRadioButton
            // 
            resources.ApplyResources(this.DetailedRadioButton, "DetailedRadioButton");
            this.DetailedRadioButton.Name = "DetailedRadioButton";
            this.DetailedRadioButton.CheckedChanged += new System.EventHandler(this.DetailedRadioButton_CheckedChanged);
            // 
            // SummaryRadioButton
            // 
            this.SummaryRadioButton.Checked = true;
            resources.ApplyResources(this.SummaryRadioButton, "SummaryRadioButton");
            this.SummaryRadioButton.Name = "SummaryRadioButton";
            this.SummaryRadioButton.TabStop = true;
            // 
            // TotalDueTextBox
            // 
            resources.ApplyResources(this.TotalDueTextBox, "TotalDueTextBox");
            this.TotalDueTextBox.Name = "TotalDueTextBox";
            this.TotalDueTextBox.ReadOnly = true;
            this.TotalDueTextBox.TabStop = false;
            // 
            // RateTotalLabl
            // 
            resources.ApplyResources(this.RateTotalLabl, "RateTotalLabl");
            this.RateTotalLabl.Name = "RateTotalLabl";
            // 
            // ReverseButton
            // 
            resources.ApplyResources(this.ReverseButton, "ReverseButton");
            this.ReverseButton.ForeColor = System.Drawing.Color.Red;
            this.ReverseButton.Name = "ReverseButton";
            this.ReverseButton.Click += new System.EventHandler(this.ReverseButton_Click);
            // 
            // GenerateTransButton
            // 
            resources.ApplyResources(this.GenerateTransButton, "GenerateTransButton");
            this.GenerateTransButton.Name = "GenerateTransButton";
            this.GenerateTransButton.Click += new System.EventHandler(this.GenerateTransButton_Click);
            // 
            // OverrideRateButton
            // 
            resources.ApplyResources(this.OverrideRateButton, "OverrideRateButton");
            this.OverrideRateButton.Name = "OverrideRateButton";
            this.OverrideRateButton.Click += new System.EventHandler(this.OverrideRateButton_Click);
            // 
            // ExpenseButton
            // 
            resources.ApplyResources(this.ExpenseButton, "ExpenseButton");
            this.ExpenseButton.ForeColor = System.Drawing.Color.Orange;
            this.ExpenseButton.Name = "ExpenseButton";
            this.ExpenseButton.Click += new System.EventHandler(this.ExpenseButton_Click);
            // 
            // ChargeButton
            // 
            resources.ApplyResources(this.ChargeButton, "ChargeButton");
            this.ChargeButton.ForeColor = System.Drawing.Color.DarkGreen;
            this.ChargeButton.Name = "ChargeButton";
            this.ChargeButton.Click += new System.EventHandler(this.ChargeButton_Click);
            // 
            // TranListView
            // 
            this.TranListView.AllowColumnReorder = true;
            resources.ApplyResources(this.TranListView, "TranListView");
            this.TranListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ProductColumnHeader,
            this.DesccolumnHeader,
            this.QuantitycolumnHeader,
            this.UnitColumnHeader,
            this.TaxcolumnHeader,
            this.AmntcolumnHeader,
            this.UsrcolumnHeader,
            this.EffDatecolumnHeader,
            this.CaptDatecolumnHeader});
            this.TranListView.FullRowSelect = true;
            this.TranListView.GridLines = true;
            this.TranListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.TranListView.HideSelection = false;
            this.TranListView.Name = "TranListView";
            this.TranListView.UseCompatibleStateImageBehavior = false;
            this.TranListView.View = System.Windows.Forms.View.Details;
            this.TranListView.SelectedIndexChanged += new System.EventHandler(this.TranListView_SelectedIndexChanged);
            // 
            // ProductColumnHeader
            // 
            resources.ApplyResources(this.ProductColumnHeader, "ProductColumnHeader");
            // 
            // DesccolumnHeader
            // 
            resources.ApplyResources(this.DesccolumnHeader, "DesccolumnHeader");
            // 
            // QuantitycolumnHeader
            // 
            resources.ApplyResources(this.QuantitycolumnHeader, "QuantitycolumnHeader");
            // 
            // UnitColumnHeader
            // 
            resources.ApplyResources(this.UnitColumnHeader, "UnitColumnHeader");
            // 
            // TaxcolumnHeader
            // 
            resources.ApplyResources(this.TaxcolumnHeader, "TaxcolumnHeader");
            // 
            // AmntcolumnHeader
            // 
            resources.ApplyResources(this.AmntcolumnHeader, "AmntcolumnHeader");
            // 
            // UsrcolumnHeader
            // 
            resources.ApplyResources(this.UsrcolumnHeader, "UsrcolumnHeader");
            // 
            // EffDatecolumnHeader
            // 
            resources.ApplyResources(this.EffDatecolumnHeader, "EffDatecolumnHeader");
            // 
            // CaptDatecolumnHeader
            // 
            resources.ApplyResources(this.CaptDatecolumnHeader, "CaptDatecolumnHeader");
            // 
            // PaxTabPage
            // 
            this.PaxTabPage.Controls.Add(this.PaxDataGrid);
            resources.ApplyResources(this.PaxTabPage, "PaxTabPage");
            this.PaxTabPage.Name = "PaxTabPage";
            this.PaxTabPage.UseVisualStyleBackColor = true;
            // 
            // PaxDataGrid
            // 
            resources.ApplyResources(this.PaxDataGrid, "PaxDataGrid");
            this.PaxDataGrid.CaptionVisible = false;
            this.PaxDataGrid.DataMember = "";
            this.PaxDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.PaxDataGrid.Name = "PaxDataGrid";
            this.PaxDataGrid.MouseLeave += new System.EventHandler(this.PaxDataGrid_MouseLeave);
            // 
            // ProductsTabPage
            // 
            this.ProductsTabPage.Controls.Add(this.CustomRateButton);
            this.ProductsTabPage.Controls.Add(this.comboBoxRate);
            this.ProductsTabPage.Controls.Add(this.GroupNameTextBox);
            this.ProductsTabPage.Controls.Add(this.label2);
            this.ProductsTabPage.Controls.Add(this.GroupNameLabl);
            this.ProductsTabPage.Controls.Add(this.AccomProductsListView);
            resources.ApplyResources(this.ProductsTabPage, "ProductsTabPage");
            this.ProductsTabPage.Name = "ProductsTabPage";
            this.ProductsTabPage.UseVisualStyleBackColor = true;
            // 
            // CustomRateButton
            // 
            this.CustomRateButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.CustomRateButton, "CustomRateButton");
            this.CustomRateButton.Name = "CustomRateButton";
            this.CustomRateButton.UseVisualStyleBackColor = true;
            this.CustomRateButton.Click += new System.EventHandler(this.CustomRateButton_Click);
            // 
            // comboBoxRate
            // 
            this.comboBoxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRate.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxRate, "comboBoxRate");
            this.comboBoxRate.Name = "comboBoxRate";
            this.comboBoxRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxRate_SelectedIndexChanged_1);
            // 
            // GroupNameTextBox
            // 
            resources.ApplyResources(this.GroupNameTextBox, "GroupNameTextBox");
            this.GroupNameTextBox.Name = "GroupNameTextBox";
            this.GroupNameTextBox.Leave += new System.EventHandler(this.GroupNameTextBox_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // GroupNameLabl
            // 
            resources.ApplyResources(this.GroupNameLabl, "GroupNameLabl");
            this.GroupNameLabl.Name = "GroupNameLabl";
            // 
            // AccomProductsListView
            // 
            this.AccomProductsListView.AllowColumnReorder = true;
            resources.ApplyResources(this.AccomProductsListView, "AccomProductsListView");
            this.AccomProductsListView.CheckBoxes = true;
            this.AccomProductsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CheckBoxColumnHeader,
            this.ProductNameColumnHeader,
            this.ProductDescColumnHeader});
            this.AccomProductsListView.FullRowSelect = true;
            this.AccomProductsListView.GridLines = true;
            this.AccomProductsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.AccomProductsListView.MultiSelect = false;
            this.AccomProductsListView.Name = "AccomProductsListView";
            this.AccomProductsListView.UseCompatibleStateImageBehavior = false;
            this.AccomProductsListView.View = System.Windows.Forms.View.Details;
            this.AccomProductsListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.AccomProductsListView_ItemChecked);
            // 
            // CheckBoxColumnHeader
            // 
            resources.ApplyResources(this.CheckBoxColumnHeader, "CheckBoxColumnHeader");
            // 
            // ProductNameColumnHeader
            // 
            resources.ApplyResources(this.ProductNameColumnHeader, "ProductNameColumnHeader");
            // 
            // ProductDescColumnHeader
            // 
            resources.ApplyResources(this.ProductDescColumnHeader, "ProductDescColumnHeader");
            // 
            // GuestTabPage
            // 
            this.GuestTabPage.Controls.Add(this.labelVenue);
            this.GuestTabPage.Controls.Add(this.comboBoxVenues);
            this.GuestTabPage.Controls.Add(this.label3);
            this.GuestTabPage.Controls.Add(this.BusinessSourceComboBox);
            this.GuestTabPage.Controls.Add(this.groupBoxBookedBy);
            this.GuestTabPage.Controls.Add(this.groupBoxGuest);
            this.GuestTabPage.Controls.Add(this.NightsTextBox);
            this.GuestTabPage.Controls.Add(this.DateCreatedTextBox);
            this.GuestTabPage.Controls.Add(this.RemarksTextbox);
            this.GuestTabPage.Controls.Add(this.BookByTextBox);
            this.GuestTabPage.Controls.Add(this.NightsLabel);
            this.GuestTabPage.Controls.Add(this.IsActiveCheckBox);
            this.GuestTabPage.Controls.Add(this.DateCreatedLabl);
            this.GuestTabPage.Controls.Add(this.RemarksLabl);
            this.GuestTabPage.Controls.Add(this.DepartureDateTimePicker);
            this.GuestTabPage.Controls.Add(this.ArrivalDateTimePicker);
            this.GuestTabPage.Controls.Add(this.DepartureLabl);
            this.GuestTabPage.Controls.Add(this.ArrivalLabl);
            this.GuestTabPage.Controls.Add(this.BookByAddButton);
            this.GuestTabPage.Controls.Add(this.BookByMoreButton);
            this.GuestTabPage.Controls.Add(this.BookByChangeButton);
            this.GuestTabPage.Controls.Add(this.CompanyLabl);
            resources.ApplyResources(this.GuestTabPage, "GuestTabPage");
            this.GuestTabPage.Name = "GuestTabPage";
            this.GuestTabPage.UseVisualStyleBackColor = true;
            // 
            // comboBoxVenues
            // 
            this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxVenues, "comboBoxVenues");
            this.comboBoxVenues.Name = "comboBoxVenues";
            this.comboBoxVenues.SelectedIndexChanged += new System.EventHandler(this.comboBoxVenues_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // BusinessSourceComboBox
            // 
            resources.ApplyResources(this.BusinessSourceComboBox, "BusinessSourceComboBox");
            this.BusinessSourceComboBox.Name = "BusinessSourceComboBox";
            this.BusinessSourceComboBox.Leave += new System.EventHandler(this.BusinessSourceComboBox_Leave);
            // 
            // groupBoxBookedBy
            // 
            this.groupBoxBookedBy.Controls.Add(this.textBoxBookedByEmail);
            this.groupBoxBookedBy.Controls.Add(this.textBoxBookedByContactName);
            this.groupBoxBookedBy.Controls.Add(this.sulAddressBookedBy);
            this.groupBoxBookedBy.Controls.Add(this.buttonBookedByChange);
            this.groupBoxBookedBy.Controls.Add(this.buttonBookedByMore);
            this.groupBoxBookedBy.Controls.Add(this.labelBookedByEmail);
            this.groupBoxBookedBy.Controls.Add(this.textBoxBookedByCel);
            this.groupBoxBookedBy.Controls.Add(this.labelBookedByTel);
            this.groupBoxBookedBy.Controls.Add(this.textBoxBookedByFax);
            this.groupBoxBookedBy.Controls.Add(this.labelBookedByFax);
            this.groupBoxBookedBy.Controls.Add(this.textBoxBookedByTel);
            this.groupBoxBookedBy.Controls.Add(this.labelBookedByCel);
            this.groupBoxBookedBy.Controls.Add(this.labelBookedByLastname);
            resources.ApplyResources(this.groupBoxBookedBy, "groupBoxBookedBy");
            this.groupBoxBookedBy.Name = "groupBoxBookedBy";
            this.groupBoxBookedBy.TabStop = false;
            // 
            // textBoxBookedByEmail
            // 
            resources.ApplyResources(this.textBoxBookedByEmail, "textBoxBookedByEmail");
            this.textBoxBookedByEmail.Name = "textBoxBookedByEmail";
            // 
            // textBoxBookedByContactName
            // 
            resources.ApplyResources(this.textBoxBookedByContactName, "textBoxBookedByContactName");
            this.textBoxBookedByContactName.Name = "textBoxBookedByContactName";
            this.textBoxBookedByContactName.ReadOnly = true;
            // 
            // buttonBookedByChange
            // 
            resources.ApplyResources(this.buttonBookedByChange, "buttonBookedByChange");
            this.buttonBookedByChange.Name = "buttonBookedByChange";
            this.buttonBookedByChange.Click += new System.EventHandler(this.buttonBookedByChange_Click);
            // 
            // buttonBookedByMore
            // 
            resources.ApplyResources(this.buttonBookedByMore, "buttonBookedByMore");
            this.buttonBookedByMore.Name = "buttonBookedByMore";
            this.buttonBookedByMore.Click += new System.EventHandler(this.buttonBookedByMore_Click);
            // 
            // labelBookedByEmail
            // 
            resources.ApplyResources(this.labelBookedByEmail, "labelBookedByEmail");
            this.labelBookedByEmail.Name = "labelBookedByEmail";
            // 
            // textBoxBookedByCel
            // 
            resources.ApplyResources(this.textBoxBookedByCel, "textBoxBookedByCel");
            this.textBoxBookedByCel.Name = "textBoxBookedByCel";
            this.textBoxBookedByCel.ReadOnly = true;
            // 
            // labelBookedByTel
            // 
            resources.ApplyResources(this.labelBookedByTel, "labelBookedByTel");
            this.labelBookedByTel.Name = "labelBookedByTel";
            // 
            // textBoxBookedByFax
            // 
            resources.ApplyResources(this.textBoxBookedByFax, "textBoxBookedByFax");
            this.textBoxBookedByFax.Name = "textBoxBookedByFax";
            this.textBoxBookedByFax.ReadOnly = true;
            // 
            // labelBookedByFax
            // 
            resources.ApplyResources(this.labelBookedByFax, "labelBookedByFax");
            this.labelBookedByFax.Name = "labelBookedByFax";
            // 
            // textBoxBookedByTel
            // 
            resources.ApplyResources(this.textBoxBookedByTel, "textBoxBookedByTel");
            this.textBoxBookedByTel.Name = "textBoxBookedByTel";
            this.textBoxBookedByTel.ReadOnly = true;
            // 
            // labelBookedByCel
            // 
            resources.ApplyResources(this.labelBookedByCel, "labelBookedByCel");
            this.labelBookedByCel.Name = "labelBookedByCel";
            // 
            // labelBookedByLastname
            // 
            resources.ApplyResources(this.labelBookedByLastname, "labelBookedByLastname");
            this.labelBookedByLastname.Name = "labelBookedByLastname";
            // 
            // groupBoxGuest
            // 
            this.groupBoxGuest.Controls.Add(this.textBoxGuestEmail);
            this.groupBoxGuest.Controls.Add(this.sulAddressGuest);
            this.groupBoxGuest.Controls.Add(this.TitleComboBox);
            this.groupBoxGuest.Controls.Add(this.EmailLabl);
            this.groupBoxGuest.Controls.Add(this.LastNameTextbox);
            this.groupBoxGuest.Controls.Add(this.TelephoneLabl);
            this.groupBoxGuest.Controls.Add(this.FaxLabl);
            this.groupBoxGuest.Controls.Add(this.CellLabl);
            this.groupBoxGuest.Controls.Add(this.LastNameLabl);
            this.groupBoxGuest.Controls.Add(this.FirstNameTextbox);
            this.groupBoxGuest.Controls.Add(this.FirstNameLabl);
            this.groupBoxGuest.Controls.Add(this.LastNameSearchButton);
            this.groupBoxGuest.Controls.Add(this.MoreButton);
            this.groupBoxGuest.Controls.Add(this.HomeTelTextBox);
            this.groupBoxGuest.Controls.Add(this.HomeFaxTextBox);
            this.groupBoxGuest.Controls.Add(this.CelTextBox);
            resources.ApplyResources(this.groupBoxGuest, "groupBoxGuest");
            this.groupBoxGuest.Name = "groupBoxGuest";
            this.groupBoxGuest.TabStop = false;
            // 
            // textBoxGuestEmail
            // 
            resources.ApplyResources(this.textBoxGuestEmail, "textBoxGuestEmail");
            this.textBoxGuestEmail.Name = "textBoxGuestEmail";
            // 
            // TitleComboBox
            // 
            this.TitleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TitleComboBox, "TitleComboBox");
            this.TitleComboBox.Name = "TitleComboBox";
            // 
            // EmailLabl
            // 
            resources.ApplyResources(this.EmailLabl, "EmailLabl");
            this.EmailLabl.Name = "EmailLabl";
            // 
            // LastNameTextbox
            // 
            resources.ApplyResources(this.LastNameTextbox, "LastNameTextbox");
            this.LastNameTextbox.Name = "LastNameTextbox";
            this.LastNameTextbox.TextChanged += new System.EventHandler(this.LastNameTextbox_TextChanged);
            // 
            // TelephoneLabl
            // 
            resources.ApplyResources(this.TelephoneLabl, "TelephoneLabl");
            this.TelephoneLabl.Name = "TelephoneLabl";
            // 
            // FaxLabl
            // 
            resources.ApplyResources(this.FaxLabl, "FaxLabl");
            this.FaxLabl.Name = "FaxLabl";
            // 
            // CellLabl
            // 
            resources.ApplyResources(this.CellLabl, "CellLabl");
            this.CellLabl.Name = "CellLabl";
            // 
            // LastNameLabl
            // 
            resources.ApplyResources(this.LastNameLabl, "LastNameLabl");
            this.LastNameLabl.Name = "LastNameLabl";
            // 
            // FirstNameTextbox
            // 
            resources.ApplyResources(this.FirstNameTextbox, "FirstNameTextbox");
            this.FirstNameTextbox.Name = "FirstNameTextbox";
            // 
            // FirstNameLabl
            // 
            resources.ApplyResources(this.FirstNameLabl, "FirstNameLabl");
            this.FirstNameLabl.Name = "FirstNameLabl";
            // 
            // LastNameSearchButton
            // 
            resources.ApplyResources(this.LastNameSearchButton, "LastNameSearchButton");
            this.LastNameSearchButton.Name = "LastNameSearchButton";
            this.LastNameSearchButton.Click += new System.EventHandler(this.LastNameSearchButton_Click);
            // 
            // MoreButton
            // 
            resources.ApplyResources(this.MoreButton, "MoreButton");
            this.MoreButton.Name = "MoreButton";
            this.MoreButton.Click += new System.EventHandler(this.MoreButton_Click);
            // 
            // HomeTelTextBox
            // 
            resources.ApplyResources(this.HomeTelTextBox, "HomeTelTextBox");
            this.HomeTelTextBox.Name = "HomeTelTextBox";
            // 
            // HomeFaxTextBox
            // 
            resources.ApplyResources(this.HomeFaxTextBox, "HomeFaxTextBox");
            this.HomeFaxTextBox.Name = "HomeFaxTextBox";
            // 
            // CelTextBox
            // 
            resources.ApplyResources(this.CelTextBox, "CelTextBox");
            this.CelTextBox.Name = "CelTextBox";
            // 
            // NightsTextBox
            // 
            resources.ApplyResources(this.NightsTextBox, "NightsTextBox");
            this.NightsTextBox.Name = "NightsTextBox";
            this.NightsTextBox.TabStop = false;
            this.NightsTextBox.Enter += new System.EventHandler(this.NightsTextBox_Enter);
            this.NightsTextBox.Leave += new System.EventHandler(this.NightsTextBox_Leave);
            // 
            // DateCreatedTextBox
            // 
            resources.ApplyResources(this.DateCreatedTextBox, "DateCreatedTextBox");
            this.DateCreatedTextBox.Name = "DateCreatedTextBox";
            this.DateCreatedTextBox.ReadOnly = true;
            this.DateCreatedTextBox.TabStop = false;
            // 
            // RemarksTextbox
            // 
            resources.ApplyResources(this.RemarksTextbox, "RemarksTextbox");
            this.RemarksTextbox.Name = "RemarksTextbox";
            // 
            // BookByTextBox
            // 
            resources.ApplyResources(this.BookByTextBox, "BookByTextBox");
            this.BookByTextBox.Name = "BookByTextBox";
            this.BookByTextBox.ReadOnly = true;
            this.BookByTextBox.TabStop = false;
            // 
            // NightsLabel
            // 
            resources.ApplyResources(this.NightsLabel, "NightsLabel");
            this.NightsLabel.Name = "NightsLabel";
            // 
            // IsActiveCheckBox
            // 
            resources.ApplyResources(this.IsActiveCheckBox, "IsActiveCheckBox");
            this.IsActiveCheckBox.ForeColor = System.Drawing.Color.Red;
            this.IsActiveCheckBox.Name = "IsActiveCheckBox";
            this.IsActiveCheckBox.TabStop = false;
            // 
            // DateCreatedLabl
            // 
            resources.ApplyResources(this.DateCreatedLabl, "DateCreatedLabl");
            this.DateCreatedLabl.Name = "DateCreatedLabl";
            // 
            // RemarksLabl
            // 
            resources.ApplyResources(this.RemarksLabl, "RemarksLabl");
            this.RemarksLabl.Name = "RemarksLabl";
            // 
            // DepartureDateTimePicker
            // 
            resources.ApplyResources(this.DepartureDateTimePicker, "DepartureDateTimePicker");
            this.DepartureDateTimePicker.Name = "DepartureDateTimePicker";
            this.DepartureDateTimePicker.Value = new System.DateTime(2004, 9, 1, 0, 0, 0, 0);
            this.DepartureDateTimePicker.CloseUp += new System.EventHandler(this.ArrivalDateTimePicker_CloseUp);
            this.DepartureDateTimePicker.DropDown += new System.EventHandler(this.ArrivalDateTimePicker_DropDown);
            // 
            // ArrivalDateTimePicker
            // 
            resources.ApplyResources(this.ArrivalDateTimePicker, "ArrivalDateTimePicker");
            this.ArrivalDateTimePicker.Name = "ArrivalDateTimePicker";
            this.ArrivalDateTimePicker.Value = new System.DateTime(2004, 4, 30, 0, 0, 0, 0);
            this.ArrivalDateTimePicker.CloseUp += new System.EventHandler(this.ArrivalDateTimePicker_CloseUp);
            this.ArrivalDateTimePicker.DropDown += new System.EventHandler(this.ArrivalDateTimePicker_DropDown);
            // 
            // DepartureLabl
            // 
            resources.ApplyResources(this.DepartureLabl, "DepartureLabl");
            this.DepartureLabl.Name = "DepartureLabl";
            // 
            // ArrivalLabl
            // 
            resources.ApplyResources(this.ArrivalLabl, "ArrivalLabl");
            this.ArrivalLabl.Name = "ArrivalLabl";
            // 
            // BookByAddButton
            // 
            resources.ApplyResources(this.BookByAddButton, "BookByAddButton");
            this.BookByAddButton.Name = "BookByAddButton";
            this.BookByAddButton.TabStop = false;
            this.BookByAddButton.Click += new System.EventHandler(this.BookByAddButton_Click);
            // 
            // BookByMoreButton
            // 
            resources.ApplyResources(this.BookByMoreButton, "BookByMoreButton");
            this.BookByMoreButton.Name = "BookByMoreButton";
            this.BookByMoreButton.TabStop = false;
            this.BookByMoreButton.Click += new System.EventHandler(this.BookByMoreButton_Click);
            // 
            // BookByChangeButton
            // 
            resources.ApplyResources(this.BookByChangeButton, "BookByChangeButton");
            this.BookByChangeButton.Name = "BookByChangeButton";
            this.BookByChangeButton.Click += new System.EventHandler(this.BookByChangeButton_Click);
            // 
            // CompanyLabl
            // 
            resources.ApplyResources(this.CompanyLabl, "CompanyLabl");
            this.CompanyLabl.Name = "CompanyLabl";
            // 
            // QuoteTabControl
            // 
            this.QuoteTabControl.Controls.Add(this.GuestTabPage);
            this.QuoteTabControl.Controls.Add(this.ProductsTabPage);
            this.QuoteTabControl.Controls.Add(this.PaxTabPage);
            this.QuoteTabControl.Controls.Add(this.TransactionsTabPage);
            resources.ApplyResources(this.QuoteTabControl, "QuoteTabControl");
            this.QuoteTabControl.Name = "QuoteTabControl";
            this.QuoteTabControl.SelectedIndex = 0;
            this.QuoteTabControl.SelectedIndexChanged += new System.EventHandler(this.QuoteTabControl_SelectedIndexChanged);
            // 
            // sulOkCancel
            // 
            this.sulOkCancel.Changed = false;
            resources.ApplyResources(this.sulOkCancel, "sulOkCancel");
            this.sulOkCancel.Name = "sulOkCancel";
            // 
            // sulAddressBookedBy
            // 
            resources.ApplyResources(this.sulAddressBookedBy, "sulAddressBookedBy");
            this.sulAddressBookedBy.Name = "sulAddressBookedBy";
            // 
            // sulAddressGuest
            // 
            resources.ApplyResources(this.sulAddressGuest, "sulAddressGuest");
            this.sulAddressGuest.Name = "sulAddressGuest";
            // 
            // labelVenue
            // 
            resources.ApplyResources(this.labelVenue, "labelVenue");
            this.labelVenue.Name = "labelVenue";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.sulOkCancel);
            this.Controls.Add(this.WordButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.ReserveButton);
            this.Controls.Add(this.QuoteTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SuhQuote";
            this.TransactionsTabPage.ResumeLayout(false);
            this.TransactionsTabPage.PerformLayout();
            this.TranSortGroupBox.ResumeLayout(false);
            this.PaxTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PaxDataGrid)).EndInit();
            this.ProductsTabPage.ResumeLayout(false);
            this.ProductsTabPage.PerformLayout();
            this.GuestTabPage.ResumeLayout(false);
            this.GuestTabPage.PerformLayout();
            this.groupBoxBookedBy.ResumeLayout(false);
            this.groupBoxBookedBy.PerformLayout();
            this.groupBoxGuest.ResumeLayout(false);
            this.groupBoxGuest.PerformLayout();
            this.QuoteTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region save

        /// <summary>
        /// Closes only after a successful save. A failed check leaves the form open on the tab that
        /// needs attention.
        /// </summary>
        private void OK_Clicked()
        {
            if (saveQuote())
                Close();
        }

        private void Cancel_Clicked()
        {
            Close();
        }
        #endregion
        #region load

        /// <summary>
        /// Lists every cached venue and selects the active one. Selecting it also writes that venue
        /// ID into mQuote, so the quote follows the active venue.
        /// </summary>
        public void loadVenueSelectComboBox()
        {
            comboBoxVenues.BeginUpdate();
            comboBoxVenues.Items.Clear();

            if (SdlCache.Venues != null)
            {
                // ComboBoxItem is a struct, because its fields are assigned without new, so each
                // Items.Add stores its own boxed copy and reusing lItem is fine.
                SdlDefault.AppConfig.ComboBoxItem lItem;

                for (int i = 0; i < SdlCache.Venues.Length; i++)
                {
                    lItem.ID = SdlCache.Venues[i].VenueID;
                    lItem.DisplayText = SdlCache.Venues[i].Name;

                    comboBoxVenues.Items.Add(lItem);
                    
                    if (lItem.ID == SdlDefault.AppConfig.ActiveVenueID)
                    {
                        comboBoxVenues.SelectedItem = lItem;
                        mQuote.VenueID = lItem.ID;
                    }
                }
            }
            comboBoxVenues.EndUpdate();

            // Lite channels cannot switch venue from this form.
            if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
                comboBoxVenues.Enabled = false;
        }

        /// <summary>
        /// Clears the booked-by address back to the default country with empty lines, for the guest
        /// case or before a new contact is shown.
        /// </summary>
        private void resetBookedByAddress()
        {
            addrBookedBy.Country = SdlCache.DefaultCountry;
            addrBookedBy.Province = "";
            addrBookedBy.City = "";
            addrBookedBy.Address = "";
            addrBookedBy.Code = "";

            sulAddressBookedBy.initialise(addrBookedBy);
        }

        /// <summary>
        /// Enables navigation. Next needs a non-blank last name when no company is booking
        /// (OtherAccID &lt; 0). Back is off on the first tab and Next is off on the last.
        /// </summary>
        private void loadAll()
        {
            BackButton.Enabled = true;

            if (mQuote.OtherAccID < 0)
                NextButton.Enabled = LastNameTextbox.Text.Trim().Length > 0;
            else
                NextButton.Enabled = true;

            if (QuoteTabControl.SelectedIndex == 0)
            {
                BackButton.Enabled = false;
            }
            if (QuoteTabControl.SelectedIndex == QuoteTabControl.TabCount - 1)
            {
                NextButton.Enabled = false;
            }
        }

        /// <summary>
        /// Lists the rooms the service reports as available for the quote's dates at the active
        /// venue. Rooms already in the quote are ticked. A room is drawn in red when the service
        /// counts any reservation on it in that range.
        /// </summary>
        private void loadAccommodation()
        {
            ArrayList al = new ArrayList();

            AccomProductsListView.BeginUpdate();
            AccomProductsListView.Items.Clear();

            if (SdlDefault.AppConfig.LITE2WEB.GetAvailableRooms(SdlDefault.AppConfig.ActiveVenueID, mQuote.DateArrival, mQuote.DateDeparture, ref dataBuffer))
            {
                mem = new System.IO.MemoryStream(dataBuffer);
                binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                binFormatter.Binder = new SdlDataBinder();
                al = (ArrayList)binFormatter.Deserialize(mem);

                if (al != null)
                {
                    ListViewItem lLvi;

                    foreach (SdlVenues.availProd item in al)
                    {
                        lLvi = new ListViewItem("");
                        lLvi.SubItems.Add(item.ProductName);
                        lLvi.SubItems.Add(item.ProductTypeName);

                        // The product ID stored in Tag is cast back to int by
                        // AccomProductsListView_ItemChecked.
                        lLvi.Tag = item.ProductID;

                        if (mQuote.AccProducts != null)
                        {
                            for (int i = 0; i < mQuote.AccProducts.Count; i++)
                            {
                                if (mQuote.AccProducts[i].ProductID == item.ProductID)
                                {
                                    lLvi.Checked = true;
                                    break;
                                }
                            }
                        }

                        AccomProductsListView.Items.Add(lLvi);
                        if (SdlDefault.AppConfig.LITE2WEB.countNumerOFReservationsOnProduct(mQuote.DateArrival, mQuote.DateDeparture, item.ProductID, SdlDefault.AppConfig.ActiveVenueID, -1) > 0)
                            lLvi.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            AccomProductsListView.EndUpdate();
        }

        /// <summary>
        /// Builds the pax table and grid style once. The column count guard stops repeated calls
        /// from adding duplicate columns.
        /// </summary>
        private void createGridColumns()
        {
            if (mDataTable.Columns.Count > 0) return;

            mTableStyle.MappingName = PaxDataGrid.DataMember;
            PaxDataGrid.TableStyles.Add(mTableStyle);

            // Column order fixes the indices used elsewhere: 0 is ProdID, 1 and 2 are name and
            // description, and 3 to 6 are Adults, Child1, Child2 and Child3.
            mDataTable.Columns.Add(new System.Data.DataColumn("ProdID", typeof(int)));
            mDataTable.Columns.Add(new System.Data.DataColumn("Product Name", typeof(string)));
            mDataTable.Columns.Add(new System.Data.DataColumn("Product Description", typeof(string)));
            mDataTable.Columns.Add(new System.Data.DataColumn("Adults", typeof(int)));
            mDataTable.Columns.Add(new System.Data.DataColumn("Child1", typeof(int)));
            mDataTable.Columns.Add(new System.Data.DataColumn("Child2", typeof(int)));
            mDataTable.Columns.Add(new System.Data.DataColumn("Child3", typeof(int)));

            addStyles();
        }

        /// <summary>
        /// Maps one text column style per table column. ProdID is hidden with width 0. Names are
        /// read-only. Only the four guest counts can be edited, and they show "0" when null.
        /// </summary>
        private void addStyles()
        {
            System.Windows.Forms.DataGridTextBoxColumn lStyle = null;

            lStyle = new System.Windows.Forms.DataGridTextBoxColumn();
            lStyle.MappingName = "ProdID";
            lStyle.Width = 0;
            lStyle.ReadOnly = true;
            lStyle.HeaderText = "";
            mTableStyle.GridColumnStyles.Add(lStyle);

            lStyle = new System.Windows.Forms.DataGridTextBoxColumn();
            lStyle.MappingName = "Product Name";
            lStyle.Width = 80;
            lStyle.ReadOnly = true;
            lStyle.HeaderText = "Product Name";
            lStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            mTableStyle.GridColumnStyles.Add(lStyle);

            lStyle = new System.Windows.Forms.DataGridTextBoxColumn();
            lStyle.MappingName = "Product Description";
            lStyle.Width = 155;
            lStyle.ReadOnly = true;
            lStyle.HeaderText = "Product Description";
            lStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            mTableStyle.GridColumnStyles.Add(lStyle);

            lStyle = new System.Windows.Forms.DataGridTextBoxColumn();
            lStyle.MappingName = "Adults";
            lStyle.Width = 40;
            lStyle.ReadOnly = false;
            lStyle.HeaderText = "Ad";
            lStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            lStyle.NullText = "0";
            mTableStyle.GridColumnStyles.Add(lStyle);

            lStyle = new System.Windows.Forms.DataGridTextBoxColumn();
            lStyle.MappingName = "Child1";
            lStyle.Width = 40;
            lStyle.ReadOnly = false;
            // The child column headings come from the active venue. They are set only when the
            // columns are first built, so a later venue switch does not relabel them.
            lStyle.HeaderText = SdlDefault.AppConfig.ActiveVenue.Child1Text;
            lStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            lStyle.NullText = "0";
            mTableStyle.GridColumnStyles.Add(lStyle);

            lStyle = new System.Windows.Forms.DataGridTextBoxColumn();
            lStyle.MappingName = "Child2";
            lStyle.Width = 40;
            lStyle.ReadOnly = false;
            lStyle.HeaderText = SdlDefault.AppConfig.ActiveVenue.Child2Text;
            lStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            lStyle.NullText = "0";
            mTableStyle.GridColumnStyles.Add(lStyle);

            lStyle = new System.Windows.Forms.DataGridTextBoxColumn();
            lStyle.MappingName = "Child3";
            lStyle.Width = 40;
            lStyle.ReadOnly = false;
            lStyle.HeaderText = SdlDefault.AppConfig.ActiveVenue.Child3Text;
            lStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            lStyle.NullText = "0";
            mTableStyle.GridColumnStyles.Add(lStyle);

            // The view forbids adding and deleting rows, so users can only edit counts on rooms
            // already in the quote.
            mDataView = new DataView(mDataTable);

            mDataView.AllowDelete = false;
            mDataView.AllowNew = false;
        }

        /// <summary>
        /// Rebuilds the pax rows from mQuote.AccProducts, so the grid always mirrors the current
        /// room list. The grid is detached first so clearing the table does not drive the bound
        /// grid.
        /// </summary>
        private void loadPax()
        {
            PaxDataGrid.DataSource = null;

            mDataTable.Rows.Clear();

            if (mQuote.AccProducts != null)
            {
                for (int i = 0; i < mQuote.AccProducts.Count; i++)
                {
                    // Each row holds the product ID, the cached room name, the room type name of
                    // the first cached room with that product ID, and the four guest counts
                    // widened to int.
                    mDataTable.Rows.Add(new Object[] {	mQuote.AccProducts[i].ProductID,
														SdlCache.GetRoomName(mQuote.AccProducts[i].ProductID),
														SdlCache.GetRoomTypeName(Array.Find(SdlCache.Rooms, r => r.ProductID == mQuote.AccProducts[i].ProductID).ProductTypeID),
                                                        (int)mQuote.AccProducts[i].Adults,
                                                        (int)mQuote.AccProducts[i].Child1,
                                                        (int)mQuote.AccProducts[i].Child2,
                                                        (int)mQuote.AccProducts[i].Child3});
                }
            }

            // The grid finally binds to mDataView, which wraps the same table, so edits land in
            // mDataTable.
            PaxDataGrid.DataSource = mDataTable;
            PaxDataGrid.SetDataBinding(mDataView, "");
        }

        /// <summary>
        /// With first true, every quote field and the booked-by section are set up. With false,
        /// only the guest contact fields are rebound, after another contact has been loaded into
        /// mContact.
        /// </summary>
        private void doDataBinding(bool first)
        {
            if (first)
            {
                updateMenu();
                DateCreatedTextBox.Text = mQuote.DateCreated.ToLongDateString();
                changeBookBy(mQuote.OtherAccID, mQuote.BookedByContactID);

                // The active checkbox is shown only for quotes that already have a positive ID.
                IsActiveCheckBox.Visible = (mQuote.QuoteID > 0);

                // Fills in missing owner and rate: the logged-in user and the cached default rate
                // name.
                if ((mQuote.UserID <= 0))
                    mQuote.UserID = SdlCache.ActiveUser.UserID;

                if (mQuote.RateNameID <= 0)
                    mQuote.RateNameID = SdlCache.DefaultRateNameID;

                // Each binding writes back into mQuote's property when the control validates, so
                // these fields need no copying in saveQuote.
                IsActiveCheckBox.DataBindings.Clear();
                IsActiveCheckBox.DataBindings.Add("Checked", mQuote, "IsActive");

                GroupNameTextBox.DataBindings.Clear();
                GroupNameTextBox.DataBindings.Add("Text", mQuote, "GroupName");

                ArrivalDateTimePicker.Value = mQuote.DateArrival;
                DepartureDateTimePicker.Value = mQuote.DateDeparture;

                // The full picker values are used here, time included. For example, 1 Mar 14:00 to
                // 4 Mar 10:00 gives 2 days 20 hours, so Days is 2. CloseUp uses date parts instead
                // and would give 3.
                int lNights = (DepartureDateTimePicker.Value - ArrivalDateTimePicker.Value).Days;
                NightsTextBox.Text = lNights.ToString();
                RemarksTextbox.DataBindings.Clear();
                RemarksTextbox.DataBindings.Add("Text", mQuote, "Remarks");
            }
            // Bindings are cleared before they are added again, because WinForms refuses a second
            // binding to the same control property.
            FirstNameTextbox.DataBindings.Clear();
            LastNameTextbox.DataBindings.Clear();
            CelTextBox.DataBindings.Clear();
            HomeTelTextBox.DataBindings.Clear();
            HomeFaxTextBox.DataBindings.Clear();
            textBoxGuestEmail.DataBindings.Clear();

            FirstNameTextbox.DataBindings.Add("Text", mContact, "Firstname");
            LastNameTextbox.DataBindings.Add("Text", mContact, "Lastname");
            CelTextBox.DataBindings.Add("Text", mContact, "Cell");
            HomeTelTextBox.DataBindings.Add("Text", mContact, "TellWork");
            HomeFaxTextBox.DataBindings.Add("Text", mContact, "FaxHome");
            textBoxGuestEmail.DataBindings.Add("Text", mContact, "Email");

            // The address is copied into a struct and handed to the address control. The control
            // is not bound, so address edits do not reach mContact through this code.
            addrGuest.Country = mContact.AddressCountry;
            addrGuest.Province = mContact.AddressProvince;
            addrGuest.City = mContact.AddressCity;
            addrGuest.Address = mContact.Address;
            addrGuest.Code = mContact.AddressCode;
            sulAddressGuest.initialise(addrGuest);

            setContactTitle();
        }

        /// <summary>
        /// Rebuilds the title list. Clearing the items leaves no selection, so the default becomes
        /// index 3, which is "Mr" in getTitles order, whenever at least four titles exist.
        /// </summary>
        private void PopuLateTitlesComboBox()
        {
            SdlDefault.AppConfig.ComboBoxItem item;
            item = new SdlDefault.AppConfig.ComboBoxItem();

            TitleComboBox.BeginUpdate();
            TitleComboBox.Items.Clear();

            comboBoxTitles = getTitles();
            foreach (string title in comboBoxTitles)
            {
                item = new SdlDefault.AppConfig.ComboBoxItem();
                item.DisplayText = title;
                TitleComboBox.Items.Add(item);
            }
            if (TitleComboBox.SelectedIndex < 0 && TitleComboBox.Items.Count >= 4) TitleComboBox.SelectedIndex = 3;
            TitleComboBox.EndUpdate();
        }

        /// <summary>
        /// The order of this list is the index order that setContactTitle and the default selection
        /// rely on.
        /// </summary>
        private static string[] getTitles()
        {
            List<string> lTitles = new List<string>();
            lTitles.Add("Dr"); lTitles.Add("Minister"); lTitles.Add("Miss"); lTitles.Add("Mr"); lTitles.Add("Mrs"); lTitles.Add("Ms"); lTitles.Add("Prof");
            return lTitles.ToArray();
        }

        /// <summary>
        /// Selects the title that equals the contact's title, with case counted. When nothing
        /// matches, the current selection (usually "Mr") stays.
        /// </summary>
        private void setContactTitle()
        {
            for (int i = 0; i < comboBoxTitles.Length; i++)
            {
                if (mContact.Title == comboBoxTitles[i])
                {
                    TitleComboBox.SelectedIndex = i;
                    return;
                }
            }
        }
		#endregion
		#region save
		/// <summary>
		/// The checks run in a fixed order: last name, group name for several rooms, at least one
		/// room, guest counts, then transactions. Only when all pass are the contact and the quote
		/// saved. Each failed check moves to the tab to fix and returns false.
		/// </summary>
		private bool saveQuote()
		{
            // The last name is required only when no company books the quote. The length here
            // counts spaces, while the Next button trims them.
            if (LastNameTextbox.Text.Length <= 0 && mQuote.OtherAccID < 0)
            {
                MessageBox.Show(this, "Please enter the Last Name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                changeSelectedTab(GuestTabPage);
                LastNameTextbox.Focus();
                if (mQuote.OtherAccID < 0)
                    NextButton.Enabled = LastNameTextbox.Text.Trim().Length > 0;
                else
                    NextButton.Enabled = true;
                return false;
            }
            else if (mQuote.AccProducts != null && mQuote.AccProducts.Count > 1 && mQuote.GroupName.Length <= 0)
            {
                MessageBox.Show(this, "Please enter the Group Name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                changeSelectedTab(ProductsTabPage);
                GroupNameTextBox.Focus();
                return false;
            }
            else if (mQuote.AccProducts == null)
            {
                MessageBox.Show(this, "First select one or more rooms !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                changeSelectedTab(ProductsTabPage);
                return false;
            }
            else
            {
                // Zero guests can be accepted only on a multi-room waitlist, after a Yes. Any
                // other quote with an empty room is stopped.
                if (!checkPax())
                {
                    if ((mQuote.AccProducts.Count > 1) && mQuote.IsWaitlist)
                    {
                        if (!mIgnoreZeroPax)
                        {
                            DialogResult lAnswer = MessageBox.Show(this, "Number of guests are zero in some reservations. Do you wish to continue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (lAnswer != DialogResult.Yes && !mIgnoreZeroPax)
                            {
                                QuoteTabControl.SelectedTab = PaxTabPage; PaxTabPage.Show();
                                return false;
                            }

                            if (lAnswer == DialogResult.Yes && !mIgnoreZeroPax)
                                mIgnoreZeroPax = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "Number of guests are zero in some reservations !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        QuoteTabControl.SelectedTab = PaxTabPage; PaxTabPage.Show();
                        return false;
                    }
                }
                else
                    mIgnoreZeroPax = false;

                // Transactions are checked only when zero pax was not accepted. The check fails
                // when the list is empty and the user is not on the transactions tab, or when the
                // per-room check is on and some room lacks a transaction (&& binds before ||).
                if (!mIgnoreZeroPax)
                {
                    if (QuoteTabControl.SelectedTab != TransactionsTabPage)
                        loadTrans();
                    if (TranListView.Items.Count <= 0 && QuoteTabControl.SelectedTab != TransactionsTabPage || (mCheckAccConfTransExist && !AccConfTransExist()))
                    {
                        MessageBox.Show(this, "Generate Transactions", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        QuoteTabControl.SelectedTab = TransactionsTabPage;
                        return false;
                    }
                }
                if (!mCheckAccConfTransExist)
                    mCheckAccConfTransExist = true;

                // The dates are not data-bound, so they are copied from the pickers here.
                mQuote.DateArrival = ArrivalDateTimePicker.Value;
                mQuote.DateDeparture = DepartureDateTimePicker.Value;

                // The contact is saved only when a last name was typed. On success, the new ID
                // goes into both the quote and the contact. Otherwise, or with no name, ContactID
                // becomes -1.
                if (LastNameTextbox.Text.Length > 0)
                {
                    mem = new System.IO.MemoryStream();
                    binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // MemoryStream.ToArray still returns the written bytes after Close, so reading
                    // the buffer after closing the stream works.
                    binFormatter.Serialize(mem, mContact);
                    mem.Close();
                    dataBuffer = mem.ToArray();

                    int lContactID = 0;
                    if (SdlDefault.AppConfig.LITE2WEB.SaveContact(dataBuffer, ref lContactID))
                    {
                        mQuote.ContactID = lContactID;
                        mContact.ContactID = mContact.Row_ContactID = lContactID;
                    }
                    else
                        mQuote.ContactID = -1;
                }
                else
                    mQuote.ContactID = -1;

                mem = new System.IO.MemoryStream();
                binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                binFormatter.Serialize(mem, mQuote);
                dataBuffer = mem.ToArray();
                mem.Close();

                // After a successful save, GenerateTransButton_Click serializes and sends the
                // quote again and then reloads the transaction list. It is skipped while zero pax
                // is being accepted.
                if (SdlDefault.AppConfig.LITE2WEB.SaveQuote(dataBuffer))
                {
                    DateCreatedTextBox.Text = mQuote.DateCreated.ToLongDateString();
                    if (!mIgnoreZeroPax)
                        GenerateTransButton.PerformClick();

                    return true;
                }
                else
                    return false;
            }
		}
		#endregion
        #region Tabs

        /// <summary>
        /// Gates tab changes. Leaving Guest needs a last name when there is no company. Going
        /// beyond Products needs a group name for several rooms. Any tab past Guest reloads the pax
        /// grid. Calling changeSelectedTab here raises this event again; that nested call, on index
        /// 0 or 1, skips the later checks.
        /// </summary>
        private void QuoteTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (QuoteTabControl.SelectedIndex > 0)
            {
                if (LastNameTextbox.Text.Length <= 0 && mQuote.OtherAccID < 0)
                {
                    changeSelectedTab(GuestTabPage);
                    LastNameTextbox.Focus();
                    MessageBox.Show(this, "Please enter the Last Name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (QuoteTabControl.SelectedIndex > 1)
                {
                    if (mQuote.AccProducts != null && mQuote.AccProducts.Count > 1 && mQuote.GroupName.Length <= 0)
                    {
                        changeSelectedTab(ProductsTabPage);
                        GroupNameTextBox.Focus();
                        MessageBox.Show(this, "Please enter the Group Name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

                loadPax();
            }

            // Opening the transactions tab saves the quote with the per-room transaction check
            // turned off, which also triggers transaction generation.
            if (QuoteTabControl.SelectedTab == TransactionsTabPage)
            {
                mCheckAccConfTransExist = false;
                saveQuote();
            }
            loadAll();
        }

        /// <summary>
        /// Selecting by index raises QuoteTabControl_SelectedIndexChanged, so Back and Next go
        /// through the same checks as clicking a tab.
        /// </summary>
        private void changeSelectedTab(int pIndex)
        {
            QuoteTabControl.SelectedIndex = pIndex;
            QuoteTabControl.SelectedTab.Show();
        }

        private void changeSelectedTab(System.Windows.Forms.TabPage pTabPage)
        {
            QuoteTabControl.SelectedTab = pTabPage;
            QuoteTabControl.SelectedTab.Show();
        }
        #endregion
        #region Pax

        /// <summary>
        /// Copies the grid's guest counts into mQuote.AccProducts, matching rows by ProdID. It runs
        /// only when the mouse leaves the grid, so edits made without the mouse reach the quote
        /// only then or through checkPax.
        /// </summary>
        private void PaxDataGrid_MouseLeave(object sender, System.EventArgs e)
        {
            Int16 lCurrentAdults = 0;
            Int16 lCurrentChild1 = 0;
            Int16 lCurrentChild2 = 0;
            Int16 lCurrentChild3 = 0;

            // Commits any cell still being edited, without aborting it, so ItemArray below holds
            // the typed values.
            foreach (DataGridColumnStyle exitStyle in PaxDataGrid.TableStyles[0].GridColumnStyles)
            {
                PaxDataGrid.EndEdit(exitStyle, PaxDataGrid.CurrentRowIndex, false);
            }
            if (mDataTable != null)
            {
                foreach (DataRow lRow in mDataTable.Rows)
                {
                    if (lRow.ItemArray[0] != System.DBNull.Value)
                    {
                        if ((int)lRow.ItemArray[0] > 0)
                        {
                            if (mQuote.AccProducts != null)
                            {
                                for (int i = 0; i < mQuote.AccProducts.Count; i++)
                                {
                                    if ((int)lRow.ItemArray[0] == mQuote.AccProducts[i].ProductID)
                                    {
                                        lCurrentAdults = mQuote.AccProducts[i].Adults;
                                        if (lRow.ItemArray[3] != System.DBNull.Value)
                                        {
                                            // Null, zero or negative counts are stored as 0.
                                            // Convert.ToInt16 throws OverflowException for a value
                                            // above 32767.
                                            if (System.Convert.ToInt16(lRow.ItemArray[3]) > 0)
                                            {
                                                mQuote.AccProducts[i].Adults = System.Convert.ToInt16(lRow.ItemArray[3]);
                                            }
                                            else
                                            {
                                                mQuote.AccProducts[i].Adults = 0;
                                            }
                                        }
                                        else
                                        {
                                            mQuote.AccProducts[i].Adults = 0;
                                        }

                                        lCurrentChild1 = mQuote.AccProducts[i].Child1;
                                        if (lRow.ItemArray[4] != System.DBNull.Value)
                                        {
                                            if (System.Convert.ToInt16(lRow.ItemArray[4]) > 0)
                                            {
                                                mQuote.AccProducts[i].Child1 = System.Convert.ToInt16(lRow.ItemArray[4]);
                                            }
                                            else
                                            {
                                                mQuote.AccProducts[i].Child1 = 0;
                                            }
                                        }
                                        else
                                        {
                                            mQuote.AccProducts[i].Child1 = 0;
                                        }

                                        lCurrentChild2 = mQuote.AccProducts[i].Child2;
                                        if (lRow.ItemArray[5] != System.DBNull.Value)
                                        {
                                            if (System.Convert.ToInt16(lRow.ItemArray[5]) > 0)
                                            {
                                                mQuote.AccProducts[i].Child2 = System.Convert.ToInt16(lRow.ItemArray[5]);
                                            }
                                            else
                                            {
                                                mQuote.AccProducts[i].Child2 = 0;
                                            }
                                        }
                                        else
                                        {
                                            mQuote.AccProducts[i].Child2 = 0;
                                        }

                                        lCurrentChild3 = mQuote.AccProducts[i].Child3;
                                        if (lRow.ItemArray[6] != System.DBNull.Value)
                                        {
                                            if (System.Convert.ToInt16(lRow.ItemArray[6]) > 0)
                                            {
                                                mQuote.AccProducts[i].Child3 = System.Convert.ToInt16(lRow.ItemArray[6]);
                                            }
                                            else
                                            {
                                                mQuote.AccProducts[i].Child3 = 0;
                                            }
                                        }
                                        else
                                        {
                                            mQuote.AccProducts[i].Child3 = 0;
                                        }

                                        // When any count of a room changed, its stored
                                        // transactions are deleted. For example, Adults going from
                                        // 1 to 2 removes that room's transactions, which the next
                                        // save regenerates.
                                        if ((lCurrentAdults != mQuote.AccProducts[i].Adults) || (lCurrentChild1 != mQuote.AccProducts[i].Child1) || (lCurrentChild2 != mQuote.AccProducts[i].Child2) || (lCurrentChild3 != mQuote.AccProducts[i].Child3))
                                        {
                                            deleteProductTransactions(mQuote.AccProducts[i].ProductID, mQuote);
                                        }

                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
		#region Guest
		/// <summary>
		/// Both pickers share this handler. Nights are counted on date parts only. doDates then
		/// forces at least one night. For example, arrival 10 Mar with departure 8 Mar gives -2,
		/// and departure then becomes 11 Mar with nights shown as 1.
		/// </summary>
		private void ArrivalDateTimePicker_CloseUp(object sender, System.EventArgs e)
		{
			int lNights = (DepartureDateTimePicker.Value.Date - ArrivalDateTimePicker.Value.Date).Days;
			NightsTextBox.Text= lNights.ToString();
			doDates();
            // Compares against the snapshot taken when the picker dropped down, so closing a
            // picker without changing its date does nothing further.
            if (ArrivalDateTimePicker.Value.Date != oldArrivalDate || DepartureDateTimePicker.Value.Date != oldDepartDate)
                deleteAllAccConfTransactions();
		}
		/// <summary>
		/// Writes the typed last name into mContact, then opens the contact search. If a contact
		/// with a positive ID is picked, it is reloaded from the service and only the guest fields
		/// are rebound.
		/// </summary>
		private void LastNameSearchButton_Click(object sender, System.EventArgs e)
		{
			if (mContact.LastName != LastNameTextbox.Text) mContact.LastName= LastNameTextbox.Text;

			SulSearchContactForm lSearchContact = new SulSearchContactForm(mContact.Row_ContactID, -1);
			lSearchContact.ShowDialog();
			if (lSearchContact.Contact.Row_ContactID > 0)
			{
                dataBuffer = null;
                if (SdlDefault.AppConfig.LITE2WEB.LoadContact(lSearchContact.Contact.Row_ContactID, ref dataBuffer))
                {
                    mem = new System.IO.MemoryStream(dataBuffer);
                    binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    binFormatter.Binder = new SdlDataBinder();
                    mContact = (SdlContact)binFormatter.Deserialize(mem);
                    mem.Close();
                }
				doDataBinding(false);
			}
		}
		/// <summary>
		/// Opens the contact form only for a contact already saved with a positive ID. A picked
		/// contact is reloaded and rebound as in the search button.
		/// </summary>
		private void MoreButton_Click(object sender, System.EventArgs e)
		{
			if (mContact.Row_ContactID <= 0) return;
			SulSearchContactForm lSearchContact = new SulSearchContactForm(mContact.Row_ContactID, -1);
			lSearchContact.ShowDialog();
			if (lSearchContact.Contact.Row_ContactID > 0)
			{
                dataBuffer = null;
                if (SdlDefault.AppConfig.LITE2WEB.LoadContact(lSearchContact.Contact.Row_ContactID, ref dataBuffer))
                {
                    mem = new System.IO.MemoryStream(dataBuffer);
                    binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    binFormatter.Binder = new SdlDataBinder();
                    mContact = (SdlContact)binFormatter.Deserialize(mem);
                    mem.Close();
                }
				doDataBinding(false);
			}
		}
        #endregion

        #region Back and Next Button

        private void BackButton_Click(object sender, System.EventArgs e)
        {
            if (QuoteTabControl.SelectedIndex > 0)
            {
                changeSelectedTab(QuoteTabControl.SelectedIndex - 1);
            }
        }

        /// <summary>
        /// Ignored until initialise finishes. Moving forward still goes through the tab-change
        /// checks.
        /// </summary>
        private void NextButton_Click(object sender, System.EventArgs e)
        {
            if (mIgnoreEvents) return;
            if (QuoteTabControl.SelectedIndex < (QuoteTabControl.TabCount - 1))
            {
                changeSelectedTab(QuoteTabControl.SelectedIndex + 1);
            }
        }
        #endregion

        #region Transactions

        /// <summary>
        /// Deletes each selected transaction whose LevyTotal is zero or less, sending the
        /// serialized quote with every delete, then reloads the list. Summary rows have a null Tag
        /// and are passed over.
        /// </summary>
        private void ReverseButton_Click(object sender, System.EventArgs e)
        {
            if (TranListView.SelectedItems.Count > 0)
            {
                SdlQuoteTransaction lTran;
                for (int i = 0; i < TranListView.SelectedItems.Count; i++)
                {
                    if (TranListView.SelectedItems[i].Tag != null)
                    {
                        lTran = (SdlQuoteTransaction)TranListView.SelectedItems[i].Tag;
                        if (lTran.LevyTotal <= 0)
                        {
                            mem = new System.IO.MemoryStream();
                            binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            binFormatter.Serialize(mem, mQuote);
                            dataBuffer = mem.ToArray();
                            mem.Close();

                            SdlDefault.AppConfig.LITE2WEB.DeleteQuoteTransaction(dataBuffer, lTran.TransactionID);
                        }
                    }
                }
                loadTrans();
            }
        }

        private void OverCharged(List<SdlQuoteTransaction> transList)
        {
        }

        /// <summary>
        /// Fetches all transactions for pQuote's ID and deletes those on prodID, sending pQuote
        /// serialized with each delete. It then reloads the list for mQuote. removeProductFromArray
        /// calls it with a separate quote as well.
        /// </summary>
        private void deleteProductTransactions(int prodID, SdhQuote pQuote)
        {
            SdlQuoteTransaction lTran = new SdlQuoteTransaction();
            List<SdlQuoteTransaction> lTransArray = populateTransactionsList(lTran, pQuote.QuoteID);

            if (lTransArray != null && lTransArray.Count > 0)
            {
                foreach (SdlQuoteTransaction item in lTransArray)
                {
                    if (item.ProductID == prodID)
                    {
                        mem = new System.IO.MemoryStream();
                        binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        binFormatter.Serialize(mem, pQuote);
                        dataBuffer = mem.ToArray();
                        mem.Close();

                        SdlDefault.AppConfig.LITE2WEB.DeleteQuoteTransaction(dataBuffer, item.TransactionID);
                    }
                }
            }
            loadTrans();
        }

        private void deleteAllAccConfTransactions()
        {
        }

        /// <summary>
        /// Returns true only when the quote has transactions and every room in AccProducts has at
        /// least one of them. With rooms 5 and 7 and transactions only on 5, it returns false at 7.
        /// No transactions at all gives false. AccProducts must not be null; saveQuote checks this
        /// before it gets here.
        /// </summary>
        private bool AccConfTransExist()
        {
            SdlQuoteTransaction lTran = new SdlQuoteTransaction();
            List<SdlQuoteTransaction> lTransArray = populateTransactionsList(lTran, mQuote.QuoteID);
            bool lExist = false;

            if (lTransArray != null && lTransArray.Count > 0)
            {
                foreach (SdhQuote.SdhQuoteProduct item in mQuote.AccProducts)
                {
                    lExist = false;
                    foreach (SdlQuoteTransaction tran in lTransArray)
                    {
                        if (tran.ProductID == item.ProductID)
                        {
                            lExist = true;
                        }
                    }
                    if (!lExist) return false;
                }
            }
            return lExist;
        }

        /// <summary>
        /// Serializes the current quote and saves it. The transaction list is reloaded from the
        /// service only when that save reports success.
        /// </summary>
        private void GenerateTransButton_Click(object sender, System.EventArgs e)
        {
            mem = new System.IO.MemoryStream();
            binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            binFormatter.Serialize(mem, mQuote);
            dataBuffer = mem.ToArray();
            mem.Close();

            if (SdlDefault.AppConfig.LITE2WEB.SaveQuote(dataBuffer))
                loadTrans();
        }

        /// <summary>
        /// Adds a nine-column row matching TranListView's columns, with the amount in column 5 and
        /// an int in Tag instead of a transaction.
        /// </summary>
        private void packInvoiceDetails(string descrip, decimal amount, int tag, System.Drawing.Font font)
        {
            ListViewItem lLvi = new ListViewItem("");
            lLvi.SubItems.Add(descrip);
            lLvi.SubItems.Add("");
            lLvi.SubItems.Add("");
            lLvi.SubItems.Add("");
            lLvi.SubItems.Add(amount.ToString("0.00 "));
            lLvi.SubItems.Add("");
            lLvi.SubItems.Add("");
            lLvi.SubItems.Add("");

            lLvi.ForeColor = System.Drawing.Color.Black;

            lLvi.Font = font;
            lLvi.Tag = tag;

            TranListView.Items.Add(lLvi);
        }

        /// <summary>
        /// Adds a spacer row with a null Tag, so selecting it leaves Edit and Reverse disabled.
        /// </summary>
        private void addEmptyLine()
        {
            ListViewItem lLvi = new ListViewItem(string.Empty);
            lLvi.SubItems.Add(string.Empty);
            lLvi.SubItems.Add(string.Empty);
            lLvi.SubItems.Add(string.Empty);
            lLvi.SubItems.Add(string.Empty);
            lLvi.SubItems.Add(string.Empty);
            lLvi.SubItems.Add(string.Empty);
            lLvi.SubItems.Add(string.Empty);
            lLvi.SubItems.Add(string.Empty);
            lLvi.Tag = null;
            TranListView.Items.Add(lLvi);
        }
        #endregion
        #region sorted

        /// <summary>
        /// Fires when Detailed is checked and again when it is unchecked, so it covers both view
        /// modes. Both radio buttons are disabled during the reload so the mode cannot change
        /// mid-rebuild.
        /// </summary>
        private void DetailedRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (mIgnoreEvents) return;

            SummaryRadioButton.Enabled = DetailedRadioButton.Enabled = false;
            loadTrans();
            SummaryRadioButton.Enabled = DetailedRadioButton.Enabled = true;
        }

        /// <summary>
        /// Edit and Reverse are enabled only when the first selected row carries a transaction in
        /// its Tag. Summary rows and spacer rows carry none.
        /// </summary>
        private void TranListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (TranListView.SelectedItems.Count <= 0)
            {
                EditButton.Enabled = ReverseButton.Enabled = false;
                return;
            }
            else if (TranListView.SelectedItems[0].Tag == null)
            {
                EditButton.Enabled = ReverseButton.Enabled = false;
                return;
            }
            EditButton.Enabled = ReverseButton.Enabled = true;
        }
        #endregion
        #region Load trans

        /// <summary>
        /// Rebuilds the transaction list, sorted by product and then by effective date, and sums
        /// every amount into TotalDueTextBox whatever the view mode.
        /// </summary>
        private void loadTrans()
        {
            TranListView.BeginUpdate();
            TranListView.Items.Clear();
            mTrans = populateTransactionsList(new SdlQuoteTransaction(), mQuote.QuoteID);
            mTrans.Sort((a, b) => a.ProductID != b.ProductID ? a.ProductID.CompareTo(b.ProductID) : a.DateEffective.CompareTo(b.DateEffective));
            decimal lTotal = 0;
            foreach (SdlQuoteTransaction lTran in mTrans)
            {
                lTotal += lTran.Amount;
                // In summary mode, a transaction whose room name equals the last row's text is
                // folded into that row. For example, two nights on room A at quantity 1, tax 1.50
                // and amount 100.00 become one row with quantity 2, tax 3.00 and amount 200.00.
                // decimal.Parse accepts the trailing space that the "0.00 " format adds.
                if (SummaryRadioButton.Checked && TranListView.Items.Count > 0 && TranListView.Items[TranListView.Items.Count - 1].Text == SdlCache.GetRoomName(lTran.ProductID))
                {
                    ListViewItem lRoom = TranListView.Items[TranListView.Items.Count - 1];
                    lRoom.SubItems[2].Text = (int.Parse(lRoom.SubItems[2].Text) + lTran.Quantity).ToString();
                    lRoom.SubItems[4].Text = (decimal.Parse(lRoom.SubItems[4].Text) + lTran.Tax).ToString("0.00 ");
                    lRoom.SubItems[5].Text = (decimal.Parse(lRoom.SubItems[5].Text) + lTran.Amount).ToString("0.00 ");
                    continue;
                }
                ListViewItem lLvi = new ListViewItem(SdlCache.GetRoomName(lTran.ProductID));
                lLvi.SubItems.Add(SummaryRadioButton.Checked ? "Accommodation" : lTran.Comments);
                lLvi.SubItems.Add(lTran.Quantity.ToString());
                lLvi.SubItems.Add(SummaryRadioButton.Checked ? "" : lTran.UnitPrice.ToString("0.00 "));
                lLvi.SubItems.Add(lTran.Tax.ToString("0.00 "));
                lLvi.SubItems.Add(lTran.Amount.ToString("0.00 "));
                // In detailed mode, each row looks up the user's display name, and that lookup
                // loads all venue users from the service every time.
                lLvi.SubItems.Add(SummaryRadioButton.Checked ? "" : getQuoteUserCreatedDisplayName(lTran.UserID));
                lLvi.SubItems.Add(SummaryRadioButton.Checked ? "" : lTran.DateEffective.ToString("dd MMMM yyyy"));
                lLvi.SubItems.Add("");
                // Only detailed rows keep their transaction in Tag, so only they can be edited or
                // reversed.
                lLvi.Tag = SummaryRadioButton.Checked ? null : lTran;
                TranListView.Items.Add(lLvi);
            }
            TotalDueTextBox.Text = lTotal.ToString("0.00 ");
            TranListView.EndUpdate();
        }
        #endregion
        #region charge and expense

        private void ChargeButton_Click(object sender, System.EventArgs e)
        {
        }

        private void ExpenseButton_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region reserve button

        /// <summary>
        /// For every room that already has reservations in the stay, shows SulQuoteChooseRoom. OK
        /// moves the room's transactions to the chosen product. Yes splits the room into a new
        /// waitlist quote. No drops the room. Cancel aborts the reservation.
        /// </summary>
        private bool checkAvail()
        {
            bool isChosen = true;
            if (mQuote.AccProducts != null)
            {
                for (int i = 0; i < mQuote.AccProducts.Count; i++)
                {
                    string lArrive;
                    string lDepart;
                    DateTime fromDate = mQuote.DateArrival;
                    DateTime toDate = mQuote.DateDeparture;

                    lArrive = SdlCache.TimeArrive;
                    lDepart = SdlCache.TimeDepart;

                    // A same-day stay is treated as one night when counting reservations.
                    if (fromDate.Date == toDate.Date)
                        toDate = fromDate.AddDays(1);

                    if (SdlDefault.AppConfig.LITE2WEB.countNumerOFReservationsOnProduct(fromDate, toDate, mQuote.AccProducts[i].ProductID, SdlDefault.AppConfig.ActiveVenueID, -1) > 0)
                    {
                        SulQuoteChooseRoom lCheckReserv = new SulQuoteChooseRoom(mQuote.AccProducts[i].ProductID, fromDate, toDate, mQuote.IsWaitlist);
                        lCheckReserv.ShowDialog(this);
                        if (lCheckReserv.DialogResult == DialogResult.OK)
                        {
                            mem = new System.IO.MemoryStream();
                            binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            binFormatter.Serialize(mem, mQuote);
                            dataBuffer = mem.ToArray();
                            mem.Close();

                            // The product ID is swapped only after the service has moved the
                            // quote's transactions to the new product.
                            if (SdlDefault.AppConfig.LITE2WEB.ChangeQuoteTransactionID(dataBuffer, mQuote.QuoteID, mQuote.AccProducts[i].ProductID, lCheckReserv.ProductID))
                                mQuote.AccProducts[i].ProductID = lCheckReserv.ProductID;
                        }
                        else if (lCheckReserv.DialogResult == DialogResult.Yes)
                        {
                            // The copy is trimmed to the one room the chooser returned, flagged as
                            // waitlist and saved as a separate quote. That room is then removed
                            // from this quote.
                            SdhQuote lQuote = transferQuote(mQuote);

                            for (int j = lQuote.AccProducts.Count - 1; j >= 0; j--)
                            {
                                if (lQuote.AccProducts[j].ProductID != lCheckReserv.ProductID)
                                    removeProductFromArray(lQuote.AccProducts[j].ProductID, lQuote);
                            }
                            lQuote.IsWaitlist = true;

                            mem = new System.IO.MemoryStream();
                            binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            binFormatter.Serialize(mem, lQuote);
                            dataBuffer = mem.ToArray();
                            mem.Close();

                            SdlDefault.AppConfig.LITE2WEB.SaveQuote(dataBuffer);
                            removeProductFromArray(lCheckReserv.ProductID);

                            if (mQuote.AccProducts == null)
                                return true;

                            // Removing a room rebuilds AccProducts, so the loop restarts from the
                            // first room; the loop's own increment brings i back to 0. Rooms
                            // already checked are checked again.
                            i = -1;
                        }
                        else if (lCheckReserv.DialogResult == DialogResult.No)
                        {
                            removeProductFromArray(lCheckReserv.ProductID);
                            if (mQuote.AccProducts == null)
                                return true;

                            i = -1;
                        }
                        else if (lCheckReserv.DialogResult == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
            }
            return isChosen;
        }

        /// <summary>
        /// Builds a new quote object (ID -1 passed to the constructor) with the listed fields
        /// copied from pQuote. Fields not listed keep what that constructor gives.
        /// </summary>
        private SdhQuote transferQuote(SdhQuote pQuote)
        {
            SdhQuote lReserv = new SdhQuote(-1);
            lReserv.AccProducts = pQuote.AccProducts;
            lReserv.BookedByContactID = pQuote.BookedByContactID;
            lReserv.ContactID = pQuote.ContactID;
            lReserv.DateArrival = pQuote.DateArrival;
            lReserv.DateDeparture = pQuote.DateDeparture;
            lReserv.GroupName = pQuote.GroupName;
            lReserv.IsActive = pQuote.IsActive;
            lReserv.IsWaitlist = pQuote.IsWaitlist;
            lReserv.OtherAccID = pQuote.OtherAccID;
            lReserv.Products = pQuote.Products;
            lReserv.RateNameID = pQuote.RateNameID;
            lReserv.Remarks = pQuote.Remarks;
            lReserv.UserID = pQuote.UserID;
            lReserv.VenueID = pQuote.VenueID;

            return lReserv;
        }

        /// <summary>
        /// Saves, confirms a past departure, resolves room conflicts, saves again, and then creates
        /// one reservation per accommodation room. Once any reservation is saved, the quote is
        /// deleted and the reservation form opens. The form closes at the end even when no
        /// reservation was created.
        /// </summary>
        private void ReserveButton_Click(object sender, System.EventArgs e)
        {
            if (!saveQuote()) return;

            if (mQuote.AccProducts == null)
            {
                MessageBox.Show(this, "First select one or more rooms !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (mQuote.DateDeparture < System.DateTime.Today)
            {
                DialogResult lAnswer = MessageBox.Show(this, "The departure date is the past\n\nDo you want to continue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (lAnswer == DialogResult.No) { return; }
            }

            if (!checkAvail()) return;
            if (!saveQuote()) return;

            if (mQuote.AccProducts == null)
            {
                MessageBox.Show(this, "No products have been added ! Please add products before converting this quote.", "Lordalia",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            List<reserInfo> lReserInfo = new List<reserInfo>();

            int lPax = 0;
            bool lAccExist = false;
            int lTotalRooms = 0;
            int lFirstRoom = -1;
            bool lSO = false;

            SdlReservation lReser = new SdlReservation();
            SdlQuoteTransaction lTran = new SdlQuoteTransaction();

            // lAccExist is still false here, so this asks for a guest when there is no guest
            // contact and either no company or at most one room. A company booking of three rooms
            // with no guest skips the search, while a one-room booking with no guest does not.
            if (mContact.Row_ContactID <= 0 && mQuote.OtherAccID <= 0 || (!lAccExist && mContact.Row_ContactID <= 0 && mQuote.AccProducts.Count <= 1))
            {
                SulSearchContactForm lSearchContact = new SulSearchContactForm();
                lSearchContact.ShowDialog(this);

                if (lSearchContact.Contact.Row_ContactID > 0)
                {
                    dataBuffer = null;
                    if (SdlDefault.AppConfig.LITE2WEB.LoadContact(lSearchContact.Contact.Row_ContactID, ref dataBuffer))
                    {
                        mem = new System.IO.MemoryStream(dataBuffer);
                        binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        binFormatter.Binder = new SdlDataBinder();
                        mContact = (SdlContact)binFormatter.Deserialize(mem);
                        mem.Close();
                    }
                }
                else
                {
                    MessageBox.Show(this, "No contact selected !","Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            SdlContact lContact = new SdlContact();
            // A company booking of several rooms with no guest gets a new contact named after the
            // group, and that contact goes on the first reservation.
            if (mContact.Row_ContactID <= 0 && mQuote.OtherAccID > 0 && mQuote.AccProducts.Count > 1)
            {
                lContact.LastName = mQuote.GroupName;
                mem = new System.IO.MemoryStream();
                binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                binFormatter.Serialize(mem, lContact);
                mem.Close();
                dataBuffer = mem.ToArray();

                int lContactID = 0;

                SdlDefault.AppConfig.LITE2WEB.SaveContact(dataBuffer, ref lContactID);

                lContact.Row_ContactID = lContactID;

                lReser.addContact(lContact.Row_ContactID);
            }
            else
            {
                lReser.addContact(mContact.Row_ContactID);
            }

            // The header fields are set once. lReser is reused for every room, and only the room
            // fields and the ID are overwritten on each pass.
            lReser.BookedByContactPerson = SdlDefault.AppConfig.LITE2WEB.GetBookedByContactPersonDisplayName(mQuote.BookedByContactID);
            lReser.PayByName = lReser.BookedByContactPerson;
            lReser.BookedByName = SdlDefault.AppConfig.LITE2WEB.GetAccountName(mQuote.OtherAccID);
            lReser.CreatedBy = getQuoteUserCreatedDisplayName(mQuote.UserID);

            lReser.Remarks = mQuote.Remarks;
            lReser.DateArrival = mQuote.DateArrival;
            lReser.DateDeparture = mQuote.DateDeparture;
            int saveBookedByContactID = mQuote.BookedByContactID;
            int saveContactID = lReser.Contacts[0].ContactID;
            lReser.GroupName = "";
            lReser.RateNameID = mQuote.RateNameID;

            bool lFirstTimeThrough = true;
            if (mQuote.AccProducts != null)
            {
                for (lPax = 0; lPax < mQuote.AccProducts.Count; lPax++)
                {
                    // Only products flagged Accommodation become reservations. A same-day stay is
                    // booked as one night.
                    if (mQuote.AccProducts[lPax].Accommodation)
                    {
                        if (mQuote.DateArrival.Date == mQuote.DateDeparture.Date)
                        {
                            lReser.DateArrival = mQuote.DateArrival;
                            lReser.DateDeparture = mQuote.DateArrival.AddDays(1);
                        }

                        // Each room after the first gets its own contact, saved under the group
                        // name with ContactID reset to -1. The guest contact is used instead when
                        // there is no booked-by contact and mContact has an ID.
                        if (!lFirstTimeThrough)
                        {
                            lReser.clearContacts();
                            lContact.ContactID = -1;
                            lContact.LastName = mQuote.GroupName;
                            mem = new System.IO.MemoryStream();
                            binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            binFormatter.Serialize(mem, lContact);
                            mem.Close();
                            dataBuffer = mem.ToArray();

                            int lContactID = 0;
                            SdlDefault.AppConfig.LITE2WEB.SaveContact(dataBuffer, ref lContactID);

                            lContact.Row_ContactID = lContactID;

                            if (mQuote.BookedByContactID == -1 && mContact.ContactID != -1)
                                lReser.addContact(mContact.Row_ContactID);
                            else
                                lReser.addContact(lContact.Row_ContactID);
                        }

                        lReser.ProductID = mQuote.AccProducts[lPax].ProductID;
                        lReser.Adults = mQuote.AccProducts[lPax].Adults;
                        lReser.Child1 = mQuote.AccProducts[lPax].Child1;
                        lReser.Child2 = mQuote.AccProducts[lPax].Child2;
                        lReser.Child3 = mQuote.AccProducts[lPax].Child3;
                        lReser.TimeArive = SdlDefault.AppConfig.ActiveVenue.TimeArrive;
                        lReser.TimeDepart = SdlDefault.AppConfig.ActiveVenue.TimeDepart;
                        // The ID is reset to -1 before each save because lReser still carries the
                        // ID of the previous room.
                        lReser.Row_ReservationID = -1;
                        mem = new System.IO.MemoryStream();
                        binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        binFormatter.Serialize(mem, lReser);
                        dataBuffer = mem.ToArray();
                        mem.Close();

                        int lReservationID = 0;
                        if (SdlDefault.AppConfig.LITE2WEB.SaveReservation(dataBuffer, SdlCache.ActiveUser.Held_UserID, ref lReservationID))
                        {
                            lReser.Row_ReservationID = lReservationID;
                            reserInfo lReserReallyInfo = new reserInfo();

                            lReserReallyInfo.ProductID = lReser.ProductID;
                            lReserReallyInfo.ReservationiD = lReservationID;
                            lReserInfo.Add(lReserReallyInfo);

                            // The first successful room is added to the recent folios. With
                            // several rooms it also becomes the group: the group name falls back
                            // to the guest's last name, and its own ID is stored as the group IDs
                            // and saved again. Later rooms keep these group fields because lReser
                            // is reused.
                            if (lFirstTimeThrough)
                            {
                                SdlDefault.AppConfig.addRecentFolio(lReser.Row_ReservationID, SdlDefault.AppConfig.ActiveVenueID, lReser.Contacts[0].FirstName, lReser.Contacts[0].LastName, SdlCache.ActiveUser.UserID);
                                if (mQuote.AccProducts.Count > 1)
                                {
                                    lReser.GroupName = mQuote.GroupName.Trim() != "" ? mQuote.GroupName.Trim() : mContact.LastName;
                                    lReser.CRS_GroupID = lReser.GroupFolio = lReser.Row_ReservationID;
                                    mem = new System.IO.MemoryStream();
                                    binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                                    binFormatter.Serialize(mem, lReser);
                                    dataBuffer = mem.ToArray();
                                    mem.Close();

                                    int lReservGroupID = 0;
                                    SdlDefault.AppConfig.LITE2WEB.SaveReservation(dataBuffer, SdlCache.ActiveUser.Held_UserID, ref lReservGroupID);
                                }
                            }
                            lSO = true;
                        }
                        // The first pass counts as done even when its save failed, so in that case
                        // no group reservation is set up.
                        lFirstTimeThrough = false;
                    }
                }
            }
            // The form that opens shows lReser's ID after the loop, which is the last room's ID,
            // or -1 when that last save did not succeed.
            if (lSO)
            {
                SdlDefault.AppConfig.LITE2WEB.DeleteQuote(mQuote.QuoteID);
                SulReservationForm lReservationF = new SulReservationForm(lReser.Row_ReservationID, false);
                lReservationF.ShowDialog(this);
            }

            this.Close();
        }
        #endregion
        #region check Pax

        /// <summary>
        /// Returns false when the pax table is empty or any row totals zero guests. On the Guest
        /// and Products tabs the table is first rebuilt from the quote; on the other tabs it is
        /// checked as it stands. For example, Adults 0 with Child1 1 passes, while all four at 0
        /// fails.
        /// </summary>
        private bool checkPax()
        {
            bool lCompleted = true;
            if (QuoteTabControl.SelectedTab == GuestTabPage || QuoteTabControl.SelectedTab == ProductsTabPage)
                loadPax();

            if (mDataTable.Rows.Count <= 0) return false;

            int lActAdults = 0;
            int lActChild1 = 0;
            int lActChild2 = 0;
            int lActChild3 = 0;

            if (mDataTable != null)
            {
                foreach (DataRow lRow in mDataTable.Rows)
                {
                    if (lRow.ItemArray[3] != System.DBNull.Value)
                    {
                        lActAdults = System.Convert.ToInt16(lRow.ItemArray[3]);
                    }
                    else
                    {
                        lActAdults = 0;
                    }

                    if (lRow.ItemArray[4] != System.DBNull.Value)
                    {
                        lActChild1 = System.Convert.ToInt16(lRow.ItemArray[4]);
                    }
                    else
                    {
                        lActChild1 = 0;
                    }

                    if (lRow.ItemArray[5] != System.DBNull.Value)
                    {
                        lActChild2 = System.Convert.ToInt16(lRow.ItemArray[5]);
                    }
                    else
                    {
                        lActChild2 = 0;
                    }

                    if (lRow.ItemArray[6] != System.DBNull.Value)
                    {
                        lActChild3 = System.Convert.ToInt16(lRow.ItemArray[6]);
                    }
                    else
                    {
                        lActChild3 = 0;
                    }

                    if (lActAdults + lActChild1 + lActChild2 + lActChild3 == 0)
                    {
                        lCompleted = false;
                        break;
                    }
                }
            }
            return lCompleted;
        }
        #endregion
        #region raise comm

        private void raiseCommission(List<SdlQuoteTransaction> transList)
        {
        }
        #endregion
        #region remove all comm

        private void removeAllComm(List<SdlQuoteTransaction> tranArray)
        {
        }
        #endregion
        #region Override Rate
        private void OverrideRateButton_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region Bookby

        /// <summary>
        /// Picks a company. Picking the one already shown changes nothing. Otherwise its authorised
        /// rates are fetched for the new name, and the company is applied with its first contact,
        /// or with no contact when it has none.
        /// </summary>
        private void BookByChangeButton_Click(object sender, System.EventArgs e)
        {
            SulAccountsSelectForm lSAccs = new SulAccountsSelectForm(AccountType.Company);
            lSAccs.ShowDialog(this);
            if (lSAccs.DialogResult == DialogResult.OK)
            {
                if (BookByTextBox.Text == lSAccs.AccountName) return;

                BookByTextBox.Text = lSAccs.AccountName;
                getCompanyRateNames();
                if (lSAccs.AccountContacts.Count > 0)
                {
                    AccountContactsInfo lAcc = (AccountContactsInfo)lSAccs.AccountContacts[0];
                    changeBookBy(lSAccs.Row_AccountID, lAcc.Crow_contactID);
                }
                else
                {
                    changeBookBy(lSAccs.Row_AccountID);
                }
            }
        }

        /// <summary>
        /// Opens the booking company's account. After OK, its name is taken. The first account
        /// contact fills the booked-by name and phone. The rates are fetched again and the
        /// company's default rate is applied.
        /// </summary>
        private void BookByMoreButton_Click(object sender, System.EventArgs e)
        {
            if (mQuote.OtherAccID > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                SulAccountForm lCompany = new SulAccountForm(mQuote.OtherAccID);
                lCompany.ShowDialog(this);

                if (lCompany.DialogResult == DialogResult.OK)
                    BookByTextBox.Text = lCompany.AccountName;

                if (lCompany.AccountContacts.Count != 0)
                {
                    AccountContactsInfo lContact = (AccountContactsInfo)lCompany.AccountContacts[0];
                    textBoxBookedByContactName.Text = lContact.Cname;
                    textBoxBookedByTel.Text = lContact.Tell;
                }
                else
                {
                    textBoxBookedByContactName.Text = "";
                    textBoxBookedByTel.Text = "";
                }
                getCompanyRateNames();
                changeRate(getCompanyDefaultRateNameID(mQuote.OtherAccID), true, false);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns the first rate flagged as default in mCompanyRates, or -1 when there is none, so
        /// getCompanyRateNames must have run first. A result of -1 selects the Custom Rate entry in
        /// changeRate.
        /// </summary>
        private int getCompanyDefaultRateNameID(int pAccountID)
        {
            int lItem = -1;
            if (mCompanyRates != null && mCompanyRates.Count > 0)
            {
                foreach (SdlAccount.AccountRateNames item in mCompanyRates)
                {
                    if (item.IsDefault)
                    {
                        lItem = item.RateNameID;
                        break;
                    }
                }
            }
            return lItem;
        }

        /// <summary>
        /// Creates a new company account and applies it with no contact selected.
        /// </summary>
        private void BookByAddButton_Click(object sender, System.EventArgs e)
        {
            SulAccountForm lAccount = new SulAccountForm(AccountType.Company);
            lAccount.ShowDialog(this);

            if (lAccount.DialogResult == DialogResult.OK)
            {
                BookByTextBox.Text = lAccount.AccountName;
                changeBookBy(lAccount.Row_AccountID);
            }
        }

        private void changeBookBy(int pAccountID)
        {
            changeBookBy(pAccountID, -1);
        }

        /// <summary>
        /// A negative account ID means a guest booking (-1). Guest bookings clear and disable the
        /// booked-by section. Company bookings show the chosen contact, or the account's first
        /// contact when none is given. OtherAccID and the rate change only when the account
        /// differs, but BookedByContactID is always written.
        /// </summary>
        private void changeBookBy(int pAccountID, int pSelectedBookedByContactID)
        {
            if (pAccountID < 0)
                pAccountID = -1;

            resetBookedByAddress();

            SdlContact lCont = null;
            dataBuffer = null;
            // A blank contact is loaded as the fallback, with the venue's default country, for
            // when the account has no contacts.
            if (SdlDefault.AppConfig.LITE2WEB.LoadContact(-1, ref dataBuffer))
            {
                mem = new System.IO.MemoryStream(dataBuffer);
                binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                binFormatter.Binder = new SdlDataBinder();
                lCont =(SdlContact)binFormatter.Deserialize(mem);
                mem.Close();
            }
            lCont.AddressCountry = SdlDefault.AppConfig.ActiveVenue.DefaultCountry;
            textBoxBookedByTel.Text = "";
            textBoxBookedByFax.Text = "";
            textBoxBookedByCel.Text = "";
            textBoxBookedByEmail.Text = "";
            textBoxBookedByContactName.Text = "";

            if (pAccountID < 0)
            {
                pSelectedBookedByContactID = -1;
                BookByTextBox.Text = "<Guest>";
                groupBoxBookedBy.Enabled = false;
                // A guest booking again needs a last name before Next is enabled. A company
                // booking enables Next straight away.
                NextButton.Enabled = LastNameTextbox.Text.Trim().Length > 0;
            }
            else
            {
                groupBoxBookedBy.Enabled = true;
                NextButton.Enabled = true;
                SdlAccount lAcc = null;
                if (SdlDefault.AppConfig.LITE2WEB.LoadAccount(pAccountID, ref dataBuffer))
                {
                    mem = new System.IO.MemoryStream(dataBuffer);
                    binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    binFormatter.Binder = new SdlDataBinder();
                    lAcc = (SdlAccount)binFormatter.Deserialize(mem);
                    mem.Close();
                }
                if (pSelectedBookedByContactID <= 0)
                {
                    SdlContact[] lContList = null;
                    dataBuffer = null;
                    if (SdlDefault.AppConfig.LITE2WEB.LoadAllAccountContacts(lAcc.Row_AccountID, ref dataBuffer))
                    {
                        System.IO.MemoryStream lMem = new System.IO.MemoryStream(dataBuffer);
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter lBinFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        lBinFormatter.Binder = new SdlDataBinder();
                        lContList = (SdlContact[])lBinFormatter.Deserialize(lMem);
                        lMem.Close();
                    }
                    if (lContList != null && lContList.Length > 0)
                    {
                        dataBuffer = null;
                        if (SdlDefault.AppConfig.LITE2WEB.LoadContact(lContList[0].ContactID, ref dataBuffer))
                        {
                            System.IO.MemoryStream lMem = new System.IO.MemoryStream(dataBuffer);
                            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter lBinFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                            lBinFormatter.Binder = new SdlDataBinder();
                            lCont = (SdlContact)lBinFormatter.Deserialize(lMem);
                            lMem.Close();
                        }
                        textBoxBookedByContactName.Text = lCont.getDisplayName();
                        textBoxBookedByTel.Text = lCont.TellWork;
                        textBoxBookedByFax.Text = lCont.FaxHome;
                        textBoxBookedByCel.Text = lCont.Cell;
                        textBoxBookedByEmail.Text = lCont.Email;
                        pSelectedBookedByContactID = lContList[0].ContactID;
                        populateBookedByAddress(lCont);
                    }
                }
                else
                {
                    dataBuffer = null;
                    if (SdlDefault.AppConfig.LITE2WEB.LoadContact(pSelectedBookedByContactID, ref dataBuffer))
                    {
                        System.IO.MemoryStream lMem = new System.IO.MemoryStream(dataBuffer);
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter lBinFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        lBinFormatter.Binder = new SdlDataBinder();
                        lCont = (SdlContact)lBinFormatter.Deserialize(lMem);
                        lMem.Close();
                    }
                    textBoxBookedByContactName.Text = lCont.getDisplayName();
                    textBoxBookedByTel.Text = lCont.TellWork;
                    textBoxBookedByFax.Text = lCont.FaxHome;
                    textBoxBookedByCel.Text = lCont.Cell;
                    textBoxBookedByEmail.Text = lCont.Email;
                    populateBookedByAddress(lCont);
                }
            }

            // The company default rate is applied only when the booking account actually changed.
            // Re-applying the same account keeps the chosen rate.
            if (mQuote.OtherAccID != pAccountID)
            {
                mQuote.OtherAccID = pAccountID;
                changeRate(getCompanyDefaultRateNameID(pAccountID), true, false);
            }

            mQuote.BookedByContactID = pSelectedBookedByContactID;
        }

        private void populateBookedByAddress(SdlContact pContact)
        {
            addrBookedBy.Country = pContact.AddressCountry;
            addrBookedBy.Province = pContact.AddressProvince;
            addrBookedBy.City = pContact.AddressCity;
            addrBookedBy.Address = pContact.Address;
            addrBookedBy.Code = pContact.AddressCode;

            sulAddressBookedBy.initialise(addrBookedBy);
        }

        #endregion
        #region rate name

        /// <summary>
        /// Ignored during initialise and while PopulateRateCombobox is refilling the list. A user
        /// choice here asks for the custom rate form when Custom Rate is picked.
        /// </summary>
        private void comboBoxRate_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (mIgnoreEvents) return;
            if(ratePopulated)
                changeRate(((SdlDefault.AppConfig.ComboBoxItem)comboBoxRate.SelectedItem).ID, false, true);
        }
        /// <summary>
        /// False while PopulateRateCombobox rebuilds the items, so the SelectedIndexChanged events
        /// it raises are ignored.
        /// </summary>
        bool ratePopulated = false;
        /// <summary>
        /// The first entry is always Custom Rate (ID -1). Active rate names follow; for a company
        /// booking only the company's authorised rates are added. When the company has none, the
        /// loop stops and Custom Rate is the only choice.
        /// </summary>
        private void PopulateRateCombobox(bool fromComboBox)
        {
            ratePopulated = false;
            if (SdlCache.RateNames == null || SdlCache.RateNames.Length <= 0)
            {
                comboBoxRate.Enabled = false;
            }
            else
            {
                comboBoxRate.Enabled = true;
                comboBoxRate.BeginUpdate();
                comboBoxRate.Items.Clear();
                SdlDefault.AppConfig.ComboBoxItem lItem;
                lItem = new SdlDefault.AppConfig.ComboBoxItem();

                /* add obligatory custom rate */
                lItem = new SdlDefault.AppConfig.ComboBoxItem();
                lItem.ID = -1;
                lItem.DisplayText = "Custom Rate";
                comboBoxRate.Items.Add(lItem);

                foreach (SdhRateName item in SdlCache.RateNames)
                {
                    if (!item.IsActive)
                        continue;

                    if (!IsGuest(BookByTextBox.Text))
                    {
                        if (mCompanyRates == null || mCompanyRates.Count <= 0)
                        {
                            break;
                        }
                        else
                        {
                            bool lFound = false;
                            foreach (SdlAccount.AccountRateNames itemRate in mCompanyRates)
                            {
                                if (itemRate.RateNameID == item.RateNameID)
                                {
                                    lFound = true;
                                    break;
                                }
                            }
                            if (!lFound)
                            {
                                continue;
                            }
                        }
                    }
                    lItem = new SdlDefault.AppConfig.ComboBoxItem();
                    lItem.ID = item.RateNameID;
                    lItem.DisplayText = item.Name;

                    comboBoxRate.Items.Add(lItem);
                    // A quote that already has a rate selects it. Otherwise the default rate is
                    // selected and stored, except when fromComboBox is true. When nothing matches,
                    // Custom Rate is shown and mQuote.RateNameID keeps its value.
                    if (mQuote.RateNameID > 0)
                    {
                        if (item.RateNameID == mQuote.RateNameID)
                            comboBoxRate.SelectedItem = lItem;
                    }
                    else if (item.RateNameID == SdlCache.DefaultRateNameID && SdlCache.DefaultRateNameID > 0 && !fromComboBox)
                    {
                        mQuote.RateNameID = lItem.ID;
                        comboBoxRate.SelectedItem = lItem;
                    }
                }

                if (comboBoxRate.SelectedItem == null)
                    comboBoxRate.SelectedItem = comboBoxRate.Items[0];

                comboBoxRate.EndUpdate();
                ratePopulated = true;
            }
        }
        /// <summary>
        /// Fetches the rate names of the account named in BookByTextBox for the active channel and
        /// venue, and keeps only authorised ones. A failed fetch leaves an empty list. For a guest
        /// booking the list is not touched.
        /// </summary>
        private void getCompanyRateNames()
        {
            if (!IsGuest(BookByTextBox.Text))
            {
                byte[] ba = null;
                if (SdlDefault.AppConfig.LITE2WEB.GetAccountRateNamesForReser(BookByTextBox.Text, SdlDefault.AppConfig.ActiveChannel.ChannelID, SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, ref ba))
                {
                    System.IO.MemoryStream lMem = new System.IO.MemoryStream(ba);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter lBinFormmater = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    lBinFormmater.Binder = new SdlDataBinder();
                    mCompanyRates = (List<SdlAccount.AccountRateNames>)lBinFormmater.Deserialize(lMem);
                    lMem.Close();

                    List<SdlAccount.AccountRateNames> lTemp = new List<SdlAccount.AccountRateNames>();
                    foreach (SdlAccount.AccountRateNames item in mCompanyRates)
                        if (item.IsAuthorised) lTemp.Add(item);
                    mCompanyRates = lTemp;
                }
                else
                    mCompanyRates = new List<SdlAccount.AccountRateNames>();
            }
        }
        private bool IsGuest(System.Windows.Forms.TextBox pTextBox)
        {
            return IsGuest(pTextBox.Text);
        }
        /// <summary>
        /// Null, blank or exactly "&lt;Guest&gt;" count as a guest booking. Any other text is
        /// treated as a company name.
        /// </summary>
        private bool IsGuest(string pAccount)
        {
            if (pAccount == null || pAccount.Trim() == "" || pAccount == "<Guest>") return true;
            else return false;
        }
        /// <summary>
        /// Does nothing while events are ignored. Rate IDs above 1 clear the quote's custom rate
        /// ID. For -1, when asked to, the custom rate form must pass its checks first. With
        /// doSearch, the matching combo entry is selected with events muted, so this method is not
        /// re-entered.
        /// </summary>
        private void changeRate(int pRateNameID, bool doSearch, bool showCustomRateForm)
        {
            if (mIgnoreEvents) return;

            if (pRateNameID > 1) mQuote.CustomRateID = -1;

            if (showCustomRateForm)
            {
                if (pRateNameID == -1)
                    if (!openCustomRateForm()) return;
            }
            showCustomRateForm = true;

            if (doSearch)
            {
                foreach (SdlDefault.AppConfig.ComboBoxItem item in comboBoxRate.Items)
                {
                    if (pRateNameID == item.ID)
                    {
                        mIgnoreEvents = true;
                        comboBoxRate.SelectedItem = item;
                        mIgnoreEvents = false;
                        break;
                    }
                }
            }
            mQuote.RateNameID = pRateNameID;
            deleteAllAccConfTransactions();
        }
        #endregion
        #region contex menu

        /// <summary>
        /// ToString returns the name, so list controls display it.
        /// </summary>
        private struct ContextMenuItems
        {
            public int mAccountTypeID;
            public string mName;

            public override string ToString()
            {
                return mName;
            }
        }

        /// <summary>
        /// Links each reserved product to the reservation ID the service returned for it.
        /// </summary>
        private struct reserInfo
        {
            public int ProductID;
            public int ReservationiD;
        }

        private void getMenuItems()
        {
        }

        private void updateMenu()
        {
        }
        #endregion
        #region handlers
        /// <summary>
        /// Creates a company account from a menu click. If it has contacts, its first contact
        /// becomes the booked-by contact. Choosing the company already shown does nothing.
        /// </summary>
        private void ContextMenuClicked(object sender, System.EventArgs e)
        {
            SulAccountForm lAccount = new SulAccountForm(AccountType.Company);
            lAccount.ShowDialog(this);

            if (lAccount.DialogResult == DialogResult.OK)
            {
                if (BookByTextBox.Text == lAccount.AccountName)
                {
                    return;
                }

                if (lAccount.AccountContacts.Count > 0)
                {
                    AccountContactsInfo lAcc = (AccountContactsInfo)lAccount.AccountContacts[0];
                    changeBookBy(lAcc.AccountID, lAcc.Crow_contactID);
                }
            }
        }
        #endregion
        #region
        /// <summary>
        /// Forces departure to at least one day after arrival. For example, arrival 10 Mar with
        /// departure 10 Mar becomes departure 11 Mar and nights 1.
        /// </summary>
        private void doDates()
        {
            if (DepartureDateTimePicker.Value.Date <= ArrivalDateTimePicker.Value.Date)
            {
                DepartureDateTimePicker.Value = ArrivalDateTimePicker.Value.AddDays(1);
                NightsTextBox.Text = "1";
            }
        }
        #endregion
        #region numbers of nights
        /// <summary>
        /// Rejects text that is not a number, and negative numbers. Otherwise departure becomes
        /// arrival plus that many days; for example, 10 Mar and 3 nights gives 13 Mar. Zero nights
        /// is then bumped to one by doDates.
        /// </summary>
        private void NightsTextBox_Leave(object sender, System.EventArgs e)
        {
            int lNights;
            if (!int.TryParse(NightsTextBox.Text, out lNights) || lNights < 0)
            {
                MessageBox.Show(this, "Invalid amount of nights specified !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DepartureDateTimePicker.Value = ArrivalDateTimePicker.Value.AddDays(System.Convert.ToDouble(lNights));
            doDates();
            // Compares the final nights, possibly adjusted by doDates, with the value captured on
            // Enter.
            if (oldNumberOfDays != System.Convert.ToInt32(NightsTextBox.Text))
                deleteAllAccConfTransactions();
        }
        #endregion
        #region select products
        /// <summary>
        /// Keeps mQuote.AccProducts in step with the ticked rooms in both directions. Ticked rooms
        /// not in the quote are added with zero guests. Quote rooms no longer ticked are removed,
        /// which also deletes their transactions.
        /// </summary>
        private void AccomProductsListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            bool lfound = false;
            for (int i = 0; i < AccomProductsListView.CheckedItems.Count; i++)
            {
                lfound = false;

                if (mQuote.AccProducts != null)
                {
                    for (int j = 0; j < mQuote.AccProducts.Count; j++)
                    {
                        if ((int)(AccomProductsListView.CheckedItems[i].Tag) == mQuote.AccProducts[j].ProductID)
                        {
                            lfound = true;
                            break;
                        }
                    }
                }
                if (!lfound)
                {
                    addProductToArray((int)(AccomProductsListView.CheckedItems[i].Tag));
                }
            }

            if (mQuote.AccProducts != null)
            {
                for (int i = 0; i < mQuote.AccProducts.Count; i++)
                {
                    lfound = false;

                    if (mQuote.AccProducts != null)
                    {
                        for (int j = 0; j < AccomProductsListView.CheckedItems.Count; j++)
                        {
                            if ((int)(AccomProductsListView.CheckedItems[j].Tag) == mQuote.AccProducts[i].ProductID)
                            {
                                lfound = true;
                                break;
                            }
                        }
                    }
                    if (!lfound)
                    {
                        removeProductFromArray(mQuote.AccProducts[i].ProductID);
                        // Removal rebuilds the list, so the scan restarts from the first room. It
                        // stops once the last room is gone and the list becomes null.
                        i = -1;
                        if (mQuote.AccProducts == null)
                        {
                            break;
                        }
                    }
                }
            }
        }
        #endregion
        #region add prod to array
        /// <summary>
        /// Adds a room with all guest counts at zero. A non-empty list is replaced by a new list
        /// holding the old rooms plus the new one, rather than being appended in place.
        /// </summary>
        private void addProductToArray(int prodID)
        {
            SdhQuote.SdhQuoteProduct lProd = new SdhQuote.SdhQuoteProduct();
            lProd.ProductID = prodID;
            lProd.Adults = 0;
            lProd.Child1 = 0;
            lProd.Child2 = 0;
            lProd.Child3 = 0;

            List<SdhQuote.SdhQuoteProduct> tempProds = null;
            if (mQuote.AccProducts == null)
            {
                mQuote.AccProducts = new List<SdhQuote.SdhQuoteProduct>();
                mQuote.AccProducts.Add(lProd);
            }
            else
            {
                tempProds = new List<SdhQuote.SdhQuoteProduct>();

                for (int i = 0; i < mQuote.AccProducts.Count; i++)
                    tempProds.Add(mQuote.AccProducts[i]);

                tempProds.Add(lProd);
            }
            if (tempProds != null)
                mQuote.AccProducts = tempProds;
        }
        #endregion
        #region remove prod from array
        private void removeProductFromArray(int pProdID)
        {
            removeProductFromArray(pProdID, mQuote);
        }
        /// <summary>
        /// An empty room list is kept as null, never as an empty list, because the rest of the form
        /// tests null for "no rooms". With several rooms the copy is sized one smaller, so pProdID
        /// is expected to occur exactly once. The room's transactions are deleted whenever the list
        /// is not null.
        /// </summary>
        private void removeProductFromArray(int pProdID, SdhQuote pQuote)
        {
            if (pQuote.AccProducts == null) return;
            SdhQuote.SdhQuoteProduct[] lTempProds = null;
            if (pQuote.AccProducts.Count == 1)
            {
                if (pQuote.AccProducts[0].ProductID == pProdID)
                {
                    pQuote.AccProducts = null;
                    return;
                }
            }
            else if (pQuote.AccProducts.Count > 1)
            {
                int k = 0;
                lTempProds = new SdhQuote.SdhQuoteProduct[pQuote.AccProducts.Count - 1];
                for (int i = 0; i < pQuote.AccProducts.Count; i++)
                {
                    if (pQuote.AccProducts[i].ProductID != pProdID)
                    {
                        lTempProds[k] = pQuote.AccProducts[i];
                        k++;
                    }
                }
            }

            if (lTempProds != null)
            {
                List<SdhQuote.SdhQuoteProduct> tempProds = new List<SdhQuote.SdhQuoteProduct>(lTempProds);
                pQuote.AccProducts = tempProds;
            }
            deleteProductTransactions(pProdID, pQuote);
        }
        #endregion
        #region waitlist delegates

        /// <summary>
        /// Only saves the quote, and stops there when the save fails.
        /// </summary>
        private void WaitlistSulEmailDisplayButton_evButtonClick(bool email)
        {
            if (!saveQuote())
                return;
        }
        #endregion
        #region Events
        /// <summary>
        /// Applies the same Next-button rule as loadAll each time the last name changes.
        /// </summary>
        private void LastNameTextbox_TextChanged(object sender, System.EventArgs e)
        {
            if (mQuote.OtherAccID < 0)
            {
                NextButton.Enabled = LastNameTextbox.Text.Trim().Length > 0;
            }
            else
                NextButton.Enabled = true;
        }
        #endregion
        #region Word

        /// <summary>
        /// Saves, then builds one reservation per quoted product for the document dialog.
        /// Accommodation rooms get their dates, guest counts and the guest's last name as group
        /// name. Other products keep only the shared header fields. The first reservation and the
        /// quote's transactions are passed along with the full list.
        /// </summary>
        private void WordButton_Click(object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (!saveQuote()) return;

            if (mQuote.AccProducts == null)
            {
                MessageBox.Show(this, "First select one or more rooms !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            int lPax = 0;
            bool lAccExist = false;
            int lTotalRooms = 0;
            int lFirstRoom = -1;

            SdlReservation lTempReservation = new SdlReservation();
            SdlQuoteTransaction lTran = new SdlQuoteTransaction();
            List<SdlReservation> lReservations = new List<SdlReservation>();

            int totalRows = mQuote.AccProducts.Count;
            for (int i = 0; i < totalRows; i++)
            {
                lTempReservation = new SdlReservation();
                lTempReservation.GroupName = mQuote.GroupName;
                lTempReservation.addContact(mQuote.ContactID);
                lTempReservation.BookedByContactPerson = SdlDefault.AppConfig.LITE2WEB.GetBookedByContactPersonDisplayName(mQuote.BookedByContactID);
                lTempReservation.BookedByName = SdlDefault.AppConfig.LITE2WEB.GetAccountName(mQuote.OtherAccID);
                lTempReservation.RateNameID = mQuote.RateNameID;
                lTempReservation.CreatedBy = getQuoteUserCreatedDisplayName(mQuote.UserID);
                lTempReservation.Remarks = mQuote.Remarks;
                lTempReservation.DateArrival = mQuote.DateArrival;
                lTempReservation.DateDeparture = mQuote.DateDeparture;
                lTempReservation.GroupName = "";

                if (mQuote.AccProducts[i].Accommodation)
                {
                    if (mQuote.DateArrival.Date == mQuote.DateDeparture.Date)
                    {
                        lTempReservation.DateArrival = mQuote.DateArrival;
                        lTempReservation.DateDeparture = mQuote.DateArrival.AddDays(1);
                    }

                    lTempReservation.ProductID = mQuote.AccProducts[i].ProductID;
                    lTempReservation.Adults = mQuote.AccProducts[i].Adults;
                    lTempReservation.Child1 = mQuote.AccProducts[i].Child1;
                    lTempReservation.Child2 = mQuote.AccProducts[i].Child2;
                    lTempReservation.Child3 = mQuote.AccProducts[i].Child3;
                    lTempReservation.Row_ReservationID = -1;
                    lTempReservation.GroupName = mContact.LastName;
                    lTempReservation.CRS_GroupID = -1;
                }
                lReservations.Add(lTempReservation);
            }
            List<SdlQuoteTransaction> transList = populateTransactionsList(lTran, mQuote.QuoteID);

            Cursor = Cursors.Default;
            new SulWordApplication(lReservations[0], lReservations.ToArray(), transList.ToArray(), lReservations.Count > 1, false).ShowDialog(this);
        }
        #endregion

        /// <summary>
        /// Finds the booking company's account ID by its name. After a contact is chosen,
        /// changeBookBy reloads and shows that contact.
        /// </summary>
        private void buttonBookedByChange_Click(object sender, System.EventArgs e)
        {
            int lAccID = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, BookByTextBox.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
            if (lAccID > 0)
            {
                SulAccountContactsSelectForm lSelect = new SulAccountContactsSelectForm(lAccID);
                lSelect.ShowDialog(this);

                if (lSelect.DialogResult == DialogResult.OK)
                {
                    AccountContactsInfo lInfo = lSelect.info;
                    textBoxBookedByContactName.Text = lInfo.Cname;
                    textBoxBookedByTel.Text = lInfo.Tell;

                    changeBookBy(lInfo.AccountID, lInfo.Crow_contactID);
                }
            }
        }

        /// <summary>
        /// Opens the booked-by contact and then reloads it by ID whatever the dialog returned, so
        /// edits made in the dialog show up.
        /// </summary>
        private void buttonBookedByMore_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SulSearchContactForm lContactDialog = new SulSearchContactForm(mQuote.BookedByContactID, mQuote.OtherAccID);
            lContactDialog.ShowDialog(this);
            changeBookBy(mQuote.OtherAccID, mQuote.BookedByContactID);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Selects Custom Rate and opens the custom rate form, subject to that form's checks.
        /// </summary>
        private void CustomRateButton_Click(object sender, EventArgs e)
        {
            changeRate(-1, true, true);
        }
        /// <summary>
        /// Applies the same room, group-name and guest-count checks as saveQuote before the form
        /// opens. An Abort result keeps the previous custom rate. Every result once the form has
        /// opened returns true.
        /// </summary>
        bool openCustomRateForm()
        {
            if (mQuote.AccProducts == null)
            {
                MessageBox.Show(this, "First select one or more rooms !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if (mQuote.GroupName.Length < 1 && mQuote.AccProducts.Count > 1)
            {
                MessageBox.Show(this, "Please enter the Group Name !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if (!checkPax())
            {
                MessageBox.Show(this, "Number of guests are zero in some reservations !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                QuoteTabControl.SelectedTab = PaxTabPage; PaxTabPage.Show();
                return false;
            }
            else
            {
                SuhCustomRateForm lForm = new SuhCustomRateForm(mQuote, customRate);
                lForm.ShowDialog();
                if(lForm.DialogResult != DialogResult.Abort)
                {
                    customRate = lForm.customRate;
                }
                return true;
            }
        }

        /// <summary>
        /// Copies the group name into the quote as soon as the box loses focus, so checks that read
        /// mQuote.GroupName see what was typed.
        /// </summary>
        private void GroupNameTextBox_Leave(object sender, EventArgs e)
        {
            mQuote.GroupName = GroupNameTextBox.Text;
        }

        /// <summary>
        /// Takes the date snapshot that ArrivalDateTimePicker_CloseUp compares against. Both
        /// pickers share this handler.
        /// </summary>
        private void ArrivalDateTimePicker_DropDown(object sender, EventArgs e)
        {
            oldArrivalDate = ArrivalDateTimePicker.Value.Date;
            oldDepartDate = DepartureDateTimePicker.Value.Date;
        }

        /// <summary>
        /// Text that does not parse leaves 0 as the snapshot.
        /// </summary>
        private void NightsTextBox_Enter(object sender, EventArgs e)
        {
            int.TryParse(NightsTextBox.Text, out oldNumberOfDays);
        }

        /// <summary>
        /// Builds a reservation header from the quote, walks the selected rows against mTrans by
        /// transaction ID, and reloads the list. Edit is enabled only for detailed rows, whose Tag
        /// holds a transaction.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            if (mTrans == null || TranListView.SelectedItems.Count <= 0)
                return;

            SdlQuoteTransaction lSelectTran;

            SdlReservation lReser = new SdlReservation();
            lReser.Row_ReservationID = mQuote.QuoteID;
            lReser.addContact(mQuote.ContactID);
            lReser.BookedByName = SdlDefault.AppConfig.LITE2WEB.GetAccountName(mQuote.OtherAccID);
            lReser.RateNameID = mQuote.RateNameID;
            lReser.CreatedBy = getQuoteUserCreatedDisplayName(mQuote.UserID);
            lReser.GroupName = mQuote.GroupName;
            lReser.Remarks = mQuote.Remarks;
            lReser.DateArrival = mQuote.DateArrival;
            lReser.DateDeparture = mQuote.DateDeparture;

            for (int j = 0; j < TranListView.SelectedItems.Count; j++)
            {
                foreach (SdlQuoteTransaction g in mTrans)
                {
                    if (((SdlQuoteTransaction)TranListView.SelectedItems[j].Tag).TransactionID == g.TransactionID)
                    {
                        lSelectTran = (SdlQuoteTransaction)TranListView.SelectedItems[0].Tag;
                        continue;
                    }
                }
            }
            loadTrans();
        }

        /// <summary>
        /// Lists the cached referrals and shows the one the quote points at. A quote with no
        /// referral ID and no text shows "&lt; Unspecified &gt;".
        /// </summary>
        private void loadBusinessSource()
        {
            if (SdlCache.Referrals == null) return;
            BusinessSourceComboBox.BeginUpdate();
            BusinessSourceComboBox.Items.Clear();

            if (SdlCache.Referrals != null)
            {
                SdlDefault.AppConfig.ComboBoxItem lItem;
                foreach (var item in SdlCache.Referrals)
                {
                    lItem.DisplayText = item.Name;
                    lItem.ID = item.ReferralID;
                    BusinessSourceComboBox.Items.Add(lItem);
                    if (mQuote.ReferralID == lItem.ID)
                        BusinessSourceComboBox.Text = lItem.DisplayText;
                }
                if (mQuote.ReferralID <= 0 && string.IsNullOrEmpty(BusinessSourceComboBox.Text))
                    BusinessSourceComboBox.Text = "< Unspecified >";
            }
            BusinessSourceComboBox.EndUpdate();
        }

        /// <summary>
        /// Leaving the box with a known referral name stores its ID. Any other text, including the
        /// placeholder unless a referral has that name, asks whether to create a new business
        /// source.
        /// </summary>
        private void BusinessSourceComboBox_Leave(object sender, EventArgs e)
        {
            if (SdlCache.Referrals == null) return;
            foreach (var item in SdlCache.Referrals)
            {
                if (item.Name == BusinessSourceComboBox.Text)
                {
                    mQuote.ReferralID = item.ReferralID;
                    return;
                }
            }

            DialogResult ans = MessageBox.Show(this, string.Format("Save {0} as a new Business Source ?", BusinessSourceComboBox.Text), "Business Source", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (ans == DialogResult.Yes)
            {
                SdlReferral lRef = new SdlReferral();
                lRef.ReferralID = -1;
                lRef.Name = BusinessSourceComboBox.Text.Trim();
                mem = new System.IO.MemoryStream();
                binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                binFormatter.Serialize(mem, lRef);
                dataBuffer = mem.ToArray();
                mem.Close();

                // After saving, the referral cache is reloaded and the new ID is found by name. If
                // the name is not found, the quote keeps the -1 given to the new referral.
                if (SdlDefault.AppConfig.LITE2WEB.SaveReferral(dataBuffer))
                    SdlCache.ReloadReferrals();

                mQuote.ReferralID = lRef.ReferralID;
                if (SdlCache.Referrals != null)
                    foreach (var item in SdlCache.Referrals)
                        if (item.Name == lRef.Name)
                            mQuote.ReferralID = item.ReferralID;

            }
            loadBusinessSource();
        }

        /// <summary>
        /// Loads every user of the active venue and returns the display name of the one with this
        /// ID. It returns an empty string when the load fails or no user matches. Each call
        /// overwrites dataBuffer.
        /// </summary>
        private string getQuoteUserCreatedDisplayName(int pQuoteUserID)
        {
            string lSelectUser = "";
            SdlUser[] ua = null;
            dataBuffer = null;
            if (SdlDefault.AppConfig.LITE2WEB.loadAllvenueUsers(SdlDefault.AppConfig.ActiveVenueID, ref dataBuffer))
            {
                System.IO.MemoryStream lMem = new System.IO.MemoryStream(dataBuffer);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter lBinFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                lBinFormatter.Binder = new SdlDataBinder();
                ua = (SdlUser[])lBinFormatter.Deserialize(lMem);
                lMem.Close();
                foreach (var item in ua)
                {
                    if (item.UserID == pQuoteUserID)
                    {
                        lSelectUser = item.DisplayName;
                        break;
                    }
                }
            }
            return lSelectUser;

        }
        #region populate transactions array
        /// <summary>
        /// Sends an empty serialized transaction as the request. The same buffer comes back holding
        /// the quote's transaction list. A failed call returns an empty list.
        /// </summary>
        private List<SdlQuoteTransaction> populateTransactionsList(SdlQuoteTransaction pTran, int pQuoteID)
        {
            List<SdlQuoteTransaction> lTransArray = new List<SdlQuoteTransaction>();
            mem = new System.IO.MemoryStream();
            binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            binFormatter.Serialize(mem, pTran);
            dataBuffer = mem.ToArray();
            mem.Close();
            if (SdlDefault.AppConfig.LITE2WEB.GetQuoteTransactions(ref dataBuffer, pQuoteID))
            {
                mem = new System.IO.MemoryStream(dataBuffer);
                binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                binFormatter.Binder = new SdlDataBinder();
                lTransArray = (List<SdlQuoteTransaction>)binFormatter.Deserialize(mem);
                mem.Close();
            }
            return lTransArray;
        }
        #endregion

        /// <summary>
        /// Switches the active venue and reloads every venue-dependent list with events muted.
        /// loadVenueSelectComboBox inside re-selects an item, which raises this handler again;
        /// mIgnoreEvents makes that nested call return.
        /// </summary>
        private void comboBoxVenues_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxVenues.SelectedItem == null) return;
            if (mIgnoreEvents) return;
            
            SdlDefault.AppConfig.ComboBoxItem lItem = (SdlDefault.AppConfig.ComboBoxItem)comboBoxVenues.SelectedItem;

            if (lItem.ID != SdlDefault.AppConfig.ActiveVenueID)
            {
                Cursor.Current = Cursors.WaitCursor;

                SdlCache.SetActiveVenue(lItem.ID);
                
                mQuote.VenueID = lItem.ID;

                mIgnoreEvents = true;
                PopuLateTitlesComboBox();

                loadBusinessSource();
                loadVenueSelectComboBox();
                getCompanyRateNames();
                PopulateRateCombobox(false);
                loadAccommodation();

                mIgnoreEvents = false;
                Cursor.Current = Cursors.Default;
            }
        }

    }
}
