namespace ElteZo
{
	partial class SulAccountsSelectForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelFind;
		private System.Windows.Forms.TextBox textBoxFind;
		private System.Windows.Forms.ListView listViewAccounts;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.ColumnHeader columnHeaderCity;
		private System.Windows.Forms.Label labelContacts;
		private System.Windows.Forms.ListView listViewContacts;
		private System.Windows.Forms.ColumnHeader columnHeaderContactName;
		private System.Windows.Forms.ColumnHeader columnHeaderTell;
		private System.Windows.Forms.ColumnHeader columnHeaderCell;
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
			this.labelFind = new System.Windows.Forms.Label();
			this.textBoxFind = new System.Windows.Forms.TextBox();
			this.listViewAccounts = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCity = new System.Windows.Forms.ColumnHeader();
			this.labelContacts = new System.Windows.Forms.Label();
			this.listViewContacts = new System.Windows.Forms.ListView();
			this.columnHeaderContactName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTell = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCell = new System.Windows.Forms.ColumnHeader();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelFind
			// 
			this.labelFind.AutoSize = true;
			this.labelFind.Location = new System.Drawing.Point(12, 15);
			this.labelFind.Name = "labelFind";
			this.labelFind.Size = new System.Drawing.Size(34, 13);
			this.labelFind.TabIndex = 0;
			this.labelFind.Text = "Find:";
			// 
			// textBoxFind
			// 
			this.textBoxFind.Location = new System.Drawing.Point(50, 12);
			this.textBoxFind.Name = "textBoxFind";
			this.textBoxFind.Size = new System.Drawing.Size(398, 20);
			this.textBoxFind.TabIndex = 1;
			this.textBoxFind.TextChanged += new System.EventHandler(this.textBoxFind_TextChanged);
			// 
			// listViewAccounts
			// 
			this.listViewAccounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderName,
			this.columnHeaderType,
			this.columnHeaderCity});
			this.listViewAccounts.FullRowSelect = true;
			this.listViewAccounts.HideSelection = false;
			this.listViewAccounts.Location = new System.Drawing.Point(12, 40);
			this.listViewAccounts.MultiSelect = false;
			this.listViewAccounts.Name = "listViewAccounts";
			this.listViewAccounts.Size = new System.Drawing.Size(436, 210);
			this.listViewAccounts.TabIndex = 2;
			this.listViewAccounts.UseCompatibleStateImageBehavior = false;
			this.listViewAccounts.View = System.Windows.Forms.View.Details;
			this.listViewAccounts.SelectedIndexChanged += new System.EventHandler(this.listViewAccounts_SelectedIndexChanged);
			this.listViewAccounts.DoubleClick += new System.EventHandler(this.buttonOK_Click);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 200;
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Text = "Type";
			this.columnHeaderType.Width = 110;
			// 
			// columnHeaderCity
			// 
			this.columnHeaderCity.Text = "City";
			this.columnHeaderCity.Width = 110;
			// 
			// labelContacts
			// 
			this.labelContacts.AutoSize = true;
			this.labelContacts.Location = new System.Drawing.Point(12, 258);
			this.labelContacts.Name = "labelContacts";
			this.labelContacts.Size = new System.Drawing.Size(94, 13);
			this.labelContacts.TabIndex = 3;
			this.labelContacts.Text = "Contact people:";
			// 
			// listViewContacts
			// 
			this.listViewContacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderContactName,
			this.columnHeaderTell,
			this.columnHeaderCell});
			this.listViewContacts.FullRowSelect = true;
			this.listViewContacts.HideSelection = false;
			this.listViewContacts.Location = new System.Drawing.Point(12, 276);
			this.listViewContacts.MultiSelect = false;
			this.listViewContacts.Name = "listViewContacts";
			this.listViewContacts.Size = new System.Drawing.Size(436, 100);
			this.listViewContacts.TabIndex = 4;
			this.listViewContacts.UseCompatibleStateImageBehavior = false;
			this.listViewContacts.View = System.Windows.Forms.View.Details;
			this.listViewContacts.DoubleClick += new System.EventHandler(this.buttonOK_Click);
			// 
			// columnHeaderContactName
			// 
			this.columnHeaderContactName.Text = "Name";
			this.columnHeaderContactName.Width = 200;
			// 
			// columnHeaderTell
			// 
			this.columnHeaderTell.Text = "Telephone";
			this.columnHeaderTell.Width = 110;
			// 
			// columnHeaderCell
			// 
			this.columnHeaderCell.Text = "Cell";
			this.columnHeaderCell.Width = 110;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(292, 386);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(373, 386);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// SulAccountsSelectForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(460, 421);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.listViewContacts);
			this.Controls.Add(this.labelContacts);
			this.Controls.Add(this.listViewAccounts);
			this.Controls.Add(this.textBoxFind);
			this.Controls.Add(this.labelFind);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulAccountsSelectForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Select an account";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
