namespace ElteZo
{
	partial class SulQuoteChooseRoom
	{
		private System.Windows.Forms.Label labelTaken;
		private System.Windows.Forms.Label labelFree;
		private System.Windows.Forms.ListView listViewRooms;
		private System.Windows.Forms.ColumnHeader columnHeaderRoom;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.Button buttonUseRoom;
		private System.Windows.Forms.Button buttonWaitlist;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonCancel;

		private void InitializeComponent()
		{
			this.labelTaken = new System.Windows.Forms.Label();
			this.labelFree = new System.Windows.Forms.Label();
			this.listViewRooms = new System.Windows.Forms.ListView();
			this.columnHeaderRoom = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.buttonUseRoom = new System.Windows.Forms.Button();
			this.buttonWaitlist = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTaken
			// 
			this.labelTaken.Location = new System.Drawing.Point(12, 12);
			this.labelTaken.Name = "labelTaken";
			this.labelTaken.Size = new System.Drawing.Size(356, 32);
			// 
			// labelFree
			// 
			this.labelFree.Location = new System.Drawing.Point(12, 48);
			this.labelFree.Name = "labelFree";
			this.labelFree.Size = new System.Drawing.Size(356, 16);
			this.labelFree.Text = "Rooms free over the stay:";
			// 
			// listViewRooms
			// 
			this.listViewRooms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderRoom,
			this.columnHeaderType});
			this.listViewRooms.FullRowSelect = true;
			this.listViewRooms.HideSelection = false;
			this.listViewRooms.Location = new System.Drawing.Point(12, 68);
			this.listViewRooms.MultiSelect = false;
			this.listViewRooms.Name = "listViewRooms";
			this.listViewRooms.Size = new System.Drawing.Size(356, 150);
			this.listViewRooms.TabIndex = 0;
			this.listViewRooms.View = System.Windows.Forms.View.Details;
			this.listViewRooms.DoubleClick += new System.EventHandler(this.buttonUseRoom_Click);
			// 
			// columnHeaderRoom
			// 
			this.columnHeaderRoom.Text = "Room";
			this.columnHeaderRoom.Width = 170;
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Text = "Room Type";
			this.columnHeaderType.Width = 170;
			// 
			// buttonUseRoom
			// 
			this.buttonUseRoom.Location = new System.Drawing.Point(12, 228);
			this.buttonUseRoom.Name = "buttonUseRoom";
			this.buttonUseRoom.Size = new System.Drawing.Size(83, 25);
			this.buttonUseRoom.TabIndex = 1;
			this.buttonUseRoom.Text = "Use Room";
			this.buttonUseRoom.Click += new System.EventHandler(this.buttonUseRoom_Click);
			// 
			// buttonWaitlist
			// 
			this.buttonWaitlist.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonWaitlist.Location = new System.Drawing.Point(103, 228);
			this.buttonWaitlist.Name = "buttonWaitlist";
			this.buttonWaitlist.Size = new System.Drawing.Size(83, 25);
			this.buttonWaitlist.TabIndex = 2;
			this.buttonWaitlist.Text = "Waitlist";
			// 
			// buttonRemove
			// 
			this.buttonRemove.DialogResult = System.Windows.Forms.DialogResult.No;
			this.buttonRemove.Location = new System.Drawing.Point(194, 228);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(83, 25);
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Text = "Leave Out";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(285, 228);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(83, 25);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			// 
			// SulQuoteChooseRoom
			// 
			this.AcceptButton = this.buttonUseRoom;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(380, 265);
			this.Controls.Add(this.labelTaken);
			this.Controls.Add(this.labelFree);
			this.Controls.Add(this.listViewRooms);
			this.Controls.Add(this.buttonUseRoom);
			this.Controls.Add(this.buttonWaitlist);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulQuoteChooseRoom";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Room Taken";
			this.ResumeLayout(false);
		}
	}
}
