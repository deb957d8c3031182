/*
 * Shows one reservation group in a dialog and lets the user change it. The group is loaded as a
 * serialized SdlReservation array through SdlDefault.AppConfig.LITE2WEB, and the active members
 * are listed in a DataGrid bound through a DataView. The header fields are filled from the first
 * element, and the master reservation is the element whose Row_ReservationID equals its
 * CRS_GroupID. Handlers edit the shared mGroupResers objects in place, binary-serialize them into
 * dataBuffer and call LITE2WEB save, status, transfer and charge methods, then use the static
 * events to let the owner open, add or refresh reservations. The constructor must run
 * createGridColumns before fillGrid, and the Load handler then runs doFormDisable and doText.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>
    /// Modal dialog over one reservation group. Most actions are written to the server at once;
    /// Save &amp; Close writes the header fields to every member.
    /// </summary>
    public class SulGroupForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Raised by openSelectedRes with the chosen member's folio and the current mReserExist
        /// flag. The event is static, so one subscription serves every open instance of this form.
        /// </summary>
        public delegate void OpenResFunc(int reservationID, bool pReserExist);
        public static event OpenResFunc callerOpenResFunc;
        /// <summary>
        /// Raised by saveAll once per member with a positive folio, after that member's save
        /// attempt, whether or not the save succeeded.
        /// </summary>
        public delegate void AddReservationFunc(SdlReservation pRes);
        public static event AddReservationFunc callerAddReservationFunc;
        /// <summary>
        /// saveAll invokes this once after all members are processed; the bool it returns is
        /// ignored.
        /// </summary>
        public delegate bool RefreshFunc();
        public static event RefreshFunc callerRefreshFunc;

        /// <summary>
        /// Folio of the group master. It is the key for the group-wide LITE2WEB invoice, transfer,
        /// cancel and charge calls, and it picks the grid row that fillGrid selects.
        /// </summary>
        public int                                  mCRS_GroupID;
        /// <summary>
        /// When greater than zero, fillGrid loads through LoadGlobalGroup with this ID instead of
        /// LoadGroup with mCRS_GroupID.
        /// </summary>
        public int                                  mCRS_GlobalGroupID;
        /// <summary>
        /// Wait dialog created by fillGrid, saveAll and cancelReservation and closed with kill.
        /// Each of them replaces the previous instance.
        /// </summary>
        SulWaitDiag                       splash;

        /// <summary>
        /// Shared scratch buffer holding the last payload sent or received. Loading, saving, rate
        /// download and status change all overwrite it, so its contents only mean something right
        /// after the call that filled it.
        /// </summary>
        private byte[]                              dataBuffer = null;
        /// <summary>
        /// Group members as last deserialized by fillGrid. Handlers mutate these objects in place
        /// before re-serializing them, so unsaved edits live here until the next reload replaces
        /// the array.
        /// </summary>
        private SdlReservation[]                    mGroupResers = null;
        /// <summary>
        /// View over mDataTable with adding and deleting rows turned off. addStyles creates it, and
        /// fillGrid binds the grid to it.
        /// </summary>
        private System.Data.DataView                mDataView = null;
        /// <summary>
        /// Ten-column table built once by createGridColumns. Handlers read and write cells by
        /// position (0 folio, 6 nights, 8 arrival, 9 departure), so the column order must not
        /// change.
        /// </summary>
        private System.Data.DataTable               mDataTable = new System.Data.DataTable();
        /// <summary>
        /// Single table style for the grid. Its MappingName is copied from the grid's DataMember,
        /// which the designer sets to an empty string.
        /// </summary>
        private System.Windows.Forms.DataGridTableStyle mTableStyle = new System.Windows.Forms.DataGridTableStyle();
        /// <summary>
        /// Per-member status snapshot exposed through GroupReservationStatuses. It stays null until
        /// first read, a cancel, or a group status change fills it.
        /// </summary>
        private List<SdlReservation.GroupReserStatus> mGroupReservationStatuses = null;
        /// <summary>
        /// Builds the snapshot lazily from mGroupResers on first read and then keeps returning that
        /// same list. With no members loaded it returns null and caches nothing, so a later read
        /// tries again. The cancel handlers and buttonChangeGroupStatus_Click overwrite the cached
        /// list, so reads after them see the new statuses.
        /// </summary>
        public  List<SdlReservation.GroupReserStatus> GroupReservationStatuses {
            get {
                if (mGroupReservationStatuses == null) {
                    if (mGroupResers != null && mGroupResers.Length > 0) {
                        mGroupReservationStatuses = new List<SdlReservation.GroupReserStatus>();
                        SdlReservation.GroupReserStatus              lGroupReserStatus;
                        // One entry per member in array order, copying the folio, the active flag
                        // and the status ID, including inactive members.
                        foreach (SdlReservation lRes in mGroupResers) {
                            lGroupReserStatus = new SdlReservation.GroupReserStatus();
                            lGroupReserStatus.Folio = lRes.Row_ReservationID;
                            lGroupReserStatus.IsActive = lRes.IsActive;
                            lGroupReserStatus.ReservationStatusID = lRes.ReservationStatusID;
                            mGroupReservationStatuses.Add(lGroupReserStatus);
                        }
                    }
                    else return null;
                }
                return mGroupReservationStatuses;
            }
        }
        /// <summary>
        /// Rate name currently applied to the group. -1 means none, and PopulateRateCombobox only
        /// preselects a listed rate when this is positive.
        /// </summary>
        private int                                 mCurrentRateNameID = -1;
        /// <summary>
        /// Rate names allowed for the booked-by company, reloaded by getCompanyRateNames. The list
        /// is left unchanged while booked-by is a guest.
        /// </summary>
        private List<SdlAccount.AccountRateNames>   mCompanyRates = new List<SdlAccount.AccountRateNames>();
        /// <summary>
        /// Supplied by the caller and possibly changed by doFormDisable from
        /// LITE2WEB.ReservationExist. While true, doFormDisable switches the editing controls off,
        /// and openSelectedRes passes the flag to its subscriber.
        /// </summary>
        private bool                                mReserExist = false;


        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxGroupName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxCRSGroupFolioNR;
        private System.Windows.Forms.TextBox textBoxContactPerson;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxBookedBy;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonMore;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.TextBox textBoxTelephoneNR;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxIntTourOperator;
        private System.Windows.Forms.Button buttonCancelGroup;
        private System.Windows.Forms.Button buttonCancelSingle;
        private System.Windows.Forms.Button buttonOpenReservation;
        private System.Windows.Forms.Button buttonSaveAndClose;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ComboBox comboBoxReservationStatus;
        private System.Windows.Forms.Button buttonContactMore;
        private System.Windows.Forms.Button buttonContactChange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonChangePayBy;
        private System.Windows.Forms.Button buttonNewBookedBy;
        private System.Windows.Forms.Button buttonNewBookedByContactPerson;
        private System.Windows.Forms.TextBox textBoxPayBy;
        private System.Windows.Forms.TextBox textBoxAmountAfterTax;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker dateTimePickerDepartureDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerArival_Date;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonChangeDate;
        private System.Windows.Forms.DataGrid GroupDataGrid;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxReMarks;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button WordButton;
        private System.Windows.Forms.Button buttonChangeRemarks;
        private System.Windows.Forms.Button buttonNewOperator;
        private System.Windows.Forms.Button buttonClearOperator;
        private System.Windows.Forms.Button buttonChangeOperator;
        private System.Windows.Forms.Button buttonChangeGroupStatus;
        private System.Windows.Forms.Button buttonChangeGroupRate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxRate;
        private System.Windows.Forms.Button buttonChangeGroupAllocation;
        private System.Windows.Forms.RadioButton radioButtonMasterPays;
        private System.Windows.Forms.RadioButton radioButtonMembersPays;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Takes the group folio, an optional global group ID, and the caller's
		/// existing-reservation flag. Building the grid and loading the data happen here; the
		/// disable rules and the caption wait for the Load event.
		/// </summary>
		public SulGroupForm(int pCRS_GroupID,int pCRS_GlobalGroupID,bool pReserExist)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mCRS_GroupID        = pCRS_GroupID;
			mCRS_GlobalGroupID  = pCRS_GlobalGroupID;
			mReserExist         = pReserExist;

			// The remarks and group-name boxes are passed to SulValidateText.initialise with a
			// number (8000 for remarks, 50 for the name), the same comma-separated character list,
			// and true.
			SdlDefault.SulValidateText.initialise(textBoxReMarks, 8000,"a-z,A-Z,0-9," + @"""" + ",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);
			SdlDefault.SulValidateText.initialise(textBoxGroupName, 50, "a-z,A-Z,0-9," + @"""" + ",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“,”,., ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);

			// Columns, styles and the view must exist before fillGrid adds rows, because rows are
			// added by position and the grid binds to mDataView.
			createGridColumns();
			// Status items are loaded before the master loop below, so that loop can select the
			// master's status by ID.
			loadStatuses();
			fillGrid();
			// With no group loaded, the rate combo stays empty, Provisional stays selected and the
			// payment radio buttons keep their designer state.
			if (mGroupResers == null) return;

			foreach (SdlReservation lRes in mGroupResers) {
				// Only the master reservation drives the rate and status fields; the other members
				// are skipped.
				if (lRes.Row_ReservationID != lRes.CRS_GroupID) continue;

				// Company rates must be loaded before PopulateRateCombobox, which filters the list
				// by them when booked-by names an account.
				getCompanyRateNames();
				mCurrentRateNameID = lRes.RateNameID;
				PopulateRateCombobox();

				// A non-negative status selects the combo item with the same ID. A negative status
				// falls back to the item with ID 0, Provisional.
				if (lRes.ReservationStatusID >= 0) {
					foreach (SdlDefault.AppConfig.ComboBoxItem lCBItem in comboBoxReservationStatus.Items) {
						if (lCBItem.ID == lRes.ReservationStatusID) {
							comboBoxReservationStatus.SelectedItem = lCBItem;
							break;
						}
					}
				}
				else {
					foreach (SdlDefault.AppConfig.ComboBoxItem lCBItem in comboBoxReservationStatus.Items) {
						if (lCBItem.ID == 0) {
							comboBoxReservationStatus.SelectedItem = lCBItem;
							break;
						}
					}
				}
				// Stops after the master, so at most one member sets these fields.
				break;
			}
			// The payment mode is read from the first array element, whichever member that is.
			// Checking one radio button and unchecking the other keeps the pair consistent.
			radioButtonMasterPays.Checked = mGroupResers[0].ChargeMasterRoom;
			radioButtonMembersPays.Checked = !mGroupResers[0].ChargeMasterRoom;
		}

		/// <summary>
		/// Fills the status combo with five fixed items whose IDs 0 to 4 are the
		/// ReservationStatusID values compared elsewhere. The items are added in ID order, so each
		/// item's index equals its ID.
		/// </summary>
		private void loadStatuses()
		{
			this.Cursor = Cursors.WaitCursor;

			// ComboBoxItem is used here without new and filled field by field, which only compiles
			// for a struct. Each Add therefore stores a boxed copy, so reusing the variable does
			// not change items already added.
			SdlDefault.AppConfig.ComboBoxItem   lStatus;

			lStatus.DisplayText = "Provisional";
			lStatus.ID = 0;
			comboBoxReservationStatus.Items.Add(lStatus);
			lStatus.DisplayText = "Confirmed";
			lStatus.ID = 1;
			comboBoxReservationStatus.Items.Add(lStatus);
			lStatus.DisplayText = "Inhouse";
			lStatus.ID = 2;
			comboBoxReservationStatus.Items.Add(lStatus);
			lStatus.DisplayText = "Checked out";
			lStatus.ID = 3;
			comboBoxReservationStatus.Items.Add(lStatus);
			lStatus.DisplayText = "Active out";
			lStatus.ID = 4;
			comboBoxReservationStatus.Items.Add(lStatus);

			// Provisional stays selected unless the constructor finds a master with a different
			// status.
			comboBoxReservationStatus.SelectedIndex = 0;

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Reloads the group from the server, rebuilds the grid rows, the group total and the
		/// header fields, and reselects the master row. It runs at construction, after a member is
		/// opened, and after the header dates change.
		/// </summary>
		private void fillGrid()
		{
			splash = new SulWaitDiag("Loading Groups","Loading");
			this.Cursor = Cursors.WaitCursor;

			// A positive global group ID takes precedence over the local group folio.
			if (mCRS_GlobalGroupID > 0) {
				SdlDefault.AppConfig.LITE2WEB.LoadGlobalGroup(mCRS_GlobalGroupID,ref dataBuffer);
			}
			else {
				SdlDefault.AppConfig.LITE2WEB.LoadGroup(mCRS_GroupID, ref dataBuffer);
			}
			// The grid is unbound and the table emptied, so a reload never stacks new rows on the
			// old ones.
			GroupDataGrid.DataSource = null;
			mDataTable.Rows.Clear();

			// If no payload comes back, the grid is rebound to the now empty table, and the header
			// fields and the total keep their previous text.
			if (dataBuffer != null)
			{
				System.IO.MemoryStream memStream = new System.IO.MemoryStream(dataBuffer);
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				// Type names in the payload are resolved through SdlDataBinder while
				// deserializing.
				binaryFormatter.Binder = new SdlDefault.SdlDataBinder();
				mGroupResers = (SdlReservation[])binaryFormatter.Deserialize(memStream);
				if (mGroupResers != null)
				{
					decimal lGroupTotal = new decimal(0);
					foreach (SdlReservation lRes in mGroupResers)
					{
						// Cancelled members, and members that belong to neither a group nor a
						// global group, appear neither in the grid nor in the total. They stay in
						// mGroupResers.
						if (!lRes.IsActive) continue;
						if (lRes.CRS_GlobalGroupID <= 0 && lRes.CRS_GroupID <= 0) continue;

						// Values are given in column order. Children sums the three child counts,
						// the names come from the first contact or stay empty, and Nights is the
						// difference in whole days, so arrival 3 March and departure 7 March give
						// 4. Balance and the dates are handed over as formatted strings, and the
						// table converts them to the Decimal and DateTime column types.
						mDataTable.Rows.Add(new object[]{lRes.Row_ReservationID,
							lRes.ProductTypeName,
							lRes.Adults,
							lRes.Child1 + lRes.Child2 + lRes.Child3,
							((lRes.Contacts == null) ? "" : lRes.Contacts.Length > 0 ? lRes.Contacts[0].FirstName : ""),
							((lRes.Contacts == null) ? "" : lRes.Contacts.Length > 0 ? lRes.Contacts[0].LastName : ""),
							(lRes.DateDeparture.Date - lRes.DateArrival.Date).Days,
							lRes.BalanceTotal.ToString("0.00"),
							lRes.DateArrival.ToString("dd MMMM yyyy"),
							lRes.DateDeparture.ToString("dd MMMM yyyy")
						});
						// Sums only the listed members. For example, balances 150.00 and 250.50
						// give a group total of 400.50.
						lGroupTotal += lRes.BalanceTotal;
					}

					// A master that IsLockedByPMS reports as locked switches the editing controls
					// off before the header is filled.
					if (isLockedByPMS()) recursiveDeactivateControls(false);

					// The total is shown with two decimals.
					textBoxAmountAfterTax.Text = lGroupTotal.ToString("0.00");
					// All header text comes from the first array element, not necessarily the
					// master.
					textBoxIntTourOperator.Text = mGroupResers[0].InternationalGroundHandler;
					textBoxBookedBy.Text        = mGroupResers[0].BookedByName;
					textBoxContactPerson.Text   = mGroupResers[0].BookedByContactPerson;
					// BookedByTell is shown through ToString; saveAll writes the phone text
					// straight back to this field.
					textBoxTelephoneNR.Text     = mGroupResers[0].BookedByTell.ToString();
					textBoxPayBy.Text           = mGroupResers[0].PayByName;
					textBoxGroupName.Text       = mGroupResers[0].GroupName;
					textBoxCRSGroupFolioNR.Text = mGroupResers[0].CRS_GroupID.ToString();
					textBoxGroupName.Text       = mGroupResers[0].GroupName;
				}
			}

			// Binding goes through mDataView so its no-add and no-delete settings apply.
			// SetDataBinding replaces the DataSource assigned just before, and getRowCount depends
			// on that when it casts DataSource to DataView.
			GroupDataGrid.DataSource = mDataTable;
			GroupDataGrid.SetDataBinding(mDataView,"");

			// Selects the first row whose folio cell equals the master folio. An exception while
			// scanning is swallowed after the wait dialog is closed and the cursor restored.
			try {
				int lRowCount = getRowCount();
				for (int lRow = 0; lRow < lRowCount; lRow++) {
					if (mCRS_GroupID == (int)(GroupDataGrid[lRow,0])) {
						GroupDataGrid.Select(lRow);
						break;
					}
				}
			}
			catch {
				splash.kill();
				this.Cursor = Cursors.Default;
			}
			// Cleanup and the button refresh run on every path, including after the catch.
			splash.kill();
			this.Cursor = Cursors.Default;
			// Button states depend on the header text just filled, so they are refreshed last.
			doButtonsEnable();
		}

		/// <summary>
		/// Builds the window caption from the first member whose CRS_GroupID equals the group
		/// folio. The caption holds that member's folio, the contact whose Row_ContactID matches
		/// CRSContactID, the group folio and name, and at most one status suffix.
		/// </summary>
		private void doText()
		{
			if (mGroupResers == null) return;

			foreach (SdlReservation lRes in mGroupResers) {
				if (mCRS_GroupID == lRes.CRS_GroupID) {
					this.Text = "Group Details - Folio #" + lRes.Row_ReservationID;
					// With no contacts, or no matching contact ID, the caption has no name part.
					if ((lRes.Contacts != null)) {
						for (int lLoop = 0; lLoop < lRes.Contacts.Length; lLoop++) {
							if (lRes.Contacts[lLoop].Row_ContactID == lRes.CRSContactID) {
								this.Text = this.Text + " - " + lRes.Contacts[lLoop].FirstName + " " + lRes.Contacts[lLoop].LastName;
								break;
							}
						}
					}
					// The group part is only added for a positive group ID.
					if (lRes.CRS_GroupID > 0) {
						this.Text = this.Text + " on Group Folio #" + lRes.CRS_GroupID + " - " +lRes.GroupName;
					}

					// Only one suffix is added, checked in the order Cancelled, No Show, Invoiced.
					// For example, an active invoiced member whose group 120 is named Tour ends
					// with "on Group Folio #120 - Tour (Invoiced)".
					if      (!lRes.IsActive) this.Text = this.Text + " (Cancelled)"; 
					else if (lRes.NoShow)    this.Text = this.Text + " (No Show)";
					else if (lRes.IsInvoiced) this.Text = this.Text + " (Invoiced)";
					break;
				}
			}
		}

		/// <summary>
		/// Returns true only for an active master reservation (folio equal to a positive group ID)
		/// that SdlDefault.AppConfig.IsLockedByPMS reports as locked. Members are never checked on
		/// their own.
		/// </summary>
		private bool isLockedByPMS()
		{
			if (mGroupResers != null) {
				foreach (SdlReservation lRes in mGroupResers) {
					if (lRes.IsActive && lRes.CRS_GroupID > 0 && lRes.Row_ReservationID == lRes.CRS_GroupID && SdlDefault.AppConfig.IsLockedByPMS(lRes)) return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Counts the rows of the table under the bound view, so filtered-out rows would still be
		/// counted. Returns 0 while the grid is unbound.
		/// </summary>
		private int getRowCount()
		{
			int lRowCount = 0;
			if (GroupDataGrid.DataSource != null) {
				// Depends on fillGrid having bound the grid through mDataView with SetDataBinding.
				DataView lGrdView = (DataView)GroupDataGrid.DataSource;
				if (lGrdView != null) {
					if (lGrdView.Table != null) {
						lRowCount = lGrdView.Table.Rows.Count;
					}
				}
			}
			return lRowCount;
		}

		/// <summary>
		/// Runs once; any later call returns at the column guard, so styles and the view are never
		/// duplicated.
		/// </summary>
		private void createGridColumns()
		{
			if (mDataTable.Columns.Count > 0) return;

			// The style is registered with the grid before it has columns; addStyles fills it in
			// afterwards.
			mTableStyle.MappingName = GroupDataGrid.DataMember;
			GroupDataGrid.TableStyles.Add(mTableStyle);

			// The positions 0 to 9 used by fillGrid and checkGridDates follow this order: Folio,
			// Room, Adults, Children, Guest Name, Guest Surname, Nights, Balance, Arrival,
			// Departure.
			mDataTable.Columns.Add(new System.Data.DataColumn("Folio", typeof(int)));
			mDataTable.Columns.Add(new System.Data.DataColumn("Room", typeof(string)));
			mDataTable.Columns.Add(new System.Data.DataColumn("Adults", typeof(int)));
			mDataTable.Columns.Add(new System.Data.DataColumn("Children", typeof(int)));
			mDataTable.Columns.Add(new System.Data.DataColumn("Guest Name", typeof(string)));
			mDataTable.Columns.Add(new System.Data.DataColumn("Guest Surname", typeof(string)));
			mDataTable.Columns.Add(new System.Data.DataColumn("Nights", typeof(int)));
			mDataTable.Columns.Add(new System.Data.DataColumn("Balance", typeof(Decimal)));
			mDataTable.Columns.Add(new System.Data.DataColumn("Arrival", typeof(DateTime)));
			mDataTable.Columns.Add(new System.Data.DataColumn("Departure", typeof(DateTime)));

			addStyles();
		}

		/// <summary>
		/// Adds one style per table column, mapped by column name. The eight text columns are
		/// read-only, so only Arrival and Departure can be edited in the grid, through their date
		/// pickers. It also creates mDataView over the table.
		/// </summary>
		private void addStyles()
		{
			// The guard keeps repeated calls from adding duplicate column styles.
			if (mTableStyle.GridColumnStyles.Count > 0) return;

			DataGridTextBoxColumn lTextColumnStyle = null;
			SulDataGridDatePickerColumn lDateColumnStyle;

			// 1
			lTextColumnStyle = new System.Windows.Forms.DataGridTextBoxColumn();
			lTextColumnStyle.MappingName = "Folio";
			lTextColumnStyle.Width = 60;
			lTextColumnStyle.ReadOnly = true;
			lTextColumnStyle.HeaderText = "Folio";
			lTextColumnStyle.Alignment = HorizontalAlignment.Center;
			lTextColumnStyle.NullText = "";
			mTableStyle.GridColumnStyles.Add(lTextColumnStyle);
			// 2
			lTextColumnStyle = new System.Windows.Forms.DataGridTextBoxColumn();
			lTextColumnStyle.MappingName = "Room";
			lTextColumnStyle.Width = 100;
			lTextColumnStyle.ReadOnly = true;
			lTextColumnStyle.HeaderText = "Room";
			lTextColumnStyle.Alignment = HorizontalAlignment.Left;
			// Null room and guest-name cells show "Unspecified"; numeric columns show 0 or 0.00
			// instead.
			lTextColumnStyle.NullText = "Unspecified";
			mTableStyle.GridColumnStyles.Add(lTextColumnStyle);
			// 3
			lTextColumnStyle = new System.Windows.Forms.DataGridTextBoxColumn();
			lTextColumnStyle.MappingName = "Adults";
			lTextColumnStyle.Width = 50;
			lTextColumnStyle.ReadOnly = true;
			lTextColumnStyle.HeaderText = "Adults";
			lTextColumnStyle.Alignment = HorizontalAlignment.Center;
			lTextColumnStyle.NullText = "0";
			mTableStyle.GridColumnStyles.Add(lTextColumnStyle);
			// 4
			lTextColumnStyle = new System.Windows.Forms.DataGridTextBoxColumn();
			lTextColumnStyle.MappingName = "Children";
			lTextColumnStyle.Width = 50;
			lTextColumnStyle.ReadOnly = true;
			lTextColumnStyle.HeaderText = "Children";
			lTextColumnStyle.Alignment = HorizontalAlignment.Center;
			lTextColumnStyle.NullText = "0";
			mTableStyle.GridColumnStyles.Add(lTextColumnStyle);
			// 5
			lTextColumnStyle = new System.Windows.Forms.DataGridTextBoxColumn();
			lTextColumnStyle.MappingName = "Guest Name";
			lTextColumnStyle.Width = 100;
			lTextColumnStyle.ReadOnly = true;
			lTextColumnStyle.HeaderText = "Guest Name";
			lTextColumnStyle.Alignment = HorizontalAlignment.Left;
			lTextColumnStyle.NullText = "Unspecified";
			mTableStyle.GridColumnStyles.Add(lTextColumnStyle);
			// 6
			lTextColumnStyle = new System.Windows.Forms.DataGridTextBoxColumn();
			lTextColumnStyle.MappingName = "Guest Surname";
			lTextColumnStyle.Width = 100;
			lTextColumnStyle.ReadOnly = true;
			lTextColumnStyle.HeaderText = "Guest Surname";
			lTextColumnStyle.Alignment = HorizontalAlignment.Left;
			lTextColumnStyle.NullText = "Unspecified";
			mTableStyle.GridColumnStyles.Add(lTextColumnStyle);
			// 7
			lTextColumnStyle = new DataGridTextBoxColumn();
			lTextColumnStyle.MappingName = "Nights";
			lTextColumnStyle.Width = 50;
			lTextColumnStyle.ReadOnly = true;
			lTextColumnStyle.HeaderText = "Nights";
			lTextColumnStyle.Alignment = HorizontalAlignment.Center;
			lTextColumnStyle.NullText = "0";
			mTableStyle.GridColumnStyles.Add(lTextColumnStyle);
			// 8
			lTextColumnStyle = new DataGridTextBoxColumn();
			lTextColumnStyle.MappingName = "Balance";
			lTextColumnStyle.Width = 80;
			lTextColumnStyle.ReadOnly = true;
			lTextColumnStyle.HeaderText = "Balance";
			lTextColumnStyle.Alignment = HorizontalAlignment.Center;
			lTextColumnStyle.NullText = "0.00";
			mTableStyle.GridColumnStyles.Add(lTextColumnStyle);
			// 9
			lDateColumnStyle = new SulDataGridDatePickerColumn();
			lDateColumnStyle.MappingName = "Arrival";
			lDateColumnStyle.Width = 70;
			lDateColumnStyle.HeaderText = "Arrival";
			lDateColumnStyle.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
			lDateColumnStyle.NullText = "";
			// Arrival edits are checked with the arrival as the fixed date.
			lDateColumnStyle.mDatePicker.CloseUp += new System.EventHandler(this.mArriveDatePicker_CloseUp);
			mTableStyle.GridColumnStyles.Add(lDateColumnStyle);
			// 10
			lDateColumnStyle = new SulDataGridDatePickerColumn();
			lDateColumnStyle.MappingName = "Departure";
			lDateColumnStyle.Width = 70;
			lDateColumnStyle.HeaderText = "Departure";
			lDateColumnStyle.Alignment = HorizontalAlignment.Left;
			lDateColumnStyle.NullText = "";
			// Departure edits are checked with the departure as the fixed date.
			lDateColumnStyle.mDatePicker.CloseUp += new System.EventHandler(this.mDepartureDatePicker_CloseUp);
			mTableStyle.GridColumnStyles.Add(lDateColumnStyle);

			// The view is created only here, so fillGrid's SetDataBinding depends on
			// createGridColumns having run first.
			mDataView = new System.Data.DataView(mDataTable);
			mDataView.AllowDelete = false;
			mDataView.AllowNew = false;
		}

		/// <summary>
		/// Closing the departure picker validates and saves the row with the departure treated as
		/// the date just chosen.
		/// </summary>
		private void mDepartureDatePicker_CloseUp(object sender, EventArgs e)
		{
			checkGridDates(false);
		}
        /// <summary>
        /// Closing the arrival picker validates and saves the row with the arrival treated as the
        /// date just chosen.
        /// </summary>
        private void mArriveDatePicker_CloseUp(object sender, EventArgs e)
        {
            checkGridDates(true);
        }

        /// <summary>
        /// Validates and saves a date edit in the grid's current row. The edited date is kept and
        /// the other is moved so the stay lasts at least one night. The row is then checked for
        /// room availability and invoiced accommodation, and only after both pass is the
        /// reservation saved. Each rejection writes the stored dates back into the grid.
        /// </summary>
        private void checkGridDates(bool isArrival)
        {
			this.Cursor = Cursors.WaitCursor;
			// Ends any open edit in each column without aborting it, so the cells hold the picked
			// values before they are read.
			foreach (DataGridColumnStyle lColumnStyle in GroupDataGrid.TableStyles[0].GridColumnStyles) {
				GroupDataGrid.EndEdit(lColumnStyle, GroupDataGrid.CurrentRowIndex, false);
			}

			int lFolioNR = (int)GroupDataGrid[GroupDataGrid.CurrentRowIndex,0];
			// Cells 8 and 9 are Arrival and Departure.
			DateTime lArrive = (DateTime)GroupDataGrid[GroupDataGrid.CurrentRowIndex,8];
			DateTime lDepart = (DateTime)GroupDataGrid[GroupDataGrid.CurrentRowIndex,9];
			if (isArrival) {
				// If arrival lands on or after departure, departure becomes the next day. Arrival
				// 10 May with departure 9 May gives departure 11 May.
				if (lArrive.Date >= lDepart.Date) {
					GroupDataGrid[GroupDataGrid.CurrentRowIndex,9] = lArrive.Date.AddDays(1);
					lDepart = (DateTime)GroupDataGrid[GroupDataGrid.CurrentRowIndex,9];
				}
			}
			else {
				// If departure lands on or before arrival, arrival becomes the previous day.
				// Departure 10 May with arrival 12 May gives arrival 9 May.
				if (lDepart.Date <= lArrive.Date) {
					GroupDataGrid[GroupDataGrid.CurrentRowIndex,8] = lDepart.Date.AddDays(-1);
					lArrive = (DateTime)GroupDataGrid[GroupDataGrid.CurrentRowIndex,8];
				}
			}
			// The stored reservation is found from the folio in the current row. Its dates are the
			// ones restored on any rejection.
			SdlReservation lRes = getSelectedRes();
			if (lDepart.Date < lArrive.Date) {
					this.Cursor = Cursors.Default;
					MessageBox.Show(this,"The departure date on Folio : " + lRes.Row_ReservationID + " seems to be incorrect !",
											"Semper",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					GroupDataGrid[GroupDataGrid.CurrentRowIndex,8] = lRes.DateArrival.Date;
					GroupDataGrid[GroupDataGrid.CurrentRowIndex,9] = lRes.DateDeparture.Date;
					return;
			}
			else if (!SdlDefault.AppConfig.LITE2WEB.countReservationsOnProduct(lArrive,lDepart, lRes.ProductID, SdlDefault.AppConfig.ActiveVenueID,lRes.Row_ReservationID)) {
				this.Cursor = Cursors.Default;
				MessageBox.Show(this,"The selected room is not available for the selected dates !","Semper",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				GroupDataGrid[GroupDataGrid.CurrentRowIndex,8] = lRes.DateArrival.Date;
				GroupDataGrid[GroupDataGrid.CurrentRowIndex,9] = lRes.DateDeparture.Date;
				return;
			}

			// Only a real change to either date, compared by calendar day, leads to the invoice
			// check and the save.
			bool lLoadAccount = false;
			if    (lRes.DateArrival.Date != lArrive.Date)     lLoadAccount = true;
			else if (lRes.DateDeparture.Date != lDepart.Date) lLoadAccount = true;
			if(lLoadAccount)
			{
				// If AccommInvoiced reports invoiced accommodation for this reservation, the row's
				// nights and dates are reset from the stored reservation and nothing is saved.
				if(SdlDefault.AppConfig.LITE2WEB.AccommInvoiced(lRes.Row_ReservationID,true))
				{
					MessageBox.Show(this,"There are transactions that are invoiced for this reservation.\nPlease cancel invoice/s first...","Semper",
						MessageBoxButtons.OK,MessageBoxIcon.Hand);
					GroupDataGrid[GroupDataGrid.CurrentRowIndex,6] =(lRes.DateDeparture.Date - lRes.DateArrival.Date).Days;
					GroupDataGrid[GroupDataGrid.CurrentRowIndex,8] = lRes.DateArrival;
					GroupDataGrid[GroupDataGrid.CurrentRowIndex,9] = lRes.DateDeparture;
					this.Cursor = Cursors.Default;
					return;
				}

				// The in-memory reservation takes the new dates before the save call, and keeps
				// them whatever the save returns.
				lRes.DateArrival = lArrive;
				lRes.DateDeparture = lDepart;

				System.IO.MemoryStream memStream = new System.IO.MemoryStream();
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				// Serialized into the shared dataBuffer. SaveReservation runs with the held user
				// ID and reports an ID through lRes_ID, which this method does not use.
				binaryFormatter.Serialize(memStream,lRes);
				dataBuffer = memStream.ToArray();
				memStream.Close();

				int lRes_ID = -1;
				if (SdlDefault.AppConfig.LITE2WEB.SaveReservation(dataBuffer, SdlCache.ActiveUser.Held_UserID, ref lRes_ID)) {
					// After a successful save, Nights is recalculated from the saved dates; 9 to
					// 11 May gives 2.
					GroupDataGrid[GroupDataGrid.CurrentRowIndex,6] =(lRes.DateDeparture.Date - lRes.DateArrival.Date).Days;
					GroupDataGrid[GroupDataGrid.CurrentRowIndex,8] = lRes.DateArrival;
					GroupDataGrid[GroupDataGrid.CurrentRowIndex,9] = lRes.DateDeparture;
				}
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Closes with OK without saving the header fields. Changes made by the buttons that write
		/// at once are already on the server.
		/// </summary>
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Runs on Load and after a member is opened. For the master it loads the header dates and
		/// remarks and, while mReserExist is false, asks ReservationExist about it. The first
		/// member that is invoiced, or any member reached while mReserExist is true, switches
		/// editing off and ends the scan.
		/// </summary>
		private void doFormDisable()
		{
			string lErrString;
			int lUser_ID;
			if (mGroupResers != null) {
				foreach (SdlReservation lRes in mGroupResers) {
					if (lRes != null) {
						// The header date pickers and the remarks come from the master only.
						if (lRes.Row_ReservationID == lRes.CRS_GroupID) {
							dateTimePickerArival_Date.Value = lRes.DateArrival;
							dateTimePickerDepartureDate.Value = lRes.DateDeparture;
							textBoxReMarks.Text = lRes.Remarks;
							// The server is asked only while the flag is false, so a caller that
							// passes true skips the check entirely.
							if (!mReserExist) {
								System.IO.MemoryStream memStream = new System.IO.MemoryStream();
								System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
								binaryFormatter.Serialize(memStream, lRes);
								dataBuffer = memStream.ToArray();
								memStream.Close();
								// Reservations with a folio of 0 or less are not checked.
								if (lRes.Row_ReservationID > 0) {
									mReserExist = SdlDefault.AppConfig.LITE2WEB.ReservationExist(dataBuffer, SdlCache.ActiveUser.UserID, out lErrString, out lUser_ID);
									// When the check is positive and comes with a message, the
									// message is put to the user. Yes calls UpdateReservationExist
									// with the returned user ID, and the flag ends false only if
									// that call succeeds.
									if (!string.IsNullOrEmpty(lErrString) && mReserExist) {
										if (MessageBox.Show(this, lErrString, "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
											mReserExist = false;
											mReserExist = (!SdlDefault.AppConfig.LITE2WEB.UpdateReservationExist(dataBuffer, SdlCache.ActiveUser.UserID, lUser_ID));
										}
									}
								}
							}
						}
						// This test runs for every member, so an invoiced non-master member also
						// switches the form off. Only an invoiced member gets the "(Invoiced)"
						// caption suffix.
						if (lRes.IsInvoiced || mReserExist) {
							if (lRes.IsInvoiced) this.Text = this.Text + "  -  (Invoiced)";
							recursiveDeactivateControls(false);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets button states from the text fields. An empty or "&lt;Guest&gt;" booked-by disables
		/// the account and contact buttons and clears the contact and phone. An empty contact
		/// disables its two buttons. An empty pay-by is shown as "&lt;Guest&gt;". A lock reported
		/// by isLockedByPMS then disables the account, pay-by and allocation buttons, whatever was
		/// set before.
		/// </summary>
		private void doButtonsEnable()
		{
			if (textBoxBookedBy.Text.Trim() == "" || textBoxBookedBy.Text == "<Guest>") {
				buttonNewBookedByContactPerson.Enabled = 
				buttonContactMore.Enabled =
				buttonContactChange.Enabled =
				buttonMore.Enabled = false;
				// "<Guest>" is the placeholder that isGuest treats as no account.
				textBoxBookedBy.Text = "<Guest>";
				textBoxContactPerson.Text = "";
				textBoxTelephoneNR.Text = "";
			} 
			else {
				buttonNewBookedByContactPerson.Enabled =
				buttonContactMore.Enabled =
				buttonContactChange.Enabled =
				buttonMore.Enabled = true;
			}

            // A blank pay-by is normalised to the guest placeholder, so later isGuest checks see a
            // consistent value.
            if (textBoxPayBy.Text.Trim() == "" || textBoxPayBy.Text == "<Guest>")
            {
                textBoxPayBy.Text = "<Guest>";
            }

			// The contact check runs after the booked-by block, which may just have cleared the
			// contact.
			if(textBoxContactPerson.Text.Trim() == "")
			{
				buttonContactChange.Enabled =
				buttonContactMore.Enabled = false;
				textBoxContactPerson.Text = "";
				textBoxTelephoneNR.Text = "";
			}
			else
			{
				buttonContactChange.Enabled =
				buttonContactMore.Enabled = true;
			}

			// Runs last, so a lock overrides the enabled states set above.
			if (isLockedByPMS()) {
				buttonNewBookedByContactPerson.Enabled =
				buttonContactMore.Enabled =
				buttonContactChange.Enabled =
				buttonMore.Enabled =
				buttonChange.Enabled =
				buttonChangePayBy.Enabled = 
				buttonNewBookedBy.Enabled = 
				buttonChangeGroupAllocation.Enabled = false;
			}
		}

		private void buttonOpenReservation_Click(object sender, EventArgs e)
		{
			openSelectedRes();
		}

		/// <summary>
		/// Hands the selected member to the owner through callerOpenResFunc, then reloads the group
		/// and reapplies the disable rules so changes made in the opened reservation show here.
		/// </summary>
		private void openSelectedRes()
		{
			SdlReservation lRes = getSelectedRes();
			// No selection, or a folio that is not loaded, stops here without reloading.
			if (lRes == null) return;

			// Without a subscriber, or with a folio of 0 or less, the callback is skipped but the
			// reload still runs.
			if (callerOpenResFunc != null) {
				if (lRes.Row_ReservationID > 0) {
					callerOpenResFunc(lRes.Row_ReservationID,mReserExist);
				}
			}

			fillGrid();
			doFormDisable();
		}

		/// <summary>
		/// Maps the folio cell of the current grid row to the loaded reservation. A folio of 0 or
		/// less shows a prompt and returns null; a folio that is not loaded returns null without a
		/// message.
		/// </summary>
		private SdlReservation getSelectedRes()
		{
			int lFolioNR = (int)GroupDataGrid[GroupDataGrid.CurrentRowIndex,0];
			if (lFolioNR <= 0) {
				MessageBox.Show(this,"First select a reservation !","Semper",MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}

			if (mGroupResers != null) {
				foreach (SdlReservation lRes in mGroupResers) {
					if (lRes.Row_ReservationID == lFolioNR) {
						return lRes;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Closes only when every member saved. Otherwise it reports the failure and stays open
		/// with the edits still in memory.
		/// </summary>
		private void buttonSaveAndClose_Click(object sender, System.EventArgs e)
		{
			if (saveAll()) {
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
            else MessageBox.Show(this,"Could not update all reservations !","Semper",MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

		/// <summary>
		/// Copies the header fields onto every member and saves each one separately, so one failed
		/// save does not stop the others. Returns false if any save failed. Only the master
		/// receives the remarks.
		/// </summary>
		private bool saveAll()
		{
            splash = new SulWaitDiag("Saving Changes","Saving");
			this.Cursor = Cursors.WaitCursor;

			bool lRetVal = true;
			if (mGroupResers != null) {
				foreach (SdlReservation lRes in mGroupResers) {
					lRes.InternationalGroundHandler = textBoxIntTourOperator.Text;
					// The combo position is stored as the status. loadStatuses adds the items in
					// ID order 0 to 4, so position and ID coincide.
					lRes.ReservationStatusID        = comboBoxReservationStatus.SelectedIndex;
					lRes.BookedByName               = textBoxBookedBy.Text;
					lRes.BookedByContactPerson      = textBoxContactPerson.Text;
					lRes.BookedByTell               = textBoxTelephoneNR.Text;
					lRes.PayByName                  = textBoxPayBy.Text;
					lRes.GroupName                  = textBoxGroupName.Text;
					// Only the master gets the remarks text here; buttonChangeRemarks_Click is
					// what copies remarks to the members.
					if (lRes.Row_ReservationID == lRes.CRS_GroupID) lRes.Remarks = textBoxReMarks.Text;
            
					System.IO.MemoryStream memStream = new System.IO.MemoryStream();
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					binaryFormatter.Serialize(memStream,lRes);
					// Each member is serialized into the shared dataBuffer just before its own
					// save call.
					dataBuffer = memStream.ToArray();
					int lRes_ID = -1;
					if (!SdlDefault.AppConfig.LITE2WEB.SaveReservation(dataBuffer, SdlCache.ActiveUser.Held_UserID, ref lRes_ID)) {
						lRetVal = false;
					}
					// Raised after each save attempt, for members with a positive folio only.
					if (callerAddReservationFunc != null) {
						if (lRes != null) {
							if (lRes.Row_ReservationID > 0) {
								callerAddReservationFunc(lRes);
							}
						}
					}
				}
			}
            // The refresh runs once, after every member has been processed.
            if (callerRefreshFunc != null)
            {
                callerRefreshFunc();
            }
            doButtonsEnable();
			this.Cursor = Cursors.Default;
			splash.kill();

			return lRetVal;
		}

		/// <summary>
		/// Applies the disable rules and then the caption once the constructor has loaded the
		/// group. doText depends on mGroupResers being filled.
		/// </summary>
		private void SulGroupForm_Load(object sender, EventArgs e)
		{
			doFormDisable();
            doText();
		}

		/// <summary>
		/// Overwrites pay-by with booked-by only when they differ and pay-by already names an
		/// account; a guest pay-by is kept.
		/// </summary>
		private void copyBookedBy()
		{
			if (textBoxPayBy.Text != textBoxBookedBy.Text) {
				if (textBoxPayBy.Text.Trim() != "" && textBoxPayBy.Text != "<Guest>") textBoxPayBy.Text = textBoxBookedBy.Text;
			}
		}

		/// <summary>
		/// Blocked while AccountInvoiced reports invoiced transactions for the group on the
		/// booked-by side. Otherwise the user picks an existing company and changeBookBy applies
		/// it.
		/// </summary>
		private void buttonChange_Click(object sender, EventArgs e)
		{
			if (SdlDefault.AppConfig.LITE2WEB.AccountInvoiced(mCRS_GroupID, !isGuest(textBoxBookedBy))) {
				MessageBox.Show(this,"There are transactions that are invoiced on this account.\nPlease cancel invoice/s first...","Change Book by",
								MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}
            SulAccountsSelectForm lForm = new SulAccountsSelectForm(AccountType.Companies);
            lForm.ShowDialog(this);
            if (lForm.DialogResult == DialogResult.OK)
            {
                changeBookBy(lForm.AccountName, lForm.AccountContacts, lForm.Row_AccountID);
            }
		}

		/// <summary>
		/// Switches the booking account. After confirmation it reverses all group transactions,
		/// takes the first contact of the new account, reloads the company rates and applies the
		/// company default rate, then moves payment. Choosing the name already shown does nothing.
		/// </summary>
		private void changeBookBy(string pBookBy, System.Collections.ArrayList pContacts, int pAccountID)
		{
			if (textBoxBookedBy.Text == pBookBy) return;

			if (MessageBox.Show(this,"This action will reverse all transactions allocated to this group.\n\nDo you wish to continue ?","Change Booked By",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;

			// If the server cannot reverse the transactions, nothing on the form changes.
			if (!SdlDefault.AppConfig.LITE2WEB.CancelAllTransactions(mCRS_GroupID, "Booked By Changed",SdlCache.ActiveUser.UserID, false,true)) return;

			textBoxBookedBy.Text = pBookBy;
			// The first contact in the list becomes the contact person; an empty list clears the
			// contact and the phone.
			if (pContacts.Count != 0) {
				AccountContactsInfo lInfo = (AccountContactsInfo)pContacts[0];
				textBoxContactPerson.Text = lInfo.Cname;
				textBoxTelephoneNR.Text = lInfo.Tell;
			} else {
				textBoxContactPerson.Text = "";
				textBoxTelephoneNR.Text = "";
			}
			getCompanyRateNames();
			// A company without a default rate gives -1. changeGroupRate then sets RateNameID to
			// -1 on every member and leaves the prices unchanged.
			changeGroupRate(getCompanyDefaultRateNameID());

			// For a company booking with a guest payer, the user is asked whether the company
			// pays. No saves the members, recharges accommodation with the guest still paying, and
			// closes the form. Yes, or an account that already pays, moves payment to the company.
			// A guest booking moves payment back to the guest.
			if (!isGuest(textBoxBookedBy)) {
				if (isGuest(textBoxPayBy)) {
					if (MessageBox.Show("Will this company pay for the accommodation ?", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
						// ChargeAccommodation2 runs only if every save succeeded, but the form
						// closes either way.
						if (saveAll()) SdlDefault.AppConfig.LITE2WEB.ChargeAccommodation2(mCRS_GroupID, isGuest(textBoxBookedBy.Text), !isGuest(textBoxPayBy.Text), SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ChannelID, SdlCache.ActiveUser.UserID, SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(), SdlCache.Levy1Name, SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage, SdlCache.Levy1RateType, SdlCache.Levy2RateType, SdlCache.CurrencySymbol);
						Close();
						return;
					}
				}
				changePayBy(true, true,true);
			} else {
				changePayBy(false, false,true);
			}
		}

		/// <summary>
		/// Sets RateNameID on every member and, for a positive rate, reprices each member from one
		/// month of rate values. That month is downloaded once, using the first member's arrival
		/// month and year, and reused for all members.
		/// </summary>
		private void changeGroupRate(int pRateNameID)
		{
			this.Cursor = Cursors.WaitCursor;

			mCurrentRateNameID = pRateNameID;

			bool lDoneOnce = false;
			// If the download fails, lRate stays a fresh SdhRate, and the mRateVals check below
			// decides whether any repricing happens.
			SdhRate lRate = new SdhRate();
			foreach (SdlReservation lRes in mGroupResers) {
				lRes.RateNameID = pRateNameID;
				
				if (!lDoneOnce) {
					// The rate payload goes through the shared dataBuffer and replaces whatever it
					// held.
					if (SdlDefault.AppConfig.LITE2WEB.DownloadVenueMonthRates(SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ActiveChannel.ChannelID,lRes.DateArrival.Month,lRes.DateArrival.Year,lRes.RateNameID, ref dataBuffer)) {
						System.IO.MemoryStream memStream = new System.IO.MemoryStream(dataBuffer);
						System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
						binaryFormatter.Binder = new SdlDefault.SdlDataBinder();
						lRate = (SdhRate)binaryFormatter.Deserialize(memStream);
						memStream.Close();
					}
					// Set even when the download fails, so later members never retry it.
					lDoneOnce = true;
				}

				if (pRateNameID > 0) {
					// The rate entries are only consulted for a positive rate; -1 (Custom or no
					// default) only changes RateNameID.
					if (lRate.mRateVals != null && lRate.mRateVals.Length > 0) {
						foreach (SdhRate.RateValues lRateVal in lRate.mRateVals) {
							// The first rate entry with the member's product type is used. Every
							// price is zeroed first, so only the fields of that rate type end up
							// set.
							if (lRateVal.mProductTypeID == lRes.ProductTypeID) {
								lRes.PricePerDaySingle = lRes.PricePerDaySharing = lRes.PricePerDayExtraAdult = lRes.PricePerDayChild1 = lRes.PricePerDayChild2 = lRes.PricePerDayChild3 = lRes.PricePerDayUnit = 0;
								// Prices are taken for the arrival day only: arrival on the 15th
								// reads index 14. Type 2 fills the single, sharing, extra adult
								// and three child prices. Type 1 gives one per-person adult price
								// to single, sharing and extra adult, plus per-person child
								// prices. Type 0 fills only the unit price, and any other type
								// leaves every price at zero.
								switch (lRateVal.mRateType) {
								case 2:
									lRes.PricePerDaySingle = lRateVal.mSingle[lRes.DateArrival.Day - 1];
									lRes.PricePerDaySharing = lRateVal.mSharing[lRes.DateArrival.Day - 1];
									lRes.PricePerDayExtraAdult = lRateVal.mExtraAdult[lRes.DateArrival.Day - 1];
									lRes.PricePerDayChild1 = lRateVal.mChild1[lRes.DateArrival.Day - 1];
									lRes.PricePerDayChild2 = lRateVal.mChild2[lRes.DateArrival.Day - 1];
									lRes.PricePerDayChild3 = lRateVal.mChild3[lRes.DateArrival.Day - 1];
									break;
								case 1:
									lRes.PricePerDaySingle = lRes.PricePerDaySharing = lRes.PricePerDayExtraAdult = lRateVal.mAdultpp[lRes.DateArrival.Day - 1];
									lRes.PricePerDayChild1 = lRateVal.mChild1pp[lRes.DateArrival.Day - 1];
									lRes.PricePerDayChild2 = lRateVal.mChild2pp[lRes.DateArrival.Day - 1];
									lRes.PricePerDayChild3 = lRateVal.mChild3pp[lRes.DateArrival.Day - 1];
									break;
								case 0:
									lRes.PricePerDayUnit = lRateVal.mUnit[lRes.DateArrival.Day - 1];
									break;
								}
								// Stops at the first matching product type, so duplicate entries
								// for one type are ignored.
								break;
							}
						}
					}
				}
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Rebuilds the rate list, starting with a "Custom" item (ID -1) that is selected first,
		/// then the active rate names. For a company booking, only names found in mCompanyRates are
		/// listed. BeginUpdate and EndUpdate batch the redraw.
		/// </summary>
		private void PopulateRateCombobox()
		{
			comboBoxRate.BeginUpdate();
			comboBoxRate.Items.Clear();
			SdlDefault.AppConfig.ComboBoxItem lComboBoxItem;

			lComboBoxItem = new SdlDefault.AppConfig.ComboBoxItem();
			lComboBoxItem.ID = -1;
			lComboBoxItem.DisplayText = "Custom";
			comboBoxRate.Items.Add(lComboBoxItem);
			comboBoxRate.SelectedItem = lComboBoxItem;
			foreach (SdhRateName lRateName in SdlCache.RateNames) {
				if (!lRateName.IsActive) continue;

				if (!isGuest(textBoxBookedBy)) {
					// break ends the whole loop, so a company with no allowed rates sees only
					// "Custom".
					if (mCompanyRates == null || mCompanyRates.Count <= 0) break;
					bool lIsIn = false;
					foreach (SdlAccount.AccountRateNames lCompRate in mCompanyRates) {
						if (lCompRate.RateNameID == lRateName.RateNameID) {
							lIsIn = true;
							break;
						}
					}
					// A rate name the company is not allowed is skipped rather than listed.
					if (!lIsIn) continue;
				}

				lComboBoxItem = new SdlDefault.AppConfig.ComboBoxItem();
				lComboBoxItem.ID = lRateName.RateNameID;
				lComboBoxItem.DisplayText = lRateName.Name;
				comboBoxRate.Items.Add(lComboBoxItem);
				// The current rate, when positive and listed, replaces Custom as the selection;
				// otherwise Custom stays selected.
				if (mCurrentRateNameID > 0) {
					if (lRateName.RateNameID == mCurrentRateNameID) comboBoxRate.SelectedItem = lComboBoxItem;
				}
			}
			comboBoxRate.EndUpdate();
		}

		/// <summary>
		/// Opens the booked-by account for editing. When the dialog returns OK with a different
		/// account name, the contact, the rates and the default rate are refreshed and every member
		/// is saved at once, without reversing transactions as changeBookBy does.
		/// </summary>
		private void buttonMore_Click(object sender, System.EventArgs e)
		{
			// The account is looked up by name, channel and venue; a result of 0 or less means
			// nothing happens.
			int lAccount_ID =  SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);

			if (lAccount_ID > 0)
			{
                SulAccountForm lForm = new SulAccountForm(lAccount_ID);
				lForm.ShowDialog(this);
				if (lForm.DialogResult == DialogResult.OK)
				{
					// An unchanged name means nothing else needs updating.
					if (textBoxBookedBy.Text == lForm.AccountName) {
						return;
					}
					textBoxBookedBy.Text = lForm.AccountName;
					if(lForm.AccountContacts.Count != 0)
					{
						AccountContactsInfo lInfo = (AccountContactsInfo)lForm.AccountContacts[0];
						textBoxContactPerson.Text = lInfo.Cname;
						textBoxTelephoneNR.Text= lInfo.Tell;
					}
					else
					{
						textBoxContactPerson.Text = "";
						textBoxTelephoneNR.Text= "";
					}
					getCompanyRateNames();
					changeGroupRate(getCompanyDefaultRateNameID());
					saveAll();
				}
			}
		}

		/// <summary>
		/// Applies the same invoice guard as buttonChange_Click, but creates a new company account,
		/// then applies it through changeBookBy.
		/// </summary>
		private void buttonNewBookedBy_Click(object sender, System.EventArgs e)
		{
			if (SdlDefault.AppConfig.LITE2WEB.AccountInvoiced(mCRS_GroupID, !isGuest(textBoxBookedBy))) {
				MessageBox.Show(this,"There are transactions that are invoiced on this account.\nPlease cancel invoice/s first...","Change Book by",
								MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}
            SulAccountForm lForm = new SulAccountForm(AccountType.Companies);
            lForm.ShowDialog(this);
            if (lForm.DialogResult == DialogResult.OK)
            {
                changeBookBy(lForm.AccountName, lForm.AccountContacts, lForm.Row_AccountID);
            }
		}

		/// <summary>
		/// Lets the user pick another contact of the booked-by account. The name and phone are
		/// written to the header only, and saveAll stores them later.
		/// </summary>
		private void buttonContactChange_Click(object sender, System.EventArgs e)
		{
			int lAccount_ID =  SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
			if (lAccount_ID > 0)
			{
				SulAccountContactsSelectForm lForm = new SulAccountContactsSelectForm(lAccount_ID);
				lForm.ShowDialog(this);
				if(lForm.DialogResult == DialogResult.OK)
				{
					AccountContactsInfo lInfo = lForm.info;
					textBoxContactPerson.Text = lInfo.Cname;
					textBoxTelephoneNR.Text= lInfo.Tell;
					doButtonsEnable();
				}
			}
		}

		/// <summary>
		/// Finds the contact by account and current contact name, opens it for editing, and writes
		/// back the full name and work phone when the dialog returns OK.
		/// </summary>
		private void buttonContactMore_Click(object sender, System.EventArgs e)
		{
			int lAccountID =  SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
			if ( lAccountID > 0) {
				int lContactID = SdlDefault.AppConfig.LITE2WEB.GetAccountContactRowContactID(lAccountID,textBoxContactPerson.Text);
				// A contact name that cannot be matched to the account opens nothing.
				if (lContactID > 0) {
					SulSearchContactForm lForm = new SulSearchContactForm(lContactID,lAccountID);
					lForm.ShowDialog(this);
					if(lForm.DialogResult == DialogResult.OK) {
						textBoxContactPerson.Text = lForm.Contact.FirstName + " " + lForm.Contact.LastName;
						textBoxTelephoneNR.Text   = lForm.Contact.TellWork;
						doButtonsEnable();
					}
				}
			}
		}

		/// <summary>
		/// Creates a contact under the booked-by account. Any dialog result except Abort is
		/// accepted.
		/// </summary>
		private void buttonNewBookedByContactPerson_Click(object sender, System.EventArgs e)
		{
			int lAccountID =  SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
			if ( lAccountID > 0) {
				SulSearchContactForm lForm = new SulSearchContactForm(-1,lAccountID);
				lForm.ShowDialog(this);
				if (lForm.DialogResult != DialogResult.Abort) {
					// If both the first and the last name are empty, the contact and phone are
					// cleared instead.
					if (lForm.Contact.FirstName != "" || lForm.Contact.LastName != "") {
						textBoxContactPerson.Text = lForm.Contact.FirstName + " " + lForm.Contact.LastName;
						textBoxTelephoneNR.Text   = lForm.Contact.TellWork;
					}
					else {
						textBoxContactPerson.Text = "";
						textBoxTelephoneNR.Text = "";
					}
					doButtonsEnable();
				}
			}
		}

		/// <summary>
		/// The invoice check uses the side that pays now. A guest booking with a guest payer stays
		/// on the guest. A company booking with a guest payer moves payment to the company, and an
		/// account payer moves back to the guest. Only accommodation is moved, and nothing is
		/// recharged.
		/// </summary>
		private void buttonChangePayBy_Click(object sender, System.EventArgs e)
		{
			if(SdlDefault.AppConfig.LITE2WEB.AccountInvoiced(mCRS_GroupID,!isGuest(textBoxPayBy))) {
				MessageBox.Show(this,"There are transactions that are invoiced on this account.\nPlease cancel invoice/s first...","Change Payment Responsibility",
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}

			if			(isGuest(textBoxBookedBy) && isGuest(textBoxPayBy)) 	changePayBy(false,true,false);
			else if (isGuest(textBoxPayBy))											changePayBy(true,true,false);
			else																					changePayBy(false,true,false);
		}

		/// <summary>
		/// Sets pay-by to booked-by or to "&lt;Guest&gt;" and saves every member. Only if all saves
		/// succeed does it transfer the group's transactions, optionally recharge accommodation,
		/// and close. After a failed save the form stays open showing the new pay-by text.
		/// </summary>
		private void changePayBy(bool pToAccount, bool pAccomOnly,bool pRechargeAccom)
		{

			if (pToAccount) textBoxPayBy.Text = textBoxBookedBy.Text;
			else            textBoxPayBy.Text = "<Guest>";

			if (saveAll()) {
				bool lGuestToCompany = true;
				// lGuestToCompany is false only for a company booking whose payer is now the
				// guest; every other combination passes true.
				if (!isGuest(textBoxBookedBy) && isGuest(textBoxPayBy)) lGuestToCompany = false;
				SdlDefault.AppConfig.LITE2WEB.TransferAllTransactions(mCRS_GroupID,SdlCache.ActiveUser.UserID,pToAccount,pAccomOnly,
					SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,SdlCache.GetCommissionTaxPercentage(), lGuestToCompany);
				if (pRechargeAccom) SdlDefault.AppConfig.LITE2WEB.ChargeAccommodation2(mCRS_GroupID,isGuest(textBoxBookedBy.Text),!isGuest(textBoxPayBy.Text),SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,SdlDefault.AppConfig.ActiveVenueID,SdlDefault.AppConfig.ChannelID,
					SdlCache.ActiveUser.UserID,SdlCache.GetCommissionTaxPercentage(),SdlCache.GetAccommodationTaxPercentage(),SdlCache.Levy1Name,SdlCache.Levy2Name,
					SdlCache.Levy1Percentage,SdlCache.Levy2Percentage,SdlCache.Levy1RateType,SdlCache.Levy2RateType, SdlCache.CurrencySymbol);
				Close();
			}
		}

		/// <summary>
		/// Cancels the selected member. A reason and three confirmations are required, and the
		/// master must go through Cancel Group. Afterwards the status snapshot is rebuilt and the
		/// form closes.
		/// </summary>
		private void buttonCancelSingle_Click(object sender, System.EventArgs e)
		{
			SdlReservation	lRes			= getSelectedRes();
			if (lRes.Row_ReservationID > 0) {
				if (MessageBox.Show(this,"Are you sure you want to cancel this reservation ?","Cancel Reservation",
						MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;

				// The master is refused only after the first confirmation has been answered.
				if (lRes.CRS_GroupID == lRes.Row_ReservationID) {
					MessageBox.Show(this,"Cannot cancel the master room of a group.\nUse the cancel group function to cancel the group.","Semper",
						MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}

				// AllowCancel returning false blocks the cancellation because of invoiced
				// transactions.
				if (!SdlDefault.AppConfig.LITE2WEB.AllowCancel(lRes.Row_ReservationID)) {
					MessageBox.Show(this,"There are transactions that are invoiced on this reservation.\nPlease cancel invoice/s first...","Semper",
						MessageBoxButtons.OK,MessageBoxIcon.Hand);
					return;
				}

				SulReason lFrmReason = new SulReason("Please enter a reason for reversing the reservation");
				lFrmReason.ShowDialog(this);
				// Backing out of the reason dialog leaves the reservation untouched.
				if (lFrmReason.Cancel) return;
	
				if (MessageBox.Show(this,"The reservation will now be cancelled and the refund and cancellation fee(if any) will be invoiced for record purposes.\n\nYou can view this on your invoice report.\n\nNOTE: Once processed this cannot be reversed.\n\nContinue ?","Cancel Reservation",
					MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;

				// pShowInvoice is true, so any refund or fee invoice made for this member is also
				// displayed.
				cancelReservation(lRes,lFrmReason.ReasonString,true);

				// The snapshot is rebuilt, not cleared, so the owner sees the new IsActive flag
				// through GroupReservationStatuses.
				if (mGroupResers != null && mGroupResers.Length > 0) {
					mGroupReservationStatuses = new List<SdlReservation.GroupReserStatus>();
					SdlReservation.GroupReserStatus lGroupReserStatus;
					foreach (SdlReservation lRes1 in mGroupResers) {
						lGroupReserStatus = new SdlReservation.GroupReserStatus();
						lGroupReserStatus.Folio = lRes1.Row_ReservationID;
						lGroupReserStatus.IsActive = lRes1.IsActive;
						lGroupReserStatus.ReservationStatusID = lRes1.ReservationStatusID;
						mGroupReservationStatuses.Add(lGroupReserStatus);
					}
				}

				this.Close();
			}
		}

		/// <summary>
		/// Cancels every member first and the master last, with one reason and without showing
		/// invoices. The statuses are then rebuilt and the form closes. Declining the reason dialog
		/// or the last confirmation returns without closing.
		/// </summary>
		private void buttonCancelGroup_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show(this,"Are you sure you want to cancel this group ?","Cancel Group",
						MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
				if (mGroupResers != null) {
					// The invoice guard uses the group ID of the first element.
					if (!SdlDefault.AppConfig.LITE2WEB.AllowCancelGroup(mGroupResers[0].CRS_GroupID)) {
						MessageBox.Show(this,"There are transactions that are invoiced on this group.\nPlease cancel invoice/s first...","Semper",
							MessageBoxButtons.OK,MessageBoxIcon.Hand);
						return;
					}

					SulReason lFrmReason = new SulReason("Please enter a reason for reversing the reservation");
					lFrmReason.ShowDialog(this);
					if (!lFrmReason.Cancel) {
						if (MessageBox.Show(this,"The reservation will now be cancelled and the refund and cancellation fee(if any) will be invoiced for record purposes.\n\nYou can view this on your invoice report.\n\nNOTE: Once processed this cannot be reversed.\n\nContinue ?","Cancel Reservation",
							MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;

						// Now reverse all the reservations
						SdlReservation lMasterRes = null;
						for (int lLoop = 0;lLoop < mGroupResers.Length;lLoop++) {
							// The master is held back so it is cancelled only after all the
							// members.
							if (mGroupResers[lLoop].CRS_GroupID == mGroupResers[lLoop].Row_ReservationID) lMasterRes = mGroupResers[lLoop];
							else {
								cancelReservation(mGroupResers[lLoop],lFrmReason.ReasonString,false);
								// cancelReservation clears IsActive when it completes. A member
								// still active here was not cancelled, for example because a
								// refund dialog was declined, and is left unmarked.
								if (mGroupResers[lLoop].IsActive) continue;
								mGroupResers[lLoop].IsActive = false;
								mGroupResers[lLoop].CRS_MustBeCanceled = true;
								mGroupResers[lLoop].CancelAmendedDate = DateTime.Now;
								mGroupResers[lLoop].CancelUser  = SdlCache.ActiveUser.DisplayName;
								mGroupResers[lLoop].CancelReason = lFrmReason.ReasonString;
							}
						}
						// The master is cancelled last, and its cancel fields are stamped only if
						// that cancellation cleared IsActive.
						if (lMasterRes != null) {
							cancelReservation(lMasterRes,lFrmReason.ReasonString,false);
						}
						if (lMasterRes != null && !lMasterRes.IsActive) {
							lMasterRes.IsActive = false;
							lMasterRes.CRS_MustBeCanceled = true;
							lMasterRes.CancelAmendedDate = DateTime.Now;
							lMasterRes.CancelUser  = SdlCache.ActiveUser.DisplayName;
							lMasterRes.CancelReason = lFrmReason.ReasonString;
						}

						if (mGroupResers != null && mGroupResers.Length > 0) {
							mGroupReservationStatuses = new List<SdlReservation.GroupReserStatus>();
							SdlReservation.GroupReserStatus lGroupReserStatus;
							foreach (SdlReservation lRes1 in mGroupResers) {
								lGroupReserStatus = new SdlReservation.GroupReserStatus();
								lGroupReserStatus.Folio = lRes1.Row_ReservationID;
								lGroupReserStatus.IsActive = lRes1.IsActive;
								lGroupReserStatus.ReservationStatusID = lRes1.ReservationStatusID;
								mGroupReservationStatuses.Add(lGroupReserStatus);
							}
						}
					}
					else {
						return;
					}
				}
				// The form also closes when no members were loaded.
				this.Close();
			}
		}

		/// <summary>
		/// Cancels one reservation in order: add up its payments per guest or account side, ask
		/// each paying side for refund and fee amounts, post the refunds then the fees, cancel what
		/// is left, save the reservation as inactive, and invoice the new uninvoiced transactions
		/// per side. A folio of 0 or less or a null reservation does nothing.
		/// </summary>
		private void cancelReservation(SdlReservation res,string pReason, bool pShowInvoice)
		{
			if (res == null) return;
			if (res.Row_ReservationID > 0) {
				this.Cursor = Cursors.WaitCursor;
				decimal lRefundToGuest      = new decimal(0);
				decimal lRefundToAccount    = new decimal(0);
				decimal lCancellationToGuest = new decimal(0);
				decimal lCancellationToAccount = new decimal(0);
				bool    lIsOK = true;
				// pEntireGroup is false, so only this reservation's transactions are loaded.
				SdlTransaction[] lPayments = loadTransactions(res,false);
				decimal lPaymentsToGuest    = new decimal(0);
				decimal lPaymentsToAccount  = new decimal(0);
				if (lPayments != null) {
					foreach(SdlTransaction lTrans in lPayments) {
						// Only transactions with a positive PaymentTypeID count as payments. For
						// example, 300 on account and 200 from the guest give lPaymentsToAccount
						// 300 and lPaymentsToGuest 200.
						if(lTrans.PaymentTypeID > 0) {
							if (lTrans.OnAccount)   lPaymentsToAccount  += lTrans.Amount;
							else                    lPaymentsToGuest    += lTrans.Amount;
						}
					}
					// With net payments of zero, no dialog opens and nothing is posted, and
					// processing goes on to the cancel step.
					if (lPaymentsToGuest + lPaymentsToAccount != 0) {
						if(lPaymentsToGuest != 0) {
							SuhCancelReservation lFrmCancel = new SuhCancelReservation(lPayments,res.GetMainContact().getDisplayName(),false);
							lFrmCancel.ShowDialog(this);
							// Declining either dialog ends the cancellation before anything has
							// been posted.
							if (!lFrmCancel.MayCancel) return;
							lRefundToGuest       = lFrmCancel.RefundAmount;
							lCancellationToGuest = lFrmCancel.CanFeeAmount;
						}
						if(lPaymentsToAccount != 0) {
							// The account dialog is labelled with the booked-by name rather than a
							// contact.
							SuhCancelReservation lFrmCancel = new SuhCancelReservation(lPayments,textBoxBookedBy.Text,true);
							lFrmCancel.ShowDialog(this);
							if (!lFrmCancel.MayCancel) return;
							lRefundToAccount       = lFrmCancel.RefundAmount;
							lCancellationToAccount = lFrmCancel.CanFeeAmount;
						}
						splash = new SulWaitDiag("Cancelling Reservation","Cancelling");
						this.Cursor = Cursors.WaitCursor;
						// First do refunds 
						if (lRefundToGuest != new decimal(0)) {
							SdlTransaction lRefundTrans = new SdlTransaction();
							lRefundTrans.ChannelID    = SdlDefault.AppConfig.ChannelID;
							lRefundTrans.VenueID      = SdlDefault.AppConfig.ActiveVenueID;
							lRefundTrans.Row_ReservationID = res.Row_ReservationID;
							lRefundTrans.UserID       = SdlCache.ActiveUser.UserID;
							lRefundTrans.Amount       = lRefundTrans.UnitPrice = lRefundToGuest;
							lRefundTrans.IsAccommodation = false;
							lRefundTrans.OnAccount    = false;
							lRefundTrans.Quantity     = 1;
							lRefundTrans.Comments     = "Refund";
							lRefundTrans.ExpenseTypeID = 1;
							System.IO.MemoryStream memStream = new System.IO.MemoryStream();
							System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
							binaryFormatter.Serialize(memStream,lRefundTrans);
							byte[] lDataBuffer = memStream.ToArray();
							memStream.Close();
							// The tax percentage is looked up for each transaction from SdlCache
							// before it is posted to the reservation.
							lIsOK = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(lRefundTrans),lRefundTrans.Row_ReservationID,lDataBuffer);
						}
						if(lIsOK && lRefundToAccount != new decimal(0)) {
							SdlTransaction lRefundTrans = new SdlTransaction();
							lRefundTrans.ChannelID    = SdlDefault.AppConfig.ChannelID;
							lRefundTrans.VenueID      = SdlDefault.AppConfig.ActiveVenueID;
							lRefundTrans.Row_ReservationID = res.Row_ReservationID;
							lRefundTrans.UserID       = SdlCache.ActiveUser.UserID;
							lRefundTrans.Amount       = lRefundTrans.UnitPrice = lRefundToAccount;
							lRefundTrans.IsAccommodation = false;
							lRefundTrans.OnAccount    = true;
							lRefundTrans.Quantity     = 1;
							lRefundTrans.Comments     = "Refund";
							lRefundTrans.ExpenseTypeID = 1;
							System.IO.MemoryStream memStream = new System.IO.MemoryStream();
							System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
							binaryFormatter.Serialize(memStream,lRefundTrans);
							byte[] lDataBuffer = memStream.ToArray();
							memStream.Close();
							lIsOK = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(lRefundTrans),lRefundTrans.Row_ReservationID,lDataBuffer);
						}
						// then do cancellation fees
						if(lIsOK && lCancellationToGuest != new decimal(0)) {
							SdlTransaction lCanFeeTrans = new SdlTransaction();
							lCanFeeTrans.ChannelID    = SdlDefault.AppConfig.ChannelID;
							lCanFeeTrans.VenueID      = SdlDefault.AppConfig.ActiveVenueID;
							lCanFeeTrans.Row_ReservationID = res.Row_ReservationID;
							lCanFeeTrans.UserID       = SdlCache.ActiveUser.UserID;
							lCanFeeTrans.Amount       = lCanFeeTrans.UnitPrice = lCancellationToGuest;
							lCanFeeTrans.IsAccommodation = false;
							lCanFeeTrans.OnAccount    = false;
							lCanFeeTrans.Quantity     = 1;
							lCanFeeTrans.Comments     = "Cancellation Fee";
							lCanFeeTrans.ProductID    = -2;
							System.IO.MemoryStream memStream = new System.IO.MemoryStream();
							System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
							binaryFormatter.Serialize(memStream,lCanFeeTrans);
							byte[] lDataBuffer = memStream.ToArray();
							memStream.Close();
							lIsOK = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(lCanFeeTrans),lCanFeeTrans.Row_ReservationID,lDataBuffer);
						}
						// then do cancellation fees
						if(lIsOK && lCancellationToAccount != new decimal(0)) {
							SdlTransaction lCanFeeTrans = new SdlTransaction();
							lCanFeeTrans.ChannelID    = SdlDefault.AppConfig.ChannelID;
							lCanFeeTrans.VenueID      = SdlDefault.AppConfig.ActiveVenueID;
							lCanFeeTrans.Row_ReservationID = res.Row_ReservationID;
							lCanFeeTrans.UserID       = SdlCache.ActiveUser.UserID;
							lCanFeeTrans.Amount       = lCanFeeTrans.UnitPrice = lCancellationToAccount;
							lCanFeeTrans.IsAccommodation = false;
							lCanFeeTrans.OnAccount    = true;
							lCanFeeTrans.Quantity     = 1;
							lCanFeeTrans.Comments     = "Cancellation Fee";
							lCanFeeTrans.ProductID    = -2;
							System.IO.MemoryStream memStream = new System.IO.MemoryStream();
							System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
							binaryFormatter.Serialize(memStream,lCanFeeTrans);
							byte[] lDataBuffer = memStream.ToArray();
							memStream.Close();
							lIsOK = SdlDefault.AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(lCanFeeTrans),lCanFeeTrans.Row_ReservationID,lDataBuffer);
						}
						// The wait dialog exists only on this payment path, so it is closed here.
						splash.kill();
					}
				} else lIsOK = true;
                // Now cancel any transactions that may be left over
                if (lIsOK)
                {
                    // Leftover transactions are cancelled only when the first load returned a
                    // list. If that cancel fails, the reservation stays active and is not saved.
                    if (lPayments != null)
                    {
                        if (!SdlDefault.AppConfig.LITE2WEB.CancelAllTransactions(res.Row_ReservationID, pReason, SdlCache.ActiveUser.UserID, true, false))
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }

                    // and finally set the reservation status to cancelled
                    int lRes_ID = -1;
                    // The cancel fields are set in memory before saving, so callers see IsActive
                    // false even if the save below fails.
                    res.IsActive = false;
                    res.CRS_MustBeCanceled = true;
                    res.CancelAmendedDate = DateTime.Now;
                    res.CancelUser = SdlCache.ActiveUser.DisplayName;
                    res.CancelReason = pReason;
                    System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    binaryFormatter.Serialize(memStream, res);
                    byte[] lDataBuffer = memStream.ToArray();
                    memStream.Close();
                    // Saved with the held user ID. The ID it returns replaces the folio at the end
                    // of this block.
                    if (SdlDefault.AppConfig.LITE2WEB.SaveReservation(lDataBuffer, SdlCache.ActiveUser.Held_UserID, ref lRes_ID))
                    {
                        // invoice the refunds and cancellation fees that are not yet invoiced
                        lPayments = loadTransactions(res, false);
                        List<SdlTransaction> lGuestTrans = null;
                        List<SdlTransaction> lAccountTrans = null;
                        if (lPayments != null)
                        {
                            lGuestTrans = new List<SdlTransaction>();
                            lAccountTrans = new List<SdlTransaction>();
                            foreach (SdlTransaction lTrans in lPayments)
                            {
                                if (lTrans.OnInvoice) continue;
                                if (!lTrans.OnAccount) lGuestTrans.Add(lTrans);
                                if (lTrans.OnAccount) lAccountTrans.Add(lTrans);
                            }
                        }
                        // A guest invoice is made only when a guest refund or fee was entered. An
                        // empty uninvoiced list ends the method early, so the account invoice is
                        // skipped too.
                        if (lGuestTrans != null && (lCancellationToGuest != new decimal(0) || lRefundToGuest != new decimal(0)))
                        {
                            SdlTransaction[] lInvoiceTrans = lGuestTrans.ToArray();
                            if (lInvoiceTrans == null || lInvoiceTrans.Length <= 0)
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            doInvoice(false, lInvoiceTrans, res, pShowInvoice);
                        }
                        // The account side follows the same rule, using the account refund and fee
                        // amounts.
                        if (lAccountTrans != null && (lCancellationToAccount != new decimal(0) || lRefundToAccount != new decimal(0)))
                        {
                            SdlTransaction[] lInvoiceTrans = lAccountTrans.ToArray();
                            if (lInvoiceTrans == null || lInvoiceTrans.Length <= 0)
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            doInvoice(true, lInvoiceTrans, res, pShowInvoice);
                        }
                        // The folio is replaced by the ID that SaveReservation returned.
                        res.Row_ReservationID = lRes_ID;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Returns the deserialized transactions of the reservation or, with pEntireGroup and a
		/// positive group ID, of its whole group. Returns null when the load call reports failure.
		/// </summary>
		private SdlTransaction[] loadTransactions(SdlReservation pRes, bool pEntireGroup)
		{
			SdlTransaction[]                lResTransArray      = null;
			byte[]                          lDataBuffer         = null;
			System.IO.MemoryStream          lMemStreamIn        = null;
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter  lBinaryFormatter = null;

			if (pEntireGroup && pRes.CRS_GroupID > 0) {
				if (SdlDefault.AppConfig.LITE2WEB.LoadGroupResTrans(pRes.CRS_GroupID,out lDataBuffer)) {
					lMemStreamIn = new System.IO.MemoryStream(lDataBuffer);
					lBinaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					lBinaryFormatter.Binder = new SdlDefault.SdlDataBinder();
					lResTransArray = (SdlTransaction[])lBinaryFormatter.Deserialize(lMemStreamIn);
					lMemStreamIn.Close();
				}
			} else {
				if (SdlDefault.AppConfig.LITE2WEB.LoadResTrans(pRes.Row_ReservationID,out lDataBuffer)) {
					lMemStreamIn = new System.IO.MemoryStream(lDataBuffer);
					lBinaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					lBinaryFormatter.Binder = new SdlDefault.SdlDataBinder();
					lResTransArray = (SdlTransaction[])lBinaryFormatter.Deserialize(lMemStreamIn);
					lMemStreamIn.Close();
				}
			}
			return lResTransArray;
		}

		/// <summary>
		/// Builds an invoice for the given transactions, billed either to the booked-by account
		/// (looked up by name) or to the reservation's main contact. If neither ID is positive,
		/// nothing is saved. With pShow, a SulPDFApplication is created for the new invoice number.
		/// </summary>
		private void doInvoice(bool pOnAccount, SdlTransaction[] pTrans,SdlReservation pRes,bool pShow)
		{
			SdlInvoice lInvoice       = new SdlInvoice();
			lInvoice.DateCreated      = DateTime.Now;
			lInvoice.Row_ReservationID        = pRes.Row_ReservationID;
			lInvoice.Transactions     = pTrans;
			lInvoice.UserID           = SdlCache.ActiveUser.UserID;
			lInvoice.VenueID          = SdlDefault.AppConfig.ActiveVenueID;
			lInvoice.ChannelID        = SdlDefault.AppConfig.ChannelID;
			if (pOnAccount) lInvoice.AccountID  = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
			else            lInvoice.ContactID  = pRes.GetMainContact().Row_ContactID;
			if (lInvoice.AccountID <= 0 && lInvoice.ContactID <= 0) return;

			System.IO.MemoryStream memStream    = new System.IO.MemoryStream();
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			binaryFormatter.Serialize(memStream,lInvoice);
			// This local buffer shadows the dataBuffer field, so the shared buffer is left as it
			// was.
			byte[] dataBuffer = memStream.ToArray();
			memStream.Close();

			int iInvoiceNR = -1;
			if (SdlDefault.AppConfig.LITE2WEB.SaveInvoice(dataBuffer,ref iInvoiceNR)) {
				if (pShow) {
					SulPDFApplication lApp = new SulPDFApplication(pRes,iInvoiceNR);
				}
			}
		}

		/// <summary>
		/// Applies the header dates to every member. Departure must be after arrival, and every
		/// member's room must be free; then each member's dates are changed on the server,
		/// accommodation is recharged for the group, and the grid reloads.
		/// </summary>
		private void buttonChangeDate_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			DateTime lArrivalDate = dateTimePickerArival_Date.Value;
			DateTime lDepartureDate = dateTimePickerDepartureDate.Value;

			// A departure on or before the arrival is rejected, and the departure picker is set to
			// the arrival plus one day, so arrival 10 May gives 11 May.
			if (lDepartureDate <= lArrivalDate) {
				this.Cursor = Cursors.Default;
				MessageBox.Show(this,"Incorrect date specified !","Semper",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				dateTimePickerDepartureDate.Value = lArrivalDate.AddDays(1);
				return;
			}

			// All availability checks run before any change, so one unavailable room stops the
			// whole update and no member is touched.
			foreach (SdlReservation lRes in mGroupResers) {
				if (!SdlDefault.AppConfig.LITE2WEB.countReservationsOnProduct(lArrivalDate,lDepartureDate, lRes.ProductID, SdlDefault.AppConfig.ActiveVenueID,lRes.Row_ReservationID)) {
					this.Cursor = Cursors.Default;
					MessageBox.Show(this,"This room is not available for the selected dates !","Semper",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					return;
				}
			}

			foreach (SdlReservation lRes in mGroupResers) {
				lRes.DateArrival = lArrivalDate;
				lRes.DateDeparture = lDepartureDate;
				// Each member's in-memory dates change together with its server call.
				SdlDefault.AppConfig.LITE2WEB.ChangeDate(lRes.Row_ReservationID,lRes.DateArrival,lRes.DateDeparture);
			}

			// Recharging uses the guest state of booked-by and pay-by plus tax and levy settings
			// from SdlCache, for the whole group.
			SdlDefault.AppConfig.LITE2WEB.ChargeAccommodation2(mCRS_GroupID,isGuest(textBoxBookedBy.Text),!isGuest(textBoxPayBy.Text),
				SdlDefault.AppConfig.ActiveChannel.IsLiteChannel,SdlDefault.AppConfig.ActiveVenueID,SdlDefault.AppConfig.ChannelID,SdlCache.ActiveUser.UserID,
				SdlCache.GetCommissionTaxPercentage(),SdlCache.GetAccommodationTaxPercentage(),SdlCache.Levy1Name,SdlCache.Levy2Name,
				SdlCache.Levy1Percentage,SdlCache.Levy2Percentage,SdlCache.Levy1RateType,SdlCache.Levy2RateType, SdlCache.CurrencySymbol);

			// The reload replaces mGroupResers and refreshes the total, which may have changed
			// after recharging.
			fillGrid();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Delegates to the string overload using the box's current text.
		/// </summary>
		private bool isGuest(TextBox pTextBox)
		{
			return isGuest(pTextBox.Text);
		}

		/// <summary>
		/// Blank, whitespace-only or exactly "&lt;Guest&gt;" counts as a guest. "  " is a guest, a
		/// company name is not.
		/// </summary>
		private bool isGuest(string pAccount)
		{
			if (pAccount.Trim() == "" || pAccount == "<Guest>") return true;
			else                                                return false;
		}

		/// <summary>
		/// Sets Enabled on the form's top-level controls except GroupBox, TabControl and TabPage,
		/// without descending into children. The allocation button inside the group box is set
		/// explicitly. When disabling, the grid's date pickers are switched off too. The grid, Open
		/// and Close always end up enabled.
		/// </summary>
		private void recursiveDeactivateControls(bool enabled)
		{
			foreach (Control ctrl in this.Controls) {
				// The test is an exact type match, so subclasses of these container types are
				// switched like any other control.
				if (ctrl.GetType() != typeof(GroupBox)) {
					if (ctrl.GetType() != typeof(TabControl)) {
						if (ctrl.GetType() != typeof(TabPage)) {
							ctrl.Enabled = enabled;
						}
					}
				}
			}

			buttonChangeGroupAllocation.Enabled = enabled;

			// Only disabling touches the date pickers; enabling leaves them as they are.
			if (!enabled) {
				foreach (DataGridColumnStyle lColumnStyle in mTableStyle.GridColumnStyles) {
					if (lColumnStyle.MappingName == "Arrival" || lColumnStyle.MappingName == "Departure") {
						SulDataGridDatePickerColumn lDateTimePickerStyle = (SulDataGridDatePickerColumn)lColumnStyle;
						lDateTimePickerStyle.mDatePicker.Enabled = false;
					}
				}
			}
			// Kept usable so a locked group can still be browsed, opened and closed.
			GroupDataGrid.Enabled = buttonOpenReservation.Enabled = buttonClose.Enabled = true;
		} 

		/// <summary>
		/// Double-clicking a row behaves like the Open button.
		/// </summary>
		private void GroupDataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			openSelectedRes();
		}

		/// <summary>
		/// Opens correspondence for the selected member, passing the whole group array along with
		/// it.
		/// </summary>
		private void WordButton_Click(object sender, System.EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			SdlReservation lRes = getSelectedRes();
			if (lRes == null) return;

			SulWordApplication lApp = new SulWordApplication(lRes, mGroupResers,null, true, false);
			lApp.ShowDialog(this);
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Copies the remarks text to every member whose remarks differ and sends each one through
		/// ChangeRemarks at once, without going through saveAll.
		/// </summary>
		private void buttonChangeRemarks_Click(object sender, System.EventArgs e)
		{
			if (mGroupResers != null) {
				if (MessageBox.Show("This action will copy the remarks to all other reservations\nin the group and any existing remarks on individual member\nreservations will be lost!\n\nContinue ?","Semper",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes) {
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					foreach (SdlReservation lRes in mGroupResers) {
						if (lRes.Remarks != textBoxReMarks.Text) {
							lRes.Remarks = textBoxReMarks.Text;
							SdlDefault.AppConfig.LITE2WEB.ChangeRemarks(lRes.Row_ReservationID,textBoxReMarks.Text);
						}
					}
				}
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Only the text box changes; saveAll later writes the operator to every member.
		/// </summary>
		private void buttonChangeOperator_Click(object sender, System.EventArgs e)
		{
            SulAccountsSelectForm lForm = new SulAccountsSelectForm(AccountType.InternationalTourOperators);
			lForm.ShowDialog(this);
			if (lForm.DialogResult == DialogResult.OK) {
				textBoxIntTourOperator.Text = lForm.AccountName;
				doButtonsEnable();
			}
		}

		/// <summary>
		/// Clearing the box empties InternationalGroundHandler on every member at the next saveAll.
		/// </summary>
		private void buttonClearOperator_Click(object sender, System.EventArgs e)
		{
			textBoxIntTourOperator.Text = "";
			doButtonsEnable();
		}

		/// <summary>
		/// Any dialog result except Abort copies the account name, even an empty one.
		/// </summary>
		private void buttonNewOperator_Click(object sender, System.EventArgs e)
		{
            SulAccountForm lForm = new SulAccountForm(AccountType.InternationalTourOperators);
			lForm.ShowDialog(this);
			if (lForm.DialogResult != DialogResult.Abort) {
				textBoxIntTourOperator.Text = lForm.AccountName;
				doButtonsEnable();
			}
		}

		/// <summary>
		/// Sends the master, with the chosen status, to ChangeReservationStatus. The call returns a
		/// code, the master through dataBuffer, and a per-member status list that replaces
		/// mGroupReservationStatuses. Code 1 is success. Code 3 applies the result and reports
		/// members that did not change cleanly. Code 2 offers MakeActiveOut, and any other code
		/// only shows the error. The combo finally shows the master's resulting status.
		/// </summary>
		private void buttonChangeGroupStatus_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show(this,"This will change the status for all members of the group.\n\nContinue ?","Semper",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No) return;

			this.Cursor = Cursors.WaitCursor;

			// The status is read by item ID here, unlike saveAll, which stores the position.
			int lSelectedReservationStatusID = ((SdlDefault.AppConfig.ComboBoxItem)comboBoxReservationStatus.SelectedItem).ID;

			string lErrString;
			SdlReservation lMasterRes = null;
			foreach (SdlReservation lRes1 in mGroupResers)
				if (lRes1.CRS_GroupID == lRes1.Row_ReservationID) {
					lMasterRes = lRes1;
					break;
				}
			// Without a master there is nothing to send, so the method returns quietly.
			if (lMasterRes == null) {
				this.Cursor = Cursors.Default;
				return;
			}

			// For Inhouse (ID 2), today must lie within the master's stay. Otherwise the user is
			// asked; No puts the master's current status back in the combo. An arrival of tomorrow
			// triggers the question.
			if (lSelectedReservationStatusID == 2) {
				if (lMasterRes.DateArrival > DateTime.Today || lMasterRes.DateDeparture < DateTime.Today) {
					string lMsg = "Todays date(" + DateTime.Now.ToShortDateString();
					lMsg = lMsg + ") does not fall between the arrival(" + lMasterRes.DateArrival.ToShortDateString() + ") and departure(";
					lMsg = lMsg + lMasterRes.DateDeparture.ToShortDateString() + ") date\n\nDo you want to continue ?";
					if (MessageBox.Show(lMsg, "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
						foreach (SdlDefault.AppConfig.ComboBoxItem lCBItem in comboBoxReservationStatus.Items) {
							if (lCBItem.ID == lMasterRes.ReservationStatusID) {
								comboBoxReservationStatus.SelectedItem = lCBItem;
								break;
							}
						}
						this.Cursor = Cursors.Default;
						return;
					}
				}
			}

			System.IO.MemoryStream memStream = new System.IO.MemoryStream();
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			binaryFormatter.Serialize(memStream,lMasterRes);
			dataBuffer = memStream.ToArray();
			memStream.Close();

			byte[] lResListBuffer = null;
			// dataBuffer is passed by reference and comes back holding the updated master;
			// lResListBuffer carries the per-member statuses.
			int lConfirmationCode = SdlDefault.AppConfig.LITE2WEB.ChangeReservationStatus(ref dataBuffer,lSelectedReservationStatusID,true,out lErrString, out lResListBuffer);
			if (lConfirmationCode == 1) {
				memStream = new System.IO.MemoryStream(dataBuffer);
				binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				binaryFormatter.Binder = new SdlDefault.SdlDataBinder();
				lMasterRes = (SdlReservation)binaryFormatter.Deserialize(memStream);
				memStream.Close();
				memStream = new System.IO.MemoryStream(lResListBuffer);
				binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				binaryFormatter.Binder = new SdlDefault.SdlDataBinder();
				mGroupReservationStatuses = (List<SdlReservation.GroupReserStatus>)binaryFormatter.Deserialize(memStream);
				memStream.Close();
			} else {
				this.Cursor = Cursors.Default;
				// Code 3 is treated as applied: both results are read back before the message is
				// shown.
				if (lConfirmationCode == 3) {
					memStream = new System.IO.MemoryStream(dataBuffer);
					binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					binaryFormatter.Binder = new SdlDefault.SdlDataBinder();
					lMasterRes = (SdlReservation)binaryFormatter.Deserialize(memStream);
					memStream.Close();
					memStream = new System.IO.MemoryStream(lResListBuffer);
					binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					binaryFormatter.Binder = new SdlDefault.SdlDataBinder();
					mGroupReservationStatuses = (List<SdlReservation.GroupReserStatus>)binaryFormatter.Deserialize(memStream);
					memStream.Close();
					if (!string.IsNullOrEmpty(lErrString))
						MessageBox.Show(this, lErrString, "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					else
						MessageBox.Show(this, "Some reservations have outstanding balances or transactions not invoiced. They were changed to Active Out.\n\nPlease attend to those reservations.", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else {
					bool lDoIt = false;
					if (!string.IsNullOrEmpty(lErrString)) {
						// Code 2 with a message asks that message as a Yes/No question; any other
						// code with a message is only shown as an error.
						if (lConfirmationCode == 2) {
							lDoIt = MessageBox.Show(this, lErrString, "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
						}
						else {
							lDoIt = false;
							MessageBox.Show(this, lErrString, "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					else {
						// Code 2 without a message asks directly whether to change to Active Out;
						// other codes without a message do nothing.
						if (lConfirmationCode == 2)   lDoIt = MessageBox.Show(this,"Change Status to Active Out ?","Semper",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == DialogResult.Yes;
					}
					if (lDoIt) {
						memStream = new System.IO.MemoryStream();
						binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
						binaryFormatter.Serialize(memStream,lMasterRes);
						dataBuffer = memStream.ToArray();
						memStream.Close();
						// MakeActiveOut also returns the master through dataBuffer. On success the
						// status list is read again from the lResListBuffer returned by the first
						// call.
						if (!SdlDefault.AppConfig.LITE2WEB.MakeActiveOut(ref dataBuffer,true,out lErrString)) {
							if (!string.IsNullOrEmpty(lErrString))
								MessageBox.Show(this,lErrString,"Semper",MessageBoxButtons.OK,MessageBoxIcon.Hand);
							else
								MessageBox.Show(this,"Could not change reservation status !","Semper",MessageBoxButtons.OK,MessageBoxIcon.Hand);
						} else {
							memStream = new System.IO.MemoryStream(dataBuffer);
							binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
							binaryFormatter.Binder = new SdlDefault.SdlDataBinder();
							lMasterRes = (SdlReservation)binaryFormatter.Deserialize(memStream);
							memStream.Close();
							memStream = new System.IO.MemoryStream(lResListBuffer);
							binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
							binaryFormatter.Binder = new SdlDefault.SdlDataBinder();
							mGroupReservationStatuses = (List<SdlReservation.GroupReserStatus>)binaryFormatter.Deserialize(memStream);
							memStream.Close();
						}
					}
				}
			}
			// The combo shows the status the master ended with, which may differ from the one
			// chosen.
			foreach (SdlDefault.AppConfig.ComboBoxItem lCBItem in comboBoxReservationStatus.Items) {
				if (lCBItem.ID == lMasterRes.ReservationStatusID) {
					comboBoxReservationStatus.SelectedItem = lCBItem;
					break;
				}
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Guarded by the invoice check and a confirmation. All group transactions are then
		/// reversed before the chosen rate is applied to every member and saved.
		/// </summary>
		private void buttonChangeGroupRate_Click(object sender, System.EventArgs e)
		{
			if (SdlDefault.AppConfig.LITE2WEB.AccountInvoiced(mCRS_GroupID, !isGuest(textBoxBookedBy))) {
				MessageBox.Show(this,"There are transactions that are invoiced on this group.\nPlease cancel invoice/s first...","Semper",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}

			if (MessageBox.Show(this,"This action will reverse all transactions allocated and change the rate for all members of the group.\n\nDo you wish to continue ?","Semper",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;

			// A failed reversal stops the change before any rate is applied.
			if (!SdlDefault.AppConfig.LITE2WEB.CancelAllTransactions(mCRS_GroupID, "Rate Changed",SdlCache.ActiveUser.UserID,false,true)) return;

			this.Cursor = Cursors.WaitCursor;	
			// Choosing "Custom" passes -1, which sets RateNameID to -1 without repricing.
			changeGroupRate(((SdlDefault.AppConfig.ComboBoxItem)comboBoxRate.SelectedItem).ID);
			saveAll();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The designer disables the radio buttons, so they only show the mode, and this click
		/// flips it. With Master Pays checked it switches to each member paying, otherwise to the
		/// master paying. With a positive group folio, the server re-allocates transactions first
		/// behind an invoice check. The flags on the members are then changed in memory only.
		/// </summary>
		private void buttonChangeGroupAllocation_Click(object sender, System.EventArgs e)
		{
			bool lChargeMaster = true;

			if (radioButtonMasterPays.Checked) {
				// The confirmation describes the mode being switched to, not the one currently
				// shown.
				if (mCRS_GroupID > 0) if (MessageBox.Show(this,"This will re-allocate only room charges to each room account.\n\nContinue ?","Semper",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;
				lChargeMaster = false;
			}
			else {
				if (mCRS_GroupID > 0) if (MessageBox.Show(this,"This will re-allocate ALL room charges to the master room. All other transactions will remain as is.\n\nContinue ?","Semper",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;
				lChargeMaster = true;
			}
			if (mCRS_GroupID > 0) {
				if (lChargeMaster) {
					// Moving to master pays checks invoiced accommodation with false, and moving
					// to members pays checks it with true, matching the messages about all
					// reservations and about the master.
					if (SdlDefault.AppConfig.LITE2WEB.AccommInvoiced(mCRS_GroupID, false)) {
						MessageBox.Show(this, "There are transactions that are invoiced on one or more reservations.\nPlease cancel invoice/s first...", "Semper",
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
				else {
					if (SdlDefault.AppConfig.LITE2WEB.AccommInvoiced(mCRS_GroupID, true)) {
						MessageBox.Show(this, "There are transactions that are invoiced on the group master reservation.\nPlease cancel invoice/s first...", "Semper",
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
				if (SdlDefault.AppConfig.LITE2WEB.TransferGroupTransactions(mCRS_GroupID,SdlCache.ActiveUser.UserID,lChargeMaster)) {
					MessageBox.Show("Transactions were successfully re-allocated.","Semper",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
				else {
					MessageBox.Show(this,"Could not re-allocate transactions !","Semper",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					return;
				}
			}
			// The display and the members' ChargeMasterRoom flags follow the new mode; saveAll
			// stores the flags later.
			radioButtonMasterPays.Checked = lChargeMaster;
			radioButtonMembersPays.Checked = !lChargeMaster;
			foreach (SdlReservation lRes in mGroupResers) {
				lRes.ChargeMasterRoom = radioButtonMasterPays.Checked;
			}
		}

		/// <summary>
		/// Commits open cell edits when the pointer leaves the grid, so edited values are stored
		/// before other controls read them.
		/// </summary>
		private void GroupDataGrid_MouseLeave(object sender, System.EventArgs e)
		{
			foreach (DataGridColumnStyle lColumnStyle in GroupDataGrid.TableStyles[0].GridColumnStyles) {
				GroupDataGrid.EndEdit(lColumnStyle, GroupDataGrid.CurrentRowIndex, false);
			}
		}

		/// <summary>
		/// Loads the allowed rate names for the booked-by name. If the load fails the list becomes
		/// empty; for a guest booking it is left as it was.
		/// </summary>
		private void getCompanyRateNames()
		{
			if (!isGuest(textBoxBookedBy)) {
				byte[] lBuffer = null;
				System.IO.MemoryStream memStream = null;
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = null;
				if (SdlDefault.AppConfig.LITE2WEB.GetAccountRateNamesForReser(textBoxBookedBy.Text, SdlDefault.AppConfig.ActiveChannel.ChannelID, SdlDefault.AppConfig.ActiveVenueID,
					SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, ref lBuffer)) {
					memStream = new System.IO.MemoryStream(lBuffer);
					binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					binaryFormatter.Binder = new SdlDefault.SdlDataBinder();
					mCompanyRates = (List<SdlAccount.AccountRateNames>)binaryFormatter.Deserialize(memStream);
					memStream.Close();
				} else
					mCompanyRates = new List<SdlAccount.AccountRateNames>();
			}
		}

		/// <summary>
		/// Returns the first rate flagged IsDefault, or -1 when the list is empty or none is
		/// flagged.
		/// </summary>
		private int getCompanyDefaultRateNameID()
		{
			int lRetVal = -1;
			if (mCompanyRates != null && mCompanyRates.Count > 0) {
				foreach (SdlAccount.AccountRateNames lSearchRate in mCompanyRates) {
					if (lSearchRate.IsDefault) {
						lRetVal = lSearchRate.RateNameID;
						break;
					}
				}
			}
			return lRetVal;
		}


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Designer components are released only when disposing is true; base.Dispose then
			// releases the form and its controls.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxGroupName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxCRSGroupFolioNR = new System.Windows.Forms.TextBox();
			this.buttonContactMore = new System.Windows.Forms.Button();
			this.buttonContactChange = new System.Windows.Forms.Button();
			this.buttonMore = new System.Windows.Forms.Button();
			this.buttonChange = new System.Windows.Forms.Button();
			this.textBoxTelephoneNR = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxContactPerson = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxBookedBy = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.textBoxIntTourOperator = new System.Windows.Forms.TextBox();
			this.buttonCancelGroup = new System.Windows.Forms.Button();
			this.buttonCancelSingle = new System.Windows.Forms.Button();
			this.buttonOpenReservation = new System.Windows.Forms.Button();
			this.buttonSaveAndClose = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.comboBoxReservationStatus = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.buttonChangePayBy = new System.Windows.Forms.Button();
			this.buttonNewBookedBy = new System.Windows.Forms.Button();
			this.buttonNewBookedByContactPerson = new System.Windows.Forms.Button();
			this.textBoxPayBy = new System.Windows.Forms.TextBox();
			this.textBoxAmountAfterTax = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.dateTimePickerDepartureDate = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.dateTimePickerArival_Date = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.buttonChangeDate = new System.Windows.Forms.Button();
			this.GroupDataGrid = new System.Windows.Forms.DataGrid();
			this.label12 = new System.Windows.Forms.Label();
			this.textBoxReMarks = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.WordButton = new System.Windows.Forms.Button();
			this.buttonChangeRemarks = new System.Windows.Forms.Button();
			this.buttonNewOperator = new System.Windows.Forms.Button();
			this.buttonClearOperator = new System.Windows.Forms.Button();
			this.buttonChangeOperator = new System.Windows.Forms.Button();
			this.buttonChangeGroupStatus = new System.Windows.Forms.Button();
			this.buttonChangeGroupRate = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxRate = new System.Windows.Forms.ComboBox();
			this.buttonChangeGroupAllocation = new System.Windows.Forms.Button();
			this.radioButtonMasterPays = new System.Windows.Forms.RadioButton();
			this.radioButtonMembersPays = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.GroupDataGrid)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Group Name :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxGroupName
			// 
			this.textBoxGroupName.Location = new System.Drawing.Point(112, 38);
			this.textBoxGroupName.Name = "textBoxGroupName";
			this.textBoxGroupName.Size = new System.Drawing.Size(150, 20);
			this.textBoxGroupName.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 15);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(67, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Group Folio :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxCRSGroupFolioNR
			// 
			this.textBoxCRSGroupFolioNR.Enabled = false;
			this.textBoxCRSGroupFolioNR.Location = new System.Drawing.Point(112, 12);
			this.textBoxCRSGroupFolioNR.Name = "textBoxCRSGroupFolioNR";
			this.textBoxCRSGroupFolioNR.Size = new System.Drawing.Size(114, 20);
			this.textBoxCRSGroupFolioNR.TabIndex = 0;
			// 
			// buttonContactMore
			// 
			this.buttonContactMore.Location = new System.Drawing.Point(330, 88);
			this.buttonContactMore.Name = "buttonContactMore";
			this.buttonContactMore.Size = new System.Drawing.Size(43, 23);
			this.buttonContactMore.TabIndex = 8;
			this.buttonContactMore.Text = "More";
			this.buttonContactMore.UseVisualStyleBackColor = true;
			this.buttonContactMore.Click += new System.EventHandler(this.buttonContactMore_Click);
			// 
			// buttonContactChange
			// 
			this.buttonContactChange.Location = new System.Drawing.Point(268, 88);
			this.buttonContactChange.Name = "buttonContactChange";
			this.buttonContactChange.Size = new System.Drawing.Size(56, 23);
			this.buttonContactChange.TabIndex = 7;
			this.buttonContactChange.Text = "Change";
			this.buttonContactChange.UseVisualStyleBackColor = true;
			this.buttonContactChange.Click += new System.EventHandler(this.buttonContactChange_Click);
			// 
			// buttonMore
			// 
			this.buttonMore.Enabled = false;
			this.buttonMore.Location = new System.Drawing.Point(330, 62);
			this.buttonMore.Name = "buttonMore";
			this.buttonMore.Size = new System.Drawing.Size(43, 23);
			this.buttonMore.TabIndex = 4;
			this.buttonMore.Text = "More";
			this.buttonMore.UseVisualStyleBackColor = true;
			this.buttonMore.Click += new System.EventHandler(this.buttonMore_Click);
			// 
			// buttonChange
			// 
			this.buttonChange.Location = new System.Drawing.Point(268, 62);
			this.buttonChange.Name = "buttonChange";
			this.buttonChange.Size = new System.Drawing.Size(56, 23);
			this.buttonChange.TabIndex = 3;
			this.buttonChange.Text = "Change";
			this.buttonChange.UseVisualStyleBackColor = true;
			this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
			// 
			// textBoxTelephoneNR
			// 
			this.textBoxTelephoneNR.Enabled = false;
			this.textBoxTelephoneNR.Location = new System.Drawing.Point(112, 116);
			this.textBoxTelephoneNR.Name = "textBoxTelephoneNR";
			this.textBoxTelephoneNR.Size = new System.Drawing.Size(150, 20);
			this.textBoxTelephoneNR.TabIndex = 10;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 119);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(45, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "Tel No :";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxContactPerson
			// 
			this.textBoxContactPerson.Enabled = false;
			this.textBoxContactPerson.Location = new System.Drawing.Point(112, 90);
			this.textBoxContactPerson.Name = "textBoxContactPerson";
			this.textBoxContactPerson.Size = new System.Drawing.Size(150, 20);
			this.textBoxContactPerson.TabIndex = 6;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 93);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(50, 13);
			this.label7.TabIndex = 2;
			this.label7.Text = "Contact :";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxBookedBy
			// 
			this.textBoxBookedBy.Enabled = false;
			this.textBoxBookedBy.Location = new System.Drawing.Point(112, 64);
			this.textBoxBookedBy.Name = "textBoxBookedBy";
			this.textBoxBookedBy.Size = new System.Drawing.Size(150, 20);
			this.textBoxBookedBy.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 67);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 13);
			this.label6.TabIndex = 0;
			this.label6.Text = "Booked By :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(379, 124);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(94, 13);
			this.label10.TabIndex = 13;
			this.label10.Text = "Int Tour Operator :";
			// 
			// textBoxIntTourOperator
			// 
			this.textBoxIntTourOperator.Enabled = false;
			this.textBoxIntTourOperator.Location = new System.Drawing.Point(475, 121);
			this.textBoxIntTourOperator.Name = "textBoxIntTourOperator";
			this.textBoxIntTourOperator.Size = new System.Drawing.Size(150, 20);
			this.textBoxIntTourOperator.TabIndex = 13;
			// 
			// buttonCancelGroup
			// 
			this.buttonCancelGroup.ForeColor = System.Drawing.Color.Red;
			this.buttonCancelGroup.Location = new System.Drawing.Point(12, 514);
			this.buttonCancelGroup.Name = "buttonCancelGroup";
			this.buttonCancelGroup.Size = new System.Drawing.Size(71, 38);
			this.buttonCancelGroup.TabIndex = 27;
			this.buttonCancelGroup.Text = "Cancel Group";
			this.buttonCancelGroup.UseVisualStyleBackColor = true;
			this.buttonCancelGroup.Click += new System.EventHandler(this.buttonCancelGroup_Click);
			// 
			// buttonCancelSingle
			// 
			this.buttonCancelSingle.ForeColor = System.Drawing.Color.Red;
			this.buttonCancelSingle.Location = new System.Drawing.Point(89, 514);
			this.buttonCancelSingle.Name = "buttonCancelSingle";
			this.buttonCancelSingle.Size = new System.Drawing.Size(67, 38);
			this.buttonCancelSingle.TabIndex = 28;
			this.buttonCancelSingle.Text = "Cancel Single";
			this.buttonCancelSingle.UseVisualStyleBackColor = true;
			this.buttonCancelSingle.Click += new System.EventHandler(this.buttonCancelSingle_Click);
			// 
			// buttonOpenReservation
			// 
			this.buttonOpenReservation.Location = new System.Drawing.Point(162, 527);
			this.buttonOpenReservation.Name = "buttonOpenReservation";
			this.buttonOpenReservation.Size = new System.Drawing.Size(80, 25);
			this.buttonOpenReservation.TabIndex = 29;
			this.buttonOpenReservation.Text = "Open";
			this.buttonOpenReservation.UseVisualStyleBackColor = true;
			this.buttonOpenReservation.Click += new System.EventHandler(this.buttonOpenReservation_Click);
			// 
			// buttonSaveAndClose
			// 
			this.buttonSaveAndClose.Location = new System.Drawing.Point(616, 527);
			this.buttonSaveAndClose.Name = "buttonSaveAndClose";
			this.buttonSaveAndClose.Size = new System.Drawing.Size(80, 25);
			this.buttonSaveAndClose.TabIndex = 30;
			this.buttonSaveAndClose.Text = "Save && Close";
			this.buttonSaveAndClose.UseVisualStyleBackColor = true;
			this.buttonSaveAndClose.Click += new System.EventHandler(this.buttonSaveAndClose_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(702, 527);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 25);
			this.buttonClose.TabIndex = 31;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// comboBoxReservationStatus
			// 
			this.comboBoxReservationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxReservationStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxReservationStatus.FormattingEnabled = true;
			this.comboBoxReservationStatus.Location = new System.Drawing.Point(580, 90);
			this.comboBoxReservationStatus.Name = "comboBoxReservationStatus";
			this.comboBoxReservationStatus.Size = new System.Drawing.Size(133, 21);
			this.comboBoxReservationStatus.TabIndex = 20;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(12, 172);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(98, 13);
			this.label11.TabIndex = 84;
			this.label11.Text = "Pay Responsibility :";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonChangePayBy
			// 
			this.buttonChangePayBy.Location = new System.Drawing.Point(268, 167);
			this.buttonChangePayBy.Name = "buttonChangePayBy";
			this.buttonChangePayBy.Size = new System.Drawing.Size(56, 23);
			this.buttonChangePayBy.TabIndex = 12;
			this.buttonChangePayBy.Text = "Change";
			this.buttonChangePayBy.UseVisualStyleBackColor = true;
			this.buttonChangePayBy.Click += new System.EventHandler(this.buttonChangePayBy_Click);
			// 
			// buttonNewBookedBy
			// 
			this.buttonNewBookedBy.Location = new System.Drawing.Point(379, 62);
			this.buttonNewBookedBy.Name = "buttonNewBookedBy";
			this.buttonNewBookedBy.Size = new System.Drawing.Size(39, 23);
			this.buttonNewBookedBy.TabIndex = 5;
			this.buttonNewBookedBy.Text = "New";
			this.buttonNewBookedBy.UseVisualStyleBackColor = true;
			this.buttonNewBookedBy.Click += new System.EventHandler(this.buttonNewBookedBy_Click);
			// 
			// buttonNewBookedByContactPerson
			// 
			this.buttonNewBookedByContactPerson.Enabled = false;
			this.buttonNewBookedByContactPerson.Location = new System.Drawing.Point(379, 88);
			this.buttonNewBookedByContactPerson.Name = "buttonNewBookedByContactPerson";
			this.buttonNewBookedByContactPerson.Size = new System.Drawing.Size(39, 23);
			this.buttonNewBookedByContactPerson.TabIndex = 9;
			this.buttonNewBookedByContactPerson.Text = "New";
			this.buttonNewBookedByContactPerson.UseVisualStyleBackColor = true;
			this.buttonNewBookedByContactPerson.Click += new System.EventHandler(this.buttonNewBookedByContactPerson_Click);
			// 
			// textBoxPayBy
			// 
			this.textBoxPayBy.Enabled = false;
			this.textBoxPayBy.Location = new System.Drawing.Point(112, 169);
			this.textBoxPayBy.Name = "textBoxPayBy";
			this.textBoxPayBy.Size = new System.Drawing.Size(150, 20);
			this.textBoxPayBy.TabIndex = 11;
			// 
			// textBoxAmountAfterTax
			// 
			this.textBoxAmountAfterTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAmountAfterTax.BackColor = System.Drawing.Color.White;
			this.textBoxAmountAfterTax.Enabled = false;
			this.textBoxAmountAfterTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxAmountAfterTax.Location = new System.Drawing.Point(530, 530);
			this.textBoxAmountAfterTax.Name = "textBoxAmountAfterTax";
			this.textBoxAmountAfterTax.ReadOnly = true;
			this.textBoxAmountAfterTax.Size = new System.Drawing.Size(80, 20);
			this.textBoxAmountAfterTax.TabIndex = 89;
			this.textBoxAmountAfterTax.TabStop = false;
			this.textBoxAmountAfterTax.Text = "0";
			// 
			// label17
			// 
			this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(442, 533);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(82, 13);
			this.label17.TabIndex = 88;
			this.label17.Text = "Group Total :";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dateTimePickerDepartureDate
			// 
			this.dateTimePickerDepartureDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePickerDepartureDate.Location = new System.Drawing.Point(580, 38);
			this.dateTimePickerDepartureDate.Name = "dateTimePickerDepartureDate";
			this.dateTimePickerDepartureDate.Size = new System.Drawing.Size(133, 20);
			this.dateTimePickerDepartureDate.TabIndex = 18;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(488, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(86, 13);
			this.label2.TabIndex = 93;
			this.label2.Text = "Departure Date :";
			// 
			// dateTimePickerArival_Date
			// 
			this.dateTimePickerArival_Date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePickerArival_Date.Location = new System.Drawing.Point(580, 12);
			this.dateTimePickerArival_Date.Name = "dateTimePickerArival_Date";
			this.dateTimePickerArival_Date.Size = new System.Drawing.Size(133, 20);
			this.dateTimePickerArival_Date.TabIndex = 17;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(506, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(68, 13);
			this.label3.TabIndex = 92;
			this.label3.Text = "Arrival Date :";
			// 
			// buttonChangeDate
			// 
			this.buttonChangeDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonChangeDate.Location = new System.Drawing.Point(718, 12);
			this.buttonChangeDate.Name = "buttonChangeDate";
			this.buttonChangeDate.Size = new System.Drawing.Size(63, 49);
			this.buttonChangeDate.TabIndex = 19;
			this.buttonChangeDate.Text = "Update Dates";
			this.buttonChangeDate.UseVisualStyleBackColor = true;
			this.buttonChangeDate.Click += new System.EventHandler(this.buttonChangeDate_Click);
			// 
			// GroupDataGrid
			// 
			this.GroupDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GroupDataGrid.CaptionVisible = false;
			this.GroupDataGrid.DataMember = "";
			this.GroupDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.GroupDataGrid.Location = new System.Drawing.Point(12, 251);
			this.GroupDataGrid.Name = "GroupDataGrid";
			this.GroupDataGrid.Size = new System.Drawing.Size(770, 257);
			this.GroupDataGrid.TabIndex = 26;
			this.GroupDataGrid.DoubleClick += new System.EventHandler(this.GroupDataGrid_DoubleClick);
			this.GroupDataGrid.MouseLeave += new System.EventHandler(this.GroupDataGrid_MouseLeave);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 198);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(55, 13);
			this.label12.TabIndex = 96;
			this.label12.Text = "Remarks :";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxReMarks
			// 
			this.textBoxReMarks.Location = new System.Drawing.Point(112, 195);
			this.textBoxReMarks.Multiline = true;
			this.textBoxReMarks.Name = "textBoxReMarks";
			this.textBoxReMarks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxReMarks.Size = new System.Drawing.Size(601, 50);
			this.textBoxReMarks.TabIndex = 24;
			// 
			// label13
			// 
			this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(531, 93);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(43, 13);
			this.label13.TabIndex = 98;
			this.label13.Text = "Status :";
			// 
			// WordButton
			// 
			this.WordButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.WordButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.WordButton.Location = new System.Drawing.Point(347, 12);
			this.WordButton.Name = "WordButton";
			this.WordButton.Size = new System.Drawing.Size(100, 40);
			this.WordButton.TabIndex = 99;
			this.WordButton.Text = "Group Correspondence";
			this.WordButton.Click += new System.EventHandler(this.WordButton_Click);
			// 
			// buttonChangeRemarks
			// 
			this.buttonChangeRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonChangeRemarks.Location = new System.Drawing.Point(718, 195);
			this.buttonChangeRemarks.Name = "buttonChangeRemarks";
			this.buttonChangeRemarks.Size = new System.Drawing.Size(63, 50);
			this.buttonChangeRemarks.TabIndex = 25;
			this.buttonChangeRemarks.Text = "Update All Members";
			this.buttonChangeRemarks.UseVisualStyleBackColor = true;
			this.buttonChangeRemarks.Click += new System.EventHandler(this.buttonChangeRemarks_Click);
			// 
			// buttonNewOperator
			// 
			this.buttonNewOperator.Location = new System.Drawing.Point(742, 119);
			this.buttonNewOperator.Name = "buttonNewOperator";
			this.buttonNewOperator.Size = new System.Drawing.Size(39, 23);
			this.buttonNewOperator.TabIndex = 16;
			this.buttonNewOperator.Text = "New";
			this.buttonNewOperator.UseVisualStyleBackColor = true;
			this.buttonNewOperator.Click += new System.EventHandler(this.buttonNewOperator_Click);
			// 
			// buttonClearOperator
			// 
			this.buttonClearOperator.Location = new System.Drawing.Point(693, 119);
			this.buttonClearOperator.Name = "buttonClearOperator";
			this.buttonClearOperator.Size = new System.Drawing.Size(43, 23);
			this.buttonClearOperator.TabIndex = 15;
			this.buttonClearOperator.Text = "Clear";
			this.buttonClearOperator.UseVisualStyleBackColor = true;
			this.buttonClearOperator.Click += new System.EventHandler(this.buttonClearOperator_Click);
			// 
			// buttonChangeOperator
			// 
			this.buttonChangeOperator.Location = new System.Drawing.Point(631, 119);
			this.buttonChangeOperator.Name = "buttonChangeOperator";
			this.buttonChangeOperator.Size = new System.Drawing.Size(56, 23);
			this.buttonChangeOperator.TabIndex = 14;
			this.buttonChangeOperator.Text = "Change";
			this.buttonChangeOperator.UseVisualStyleBackColor = true;
			this.buttonChangeOperator.Click += new System.EventHandler(this.buttonChangeOperator_Click);
			// 
			// buttonChangeGroupStatus
			// 
			this.buttonChangeGroupStatus.Location = new System.Drawing.Point(718, 90);
			this.buttonChangeGroupStatus.Name = "buttonChangeGroupStatus";
			this.buttonChangeGroupStatus.Size = new System.Drawing.Size(63, 21);
			this.buttonChangeGroupStatus.TabIndex = 21;
			this.buttonChangeGroupStatus.Text = "Change";
			this.buttonChangeGroupStatus.UseVisualStyleBackColor = true;
			this.buttonChangeGroupStatus.Click += new System.EventHandler(this.buttonChangeGroupStatus_Click);
			// 
			// buttonChangeGroupRate
			// 
			this.buttonChangeGroupRate.Location = new System.Drawing.Point(268, 142);
			this.buttonChangeGroupRate.Name = "buttonChangeGroupRate";
			this.buttonChangeGroupRate.Size = new System.Drawing.Size(56, 21);
			this.buttonChangeGroupRate.TabIndex = 23;
			this.buttonChangeGroupRate.Text = "Change";
			this.buttonChangeGroupRate.UseVisualStyleBackColor = true;
			this.buttonChangeGroupRate.Click += new System.EventHandler(this.buttonChangeGroupRate_Click);
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 146);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(36, 13);
			this.label4.TabIndex = 339;
			this.label4.Text = "Rate :";
			// 
			// comboBoxRate
			// 
			this.comboBoxRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRate.FormattingEnabled = true;
			this.comboBoxRate.Location = new System.Drawing.Point(112, 142);
			this.comboBoxRate.Name = "comboBoxRate";
			this.comboBoxRate.Size = new System.Drawing.Size(150, 21);
			this.comboBoxRate.TabIndex = 22;
			// 
			// buttonChangeGroupAllocation
			// 
			this.buttonChangeGroupAllocation.Location = new System.Drawing.Point(218, 13);
			this.buttonChangeGroupAllocation.Name = "buttonChangeGroupAllocation";
			this.buttonChangeGroupAllocation.Size = new System.Drawing.Size(83, 21);
			this.buttonChangeGroupAllocation.TabIndex = 341;
			this.buttonChangeGroupAllocation.Text = "Change";
			this.buttonChangeGroupAllocation.UseVisualStyleBackColor = true;
			this.buttonChangeGroupAllocation.Click += new System.EventHandler(this.buttonChangeGroupAllocation_Click);
			// 
			// radioButtonMasterPays
			// 
			this.radioButtonMasterPays.AutoSize = true;
			this.radioButtonMasterPays.Checked = true;
			this.radioButtonMasterPays.Enabled = false;
			this.radioButtonMasterPays.Location = new System.Drawing.Point(6, 15);
			this.radioButtonMasterPays.Name = "radioButtonMasterPays";
			this.radioButtonMasterPays.Size = new System.Drawing.Size(83, 17);
			this.radioButtonMasterPays.TabIndex = 340;
			this.radioButtonMasterPays.TabStop = true;
			this.radioButtonMasterPays.Text = "Master Pays";
			this.radioButtonMasterPays.UseVisualStyleBackColor = true;
			// 
			// radioButtonMembersPays
			// 
			this.radioButtonMembersPays.AutoSize = true;
			this.radioButtonMembersPays.Enabled = false;
			this.radioButtonMembersPays.Location = new System.Drawing.Point(90, 15);
			this.radioButtonMembersPays.Name = "radioButtonMembersPays";
			this.radioButtonMembersPays.Size = new System.Drawing.Size(117, 17);
			this.radioButtonMembersPays.TabIndex = 342;
			this.radioButtonMembersPays.Text = "Each Member Pays";
			this.radioButtonMembersPays.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonMasterPays);
			this.groupBox1.Controls.Add(this.buttonChangeGroupAllocation);
			this.groupBox1.Controls.Add(this.radioButtonMembersPays);
			this.groupBox1.Location = new System.Drawing.Point(475, 146);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(307, 43);
			this.groupBox1.TabIndex = 343;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Payment";
			// 
			// SulGroupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(794, 564);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonChangeGroupRate);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboBoxRate);
			this.Controls.Add(this.buttonChangeGroupStatus);
			this.Controls.Add(this.buttonClearOperator);
			this.Controls.Add(this.buttonChangeOperator);
			this.Controls.Add(this.buttonNewOperator);
			this.Controls.Add(this.buttonChangeRemarks);
			this.Controls.Add(this.WordButton);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.textBoxReMarks);
			this.Controls.Add(this.GroupDataGrid);
			this.Controls.Add(this.buttonChangeDate);
			this.Controls.Add(this.dateTimePickerDepartureDate);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dateTimePickerArival_Date);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBoxAmountAfterTax);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.textBoxPayBy);
			this.Controls.Add(this.buttonNewBookedByContactPerson);
			this.Controls.Add(this.buttonNewBookedBy);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.buttonChangePayBy);
			this.Controls.Add(this.buttonContactMore);
			this.Controls.Add(this.buttonContactChange);
			this.Controls.Add(this.buttonMore);
			this.Controls.Add(this.comboBoxReservationStatus);
			this.Controls.Add(this.buttonChange);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.textBoxTelephoneNR);
			this.Controls.Add(this.buttonSaveAndClose);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.textBoxContactPerson);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.buttonOpenReservation);
			this.Controls.Add(this.textBoxBookedBy);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.buttonCancelSingle);
			this.Controls.Add(this.buttonCancelGroup);
			this.Controls.Add(this.textBoxIntTourOperator);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.textBoxCRSGroupFolioNR);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textBoxGroupName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulGroupForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Group";
			this.Load += new System.EventHandler(this.SulGroupForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.GroupDataGrid)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
    }
}
