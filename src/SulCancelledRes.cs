/*
 * Shows a list of cancelled reservations for the active venue and lets the user open one. The
 * constructor loads rows cancelled on or after a date three months back, and the date picker
 * reloads the list from whatever date is picked. Opening an entry, by button or double-click,
 * passes its reservation ID to whoever subscribed to the static callerOpenResFunc event.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ElteZo
{
	/// <summary>
	/// Summary description for SulCancelledRes.
	/// </summary>
	public class SulCancelledRes : Form
	{
		private ListView ResListView;
		private Button CloseButton;
		private ColumnHeader columnHeaderFolio;
		private ColumnHeader columnHeaderGuestName;
		private ColumnHeader columnHeaderArrivalDate;
		private ColumnHeader columnHeaderDepartureDate;
		private ColumnHeader columnHeaderCancelledDate;
		private Button OpenButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private ColumnHeader columnHeaderCancelledReason;
		private ColumnHeader columnHeaderCancelledBy;
		private ColumnHeader columnHeaderProductName;
		private Label label1;
		private DateTimePicker dateTimePickerStartDate;
		private ColumnHeader columnHeaderVenue;
		 

		public delegate void OpenResFunc(int reservationID, bool pReserExist);
		/// <summary>
		/// Static, so one subscriber list is shared by every instance of this form; openRes raises
		/// it with the chosen ID and false.
		/// </summary>
		public static event OpenResFunc callerOpenResFunc = null;

		public SulCancelledRes()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
            // Load Data
            //
			DateTime loadDate = DateTime.Today;
			// Default window: for example, today 15 May gives 15 Feb, so cancellations dated 15
			// Feb onward are listed.
			loadDate = loadDate.AddMonths(-3);
            loadRes(loadDate.Date);
			// Set after loading; because the picker's ValueChanged handler calls loadRes, this
			// assignment may trigger a second load.
			dateTimePickerStartDate.Value = loadDate.Date;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        #region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SulCancelledRes));
            this.ResListView = new System.Windows.Forms.ListView();
            this.columnHeaderFolio = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVenue = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGuestName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProductName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderArrivalDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDepartureDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCancelledDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCancelledReason = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCancelledBy = new System.Windows.Forms.ColumnHeader();
            this.CloseButton = new System.Windows.Forms.Button();
            this.OpenButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // ResListView
            // 
            this.ResListView.AllowColumnReorder = true;
            resources.ApplyResources(this.ResListView, "ResListView");
            this.ResListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFolio,
            this.columnHeaderVenue,
            this.columnHeaderGuestName,
            this.columnHeaderProductName,
            this.columnHeaderArrivalDate,
            this.columnHeaderDepartureDate,
            this.columnHeaderCancelledDate,
            this.columnHeaderCancelledReason,
            this.columnHeaderCancelledBy});
            this.ResListView.FullRowSelect = true;
            this.ResListView.GridLines = true;
            this.ResListView.HideSelection = false;
            this.ResListView.MultiSelect = false;
            this.ResListView.Name = "ResListView";
            this.ResListView.UseCompatibleStateImageBehavior = false;
            this.ResListView.View = System.Windows.Forms.View.Details;
            this.ResListView.SelectedIndexChanged += new System.EventHandler(this.ResListView_SelectedIndexChanged);
            this.ResListView.DoubleClick += new System.EventHandler(this.ResListView_DoubleClick);
            // 
            // columnHeaderFolio
            // 
            resources.ApplyResources(this.columnHeaderFolio, "columnHeaderFolio");
            // 
            // columnHeaderVenue
            // 
            resources.ApplyResources(this.columnHeaderVenue, "columnHeaderVenue");
            // 
            // columnHeaderGuestName
            // 
            resources.ApplyResources(this.columnHeaderGuestName, "columnHeaderGuestName");
            // 
            // columnHeaderProductName
            // 
            resources.ApplyResources(this.columnHeaderProductName, "columnHeaderProductName");
            // 
            // columnHeaderArrivalDate
            // 
            resources.ApplyResources(this.columnHeaderArrivalDate, "columnHeaderArrivalDate");
            // 
            // columnHeaderDepartureDate
            // 
            resources.ApplyResources(this.columnHeaderDepartureDate, "columnHeaderDepartureDate");
            // 
            // columnHeaderCancelledDate
            // 
            resources.ApplyResources(this.columnHeaderCancelledDate, "columnHeaderCancelledDate");
            // 
            // columnHeaderCancelledReason
            // 
            resources.ApplyResources(this.columnHeaderCancelledReason, "columnHeaderCancelledReason");
            // 
            // columnHeaderCancelledBy
            // 
            resources.ApplyResources(this.columnHeaderCancelledBy, "columnHeaderCancelledBy");
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // OpenButton
            // 
            resources.ApplyResources(this.OpenButton, "OpenButton");
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dateTimePickerStartDate
            // 
            resources.ApplyResources(this.dateTimePickerStartDate, "dateTimePickerStartDate");
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Value = new System.DateTime(2010, 10, 6, 0, 0, 0, 0);
            this.dateTimePickerStartDate.ValueChanged += new System.EventHandler(this.dateTimePickerStartDate_CloseUp);
            // 
            // SulCancelledRes
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dateTimePickerStartDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OpenButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ResListView);
            this.Name = "SulCancelledRes";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void loadRes(DateTime pSelectedDate) 
		{
			ResListView.BeginUpdate();
			ResListView.Items.Clear();
			byte[] lData = null;
			// Fetches every reservation of the active venue over the full date range and filters
			// locally; if the call returns false the list just stays empty.
			if (SdlDefault.AppConfig.LITE2WEB.LoadAllReservations(DateTime.MinValue, DateTime.MaxValue, SdlDefault.AppConfig.ActiveVenueID, ref lData))
			{
				foreach (SPMS2CRS.SdlReservation lRes in (SPMS2CRS.SdlReservation[])new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new SdlDefault.SdlDataBinder() }.Deserialize(new System.IO.MemoryStream(lData)))
				{
					// Keeps only inactive reservations whose cancel date, compared by day, is not
					// before the chosen start.
					if (lRes.IsActive || lRes.CancelAmendedDate.Date < pSelectedDate.Date) continue;
					ListViewItem lItem = new ListViewItem(lRes.Row_ReservationID.ToString());
					lItem.SubItems.Add(SdlCache.GetVenueName(lRes.VenueID));
					lItem.SubItems.Add(lRes.GetMainContact().getDisplayName());
					lItem.SubItems.Add(SdlCache.GetRoomName(lRes.ProductID));
					lItem.SubItems.Add(lRes.DateArrival.ToString("dd/MM/yyyy"));
					lItem.SubItems.Add(lRes.DateDeparture.ToString("dd/MM/yyyy"));
					lItem.SubItems.Add(lRes.CancelAmendedDate.ToString("dd/MM/yyyy"));
					lItem.SubItems.Add(lRes.CancelReason);
					lItem.SubItems.Add(lRes.CancelUser);
					// The ID in Tag is what openRes reads back as an int.
					lItem.Tag = lRes.Row_ReservationID;
					ResListView.Items.Add(lItem);
				}
			}
			ResListView.EndUpdate();
			// Clearing the items drops any selection, so Open stays disabled until
			// SelectedIndexChanged re-enables it.
			OpenButton.Enabled = false;
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void OpenButton_Click(object sender, EventArgs e)
		{
				openRes();
		}

		private void openRes() 
		{
			if (ResListView.SelectedItems.Count > 0) 
			{
				// Uses the focused item's Tag, and IDs of zero or less are ignored.
				if (ResListView.FocusedItem.Tag != null)
				{
					int resID = (int)ResListView.FocusedItem.Tag;
					if (resID > 0)
					{
						SulCancelledRes.callerOpenResFunc(resID, false);
					}
				}
			}
		}

		private void ResListView_DoubleClick(object sender, EventArgs e)
		{
			openRes();
		}

		private void ResListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			OpenButton.Enabled = (ResListView.SelectedItems.Count > 0);
		}

		private void dateTimePickerStartDate_CloseUp(object sender, System.EventArgs e)
		{
			loadRes(dateTimePickerStartDate.Value);
		}
	}
}
