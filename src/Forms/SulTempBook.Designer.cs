namespace ElteZo
{
	partial class SulTempBook
	{
		private System.Windows.Forms.ListView listViewRes;
		private System.Windows.Forms.ColumnHeader columnHeaderFolio;
		private System.Windows.Forms.ColumnHeader columnHeaderVenue;
		private System.Windows.Forms.ColumnHeader columnHeaderGuest;
		private System.Windows.Forms.ColumnHeader columnHeaderRoomType;
		private System.Windows.Forms.ColumnHeader columnHeaderArrival;
		private System.Windows.Forms.ColumnHeader columnHeaderDeparture;
		private System.Windows.Forms.ColumnHeader columnHeaderBookedBy;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonClose;

		private void InitializeComponent()
		{
			this.listViewRes = new System.Windows.Forms.ListView();
			this.columnHeaderFolio = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderVenue = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGuest = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRoomType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderArrival = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDeparture = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderBookedBy = new System.Windows.Forms.ColumnHeader();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewRes
			// 
			this.listViewRes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewRes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderFolio,
			this.columnHeaderVenue,
			this.columnHeaderGuest,
			this.columnHeaderRoomType,
			this.columnHeaderArrival,
			this.columnHeaderDeparture,
			this.columnHeaderBookedBy});
			this.listViewRes.FullRowSelect = true;
			this.listViewRes.GridLines = true;
			this.listViewRes.HideSelection = false;
			this.listViewRes.Location = new System.Drawing.Point(12, 12);
			this.listViewRes.MultiSelect = false;
			this.listViewRes.Name = "listViewRes";
			this.listViewRes.Size = new System.Drawing.Size(736, 370);
			this.listViewRes.TabIndex = 0;
			this.listViewRes.UseCompatibleStateImageBehavior = false;
			this.listViewRes.View = System.Windows.Forms.View.Details;
			this.listViewRes.SelectedIndexChanged += new System.EventHandler(this.listViewRes_SelectedIndexChanged);
			this.listViewRes.DoubleClick += new System.EventHandler(this.listViewRes_DoubleClick);
			// 
			// columnHeaderFolio
			// 
			this.columnHeaderFolio.Text = "Folio";
			this.columnHeaderFolio.Width = 60;
			// 
			// columnHeaderVenue
			// 
			this.columnHeaderVenue.Text = "Venue";
			this.columnHeaderVenue.Width = 120;
			// 
			// columnHeaderGuest
			// 
			this.columnHeaderGuest.Text = "Guest";
			this.columnHeaderGuest.Width = 140;
			// 
			// columnHeaderRoomType
			// 
			this.columnHeaderRoomType.Text = "Room Type";
			this.columnHeaderRoomType.Width = 100;
			// 
			// columnHeaderArrival
			// 
			this.columnHeaderArrival.Text = "Arrival";
			this.columnHeaderArrival.Width = 80;
			// 
			// columnHeaderDeparture
			// 
			this.columnHeaderDeparture.Text = "Departure";
			this.columnHeaderDeparture.Width = 80;
			// 
			// columnHeaderBookedBy
			// 
			this.columnHeaderBookedBy.Text = "Booked By";
			this.columnHeaderBookedBy.Width = 130;
			// 
			// buttonOpen
			// 
			this.buttonOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOpen.Enabled = false;
			this.buttonOpen.Location = new System.Drawing.Point(582, 392);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(80, 25);
			this.buttonOpen.TabIndex = 1;
			this.buttonOpen.Text = "Open";
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(668, 392);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 25);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// SulTempBook
			// 
			this.ClientSize = new System.Drawing.Size(760, 429);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.listViewRes);
			this.Name = "SulTempBook";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Un-allocated Reservations";
			this.ResumeLayout(false);
		}
	}
}
