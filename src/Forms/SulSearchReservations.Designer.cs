namespace ElteZo
{
	partial class SulSearchReservations
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelFolio;
		private System.Windows.Forms.TextBox textBoxFolio;
		private System.Windows.Forms.Label labelFrom;
		private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
		private System.Windows.Forms.Label labelTo;
		private System.Windows.Forms.DateTimePicker dateTimePickerTo;
		private System.Windows.Forms.Button buttonSearch;
		private System.Windows.Forms.ListView listViewRes;
		private System.Windows.Forms.ColumnHeader columnHeaderFolio;
		private System.Windows.Forms.ColumnHeader columnHeaderVenue;
		private System.Windows.Forms.ColumnHeader columnHeaderGuest;
		private System.Windows.Forms.ColumnHeader columnHeaderRoom;
		private System.Windows.Forms.ColumnHeader columnHeaderArrival;
		private System.Windows.Forms.ColumnHeader columnHeaderDeparture;
		private System.Windows.Forms.ColumnHeader columnHeaderStatus;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonClose;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelFolio = new System.Windows.Forms.Label();
			this.textBoxFolio = new System.Windows.Forms.TextBox();
			this.labelFrom = new System.Windows.Forms.Label();
			this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
			this.labelTo = new System.Windows.Forms.Label();
			this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.listViewRes = new System.Windows.Forms.ListView();
			this.columnHeaderFolio = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderVenue = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGuest = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRoom = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderArrival = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDeparture = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelName.Location = new System.Drawing.Point(12, 15);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(82, 13);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Name :";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(100, 12);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(200, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelFolio
			// 
			this.labelFolio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelFolio.Location = new System.Drawing.Point(12, 41);
			this.labelFolio.Name = "labelFolio";
			this.labelFolio.Size = new System.Drawing.Size(82, 13);
			this.labelFolio.TabIndex = 2;
			this.labelFolio.Text = "Folio :";
			// 
			// textBoxFolio
			// 
			this.textBoxFolio.Location = new System.Drawing.Point(100, 38);
			this.textBoxFolio.Name = "textBoxFolio";
			this.textBoxFolio.Size = new System.Drawing.Size(80, 20);
			this.textBoxFolio.TabIndex = 3;
			// 
			// labelFrom
			// 
			this.labelFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelFrom.Location = new System.Drawing.Point(12, 67);
			this.labelFrom.Name = "labelFrom";
			this.labelFrom.Size = new System.Drawing.Size(82, 13);
			this.labelFrom.TabIndex = 4;
			this.labelFrom.Text = "Staying from :";
			// 
			// dateTimePickerFrom
			// 
			this.dateTimePickerFrom.Location = new System.Drawing.Point(100, 64);
			this.dateTimePickerFrom.Name = "dateTimePickerFrom";
			this.dateTimePickerFrom.Size = new System.Drawing.Size(200, 20);
			this.dateTimePickerFrom.TabIndex = 5;
			// 
			// labelTo
			// 
			this.labelTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelTo.Location = new System.Drawing.Point(12, 93);
			this.labelTo.Name = "labelTo";
			this.labelTo.Size = new System.Drawing.Size(82, 13);
			this.labelTo.TabIndex = 6;
			this.labelTo.Text = "to :";
			// 
			// dateTimePickerTo
			// 
			this.dateTimePickerTo.Location = new System.Drawing.Point(100, 90);
			this.dateTimePickerTo.Name = "dateTimePickerTo";
			this.dateTimePickerTo.Size = new System.Drawing.Size(200, 20);
			this.dateTimePickerTo.TabIndex = 7;
			// 
			// buttonSearch
			// 
			this.buttonSearch.Location = new System.Drawing.Point(312, 88);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(75, 23);
			this.buttonSearch.TabIndex = 8;
			this.buttonSearch.Text = "Search";
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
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
			this.columnHeaderRoom,
			this.columnHeaderArrival,
			this.columnHeaderDeparture,
			this.columnHeaderStatus});
			this.listViewRes.FullRowSelect = true;
			this.listViewRes.GridLines = true;
			this.listViewRes.HideSelection = false;
			this.listViewRes.MultiSelect = false;
			this.listViewRes.UseCompatibleStateImageBehavior = false;
			this.listViewRes.View = System.Windows.Forms.View.Details;
			this.listViewRes.Location = new System.Drawing.Point(12, 120);
			this.listViewRes.Name = "listViewRes";
			this.listViewRes.Size = new System.Drawing.Size(676, 260);
			this.listViewRes.TabIndex = 9;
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
			this.columnHeaderVenue.Width = 130;
			// 
			// columnHeaderGuest
			// 
			this.columnHeaderGuest.Text = "Guest";
			this.columnHeaderGuest.Width = 150;
			// 
			// columnHeaderRoom
			// 
			this.columnHeaderRoom.Text = "Room";
			this.columnHeaderRoom.Width = 130;
			// 
			// columnHeaderArrival
			// 
			this.columnHeaderArrival.Text = "Arrival";
			this.columnHeaderArrival.Width = 75;
			// 
			// columnHeaderDeparture
			// 
			this.columnHeaderDeparture.Text = "Departure";
			this.columnHeaderDeparture.Width = 75;
			// 
			// columnHeaderStatus
			// 
			this.columnHeaderStatus.Text = "Status";
			this.columnHeaderStatus.Width = 110;
			// 
			// buttonOpen
			// 
			this.buttonOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOpen.Enabled = false;
			this.buttonOpen.Location = new System.Drawing.Point(532, 390);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(75, 23);
			this.buttonOpen.TabIndex = 10;
			this.buttonOpen.Text = "Open";
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(613, 390);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 11;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// SulSearchReservations
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(700, 425);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.listViewRes);
			this.Controls.Add(this.buttonSearch);
			this.Controls.Add(this.dateTimePickerTo);
			this.Controls.Add(this.labelTo);
			this.Controls.Add(this.dateTimePickerFrom);
			this.Controls.Add(this.labelFrom);
			this.Controls.Add(this.textBoxFolio);
			this.Controls.Add(this.labelFolio);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelName);
			this.AcceptButton = this.buttonSearch;
			this.CancelButton = this.buttonClose;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "SulSearchReservations";
			this.Text = "Search Reservations";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
