/*
 * Shows a dialog that builds a reservation report as a spreadsheet for a chosen date range, venue,
 * booking account, international tour operator and set of reservation statuses. The constructor
 * fills the venue list from SdlCache.Venues. It then loads every account through LITE2WEB,
 * deserializes them and splits them between the booked-by list and the tour operator list. The two
 * date pickers push each other so the start never falls after the end. Generate writes header and
 * heading rows, then passes the dates, venue and a filter fragment from getStatusWhereString to
 * GetReservationReportData. It deserializes the returned rows, writes one line per reservation and
 * ends with a totals line. The sentinel ids -1 (all) and -2 (guest) set by the combo loaders are
 * read back by the header, column and filter logic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SPMS2CRS;
using System.Collections;
using System.IO;

namespace ElteZo
{
    public class SulReservationReport : Form
    {
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
		private System.Windows.Forms.Button buttonGenerate;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.ComboBox comboBoxVenues;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Each status check box starts checked; unchecking one makes getStatusWhereString exclude
		/// the matching reservation status ID from the report query.
		/// </summary>
		private System.Windows.Forms.CheckBox CheckedOutCheckBox;
		private System.Windows.Forms.CheckBox ActiveOutCheckBox;
		private System.Windows.Forms.CheckBox InhouseCheckBox;
		private System.Windows.Forms.CheckBox ConfirmedCheckBox;
		private System.Windows.Forms.CheckBox ProvisionalCheckBox;
		private System.Windows.Forms.GroupBox StatusGroupBox;
		private System.Windows.Forms.ComboBox bookedByComboBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox IntTourOpComboBox;
		/// <summary>
		/// Designer component container; it is only disposed in Dispose, and only when it is
		/// non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because loadVenues and populateBookedByComboBox fill
        /// controls that it creates.
        /// </summary>
        public SulReservationReport()
        {
            InitializeComponent();

            loadVenues();
            populateBookedByComboBox();



            // Setting the start date fires its ValueChanged handler, but both pickers end on
            // today, so neither handler moves the other picker here.
            dateTimePickerStartDate.Value = System.DateTime.Today.Date;
            dateTimePickerEndDate.Value = System.DateTime.Today.Date;
        }

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Keeps start &lt;= end by dragging the end date forward; e.g. end on the 10th and start
		/// moved to the 12th sets end to the 12th. That change fires the end handler, whose test is
		/// then false, so the two handlers do not loop.
		/// </summary>
		private void dateTimePickerStartDate_ValueChanged(object sender, System.EventArgs e)
		{
			if(dateTimePickerStartDate.Value.Date > dateTimePickerEndDate.Value.Date)
				dateTimePickerEndDate.Value = dateTimePickerStartDate.Value.Date;
		}

		/// <summary>
		/// Mirror of the start handler: moving the end before the start pulls the start back to the
		/// end date.
		/// </summary>
		private void dateTimePickerEndDate_ValueChanged(object sender, System.EventArgs e)
		{
			if(dateTimePickerStartDate.Value.Date > dateTimePickerEndDate.Value.Date)
				dateTimePickerStartDate.Value = dateTimePickerEndDate.Value.Date;
		}


		#region Venue Combo Box Stuff

		/// <summary>
		/// Combo item for a venue; the ComboBox shows ToString, so only the name is visible. VenuId
		/// -1 is the "&lt; ALL &gt;" entry, and any other value is a real venue ID passed to the
		/// report query.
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
		/// When SdlCache.Venues is null the list stays empty with no selection, so Generate keeps a
		/// default VenueInfo with VenuId 0. That value is neither &lt; 0 nor &gt; 0, so the report
		/// gets no venue name in its header and no venue column, and 0 is sent as the venue ID.
		/// </summary>
		public void loadVenues()
		{
			comboBoxVenues.BeginUpdate();
			comboBoxVenues.Items.Clear();

			if(SdlCache.Venues != null)
			{
				VenueInfo mItem;

				mItem.VenuId = -1;
				mItem.VenueName = "< ALL >";
				comboBoxVenues.Items.Add(mItem);
				// The item is a struct, so selecting it matches the boxed copy just added by field
				// values, which selects the "< ALL >" entry.
				comboBoxVenues.SelectedItem = mItem;

				// mItem is reused; each Add boxes a separate copy, so overwriting its fields does
				// not change items already in the list.
				for(int i = 0; i < SdlCache.Venues.Length ; i++)
				{
					mItem.VenuId = SdlCache.Venues[i].VenueID;
					mItem.VenueName = SdlCache.Venues[i].Name;

					comboBoxVenues.Items.Add(mItem);
				}
			}

			comboBoxVenues.EndUpdate();
		}

		#endregion

		#region BookedBy Combo Box Stuff

		/// <summary>
		/// Combo item for the booking account. -1 stands for "&lt; ALL &gt;" (no filter), -2 for
		/// "&lt; Guest &gt;", and other values are account row IDs. getStatusWhereString filters on
		/// the name for any value above -1.
		/// </summary>
		private struct BookedByInfo
		{
			public int Row_AccountID;
			public string BookedByName;

			public override string ToString()
			{
				return BookedByName;
			}
		}


		/// <summary>
		/// Combo item for an international tour operator; -1 is "&lt; ALL &gt;" and adds no filter.
		/// </summary>
		private struct IntTourOp
		{
			public int Row_AccountID;
			public string IntTourOpName;

			public override string ToString()
			{
				return IntTourOpName;
			}
		}

		/// <summary>
		/// Fetches all accounts for the active channel and venue as a serialized byte array and
		/// deserializes it, through SdlDataBinder, into an SdlAccount array. If the fetch returns
		/// false, mAccounts stays null and neither account combo is filled.
		/// </summary>
		public void populateBookedByComboBox()
		{
			SPMS2CRS.SdlAccount[] mAccounts = null;
			byte[] mBytes;

			if(SdlDefault.AppConfig.LITE2WEB.LoadAllAccounts(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID, out mBytes))
			{
				MemoryStream mStream = new MemoryStream(mBytes);
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter mFormater = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				mFormater.Binder = new SdlDefault.SdlDataBinder();

				mAccounts = (SdlAccount[])mFormater.Deserialize(mStream);
			}


			if(mAccounts != null)
			{
				bookedByComboBox.BeginUpdate();
				bookedByComboBox.Items.Clear();

				// Items are only added when SdlCache.Venues is non-null; otherwise the booked-by
				// list is left cleared and empty.
				if(SdlCache.Venues != null)
				{
					BookedByInfo mItem;

					mItem.Row_AccountID = -1;
					mItem.BookedByName = "< ALL >";
					bookedByComboBox.Items.Add(mItem);
					bookedByComboBox.SelectedItem = mItem;

					// The guest entry is the only item with id -2, which getStatusWhereString
					// turns into a match on '<Guest>' or a null BookedByName.
					mItem.Row_AccountID = -2;
					mItem.BookedByName = "< Guest >";
					bookedByComboBox.Items.Add(mItem);

					foreach(SdlAccount mAccount in mAccounts)
					{

						// Accounts whose Type is exactly "Int. Tour Operator" (case-sensitive) are
						// left out here and appear only in the tour operator list.
						if(mAccount.Type == "Int. Tour Operator")
							continue;

						mItem.BookedByName = mAccount.CompanyName;
						mItem.Row_AccountID = mAccount.Row_AccountID;

						bookedByComboBox.Items.Add(mItem);
					}
				}

				bookedByComboBox.EndUpdate();

				// The same account array is passed on, so the two lists split it by Type: each
				// account lands in exactly one of them.
				populateIntTourOp(mAccounts);
			}
		}

		/// <summary>
		/// Fills the tour operator list with only accounts whose Type is "Int. Tour Operator",
		/// after an "&lt; ALL &gt;" entry. pAccounts is enumerated whenever SdlCache.Venues is
		/// non-null, so it must not be null then; the only caller here passes a non-null array.
		/// </summary>
		public void populateIntTourOp(SPMS2CRS.SdlAccount[] pAccounts)
		{
			IntTourOpComboBox.BeginUpdate();
			IntTourOpComboBox.Items.Clear();

			if(SdlCache.Venues != null)
			{
				IntTourOp mItem;

				mItem.Row_AccountID = -1;
				mItem.IntTourOpName = "< ALL >";
				IntTourOpComboBox.Items.Add(mItem);
				IntTourOpComboBox.SelectedItem = mItem;

				foreach(SdlAccount mAccount in pAccounts)
				{

					if(mAccount.Type != "Int. Tour Operator")
						continue;

					mItem.IntTourOpName = mAccount.CompanyName;
					mItem.Row_AccountID = mAccount.Row_AccountID;

					IntTourOpComboBox.Items.Add(mItem);
				}
			}

			IntTourOpComboBox.EndUpdate();
		}

		#endregion

        /// <summary>
        /// Builds the whole report inside one try block. Any exception, including a failed cast of
        /// a combo item or a report row, ends in the error message box instead of a spreadsheet.
        /// </summary>
        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Spreadsheet rows and columns are 1-based; mRowNumber advances through header,
                // headings and data, and mColNumber restarts at 1 for each row.
                int mRowNumber = 1;
                int mColNumber = 1;
                byte[] mBytes = null;

                // Starts as an empty list, so if no data comes back the report keeps only its
                // headings and the totals line is skipped.
                ArrayList mReport = new ArrayList();

                // Defaults stand in when a combo has no selection: venue id 0, and account ids 0,
                // which getStatusWhereString treats like a real account (> -1).
                VenueInfo mVenueItem = new VenueInfo();
                BookedByInfo mBookedByItem = new BookedByInfo();
                IntTourOp mIntTourOpItem = new IntTourOp();

                // Running sums for the numeric columns, added per row and written on the totals
                // line.
                decimal smSingleRate = 0.00M;
                decimal smSharingRate = 0.00M;
                decimal smExtraRate = 0.00M;
                decimal smUnitRate = 0.00M;
                decimal smChild1Rate = 0.00M;
                decimal smChild2Rate = 0.00M;
                decimal smChild3Rate = 0.00M;
                decimal smVatAmount = 0.00M;
                decimal smAccomInclVAT = 0.00M;
                decimal smAccomExclVAT = 0.00M;
                decimal smExtras = 0.00M;
                decimal smPayment1 = 0.00M;
                decimal smPayment2 = 0.00M;
                decimal smBalance = 0.00M;
                
                
                if (bookedByComboBox.SelectedItem != null)
                {
                    mBookedByItem = (BookedByInfo)bookedByComboBox.SelectedItem;
                }

                if (IntTourOpComboBox.SelectedItem != null)
                {
                    mIntTourOpItem = (IntTourOp)IntTourOpComboBox.SelectedItem;
                }

                if (comboBoxVenues.SelectedItem != null)
                {
                    mVenueItem = (VenueInfo)comboBoxVenues.SelectedItem;
                }

                SuCRSReport.SulExcelApplication mExcel = new SuCRSReport.SulExcelApplication("Reservation Report");

                //Header
                mExcel.setRowFontBold(mRowNumber);
                mExcel.setRowFontSize(mRowNumber, 10);
                mExcel.setCellAlignment(mRowNumber, mColNumber, HorizontalAlignment.Left);
                // Post-increment writes to row 1 and leaves mRowNumber at 2 for the next header
                // line.
                mExcel.setCellValue(mRowNumber++, mColNumber, "Reservation Report");

                mExcel.setRowFontBold(mRowNumber);
                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setCellAlignment(mRowNumber, mColNumber, HorizontalAlignment.Left);

                // Only a real venue (id > 0) puts its name before the date range; "< ALL >" (-1)
                // shows the range alone.
                if (mVenueItem.VenuId > 0)
                    mExcel.setCellValue(mRowNumber++, mColNumber, mVenueItem.VenueName + "  (" + dateTimePickerStartDate.Value.Date.ToString("dd/MM/yyyy") + "  -  " + dateTimePickerEndDate.Value.Date.ToString("dd/MM/yyyy") + ")");
                else
                    mExcel.setCellValue(mRowNumber++, mColNumber, "(" + dateTimePickerStartDate.Value.Date.ToString("dd/MM/yyyy") + "  -  " + dateTimePickerEndDate.Value.Date.ToString("dd/MM/yyyy") + ")");


                mExcel.setRowFontBold(mRowNumber);
                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setCellAlignment(mRowNumber, mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber++, mColNumber, "Generated on " + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"));

                //Heading
                mRowNumber++;
                mColNumber = 1;

                mExcel.setRowFontBold(mRowNumber);

                // The venue column exists only for "< ALL >", which shifts every later column
                // right by one. With it, Status is column 12 and Single Rate 13; without it,
                // Status is 11 and Single Rate 12.
                if (mVenueItem.VenuId < 0)
                {
                    mExcel.setRowFontSize(mRowNumber, 8);
                    mExcel.setColWidth(mColNumber, 15);
                    mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                    mExcel.setCellValue(mRowNumber, mColNumber++, "Venue Name");
                }
                
                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 10);
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "PMS Folio");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 10);
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "CRS Folio");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 10);
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Room");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 10);
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Room Type");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 14);
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Guest Name");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 14);
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "BookedBy");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 14);
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Int. Tour Op.");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 14);
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Payment Resp");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 11);
                // The date columns get a dd/MM/yyyy format, although the data loop writes dates as
                // text already formatted the same way.
                mExcel.setColFormat(mColNumber, "dd/MM/yyyy");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Arrival Date");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 11);
                mExcel.setColFormat(mColNumber, "dd/MM/yyyy");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Departure Date");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Status");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Single Rate");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Sharing Rate");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Extra Rate");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Unit Rate");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Child1 Rate");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Child2 Rate");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Child3 Rate");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Vat Amount");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Accom Incl.");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Accom Excl.");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Extras");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Payment 1");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                mExcel.setCellValue(mRowNumber, mColNumber++, "Payment 2");

                mExcel.setRowFontSize(mRowNumber, 8);
                mExcel.setColWidth(mColNumber, 12);
                mExcel.setColFormat(mColNumber, "0.00");
                mExcel.setColAlignment(mColNumber, HorizontalAlignment.Left);
                // This last column is headed "Total" but is filled from each row's Balance and
                // summed into smBalance.
                mExcel.setCellValue(mRowNumber, mColNumber++, "Total");


                // The venue ID is sent as is (-1 for all), together with the filter fragment built
                // from the check boxes and the two account selections. mBytes receives the
                // serialized result by ref.
                if (SdlDefault.AppConfig.LITE2WEB.GetReservationReportData(dateTimePickerStartDate.Value.Date, dateTimePickerEndDate.Value.Date, mVenueItem.VenuId, SdlDefault.AppConfig.ChannelID, getStatusWhereString(mBookedByItem,mIntTourOpItem), ref mBytes))
                {
                    

                    // Deserializes only when the call succeeded and returned at least one byte;
                    // otherwise mReport stays the empty list.
                    if (mBytes != null && mBytes.Length > 0)
                    {
                        MemoryStream mStream = new MemoryStream(mBytes);
                        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter mFormater = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        mFormater.Binder = new SdlDefault.SdlDataBinder();

                        mReport = (ArrayList)mFormater.Deserialize(mStream);
                    }
                }

                if (mReport != null && mReport.Count > 0)
                {
                    // Each element is cast to SdlReservation.reportInfo; an element of any other
                    // type throws and ends in the catch.
                    foreach (SdlReservation.reportInfo mItem in mReport)
                    {
                        mColNumber = 1;
                        // The first record lands on row 6, directly below the headings on row 5.
                        mRowNumber++;

                        // Matches the heading logic at the same test, so the values stay under
                        // their headings whether or not the venue column is present.
                        if (mVenueItem.VenuId < 0)
                            mExcel.setCellValue(mRowNumber, mColNumber++, SdlCache.GetVenueName(mItem.VenueID));

                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.PMSFolio.ToString());
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.CRSFolio.ToString());
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.Room);
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.RoomType);
                        // Empty text is replaced for display: no guest name becomes blank, no
                        // booker or payer becomes "<Guest>", and no tour operator becomes "N/A".
                        mExcel.setCellValue(mRowNumber, mColNumber++, string.IsNullOrEmpty(mItem.GuestName) ? "" : mItem.GuestName);
                        mExcel.setCellValue(mRowNumber, mColNumber++, string.IsNullOrEmpty(mItem.BookedBy) ? "<Guest>" : mItem.BookedBy);
                        mExcel.setCellValue(mRowNumber, mColNumber++, string.IsNullOrEmpty(mItem.IntTourOp) ? "N/A" : mItem.IntTourOp);
                        mExcel.setCellValue(mRowNumber, mColNumber++, string.IsNullOrEmpty(mItem.PaymentResponsibility) ? "<Guest>" : mItem.PaymentResponsibility);
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.ArrivalDate.ToString("dd/MM/yyyy"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.DepartureDate.ToString("dd/MM/yyyy"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.Status);
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.SingleRate.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.SharingRate.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.ExtraRate.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.UnitRate.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.Child1Rate.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.Child2Rate.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.Child3Rate.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.VatAmount.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.AccomInclVAT.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.AccomExclVAT.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.Extras.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.Payment1.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.Payment2.ToString("0.00"));
                        mExcel.setCellValue(mRowNumber, mColNumber++, mItem.Balance.ToString("0.00"));

                        // Sums use the decimal values, not the formatted strings, so rounding to
                        // two places happens only when a value is written out.
                        smSingleRate = smSingleRate + mItem.SingleRate;
                        smSharingRate = smSharingRate + mItem.SharingRate;
                        smExtraRate = smExtraRate + mItem.ExtraRate;
                        smUnitRate = smUnitRate + mItem.UnitRate;
                        smChild1Rate = smChild1Rate + mItem.Child1Rate;
                        smChild2Rate = smChild2Rate + mItem.Child2Rate;
                        smChild3Rate = smChild3Rate + mItem.Child3Rate;
                        smVatAmount = smVatAmount + mItem.VatAmount;
                        smAccomInclVAT += mItem.AccomInclVAT;
                        smAccomExclVAT += mItem.AccomExclVAT;
                        smExtras = smExtras + mItem.Extras;
                        smPayment1 = smPayment1 + mItem.Payment1;
                        smPayment2 = smPayment2 + mItem.Payment2;
                        smBalance = smBalance + mItem.Balance;

                    }

                    // Puts "Totals" in the Status column (12 with the venue column, 11 without),
                    // so the fourteen sums that follow line up under Single Rate through Total.
                    mColNumber = mVenueItem.VenuId < 0 ? 12 : 11;
                    // The totals line sits directly below the last data row, with no gap.
                    mRowNumber++;
                    mExcel.setRowFontBold(mRowNumber);
                    mExcel.setCellValue(mRowNumber, mColNumber++, "Totals");
                    mExcel.setCellValue(mRowNumber, mColNumber++, smSingleRate.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smSharingRate.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smExtraRate.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smUnitRate.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smChild1Rate.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smChild2Rate.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smChild3Rate.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smVatAmount.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smAccomInclVAT.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smAccomExclVAT.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smExtras.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smPayment1.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smPayment2.ToString("0.00"));
                    mExcel.setCellValue(mRowNumber, mColNumber++, smBalance.ToString("0.00"));

                }

                // Page setup and display happen even when there are no data rows.
                mExcel.setPageOrientation(true);
                mExcel.showExcel();
                
                Cursor.Current = Cursors.Default;
				
			}
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(this, "An Error occurred while Generating the Report !", "Result", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns a fragment in which every condition begins with " AND", so it is empty when all
        /// statuses are checked and both account lists are on "&lt; ALL &gt;". Example: Confirmed
        /// and Checked Out unchecked, everything else default, gives " AND
        /// SdReservations.ReservationStatusID &lt;&gt; 1 AND SdReservations.ReservationStatusID
        /// &lt;&gt; 3".
        /// </summary>
        private string getStatusWhereString(BookedByInfo bookedByItem, IntTourOp intTourOpItem)
        {
            string mWhere = "";
            
            // Status IDs as paired here: Provisional 0, Confirmed 1, In House 2, Checked Out 3,
            // Active Out 4; the checks run in dialog order, not ID order.
            if (ProvisionalCheckBox.Checked == false)
                mWhere += " AND SdReservations.ReservationStatusID <> " + 0;

            if (ConfirmedCheckBox.Checked == false)
                mWhere += " AND SdReservations.ReservationStatusID <> " + 1;
            
            if (InhouseCheckBox.Checked == false)
                mWhere += " AND SdReservations.ReservationStatusID <> " + 2;

            if (ActiveOutCheckBox.Checked == false)
                mWhere += " AND SdReservations.ReservationStatusID <> " + 4;

            if (CheckedOutCheckBox.Checked == false)
                mWhere += " AND SdReservations.ReservationStatusID <> " + 3;

            // Filters on the booker's name rather than the account ID. -1 adds nothing, and -2
            // matches the guest marker or a missing name.
            if(bookedByItem.Row_AccountID > -1)
                mWhere += " AND BookedByName='" + escapeSqlText(bookedByItem.BookedByName) + "'";
            else if(bookedByItem.Row_AccountID == -2)
                mWhere += " AND (BookedByName= '<Guest>' OR BookedByName IS NULL)";

            // Tour operators are matched by name against the InternationalGroundHandler column; "<
            // ALL >" (-1) adds nothing.
            if (intTourOpItem.Row_AccountID > -1)
                mWhere += " AND InternationalGroundHandler='" + escapeSqlText(intTourOpItem.IntTourOpName) + "'";

            return mWhere;
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal, e.g. "Kings'
        /// Tours" becomes "Kings'' Tours"; null is returned unchanged.
        /// </summary>
        private static string escapeSqlText(string pText)
        {
            return pText == null ? pText : pText.Replace("'", "''");
        }

		/// <summary>
		/// Disposes the designer container when it was created, then lets the base form dispose its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It wires the two date handlers and both button clicks, starts all five
		/// status boxes checked so no status is excluded by default, and makes the three combos
		/// drop-down lists, so only loaded items can be chosen.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
			this.buttonGenerate = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.comboBoxVenues = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.CheckedOutCheckBox = new System.Windows.Forms.CheckBox();
			this.ActiveOutCheckBox = new System.Windows.Forms.CheckBox();
			this.InhouseCheckBox = new System.Windows.Forms.CheckBox();
			this.ConfirmedCheckBox = new System.Windows.Forms.CheckBox();
			this.ProvisionalCheckBox = new System.Windows.Forms.CheckBox();
			this.StatusGroupBox = new System.Windows.Forms.GroupBox();
			this.bookedByComboBox = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.IntTourOpComboBox = new System.Windows.Forms.ComboBox();
			this.StatusGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(61, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Start Date :";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "End Date :";
			// 
			// dateTimePickerStartDate
			// 
			this.dateTimePickerStartDate.Location = new System.Drawing.Point(82, 12);
			this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
			this.dateTimePickerStartDate.Size = new System.Drawing.Size(140, 20);
			this.dateTimePickerStartDate.TabIndex = 2;
			this.dateTimePickerStartDate.ValueChanged += new System.EventHandler(this.dateTimePickerStartDate_ValueChanged);
			// 
			// dateTimePickerEndDate
			// 
			this.dateTimePickerEndDate.Location = new System.Drawing.Point(82, 38);
			this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
			this.dateTimePickerEndDate.Size = new System.Drawing.Size(140, 20);
			this.dateTimePickerEndDate.TabIndex = 3;
			this.dateTimePickerEndDate.ValueChanged += new System.EventHandler(this.dateTimePickerEndDate_ValueChanged);
			// 
			// buttonGenerate
			// 
			this.buttonGenerate.Location = new System.Drawing.Point(16, 236);
			this.buttonGenerate.Name = "buttonGenerate";
			this.buttonGenerate.Size = new System.Drawing.Size(80, 25);
			this.buttonGenerate.TabIndex = 6;
			this.buttonGenerate.Text = "Generate";
			this.buttonGenerate.UseVisualStyleBackColor = true;
			this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(143, 236);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 25);
			this.buttonClose.TabIndex = 7;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// comboBoxVenues
			// 
			this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVenues.FormattingEnabled = true;
			this.comboBoxVenues.Location = new System.Drawing.Point(82, 64);
			this.comboBoxVenues.Name = "comboBoxVenues";
			this.comboBoxVenues.Size = new System.Drawing.Size(140, 21);
			this.comboBoxVenues.TabIndex = 279;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 68);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(44, 13);
			this.label3.TabIndex = 280;
			this.label3.Text = "Venue :";
			// 
			// CheckedOutCheckBox
			// 
			this.CheckedOutCheckBox.Checked = true;
			this.CheckedOutCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CheckedOutCheckBox.Location = new System.Drawing.Point(100, 64);
			this.CheckedOutCheckBox.Name = "CheckedOutCheckBox";
			this.CheckedOutCheckBox.Size = new System.Drawing.Size(95, 15);
			this.CheckedOutCheckBox.TabIndex = 4;
			this.CheckedOutCheckBox.Text = "Checked Out";
			// 
			// ActiveOutCheckBox
			// 
			this.ActiveOutCheckBox.Checked = true;
			this.ActiveOutCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ActiveOutCheckBox.Location = new System.Drawing.Point(100, 43);
			this.ActiveOutCheckBox.Name = "ActiveOutCheckBox";
			this.ActiveOutCheckBox.Size = new System.Drawing.Size(95, 15);
			this.ActiveOutCheckBox.TabIndex = 3;
			this.ActiveOutCheckBox.Text = "Active Out";
			// 
			// InhouseCheckBox
			// 
			this.InhouseCheckBox.Checked = true;
			this.InhouseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.InhouseCheckBox.Location = new System.Drawing.Point(6, 65);
			this.InhouseCheckBox.Name = "InhouseCheckBox";
			this.InhouseCheckBox.Size = new System.Drawing.Size(88, 15);
			this.InhouseCheckBox.TabIndex = 2;
			this.InhouseCheckBox.Text = "In House";
			// 
			// ConfirmedCheckBox
			// 
			this.ConfirmedCheckBox.Checked = true;
			this.ConfirmedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ConfirmedCheckBox.Location = new System.Drawing.Point(6, 44);
			this.ConfirmedCheckBox.Name = "ConfirmedCheckBox";
			this.ConfirmedCheckBox.Size = new System.Drawing.Size(80, 15);
			this.ConfirmedCheckBox.TabIndex = 1;
			this.ConfirmedCheckBox.Text = "Confirmed";
			// 
			// ProvisionalCheckBox
			// 
			this.ProvisionalCheckBox.Checked = true;
			this.ProvisionalCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ProvisionalCheckBox.Location = new System.Drawing.Point(6, 23);
			this.ProvisionalCheckBox.Name = "ProvisionalCheckBox";
			this.ProvisionalCheckBox.Size = new System.Drawing.Size(80, 15);
			this.ProvisionalCheckBox.TabIndex = 0;
			this.ProvisionalCheckBox.Text = "Provisional";
			// 
			// StatusGroupBox
			// 
			this.StatusGroupBox.Controls.Add(this.ProvisionalCheckBox);
			this.StatusGroupBox.Controls.Add(this.ConfirmedCheckBox);
			this.StatusGroupBox.Controls.Add(this.InhouseCheckBox);
			this.StatusGroupBox.Controls.Add(this.ActiveOutCheckBox);
			this.StatusGroupBox.Controls.Add(this.CheckedOutCheckBox);
			this.StatusGroupBox.Location = new System.Drawing.Point(13, 145);
			this.StatusGroupBox.Name = "StatusGroupBox";
			this.StatusGroupBox.Size = new System.Drawing.Size(210, 85);
			this.StatusGroupBox.TabIndex = 281;
			this.StatusGroupBox.TabStop = false;
			this.StatusGroupBox.Text = "Include Reservations :";
			// 
			// bookedByComboBox
			// 
			this.bookedByComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.bookedByComboBox.FormattingEnabled = true;
			this.bookedByComboBox.Location = new System.Drawing.Point(82, 92);
			this.bookedByComboBox.Name = "bookedByComboBox";
			this.bookedByComboBox.Size = new System.Drawing.Size(140, 21);
			this.bookedByComboBox.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(11, 95);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(62, 13);
			this.label4.TabIndex = 282;
			this.label4.Text = "Booked By:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 121);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(70, 13);
			this.label5.TabIndex = 284;
			this.label5.Text = "Int. Tour Op :";
			// 
			// IntTourOpComboBox
			// 
			this.IntTourOpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.IntTourOpComboBox.FormattingEnabled = true;
			this.IntTourOpComboBox.Location = new System.Drawing.Point(83, 118);
			this.IntTourOpComboBox.Name = "IntTourOpComboBox";
			this.IntTourOpComboBox.Size = new System.Drawing.Size(140, 21);
			this.IntTourOpComboBox.TabIndex = 283;
			// 
			// SulReservationReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(238, 268);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.IntTourOpComboBox);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.bookedByComboBox);
			this.Controls.Add(this.StatusGroupBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBoxVenues);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonGenerate);
			this.Controls.Add(this.dateTimePickerEndDate);
			this.Controls.Add(this.dateTimePickerStartDate);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulReservationReport";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Reservation Report";
			this.StatusGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
    }
}
