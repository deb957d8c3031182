/*
 * Lets the user pick a venue, a date range and which kinds of transactions to include, then builds
 * an Excel sheet of CRS transactions for that choice. The constructor fills the venue list from
 * SdlCache, and the date pickers' handlers keep the end date later than the start date. On
 * Generate, the header block and column formats are written first. getStatusWhereString then turns
 * the two check boxes into a filter that goes with the dates, venue id and channel id to a
 * LITE2WEB call. The bytes it returns are deserialized into a list, and each item becomes one
 * sheet row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuCRSReport;

namespace ElteZo
{
    public class SuhCRSTransactions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Current 1-based sheet row and column. GenerateButton_Click resets both to 1 and advances
        /// them as it writes.
        /// </summary>
        private int mCol = 1;
        private int mRow = 1;
        private DateTime mStartDate;
        private DateTime mEndDate;
        /// <summary>
        /// Holds the deserialized report rows. It is set to null at the start of each Generate
        /// click, so a failed fetch writes no rows left over from an earlier run.
        /// </summary>
        private System.Collections.ArrayList tranData = new System.Collections.ArrayList();

        #region Constructor/Destructor

        /// <summary>
        /// InitializeComponent has to run first because loadVenues fills comboBoxVenues, which
        /// InitializeComponent creates.
        /// </summary>
        public SuhCRSTransactions()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            loadVenues();
        }

        #endregion

        /// <summary>
        /// Sets the range from today to tomorrow, both at midnight.
        /// </summary>
        private void CRSTransactions_Load(object sender, System.EventArgs e)
        {
            StartdateTimePicker.Value = DateTime.Now.Date;
            endDateTimePicker.Value = StartdateTimePicker.Value.AddDays(1);
        }

        /// <summary>
        /// Combo box entry that pairs a venue id with its name. ToString returns the name, which is
        /// the text the combo box shows.
        /// </summary>
        private struct VenueInfo
        {
            public int VenuId;
            public string VenueName;

            public override string ToString()
            {
                return VenueName;
            }
        }

        /// <summary>
        /// Rebuilds the venue list: an "&lt; ALL &gt;" entry with id -1, selected by default, then
        /// one entry per cached venue in cache order. If SdlCache.Venues is null, the list is left
        /// empty.
        /// </summary>
        public void loadVenues()
        {
            comboBoxVenues.BeginUpdate();
            comboBoxVenues.Items.Clear();
            if (SdlCache.Venues != null)
            {
                // VenueInfo is a struct, so each Items.Add boxes a copy. Changing e afterwards
                // leaves the entries already added unchanged, which is why one variable can serve
                // for every venue.
                VenueInfo e;
                e.VenuId = -1;
                e.VenueName = "< ALL >";
                comboBoxVenues.Items.Add(e);
                comboBoxVenues.SelectedItem = e;
                for (int ctr = 0; ctr < SdlCache.Venues.Length; ctr++)
                {
                    e.VenuId = SdlCache.Venues[ctr].VenueID;
                    e.VenueName = SdlCache.Venues[ctr].Name;
                    comboBoxVenues.Items.Add(e);
                }
            }
            comboBoxVenues.EndUpdate();
        }

        /// <summary>
        /// Venue chosen on a Generate click. When nothing is selected it keeps its earlier value,
        /// and a never-assigned struct has VenuId 0.
        /// </summary>
        private VenueInfo venueItem;

        private void GenerateButton_Click(object sender, System.EventArgs e)
        {
            byte[] data = null;
            tranData = null;
            mStartDate = StartdateTimePicker.Value.Date;
            // Inclusive end of the range: the end day plus one day minus one second. For example,
            // an end date of the 5th gives the 5th at 23:59:59.
            mEndDate = endDateTimePicker.Value.Date.AddDays(1).AddSeconds(-1);
            if (comboBoxVenues.SelectedItem != null)
            {
                venueItem = (VenueInfo)comboBoxVenues.SelectedItem;
            }
            this.Cursor = Cursors.WaitCursor; // Waiting..
            SulExcelApplication _excel = new SulExcelApplication("CRS Transactions Report");
            // Row layout: rows 1 to 3 hold the venue name, the period and the generation time. Row
            // 4 stays blank, rows 5 and 6 hold the description, row 7 is blank and row 8 holds the
            // column headers.
            mRow = mCol = 1;

            _excel.setRowFontBold(mRow);
            _excel.setRowFontSize(mRow, 10);
            _excel.setCellValue(mRow, mCol, SdlDefault.AppConfig.ActiveVenue.Name);

            mRow++; mCol = 1;
            _excel.setRowFontBold(mRow);
            _excel.setCellValue(mRow, mCol, "CRS Transactions Details For Period " + StartdateTimePicker.Value.Date.ToShortDateString() + " to " + endDateTimePicker.Value.Date.ToShortDateString());

            mRow++;
            _excel.setRowFontBold(mRow);
            _excel.setCellValue(mRow, mCol, "Generated on " + DateTime.Now.ToString("dd/MM/yyyy  HH:mm:ss"));

            mRow++; 
            mRow++;mCol = 1;
            _excel.setRowFontBold(mRow);
            _excel.setRowFontSize(mRow, 10);
            _excel.setCellValue(mRow, mCol, "This report generates a list of all accomodation transactions for reservations created by external channels, where the effective date falls between the user specified period.");

            mRow ++; _excel.setRowFontBold(mRow);
            _excel.setRowFontSize(mRow, 10);
            _excel.setCellValue(mRow, mCol, "The option is given to include payments and extras created by these channels.");

            mRow++;
            mRow++; mCol = 1;
            _excel.setRowFontBold(mRow);
            _excel.setCellValue(mRow, mCol++, "Venue Name");
            _excel.setCellValue(mRow, mCol++, "CRS Folio");
            _excel.setCellValue(mRow, mCol++, "Description");
            _excel.setCellValue(mRow, mCol++, "Tax");
            _excel.setCellValue(mRow, mCol++, "Amount");
            _excel.setCellValue(mRow, mCol++, "Effective Date");
            _excel.setCellValue(mRow, mCol++, "Bank Date");
            _excel.setCellValue(mRow, mCol++, "Capture Date");
            // After the headers mRow is 9. The data loop increments before it writes, so the first
            // data row is 10 and row 9 stays blank. mCol restarts at 1 so the same eight columns
            // can be formatted in header order.
            mRow++; mCol = 1;

            _excel.setPageOrientation(true);

            // Column 1 is text, column 2 whole numbers, column 3 text, columns 4 and 5 currency,
            // and columns 6 to 8 dates.
            _excel.setColFormat(mCol, "@");
            _excel.setColFontSize(mCol, 10);
            _excel.setColAlignment(mCol, HorizontalAlignment.Left);
            _excel.setColWidth(mCol++, 25);

            _excel.setColFormat(mCol, "0");
            _excel.setColFontSize(mCol, 10);
            _excel.setColAlignment(mCol, HorizontalAlignment.Left);
            _excel.setColWidth(mCol++, 16);

            _excel.setColFormat(mCol, "@");
            _excel.setColFontSize(mCol, 10);
            _excel.setColAlignment(mCol, HorizontalAlignment.Left);
            _excel.setColWidth(mCol++, 50);

            _excel.setColFormat(mCol, _excel.getCurrencyFormat() );
            _excel.setColFontSize(mCol, 10);
            _excel.setColAlignment(mCol, HorizontalAlignment.Right);
            _excel.setColWidth(mCol++, 16);

            _excel.setColFormat(mCol, _excel.getCurrencyFormat());
            _excel.setColFontSize(mCol, 10);
            _excel.setColAlignment(mCol, HorizontalAlignment.Right);
            _excel.setColWidth(mCol++, 16);

            _excel.setColFormat(mCol, "dd/MM/yyyy");
            _excel.setColFontSize(mCol, 10);
            _excel.setColAlignment(mCol, HorizontalAlignment.Left);
            _excel.setColWidth(mCol++, 16);

            _excel.setColFormat(mCol, "dd/MM/yyyy");
            _excel.setColFontSize(mCol, 10);
            _excel.setColAlignment(mCol, HorizontalAlignment.Left);
            _excel.setColWidth(mCol++, 16);

            _excel.setColFormat(mCol, "dd/MM/yyyy");
            _excel.setColFontSize(mCol, 10);
            _excel.setColAlignment(mCol, HorizontalAlignment.Left);
            _excel.setColWidth(mCol++, 16);

            

            // Fetches rows for the chosen dates, the venue (-1 for all) and the configured
            // channel, filtered by getStatusWhereString. If the call returns false, tranData stays
            // null and the sheet is shown with headers only.
            if (SdlDefault.AppConfig.LITE2WEB.GetCRSTransReportData(StartdateTimePicker.Value.Date, endDateTimePicker.Value.Date, venueItem.VenuId, SdlDefault.AppConfig.ChannelID, getStatusWhereString(), ref data))
            {
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(data);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The binder is set before Deserialize so that it decides which types the stream's
                // type names map to.
                deserializer.Binder = new SdlDefault.SdlDataBinder();
                tranData = (System.Collections.ArrayList)deserializer.Deserialize(memoryStream);
            }
            if (tranData != null)
                foreach (SPMS2CRS.SdlTransaction.CRSreportInfo CRSData in tranData)
                {
                    mCol = 1; mRow++;
                    _excel.setCellValue(mRow, mCol++, SdlCache.GetVenueName(CRSData.VenueID) );
                    _excel.setCellValue(mRow, mCol++, CRSData.mRow_ReservationID);
                    _excel.setCellValue(mRow, mCol++, CRSData.mComments.ToString());
                    _excel.setCellValue(mRow, mCol++, CRSData.mTax);
                    _excel.setCellValue(mRow, mCol++, CRSData.mAmount);
                    _excel.setCellValue(mRow, mCol++, CRSData.mDateEffective);
                    _excel.setCellValue(mRow, mCol++, CRSData.mBankDate);
                    _excel.setCellValue(mRow, mCol++, CRSData.mDateCreated);
                }
            _excel.showExcel();
            this.Cursor = Cursors.Default; // Back to normal..
        }

        /// <summary>
        /// Moves the end date to one day after the start when the end is not already later. That
        /// change raises the end picker's handler, whose condition is then false, so the two
        /// handlers do not loop.
        /// </summary>
        private void StartdateTimePicker_ValueChanged_1(object sender, System.EventArgs e)
        {
            if (endDateTimePicker.Value <= StartdateTimePicker.Value)
                endDateTimePicker.Value = StartdateTimePicker.Value.AddDays(1);
        }

        /// <summary>
        /// Mirror of the start handler: moves the start date back to one day before the end.
        /// </summary>
        private void endDateTimePicker_ValueChanged_1(object sender, System.EventArgs e)
        {
            if (endDateTimePicker.Value <= StartdateTimePicker.Value)
                StartdateTimePicker.Value = endDateTimePicker.Value.AddDays(-1);
        }

        /// <summary>
        /// Builds a SQL fragment that begins with AND, so it can only follow an existing condition.
        /// Accommodation rows are always included, and each checked box ORs in one more kind inside
        /// the brackets. With both boxes checked the result is: AND (IsAccommodation=true OR
        /// PaymentTypeID is not null OR ProductID is not null).
        /// </summary>
        private string getStatusWhereString()
        {
            string where = " AND (SdTransactions.IsAccommodation=" + SPMS2CRS.SdlDB.SQLBoolean(true);
            if (checkBoxPayments.Checked)
                where += " OR SdTransactions.PaymentTypeID is not null";
            if (checkBoxOther.Checked)
                where += " OR SdTransactions.ProductID is not null";
            where += ")";
            return where;
        }

        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #region Dispose

        /// <summary>
        /// Disposes the designer's components container only on an explicit Dispose, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) 
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.Windows.Forms.DateTimePicker StartdateTimePicker;
        private System.Windows.Forms.Label ReportNameLabel;
        private System.Windows.Forms.Label StartDateLabel;
        private System.Windows.Forms.Label EndDateLabel;
        private System.Windows.Forms.DateTimePicker endDateTimePicker;
        private System.Windows.Forms.CheckBox checkBoxPayments;
        private System.Windows.Forms.CheckBox checkBoxOther;
        private System.Windows.Forms.Button GenerateButton;
        private System.Windows.Forms.Button CloseButton;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBoxVenues;
        private System.Windows.Forms.Label labelVenue;


        /// <summary>
        /// Creates, places and wires the controls. comboBoxVenues is a drop-down list, so only the
        /// entries added by loadVenues can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.StartdateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.ReportNameLabel = new System.Windows.Forms.Label();
            this.StartDateLabel = new System.Windows.Forms.Label();
            this.EndDateLabel = new System.Windows.Forms.Label();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.checkBoxPayments = new System.Windows.Forms.CheckBox();
            this.checkBoxOther = new System.Windows.Forms.CheckBox();
            this.GenerateButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.comboBoxVenues = new System.Windows.Forms.ComboBox();
            this.labelVenue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // StartdateTimePicker
            // 
            this.StartdateTimePicker.Location = new System.Drawing.Point(118, 88);
            this.StartdateTimePicker.Name = "StartdateTimePicker";
            this.StartdateTimePicker.Size = new System.Drawing.Size(154, 20);
            this.StartdateTimePicker.TabIndex = 0;
            // 
            // ReportNameLabel
            // 
            this.ReportNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ReportNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ReportNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReportNameLabel.Location = new System.Drawing.Point(11, 9);
            this.ReportNameLabel.Name = "ReportNameLabel";
            this.ReportNameLabel.Size = new System.Drawing.Size(261, 40);
            this.ReportNameLabel.TabIndex = 24;
            this.ReportNameLabel.Text = "CRS Transactions";
            this.ReportNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StartDateLabel
            // 
            this.StartDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StartDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.StartDateLabel.Location = new System.Drawing.Point(42, 90);
            this.StartDateLabel.Name = "StartDateLabel";
            this.StartDateLabel.Size = new System.Drawing.Size(70, 20);
            this.StartDateLabel.TabIndex = 25;
            this.StartDateLabel.Text = "Start Date :";
            this.StartDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EndDateLabel
            // 
            this.EndDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EndDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.EndDateLabel.Location = new System.Drawing.Point(42, 116);
            this.EndDateLabel.Name = "EndDateLabel";
            this.EndDateLabel.Size = new System.Drawing.Size(70, 20);
            this.EndDateLabel.TabIndex = 27;
            this.EndDateLabel.Text = "End Date :";
            this.EndDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.endDateTimePicker.Checked = false;
            this.endDateTimePicker.CustomFormat = "MMMM";
            this.endDateTimePicker.Location = new System.Drawing.Point(118, 114);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.Size = new System.Drawing.Size(154, 20);
            this.endDateTimePicker.TabIndex = 28;
            // 
            // checkBoxPayments
            // 
            this.checkBoxPayments.AutoSize = true;
            this.checkBoxPayments.Location = new System.Drawing.Point(162, 140);
            this.checkBoxPayments.Name = "checkBoxPayments";
            this.checkBoxPayments.Size = new System.Drawing.Size(110, 17);
            this.checkBoxPayments.TabIndex = 31;
            this.checkBoxPayments.Text = "Include Payments";
            this.checkBoxPayments.UseVisualStyleBackColor = true;
            // 
            // checkBoxOther
            // 
            this.checkBoxOther.AutoSize = true;
            this.checkBoxOther.Location = new System.Drawing.Point(162, 163);
            this.checkBoxOther.Name = "checkBoxOther";
            this.checkBoxOther.Size = new System.Drawing.Size(93, 17);
            this.checkBoxOther.TabIndex = 32;
            this.checkBoxOther.Text = "Include Extras";
            this.checkBoxOther.UseVisualStyleBackColor = true;
            // 
            // GenerateButton
            // 
            this.GenerateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.GenerateButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GenerateButton.Location = new System.Drawing.Point(106, 191);
            this.GenerateButton.Name = "GenerateButton";
            this.GenerateButton.Size = new System.Drawing.Size(80, 25);
            this.GenerateButton.TabIndex = 33;
            this.GenerateButton.Text = "Generate";
            this.GenerateButton.Click += new System.EventHandler(this.GenerateButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CloseButton.Location = new System.Drawing.Point(192, 191);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(80, 25);
            this.CloseButton.TabIndex = 34;
            this.CloseButton.Text = "Close";
            // 
            // comboBoxVenues
            // 
            this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVenues.FormattingEnabled = true;
            this.comboBoxVenues.Location = new System.Drawing.Point(118, 61);
            this.comboBoxVenues.Name = "comboBoxVenues";
            this.comboBoxVenues.Size = new System.Drawing.Size(154, 21);
            this.comboBoxVenues.TabIndex = 280;
            // 
            // labelVenue
            // 
            this.labelVenue.AutoSize = true;
            this.labelVenue.Location = new System.Drawing.Point(68, 69);
            this.labelVenue.Name = "labelVenue";
            this.labelVenue.Size = new System.Drawing.Size(44, 13);
            this.labelVenue.TabIndex = 281;
            this.labelVenue.Text = "Venue :";
            // 
            // SuhCRSTransactions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 228);
            this.Controls.Add(this.labelVenue);
            this.Controls.Add(this.comboBoxVenues);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.GenerateButton);
            this.Controls.Add(this.checkBoxOther);
            this.Controls.Add(this.checkBoxPayments);
            this.Controls.Add(this.endDateTimePicker);
            this.Controls.Add(this.EndDateLabel);
            this.Controls.Add(this.StartDateLabel);
            this.Controls.Add(this.ReportNameLabel);
            this.Controls.Add(this.StartdateTimePicker);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SuhCRSTransactions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CRS Transactions Report";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
