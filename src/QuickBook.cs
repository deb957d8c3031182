/*
 * Runs a quick-booking dialog for the active venue: it asks a remote service which products are
 * free between the arrival and departure dates, expands them into cached rooms, and shows them in
 * a grid, either one row per room type or one row per room. The list mAvailRooms is the working
 * state behind the grid. updateTotals copies the user's grid edits back into it and prices each
 * selected room, using either a named rate downloaded for the arrival month or a custom rate.
 * Quote and Save build one reservation record per selected room. The flag allowEvents keeps the
 * date and nights handlers from firing each other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SdlDefault;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SPMS2CRS;

namespace ElteZo {
    public partial class QuickBook : Form {
        /// <summary>
        /// Set only by the Shown handler; until then packDataGrid stays silent about an empty grid,
        /// because Shown reports that case itself.
        /// </summary>
        private bool mIsLoaded = false;
        /// <summary>
        /// Replaced on every packDataGrid; addRoomStyles or addRoomTypeStyles rebinds it to the new
        /// table, and the grid is bound to this view.
        /// </summary>
        private DataView mDataView = null;
        /// <summary>
        /// Rebuilt on each packDataGrid. Its column layout depends on checkBoxIsType, and
        /// updateTotals reads its cells by position.
        /// </summary>
        private DataTable mDataTable = new DataTable();
        private DataGridTableStyle mTableStyle = new DataGridTableStyle();
        /// <summary>
        /// One entry per cached room whose product is available. It is null until the first load,
        /// and each entry is a struct that must be copied out, changed and stored back.
        /// </summary>
        private List<RoomVals> mAvailRooms = null;

        /// <summary>
        /// Starts false so that control values set in the constructor do not trigger reloads;
        /// handlers set it false while they move the other date picker and restore it before
        /// reloading.
        /// </summary>
        private bool allowEvents = false;
        /// <summary>
        /// Stays -1 until an account is picked or created; buttonMore_Click does nothing while it
        /// is not positive.
        /// </summary>
        private int mAccountID = -1;

        /// <summary>
        /// Rate values for one rate name and one month, as returned by DownloadVenueMonthRates;
        /// applyRate reuses them while the rate name, month and year still match.
        /// </summary>
        private SdhRate mRate = new SdhRate();
        /// <summary>
        /// Per-day prices used whenever mRateNameID is not positive; all zero until EditRate fills
        /// them, and reset to zeros whenever company rates reload.
        /// </summary>
        private RateVals mCustomRate = new RateVals();
        /// <summary>
        /// Positive means a named rate from comboBoxRate is priced from mRate; -1 means custom
        /// pricing from mCustomRate.
        /// </summary>
        private int mRateNameID = -1;

        /// <summary>
        /// Rate names linked to the booked-by account; PopulateRateCombobox offers only these once
        /// the booked-by text is not a guest.
        /// </summary>
        private List<SdlAccount.AccountRateNames> mCompanyRates = new List<SdlAccount.AccountRateNames>();

        /// <summary>
        /// Order matters: the rate combo is filled before rooms load, so applyRate can find a
        /// selected rate, and the dates and nights are set while allowEvents is still false, so
        /// their handlers return at once.
        /// </summary>
        public QuickBook() {
            this.InitializeComponent();
            this.PopulateRateCombobox();
            // Today and tomorrow agree with the one night selected in the nights combo below.
            dateTimePickerArrivalDate.Value = DateTime.Now.Date;
            dateTimePickerDepartureDate.Value = DateTime.Now.Date.AddDays(1);

            this.comboBoxNights.BeginUpdate();
            this.comboBoxNights.Items.Clear();
            // Offers 1 to 31 nights; dateTimePickerDepartureDate_ValueChanged appends longer stays
            // as extra items when needed.
            for (int i = 1; i <= 31; i++) {
                AppConfig.ComboBoxItem ci = new AppConfig.ComboBoxItem();
                ci.ID = i;
                ci.DisplayText = i.ToString();
                this.comboBoxNights.Items.Add(ci);
                // Selecting this item raises SelectedIndexChanged, but allowEvents is still false,
                // so the departure date is not recomputed here.
                if (ci.ID == 1) this.comboBoxNights.SelectedItem = ci;
            }
            this.comboBoxNights.EndUpdate();

            // Lets a click on the Selected checkbox column in the per-room view toggle that room
            // directly; see AvailDatagrid_Click.
            AvailDatagrid.Click += new EventHandler(AvailDatagrid_Click);

            // Events are enabled before the first load, so later user changes to dates, nights or
            // rate take effect.
            this.allowEvents = true;
            this.loadAvailableRooms();
        }



        /// <summary>
        /// Also wired to checkBoxIsType.CheckedChanged, so switching between the type view and the
        /// per-room view refetches availability and rebuilds the grid in the other layout.
        /// </summary>
        private void buttonGetRooms_Click(object sender, EventArgs e) {
            this.loadAvailableRooms();
        }

        /// <summary>
        /// Fetches availability, rebuilds mAvailRooms, then prices and redraws. The call order is
        /// required: applyRate loads the rate before packDataGrid fills the grid, and updateTotals
        /// needs the table style that packDataGrid installs.
        /// </summary>
        private void loadAvailableRooms() {
            RoomVals rv;
            // Starts as an empty list, so a failed service call leaves mAvailRooms empty rather
            // than null.
            ArrayList DBret = new ArrayList();

            byte[] ret = null;
            List<RoomVals> newList = new List<RoomVals>();
            bool isInList = false;

            // The reply bytes are written into ret only when the call returns true; the dates are
            // passed without their time part.
            if (AppConfig.LITE2WEB.GetAvailableRooms(AppConfig.ActiveVenueID, this.dateTimePickerArrivalDate.Value.Date, this.dateTimePickerDepartureDate.Value.Date, ref ret)) {
                MemoryStream ms = new MemoryStream(ret);
                BinaryFormatter bf1 = new BinaryFormatter();
                // The reply is a binary-serialized ArrayList of SdlVenues.availProd, deserialized
                // through SdlDataBinder.
                bf1.Binder = new SdlDataBinder();
                DBret = (ArrayList)bf1.Deserialize(ms);
            }

            if (DBret != null) {
                this.mAvailRooms = new List<RoomVals>();
                // A product expands to every cached room with the same ProductID, so a product
                // with three rooms adds three entries, all sharing the product's type and names.
                foreach (SdlVenues.availProd product in DBret) {
                    foreach (SdlRoom tr in SdlCache.Rooms) {
                        if (tr.ProductID == product.ProductID) {
                            isInList = false;
                            rv = new RoomVals();
                            rv.RoomID = tr.RoomID;
                            rv.ProductID = tr.ProductID;
                            rv.ProductTypeID = (int)product.ProductTypeID;
                            rv.ProductName = product.ProductName;
                            rv.ProductTypeName = product.ProductTypeName;
                            rv.Description = tr.Description;
                            // Total stays 0 until getRoomPrice prices the room during
                            // updateTotals.
                            rv.Total = 0;

                            if (this.mAvailRooms != null) {
                                foreach (RoomVals r in this.mAvailRooms) {
                                    if (r.ProductID == rv.ProductID) {
                                        isInList = true;
                                        rv.Adults = r.Adults;
                                        rv.Child1 = r.Child1;
                                        rv.Child2 = r.Child2;
                                        rv.Child3 = r.Child3;
                                        rv.Selected = r.Selected;
                                    }
                                }
                            }

                            // A room with no earlier entry gets the default occupancy of two
                            // adults and no children, and starts unselected.
                            if (!isInList) {
                                rv.Selected = false;
                                rv.Adults = 2;
                                rv.Child1 = 0;
                                rv.Child2 = 0;
                                rv.Child3 = 0;
                            }

                            newList.Add(rv);
                        }
                    }
                }
            }

            // Replaced even when empty; packDataGrid then shows an empty grid.
            this.mAvailRooms = newList;
            this.applyRate();
            this.packDataGrid();
            this.updateTotals();
        }

        /// <summary>
        /// Unbinds the grid and builds a new table, view and style, then adds rows from
        /// mAvailRooms. In type view, each distinct ProductTypeID gets one row showing the first
        /// room's description and occupancy, Available as the number of rooms of that type and Qty
        /// as the number selected; for example, three rooms of type 5 with one selected give
        /// Available 3 and Qty 1. In per-room view, each room gets its own row keyed by ProductID.
        /// </summary>
        private void packDataGrid() {
            AvailDatagrid.DataSource = null;
            AvailDatagrid.DataBindings.Clear();
            mDataView = new DataView();
            mDataTable = new DataTable();
            mTableStyle = new DataGridTableStyle();

            if (this.checkBoxIsType.Checked) this.createRoomTypeGridColumns(); else this.createRoomGridColumns();


            // qty counts the rooms of the current type; uqty counts how many of those are
            // selected.
            int qty = 0;
            int uqty = 0;
            List<int> addedTypes = new List<int>();
            foreach (RoomVals val in mAvailRooms) {
                qty = 0;
                uqty = 0;

                if (this.checkBoxIsType.Checked) {
                    // addedTypes makes later rooms of an already listed type skip, so each type
                    // appears once.
                    if (!addedTypes.Contains(val.ProductTypeID)) {
                        addedTypes.Add(val.ProductTypeID);
                        foreach (RoomVals v in mAvailRooms) {
                            if (v.ProductTypeID == val.ProductTypeID) {
                                qty++;
                                if (v.Selected) uqty++;
                            }
                        }
                    } else continue;

                    // Keeps Qty no higher than Available, the same rule updateTotals applies to
                    // edited values.
                    if (uqty > qty) uqty = qty;
                    // The value order must match createRoomTypeGridColumns: type id at index 0,
                    // occupancy at 3 to 6, Available at 7, Qty at 8 and Price at 9.
                    mDataTable.Rows.Add(new object[] { val.ProductTypeID, val.ProductTypeName, val.Description, val.Adults, val.Child1, val.Child2, val.Child3, qty, uqty, SdlCache.CurrencySymbol + " " + val.Total.ToString("0.00") });

                } else mDataTable.Rows.Add(new object[] { val.ProductID, val.ProductName, val.ProductTypeName, val.Description, val.Adults, val.Child1, val.Child2, val.Child3, val.Selected, SdlCache.CurrencySymbol + " " + val.Total.ToString("0.00") });
            }

            // Shown only after the form has appeared; an empty first load is reported by
            // QuickBook_Shown instead.
            if (mIsLoaded && (this.mDataTable.Rows == null || this.mDataTable.Rows.Count <= 0)) MessageBox.Show(this, "There are no available rooms for selected dates or rate !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            AvailDatagrid.DataSource = mDataTable;
            // The binding goes through mDataView, whose AllowNew and AllowDelete are false, so
            // users can edit cells but cannot add or remove rows.
            AvailDatagrid.SetDataBinding(mDataView, "");
        }

        #region Grid Style
        /// <summary>
        /// The early return only applies when the table already has columns; after packDataGrid
        /// creates a new table, the columns are always built.
        /// </summary>
        private void createRoomGridColumns() {
            if (mDataTable.Columns.Count > 0) return;

            mDataTable.Columns.Add(new DataColumn("ProductID", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Name", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Type", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Description", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Adults", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child1", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child2", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child3", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Selected", typeof(bool)));
            mDataTable.Columns.Add(new DataColumn("Price", typeof(string)));

            // New cells read as unselected rather than DBNull.
            mDataTable.Columns["Selected"].DefaultValue = false;
            this.addRoomStyles();
        }

        /// <summary>
        /// ProductID gets no column style, so it stays hidden in the grid but remains available as
        /// the row key at index 0.
        /// </summary>
        private void addRoomStyles() {
            if (mTableStyle.GridColumnStyles.Count > 0) return;
            DataGridTextBoxColumn tb = null;
            DataGridBoolColumn bc = null;

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Name";
            tb.HeaderText = "Name";
            tb.Width = 100;
            tb.ReadOnly = true;
            tb.Alignment = HorizontalAlignment.Left;
            tb.NullText = "Unspecified";
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Type";
            tb.HeaderText = "Type";
            tb.Width = 100;
            tb.ReadOnly = true;
            tb.Alignment = HorizontalAlignment.Left;
            tb.NullText = "Unspecified";
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Description";
            tb.HeaderText = "Description";
            tb.Width = 130;
            tb.ReadOnly = true;
            tb.Alignment = HorizontalAlignment.Left;
            tb.NullText = "Unspecified";
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Adults";
            tb.Width = 60;
            tb.ReadOnly = false;
            tb.HeaderText = "Adults";
            tb.Alignment = HorizontalAlignment.Center;
            tb.NullText = "0";
            // Editable count columns all share this text box setup; the same call is repeated for
            // each child column and for Qty.
            tb.TextBox.initialise(4, "0-9", true);
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Child1";
            tb.Width = 60;
            tb.ReadOnly = false;
            // The child column headers come from the active venue's own labels.
            tb.HeaderText = AppConfig.ActiveVenue.Child1Text;
            tb.Alignment = HorizontalAlignment.Center;
            tb.NullText = "0";
            tb.TextBox.initialise(4, "0-9", true);
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Child2";
            tb.Width = 60;
            tb.ReadOnly = false;
            tb.HeaderText = AppConfig.ActiveVenue.Child2Text;
            tb.Alignment = HorizontalAlignment.Center;
            tb.NullText = "0";
            tb.TextBox.initialise(4, "0-9", true);
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Child3";
            tb.Width = 60;
            tb.ReadOnly = false;
            tb.HeaderText = AppConfig.ActiveVenue.Child3Text;
            tb.Alignment = HorizontalAlignment.Center;
            tb.NullText = "0";
            tb.TextBox.initialise(4, "0-9", true);
            mTableStyle.GridColumnStyles.Add(tb);

            // Appears as displayed column 7, because ProductID is hidden; AvailDatagrid_Click
            // relies on that number.
            bc = new DataGridBoolColumn();
            bc.HeaderText = bc.MappingName = "Selected";
            bc.Alignment = HorizontalAlignment.Center;
            bc.ReadOnly = false;
            bc.Width = 60;
            mTableStyle.GridColumnStyles.Add(bc);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Price";
            tb.HeaderText = "Total Price";
            tb.Width = 70;
            tb.ReadOnly = true;
            tb.Alignment = HorizontalAlignment.Center;
            // An empty price shows the currency symbol followed by 0.
            tb.NullText = SdlCache.CurrencySymbol + " 0";
            mTableStyle.GridColumnStyles.Add(tb);

            // With sorting off, grid row numbers stay equal to table row indexes, which
            // AvailDatagrid_Click uses to find the row.
            mTableStyle.AllowSorting = false;
            AvailDatagrid.TableStyles.Clear();
            AvailDatagrid.TableStyles.Add(mTableStyle);
            // This view over the new table replaces the empty one made in packDataGrid and is the
            // one the grid binds to.
            mDataView = new DataView(mDataTable);
            mDataView.AllowDelete = false;
            mDataView.AllowNew = false;
        }

        /// <summary>
        /// Type-view layout: ProductTypeID 0, Type 1, Description 2, Adults 3, Child1 to Child3 at
        /// 4 to 6, Available 7, Qty 8, Price 9; updateTotals reads these positions.
        /// </summary>
        private void createRoomTypeGridColumns() {
            if (mDataTable.Columns.Count > 0) return;

            mDataTable.Columns.Add(new DataColumn("ProductTypeID", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Type", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Description", typeof(string)));
            mDataTable.Columns.Add(new DataColumn("Adults", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child1", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child2", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Child3", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Available", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Qty", typeof(int)));
            mDataTable.Columns.Add(new DataColumn("Price", typeof(string)));

            // Available and Qty default to 0, so rows never start as DBNull in these columns.
            mDataTable.Columns["Available"].DefaultValue = 0;
            mDataTable.Columns["Qty"].DefaultValue = 0;
            this.addRoomTypeStyles();
        }

        /// <summary>
        /// ProductTypeID is left hidden. Available is read-only while Qty is editable, and Qty
        /// decides how many rooms of the type updateTotals selects.
        /// </summary>
        private void addRoomTypeStyles() {
            if (mTableStyle.GridColumnStyles.Count > 0) return;
            DataGridTextBoxColumn tb = null;

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Type";
            tb.Width = 100;
            tb.ReadOnly = true;
            tb.HeaderText = "Room Type";
            tb.Alignment = HorizontalAlignment.Left;
            tb.NullText = "Unspecified";
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Description";
            tb.Width = 150;
            tb.ReadOnly = true;
            tb.HeaderText = "Description";
            tb.Alignment = HorizontalAlignment.Left;
            tb.NullText = "Unspecified";
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Adults";
            tb.Width = 60;
            tb.ReadOnly = false;
            tb.HeaderText = "Adults";
            tb.Alignment = HorizontalAlignment.Center;
            tb.NullText = "0";
            tb.TextBox.initialise(4, "0-9", true);
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Child1";
            tb.Width = 60;
            tb.ReadOnly = false;
            tb.HeaderText = AppConfig.ActiveVenue.Child1Text;
            tb.Alignment = HorizontalAlignment.Center;
            tb.NullText = "0";
            tb.TextBox.initialise(4, "0-9", true);
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Child2";
            tb.Width = 60;
            tb.ReadOnly = false;
            tb.HeaderText = AppConfig.ActiveVenue.Child2Text;
            tb.Alignment = HorizontalAlignment.Center;
            tb.NullText = "0";
            tb.TextBox.initialise(4, "0-9", true);
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Child3";
            tb.Width = 60;
            tb.ReadOnly = false;
            tb.HeaderText = AppConfig.ActiveVenue.Child3Text;
            tb.Alignment = HorizontalAlignment.Center;
            tb.NullText = "0";
            tb.TextBox.initialise(4, "0-9", true);
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Available";
            tb.Width = 70;
            tb.ReadOnly = true;
            tb.HeaderText = "Available";
            tb.Alignment = HorizontalAlignment.Center;
            tb.NullText = "0";
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Qty";
            tb.Width = 70;
            tb.ReadOnly = false;
            tb.HeaderText = "Qty";
            tb.Alignment = HorizontalAlignment.Center;
            tb.NullText = "0";
            tb.TextBox.initialise(4, "0-9", true);
            mTableStyle.GridColumnStyles.Add(tb);

            tb = new DataGridTextBoxColumn();
            tb.MappingName = "Price";
            tb.Width = 70;
            tb.ReadOnly = true;
            tb.HeaderText = "Total Price";
            tb.Alignment = HorizontalAlignment.Center;
            tb.NullText = "0";
            mTableStyle.GridColumnStyles.Add(tb);

            mTableStyle.AllowSorting = false;
            AvailDatagrid.TableStyles.Clear();
            AvailDatagrid.TableStyles.Add(mTableStyle);
            mDataView = new DataView(mDataTable);
            mDataView.AllowDelete = false;
            mDataView.AllowNew = false;
        }
        #endregion


        #region Rates
        /// <summary>
        /// Rebuilds the rate list from active cached rate names. For a non-guest booker it keeps
        /// only names present in mCompanyRates. If mRateNameID is already set, the matching entry
        /// is selected; otherwise the cache's default rate is selected and becomes mRateNameID.
        /// Clearing the items also removes any Custom entry.
        /// </summary>
        private void PopulateRateCombobox() {
            this.comboBoxRate.BeginUpdate();
            this.comboBoxRate.Items.Clear();

            AppConfig.ComboBoxItem ci = new AppConfig.ComboBoxItem();
            bool isInRates;
            foreach (SdhRateName name in SdlCache.RateNames) {
                if (!name.IsActive) continue;
                // While the booked-by text is "<Guest>" or blank, every active rate is offered.
                if (!IsGuest(this.textBoxBookedBy)) {
                    if (mCompanyRates == null || mCompanyRates.Count <= 0) {
                        // An account with no linked rates shows the message once and stops,
                        // leaving the combo empty; applyRate then switches to custom pricing.
                        MessageBox.Show(this, "There are no rates linked to active company !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }

                    isInRates = false;
                    foreach (SdlAccount.AccountRateNames company in mCompanyRates) {
                        if (company.RateNameID == name.RateNameID) {
                            isInRates = true;
                            break;
                        }
                    }
                    // Rate names not linked to the account are skipped.
                    if (!isInRates) continue;
                }

                ci = new AppConfig.ComboBoxItem();
                ci.ID = name.RateNameID;
                ci.DisplayText = name.Name;
                this.comboBoxRate.Items.Add(ci);
                // If the remembered rate is not among the listed names, nothing is selected and
                // applyRate will treat the rate as custom.
                if (mRateNameID > 0) {
                    if (name.RateNameID == mRateNameID) this.comboBoxRate.SelectedItem = ci;
                } else if (name.RateNameID == SdlCache.DefaultRateNameID && SdlCache.DefaultRateNameID > 0 && mRateNameID <= 0) {
                    mRateNameID = ci.ID;
                    this.comboBoxRate.SelectedItem = ci;
                }
            }
            this.comboBoxRate.EndUpdate();
        }
        /// <summary>
        /// Tests the text box's current text.
        /// </summary>
        private bool IsGuest(TextBox pTextBox) {
            return IsGuest(pTextBox.Text);
        }
        /// <summary>
        /// A null, empty or whitespace-only value, or the literal "&lt;Guest&gt;", counts as guest;
        /// for example "  " is a guest, while a company name is not.
        /// </summary>
        private bool IsGuest(string pAccount) {
            if (pAccount == null || pAccount.Trim() == "" || pAccount == "<Guest>") return true; else return false;
        }
        #endregion

        #region Events
        /// <summary>
        /// Moves the departure date to arrival plus the chosen number of nights, for example 3
        /// nights from the 10th gives the 13th. allowEvents is cleared first so the departure
        /// handler does not run, then availability reloads.
        /// </summary>
        private void comboBoxNights_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.allowEvents) {
                this.allowEvents = false;
                dateTimePickerDepartureDate.Value = dateTimePickerArrivalDate.Value.AddDays(((AppConfig.ComboBoxItem)this.comboBoxNights.SelectedItem).ID);
                this.allowEvents = true;
                this.loadAvailableRooms();
            }
        }

        /// <summary>
        /// Keeps the stay length fixed when arrival moves, by resetting departure to arrival plus
        /// the selected number of nights.
        /// </summary>
        private void dateTimePickerArrivalDate_ValueChanged(object sender, EventArgs e) {
            if (this.allowEvents) {
                this.allowEvents = false;
                dateTimePickerDepartureDate.Value = dateTimePickerArrivalDate.Value.AddDays(((AppConfig.ComboBoxItem)this.comboBoxNights.SelectedItem).ID);
                this.allowEvents = true;
                this.loadAvailableRooms();
            }
        }

        /// <summary>
        /// A departure on or before arrival is reset to arrival plus the current nights. Any later
        /// departure sets the nights combo to the day difference, adding an item when none matches.
        /// For example, arrival on the 1st and departure 45 days later adds and selects "45".
        /// </summary>
        private void dateTimePickerDepartureDate_ValueChanged(object sender, EventArgs e) {
            if (this.allowEvents) {
                this.allowEvents = false;
                if (this.dateTimePickerDepartureDate.Value.Date <= this.dateTimePickerArrivalDate.Value.Date) this.dateTimePickerDepartureDate.Value = this.dateTimePickerArrivalDate.Value.AddDays(((AppConfig.ComboBoxItem)this.comboBoxNights.SelectedItem).ID);
                else {
                    bool found = false;
                    foreach (AppConfig.ComboBoxItem item in this.comboBoxNights.Items) {
                        // TimeSpan.Days counts whole days only, so part days from the time of day
                        // are dropped.
                        if (item.ID == (dateTimePickerDepartureDate.Value - dateTimePickerArrivalDate.Value).Days) {
                            this.comboBoxNights.SelectedItem = item;
                            found = true;
                            break;
                        }
                    }
                    if (!found) {
                        // Selecting the new item raises SelectedIndexChanged, but allowEvents is
                        // false, so no second reload happens.
                        this.comboBoxNights.BeginUpdate();
                        AppConfig.ComboBoxItem ci = new AppConfig.ComboBoxItem();
                        ci.ID = (this.dateTimePickerDepartureDate.Value - this.dateTimePickerArrivalDate.Value).Days;
                        ci.DisplayText = ((this.dateTimePickerDepartureDate.Value - this.dateTimePickerArrivalDate.Value).Days).ToString();
                        this.comboBoxNights.Items.Add(ci);
                        this.comboBoxNights.SelectedItem = ci;
                        this.comboBoxNights.EndUpdate();
                    }
                }
                // Events are restored before the reload so the rate and grid handlers behave
                // normally afterwards.
                this.allowEvents = true;
                this.loadAvailableRooms();
            }
        }

        private void buttonExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Calls updateTotals first so grid edits reach mAvailRooms. It then builds one
        /// SdlReservation per selected room with the dates, occupancy and per-day prices, and
        /// passes the first one plus the whole list to SulWordApplication to fill the
        /// "QuickQuote.doc" template. The quote title depends on whether more than one room is
        /// selected.
        /// </summary>
        private void buttonQuote_Click(object sender, EventArgs e) {
            this.updateTotals();
            SdlReservation res = null;
            SdlReservation thisRes = null;
            List<SdlReservation> reses = new List<SdlReservation>();
            foreach (RoomVals rv in this.mAvailRooms) {
                if (!rv.Selected) continue;
                thisRes = new SdlReservation();
                thisRes.VenueID = AppConfig.ActiveVenueID;
                thisRes.ProductID = rv.ProductID;
                thisRes.ProductTypeID = rv.ProductTypeID;
                thisRes.ProductTypeName = rv.ProductTypeName;
                thisRes.DateArrival = dateTimePickerArrivalDate.Value.Date;
                thisRes.DateDeparture = dateTimePickerDepartureDate.Value.Date;
                thisRes.Adults = (short)rv.Adults;
                thisRes.Child1 = (short)rv.Child1;
                thisRes.Child2 = (short)rv.Child2;
                thisRes.Child3 = (short)rv.Child3;
                thisRes.ReservationStatusID = 0;

                // With no named rate, every selected room carries the custom rate's per-day prices
                // and RateNameID -1.
                if (this.mRateNameID <= 0) {
                    thisRes.RateNameID = -1;
                    thisRes.PricePerDaySingle = mCustomRate.PricePerDaySingle;
                    thisRes.PricePerDaySharing = mCustomRate.PricePerdaySharing;
                    thisRes.PricePerDayExtraAdult = mCustomRate.PricePerDayExtraAdult;
                    thisRes.PricePerDayUnit = mCustomRate.PricePerDayUnit;
                    thisRes.PricePerDayChild1 = mCustomRate.PricePerDayChild1;
                    thisRes.PricePerDayChild2 = mCustomRate.PricePerDayChild2;
                    thisRes.PricePerDayChild3 = mCustomRate.PricePerDayChild3;
                } else {
                    // Prices start at zero, so a room with no matching rate entry is quoted at
                    // zero.
                    thisRes.PricePerDayUnit = 0;
                    thisRes.PricePerDaySingle = 0;
                    thisRes.PricePerDaySharing = 0;
                    thisRes.PricePerDayExtraAdult = 0;
                    thisRes.PricePerDayChild1 = 0;
                    thisRes.PricePerDayChild2 = 0;
                    thisRes.PricePerDayChild3 = 0;

                    // A missing values array is treated as empty. Entries are matched on ProductID
                    // here.
                    foreach (SdhRate.RateValues value in this.mRate.mRateVals ?? new SdhRate.RateValues[0]) {
                        if (value.mProductID != rv.ProductID) continue;
                        thisRes.RateNameID = value.mRateNameID;
                        switch (value.mRateType) {
                            case (byte)RateType.PERSON:
                                // Prices come only from the arrival day's slot: arrays are indexed
                                // by day of month minus one, so arrival on the 17th reads index
                                // 16.
                                thisRes.PricePerDaySingle = value.mSingle[dateTimePickerArrivalDate.Value.Day - 1];
                                thisRes.PricePerDaySharing = value.mSharing[dateTimePickerArrivalDate.Value.Day - 1];
                                thisRes.PricePerDayExtraAdult = value.mExtraAdult[dateTimePickerArrivalDate.Value.Day - 1];
                                thisRes.PricePerDayChild1 = value.mChild1[dateTimePickerArrivalDate.Value.Day - 1];
                                thisRes.PricePerDayChild2 = value.mChild2[dateTimePickerArrivalDate.Value.Day - 1];
                                thisRes.PricePerDayChild3 = value.mChild3[dateTimePickerArrivalDate.Value.Day - 1];
                                break;
                            // Per-person rates use one adult price for the single, sharing and
                            // extra-adult fields.
                            case (byte)RateType.PERSON_PP:
                                thisRes.PricePerDaySingle = value.mAdultpp[dateTimePickerArrivalDate.Value.Day - 1];
                                thisRes.PricePerDaySharing = value.mAdultpp[dateTimePickerArrivalDate.Value.Day - 1];
                                thisRes.PricePerDayExtraAdult = value.mAdultpp[dateTimePickerArrivalDate.Value.Day - 1];
                                thisRes.PricePerDayChild1 = value.mChild1pp[dateTimePickerArrivalDate.Value.Day - 1];
                                thisRes.PricePerDayChild2 = value.mChild2pp[dateTimePickerArrivalDate.Value.Day - 1];
                                thisRes.PricePerDayChild3 = value.mChild3pp[dateTimePickerArrivalDate.Value.Day - 1];
                                break;
                            // Unit rates fill only PricePerDayUnit and leave the person prices at
                            // zero.
                            case (byte)RateType.UNIT:
                                thisRes.PricePerDayUnit = value.mUnit[dateTimePickerArrivalDate.Value.Day - 1];
                                break;
                        }
                        // Only the first matching rate entry is used.
                        break;
                    }
                }
                reses.Add(thisRes);
            }

            // Nothing is generated unless at least one room is selected.
            if (reses.Count <= 0) {
                MessageBox.Show(this, "At least one room must be selected !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                res = reses[0];
                SulWordApplication wordApplication = new SulWordApplication(res, reses == null ? null : reses.ToArray(), null, reses == null ? false : true, true);
                wordApplication.GenerateDoc(false, "QuickQuote.doc", reses.Count > 1 ? "Guest Quote" : "Group Quote");
            }
        }

        /// <summary>
        /// Calls updateTotals first so grid edits reach mAvailRooms, then builds a ReservationInfo
        /// per selected room, asks for a contact, and opens SulNewReservationWizzard with the list,
        /// the dates and that contact. Prices follow the same rules as the quote, but named-rate
        /// entries are matched on product type rather than ProductID.
        /// </summary>
        private void buttonBook_Click(object sender, EventArgs e) {
            this.updateTotals();
            SulNewReservationWizzard.ReservationInfo ri = new SulNewReservationWizzard.ReservationInfo();
            ArrayList ris = new ArrayList();
            foreach (RoomVals rv in this.mAvailRooms) {
                if (!rv.Selected) continue;
                ri = new SulNewReservationWizzard.ReservationInfo();
                ri.Initialise();
                ri.VenueID = AppConfig.ActiveVenueID;
                ri.ProductID = rv.ProductID;
                ri.ProductTypeID = rv.ProductTypeID;
                // The wizard receives the product and type names joined with " - ".
                ri.ProductTypeName = rv.ProductName + " - " + rv.ProductTypeName;
                ri.DateArrival = dateTimePickerArrivalDate.Value.Date;
                ri.DateDeparture = dateTimePickerDepartureDate.Value.Date;
                ri.Adults = (short)rv.Adults;
                ri.Child1 = (short)rv.Child1;
                ri.Child2 = (short)rv.Child2;
                ri.Child3 = (short)rv.Child3;
                ri.ReservationStatusID = 0;
                // A guest booker is stored as "<Guest>"; the payer is always "<Guest>" here.
                if (!IsGuest(textBoxBookedBy.Text)) ri.BookedByName = textBoxBookedBy.Text; else ri.BookedByName = "<Guest>";
                ri.PayByName = "<Guest>";

                if (mRateNameID <= 0) {
                    ri.RateNameID = -1;
                    ri.PricePerDaySingle = mCustomRate.PricePerDaySingle;
                    ri.PricePerDaySharing = mCustomRate.PricePerdaySharing;
                    ri.PricePerDayExtraAdult = mCustomRate.PricePerDayExtraAdult;
                    ri.PricePerDayUnit = mCustomRate.PricePerDayUnit;
                    ri.PricePerDayChild1 = mCustomRate.PricePerDayChild1;
                    ri.PricePerDayChild2 = mCustomRate.PricePerDayChild2;
                    ri.PricePerDayChild3 = mCustomRate.PricePerDayChild3;
                } else {
                    ri.PricePerDayUnit = 0;
                    ri.PricePerDaySingle = 0;
                    ri.PricePerDaySharing = 0;
                    ri.PricePerDayExtraAdult = 0;
                    ri.PricePerDayChild1 = 0;
                    ri.PricePerDayChild2 = 0;
                    ri.PricePerDayChild3 = 0;

                    foreach (SdhRate.RateValues value in this.mRate.mRateVals ?? new SdhRate.RateValues[0]) {
                        // Only the first rate entry with the room's product type supplies prices,
                        // taken from the arrival day's slot.
                        if (value.mProductTypeID != rv.ProductTypeID) continue;
                        ri.RateNameID = value.mRateNameID;
                        switch (value.mRateType) {
                            case (byte)RateType.PERSON:
                                ri.PricePerDaySingle = value.mSingle[dateTimePickerArrivalDate.Value.Day - 1];
                                ri.PricePerDaySharing = value.mSharing[dateTimePickerArrivalDate.Value.Day - 1];
                                ri.PricePerDayExtraAdult = value.mExtraAdult[dateTimePickerArrivalDate.Value.Day - 1];
                                ri.PricePerDayChild1 = value.mChild1[dateTimePickerArrivalDate.Value.Day - 1];
                                ri.PricePerDayChild2 = value.mChild2[dateTimePickerArrivalDate.Value.Day - 1];
                                ri.PricePerDayChild3 = value.mChild3[dateTimePickerArrivalDate.Value.Day - 1];
                                break;
                            case (byte)RateType.PERSON_PP:
                                ri.PricePerDaySingle = value.mAdultpp[dateTimePickerArrivalDate.Value.Day - 1];
                                ri.PricePerDaySharing = value.mAdultpp[dateTimePickerArrivalDate.Value.Day - 1];
                                ri.PricePerDayExtraAdult = value.mAdultpp[dateTimePickerArrivalDate.Value.Day - 1];
                                ri.PricePerDayChild1 = value.mChild1pp[dateTimePickerArrivalDate.Value.Day - 1];
                                ri.PricePerDayChild2 = value.mChild2pp[dateTimePickerArrivalDate.Value.Day - 1];
                                ri.PricePerDayChild3 = value.mChild3pp[dateTimePickerArrivalDate.Value.Day - 1];
                                break;
                            case (byte)RateType.UNIT:
                                ri.PricePerDayUnit = value.mUnit[dateTimePickerArrivalDate.Value.Day - 1];
                                break;
                        }
                        break;
                    }
                }

                ris.Add(ri);
            }

            if (ris.Count <= 0) {
                MessageBox.Show(this, "At least one room must be selected !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                SulSearchContactForm scf = new SulSearchContactForm(-1, -1);
                scf.ShowDialog(this);
                // Only an Abort result counts as no contact; any other result opens the wizard
                // with scf.Contact.
                if (scf.DialogResult == DialogResult.Abort) {
                    MessageBox.Show(this, "A contact must be specified !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else {
                    SulNewReservationWizzard wiz = new SulNewReservationWizzard(ris, dateTimePickerArrivalDate.Value.Date, dateTimePickerDepartureDate.Value.Date, scf.Contact);
                    wiz.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Converts a grid cell to int, and any value Convert.ToInt32 rejects counts as 0: "3"
        /// gives 3, while DBNull or "abc" throw inside the try and give 0. A null cell also gives
        /// 0.
        /// </summary>
        private int getQTY(object gridVal) {
            int ret = 0;
            try {
                ret = Convert.ToInt32(gridVal);
            } catch { }
            return ret;
        }

        /// <summary>
        /// Guarded by allowEvents, so the selection made while the constructor fills the combo does
        /// not trigger a download; the first load calls applyRate itself.
        /// </summary>
        private void comboBoxRate_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.allowEvents) {
                this.applyRate();
                this.updateTotals();
            }
        }

        /// <summary>
        /// Sets mRateNameID and mRate from the rate combo. It does nothing while there are no
        /// rooms. An empty combo means custom pricing with no rate data; a missing selection or the
        /// Custom item (ID -1) switches to custom pricing and keeps mRate. A named rate is
        /// downloaded for the arrival month unless mRate already holds that rate for the same month
        /// and year.
        /// </summary>
        private void applyRate() {
            if (mAvailRooms == null) return;
               if (mAvailRooms.Count <= 0) return;
            if (this.comboBoxRate.Items == null || this.comboBoxRate.Items.Count <= 0) {
                this.mRate = null;
                this.mRateNameID = -1;
            }
            else if (this.comboBoxRate.SelectedItem == null || ((AppConfig.ComboBoxItem)this.comboBoxRate.SelectedItem).ID <= 0) this.mRateNameID = -1;
            else {
                // The cache test checks only the first rate entry's name, month and year. Changing
                // the arrival to another day in the same month reuses mRate without a download.
                if ((this.mRate != null && this.mRate.mRateVals != null && this.mRate.mRateVals.Length > 0 && this.mRate.mRateVals[0].mRateNameID == ((AppConfig.ComboBoxItem)this.comboBoxRate.SelectedItem).ID) && (this.dateTimePickerArrivalDate.Value.Month == this.mRate.mRateVals[0].mMonth && this.dateTimePickerArrivalDate.Value.Year == this.mRate.mRateVals[0].mYear)) {
                    this.Cursor = Cursors.Default;
                    return;
                }

                // Shows the wait cursor during the download.
                this.Cursor = Cursors.WaitCursor;
                SdhRate retRate = new SdhRate();
                byte[] ret = new byte[] { };
                // Rates are fetched per venue, channel, arrival month and year, and rate name, so
                // a stay that crosses a month end is still priced from the arrival month.
                if (AppConfig.LITE2WEB.DownloadVenueMonthRates(AppConfig.ActiveVenueID, AppConfig.ActiveChannel.ChannelID, this.dateTimePickerArrivalDate.Value.Month, this.dateTimePickerArrivalDate.Value.Year, ((AppConfig.ComboBoxItem)this.comboBoxRate.SelectedItem).ID,ref ret)) {
                    MemoryStream ms = new MemoryStream(ret);
                    BinaryFormatter bf1 = new BinaryFormatter();
                    bf1.Binder = new SdlDataBinder();
                    retRate = (SdhRate)bf1.Deserialize(ms);
                    ms.Close();
                }
               
                // A failed download still replaces mRate, with a freshly constructed SdhRate.
                this.mRate = retRate;
                this.mRateNameID = ((AppConfig.ComboBoxItem)this.comboBoxRate.SelectedItem).ID;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the grid into mAvailRooms and recomputes every price. In type view, the first Qty
        /// rooms of each type take that row's occupancy and are priced, while the rest are
        /// deselected with Total 0. In per-room view, each row updates the first room with its
        /// ProductID and prices it only when Selected is ticked. The grand total goes to
        /// textBoxTotal.
        /// </summary>
        private void updateTotals() {
            // Commits any pending cell edit in the current row so the typed values are in the
            // table before they are read. This needs the table style that packDataGrid installs.
            foreach (DataGridColumnStyle c in this.AvailDatagrid.TableStyles[0].GridColumnStyles) {
                this.AvailDatagrid.EndEdit(c, this.AvailDatagrid.CurrentRowIndex, false);
            }

            RoomVals tr = new RoomVals();
            decimal grandTotal = 0;

            int type, uqty, qty;
            decimal total;
            if (this.checkBoxIsType.Checked) {
                int i2 = 0;
                total = 0;
                for (int i1 = 0; i1 < mDataTable.Rows.Count; i1++) {
                    // ItemArray returns a copy, so the changed array must be assigned back to the
                    // row, as done below.
                    object[] arow = mDataTable.Rows[i1].ItemArray;
                    type = Convert.ToInt32(arow[0]);
                    qty = this.getQTY(arow[7]);
                    uqty = this.getQTY(arow[8]);
                    // Qty is clamped to Available; with Available 3 and Qty 5 typed in, three
                    // rooms are selected and 3 is written back.
                    if (uqty > qty) uqty = qty;

                    i2 = 0;
                    total = 0;
                    for (int i = 0; i < this.mAvailRooms.Count; i++) {
                        if (type == this.mAvailRooms[i].ProductTypeID) {
                            // RoomVals is a struct, so tr is a copy; the changes only take effect
                            // when stored back into mAvailRooms[i].
                            tr = this.mAvailRooms[i];
                            // i2 counts the rooms of this type selected so far. With Qty 2, the
                            // first two matching rooms are selected and priced, and the third is
                            // cleared.
                            if (i2 < uqty) {
                                tr.Selected = true;
                                tr.Adults = this.getQTY(arow[3]);
                                tr.Child1 = this.getQTY(arow[4]);
                                tr.Child2 = this.getQTY(arow[5]);
                                tr.Child3 = this.getQTY(arow[6]);
                                // getRoomPrice also writes the room's Total through the ref
                                // parameter.
                                total += this.getRoomPrice(ref tr);
                                i2++;
                            } else {
                                tr.Selected = false;
                                tr.Total = 0;
                            }
                            this.mAvailRooms[i] = tr;

                        }
                    }
                    grandTotal += total;
                    // Writes the clamped Qty and the type's summed price back into the row.
                    arow[8] = uqty;
                    arow[9] = SdlCache.CurrencySymbol + " " + total.ToString("0.00");
                    mDataTable.Rows[i1].ItemArray = arow;
                }
            } else {
                for (int i1 = 0; i1 < mDataTable.Rows.Count; i1++) {
                    object[] arow = mDataTable.Rows[i1].ItemArray;
                    type = Convert.ToInt32(arow[0]);
                    for (int i = 0; i < this.mAvailRooms.Count; i++) {
                        if (type == this.mAvailRooms[i].ProductID) {
                            tr = this.mAvailRooms[i];
                            tr.Adults = this.getQTY(arow[4]);
                            tr.Child1 = this.getQTY(arow[5]);
                            tr.Child2 = this.getQTY(arow[6]);
                            tr.Child3 = this.getQTY(arow[7]);
                            // A DBNull Selected cell counts as not selected.
                            if (arow[8] != DBNull.Value && Convert.ToBoolean(arow[8])) {
                                tr.Selected = true;
                                grandTotal += this.getRoomPrice(ref tr);
                            } else {
                                tr.Selected = false;
                                tr.Total = 0;
                            }
                            this.mAvailRooms[i] = tr;
                            arow[9] = SdlCache.CurrencySymbol + " " + tr.Total.ToString("0.00");
                            mDataTable.Rows[i1].ItemArray = arow;
                            // Only the first room with this ProductID takes the row's values.
                            break;
                        }
                    }
                }
            }

            this.textBoxTotal.Text = SdlCache.CurrencySymbol + " " + grandTotal.ToString("0.00");
        }

        /// <summary>
        /// Returns the price of one room for the whole stay and stores it in pVal.Total. The number
        /// of nights is the whole-day gap between the pickers. Named rates use the first entry with
        /// the room's product type, take the arrival day's slot and multiply by nights. Custom
        /// pricing uses mCustomRate. For example, sharing 500 with 2 adults plus one Child1 at 200
        /// for 3 nights gives (1000 + 200) × 3 = 3600.
        /// </summary>
        private decimal getRoomPrice(ref RoomVals pVal) {
            decimal retVal = 0;
            int numDays = (dateTimePickerDepartureDate.Value-dateTimePickerArrivalDate.Value).Days;
            if (this.mRateNameID > 0) {
                // Returns 0 when a named rate has no values, for instance after a failed download.
                if (mRate == null || mRate.mRateVals == null || mRate.mRateVals.Length <= 0) return 0;
                foreach (SdhRate.RateValues value in this.mRate.mRateVals) {
                    if (value.mProductTypeID != pVal.ProductTypeID) continue;
                    switch (value.mRateType) {
                        // One adult pays the single price, two pay twice the sharing price, more
                        // pay sharing times the number of adults, and zero adults adds nothing for
                        // adults; child prices are added per child.
                        case (byte)RateType.PERSON:
                            if (pVal.Adults == 1) retVal += value.mSingle[dateTimePickerArrivalDate.Value.Day - 1] * (decimal)numDays;
                            else if (pVal.Adults == 2) retVal += (value.mSharing[dateTimePickerArrivalDate.Value.Day - 1] * 2) * (decimal)numDays;
                            else if (pVal.Adults > 2) retVal += (value.mSharing[dateTimePickerArrivalDate.Value.Day - 1] * (decimal)pVal.Adults) * (decimal)numDays;

                            retVal += (value.mChild1[dateTimePickerArrivalDate.Value.Day - 1] * (decimal)pVal.Child1) * (decimal)numDays;
                            retVal += (value.mChild2[dateTimePickerArrivalDate.Value.Day - 1] * (decimal)pVal.Child2) * (decimal)numDays;
                            retVal += (value.mChild3[dateTimePickerArrivalDate.Value.Day - 1] * (decimal)pVal.Child3) * (decimal)numDays;
                            break;
                        // Per-person rates charge the adult price per adult and each child price
                        // per child, so 3 adults at 100 for 2 nights give 600.
                        case (byte)RateType.PERSON_PP:
                            retVal += (value.mAdultpp[dateTimePickerArrivalDate.Value.Day - 1] * (decimal)pVal.Adults) * (decimal)numDays;
                            retVal += (value.mChild1pp[dateTimePickerArrivalDate.Value.Day - 1] * (decimal)pVal.Child1) * (decimal)numDays;
                            retVal += (value.mChild2pp[dateTimePickerArrivalDate.Value.Day - 1] * (decimal)pVal.Child2) * (decimal)numDays;
                            retVal += (value.mChild3pp[dateTimePickerArrivalDate.Value.Day - 1] * (decimal)pVal.Child3) * (decimal)numDays;
                            break;
                        // Unit rates ignore occupancy: unit price times nights.
                        case (byte)RateType.UNIT:
                            retVal += value.mUnit[dateTimePickerArrivalDate.Value.Day - 1] * (decimal)numDays;
                            break;
                    }
                    // Stops after the first entry of the matching type; a type with no entry
                    // prices at 0.
                    break;
                }
            } else {
                // A positive custom unit price overrides all person prices, for example unit 800
                // for 2 nights gives 1600 whatever the occupancy.
                if (this.mCustomRate.PricePerDayUnit > 0) retVal = this.mCustomRate.PricePerDayUnit * (decimal)numDays;
                else {
                    // With custom prices, a single adult at 300 for 2 nights gives 600, and more
                    // than two adults are all charged the extra-adult price.
                    if (pVal.Adults == 1) retVal += mCustomRate.PricePerDaySingle * (decimal)numDays;
                    else if (pVal.Adults == 2) retVal += (mCustomRate.PricePerdaySharing * 2) * (decimal)numDays;
                    else if (pVal.Adults > 2) retVal += (mCustomRate.PricePerDayExtraAdult * (decimal)pVal.Adults) * (decimal)numDays;

                    retVal += (mCustomRate.PricePerDayChild1 * pVal.Child1) * (decimal)numDays;
                    retVal += (mCustomRate.PricePerDayChild2 * pVal.Child2) * (decimal)numDays;
                    retVal += (mCustomRate.PricePerDayChild3 * pVal.Child3) * (decimal)numDays;
                }
            }
            pVal.Total = retVal;
            return retVal;
        }

        /// <summary>
        /// Opens EditRate prefilled with the current custom prices; Cancel leaves everything
        /// unchanged. Otherwise it copies the prices, switches to custom pricing and selects a
        /// "Custom" combo item with ID -1, which applyRate treats as custom, and then recomputes
        /// totals.
        /// </summary>
        private void buttonCustom_Click(object sender, EventArgs e) {
            EditRate er = new EditRate(mCustomRate);
            er.ShowDialog(this);
            if (er.DialogResult == DialogResult.Cancel) return;
            this.mCustomRate = new RateVals();
            this.mRateNameID = -1;
            mCustomRate.PricePerDaySingle = er.RateVals.PricePerDaySingle;
            mCustomRate.PricePerdaySharing = er.RateVals.PricePerdaySharing;
            mCustomRate.PricePerDayExtraAdult = er.RateVals.PricePerDayExtraAdult;
            mCustomRate.PricePerDayUnit = er.RateVals.PricePerDayUnit;
            mCustomRate.PricePerDayChild1 = er.RateVals.PricePerDayChild1;
            mCustomRate.PricePerDayChild2 = er.RateVals.PricePerDayChild2;
            mCustomRate.PricePerDayChild3 = er.RateVals.PricePerDayChild3;

            AppConfig.ComboBoxItem cbi = new AppConfig.ComboBoxItem();
            cbi.ID = -1;
            cbi.DisplayText = "Custom";

            // Custom is added only when Items.Contains does not find it; PopulateRateCombobox
            // removes it again when the list is rebuilt.
            if (!this.comboBoxRate.Items.Contains(cbi)) this.comboBoxRate.Items.Add(cbi);
            this.comboBoxRate.SelectedItem = cbi;
            this.updateTotals();
        }

        /// <summary>
        /// In per-room view, a click on displayed column 7, the Selected checkbox, flips the row's
        /// Selected value in table column 8 and recomputes totals. The row number doubles as the
        /// table index, which holds because sorting is off.
        /// </summary>
        private void AvailDatagrid_Click(object sender, EventArgs e) {
            if (this.checkBoxIsType.Checked) return;
            DataGrid grid = (DataGrid)sender;
            // selecCol holds the clicked row number, not a column.
            int selecCol = grid.CurrentCell.RowNumber;
            if (grid.CurrentCell.ColumnNumber != 7) return; 

            object[] items = this.mDataTable.Rows[selecCol].ItemArray;

            // A DBNull Selected value becomes false instead of being toggled.
            if (this.mDataTable.Rows[selecCol].ItemArray[8] == DBNull.Value) {
                items[8] = false;
            } else if ((Boolean)this.mDataTable.Rows[selecCol].ItemArray[8] == true) {
                items[8] = false;
            } else if ((Boolean)this.mDataTable.Rows[selecCol].ItemArray[8] == false) {
                items[8] = true;
            } else {
                items[8] = this.mDataTable.Rows[selecCol].ItemArray[8];
            }

            this.mDataTable.Rows[selecCol].ItemArray = items;
            this.updateTotals();
        }

        /// <summary>
        /// Lets the user force a recalculation after typing occupancy or Qty values.
        /// </summary>
        private void buttonRefreshTotal_Click(object sender, EventArgs e) {
            this.updateTotals();
        }

        /// <summary>
        /// Marks the form as loaded so later empty reloads show their own message, and reports here
        /// if the first load found no rooms.
        /// </summary>
        private void QuickBook_Shown(object sender, EventArgs e) {
            this.mIsLoaded = true;
            if (this.mDataTable.Rows == null || this.mDataTable.Rows.Count <= 0) MessageBox.Show(this, "There are no available rooms for selected dates or rate !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Lets the user pick an account, copies its name and ID into the form, then reloads the
        /// rates linked to that account.
        /// </summary>
        private void buttonChange_Click(object sender, EventArgs e) {
            SulAccountsSelectForm af = new SulAccountsSelectForm(default(AccountType));
            af.ShowDialog(this);
            this.textBoxBookedBy.Text = af.AccountName;
            mAccountID = af.Row_AccountID;
            this.updateCompanyRates();
        }
        /// <summary>
        /// Fetches the rate names linked to the booked-by name for the active channel and venue; a
        /// failed call yields an empty list. It then zeroes the custom rate, rebuilds the rate
        /// combo, and reprices. If the list is empty for a non-guest, the combo empties, applyRate
        /// switches to custom pricing, and with the zeroed custom rate every total becomes 0.
        /// </summary>
        private void updateCompanyRates() {
            byte[] ret = null;
            MemoryStream ms = null;
            BinaryFormatter bf1 = null;

            // The account is identified by the text shown in textBoxBookedBy, not by mAccountID.
            if (AppConfig.LITE2WEB.GetAccountRateNamesForReser(this.textBoxBookedBy.Text, AppConfig.ActiveChannel.ChannelID, AppConfig.ActiveVenueID, AppConfig.ActiveChannel.IsLiteChannel, ref ret)) {
                ms = new MemoryStream(ret);
                bf1 = new BinaryFormatter();
                bf1.Binder = new SdlDataBinder();
                mCompanyRates = (List<SdlAccount.AccountRateNames>)bf1.Deserialize(ms);
                ms.Close();
            } else mCompanyRates = new List<SdlAccount.AccountRateNames>();

            this.mCustomRate = new RateVals();
            this.PopulateRateCombobox();
            this.applyRate();
            this.updateTotals();
        }

        /// <summary>
        /// Edits the current account; only an OK result updates the booked-by name, the ID and the
        /// company rates.
        /// </summary>
        private void buttonMore_Click(object sender, EventArgs e) {
            if (mAccountID > 0) {
                SulAccountForm af = new SulAccountForm(mAccountID);
                af.ShowDialog(this);
                if (af.DialogResult == DialogResult.OK) {
                    this.textBoxBookedBy.Text = af.AccountName;
                    this.mAccountID = af.Row_AccountID;
                    this.updateCompanyRates();
                }
            }
        }

        /// <summary>
        /// Creates a new account; on OK it becomes the booked-by account and its linked rates are
        /// loaded.
        /// </summary>
        private void buttonNewBookedBy_Click(object sender, EventArgs e) {
            SulAccountForm af = new SulAccountForm(default(AccountType));
            af.ShowDialog(this);
            if (af.DialogResult == DialogResult.OK) {
                this.textBoxBookedBy.Text = af.AccountName;
                this.mAccountID = af.Row_AccountID;
                this.updateCompanyRates();
            }
        }
        #endregion

        #region Structs
        /// <summary>
        /// One available room with its grid occupancy, selection and computed Total. As a struct it
        /// is copied on every read from mAvailRooms, so changes must be stored back.
        /// </summary>
        public struct RoomVals {
            public int RoomID;
            public int ProductID;
            public int ProductTypeID;
            public string ProductName;
            public string ProductTypeName;
            public string Description;
            public int Adults;
            public int Child1;
            public int Child2;
            public int Child3;
            public decimal Total;
            public bool Selected;
        }
        /// <summary>
        /// Per-day custom prices used when mRateNameID is not positive. A positive PricePerDayUnit
        /// overrides the person prices in getRoomPrice.
        /// </summary>
        public struct RateVals {
            public decimal PricePerDaySingle;
            public decimal PricePerdaySharing;
            public decimal PricePerDayExtraAdult;
            public decimal PricePerDayChild1;
            public decimal PricePerDayChild2;
            public decimal PricePerDayChild3;
            public decimal PricePerDayUnit;
        };
        #endregion
    }
}
