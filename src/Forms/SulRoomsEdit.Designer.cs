namespace ElteZo
{
	partial class SulRoomsEdit
	{
		private System.Windows.Forms.ListView listViewRooms;
		private System.Windows.Forms.ColumnHeader columnHeaderRoom;
		private System.Windows.Forms.ColumnHeader columnHeaderRoomType;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonClose;

		private void InitializeComponent()
		{
			this.listViewRooms = new System.Windows.Forms.ListView();
			this.columnHeaderRoom = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRoomType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewRooms
			// 
			this.listViewRooms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeaderRoom, this.columnHeaderRoomType, this.columnHeaderDescription });
			this.listViewRooms.FullRowSelect = true;
			this.listViewRooms.GridLines = true;
			this.listViewRooms.HideSelection = false;
			this.listViewRooms.Location = new System.Drawing.Point(12, 12);
			this.listViewRooms.MultiSelect = false;
			this.listViewRooms.Name = "listViewRooms";
			this.listViewRooms.Size = new System.Drawing.Size(400, 200);
			this.listViewRooms.TabIndex = 0;
			this.listViewRooms.View = System.Windows.Forms.View.Details;
			this.listViewRooms.SelectedIndexChanged += new System.EventHandler(this.listViewRooms_SelectedIndexChanged);
			// 
			// columnHeaderRoom
			// 
			this.columnHeaderRoom.Name = "columnHeaderRoom";
			this.columnHeaderRoom.Text = "Room";
			this.columnHeaderRoom.Width = 120;
			// 
			// columnHeaderRoomType
			// 
			this.columnHeaderRoomType.Name = "columnHeaderRoomType";
			this.columnHeaderRoomType.Text = "Room Type";
			this.columnHeaderRoomType.Width = 120;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Name = "columnHeaderDescription";
			this.columnHeaderDescription.Text = "Description";
			this.columnHeaderDescription.Width = 155;
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(12, 223);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(70, 13);
			this.labelName.Text = "Room :";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(88, 220);
			this.textBoxName.MaxLength = 50;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(324, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(12, 249);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(70, 13);
			this.labelDescription.Text = "Description :";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(88, 246);
			this.textBoxDescription.MaxLength = 250;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(324, 20);
			this.textBoxDescription.TabIndex = 2;
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(246, 283);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(80, 25);
			this.buttonSave.TabIndex = 3;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(332, 283);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 25);
			this.buttonClose.TabIndex = 4;
			this.buttonClose.Text = "Close";
			// 
			// SulRoomsEdit
			// 
			this.AcceptButton = this.buttonSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(424, 320);
			this.Controls.Add(this.listViewRooms);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulRoomsEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Room";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
