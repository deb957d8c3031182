/*
 * Shows a channel's current room allocations and lets the user add or delete them. Picking a venue
 * loads its rooms into the new-allocation list. The Allocate button builds one allocation per
 * selected room, and can repeat it weekly or monthly. Each allocation is checked for overlap
 * against the rows of the current list, then serialized and inserted through the shared service.
 * Delete removes the selected allocations by ID. After either action, any subscriber to the static
 * refresh event is called and the current list is reloaded. The service calls share one byte
 * buffer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace ElteZo
{
    public class SulAllocForm : Form
    {
        private System.Windows.Forms.Button Deletebutton;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.ListView NewAlloclistView;
        private System.Windows.Forms.ListView CurAlloclistView;
        private System.Windows.Forms.ColumnHeader NameColumnHeader;
        private System.Windows.Forms.ColumnHeader DateFromColumnHeader;
        private System.Windows.Forms.ColumnHeader DateToColumnHeader;
        private System.Windows.Forms.ColumnHeader NRmNamecolumnHeader;
        private System.Windows.Forms.ColumnHeader NRmDesccolumnHeader;
        private System.Windows.Forms.Label Startlabel;
        private System.Windows.Forms.GroupBox AllocsGroupBox;
        private System.Windows.Forms.Button Backbutton;
        private System.Windows.Forms.GroupBox ProductsGroupBox;
        private System.Windows.Forms.Button Allocatebutton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxVenues;
        private System.Windows.Forms.ColumnHeader ResetDaysColumnHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxResetDays;
        private System.Windows.Forms.ComboBox comboBoxMonths;
        private System.Windows.Forms.ComboBox comboBoxWeeks;
        private System.Windows.Forms.RadioButton radioButtonEndDate;
        private System.Windows.Forms.ComboBox comboBoxDays;
        private System.Windows.Forms.RadioButton radioButtonWeeks;
        private System.Windows.Forms.RadioButton radioButtonMonths;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBoxCompanies;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColumnHeader CompanyColumnHeader;
        private System.Windows.Forms.ColumnHeader CommentColumnHeader;
        private System.Windows.Forms.ColumnHeader VenueColumnHeader;
        /// <summary>
        /// Progress dialog, replaced by each refresh, delete or allocate and closed with kill() at
        /// the end of that operation.
        /// </summary>
        private SulWaitDiag splash;

        /// <summary>
        /// Scratch buffer reused by every service call, for both loading and inserting; its
        /// contents only mean something right after the call that filled it.
        /// </summary>
        private byte[] mDataBuffer = null;
        /// <summary>
        /// Rooms of the selected venue; set to null on every venue change, so a failed load leaves
        /// the new-allocation list empty.
        /// </summary>
        private SPMS2CRS.SdlRoom[] mRooms = null;
        private System.ComponentModel.Container components = null;

        // This Delegate and Event can be used to notify anyone waiting for information that the State has been changed.
        public delegate bool RefreshFunc();
        /// <summary>
        /// Static, so one subscriber list is shared by all instances of the form; it is called
        /// after deletes and allocations only when it has a subscriber, and its return value is
        /// ignored.
        /// </summary>
        public static event RefreshFunc callerRefreshFunc = null;

        /// <summary>
        /// The current-allocation list is filled here, before Load runs; it shows every allocation
        /// of the channel, not only those of the selected venue.
        /// </summary>
        public SulAllocForm()
        {
            // Must run before the validation setup below, because it creates textBoxComment.
            InitializeComponent();

            //Init text field validation
            SdlDefault.SulValidateText.initialise(textBoxComment, 500, "a-z,A-Z,0-9,\",/,\\,+,-,±,½,¼,°,=,_,(,),{,},[,],<,>,*,&,%,$,£,¥,#,@,!,:,;,’,',`,´,“," + 
                                                                        "”,.," + 
                                                                        " ,,,?,|,ß,ê,é,ë,è,ê,É,â,ä,à,å,Ä,ô,ö,ò,Å,á,ó,ú,û,ù,ü,Ö,Ü", true);

            CurAllocRefresh();
        }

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

        /// <summary>
        /// Builds the layout from resources and wires events. radioButtonEndDate is checked before
        /// its CheckedChanged handler is attached, so that handler does not run here and
        /// comboBoxDays stays empty until the weeks or months option is picked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulAllocForm));
            this.Startlabel = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.Deletebutton = new System.Windows.Forms.Button();
            this.NewAlloclistView = new System.Windows.Forms.ListView();
            this.NRmNamecolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.NRmDesccolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.CurAlloclistView = new System.Windows.Forms.ListView();
            this.NameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.VenueColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.CompanyColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.CommentColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.DateFromColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.DateToColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ResetDaysColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.AllocsGroupBox = new System.Windows.Forms.GroupBox();
            this.Backbutton = new System.Windows.Forms.Button();
            this.ProductsGroupBox = new System.Windows.Forms.GroupBox();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBoxCompanies = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonWeeks = new System.Windows.Forms.RadioButton();
            this.radioButtonMonths = new System.Windows.Forms.RadioButton();
            this.radioButtonEndDate = new System.Windows.Forms.RadioButton();
            this.comboBoxDays = new System.Windows.Forms.ComboBox();
            this.comboBoxWeeks = new System.Windows.Forms.ComboBox();
            this.comboBoxMonths = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxResetDays = new System.Windows.Forms.ComboBox();
            this.Allocatebutton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxVenues = new System.Windows.Forms.ComboBox();
            this.AllocsGroupBox.SuspendLayout();
            this.ProductsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Startlabel
            // 
            resources.ApplyResources(this.Startlabel, "Startlabel");
            this.Startlabel.Name = "Startlabel";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Checked = false;
            resources.ApplyResources(this.dateTimePickerStart, "dateTimePickerStart");
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.CloseUp += new System.EventHandler(this.StartdateTimePicker_CloseUp);
            this.dateTimePickerStart.Leave += new System.EventHandler(this.CheckArrDate_Leave);
            // 
            // dateTimePickerEnd
            // 
            resources.ApplyResources(this.dateTimePickerEnd, "dateTimePickerEnd");
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.CloseUp += new System.EventHandler(this.EnddateTimePicker_CloseUp);
            this.dateTimePickerEnd.Leave += new System.EventHandler(this.CheckArrDate_Leave);
            // 
            // Deletebutton
            // 
            resources.ApplyResources(this.Deletebutton, "Deletebutton");
            this.Deletebutton.Name = "Deletebutton";
            this.Deletebutton.Click += new System.EventHandler(this.Deletebutton_Click);
            this.Deletebutton.MouseEnter += new System.EventHandler(this.Deletebutton_MouseEnter);
            // 
            // NewAlloclistView
            // 
            this.NewAlloclistView.AllowColumnReorder = true;
            resources.ApplyResources(this.NewAlloclistView, "NewAlloclistView");
            this.NewAlloclistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NRmNamecolumnHeader,
            this.NRmDesccolumnHeader});
            this.NewAlloclistView.FullRowSelect = true;
            this.NewAlloclistView.GridLines = true;
            this.NewAlloclistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.NewAlloclistView.HideSelection = false;
            this.NewAlloclistView.Name = "NewAlloclistView";
            this.NewAlloclistView.UseCompatibleStateImageBehavior = false;
            this.NewAlloclistView.View = System.Windows.Forms.View.Details;
            this.NewAlloclistView.SelectedIndexChanged += new System.EventHandler(this.NewAlloclistView_SelectedIndexChanged);
            this.NewAlloclistView.MouseEnter += new System.EventHandler(this.NewAlloclistView_MouseEnter);
            // 
            // NRmNamecolumnHeader
            // 
            resources.ApplyResources(this.NRmNamecolumnHeader, "NRmNamecolumnHeader");
            // 
            // NRmDesccolumnHeader
            // 
            resources.ApplyResources(this.NRmDesccolumnHeader, "NRmDesccolumnHeader");
            // 
            // CurAlloclistView
            // 
            this.CurAlloclistView.AllowColumnReorder = true;
            resources.ApplyResources(this.CurAlloclistView, "CurAlloclistView");
            this.CurAlloclistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NameColumnHeader,
            this.VenueColumnHeader,
            this.CompanyColumnHeader,
            this.CommentColumnHeader,
            this.DateFromColumnHeader,
            this.DateToColumnHeader,
            this.ResetDaysColumnHeader});
            this.CurAlloclistView.FullRowSelect = true;
            this.CurAlloclistView.GridLines = true;
            this.CurAlloclistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.CurAlloclistView.HideSelection = false;
            this.CurAlloclistView.Name = "CurAlloclistView";
            this.CurAlloclistView.UseCompatibleStateImageBehavior = false;
            this.CurAlloclistView.View = System.Windows.Forms.View.Details;
            this.CurAlloclistView.SelectedIndexChanged += new System.EventHandler(this.CurAlloclistView_SelectedIndexChanged);
            this.CurAlloclistView.MouseEnter += new System.EventHandler(this.CurAlloclistView_MouseEnter);
            // 
            // NameColumnHeader
            // 
            resources.ApplyResources(this.NameColumnHeader, "NameColumnHeader");
            // 
            // VenueColumnHeader
            // 
            resources.ApplyResources(this.VenueColumnHeader, "VenueColumnHeader");
            // 
            // CompanyColumnHeader
            // 
            resources.ApplyResources(this.CompanyColumnHeader, "CompanyColumnHeader");
            // 
            // CommentColumnHeader
            // 
            resources.ApplyResources(this.CommentColumnHeader, "CommentColumnHeader");
            // 
            // DateFromColumnHeader
            // 
            resources.ApplyResources(this.DateFromColumnHeader, "DateFromColumnHeader");
            // 
            // DateToColumnHeader
            // 
            resources.ApplyResources(this.DateToColumnHeader, "DateToColumnHeader");
            // 
            // ResetDaysColumnHeader
            // 
            resources.ApplyResources(this.ResetDaysColumnHeader, "ResetDaysColumnHeader");
            // 
            // AllocsGroupBox
            // 
            resources.ApplyResources(this.AllocsGroupBox, "AllocsGroupBox");
            this.AllocsGroupBox.Controls.Add(this.CurAlloclistView);
            this.AllocsGroupBox.Controls.Add(this.Backbutton);
            this.AllocsGroupBox.Controls.Add(this.Deletebutton);
            this.AllocsGroupBox.Name = "AllocsGroupBox";
            this.AllocsGroupBox.TabStop = false;
            // 
            // Backbutton
            // 
            resources.ApplyResources(this.Backbutton, "Backbutton");
            this.Backbutton.Name = "Backbutton";
            this.Backbutton.Click += new System.EventHandler(this.Backbutton_Click);
            // 
            // ProductsGroupBox
            // 
            resources.ApplyResources(this.ProductsGroupBox, "ProductsGroupBox");
            this.ProductsGroupBox.Controls.Add(this.textBoxComment);
            this.ProductsGroupBox.Controls.Add(this.label3);
            this.ProductsGroupBox.Controls.Add(this.label20);
            this.ProductsGroupBox.Controls.Add(this.comboBoxCompanies);
            this.ProductsGroupBox.Controls.Add(this.label2);
            this.ProductsGroupBox.Controls.Add(this.radioButtonWeeks);
            this.ProductsGroupBox.Controls.Add(this.radioButtonMonths);
            this.ProductsGroupBox.Controls.Add(this.radioButtonEndDate);
            this.ProductsGroupBox.Controls.Add(this.comboBoxDays);
            this.ProductsGroupBox.Controls.Add(this.comboBoxWeeks);
            this.ProductsGroupBox.Controls.Add(this.comboBoxMonths);
            this.ProductsGroupBox.Controls.Add(this.label1);
            this.ProductsGroupBox.Controls.Add(this.comboBoxResetDays);
            this.ProductsGroupBox.Controls.Add(this.dateTimePickerStart);
            this.ProductsGroupBox.Controls.Add(this.dateTimePickerEnd);
            this.ProductsGroupBox.Controls.Add(this.Allocatebutton);
            this.ProductsGroupBox.Controls.Add(this.NewAlloclistView);
            this.ProductsGroupBox.Controls.Add(this.Startlabel);
            this.ProductsGroupBox.Name = "ProductsGroupBox";
            this.ProductsGroupBox.TabStop = false;
            // 
            // textBoxComment
            // 
            resources.ApplyResources(this.textBoxComment, "textBoxComment");
            this.textBoxComment.Name = "textBoxComment";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // comboBoxCompanies
            // 
            this.comboBoxCompanies.BackColor = System.Drawing.Color.White;
            this.comboBoxCompanies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxCompanies, "comboBoxCompanies");
            this.comboBoxCompanies.FormattingEnabled = true;
            this.comboBoxCompanies.Name = "comboBoxCompanies";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // radioButtonWeeks
            // 
            resources.ApplyResources(this.radioButtonWeeks, "radioButtonWeeks");
            this.radioButtonWeeks.Name = "radioButtonWeeks";
            this.radioButtonWeeks.UseVisualStyleBackColor = true;
            this.radioButtonWeeks.CheckedChanged += new System.EventHandler(this.radioButtonEnd_CheckedChanged);
            // 
            // radioButtonMonths
            // 
            resources.ApplyResources(this.radioButtonMonths, "radioButtonMonths");
            this.radioButtonMonths.Name = "radioButtonMonths";
            this.radioButtonMonths.UseVisualStyleBackColor = true;
            this.radioButtonMonths.CheckedChanged += new System.EventHandler(this.radioButtonEnd_CheckedChanged);
            // 
            // radioButtonEndDate
            // 
            resources.ApplyResources(this.radioButtonEndDate, "radioButtonEndDate");
            this.radioButtonEndDate.Checked = true;
            this.radioButtonEndDate.Name = "radioButtonEndDate";
            this.radioButtonEndDate.TabStop = true;
            this.radioButtonEndDate.UseVisualStyleBackColor = true;
            this.radioButtonEndDate.CheckedChanged += new System.EventHandler(this.radioButtonEnd_CheckedChanged);
            // 
            // comboBoxDays
            // 
            this.comboBoxDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxDays, "comboBoxDays");
            this.comboBoxDays.FormattingEnabled = true;
            this.comboBoxDays.Name = "comboBoxDays";
            // 
            // comboBoxWeeks
            // 
            this.comboBoxWeeks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxWeeks, "comboBoxWeeks");
            this.comboBoxWeeks.FormattingEnabled = true;
            this.comboBoxWeeks.Name = "comboBoxWeeks";
            // 
            // comboBoxMonths
            // 
            this.comboBoxMonths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxMonths, "comboBoxMonths");
            this.comboBoxMonths.FormattingEnabled = true;
            this.comboBoxMonths.Name = "comboBoxMonths";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxResetDays
            // 
            this.comboBoxResetDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxResetDays, "comboBoxResetDays");
            this.comboBoxResetDays.FormattingEnabled = true;
            this.comboBoxResetDays.Name = "comboBoxResetDays";
            // 
            // Allocatebutton
            // 
            resources.ApplyResources(this.Allocatebutton, "Allocatebutton");
            this.Allocatebutton.Name = "Allocatebutton";
            this.Allocatebutton.Click += new System.EventHandler(this.Allocatebutton_Click);
            this.Allocatebutton.MouseEnter += new System.EventHandler(this.Allocatebutton_MouseEnter);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // comboBoxVenues
            // 
            this.comboBoxVenues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxVenues, "comboBoxVenues");
            this.comboBoxVenues.FormattingEnabled = true;
            this.comboBoxVenues.Name = "comboBoxVenues";
            this.comboBoxVenues.SelectedIndexChanged += new System.EventHandler(this.comboBoxVenues_SelectedIndexChanged);
            // 
            // SulAllocForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.AllocsGroupBox);
            this.Controls.Add(this.ProductsGroupBox);
            this.Controls.Add(this.comboBoxVenues);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SulAllocForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.SuhAllocForm_Load);
            this.AllocsGroupBox.ResumeLayout(false);
            this.ProductsGroupBox.ResumeLayout(false);
            this.ProductsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Lists every room in mRooms as name plus room-type name; each item's Tag holds the
        /// ProductID that Allocatebutton_Click casts back to int. Allocate is disabled because
        /// clearing the list drops the selection.
        /// </summary>
        private void NewAllocRefresh()
        {
            this.Cursor = Cursors.WaitCursor;
            NewAlloclistView.BeginUpdate();
            NewAlloclistView.Items.Clear();

            if (mRooms != null)
            {
                int lVenueID = getSelectedVenueID();
                foreach (SPMS2CRS.SdlRoom lr in mRooms)
                {
                    ListViewItem lvi = new ListViewItem(lr.ProductName);
                    lvi.SubItems.Add(SdlCache.GetRoomTypeName(lr.ProductTypeID));
                    lvi.Tag = lr.ProductID;
                    NewAlloclistView.Items.Add(lvi);
                }
            }
            NewAlloclistView.EndUpdate();
            Allocatebutton.Enabled = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reloads all allocations for the channel. The column order matters: checkConflicting
        /// reads subitem 0 (room info), 1 (venue name), 4 (start) and 5 (end). The Tag holds the
        /// AllocationID used by Deletebutton_Click. If the load fails, the list stays empty.
        /// </summary>
        private void CurAllocRefresh()
        {
            splash = new SulWaitDiag("Refreshing Current Allocations", "Refreshing");
            this.Cursor = Cursors.WaitCursor;
            CurAlloclistView.BeginUpdate();
            CurAlloclistView.Items.Clear();

            SPMS2CRS.SdlAllocation[] lAllocations = null;
            if (SdlDefault.AppConfig.LITE2WEB.LoadChannelAllocations(SdlDefault.AppConfig.ChannelID, ref mDataBuffer))
            {
                MemoryStream lstream = new MemoryStream(mDataBuffer);
                BinaryFormatter lbformatter = new BinaryFormatter();
                lbformatter.Binder = new SdlDefault.SdlDataBinder();
                lAllocations = (SPMS2CRS.SdlAllocation[])lbformatter.Deserialize(lstream);
                lstream.Close();
            }

            if (lAllocations != null)
            {
                foreach (SPMS2CRS.SdlAllocation la in lAllocations)
                {
                    ListViewItem lvi = new ListViewItem(la.RoomInfo);
                    lvi.SubItems.Add(SdlCache.GetVenueName(la.VenueID));
                    // An empty company shows as "< None >", the same text getSelectedCompany
                    // strips back to an empty string.
                    lvi.SubItems.Add(string.IsNullOrEmpty(la.Company) ? "< None >" : la.Company);
                    lvi.SubItems.Add(la.Comment);
                    lvi.SubItems.Add(la.StartDate.ToShortDateString());
                    lvi.SubItems.Add(la.EndDate.ToShortDateString());
                    // ResetDays is stored as a negative number, so -7 is shown as "7 Days".
                    lvi.SubItems.Add((la.ResetDays * -1).ToString() + " Days");
                    lvi.Tag = la.AllocationID;
                    CurAlloclistView.Items.Add(lvi);
                }
            }
            CurAlloclistView.EndUpdate();
            Deletebutton.Enabled = false;
            this.Cursor = Cursors.Default;
            splash.kill();
        }

        /// <summary>
        /// Keeps the end date at least one day after the start date, comparing by date only. For
        /// example, a start and end both on the 10th moves the end to the 11th, at the start
        /// picker's time of day. It runs only when a picker closes or loses focus.
        /// </summary>
        private void checkDates()
        {
            if (dateTimePickerStart.Value.Date >= dateTimePickerEnd.Value.Date)
            {
                dateTimePickerEnd.Value = dateTimePickerStart.Value.AddDays(1);
            }
        }

        private void CheckArrDate_Leave(object sender, EventArgs e)
        {
            checkDates();
        }

        /// <summary>
        /// Each selected row's Tag is the AllocationID set in CurAllocRefresh. Deleting happens one
        /// call per row, then listeners are notified and the list is reloaded.
        /// </summary>
        private void Deletebutton_Click(object sender, EventArgs e)
        {
            // Removing Allocation from Lite2 database
            if (CurAlloclistView.SelectedItems.Count > 0)
            {
                splash = new SulWaitDiag("Deleting Allocations", "Deleting");
                this.Cursor = Cursors.WaitCursor;
                for (int i = 0; i < CurAlloclistView.SelectedItems.Count; i++)
                    SdlDefault.AppConfig.LITE2WEB.DeleteAllocation((int)CurAlloclistView.SelectedItems[i].Tag);
                // Wake up the intended listener(s)
                if (SulAllocForm.callerRefreshFunc != null)
                    SulAllocForm.callerRefreshFunc();
                // Closed before CurAllocRefresh, because that method opens its own dialog and
                // overwrites splash.
                splash.kill();
                CurAllocRefresh();
                this.Cursor = Cursors.Default;
            }
        }

        private void Backbutton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hovering over a list or its button moves focus to the matching list.
        /// </summary>
        private void CurAlloclistView_MouseEnter(object sender, EventArgs e)
        {
            CurAlloclistView.Focus();
        }

        private void NewAlloclistView_MouseEnter(object sender, EventArgs e)
        {
            NewAlloclistView.Focus();
        }

        private void Allocatebutton_MouseEnter(object sender, EventArgs e)
        {
            NewAlloclistView.Focus();
        }

        private void Deletebutton_MouseEnter(object sender, EventArgs e)
        {
            CurAlloclistView.Focus();
        }

        /// <summary>
        /// Fires on any selection change, even one that leaves nothing selected. Allocate with no
        /// selection saves nothing but still notifies and refreshes.
        /// </summary>
        private void NewAlloclistView_SelectedIndexChanged(object sender, EventArgs e)
        {
            Allocatebutton.Enabled = true;
        }

        private void CurAlloclistView_SelectedIndexChanged(object sender, EventArgs e)
        {
            Deletebutton.Enabled = true;
        }

        /// <summary>
        /// The end date is set to a day after the start. The reset-days list puts "None" at index 0
        /// and "i days" at index i, so the index equals the day count and index 7 is "7 days". The
        /// weeks (1–52) and months (1–12) lists hold count minus one at each index. loadComboBoxes
        /// runs last so that its venue selection, which loads the rooms, comes after the other
        /// lists are ready.
        /// </summary>
        private void SuhAllocForm_Load(object sender, EventArgs e)
        {
            dateTimePickerEnd.Value = DateTime.Now.AddDays(1);
            dateTimePickerStart.Value = DateTime.Now;

            comboBoxWeeks.BeginUpdate();
            comboBoxMonths.BeginUpdate();
            comboBoxResetDays.BeginUpdate();
            comboBoxWeeks.Items.Clear();
            comboBoxMonths.Items.Clear();
            comboBoxResetDays.Items.Clear();
            comboBoxResetDays.Items.Add("None");

            for (int i = 1; i <= 52; i++)
            {
                comboBoxWeeks.Items.Add(i);
                if (i <= 12) comboBoxMonths.Items.Add(i);

                if (i <= 31)
                {
                    // Singular text only for 1.
                    comboBoxResetDays.Items.Add(i + (i == 1 ? " day " : " days "));
                }
            }
            comboBoxWeeks.SelectedIndex = 0;
            comboBoxMonths.SelectedIndex = 0;
            comboBoxResetDays.SelectedIndex = 7;

            comboBoxWeeks.EndUpdate();
            comboBoxMonths.EndUpdate();
            comboBoxResetDays.EndUpdate();
            loadComboBoxes();
        }

        private void StartdateTimePicker_CloseUp(object sender, EventArgs e)
        {
            checkDates();
        }

        private void EnddateTimePicker_CloseUp(object sender, EventArgs e)
        {
            checkDates();
        }

        /// <summary>
        /// A single allocation object is reused for every selected room. Start, end and the other
        /// fields are reassigned for each room, and AllocationID is reset to -1 before every save.
        /// </summary>
        private void Allocatebutton_Click(object sender, EventArgs e)
        {
            // Actually allocate these products - saving allocations to the lite2 database
            int lVenueID = getSelectedVenueID();
            // Without a valid venue nothing happens: no dialog, no notify, no refresh.
            if (lVenueID <= 0) return;

            splash = new SulWaitDiag("Allocating", "Allocating");

            this.Cursor = Cursors.WaitCursor;
            string lSelectedCompany = getSelectedCompany();
            SPMS2CRS.SdlAllocation Alloc = new SPMS2CRS.SdlAllocation();
            for (int i = 0; i < NewAlloclistView.SelectedItems.Count; i++)
            {
                Alloc.AllocationID = -1;
                Alloc.ProductID = (int)NewAlloclistView.SelectedItems[i].Tag;
                // "name - type" from the two columns. checkConflicting compares this string to the
                // first column of the current list, which shows RoomInfo.
                Alloc.RoomInfo = NewAlloclistView.SelectedItems[i].SubItems[0].Text + " - " + NewAlloclistView.SelectedItems[i].SubItems[1].Text;
                Alloc.VenueID = lVenueID;
                Alloc.StartDate = dateTimePickerStart.Value.Date;
                // The selected index is the day count, stored negated, so "7 days" becomes -7.
                Alloc.ResetDays = comboBoxResetDays.SelectedIndex * -1;
                Alloc.Comment = textBoxComment.Text.Trim();
                Alloc.Company = lSelectedCompany;

                if (this.radioButtonEndDate.Checked)
                {
                    Alloc.EndDate = dateTimePickerEnd.Value.Date;
                    saveAlloc(Alloc);
                }
                else
                {
                    // The duration is the days index plus one, counted from the start. For
                    // example, index 2 with a start on the 1st gives an end on the 4th.
                    Alloc.EndDate = Alloc.StartDate.AddDays(comboBoxDays.SelectedIndex + 1).Date;
                    if (this.radioButtonWeeks.Checked)
                    {
                        // Makes index+1 allocations, each shifted 7 days from the one before. For
                        // example, weeks index 1 with a 1st–4th range saves 1st–4th and then
                        // 8th–11th.
                        for (int wk = 0; wk <= comboBoxWeeks.SelectedIndex; wk++)
                        {
                            Alloc.AllocationID = -1;
                            if (wk > 0)
                            {
                                Alloc.StartDate = Alloc.StartDate.AddDays(7);
                                Alloc.EndDate = Alloc.EndDate.AddDays(7);
                            }
                            saveAlloc(Alloc);
                        }
                    }
                    else if (this.radioButtonMonths.Checked)
                    {
                        // The same as the weekly case, but each copy is shifted by one calendar
                        // month with AddMonths.
                        for (int m = 0; m <= comboBoxMonths.SelectedIndex; m++)
                        {
                            Alloc.AllocationID = -1;
                            if (m > 0)
                            {
                                Alloc.StartDate = Alloc.StartDate.AddMonths(1);
                                Alloc.EndDate = Alloc.EndDate.AddMonths(1);
                            }
                            saveAlloc(Alloc);
                        }
                    }
                }
            }

            // Wake up the intended listener(s)

            if (SulAllocForm.callerRefreshFunc != null)
                SulAllocForm.callerRefreshFunc();
            
                splash.kill();
            
                CurAllocRefresh();
            
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns true when the current list has a row with the same venue name and room info
        /// whose date range overlaps. The test is existing end &gt; new start and existing start
        /// &lt; new end, so ranges that only touch are allowed: an existing 1st–5th and a new
        /// 5th–8th do not conflict. Dates are parsed back from the short-date text in the current
        /// culture. Only rows from the last CurAllocRefresh are compared, so allocations saved
        /// earlier in the same click are not among them. It returns false whenever nothing is
        /// selected in the new list.
        /// </summary>
        private bool checkConflicting(SPMS2CRS.SdlAllocation pAlloc)
        {
            if (NewAlloclistView.SelectedItems.Count > 0)
            {
                if (CurAlloclistView.Items != null)
                {
                    string s = SdlCache.GetVenueName(pAlloc.VenueID);
                    foreach (ListViewItem lvi in CurAlloclistView.Items)
                    {
                        if (lvi.SubItems[1].Text.Trim() == s.Trim())
                        {
                            if (lvi.SubItems[0].Text == pAlloc.RoomInfo)
                            {
                                if (Convert.ToDateTime(lvi.SubItems[5].Text) > pAlloc.StartDate.Date && Convert.ToDateTime(lvi.SubItems[4].Text) < pAlloc.EndDate.Date)
                                {
                                    // exists, do not allocate
                                    return true;
                                } 
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A conflicting allocation is skipped without any message. Otherwise the object is
        /// serialized into mDataBuffer, overwriting it, and passed to the insert call.
        /// </summary>
        private void saveAlloc(SPMS2CRS.SdlAllocation pAlloc)
        {
            if (checkConflicting(pAlloc)) return;

            MemoryStream lstream = new MemoryStream();
            BinaryFormatter lbformatter = new BinaryFormatter();
            lbformatter.Serialize(lstream, pAlloc);
            mDataBuffer = lstream.ToArray();
            lstream.Close();

            SdlDefault.AppConfig.LITE2WEB.InsertAllocation(mDataBuffer);
        }

        /// <summary>
        /// Fills the venue list from the cache and selects the active venue. That selection raises
        /// comboBoxVenues_SelectedIndexChanged, which loads the rooms. The company list then starts
        /// with "&lt; None &gt;" (ID -1), selected by default, followed by the channel's accounts.
        /// </summary>
        public void loadComboBoxes()
        {
            this.Cursor = Cursors.WaitCursor;

            comboBoxVenues.BeginUpdate();
            comboBoxVenues.Items.Clear();

            // A value type (its fields are assigned without construction), so each Items.Add
            // stores its own copy and reusing cbi does not change earlier items.
            SdlDefault.AppConfig.ComboBoxItem cbi;
            if (SdlCache.Venues != null)
            {
                for (int i = 0; i < SdlCache.Venues.Length; i++)
                {
                    cbi.ID = SdlCache.Venues[i].VenueID;
                    cbi.DisplayText = SdlCache.Venues[i].Name;
                    comboBoxVenues.Items.Add(cbi);
                    if (SdlCache.Venues[i].VenueID == SdlDefault.AppConfig.ActiveVenueID) comboBoxVenues.SelectedItem = cbi;
                }
            }
            comboBoxVenues.EndUpdate();

            SPMS2CRS.SdlAccount[] Accounts = null;
            if (SdlDefault.AppConfig.LITE2WEB.LoadAllAccounts(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID, out mDataBuffer))
            {
                MemoryStream lstream = new MemoryStream(mDataBuffer);
                BinaryFormatter lbformatter = new BinaryFormatter();
                lbformatter.Binder = new SdlDefault.SdlDataBinder();
                Accounts = (SPMS2CRS.SdlAccount[])lbformatter.Deserialize(lstream);
            }

            comboBoxCompanies.BeginUpdate();
            comboBoxCompanies.Items.Clear();
            cbi.ID = -1;
            cbi.DisplayText = "< None >";
            comboBoxCompanies.Items.Add(cbi);
            comboBoxCompanies.SelectedItem = cbi;
            if (Accounts != null)
            {
                foreach (SPMS2CRS.SdlAccount c in Accounts)
                {
                    cbi.ID = c.Row_AccountID;
                    cbi.DisplayText = c.CompanyName;
                    comboBoxCompanies.Items.Add(cbi);
                }
            }            
            comboBoxCompanies.EndUpdate();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns -1 when no venue is selected; callers treat any ID of 0 or less as no venue.
        /// </summary>
        private int getSelectedVenueID()
        {
            if (comboBoxVenues.SelectedItem == null) return -1;
            else return ((SdlDefault.AppConfig.ComboBoxItem)comboBoxVenues.SelectedItem).ID;
        }

        private string getSelectedVenueName()
        {
            if (comboBoxVenues.SelectedItem == null) return "";
            else return ((SdlDefault.AppConfig.ComboBoxItem)comboBoxVenues.SelectedItem).DisplayText;
        }

        /// <summary>
        /// Returns the company's display text with "&lt; None &gt;" removed, so the default entry
        /// yields an empty string; the ID is not used.
        /// </summary>
        private string getSelectedCompany()
        {
            if (comboBoxCompanies.SelectedItem == null) return "";
            else return ((SdlDefault.AppConfig.ComboBoxItem)comboBoxCompanies.SelectedItem).DisplayText.Replace("< None >", "");
        }

        /// <summary>
        /// Both group boxes are disabled while the rooms load. If the venue ID is 0 or less, the
        /// method returns before NewAllocRefresh, so both stay disabled and the old room list
        /// remains on screen.
        /// </summary>
        private void comboBoxVenues_SelectedIndexChanged(object sender, EventArgs e)
        {
            mRooms = null;
            ProductsGroupBox.Enabled =
            AllocsGroupBox.Enabled = false;

            int lVenueID = getSelectedVenueID();
            if (lVenueID <= 0) return;

            // First get the rooms for the current venue 
            if (SdlDefault.AppConfig.LITE2WEB.LoadRooms(lVenueID, ref mDataBuffer))
            {
                MemoryStream lstream = new MemoryStream(mDataBuffer);
                BinaryFormatter lbformatter = new BinaryFormatter();
                lbformatter.Binder = new SdlDefault.SdlDataBinder();
                mRooms = (SPMS2CRS.SdlRoom[])lbformatter.Deserialize(lstream);
                lstream.Close();
            }

            NewAllocRefresh();
            ProductsGroupBox.Enabled =
            AllocsGroupBox.Enabled = true;
        }

        /// <summary>
        /// Runs for the radio that is unchecked as well as the one that is checked. It enables only
        /// the inputs of the chosen mode and rebuilds the duration list: 1–7 days for weeks and
        /// 1–31 for months, with the first entry selected. In end-date mode the list is left as it
        /// is but disabled.
        /// </summary>
        private void radioButtonEnd_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePickerEnd.Enabled = radioButtonEndDate.Checked;
            comboBoxMonths.Enabled = radioButtonMonths.Checked;
            comboBoxWeeks.Enabled = radioButtonWeeks.Checked;
            comboBoxDays.Enabled = !radioButtonEndDate.Checked;

            if (radioButtonWeeks.Checked)
            {
                comboBoxDays.BeginUpdate();
                comboBoxDays.Items.Clear();
                for (int i = 1; i <= 7; i++)
                {
                    comboBoxDays.Items.Add(i);
                }
                comboBoxDays.SelectedIndex = 0;
                comboBoxDays.EndUpdate();
            }
            else if (radioButtonMonths.Checked)
            {
                comboBoxDays.BeginUpdate();
                comboBoxDays.Items.Clear();
                for (int i = 1; i <= 31; i++)
                {
                    comboBoxDays.Items.Add(i);
                }
                comboBoxDays.SelectedIndex = 0;
                comboBoxDays.EndUpdate();
            }
        }

    }
}
