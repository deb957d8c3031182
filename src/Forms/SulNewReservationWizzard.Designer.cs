namespace ElteZo
{
	partial class SulNewReservationWizzard
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelArrival;
		private System.Windows.Forms.DateTimePicker dateTimePickerArrival;
		private System.Windows.Forms.Label labelDeparture;
		private System.Windows.Forms.DateTimePicker dateTimePickerDeparture;
		private System.Windows.Forms.Label labelRoomType;
		private System.Windows.Forms.ComboBox comboBoxRoomType;
		private System.Windows.Forms.ListView listViewRooms;
		private System.Windows.Forms.ColumnHeader columnHeaderRoom;
		private System.Windows.Forms.ColumnHeader columnHeaderGuests;
		private System.Windows.Forms.ColumnHeader columnHeaderRate;
		private System.Windows.Forms.Label labelAdults;
		private System.Windows.Forms.TextBox textBoxAdults;
		private System.Windows.Forms.Label labelChild1;
		private System.Windows.Forms.TextBox textBoxChild1;
		private System.Windows.Forms.Label labelChild2;
		private System.Windows.Forms.TextBox textBoxChild2;
		private System.Windows.Forms.Label labelChild3;
		private System.Windows.Forms.TextBox textBoxChild3;
		private System.Windows.Forms.Label labelGuest;
		private System.Windows.Forms.TextBox textBoxGuest;
		private System.Windows.Forms.Button buttonGuest;
		private System.Windows.Forms.Label labelRate;
		private System.Windows.Forms.ComboBox comboBoxRate;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelArrival = new System.Windows.Forms.Label();
			this.dateTimePickerArrival = new System.Windows.Forms.DateTimePicker();
			this.labelDeparture = new System.Windows.Forms.Label();
			this.dateTimePickerDeparture = new System.Windows.Forms.DateTimePicker();
			this.labelRoomType = new System.Windows.Forms.Label();
			this.comboBoxRoomType = new System.Windows.Forms.ComboBox();
			this.listViewRooms = new System.Windows.Forms.ListView();
			this.columnHeaderRoom = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGuests = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRate = new System.Windows.Forms.ColumnHeader();
			this.labelAdults = new System.Windows.Forms.Label();
			this.textBoxAdults = new System.Windows.Forms.TextBox();
			this.labelChild1 = new System.Windows.Forms.Label();
			this.textBoxChild1 = new System.Windows.Forms.TextBox();
			this.labelChild2 = new System.Windows.Forms.Label();
			this.textBoxChild2 = new System.Windows.Forms.TextBox();
			this.labelChild3 = new System.Windows.Forms.Label();
			this.textBoxChild3 = new System.Windows.Forms.TextBox();
			this.labelGuest = new System.Windows.Forms.Label();
			this.textBoxGuest = new System.Windows.Forms.TextBox();
			this.buttonGuest = new System.Windows.Forms.Button();
			this.labelRate = new System.Windows.Forms.Label();
			this.comboBoxRate = new System.Windows.Forms.ComboBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelArrival
			// 
			this.labelArrival.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelArrival.Location = new System.Drawing.Point(12, 15);
			this.labelArrival.Name = "labelArrival";
			this.labelArrival.Size = new System.Drawing.Size(82, 13);
			this.labelArrival.TabIndex = 0;
			this.labelArrival.Text = "Arrival :";
			// 
			// dateTimePickerArrival
			// 
			this.dateTimePickerArrival.Location = new System.Drawing.Point(100, 12);
			this.dateTimePickerArrival.Name = "dateTimePickerArrival";
			this.dateTimePickerArrival.Size = new System.Drawing.Size(200, 20);
			this.dateTimePickerArrival.TabIndex = 1;
			this.dateTimePickerArrival.ValueChanged += new System.EventHandler(this.dateTimePickerArrival_ValueChanged);
			// 
			// labelDeparture
			// 
			this.labelDeparture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelDeparture.Location = new System.Drawing.Point(12, 41);
			this.labelDeparture.Name = "labelDeparture";
			this.labelDeparture.Size = new System.Drawing.Size(82, 13);
			this.labelDeparture.TabIndex = 2;
			this.labelDeparture.Text = "Departure :";
			// 
			// dateTimePickerDeparture
			// 
			this.dateTimePickerDeparture.Location = new System.Drawing.Point(100, 38);
			this.dateTimePickerDeparture.Name = "dateTimePickerDeparture";
			this.dateTimePickerDeparture.Size = new System.Drawing.Size(200, 20);
			this.dateTimePickerDeparture.TabIndex = 3;
			this.dateTimePickerDeparture.ValueChanged += new System.EventHandler(this.dateTimePickerDeparture_ValueChanged);
			// 
			// labelRoomType
			// 
			this.labelRoomType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelRoomType.Location = new System.Drawing.Point(12, 67);
			this.labelRoomType.Name = "labelRoomType";
			this.labelRoomType.Size = new System.Drawing.Size(82, 13);
			this.labelRoomType.TabIndex = 4;
			this.labelRoomType.Text = "Room type :";
			// 
			// comboBoxRoomType
			// 
			this.comboBoxRoomType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRoomType.Location = new System.Drawing.Point(100, 64);
			this.comboBoxRoomType.Name = "comboBoxRoomType";
			this.comboBoxRoomType.Size = new System.Drawing.Size(200, 21);
			this.comboBoxRoomType.TabIndex = 5;
			this.comboBoxRoomType.SelectedIndexChanged += new System.EventHandler(this.comboBoxRoomType_SelectedIndexChanged);
			// 
			// listViewRooms
			// 
			this.listViewRooms.CheckBoxes = true;
			this.listViewRooms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderRoom,
			this.columnHeaderGuests,
			this.columnHeaderRate});
			this.listViewRooms.FullRowSelect = true;
			this.listViewRooms.GridLines = true;
			this.listViewRooms.HideSelection = false;
			this.listViewRooms.UseCompatibleStateImageBehavior = false;
			this.listViewRooms.View = System.Windows.Forms.View.Details;
			this.listViewRooms.Location = new System.Drawing.Point(12, 92);
			this.listViewRooms.Name = "listViewRooms";
			this.listViewRooms.Size = new System.Drawing.Size(446, 150);
			this.listViewRooms.TabIndex = 6;
			// 
			// columnHeaderRoom
			// 
			this.columnHeaderRoom.Text = "Room";
			this.columnHeaderRoom.Width = 250;
			// 
			// columnHeaderGuests
			// 
			this.columnHeaderGuests.Text = "Guests";
			this.columnHeaderGuests.Width = 80;
			// 
			// columnHeaderRate
			// 
			this.columnHeaderRate.Text = "Rate";
			this.columnHeaderRate.Width = 100;
			// 
			// labelAdults
			// 
			this.labelAdults.Location = new System.Drawing.Point(12, 252);
			this.labelAdults.Name = "labelAdults";
			this.labelAdults.Size = new System.Drawing.Size(55, 13);
			this.labelAdults.TabIndex = 7;
			this.labelAdults.Text = "Adults";
			// 
			// textBoxAdults
			// 
			this.textBoxAdults.Location = new System.Drawing.Point(12, 268);
			this.textBoxAdults.Name = "textBoxAdults";
			this.textBoxAdults.Size = new System.Drawing.Size(50, 20);
			this.textBoxAdults.TabIndex = 8;
			this.textBoxAdults.Text = "2";
			// 
			// labelChild1
			// 
			this.labelChild1.Location = new System.Drawing.Point(70, 252);
			this.labelChild1.Name = "labelChild1";
			this.labelChild1.Size = new System.Drawing.Size(55, 13);
			this.labelChild1.TabIndex = 9;
			this.labelChild1.Text = "Child 1";
			// 
			// textBoxChild1
			// 
			this.textBoxChild1.Location = new System.Drawing.Point(70, 268);
			this.textBoxChild1.Name = "textBoxChild1";
			this.textBoxChild1.Size = new System.Drawing.Size(50, 20);
			this.textBoxChild1.TabIndex = 10;
			this.textBoxChild1.Text = "0";
			// 
			// labelChild2
			// 
			this.labelChild2.Location = new System.Drawing.Point(128, 252);
			this.labelChild2.Name = "labelChild2";
			this.labelChild2.Size = new System.Drawing.Size(55, 13);
			this.labelChild2.TabIndex = 11;
			this.labelChild2.Text = "Child 2";
			// 
			// textBoxChild2
			// 
			this.textBoxChild2.Location = new System.Drawing.Point(128, 268);
			this.textBoxChild2.Name = "textBoxChild2";
			this.textBoxChild2.Size = new System.Drawing.Size(50, 20);
			this.textBoxChild2.TabIndex = 12;
			this.textBoxChild2.Text = "0";
			// 
			// labelChild3
			// 
			this.labelChild3.Location = new System.Drawing.Point(186, 252);
			this.labelChild3.Name = "labelChild3";
			this.labelChild3.Size = new System.Drawing.Size(55, 13);
			this.labelChild3.TabIndex = 13;
			this.labelChild3.Text = "Child 3";
			// 
			// textBoxChild3
			// 
			this.textBoxChild3.Location = new System.Drawing.Point(186, 268);
			this.textBoxChild3.Name = "textBoxChild3";
			this.textBoxChild3.Size = new System.Drawing.Size(50, 20);
			this.textBoxChild3.TabIndex = 14;
			this.textBoxChild3.Text = "0";
			// 
			// labelGuest
			// 
			this.labelGuest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelGuest.Location = new System.Drawing.Point(12, 302);
			this.labelGuest.Name = "labelGuest";
			this.labelGuest.Size = new System.Drawing.Size(82, 13);
			this.labelGuest.TabIndex = 15;
			this.labelGuest.Text = "Guest :";
			// 
			// textBoxGuest
			// 
			this.textBoxGuest.ReadOnly = true;
			this.textBoxGuest.Location = new System.Drawing.Point(100, 299);
			this.textBoxGuest.Name = "textBoxGuest";
			this.textBoxGuest.Size = new System.Drawing.Size(276, 20);
			this.textBoxGuest.TabIndex = 16;
			// 
			// buttonGuest
			// 
			this.buttonGuest.Location = new System.Drawing.Point(382, 297);
			this.buttonGuest.Name = "buttonGuest";
			this.buttonGuest.Size = new System.Drawing.Size(76, 23);
			this.buttonGuest.TabIndex = 17;
			this.buttonGuest.Text = "Choose...";
			this.buttonGuest.Click += new System.EventHandler(this.buttonGuest_Click);
			// 
			// labelRate
			// 
			this.labelRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelRate.Location = new System.Drawing.Point(12, 331);
			this.labelRate.Name = "labelRate";
			this.labelRate.Size = new System.Drawing.Size(82, 13);
			this.labelRate.TabIndex = 18;
			this.labelRate.Text = "Rate :";
			// 
			// comboBoxRate
			// 
			this.comboBoxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRate.Location = new System.Drawing.Point(100, 328);
			this.comboBoxRate.Name = "comboBoxRate";
			this.comboBoxRate.Size = new System.Drawing.Size(200, 21);
			this.comboBoxRate.TabIndex = 19;
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(302, 365);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 20;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(383, 365);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 21;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// SulNewReservationWizzard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(470, 400);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.comboBoxRate);
			this.Controls.Add(this.labelRate);
			this.Controls.Add(this.buttonGuest);
			this.Controls.Add(this.textBoxGuest);
			this.Controls.Add(this.labelGuest);
			this.Controls.Add(this.textBoxChild3);
			this.Controls.Add(this.labelChild3);
			this.Controls.Add(this.textBoxChild2);
			this.Controls.Add(this.labelChild2);
			this.Controls.Add(this.textBoxChild1);
			this.Controls.Add(this.labelChild1);
			this.Controls.Add(this.textBoxAdults);
			this.Controls.Add(this.labelAdults);
			this.Controls.Add(this.listViewRooms);
			this.Controls.Add(this.comboBoxRoomType);
			this.Controls.Add(this.labelRoomType);
			this.Controls.Add(this.dateTimePickerDeparture);
			this.Controls.Add(this.labelDeparture);
			this.Controls.Add(this.dateTimePickerArrival);
			this.Controls.Add(this.labelArrival);
			this.CancelButton = this.buttonCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "SulNewReservationWizzard";
			this.Text = "New Reservation";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
