namespace ElteZo
{
	partial class SulAccountContactsSelectForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView listViewContacts;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderTell;
		private System.Windows.Forms.ColumnHeader columnHeaderCell;
		private System.Windows.Forms.ColumnHeader columnHeaderEmail;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.listViewContacts = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTell = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCell = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderEmail = new System.Windows.Forms.ColumnHeader();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewContacts
			// 
			this.listViewContacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderName,
			this.columnHeaderTell,
			this.columnHeaderCell,
			this.columnHeaderEmail});
			this.listViewContacts.FullRowSelect = true;
			this.listViewContacts.HideSelection = false;
			this.listViewContacts.Location = new System.Drawing.Point(12, 12);
			this.listViewContacts.MultiSelect = false;
			this.listViewContacts.Name = "listViewContacts";
			this.listViewContacts.Size = new System.Drawing.Size(436, 200);
			this.listViewContacts.TabIndex = 0;
			this.listViewContacts.UseCompatibleStateImageBehavior = false;
			this.listViewContacts.View = System.Windows.Forms.View.Details;
			this.listViewContacts.DoubleClick += new System.EventHandler(this.buttonOK_Click);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 160;
			// 
			// columnHeaderTell
			// 
			this.columnHeaderTell.Text = "Telephone";
			this.columnHeaderTell.Width = 90;
			// 
			// columnHeaderCell
			// 
			this.columnHeaderCell.Text = "Cell";
			this.columnHeaderCell.Width = 80;
			// 
			// columnHeaderEmail
			// 
			this.columnHeaderEmail.Text = "E-mail";
			this.columnHeaderEmail.Width = 100;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(292, 222);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(373, 222);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// SulAccountContactsSelectForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(460, 257);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.listViewContacts);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulAccountContactsSelectForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select a contact person";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
