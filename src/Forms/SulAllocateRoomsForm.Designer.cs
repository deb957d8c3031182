namespace ElteZo
{
	partial class SulAllocateRoomsForm
	{
		private System.Windows.Forms.Label labelRooms;
		private System.Windows.Forms.ListBox listBoxRooms;
		private System.Windows.Forms.Button buttonAllocate;
		private System.Windows.Forms.Label labelOtherRooms;
		private System.Windows.Forms.ListBox listBoxOtherRooms;
		private System.Windows.Forms.Label labelRoomName;
		private System.Windows.Forms.TextBox textBoxRoomName;
		private System.Windows.Forms.Button buttonAddRoom;
		private System.Windows.Forms.Button buttonClose;

		private void InitializeComponent()
		{
			this.labelRooms = new System.Windows.Forms.Label();
			this.listBoxRooms = new System.Windows.Forms.ListBox();
			this.buttonAllocate = new System.Windows.Forms.Button();
			this.labelOtherRooms = new System.Windows.Forms.Label();
			this.listBoxOtherRooms = new System.Windows.Forms.ListBox();
			this.labelRoomName = new System.Windows.Forms.Label();
			this.textBoxRoomName = new System.Windows.Forms.TextBox();
			this.buttonAddRoom = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelRooms
			// 
			this.labelRooms.Location = new System.Drawing.Point(12, 9);
			this.labelRooms.Name = "labelRooms";
			this.labelRooms.Size = new System.Drawing.Size(190, 13);
			this.labelRooms.Text = "Rooms of this type :";
			// 
			// listBoxRooms
			// 
			this.listBoxRooms.Location = new System.Drawing.Point(12, 28);
			this.listBoxRooms.Name = "listBoxRooms";
			this.listBoxRooms.Size = new System.Drawing.Size(190, 186);
			this.listBoxRooms.TabIndex = 0;
			// 
			// buttonAllocate
			// 
			this.buttonAllocate.Location = new System.Drawing.Point(208, 100);
			this.buttonAllocate.Name = "buttonAllocate";
			this.buttonAllocate.Size = new System.Drawing.Size(44, 25);
			this.buttonAllocate.TabIndex = 1;
			this.buttonAllocate.Text = "<<";
			this.buttonAllocate.Click += new System.EventHandler(this.buttonAllocate_Click);
			// 
			// labelOtherRooms
			// 
			this.labelOtherRooms.Location = new System.Drawing.Point(258, 9);
			this.labelOtherRooms.Name = "labelOtherRooms";
			this.labelOtherRooms.Size = new System.Drawing.Size(190, 13);
			this.labelOtherRooms.Text = "Rooms of other types :";
			// 
			// listBoxOtherRooms
			// 
			this.listBoxOtherRooms.Location = new System.Drawing.Point(258, 28);
			this.listBoxOtherRooms.Name = "listBoxOtherRooms";
			this.listBoxOtherRooms.Size = new System.Drawing.Size(190, 186);
			this.listBoxOtherRooms.TabIndex = 2;
			// 
			// labelRoomName
			// 
			this.labelRoomName.Location = new System.Drawing.Point(12, 226);
			this.labelRoomName.Name = "labelRoomName";
			this.labelRoomName.Size = new System.Drawing.Size(70, 13);
			this.labelRoomName.Text = "New room :";
			// 
			// textBoxRoomName
			// 
			this.textBoxRoomName.Location = new System.Drawing.Point(88, 223);
			this.textBoxRoomName.MaxLength = 50;
			this.textBoxRoomName.Name = "textBoxRoomName";
			this.textBoxRoomName.Size = new System.Drawing.Size(114, 20);
			this.textBoxRoomName.TabIndex = 3;
			// 
			// buttonAddRoom
			// 
			this.buttonAddRoom.Location = new System.Drawing.Point(208, 221);
			this.buttonAddRoom.Name = "buttonAddRoom";
			this.buttonAddRoom.Size = new System.Drawing.Size(80, 25);
			this.buttonAddRoom.TabIndex = 4;
			this.buttonAddRoom.Text = "Add Room";
			this.buttonAddRoom.Click += new System.EventHandler(this.buttonAddRoom_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(368, 263);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 25);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "Close";
			// 
			// SulAllocateRoomsForm
			// 
			this.AcceptButton = this.buttonAddRoom;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(460, 300);
			this.Controls.Add(this.labelRooms);
			this.Controls.Add(this.listBoxRooms);
			this.Controls.Add(this.buttonAllocate);
			this.Controls.Add(this.labelOtherRooms);
			this.Controls.Add(this.listBoxOtherRooms);
			this.Controls.Add(this.labelRoomName);
			this.Controls.Add(this.textBoxRoomName);
			this.Controls.Add(this.buttonAddRoom);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulAllocateRoomsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Allocate Rooms";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
