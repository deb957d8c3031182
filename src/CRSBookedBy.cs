/*
 * Builds an Excel report of booked-by figures for a date range, one worksheet per venue, in either
 * a summary or a detailed layout, from a small dialog. Clicking Generate stores the dates and the
 * venue choice in fields and fills the venue id list. It then runs one of two generators, which
 * loop over those ids, fetch a DataSet from the server call, and write cells through a shared
 * Excel wrapper. Every printing helper advances the shared row and column cursors, so headers,
 * column headers and data rows must be written in the order the generators call them. Room and
 * room-type arrays are deserialized to work out available room and bed nights for the summary
 * percentages.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SPMS2CRS;
using SdlDefault;
using SuCRSReport;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace ElteZo
{
    /// <summary>
    /// Summary description for CRSBookedBy.
    /// </summary>
    public class CRSBookedBy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Excel wrapper created anew on each Generate click; every cell, sheet and format call in
        /// this form goes through it, and it is shown once the chosen generator returns.
        /// </summary>
        private SuCRSReport.SulExcelApplication mExcelView;
        /// <summary>
        /// Venue picked in the combo box at generate time; an id of zero or less stands for all
        /// venues.
        /// </summary>
        private VenueInfo venueItem;
        /// <summary>
        /// Venue ids to report on, cleared and refilled on every click; each id produces one
        /// worksheet.
        /// </summary>
        private List<int> mCRSVenues = new List<int>();
        /// <summary>
        /// Column cursor, 1-based; helpers set it back to 1 and advance it as they write a row.
        /// </summary>
        private int mCol = 1;
        /// <summary>
        /// Row cursor, 1-based, reset to 1 for each venue sheet and moved forward by every writing
        /// helper, so each caller continues where the previous helper stopped.
        /// </summary>
        private int mRow = 1;
        /// <summary>
        /// Start of the period, at midnight of the picked start date.
        /// </summary>
        private DateTime mStartDate;
        /// <summary>
        /// End of the period, held as the last second of the picked end date; code that needs whole
        /// days uses its Date part.
        /// </summary>
        private DateTime mEndDate;
        /// <summary>
        /// Report title, set on load and reused as the workbook name, the wait dialog caption and
        /// the first words of the period header line.
        /// </summary>
        private string mReportName;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelVenue;
        private System.Windows.Forms.ComboBox comboBoxVenues;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button GenerateButton;
        private System.Windows.Forms.DateTimePicker EndDateTimePicker;
        private System.Windows.Forms.Label EndDateLabel;
        private System.Windows.Forms.Label StartDateLabel;
        private System.Windows.Forms.Label ReportNameLabel;
        private System.Windows.Forms.DateTimePicker StartDateTimePicker;
        /// <summary>
        /// When checked, Generate builds the detailed per-booking layout instead of the summary.
        /// </summary>
        private CheckBox DetailedCheckBox;

        /// <summary>
        /// Combo box item that pairs a venue id with its display name; ToString supplies the text
        /// the combo box shows.
        /// </summary>
        private struct VenueInfo
        {
            /// <summary>
            /// Holds -1 for the "&lt; ALL &gt;" entry and a real venue id otherwise.
            /// </summary>
            public int VenuId;
            public string VenueName;
            public override string ToString()
            { return VenueName; }
        }

        /// <summary>
        /// InitializeComponent must run first because loadVenues fills comboBoxVenues, which it
        /// creates.
        /// </summary>
        public CRSBookedBy()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Fills the combo box before the form is shown, so the "< ALL >" entry is already
            // selected when the user sees it.
            loadVenues();
        }

        /// <summary>
        /// Sets the default period to today through tomorrow, and sets the title both on screen and
        /// in mReportName for the sheet headers.
        /// </summary>
        private void CRSBookedBy_Load(object sender, EventArgs e)
        {
            // Date strips the time of day, so the picker starts at midnight.
            StartDateTimePicker.Value = DateTime.Now.Date;
            EndDateTimePicker.Value = StartDateTimePicker.Value.AddDays(1);
            mReportName = ReportNameLabel.Text = "CRS Booked By Per Venue";
        }

        /// <summary>
        /// Pulls the end date up to the start date when the start moves onto or past it. Setting
        /// the end value fires endDateTimePicker_ValueChanged, which finds end equal to start and
        /// moves start back one day. For example, with start on the 10th and end on the 11th,
        /// picking the 12th as start gives end 12th and then start 11th.
        /// </summary>
        private void StartdateTimePicker_ValueChanged(object sender, System.EventArgs e)
        {
            if (EndDateTimePicker.Value <= StartDateTimePicker.Value)
            {
                EndDateTimePicker.Value = StartDateTimePicker.Value;
            }
        }

        /// <summary>
        /// Keeps the start strictly before the end by putting it one day earlier whenever the end
        /// moves onto or before it.
        /// </summary>
        private void endDateTimePicker_ValueChanged(object sender, System.EventArgs e)
        {
            if (EndDateTimePicker.Value <= StartDateTimePicker.Value)
            {
                StartDateTimePicker.Value = EndDateTimePicker.Value.AddDays(-1);
            }
        }

        /// <summary>
        /// Runs the whole report on the UI thread: wait cursor and dialog, capture the inputs,
        /// build the venue list, generate, then close the dialog and show Excel.
        /// </summary>
        private void GenerateButton_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The dialog stays up until diag.kill below, which runs only after the generator
            // returns.
            SulWaitDiag diag = new SulWaitDiag("Generating Report...", mReportName);
            // A new wrapper per click, so each run starts with one sheet; the generators write the
            // first venue to it and add a sheet for each later venue.
            mExcelView = new SulExcelApplication(mReportName);
            mStartDate = StartDateTimePicker.Value.Date;
            // Adding a day and taking off a second gives the last second of the chosen end day.
            // For example, picking the 5th gives the 5th at 23:59:59, so the whole end day falls
            // inside the period.
            mEndDate = EndDateTimePicker.Value.Date.AddDays(1).AddSeconds(-1);

            // With nothing selected, falls back to the first item, which loadVenues makes the "<
            // ALL >" entry whenever venues exist.
            venueItem = comboBoxVenues.SelectedItem != null ? (VenueInfo)comboBoxVenues.SelectedItem : (VenueInfo)comboBoxVenues.Items[0];
            mCRSVenues.Clear();

            // Ids of zero or less expand to every venue in SdlCache.Venues; otherwise only the
            // chosen venue is reported.
            if (venueItem.VenuId <= 0)
            {
                foreach (SPMS2CRS.SdlVenue venue in SdlCache.Venues)
                {
                    mCRSVenues.Add(venue.VenueID);
                }
            }
            else
            {
                mCRSVenues.Add(venueItem.VenuId);
            }

            // Both generators read mCRSVenues, mStartDate, mEndDate and mExcelView, so these must
            // be assigned above before either runs.
            if (!DetailedCheckBox.Checked)
            {
                GenerateReport();
            }
            else
            {
                GenerateDetailedReport();
            }

            diag.kill();
            // Excel is shown even if a generator returned early, so the user sees whatever sheets
            // were written up to that point.
            mExcelView.showExcel();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Writes one summary sheet per venue: title and explanation, one row per booker from the
        /// BookedByOtherData table, a bold totals row, then a venue occupancy block. Counters and
        /// totals are reset at the top of each venue, so no figure carries across sheets.
        /// </summary>
        private void GenerateReport()
        {
            DataSet mReportDataSet = new DataSet();
            string venueName = string.Empty;

            string mBookedBy = string.Empty;

            decimal accomValue = 0M, nonAccomValue = 0M;
            decimal totalAccomValue = 0M, totNonAccomValue = 0M;
            decimal aveRoomRateValue = 0M, aveBedRateValue = 0M;
            decimal turnoverValue = 0M;
            decimal totalTurnoverValue = 0M;
            decimal aveSpentRoomValue = 0M, aveSpentBedValue = 0M;

            int totOurOfServiceRN = 0, totOurOfServiceBN = 0, totAvailableRN = 0, totAvailableBN = 0;
            int totOccRN = 0, totOccBN = 0;
            int tmpOccupiedRN = 0, tmpOccupiedBN = 0, totalOccRN = 0, totalOccBN = 0;
            // ctr records whether the first sheet is already used: the first venue writes to the
            // sheet the wrapper starts with, and each later venue adds a sheet named after itself.
            int ctr = 0;

            foreach (int venueid in mCRSVenues)
            {
                venueName = SdlCache.GetVenueName(venueid);
                mBookedBy = string.Empty;
                totOurOfServiceRN = totOurOfServiceBN = totAvailableRN = totAvailableBN = totOccRN = totOccBN = tmpOccupiedRN = tmpOccupiedBN = totalOccRN = totalOccBN = 0;
                accomValue = nonAccomValue = totalAccomValue = totNonAccomValue = aveRoomRateValue = aveBedRateValue = turnoverValue = totalTurnoverValue = aveSpentRoomValue = aveSpentBedValue = 0M;

                // A new sheet starts at the top-left cell, so both cursors are reset before the
                // header is printed.
                mCol = 1;
                mRow = 1;

                if (ctr > 0)
                    mExcelView.addSheet(venueName);
                else
                    ctr = 1;
                
                printHeader(venueName, false);
                printColHeader(false);

                // false asks for the summary dataset. A failed call returns from the whole method,
                // so this venue and every later venue get no data rows.
                if (!AppConfig.LITE2WEB.GetCRSBookedBy(mStartDate.Date, mEndDate.Date, venueid, AppConfig.ActiveChannel.ChannelID, false, getProductsSQLStr(venueid), ref mReportDataSet))
                {
                    return;
                }

                // An empty or missing dataset also ends the run for all remaining venues.
                if (mReportDataSet == null || mReportDataSet.Tables == null || mReportDataSet.Tables.Count <= 0)
                {
                    return;
                }
                // Tables are told apart by their Namespace value, and tables with any other
                // namespace are skipped. Availability is set only when the RNBlockedBNBlocked
                // table is reached, so it must come before BookedByOtherData for the per-row
                // percentages to use it. Until then the available totals are zero and the
                // percentages print as 0.00.
                foreach (DataTable tbl in mReportDataSet.Tables)
                {
                    if (tbl.Namespace == "RNBlockedBNBlocked")
                    {
                        // Get the room and bed nights of the venue, less those out of service
                        getTotalRNandBN(out totAvailableRN, out totAvailableBN, venueid);

                        // Each row overwrites the out-of-service counts, so only the values of the
                        // last row are subtracted.
                        foreach (DataRow row in tbl.Rows)
                        {
                            totOurOfServiceRN = Convert.ToInt32(row[0]);
                            totOurOfServiceBN = Convert.ToInt32(row[1]);
                        }
                        // Example: 10 rooms over a 3-day period give 30 room nights, and with 2
                        // out of service 28 remain available.
                        totAvailableRN -= totOurOfServiceRN;
                        totAvailableBN -= totOurOfServiceBN;
                        continue;
                    }

                    if (tbl.Namespace == "BookedByOtherData")
                    {
                        foreach (DataRow row in tbl.Rows)
                        {
                            // Booker names that are blank or "<Guest>" are shown as "Guest".
                            mBookedBy = SQLgetString(row[0]) == "<Guest>" || SQLgetString(row[0]) == "" ? "Guest" : SQLgetString(row[0]);
                            // Row column order: booker, accom value, non-accom value, occupied RN,
                            // occupied BN, average room rate, average bed rate, turnover, average
                            // spent per room, average spent per bed. Each chained assignment keeps
                            // the row value and adds it to the venue total.
                            totalAccomValue += accomValue = SQLgetDecimal(row[1]);
                            totNonAccomValue += nonAccomValue = SQLgetDecimal(row[2]);
                            totalOccRN += tmpOccupiedRN = SQLgetInt(row[3]);
                            totalOccBN += tmpOccupiedBN = SQLgetInt(row[4]);
                            // The per-row averages are printed as supplied; the totals row below
                            // works out its averages again from the summed values.
                            aveRoomRateValue = SQLgetDecimal(row[5]);
                            aveBedRateValue = SQLgetDecimal(row[6]);
                            totalTurnoverValue += turnoverValue = SQLgetDecimal(row[7]);
                            aveSpentRoomValue = SQLgetDecimal(row[8]);
                            aveSpentBedValue = SQLgetDecimal(row[9]);
                            // totOccRN and totOccBN add up the same values as totalOccRN and
                            // totalOccBN; the first pair feeds the totals row and the second feeds
                            // the occupancy block.
                            totOccRN += tmpOccupiedRN;
                            totOccBN += tmpOccupiedBN;

                            mCol = 1;
                            mExcelView.setCellValue(mRow, mCol++, mBookedBy);
                            mExcelView.setCellValue(mRow, mCol++, accomValue.ToString("0.00"));
                            mExcelView.setCellValue(mRow, mCol++, nonAccomValue.ToString("0.00"));
                            mExcelView.setCellValue(mRow, mCol++, tmpOccupiedRN);
                            // Occupied room nights as a percentage of those available, and zero
                            // when none are available, which avoids dividing by zero. With 28
                            // available and 7 occupied this prints 25.00.
                            mExcelView.setCellValue(mRow, mCol++, (totAvailableRN == 0 ? 0 : ((decimal)tmpOccupiedRN) / (decimal)totAvailableRN * 100).ToString("0.00"));
                            mExcelView.setCellValue(mRow, mCol++, tmpOccupiedBN);
                            mExcelView.setCellValue(mRow, mCol++, (totAvailableBN == 0 ? 0 : ((decimal)tmpOccupiedBN) / (decimal)totAvailableBN * 100).ToString("0.00"));
                            mExcelView.setCellValue(mRow, mCol++, aveRoomRateValue.ToString("0.00"));
                            mExcelView.setCellValue(mRow, mCol++, aveBedRateValue.ToString("0.00"));
                            mExcelView.setCellValue(mRow, mCol++, turnoverValue.ToString("0.00"));
                            mExcelView.setCellValue(mRow, mCol++, aveSpentRoomValue.ToString("0.00"));
                            mExcelView.setCellValue(mRow, mCol++, aveSpentBedValue.ToString("0.00"));
                            mRow++;
                        }
                        continue;
                    }
                }
                // The totals row is written on the row after the last booker, at the column the
                // loop left mRow on.
                mCol = 1;

                mExcelView.setRowFontBold(mRow);
                mExcelView.setRowFontSize(mRow, 10);
                mExcelView.setCellValue(mRow, mCol++, "Totals :");
                mExcelView.setCellValue(mRow, mCol++, totalAccomValue.ToString("0.00"));
                mExcelView.setCellValue(mRow, mCol++, totNonAccomValue.ToString("0.00"));
                mExcelView.setCellValue(mRow, mCol++, totOccRN);
                mExcelView.setCellValue(mRow, mCol++, (totAvailableRN == 0 ? 0 : ((decimal)totOccRN) / (decimal)totAvailableRN * 100).ToString("0.00"));
                mExcelView.setCellValue(mRow, mCol++, totOccBN);
                mExcelView.setCellValue(mRow, mCol++, (totAvailableBN == 0 ? 0 : ((decimal)totOccBN) / (decimal)totAvailableBN * 100).ToString("0.00"));
                // The venue averages divide accommodation value by occupied room or bed nights,
                // and the spent-per-room and spent-per-bed figures divide accommodation plus
                // non-accommodation value. Each is zero when no nights were occupied. Example:
                // 1400.00 accommodation over 28 RN gives 50.00.
                mExcelView.setCellValue(mRow, mCol++, (totOccRN != 0 ? totalAccomValue / (decimal)totOccRN : 0).ToString("0.00"));
                mExcelView.setCellValue(mRow, mCol++, (totOccBN != 0 ? totalAccomValue / (decimal)totOccBN : 0).ToString("0.00"));
                mExcelView.setCellValue(mRow, mCol++, totalTurnoverValue.ToString("0.00"));
                mExcelView.setCellValue(mRow, mCol++, (totOccRN != 0 ? (totalAccomValue + totNonAccomValue) / (decimal)totOccRN : 0).ToString("0.00"));
                mExcelView.setCellValue(mRow, mCol++, (totOccBN != 0 ? (totalAccomValue + totNonAccomValue) / (decimal)totOccBN : 0).ToString("0.00"));
                mRow++;

                // Together with the increment below, leaves two blank rows between the totals row
                // and the occupancy block.
                mRow++;

                mRow++;
                mCol = 1;

                mExcelView.setRowFontBold(mRow);
                mExcelView.setRowFontSize(mRow, 10);
                mExcelView.setCellValue(mRow++, mCol, venueName);

                mExcelView.setRowFontBold(mRow);
                mExcelView.setCellValue(mRow++, mCol, "Total Venue Occupancy Details :");
                // Label and value pairs: mCol++ moves to column 2 for the value, and mCol-- brings
                // it back to column 1 for the next label while mRow++ on the value call drops one
                // row.
                mExcelView.setCellValue(mRow, mCol++, "Total Room Nights Occupied :");
                mExcelView.setCellFormat(mRow, mCol, "0");
                mExcelView.setCellValue(mRow++, mCol--, totalOccRN);
                mExcelView.setCellValue(mRow, mCol++, "Total Room Nights Out of Service :");
                mExcelView.setCellFormat(mRow, mCol, "0");
                mExcelView.setCellValue(mRow++, mCol--, totOurOfServiceRN);
                mExcelView.setCellValue(mRow, mCol++, "Total Room Nights Available :");
                mExcelView.setCellFormat(mRow, mCol, "0");
                // Available nights are shown net of occupied ones on top of the out-of-service
                // deduction; 28 available less 7 occupied prints 21.
                mExcelView.setCellValue(mRow++, mCol--, (totAvailableRN - totalOccRN));
                mExcelView.setCellValue(mRow, mCol++, "Total Room Occupancy % :");
                mExcelView.setCellFormat(mRow, mCol, "0.0");
                mExcelView.setCellValue(mRow++, mCol--, (totAvailableRN == 0 ? 0M : ((decimal)totalOccRN) / (decimal)totAvailableRN * 100).ToString("0.00"));
                // One blank row between the room section and the bed section.
                mRow++;

                mExcelView.setCellValue(mRow, mCol++, "Total Beds Occupied :");
                mExcelView.setCellFormat(mRow, mCol, "0");
                mExcelView.setCellValue(mRow++, mCol--, totalOccBN);
                mExcelView.setCellValue(mRow, mCol++, "Totals Beds Out of Service :");
                mExcelView.setCellFormat(mRow, mCol, "0");
                mExcelView.setCellValue(mRow++, mCol--, totOurOfServiceBN);
                mExcelView.setCellValue(mRow, mCol++, "Totals Available Beds :");
                mExcelView.setCellFormat(mRow, mCol, "0");
                // Beds are treated like rooms: capacity net of out-of-service, less those
                // occupied.
                mExcelView.setCellValue(mRow++, mCol--, (totAvailableBN - totalOccBN));
                mExcelView.setCellValue(mRow, mCol++, "Totals Bed Occupancy % :");
                mExcelView.setCellFormat(mRow, mCol, "0.0");
                mExcelView.setCellValue(mRow++, mCol--, (totAvailableBN == 0 ? 0M : ((decimal)totalOccBN) / (decimal)totAvailableBN * 100).ToString("0.00"));
            }
        }

        /// <summary>
        /// Writes one sheet per venue that lists bookings from the BookedByDetailed table grouped
        /// by booker. Each group has its own header, column titles and running totals, and grand
        /// totals for the venue are written after the table.
        /// </summary>
        private void GenerateDetailedReport()
        {
            DataSet mReportDataSet = new DataSet();
            string venueName = string.Empty;

            int ctr = 0, folio = -1, valuecountout = 0;
            string groupName = string.Empty, bookedBy = string.Empty, payBy = string.Empty;
            string createdD, arrivalD, departureD;
            bool foundtotal = false;
            decimal accomvalue = 0, nonaccomvalue = 0, nightsvalue = 0, bedsvalue = 0;
            int paxno = 0;
            decimal totalaccomvalue = 0, totalnonaccomvalue = 0, totalnightsvalue = 0, totalbedsvalue = 0;
            int totalpax = 0;
            decimal totalCol0 = 0M, totalCol1 = 0M, totalCol2 = 0M, totalCol3 = 0M, totalCol4 = 0M;
            string mBookedby = string.Empty;
            string mMbookedby = string.Empty;
            string roomType = string.Empty;
            string room = string.Empty;

            // Every per-venue value is reset so that groups and grand totals start from zero on
            // each sheet.
            foreach (int venueid in mCRSVenues)
            {
                venueName = SdlCache.GetVenueName(venueid);
                folio = -1;
                valuecountout = 0;
                groupName = string.Empty;
                bookedBy = string.Empty;
                payBy = string.Empty;
                createdD = string.Empty;
                arrivalD = string.Empty;
                departureD = string.Empty;
                foundtotal = false;
                accomvalue = nonaccomvalue = nightsvalue = bedsvalue = 0M;
                paxno = 0;
                totalaccomvalue = totalnonaccomvalue = totalnightsvalue = totalbedsvalue = 0M;
                totalpax = 0;
                totalCol0 = totalCol1 = totalCol2 = totalCol3 = totalCol4 = 0M;
                mBookedby = string.Empty;
                mMbookedby = string.Empty;
                roomType = string.Empty;
                room = string.Empty;

                mCol = 1;
                mRow = 1;

                // As in the summary, the first venue uses the starting sheet and later venues add
                // a sheet each.
                if (ctr > 0)
                    mExcelView.addSheet(venueName);
                else
                    ctr = 1;
                
                // Only the title and explanation are printed here; column titles come per booker
                // group inside the row loop.
                printHeader(venueName, true);

                // true asks for the detailed dataset; a failed or empty result ends the run for
                // all remaining venues, as in the summary.
                if (!AppConfig.LITE2WEB.GetCRSBookedBy(mStartDate.Date, mEndDate.Date, venueid, AppConfig.ActiveChannel.ChannelID, true, getProductsSQLStr(venueid), ref mReportDataSet))
                {
                    return;
                }

                if (mReportDataSet == null || mReportDataSet.Tables == null || mReportDataSet.Tables.Count <= 0)
                {
                    return;
                }

                foreach (DataTable tbl in mReportDataSet.Tables)
                {
                    if (tbl.Namespace == "BookedByDetailed")
                    {
                        foreach (DataRow row in tbl.Rows)
                        {
                            // A group starts whenever the booker in column 4 differs from the
                            // previous row's booker, so the rows need to arrive ordered by booker;
                            // a name that reappears after a different one starts a second group.
                            mBookedby = SQLgetString(row[4]) == "<Guest>" || SQLgetString(row[4]) == "" ? "Guest" : SQLgetString(row[4]);
                            if (mBookedby != mMbookedby)
                            {
                                // Skips a row before each group, which also keeps the previous
                                // group's last running totals from being overwritten.
                                mRow++;
                                mMbookedby = mBookedby; 

                                if (mBookedby.Trim() != string.Empty)
                                {
                                    mExcelView.setRowFontBold(mRow);
                                    mExcelView.setCellValue(mRow++, 1, mBookedby.Trim());
                                }
                                // Writes the titles on the current row and leaves mRow on the next
                                // row, ready for the first booking of the group.
                                printColHeader(true);
                                // foundtotal turns true at the first group and stays true for the
                                // venue; group totals are reset here while the venue grand totals
                                // keep running.
                                foundtotal = true;
                                totalnightsvalue = totalbedsvalue = totalaccomvalue = totalnonaccomvalue = 0M;
                                totalpax = 0;
                            }
                            mExcelView.setRowWrapText(mRow);

                            mCol = 1;
                            valuecountout = 0;
                            // Row column order: folio, room, room type, group, booked by, pay by,
                            // created, arrival, departure, four text columns, room nights, bed
                            // nights, pax, accom value, non-accom value. valuecountout walks
                            // through them in that order, so any change to the query's columns has
                            // to be matched here.
                            folio = SQLgetInt(row[valuecountout++]);
                            room = SQLgetString(row[valuecountout++]);
                            roomType = SQLgetString(row[valuecountout++]);
                            // A group name of "none" is shown blank.
                            groupName = SQLgetString(row[valuecountout]) == "none" ? "" : SQLgetString(row[valuecountout]);
                            valuecountout++;
                            bookedBy = SQLgetString(row[valuecountout]) == "<Guest>" || SQLgetString(row[valuecountout]) == "" ? "Guest" : SQLgetString(row[valuecountout]);
                            valuecountout++;
                            payBy = SQLgetString(row[valuecountout]) == "<Guest>" || SQLgetString(row[valuecountout]) == "" ? "Guest" : SQLgetString(row[valuecountout]);
                            valuecountout++;
                            // Dates become day, full month name and year as text, or empty when
                            // missing or not convertible.
                            createdD = SQLgetDateTime(row[valuecountout++]);
                            arrivalD = SQLgetDateTime(row[valuecountout++]);
                            departureD = SQLgetDateTime(row[valuecountout++]);

                            mExcelView.setCellValue(mRow, mCol++, room);
                            mExcelView.setCellValue(mRow, mCol++, roomType);
                            mExcelView.setCellValue(mRow, mCol++, groupName);
                            mExcelView.setCellValue(mRow, mCol++, bookedBy);
                            mExcelView.setCellValue(mRow, mCol++, payBy);
                            mExcelView.setCellValue(mRow, mCol++, folio);
                            mExcelView.setCellValue(mRow, mCol++, createdD);
                            mExcelView.setCellValue(mRow, mCol++, arrivalD);
                            mExcelView.setCellValue(mRow, mCol++, departureD);
                            // These four text columns land under the Guest, Contact Work, Contact
                            // Cell and Email titles.
                            mExcelView.setCellValue(mRow, mCol++, SQLgetString(row[valuecountout++]));
                            mExcelView.setCellValue(mRow, mCol++, SQLgetString(row[valuecountout++]));
                            mExcelView.setCellValue(mRow, mCol++, SQLgetString(row[valuecountout++]));
                            mExcelView.setCellValue(mRow, mCol++, SQLgetString(row[valuecountout++]));

                            // Each figure goes both into the group total and into the venue grand
                            // totals: totalCol0 nights, totalCol1 beds, totalCol4 pax.
                            totalnightsvalue += nightsvalue = SQLgetInt(row[valuecountout++]);
                            totalbedsvalue += bedsvalue = SQLgetInt(row[valuecountout++]);
                            totalpax += paxno = SQLgetInt(row[valuecountout++]);
                            totalCol0 += nightsvalue;
                            totalCol1 += bedsvalue;
                            totalCol4 += paxno;

                            mExcelView.setCellValue(mRow, mCol++, nightsvalue);
                            mExcelView.setCellValue(mRow, mCol++, bedsvalue);
                            mExcelView.setCellValue(mRow, mCol++, paxno);

                            // Accommodation values go to totalCol2 and non-accommodation values to
                            // totalCol3, and to the group totals below.
                            totalCol2 += accomvalue = SQLgetDecimal(row[valuecountout++]);
                            totalCol3 += nonaccomvalue = SQLgetDecimal(row[valuecountout++]);
                            totalaccomvalue += accomvalue;
                            totalnonaccomvalue += nonaccomvalue;

                            mExcelView.setCellValue(mRow, mCol++, accomvalue);
                            mExcelView.setCellValue(mRow, mCol++, nonaccomvalue);
                            mRow++;

                            // The running group totals go into columns 13 to 18 of the row just
                            // below this booking. The group's next booking is written onto that
                            // same row and overwrites them, so only the totals under a group's
                            // last booking remain visible.
                            if (foundtotal)
                            {
                                // Column 13 sits under the Email title, so the label lands there
                                // and the five values line up under Room Nights through Non Accom
                                // Value.
                                valuecountout = 13;
                                mExcelView.setCellValue(mRow, valuecountout++, "Totals : ");
                                mExcelView.setCellValue(mRow, valuecountout++, totalnightsvalue);
                                mExcelView.setCellValue(mRow, valuecountout++, totalbedsvalue);
                                mExcelView.setCellValue(mRow, valuecountout++, totalpax);
                                mExcelView.setCellValue(mRow, valuecountout++, totalaccomvalue);
                                mExcelView.setCellValue(mRow, valuecountout++, totalnonaccomvalue);
                            }
                        }
                        // Two rows of gap after the last group's totals before the grand totals.
                        mRow++; mRow++;
                       
                        
                        // Written in the order 0, 1, 4, 2, 3 so that nights, beds, pax, accom and
                        // non-accom line up with columns 14 to 18.
                        valuecountout = 13;
                        mExcelView.setRowFontBold(mRow);
                        mExcelView.setCellValue(mRow, valuecountout++, "Grand Totals :");
                        mExcelView.setCellValue(mRow, valuecountout++, totalCol0);
                        mExcelView.setCellValue(mRow, valuecountout++, totalCol1);
                        mExcelView.setCellValue(mRow, valuecountout++, totalCol4);
                        mExcelView.setCellValue(mRow, valuecountout++, totalCol2);
                        mExcelView.setCellValue(mRow, valuecountout++, totalCol3);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the venue combo box with an "&lt; ALL &gt;" entry, selected by default, followed
        /// by every cached venue; when SdlCache.Venues is null the box is left empty.
        /// </summary>
        public void loadVenues()
        {
            comboBoxVenues.BeginUpdate();
            comboBoxVenues.Items.Clear();

            VenueInfo venInfo;

            if (SdlCache.Venues != null)
            {
                // VenueInfo is a struct, so each Items.Add stores a boxed copy, and reusing
                // venInfo for the next venue leaves earlier entries unchanged.
                venInfo.VenuId = -1;
                venInfo.VenueName = "< ALL >";
                comboBoxVenues.Items.Add(venInfo);
                comboBoxVenues.SelectedItem = venInfo;

                for (int i = 0; i < SdlCache.Venues.Length; i++)
                {
                    venInfo.VenuId = SdlCache.Venues[i].VenueID;
                    venInfo.VenueName = SdlCache.Venues[i].Name;
                    comboBoxVenues.Items.Add(venInfo);
                }
            }
            comboBoxVenues.EndUpdate();
        }

        /// <summary>
        /// Counts the venue's rooms and their bed capacity, then multiplies both by the number of
        /// days in the period. Each room adds one room and the MaxPax of the first room type
        /// matching its venue and product type; a room without a matching type adds a room but no
        /// beds. Example: 10 rooms of MaxPax 2 from the 1st to the 3rd give 10×3 = 30 room nights
        /// and 20×3 = 60 bed nights.
        /// </summary>
        private void getTotalRNandBN(out int pTotAvailableRN, out int pTotAvailableBN, int pVenueID)
        {
            // retrieve the venue type and room types
            SdlRoomType[] venueRoomTypes = null;
            SdlRoom[] rooms = null;
            getVenueRoomData(pVenueID, out venueRoomTypes, out rooms);

            pTotAvailableRN = pTotAvailableBN = 0;
            // Null arrays from getVenueRoomData count as empty, giving zero rooms and zero beds.
            foreach (SdlRoom room in rooms ?? new SdlRoom[0])
            {
                if (room.VenueID == pVenueID)
                {
                    pTotAvailableRN++;
                    foreach (SdlRoomType venType in venueRoomTypes ?? new SdlRoomType[0])
                    {
                        if (venType.VenueID == pVenueID && venType.ProductTypeID == room.ProductTypeID)
                        {
                            pTotAvailableBN = pTotAvailableBN + venType.MaxPax;
                            break;
                        }
                    }
                }
            }

            // Days plus one makes both dates inclusive, so a single-day period counts as one day.
            pTotAvailableRN = pTotAvailableRN * ((mEndDate.Date - mStartDate.Date).Days + 1);
            pTotAvailableBN = pTotAvailableBN * ((mEndDate.Date - mStartDate.Date).Days + 1);
        }

        private string getProductsSQLStr(int pVenueID)
        {
            return "R.ProductID IN (SELECT SdRooms.ProductID FROM SdRooms WHERE SdRooms.VenueID = @venueID AND SdRooms.VenueID IN(SELECT VenueID FROM SdVenueChannels WHERE ChannelID=@ChannelID))";
        }

        /// <summary>
        /// Writes the venue name, period line and generation time from the current cursor, then the
        /// explanation text for the chosen layout, and leaves mRow one past a blank row.
        /// </summary>
        private void printHeader(string pVenueName, bool isDetailed) {
            int ctr_one;
            int rownum = mRow;

            mExcelView.setCellValue(mRow++, mCol, pVenueName);
            mExcelView.setCellValue(mRow++, mCol, (mReportName + " Report for Period " + mStartDate.Date.ToString("dd/MM/yyyy") + " to " + mEndDate.Date.ToString("dd/MM/yyyy")));
            mExcelView.setCellValue(mRow++, mCol, ("Generated on the " + DateTime.Now.ToString("dd/MM/yyyy  HH:mm:ss")));

            // (mRow - rownum) is 3 here, so the loop bolds and sizes five consecutive rows from
            // the first title row.
            for (ctr_one = 0; ctr_one <= (mRow - rownum) + 1; ctr_one++)
            {
                mExcelView.setRowFontBold(rownum);
                mExcelView.setRowFontSize(rownum++, 10);
            }

            // The summary layout explains its abbreviations; the detailed branch below prints a
            // shorter text.
            if (!isDetailed)
            {
                rownum = mRow;
                mCol = 1;
                mExcelView.setRowFontBold(mRow);
                mExcelView.setCellValue(mRow++, mCol, "How this report works:");
                mExcelView.setCellValue(mRow++, mCol, "This report selects all sales (charges) transactions where the effective date falls within the period selected (both dates inclusive).");
                mExcelView.setCellValue(mRow++, mCol, "No show transactions are included. Conference accommodation charges are included, but all other conference transactions are excluded including conference venue charges.");
                mExcelView.setCellValue(mRow++, mCol, "Abbreviations are calculated as follows: ");
                mExcelView.setCellValue(mRow++, mCol, " • % RN = is the RN expressed as a % of the maximum number of room nights available in the period selected (excluding out of service rooms)");
                mExcelView.setCellValue(mRow++, mCol, " • BN = total number of pax per room per night for the period selected ");
                mExcelView.setCellValue(mRow++, mCol, " • % BN = is the Bed nights expressed as a % of the maximum number of beds (beds = rooms x max pax)  available in that period (excluding out of service rooms)");
                mExcelView.setCellValue(mRow++, mCol, " • Ave Room Rate = Total Accommodation Value for the period / RN");
                mExcelView.setCellValue(mRow++, mCol, " • Ave Bed Rate = Total Accommodation Value / BN");
                mExcelView.setCellValue(mRow++, mCol, " • Turnover = Total Accommodation + Total extra charges for the period selected");
                mExcelView.setCellValue(mRow++, mCol, " • Ave Spent per Room = Total of all sales (charges) / RN)");
                mExcelView.setCellValue(mRow++, mCol, " • Ave spent per bed = Total of all sales (charges) / BN)");
                mExcelView.setCellValue(mRow++, mCol, " • Total available beds = max capacity less out of service and less occupied");
                for (ctr_one = 0; ctr_one < mRow; ctr_one++)
                {
                    mExcelView.setRowFontSize(rownum++, 10);
                }
                
                // Leaves a blank row; printColHeader(false) skips one more before its titles.
                mRow++;
                
            }
            else
            {
                rownum = mRow;
                mCol = 1;
                mExcelView.setRowFontBold(mRow);
                mExcelView.setCellValue(mRow++, mCol, "How this report works:");
                mExcelView.setCellValue(mRow++, mCol, "This report selects all sales (charges) transactions where the effective date falls within the period selected (both dates inclusive). No show transactions are included.");
                mExcelView.setCellValue(mRow++, mCol, "Abbreviations are calculated as follows: ");
                mExcelView.setCellValue(mRow++, mCol, " • BN = total number of pax per room, per night, for the period selected ");
                
                for (ctr_one = 0; ctr_one < mRow; ctr_one++)
                {
                    mExcelView.setRowFontSize(rownum++, 10);
                }

                // Leaves a blank row before the first booker group, which skips one more itself.
                mRow++;

            }
        }

        /// <summary>
        /// For the summary, moves down a row, writes twelve titles and sets the format, alignment
        /// and width of those twelve columns. For the detailed layout, writes eighteen titles on
        /// the current row, styles them and moves to the next row. Callers reset mCol before
        /// writing data, because each branch leaves it past the last column.
        /// </summary>
        private void printColHeader(bool detailed)
        {
            if (!detailed)
            {
                mCol = 1;
                mRow++;
                mExcelView.setRowFontBold(mRow);
                mExcelView.setRowFontSize(mRow, 10);
                mExcelView.setCellValue(mRow, mCol++, "Booked By");
                mExcelView.setCellValue(mRow, mCol++, "Accom Value");
                mExcelView.setCellValue(mRow, mCol++, "Non-Accom Value");
                mExcelView.setCellValue(mRow, mCol++, "RN");
                mExcelView.setCellValue(mRow, mCol++, "% RN");
                mExcelView.setCellValue(mRow, mCol++, "BN");
                mExcelView.setCellValue(mRow, mCol++, "% BN");
                mExcelView.setCellValue(mRow, mCol++, "Ave Room Rate");
                mExcelView.setCellValue(mRow, mCol++, "Ave Bed Rate");
                mExcelView.setCellValue(mRow, mCol++, "TurnOver");
                mExcelView.setCellValue(mRow, mCol++, "Ave Spent-Room");
                // The final mRow++ leaves the cursor on the row where the first booker line goes.
                mExcelView.setCellValue(mRow++, mCol++, "Ave Spent-Bed");
                mCol = 1;

                mExcelView.setPageOrientation(true);
                // "@" is Excel's text format, so booker names in column 1 stay text.
                mExcelView.setColFormat(mCol, "@");
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 30);
                // Money columns use the wrapper's currency format.
                mExcelView.setColFormat(mCol, mExcelView.getCurrencyFormat());
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 15);
                mExcelView.setColFormat(mCol, mExcelView.getCurrencyFormat());
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 20);
                mExcelView.setColFormat(mCol, "0");
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 10);
                mExcelView.setColFormat(mCol, "0.0");
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 10);
                mExcelView.setColFormat(mCol, "0");
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 10);
                mExcelView.setColFormat(mCol, "0.0");
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 10);
                mExcelView.setColFormat(mCol, mExcelView.getCurrencyFormat());
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 20);
                mExcelView.setColFormat(mCol, mExcelView.getCurrencyFormat());
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 15);
                mExcelView.setColFormat(mCol, mExcelView.getCurrencyFormat());
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 12);
                mExcelView.setColFormat(mCol, mExcelView.getCurrencyFormat());
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 20);
                mExcelView.setColFormat(mCol, mExcelView.getCurrencyFormat());
                mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
                mExcelView.setColWidth(mCol++, 20);
                // Returning here keeps the detailed titles below from being written onto the
                // summary sheet.
                return;
            }

            mCol = 1;
            mExcelView.setCellValue(mRow, mCol++, "Room");
            mExcelView.setCellValue(mRow, mCol++, "Room Type");
            mExcelView.setCellValue(mRow, mCol++, "Group Name");
            mExcelView.setCellValue(mRow, mCol++, "Booked By");
            mExcelView.setCellValue(mRow, mCol++, "Payment Resp.");
            mExcelView.setCellValue(mRow, mCol++, "Folio");
            mExcelView.setCellValue(mRow, mCol++, "Date Created");
            mExcelView.setCellValue(mRow, mCol++, "Arrival");
            mExcelView.setCellValue(mRow, mCol++, "Departure");
            mExcelView.setCellValue(mRow, mCol++, "Guest");
            mExcelView.setCellValue(mRow, mCol++, "Contact Work");
            mExcelView.setCellValue(mRow, mCol++, "Contact Cell");
            mExcelView.setCellValue(mRow, mCol++, "Email");
            mExcelView.setCellValue(mRow, mCol++, "Room Nights");
            mExcelView.setCellValue(mRow, mCol++, "Bed Nights");
            mExcelView.setCellValue(mRow, mCol++, "Pax");
            mExcelView.setCellValue(mRow, mCol++, "Accom Value");
            mExcelView.setCellValue(mRow, mCol++, "Non Accom Value");

            // The title row is bold, wrapped and given height 24; the following column settings
            // make every detailed column font size 8.
            mCol = 1;
            mExcelView.setRowFontBold(mRow);
            mExcelView.setRowWrapText(mRow);
            mExcelView.setRowHeight(mRow, 24);
            mExcelView.setColFormat(mCol, "@");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 10);
            mExcelView.setColFormat(mCol, "@");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 15);
            mExcelView.setColFormat(mCol, "@");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 15);
            mExcelView.setColFormat(mCol, "@");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 15);
            mExcelView.setColFormat(mCol, "@");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 15);
            mExcelView.setColFormat(mCol, "0");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 10);
            // The three date columns get a date format, although the values written to them are
            // text already formatted by SQLgetDateTime.
            mExcelView.setColFormat(mCol, "dd/MM/yyyy");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 10);
            mExcelView.setColFormat(mCol, "dd/MM/yyyy");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 10);
            mExcelView.setColFormat(mCol, "dd/MM/yyyy");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 10);
            mExcelView.setColFormat(mCol, "@");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 20);
            mExcelView.setColFormat(mCol, "@");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 12);
            mExcelView.setColFormat(mCol, "@");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 12);
            mExcelView.setColFormat(mCol, "@");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 12);
            mExcelView.setColFormat(mCol, "0");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 6);
            mExcelView.setColFormat(mCol, "0");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 6);
            mExcelView.setColFormat(mCol, "0");
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Left);
            mExcelView.setColWidth(mCol++, 6);
            // The two value columns are currency and right-aligned, unlike the left-aligned
            // columns before them.
            mExcelView.setColFormat(mCol, mExcelView.getCurrencyFormat());
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Right);
            mExcelView.setColWidth(mCol++, 15);
            mExcelView.setColFormat(mCol, mExcelView.getCurrencyFormat());
            mExcelView.setColFontSize(mCol, 8);
            mExcelView.setColAlignment(mCol, HorizontalAlignment.Right);
            mExcelView.setColWidth(mCol++, 15);
            mRow++;
        }

        /// <summary>
        /// For a positive venue id, fetches the room types and the rooms as byte arrays and
        /// deserializes each with BinaryFormatter, with SdlDataBinder set as its Binder. Either
        /// output stays null when its load call returns false or when the id is zero or less.
        /// </summary>
        private void getVenueRoomData(int pVenueID, out SdlRoomType[] roomTypes, out SdlRoom[] rooms)
        {
            roomTypes = null;
            rooms = null;

            if (pVenueID > 0)
            {
                byte[] src = null;
                MemoryStream memStream = null;
                BinaryFormatter binFormatter = null;

                if (AppConfig.LITE2WEB.LoadRoomTypes(pVenueID, ref src))
                {
                    memStream = new MemoryStream(src);
                    binFormatter = new BinaryFormatter();
                    binFormatter.Binder = new SdlDataBinder();
                    roomTypes = (SdlRoomType[])binFormatter.Deserialize(memStream);
                    memStream.Close();
                }

                // Cleared between the two loads so the room fetch starts without the room-type
                // buffer and stream.
                src = null;
                memStream = null;
                binFormatter = null;

                if (AppConfig.LITE2WEB.LoadRooms(pVenueID, ref src))
                {
                    memStream = new MemoryStream(src);
                    binFormatter = new BinaryFormatter();
                    binFormatter.Binder = new SdlDataBinder();
                    rooms = (SdlRoom[])binFormatter.Deserialize(memStream);
                    memStream.Close();
                }
            }
        }

        /// <summary>
        /// DBNull, null, or a value Convert cannot turn into a decimal gives 0, so missing figures
        /// add nothing to the totals.
        /// </summary>
        private decimal SQLgetDecimal(object pDat)
        {
            decimal item = 0;
            try
            {
                item = pDat == DBNull.Value || pDat == null ? 0 : Convert.ToDecimal(pDat);
            }
            catch { return 0; }
            return item;
        }

        /// <summary>
        /// DBNull or null gives an empty string, and the result is trimmed, so a whitespace-only
        /// name matches the "" checks and shows as "Guest".
        /// </summary>
        private string SQLgetString(object pString)
        {
            string item = "";
            try
            {
                item = pString == DBNull.Value || pString == null ? "" : pString.ToString();
            }
            catch { return ""; }
            return item.Trim();
        }

        /// <summary>
        /// DBNull, null or a value that cannot be converted gives 0, as with the decimal helper.
        /// </summary>
        private int SQLgetInt(object pInt)
        {
            int item = 0;
            try
            {
                item = pInt == DBNull.Value || pInt == null ? 0 : Convert.ToInt32(pInt);
            }
            catch { return 0; }
            return item;
        }

        /// <summary>
        /// Formats a date as day, full month name and year; DBNull, null or an unconvertible value
        /// gives an empty string, so the cell is left blank.
        /// </summary>
        private string SQLgetDateTime(object pDat)
        {
            string item = "";
            try
            {
                item = pDat == DBNull.Value || pDat == null ? "" : Convert.ToDateTime(pDat).ToString("dd MMMM yyyy");
            }
            catch { return ""; }
            return item;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelVenue = new System.Windows.Forms.Label();
            this.comboBoxVenues = new System.Windows.Forms.ComboBox();
            this.CloseButton = new System.Windows.Forms.Button();
            this.GenerateButton = new System.Windows.Forms.Button();
            this.EndDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.EndDateLabel = new System.Windows.Forms.Label();
            this.StartDateLabel = new System.Windows.Forms.Label();
            this.ReportNameLabel = new System.Windows.Forms.Label();
            this.StartDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.DetailedCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelVenue
            // 
            this.labelVenue.AutoSize = true;
            this.labelVenue.Location = new System.Drawing.Point(45, 89);
            this.labelVenue.Name = "labelVenue";
            this.labelVenue.Size = new System.Drawing.Size(44, 13);
            this.labelVenue.TabIndex = 292;
            this.labelVenue.Text = "Venue :";
            // 
            // comboBoxVenues
            // 
            this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVenues.FormattingEnabled = true;
            this.comboBoxVenues.Location = new System.Drawing.Point(95, 81);
            this.comboBoxVenues.Name = "comboBoxVenues";
            this.comboBoxVenues.Size = new System.Drawing.Size(154, 21);
            this.comboBoxVenues.TabIndex = 291;
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CloseButton.Location = new System.Drawing.Point(168, 185);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(80, 25);
            this.CloseButton.TabIndex = 290;
            this.CloseButton.Text = "Close";
            // 
            // GenerateButton
            // 
            this.GenerateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.GenerateButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.GenerateButton.Location = new System.Drawing.Point(82, 185);
            this.GenerateButton.Name = "GenerateButton";
            this.GenerateButton.Size = new System.Drawing.Size(80, 25);
            this.GenerateButton.TabIndex = 289;
            this.GenerateButton.Text = "Generate";
            this.GenerateButton.Click += new System.EventHandler(this.GenerateButton_Click);
            // 
            // EndDateTimePicker
            // 
            this.EndDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EndDateTimePicker.Checked = false;
            this.EndDateTimePicker.CustomFormat = "MMMM";
            this.EndDateTimePicker.Location = new System.Drawing.Point(95, 134);
            this.EndDateTimePicker.Name = "EndDateTimePicker";
            this.EndDateTimePicker.Size = new System.Drawing.Size(154, 20);
            this.EndDateTimePicker.TabIndex = 286;
            this.EndDateTimePicker.ValueChanged += new System.EventHandler(this.endDateTimePicker_ValueChanged);
            // 
            // EndDateLabel
            // 
            this.EndDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EndDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.EndDateLabel.Location = new System.Drawing.Point(19, 136);
            this.EndDateLabel.Name = "EndDateLabel";
            this.EndDateLabel.Size = new System.Drawing.Size(70, 20);
            this.EndDateLabel.TabIndex = 285;
            this.EndDateLabel.Text = "End Date :";
            this.EndDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StartDateLabel
            // 
            this.StartDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StartDateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.StartDateLabel.Location = new System.Drawing.Point(19, 110);
            this.StartDateLabel.Name = "StartDateLabel";
            this.StartDateLabel.Size = new System.Drawing.Size(70, 20);
            this.StartDateLabel.TabIndex = 284;
            this.StartDateLabel.Text = "Start Date :";
            this.StartDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReportNameLabel
            // 
            this.ReportNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ReportNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReportNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ReportNameLabel.Location = new System.Drawing.Point(12, 19);
            this.ReportNameLabel.Name = "ReportNameLabel";
            this.ReportNameLabel.Size = new System.Drawing.Size(261, 40);
            this.ReportNameLabel.TabIndex = 283;
            this.ReportNameLabel.Text = "reportName";
            this.ReportNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StartDateTimePicker
            // 
            this.StartDateTimePicker.Location = new System.Drawing.Point(95, 108);
            this.StartDateTimePicker.Name = "StartDateTimePicker";
            this.StartDateTimePicker.Size = new System.Drawing.Size(154, 20);
            this.StartDateTimePicker.TabIndex = 282;
            this.StartDateTimePicker.ValueChanged += new System.EventHandler(this.StartdateTimePicker_ValueChanged);
            // 
            // DetailedCheckBox
            // 
            this.DetailedCheckBox.AutoSize = true;
            this.DetailedCheckBox.Location = new System.Drawing.Point(95, 160);
            this.DetailedCheckBox.Name = "DetailedCheckBox";
            this.DetailedCheckBox.Size = new System.Drawing.Size(90, 17);
            this.DetailedCheckBox.TabIndex = 293;
            this.DetailedCheckBox.Text = "Detailed view";
            this.DetailedCheckBox.UseVisualStyleBackColor = true;
            // 
            // CRSBookedBy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 221);
            this.Controls.Add(this.DetailedCheckBox);
            this.Controls.Add(this.labelVenue);
            this.Controls.Add(this.comboBoxVenues);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.GenerateButton);
            this.Controls.Add(this.EndDateTimePicker);
            this.Controls.Add(this.EndDateLabel);
            this.Controls.Add(this.StartDateLabel);
            this.Controls.Add(this.ReportNameLabel);
            this.Controls.Add(this.StartDateTimePicker);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 260);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 260);
            this.Name = "CRSBookedBy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CRS Booked By Report";
            this.Load += new System.EventHandler(this.CRSBookedBy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
