namespace ElteZo
{
	partial class SulAccountForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.Label labelTaxNumber;
		private System.Windows.Forms.TextBox textBoxTaxNumber;
		private System.Windows.Forms.Label labelPostalAddress;
		private System.Windows.Forms.TextBox textBoxPostalAddress;
		private System.Windows.Forms.Label labelCity;
		private System.Windows.Forms.TextBox textBoxCity;
		private System.Windows.Forms.Label labelCode;
		private System.Windows.Forms.TextBox textBoxCode;
		private System.Windows.Forms.GroupBox groupBoxContacts;
		private System.Windows.Forms.ListView listViewContacts;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderTell;
		private System.Windows.Forms.ColumnHeader columnHeaderCell;
		private System.Windows.Forms.ColumnHeader columnHeaderEmail;
		private System.Windows.Forms.Button buttonAddContact;
		private System.Windows.Forms.Button buttonEditContact;
		private System.Windows.Forms.Button buttonRemoveContact;
		private System.Windows.Forms.GroupBox groupBoxRates;
		private System.Windows.Forms.CheckedListBox checkedListBoxRates;
		private System.Windows.Forms.Label labelDefaultRate;
		private System.Windows.Forms.ComboBox comboBoxDefaultRate;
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
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelType = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.labelTaxNumber = new System.Windows.Forms.Label();
			this.textBoxTaxNumber = new System.Windows.Forms.TextBox();
			this.labelPostalAddress = new System.Windows.Forms.Label();
			this.textBoxPostalAddress = new System.Windows.Forms.TextBox();
			this.labelCity = new System.Windows.Forms.Label();
			this.textBoxCity = new System.Windows.Forms.TextBox();
			this.labelCode = new System.Windows.Forms.Label();
			this.textBoxCode = new System.Windows.Forms.TextBox();
			this.groupBoxContacts = new System.Windows.Forms.GroupBox();
			this.listViewContacts = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTell = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCell = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderEmail = new System.Windows.Forms.ColumnHeader();
			this.buttonAddContact = new System.Windows.Forms.Button();
			this.buttonEditContact = new System.Windows.Forms.Button();
			this.buttonRemoveContact = new System.Windows.Forms.Button();
			this.groupBoxRates = new System.Windows.Forms.GroupBox();
			this.checkedListBoxRates = new System.Windows.Forms.CheckedListBox();
			this.labelDefaultRate = new System.Windows.Forms.Label();
			this.comboBoxDefaultRate = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxContacts.SuspendLayout();
			this.groupBoxRates.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(12, 15);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(34, 13);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Name:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(110, 12);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(300, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelType
			// 
			this.labelType.AutoSize = true;
			this.labelType.Location = new System.Drawing.Point(12, 41);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(34, 13);
			this.labelType.TabIndex = 2;
			this.labelType.Text = "Type:";
			// 
			// comboBoxType
			// 
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.FormattingEnabled = true;
			this.comboBoxType.Items.AddRange(new object[] {
			"Company",
			"Travel Agent",
			"Int. Tour Operator"});
			this.comboBoxType.Location = new System.Drawing.Point(110, 38);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(180, 21);
			this.comboBoxType.TabIndex = 3;
			// 
			// labelTaxNumber
			// 
			this.labelTaxNumber.AutoSize = true;
			this.labelTaxNumber.Location = new System.Drawing.Point(12, 67);
			this.labelTaxNumber.Name = "labelTaxNumber";
			this.labelTaxNumber.Size = new System.Drawing.Size(70, 13);
			this.labelTaxNumber.TabIndex = 4;
			this.labelTaxNumber.Text = "Tax number:";
			// 
			// textBoxTaxNumber
			// 
			this.textBoxTaxNumber.Location = new System.Drawing.Point(110, 64);
			this.textBoxTaxNumber.Name = "textBoxTaxNumber";
			this.textBoxTaxNumber.Size = new System.Drawing.Size(180, 20);
			this.textBoxTaxNumber.TabIndex = 5;
			// 
			// labelPostalAddress
			// 
			this.labelPostalAddress.AutoSize = true;
			this.labelPostalAddress.Location = new System.Drawing.Point(12, 93);
			this.labelPostalAddress.Name = "labelPostalAddress";
			this.labelPostalAddress.Size = new System.Drawing.Size(94, 13);
			this.labelPostalAddress.TabIndex = 6;
			this.labelPostalAddress.Text = "Postal address:";
			// 
			// textBoxPostalAddress
			// 
			this.textBoxPostalAddress.Location = new System.Drawing.Point(110, 90);
			this.textBoxPostalAddress.Multiline = true;
			this.textBoxPostalAddress.Name = "textBoxPostalAddress";
			this.textBoxPostalAddress.Size = new System.Drawing.Size(300, 46);
			this.textBoxPostalAddress.TabIndex = 7;
			// 
			// labelCity
			// 
			this.labelCity.AutoSize = true;
			this.labelCity.Location = new System.Drawing.Point(12, 145);
			this.labelCity.Name = "labelCity";
			this.labelCity.Size = new System.Drawing.Size(34, 13);
			this.labelCity.TabIndex = 8;
			this.labelCity.Text = "City:";
			// 
			// textBoxCity
			// 
			this.textBoxCity.Location = new System.Drawing.Point(110, 142);
			this.textBoxCity.Name = "textBoxCity";
			this.textBoxCity.Size = new System.Drawing.Size(180, 20);
			this.textBoxCity.TabIndex = 9;
			// 
			// labelCode
			// 
			this.labelCode.AutoSize = true;
			this.labelCode.Location = new System.Drawing.Point(300, 145);
			this.labelCode.Name = "labelCode";
			this.labelCode.Size = new System.Drawing.Size(34, 13);
			this.labelCode.TabIndex = 10;
			this.labelCode.Text = "Code:";
			// 
			// textBoxCode
			// 
			this.textBoxCode.Location = new System.Drawing.Point(345, 142);
			this.textBoxCode.Name = "textBoxCode";
			this.textBoxCode.Size = new System.Drawing.Size(65, 20);
			this.textBoxCode.TabIndex = 11;
			// 
			// groupBoxContacts
			// 
			this.groupBoxContacts.Controls.Add(this.listViewContacts);
			this.groupBoxContacts.Controls.Add(this.buttonAddContact);
			this.groupBoxContacts.Controls.Add(this.buttonEditContact);
			this.groupBoxContacts.Controls.Add(this.buttonRemoveContact);
			this.groupBoxContacts.Location = new System.Drawing.Point(12, 172);
			this.groupBoxContacts.Name = "groupBoxContacts";
			this.groupBoxContacts.Size = new System.Drawing.Size(536, 150);
			this.groupBoxContacts.TabIndex = 12;
			this.groupBoxContacts.Text = "Contact people";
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
			this.listViewContacts.Location = new System.Drawing.Point(8, 19);
			this.listViewContacts.MultiSelect = false;
			this.listViewContacts.Name = "listViewContacts";
			this.listViewContacts.Size = new System.Drawing.Size(430, 122);
			this.listViewContacts.TabIndex = 0;
			this.listViewContacts.UseCompatibleStateImageBehavior = false;
			this.listViewContacts.View = System.Windows.Forms.View.Details;
			this.listViewContacts.DoubleClick += new System.EventHandler(this.buttonEditContact_Click);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 140;
			// 
			// columnHeaderTell
			// 
			this.columnHeaderTell.Text = "Telephone";
			this.columnHeaderTell.Width = 90;
			// 
			// columnHeaderCell
			// 
			this.columnHeaderCell.Text = "Cell";
			this.columnHeaderCell.Width = 90;
			// 
			// columnHeaderEmail
			// 
			this.columnHeaderEmail.Text = "E-mail";
			this.columnHeaderEmail.Width = 105;
			// 
			// buttonAddContact
			// 
			this.buttonAddContact.Location = new System.Drawing.Point(446, 19);
			this.buttonAddContact.Name = "buttonAddContact";
			this.buttonAddContact.Size = new System.Drawing.Size(82, 23);
			this.buttonAddContact.TabIndex = 1;
			this.buttonAddContact.Text = "Add...";
			this.buttonAddContact.UseVisualStyleBackColor = true;
			this.buttonAddContact.Click += new System.EventHandler(this.buttonAddContact_Click);
			// 
			// buttonEditContact
			// 
			this.buttonEditContact.Location = new System.Drawing.Point(446, 48);
			this.buttonEditContact.Name = "buttonEditContact";
			this.buttonEditContact.Size = new System.Drawing.Size(82, 23);
			this.buttonEditContact.TabIndex = 2;
			this.buttonEditContact.Text = "Edit...";
			this.buttonEditContact.UseVisualStyleBackColor = true;
			this.buttonEditContact.Click += new System.EventHandler(this.buttonEditContact_Click);
			// 
			// buttonRemoveContact
			// 
			this.buttonRemoveContact.Location = new System.Drawing.Point(446, 77);
			this.buttonRemoveContact.Name = "buttonRemoveContact";
			this.buttonRemoveContact.Size = new System.Drawing.Size(82, 23);
			this.buttonRemoveContact.TabIndex = 3;
			this.buttonRemoveContact.Text = "Remove";
			this.buttonRemoveContact.UseVisualStyleBackColor = true;
			this.buttonRemoveContact.Click += new System.EventHandler(this.buttonRemoveContact_Click);
			// 
			// groupBoxRates
			// 
			this.groupBoxRates.Controls.Add(this.checkedListBoxRates);
			this.groupBoxRates.Controls.Add(this.labelDefaultRate);
			this.groupBoxRates.Controls.Add(this.comboBoxDefaultRate);
			this.groupBoxRates.Location = new System.Drawing.Point(12, 328);
			this.groupBoxRates.Name = "groupBoxRates";
			this.groupBoxRates.Size = new System.Drawing.Size(536, 96);
			this.groupBoxRates.TabIndex = 13;
			this.groupBoxRates.Text = "Rate names";
			// 
			// checkedListBoxRates
			// 
			this.checkedListBoxRates.CheckOnClick = true;
			this.checkedListBoxRates.FormattingEnabled = true;
			this.checkedListBoxRates.Location = new System.Drawing.Point(8, 19);
			this.checkedListBoxRates.Name = "checkedListBoxRates";
			this.checkedListBoxRates.Size = new System.Drawing.Size(300, 64);
			this.checkedListBoxRates.TabIndex = 0;
			// 
			// labelDefaultRate
			// 
			this.labelDefaultRate.AutoSize = true;
			this.labelDefaultRate.Location = new System.Drawing.Point(320, 22);
			this.labelDefaultRate.Name = "labelDefaultRate";
			this.labelDefaultRate.Size = new System.Drawing.Size(82, 13);
			this.labelDefaultRate.TabIndex = 1;
			this.labelDefaultRate.Text = "Default rate:";
			// 
			// comboBoxDefaultRate
			// 
			this.comboBoxDefaultRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDefaultRate.FormattingEnabled = true;
			this.comboBoxDefaultRate.Location = new System.Drawing.Point(320, 40);
			this.comboBoxDefaultRate.Name = "comboBoxDefaultRate";
			this.comboBoxDefaultRate.Size = new System.Drawing.Size(200, 21);
			this.comboBoxDefaultRate.TabIndex = 2;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(392, 435);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 14;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.buttonCancel.Location = new System.Drawing.Point(473, 435);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 15;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// SulAccountForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(560, 470);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxRates);
			this.Controls.Add(this.groupBoxContacts);
			this.Controls.Add(this.textBoxCode);
			this.Controls.Add(this.labelCode);
			this.Controls.Add(this.textBoxCity);
			this.Controls.Add(this.labelCity);
			this.Controls.Add(this.textBoxPostalAddress);
			this.Controls.Add(this.labelPostalAddress);
			this.Controls.Add(this.textBoxTaxNumber);
			this.Controls.Add(this.labelTaxNumber);
			this.Controls.Add(this.comboBoxType);
			this.Controls.Add(this.labelType);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulAccountForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Account";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SulAccountForm_FormClosing);
			this.groupBoxContacts.ResumeLayout(false);
			this.groupBoxContacts.PerformLayout();
			this.groupBoxRates.ResumeLayout(false);
			this.groupBoxRates.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
