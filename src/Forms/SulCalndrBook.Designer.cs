namespace ElteZo
{
	partial class SulCalndrBook
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelRoomType;
		private System.Windows.Forms.TextBox textBoxRoomType;
		private System.Windows.Forms.Label labelArrival;
		private System.Windows.Forms.TextBox textBoxArrival;
		private System.Windows.Forms.Label labelRoom;
		private System.Windows.Forms.TextBox textBoxRoom;
		private System.Windows.Forms.Button buttonBook;
		private System.Windows.Forms.Button buttonCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelRoomType = new System.Windows.Forms.Label();
			this.textBoxRoomType = new System.Windows.Forms.TextBox();
			this.labelArrival = new System.Windows.Forms.Label();
			this.textBoxArrival = new System.Windows.Forms.TextBox();
			this.labelRoom = new System.Windows.Forms.Label();
			this.textBoxRoom = new System.Windows.Forms.TextBox();
			this.buttonBook = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelRoomType
			// 
			this.labelRoomType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelRoomType.Location = new System.Drawing.Point(12, 15);
			this.labelRoomType.Name = "labelRoomType";
			this.labelRoomType.Size = new System.Drawing.Size(82, 13);
			this.labelRoomType.TabIndex = 0;
			this.labelRoomType.Text = "Room type :";
			// 
			// textBoxRoomType
			// 
			this.textBoxRoomType.ReadOnly = true;
			this.textBoxRoomType.Location = new System.Drawing.Point(100, 12);
			this.textBoxRoomType.Name = "textBoxRoomType";
			this.textBoxRoomType.Size = new System.Drawing.Size(248, 20);
			this.textBoxRoomType.TabIndex = 1;
			// 
			// labelArrival
			// 
			this.labelArrival.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelArrival.Location = new System.Drawing.Point(12, 41);
			this.labelArrival.Name = "labelArrival";
			this.labelArrival.Size = new System.Drawing.Size(82, 13);
			this.labelArrival.TabIndex = 2;
			this.labelArrival.Text = "Arrival :";
			// 
			// textBoxArrival
			// 
			this.textBoxArrival.ReadOnly = true;
			this.textBoxArrival.Location = new System.Drawing.Point(100, 38);
			this.textBoxArrival.Name = "textBoxArrival";
			this.textBoxArrival.Size = new System.Drawing.Size(248, 20);
			this.textBoxArrival.TabIndex = 3;
			// 
			// labelRoom
			// 
			this.labelRoom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelRoom.Location = new System.Drawing.Point(12, 67);
			this.labelRoom.Name = "labelRoom";
			this.labelRoom.Size = new System.Drawing.Size(82, 13);
			this.labelRoom.TabIndex = 4;
			this.labelRoom.Text = "Room :";
			// 
			// textBoxRoom
			// 
			this.textBoxRoom.ReadOnly = true;
			this.textBoxRoom.Location = new System.Drawing.Point(100, 64);
			this.textBoxRoom.Name = "textBoxRoom";
			this.textBoxRoom.Size = new System.Drawing.Size(248, 20);
			this.textBoxRoom.TabIndex = 5;
			// 
			// buttonBook
			// 
			this.buttonBook.Location = new System.Drawing.Point(192, 96);
			this.buttonBook.Name = "buttonBook";
			this.buttonBook.Size = new System.Drawing.Size(75, 23);
			this.buttonBook.TabIndex = 6;
			this.buttonBook.Text = "Book";
			this.buttonBook.Click += new System.EventHandler(this.buttonBook_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(273, 96);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// SulCalndrBook
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(360, 130);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonBook);
			this.Controls.Add(this.textBoxRoom);
			this.Controls.Add(this.labelRoom);
			this.Controls.Add(this.textBoxArrival);
			this.Controls.Add(this.labelArrival);
			this.Controls.Add(this.textBoxRoomType);
			this.Controls.Add(this.labelRoomType);
			this.AcceptButton = this.buttonBook;
			this.CancelButton = this.buttonCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SulCalndrBook_FormClosing);
			this.Name = "SulCalndrBook";
			this.Text = "Book a Room";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
