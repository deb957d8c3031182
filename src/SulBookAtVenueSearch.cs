/*
 * A dialog that finds venues with availability between two dates, filtered by country, province,
 * city and venue type, and then opens a booking page or website for one of them. The constructor
 * fills the country list from SdlCache and selects the default country. That selection fires the
 * country handler, which fills either provinces or cities, and picking a province in turn refills
 * the city list. Search downloads a byte array, binary-deserializes it into venues and adds one
 * row each, keeping the venue ID in the row's Tag. Book and Open Website are enabled only while
 * one row is selected, and both read the focused row's sub-items by fixed column position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElteZo
{
    public class SulBookAtVenueSearch : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePickerArrival;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerDeparture;
        private System.Windows.Forms.Button buttonSearchVenues;
        private System.Windows.Forms.Button buttonBookVenue;
        private System.Windows.Forms.ListView listViewVenues;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderSingles;
        private System.Windows.Forms.ColumnHeader columnHeaderSharing;
        private System.Windows.Forms.ComboBox CountrycomboBox;
        private System.Windows.Forms.ComboBox ProvincecomboBox;
        private System.Windows.Forms.ComboBox CitycomboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label ProvLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ColumnHeader columnHeaderProvince;
        private System.Windows.Forms.ColumnHeader columnHeaderCity;
        private System.Windows.Forms.Button buttonWebsite;
        private System.Windows.Forms.ColumnHeader columnHeaderWebsite;
        private System.Windows.Forms.Label labelVenueType;
        private System.Windows.Forms.ComboBox comboBoxVenueType;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// InitializeComponent must run first, so the combo boxes exist and their event handlers
        /// are attached before initAddressSearch selects a country.
        /// </summary>
        public SulBookAtVenueSearch()
        {
            InitializeComponent();

            initAddressSearch();
            // Index 0 is "Undefined", which loadVenues turns into an empty venue-type filter.
            comboBoxVenueType.SelectedIndex = 0;
            // Starts with departure one day after arrival, the same gap the CloseUp handlers
            // enforce.
            dateTimePickerArrival.Value = DateTime.Today.Date;
            dateTimePickerDeparture.Value = DateTime.Today.AddDays(1).Date;
        }

        /// <summary>
        /// Countries are bound as a data source, matched by ID and shown by Name. The province and
        /// city boxes get no data source here; they are filled item by item in the selection
        /// handlers and match and show by Name.
        /// </summary>
        private void initAddressSearch()
        {
            this.CountrycomboBox.DataSource = SdlCache.Countries;
            this.CountrycomboBox.ValueMember = "ID";
            this.CountrycomboBox.DisplayMember = "Name";
            this.ProvincecomboBox.ValueMember = "Name";
            this.ProvincecomboBox.DisplayMember = "Name";
            this.CitycomboBox.ValueMember = "Name";
            this.CitycomboBox.DisplayMember = "Name";

            // Setting the selected value by ID changes the selected index, which runs
            // comboBoxCountry_SelectedIndexChanged and fills the province or city list.
            this.CountrycomboBox.SelectedValue = SdlCache.GetCountryID(SdlCache.DefaultCountry);
            this.ProvincecomboBox.Text = "";
            this.CitycomboBox.Text = "";


        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerArrival = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerDeparture = new System.Windows.Forms.DateTimePicker();
            this.buttonSearchVenues = new System.Windows.Forms.Button();
            this.buttonBookVenue = new System.Windows.Forms.Button();
            this.listViewVenues = new System.Windows.Forms.ListView();
            this.columnHeaderProvince = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCity = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSingles = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSharing = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderWebsite = new System.Windows.Forms.ColumnHeader();
            this.buttonClose = new System.Windows.Forms.Button();
            this.CountrycomboBox = new System.Windows.Forms.ComboBox();
            this.ProvincecomboBox = new System.Windows.Forms.ComboBox();
            this.CitycomboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ProvLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonWebsite = new System.Windows.Forms.Button();
            this.labelVenueType = new System.Windows.Forms.Label();
            this.comboBoxVenueType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Arrival Date :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePickerArrival
            // 
            this.dateTimePickerArrival.Location = new System.Drawing.Point(104, 12);
            this.dateTimePickerArrival.Name = "dateTimePickerArrival";
            this.dateTimePickerArrival.Size = new System.Drawing.Size(140, 20);
            this.dateTimePickerArrival.TabIndex = 0;
            this.dateTimePickerArrival.CloseUp += new System.EventHandler(this.dateTimePickerArrival_CloseUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Departure Date :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePickerDeparture
            // 
            this.dateTimePickerDeparture.Location = new System.Drawing.Point(104, 38);
            this.dateTimePickerDeparture.Name = "dateTimePickerDeparture";
            this.dateTimePickerDeparture.Size = new System.Drawing.Size(140, 20);
            this.dateTimePickerDeparture.TabIndex = 1;
            this.dateTimePickerDeparture.CloseUp += new System.EventHandler(this.dateTimePickerDeparture_CloseUp);
            // 
            // buttonSearchVenues
            // 
            this.buttonSearchVenues.Location = new System.Drawing.Point(618, 65);
            this.buttonSearchVenues.Name = "buttonSearchVenues";
            this.buttonSearchVenues.Size = new System.Drawing.Size(80, 25);
            this.buttonSearchVenues.TabIndex = 6;
            this.buttonSearchVenues.Text = "Search";
            this.buttonSearchVenues.UseVisualStyleBackColor = true;
            this.buttonSearchVenues.Click += new System.EventHandler(this.buttonSearchVenues_Click);
            // 
            // buttonBookVenue
            // 
            this.buttonBookVenue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBookVenue.Enabled = false;
            this.buttonBookVenue.Location = new System.Drawing.Point(425, 425);
            this.buttonBookVenue.Name = "buttonBookVenue";
            this.buttonBookVenue.Size = new System.Drawing.Size(80, 25);
            this.buttonBookVenue.TabIndex = 8;
            this.buttonBookVenue.Text = "Book";
            this.buttonBookVenue.UseVisualStyleBackColor = true;
            this.buttonBookVenue.Click += new System.EventHandler(this.buttonBookVenue_Click);
            // 
            // listViewVenues
            // 
            this.listViewVenues.AllowColumnReorder = true;
            this.listViewVenues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewVenues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderProvince,
            this.columnHeaderCity,
            this.columnHeaderName,
            this.columnHeaderType,
            this.columnHeaderSingles,
            this.columnHeaderSharing,
            this.columnHeaderWebsite});
            this.listViewVenues.FullRowSelect = true;
            this.listViewVenues.GridLines = true;
            this.listViewVenues.Location = new System.Drawing.Point(12, 96);
            this.listViewVenues.MultiSelect = false;
            this.listViewVenues.Name = "listViewVenues";
            this.listViewVenues.Size = new System.Drawing.Size(685, 323);
            this.listViewVenues.TabIndex = 7;
            this.listViewVenues.UseCompatibleStateImageBehavior = false;
            this.listViewVenues.View = System.Windows.Forms.View.Details;
            this.listViewVenues.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewVenues_ColumnClick);
            this.listViewVenues.SelectedIndexChanged += new System.EventHandler(this.listViewVenues_SelectedIndexChanged);
            this.listViewVenues.DoubleClick += new System.EventHandler(this.listViewVenues_DoubleClick);
            // 
            // columnHeaderProvince
            // 
            this.columnHeaderProvince.Text = "Province";
            this.columnHeaderProvince.Width = 90;
            // 
            // columnHeaderCity
            // 
            this.columnHeaderCity.Text = "City / Town";
            this.columnHeaderCity.Width = 90;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Venue Name";
            this.columnHeaderName.Width = 226;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "Venue Type";
            this.columnHeaderType.Width = 90;
            // 
            // columnHeaderSingles
            // 
            this.columnHeaderSingles.Text = "Singles From";
            this.columnHeaderSingles.Width = 90;
            // 
            // columnHeaderSharing
            // 
            this.columnHeaderSharing.Text = "Sharing From";
            this.columnHeaderSharing.Width = 90;
            // 
            // columnHeaderWebsite
            // 
            this.columnHeaderWebsite.Text = "Website";
            this.columnHeaderWebsite.Width = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(617, 425);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // CountrycomboBox
            // 
            this.CountrycomboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.CountrycomboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CountrycomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CountrycomboBox.Location = new System.Drawing.Point(559, 12);
            this.CountrycomboBox.Name = "CountrycomboBox";
            this.CountrycomboBox.Size = new System.Drawing.Size(140, 21);
            this.CountrycomboBox.TabIndex = 4;
            this.CountrycomboBox.SelectedIndexChanged += new System.EventHandler(this.comboBoxCountry_SelectedIndexChanged);
            // 
            // ProvincecomboBox
            // 
            this.ProvincecomboBox.FormattingEnabled = true;
            this.ProvincecomboBox.Location = new System.Drawing.Point(324, 11);
            this.ProvincecomboBox.Name = "ProvincecomboBox";
            this.ProvincecomboBox.Size = new System.Drawing.Size(140, 21);
            this.ProvincecomboBox.TabIndex = 2;
            this.ProvincecomboBox.SelectedIndexChanged += new System.EventHandler(this.ProvincecomboBox_SelectedIndexChanged);
            // 
            // CitycomboBox
            // 
            this.CitycomboBox.FormattingEnabled = true;
            this.CitycomboBox.Location = new System.Drawing.Point(324, 37);
            this.CitycomboBox.Name = "CitycomboBox";
            this.CitycomboBox.Size = new System.Drawing.Size(140, 21);
            this.CitycomboBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(470, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 26;
            this.label3.Text = "Country :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProvLabel
            // 
            this.ProvLabel.AutoSize = true;
            this.ProvLabel.Location = new System.Drawing.Point(250, 15);
            this.ProvLabel.Name = "ProvLabel";
            this.ProvLabel.Size = new System.Drawing.Size(55, 13);
            this.ProvLabel.TabIndex = 27;
            this.ProvLabel.Text = "Province :";
            this.ProvLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(250, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "City / Town :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonWebsite
            // 
            this.buttonWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWebsite.Enabled = false;
            this.buttonWebsite.Location = new System.Drawing.Point(511, 425);
            this.buttonWebsite.Name = "buttonWebsite";
            this.buttonWebsite.Size = new System.Drawing.Size(100, 25);
            this.buttonWebsite.TabIndex = 9;
            this.buttonWebsite.Text = "Open Website";
            this.buttonWebsite.UseVisualStyleBackColor = true;
            this.buttonWebsite.Click += new System.EventHandler(this.buttonWebsite_Click);
            // 
            // labelVenueType
            // 
            this.labelVenueType.AutoSize = true;
            this.labelVenueType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelVenueType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVenueType.Location = new System.Drawing.Point(470, 41);
            this.labelVenueType.Name = "labelVenueType";
            this.labelVenueType.Size = new System.Drawing.Size(83, 13);
            this.labelVenueType.TabIndex = 181;
            this.labelVenueType.Text = "Type of Venue :";
            this.labelVenueType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxVenueType
            // 
            this.comboBoxVenueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVenueType.FormattingEnabled = true;
            this.comboBoxVenueType.Items.AddRange(new object[] {
            "Undefined",
            "Activities",
            "B&B",
            "Guest House",
            "Game Lodge",
            "Boutique Hotel",
            "Hotel",
            "Backpacker",
            "Caravan Park",
            "Self Catering",
            "Resort"});
            this.comboBoxVenueType.Location = new System.Drawing.Point(559, 38);
            this.comboBoxVenueType.Name = "comboBoxVenueType";
            this.comboBoxVenueType.Size = new System.Drawing.Size(139, 21);
            this.comboBoxVenueType.TabIndex = 5;
            // 
            // SulBookAtVenueSearch
            // 
            this.ClientSize = new System.Drawing.Size(709, 462);
            this.Controls.Add(this.labelVenueType);
            this.Controls.Add(this.comboBoxVenueType);
            this.Controls.Add(this.buttonWebsite);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ProvLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CitycomboBox);
            this.Controls.Add(this.ProvincecomboBox);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.CountrycomboBox);
            this.Controls.Add(this.listViewVenues);
            this.Controls.Add(this.dateTimePickerDeparture);
            this.Controls.Add(this.buttonBookVenue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePickerArrival);
            this.Controls.Add(this.buttonSearchVenues);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SulBookAtVenueSearch";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Book At Other Venue";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void buttonSearchVenues_Click(object sender, System.EventArgs e)
        {
            loadVenues();
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void listViewVenues_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // MultiSelect is off, so a count of one is the normal state whenever any row is
            // selected; zero disables both buttons.
            doEnable(listViewVenues.SelectedItems.Count == 1);
        }

        private void buttonBookVenue_Click(object sender, System.EventArgs e)
        {
            bookVenue();
        }

        private void listViewVenues_DoubleClick(object sender, System.EventArgs e)
        {
            bookVenue();
        }

        /// <summary>
        /// Shared by the Book button and a double-click. Each call opens a new non-modal window and
        /// passes the picker values, times included.
        /// </summary>
        private void bookVenue()
        {

            if (listViewVenues.SelectedItems.Count == 1)
            {
                int VenueID = (int)listViewVenues.FocusedItem.Tag;
                // Sub-item 3 is the Venue Type column. Any type other than "Activities" opens the
                // book-now page; "Activities" opens the activities page.
                String VenueType = listViewVenues.FocusedItem.SubItems[3].Text;
                SulBookAtVenue book = new SulBookAtVenue(VenueID, dateTimePickerArrival.Value, dateTimePickerDeparture.Value, (VenueType != "Activities"));
                book.Show();
            }
        }


        /// <summary>
        /// Columns 4 and 5 are the Singles From and Sharing From prices, and
        /// SdlDefault.SulListViewSorterClass sorts them as INTEGER. All other columns sort as
        /// strings.
        /// </summary>
        private void listViewVenues_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            SdlDefault.SulListViewSorterClass.dataType type = SdlDefault.SulListViewSorterClass.dataType.STRING;

            if (e.Column == 4 || e.Column == 5)
                type = SdlDefault.SulListViewSorterClass.dataType.INTEGER;

            SdlDefault.SulListViewSorterClass.SortListView(
                (System.Windows.Forms.ListView)sender,
                e.Column,
                type);
        }

        /// <summary>
        /// Keeps departure strictly after arrival by moving departure forward. For example, picking
        /// arrival on day 10 while departure is day 8 sets departure to day 11. This runs only when
        /// the drop-down calendar closes.
        /// </summary>
        private void dateTimePickerArrival_CloseUp(object sender, System.EventArgs e)
        {
            if (dateTimePickerArrival.Value.Date >= dateTimePickerDeparture.Value.Date)
            {
                dateTimePickerDeparture.Value = dateTimePickerArrival.Value.Date.AddDays(1);
            }
        }

        /// <summary>
        /// The mirror of the arrival rule: departure on or before arrival moves arrival back. For
        /// example, departure day 4 with arrival day 6 sets arrival to day 3.
        /// </summary>
        private void dateTimePickerDeparture_CloseUp(object sender, System.EventArgs e)
        {
            if (dateTimePickerArrival.Value.Date >= dateTimePickerDeparture.Value.Date)
            {
                dateTimePickerArrival.Value = dateTimePickerDeparture.Value.Date.AddDays(-1);
            }
        }

        /// <summary>
        /// Clears the list first, so the buttons are disabled to match the now-empty selection.
        /// BeginUpdate holds back redrawing until EndUpdate, which runs on both the success and
        /// failure paths.
        /// </summary>
        private void loadVenues()
        {
            doEnable(false);

            listViewVenues.BeginUpdate();
            listViewVenues.Items.Clear();

            SulWaitDiag waiter = new SulWaitDiag("Loading Venues", "Loading");


            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                ListViewItem item;
                byte[] byteArray = null;
                System.IO.MemoryStream stream = null;
                SPMS2CRS.SdlVenues.AvailVenue[] availVenues = null;
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter
                  formatter = null;

                // The country combo box is bound with ValueMember "ID", so the selected value is
                // the country ID. Province and city are sent as free text, so a name the user
                // typed but that is not listed is passed through as is.
                int countryID = Convert.ToInt32(CountrycomboBox.SelectedValue);
                string province=this.ProvincecomboBox.Text;
                string city=this.CitycomboBox.Text;
                string venueType = comboBoxVenueType.SelectedIndex > 0 ? comboBoxVenueType.SelectedItem.ToString() : "";
               
                // When the download returns false, nothing is added and the list stays empty.
                if(SdlDefault.AppConfig.PMS2WEB.DownloadAvailableVenues(dateTimePickerArrival.Value, dateTimePickerDeparture.Value, countryID, province, city, venueType, ref byteArray))
                {
                    stream = new System.IO.MemoryStream(byteArray);
                    formatter = new
                      System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // Deserialization goes through the binder from SdlDefault, which decides how
                    // type names in the stream map to types.
                    formatter.Binder = new SdlDefault.SdlDataBinder();
                    
                    availVenues = (SPMS2CRS.SdlVenues.AvailVenue[])formatter.Deserialize(stream);
                    stream.Close();
                    if (availVenues != null)
                    {
                        foreach (SPMS2CRS.SdlVenues.AvailVenue venue in availVenues)
                        {
                            // The sub-item order must match the column headers. bookVenue reads
                            // index 3, the website button reads index 6, and sorting treats 4 and
                            // 5 as numbers.
                            item = new ListViewItem(venue.Province);
                            item.SubItems.Add(venue.City);
                            item.SubItems.Add(venue.Name);
                            item.SubItems.Add(venue.VenueType);
                            // Prices are shown with two decimals, for example 450 becomes
                            // "450.00".
                            item.SubItems.Add(venue.SinglesFrom.ToString("0.00"));
                            item.SubItems.Add(venue.SharingFrom.ToString("0.00"));
                            // The Website column has width 0 and is never seen, but it holds the
                            // address the Open Website button uses.
                            item.SubItems.Add(venue.Website);
                            item.Tag = venue.VenueID;
                            listViewVenues.Items.Add(item);
                        }
                    }
                }
            }
            catch
            {
                // Errors from the download or deserialization are swallowed. Execution then
                // continues below, so EndUpdate still runs and any rows added before the error
                // stay in the list.
                waiter.kill();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

            listViewVenues.EndUpdate();
            waiter.kill();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Resets the province label, the province and city text, and both item lists before
        /// refilling them from the newly selected country's data.
        /// </summary>
        private void comboBoxCountry_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            ProvLabel.Text = "";
            ProvincecomboBox.Text = "";
            CitycomboBox.Text = "";
            ProvincecomboBox.Items.Clear();
            CitycomboBox.Items.Clear();

            SPMS2CRS.SdlCountry country = null;
            try
            {
                // If the cast fails, the handler restores the cursor and returns, leaving the
                // province and city lists empty.
                country = (SPMS2CRS.SdlCountry)CountrycomboBox.SelectedItem;
            }
            catch
            {
                Cursor = Cursors.Default;
                return;
            }
            string provName = ProvincecomboBox.Text;
            string cityName = CitycomboBox.Text;
            if (country != null)
            {
                // Countries with divisions get division objects in the province box, and their
                // cities are filled later by the province handler. Countries without divisions get
                // city names directly in the city box.
                if (country.HasDivisions)
                {
                    if (country.ProvinceStateString != "")
                    {
                        // The province label takes the country's own term, with " :" added, and
                        // stays blank when that term is an empty string.
                        ProvLabel.Text = country.ProvinceStateString + " :";
                    }
                    foreach (SPMS2CRS.SdlDivision div in country.Divisions)
                    {
                        ProvincecomboBox.Items.Add(div);
                    }
                    ProvincecomboBox.SelectedIndex = ProvincecomboBox.FindStringExact(provName);
                    if (ProvincecomboBox.SelectedIndex == -1 && !string.IsNullOrEmpty(provName))
                    {
                        // A name not in the list is wrapped in a new SdlDivision with only Name
                        // set, so it can be selected like a listed province.
                        SPMS2CRS.SdlDivision newProv = new SPMS2CRS.SdlDivision();
                        newProv.Name = provName;
                        ProvincecomboBox.Items.Add(newProv);
                        ProvincecomboBox.SelectedIndex = ProvincecomboBox.FindStringExact(provName);
                    }

                }
                else
                {
                    if (country.Cities != null)
                    {
                        foreach (SPMS2CRS.SdlCity city in country.Cities)
                        {
                            CitycomboBox.Items.Add(city.Name);
                        }
                        CitycomboBox.SelectedIndex = CitycomboBox.FindStringExact(cityName);
                    }
                }

                if (CitycomboBox.SelectedIndex == -1)
                {
                    if (!string.IsNullOrEmpty(cityName))
                    {   // Allow user to type in unlisted city.
                        CitycomboBox.Items.Add(cityName);
                        CitycomboBox.SelectedIndex = CitycomboBox.FindStringExact(cityName);
                    }
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Lists only the cities of the selected province. It finds the owning country by a linear
        /// scan of SdlCache.Countries on CountryID, then keeps the cities whose ProvinceID equals
        /// the province's ID.
        /// </summary>
        private void ProvincecomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            CitycomboBox.Text = "";
            string cityName = CitycomboBox.Text;

            SPMS2CRS.SdlDivision prov = null;
            try
            {
                // The province box can also hold items that are not SdlDivision objects. In that
                // case the cast throws, and the handler restores the cursor and returns.
                prov = (SPMS2CRS.SdlDivision)ProvincecomboBox.SelectedItem;
            }
            catch
            {
                Cursor = Cursors.Default;
                return;
            }

            if (prov != null)
            {
                SPMS2CRS.SdlCountry country = null;
                foreach (SPMS2CRS.SdlCountry cou in SdlCache.Countries)
                {
                    if (cou.ID == prov.CountryID)
                    {
                        country = cou;
                        break;
                    }
                }

                if (country.Cities != null)
                {
                    // The old city items are removed only when the country has a city list;
                    // otherwise the previous entries remain.
                    CitycomboBox.Items.Clear();
                    foreach (SPMS2CRS.SdlCity city in country.Cities)
                    {
                        if (city.ProvinceID == prov.ID)
                            CitycomboBox.Items.Add(city.Name);
                    }
                    CitycomboBox.SelectedIndex = CitycomboBox.FindStringExact(cityName);
                }
            }

            if (CitycomboBox.SelectedIndex == -1)
            {
                if (!string.IsNullOrEmpty(cityName))
                {   // Allow user to type in unlisted city.
                    CitycomboBox.Items.Add(cityName);
                    CitycomboBox.SelectedIndex = CitycomboBox.FindStringExact(cityName);
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Book and Open Website both need one venue row, so they are always switched together.
        /// </summary>
        private void doEnable(bool pEnabled)
        {
            buttonBookVenue.Enabled = pEnabled;
            buttonWebsite.Enabled = pEnabled;
        }

        private void buttonWebsite_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no single selection, the same "No website specified" message is shown as
                // for a row without a website.
                if (!(listViewVenues.SelectedItems.Count == 1))
                {
                    MessageBox.Show(this, "No website specified !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                String website = listViewVenues.FocusedItem.SubItems[6].Text;
                if (String.IsNullOrEmpty(website))
                {
                    MessageBox.Show(this, "No website specified !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!website.StartsWith("http://"))
                    website = "http://" + website;
                System.Diagnostics.Process.Start(website);
            }
            catch
            {
            }
        }
    }
}
