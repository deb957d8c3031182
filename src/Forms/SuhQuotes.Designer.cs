namespace ElteZo
{
	partial class SuhQuotes
	{
		private System.Windows.Forms.ListView listViewQuotes;
		private System.Windows.Forms.ColumnHeader columnHeaderNumber;
		private System.Windows.Forms.ColumnHeader columnHeaderGuest;
		private System.Windows.Forms.ColumnHeader columnHeaderGroup;
		private System.Windows.Forms.ColumnHeader columnHeaderArrival;
		private System.Windows.Forms.ColumnHeader columnHeaderDeparture;
		private System.Windows.Forms.ColumnHeader columnHeaderRooms;
		private System.Windows.Forms.ColumnHeader columnHeaderCreated;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonOpen;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonClose;

		private void InitializeComponent()
		{
			this.listViewQuotes = new System.Windows.Forms.ListView();
			this.columnHeaderNumber = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGuest = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGroup = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderArrival = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDeparture = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRooms = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCreated = new System.Windows.Forms.ColumnHeader();
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonOpen = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewQuotes
			// 
			this.listViewQuotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewQuotes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderNumber,
			this.columnHeaderGuest,
			this.columnHeaderGroup,
			this.columnHeaderArrival,
			this.columnHeaderDeparture,
			this.columnHeaderRooms,
			this.columnHeaderCreated});
			this.listViewQuotes.FullRowSelect = true;
			this.listViewQuotes.HideSelection = false;
			this.listViewQuotes.Location = new System.Drawing.Point(12, 12);
			this.listViewQuotes.MultiSelect = false;
			this.listViewQuotes.Name = "listViewQuotes";
			this.listViewQuotes.Size = new System.Drawing.Size(616, 300);
			this.listViewQuotes.TabIndex = 0;
			this.listViewQuotes.View = System.Windows.Forms.View.Details;
			this.listViewQuotes.DoubleClick += new System.EventHandler(this.buttonOpen_Click);
			// 
			// columnHeaderNumber
			// 
			this.columnHeaderNumber.Text = "No.";
			this.columnHeaderNumber.Width = 45;
			// 
			// columnHeaderGuest
			// 
			this.columnHeaderGuest.Text = "Guest";
			this.columnHeaderGuest.Width = 140;
			// 
			// columnHeaderGroup
			// 
			this.columnHeaderGroup.Text = "Group";
			this.columnHeaderGroup.Width = 120;
			// 
			// columnHeaderArrival
			// 
			this.columnHeaderArrival.Text = "Arrival";
			this.columnHeaderArrival.Width = 85;
			// 
			// columnHeaderDeparture
			// 
			this.columnHeaderDeparture.Text = "Departure";
			this.columnHeaderDeparture.Width = 85;
			// 
			// columnHeaderRooms
			// 
			this.columnHeaderRooms.Text = "Rooms";
			this.columnHeaderRooms.Width = 50;
			// 
			// columnHeaderCreated
			// 
			this.columnHeaderCreated.Text = "Created";
			this.columnHeaderCreated.Width = 85;
			// 
			// buttonNew
			// 
			this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNew.Location = new System.Drawing.Point(310, 322);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(75, 25);
			this.buttonNew.TabIndex = 1;
			this.buttonNew.Text = "New";
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// buttonOpen
			// 
			this.buttonOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOpen.Location = new System.Drawing.Point(391, 322);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new System.Drawing.Size(75, 25);
			this.buttonOpen.TabIndex = 2;
			this.buttonOpen.Text = "Open";
			this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonDelete.Location = new System.Drawing.Point(472, 322);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(75, 25);
			this.buttonDelete.TabIndex = 3;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(553, 322);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 25);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Close";
			// 
			// SuhQuotes
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(640, 359);
			this.Controls.Add(this.listViewQuotes);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.buttonOpen);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonClose);
			this.MinimizeBox = false;
			this.Name = "SuhQuotes";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
