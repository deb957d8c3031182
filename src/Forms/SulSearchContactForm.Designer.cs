namespace ElteZo
{
	partial class SulSearchContactForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelFind;
		private System.Windows.Forms.TextBox textBoxFind;
		private System.Windows.Forms.ListView listViewContacts;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderTell;
		private System.Windows.Forms.ColumnHeader columnHeaderCity;
		private System.Windows.Forms.GroupBox groupBoxContact;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.Label labelFirstName;
		private System.Windows.Forms.TextBox textBoxFirstName;
		private System.Windows.Forms.Label labelLastName;
		private System.Windows.Forms.TextBox textBoxLastName;
		private System.Windows.Forms.Label labelIdentityNumber;
		private System.Windows.Forms.TextBox textBoxIdentityNumber;
		private System.Windows.Forms.Label labelTellWork;
		private System.Windows.Forms.TextBox textBoxTellWork;
		private System.Windows.Forms.Label labelTellHome;
		private System.Windows.Forms.TextBox textBoxTellHome;
		private System.Windows.Forms.Label labelCell;
		private System.Windows.Forms.TextBox textBoxCell;
		private System.Windows.Forms.Label labelFax;
		private System.Windows.Forms.TextBox textBoxFax;
		private System.Windows.Forms.Label labelEmail;
		private System.Windows.Forms.TextBox textBoxEmail;
		private System.Windows.Forms.Label labelAddress;
		private System.Windows.Forms.TextBox textBoxAddress;
		private System.Windows.Forms.Label labelCity;
		private System.Windows.Forms.TextBox textBoxCity;
		private System.Windows.Forms.Label labelCode;
		private System.Windows.Forms.TextBox textBoxCode;
		private System.Windows.Forms.Label labelCountry;
		private System.Windows.Forms.TextBox textBoxCountry;
		private System.Windows.Forms.Button buttonNew;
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
			this.listViewContacts = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTell = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCity = new System.Windows.Forms.ColumnHeader();
			this.groupBoxContact = new System.Windows.Forms.GroupBox();
			this.labelTitle = new System.Windows.Forms.Label();
			this.textBoxTitle = new System.Windows.Forms.TextBox();
			this.labelFirstName = new System.Windows.Forms.Label();
			this.textBoxFirstName = new System.Windows.Forms.TextBox();
			this.labelLastName = new System.Windows.Forms.Label();
			this.textBoxLastName = new System.Windows.Forms.TextBox();
			this.labelIdentityNumber = new System.Windows.Forms.Label();
			this.textBoxIdentityNumber = new System.Windows.Forms.TextBox();
			this.labelTellWork = new System.Windows.Forms.Label();
			this.textBoxTellWork = new System.Windows.Forms.TextBox();
			this.labelTellHome = new System.Windows.Forms.Label();
			this.textBoxTellHome = new System.Windows.Forms.TextBox();
			this.labelCell = new System.Windows.Forms.Label();
			this.textBoxCell = new System.Windows.Forms.TextBox();
			this.labelFax = new System.Windows.Forms.Label();
			this.textBoxFax = new System.Windows.Forms.TextBox();
			this.labelEmail = new System.Windows.Forms.Label();
			this.textBoxEmail = new System.Windows.Forms.TextBox();
			this.labelAddress = new System.Windows.Forms.Label();
			this.textBoxAddress = new System.Windows.Forms.TextBox();
			this.labelCity = new System.Windows.Forms.Label();
			this.textBoxCity = new System.Windows.Forms.TextBox();
			this.labelCode = new System.Windows.Forms.Label();
			this.textBoxCode = new System.Windows.Forms.TextBox();
			this.labelCountry = new System.Windows.Forms.Label();
			this.textBoxCountry = new System.Windows.Forms.TextBox();
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxContact.SuspendLayout();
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
			this.textBoxFind.Size = new System.Drawing.Size(271, 20);
			this.textBoxFind.TabIndex = 1;
			this.textBoxFind.TextChanged += new System.EventHandler(this.textBoxFind_TextChanged);
			// 
			// listViewContacts
			// 
			this.listViewContacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderName,
			this.columnHeaderTell,
			this.columnHeaderCity});
			this.listViewContacts.FullRowSelect = true;
			this.listViewContacts.HideSelection = false;
			this.listViewContacts.Location = new System.Drawing.Point(12, 40);
			this.listViewContacts.MultiSelect = false;
			this.listViewContacts.Name = "listViewContacts";
			this.listViewContacts.Size = new System.Drawing.Size(309, 312);
			this.listViewContacts.TabIndex = 2;
			this.listViewContacts.UseCompatibleStateImageBehavior = false;
			this.listViewContacts.View = System.Windows.Forms.View.Details;
			this.listViewContacts.SelectedIndexChanged += new System.EventHandler(this.listViewContacts_SelectedIndexChanged);
			this.listViewContacts.DoubleClick += new System.EventHandler(this.buttonOK_Click);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 130;
			// 
			// columnHeaderTell
			// 
			this.columnHeaderTell.Text = "Telephone";
			this.columnHeaderTell.Width = 90;
			// 
			// columnHeaderCity
			// 
			this.columnHeaderCity.Text = "City";
			this.columnHeaderCity.Width = 85;
			// 
			// groupBoxContact
			// 
			this.groupBoxContact.Controls.Add(this.labelTitle);
			this.groupBoxContact.Controls.Add(this.textBoxTitle);
			this.groupBoxContact.Controls.Add(this.labelFirstName);
			this.groupBoxContact.Controls.Add(this.textBoxFirstName);
			this.groupBoxContact.Controls.Add(this.labelLastName);
			this.groupBoxContact.Controls.Add(this.textBoxLastName);
			this.groupBoxContact.Controls.Add(this.labelIdentityNumber);
			this.groupBoxContact.Controls.Add(this.textBoxIdentityNumber);
			this.groupBoxContact.Controls.Add(this.labelTellWork);
			this.groupBoxContact.Controls.Add(this.textBoxTellWork);
			this.groupBoxContact.Controls.Add(this.labelTellHome);
			this.groupBoxContact.Controls.Add(this.textBoxTellHome);
			this.groupBoxContact.Controls.Add(this.labelCell);
			this.groupBoxContact.Controls.Add(this.textBoxCell);
			this.groupBoxContact.Controls.Add(this.labelFax);
			this.groupBoxContact.Controls.Add(this.textBoxFax);
			this.groupBoxContact.Controls.Add(this.labelEmail);
			this.groupBoxContact.Controls.Add(this.textBoxEmail);
			this.groupBoxContact.Controls.Add(this.labelAddress);
			this.groupBoxContact.Controls.Add(this.textBoxAddress);
			this.groupBoxContact.Controls.Add(this.labelCity);
			this.groupBoxContact.Controls.Add(this.textBoxCity);
			this.groupBoxContact.Controls.Add(this.labelCode);
			this.groupBoxContact.Controls.Add(this.textBoxCode);
			this.groupBoxContact.Controls.Add(this.labelCountry);
			this.groupBoxContact.Controls.Add(this.textBoxCountry);
			this.groupBoxContact.Location = new System.Drawing.Point(333, 8);
			this.groupBoxContact.Name = "groupBoxContact";
			this.groupBoxContact.Size = new System.Drawing.Size(335, 344);
			this.groupBoxContact.TabIndex = 3;
			this.groupBoxContact.Text = "Contact";
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Location = new System.Drawing.Point(10, 23);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(40, 13);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Title:";
			// 
			// textBoxTitle
			// 
			this.textBoxTitle.Location = new System.Drawing.Point(100, 20);
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.Size = new System.Drawing.Size(225, 20);
			this.textBoxTitle.TabIndex = 1;
			// 
			// labelFirstName
			// 
			this.labelFirstName.AutoSize = true;
			this.labelFirstName.Location = new System.Drawing.Point(10, 47);
			this.labelFirstName.Name = "labelFirstName";
			this.labelFirstName.Size = new System.Drawing.Size(70, 13);
			this.labelFirstName.TabIndex = 2;
			this.labelFirstName.Text = "First name:";
			// 
			// textBoxFirstName
			// 
			this.textBoxFirstName.Location = new System.Drawing.Point(100, 44);
			this.textBoxFirstName.Name = "textBoxFirstName";
			this.textBoxFirstName.Size = new System.Drawing.Size(225, 20);
			this.textBoxFirstName.TabIndex = 3;
			// 
			// labelLastName
			// 
			this.labelLastName.AutoSize = true;
			this.labelLastName.Location = new System.Drawing.Point(10, 71);
			this.labelLastName.Name = "labelLastName";
			this.labelLastName.Size = new System.Drawing.Size(64, 13);
			this.labelLastName.TabIndex = 4;
			this.labelLastName.Text = "Last name:";
			// 
			// textBoxLastName
			// 
			this.textBoxLastName.Location = new System.Drawing.Point(100, 68);
			this.textBoxLastName.Name = "textBoxLastName";
			this.textBoxLastName.Size = new System.Drawing.Size(225, 20);
			this.textBoxLastName.TabIndex = 5;
			// 
			// labelIdentityNumber
			// 
			this.labelIdentityNumber.AutoSize = true;
			this.labelIdentityNumber.Location = new System.Drawing.Point(10, 95);
			this.labelIdentityNumber.Name = "labelIdentityNumber";
			this.labelIdentityNumber.Size = new System.Drawing.Size(64, 13);
			this.labelIdentityNumber.TabIndex = 6;
			this.labelIdentityNumber.Text = "ID number:";
			// 
			// textBoxIdentityNumber
			// 
			this.textBoxIdentityNumber.Location = new System.Drawing.Point(100, 92);
			this.textBoxIdentityNumber.Name = "textBoxIdentityNumber";
			this.textBoxIdentityNumber.Size = new System.Drawing.Size(225, 20);
			this.textBoxIdentityNumber.TabIndex = 7;
			// 
			// labelTellWork
			// 
			this.labelTellWork.AutoSize = true;
			this.labelTellWork.Location = new System.Drawing.Point(10, 119);
			this.labelTellWork.Name = "labelTellWork";
			this.labelTellWork.Size = new System.Drawing.Size(70, 13);
			this.labelTellWork.TabIndex = 8;
			this.labelTellWork.Text = "Tel (work):";
			// 
			// textBoxTellWork
			// 
			this.textBoxTellWork.Location = new System.Drawing.Point(100, 116);
			this.textBoxTellWork.Name = "textBoxTellWork";
			this.textBoxTellWork.Size = new System.Drawing.Size(225, 20);
			this.textBoxTellWork.TabIndex = 9;
			// 
			// labelTellHome
			// 
			this.labelTellHome.AutoSize = true;
			this.labelTellHome.Location = new System.Drawing.Point(10, 143);
			this.labelTellHome.Name = "labelTellHome";
			this.labelTellHome.Size = new System.Drawing.Size(70, 13);
			this.labelTellHome.TabIndex = 10;
			this.labelTellHome.Text = "Tel (home):";
			// 
			// textBoxTellHome
			// 
			this.textBoxTellHome.Location = new System.Drawing.Point(100, 140);
			this.textBoxTellHome.Name = "textBoxTellHome";
			this.textBoxTellHome.Size = new System.Drawing.Size(225, 20);
			this.textBoxTellHome.TabIndex = 11;
			// 
			// labelCell
			// 
			this.labelCell.AutoSize = true;
			this.labelCell.Location = new System.Drawing.Point(10, 167);
			this.labelCell.Name = "labelCell";
			this.labelCell.Size = new System.Drawing.Size(34, 13);
			this.labelCell.TabIndex = 12;
			this.labelCell.Text = "Cell:";
			// 
			// textBoxCell
			// 
			this.textBoxCell.Location = new System.Drawing.Point(100, 164);
			this.textBoxCell.Name = "textBoxCell";
			this.textBoxCell.Size = new System.Drawing.Size(225, 20);
			this.textBoxCell.TabIndex = 13;
			// 
			// labelFax
			// 
			this.labelFax.AutoSize = true;
			this.labelFax.Location = new System.Drawing.Point(10, 191);
			this.labelFax.Name = "labelFax";
			this.labelFax.Size = new System.Drawing.Size(28, 13);
			this.labelFax.TabIndex = 14;
			this.labelFax.Text = "Fax:";
			// 
			// textBoxFax
			// 
			this.textBoxFax.Location = new System.Drawing.Point(100, 188);
			this.textBoxFax.Name = "textBoxFax";
			this.textBoxFax.Size = new System.Drawing.Size(225, 20);
			this.textBoxFax.TabIndex = 15;
			// 
			// labelEmail
			// 
			this.labelEmail.AutoSize = true;
			this.labelEmail.Location = new System.Drawing.Point(10, 215);
			this.labelEmail.Name = "labelEmail";
			this.labelEmail.Size = new System.Drawing.Size(46, 13);
			this.labelEmail.TabIndex = 16;
			this.labelEmail.Text = "E-mail:";
			// 
			// textBoxEmail
			// 
			this.textBoxEmail.Location = new System.Drawing.Point(100, 212);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.Size = new System.Drawing.Size(225, 20);
			this.textBoxEmail.TabIndex = 17;
			// 
			// labelAddress
			// 
			this.labelAddress.AutoSize = true;
			this.labelAddress.Location = new System.Drawing.Point(10, 239);
			this.labelAddress.Name = "labelAddress";
			this.labelAddress.Size = new System.Drawing.Size(52, 13);
			this.labelAddress.TabIndex = 18;
			this.labelAddress.Text = "Address:";
			// 
			// textBoxAddress
			// 
			this.textBoxAddress.Location = new System.Drawing.Point(100, 236);
			this.textBoxAddress.Name = "textBoxAddress";
			this.textBoxAddress.Size = new System.Drawing.Size(225, 20);
			this.textBoxAddress.TabIndex = 19;
			// 
			// labelCity
			// 
			this.labelCity.AutoSize = true;
			this.labelCity.Location = new System.Drawing.Point(10, 263);
			this.labelCity.Name = "labelCity";
			this.labelCity.Size = new System.Drawing.Size(34, 13);
			this.labelCity.TabIndex = 20;
			this.labelCity.Text = "City:";
			// 
			// textBoxCity
			// 
			this.textBoxCity.Location = new System.Drawing.Point(100, 260);
			this.textBoxCity.Name = "textBoxCity";
			this.textBoxCity.Size = new System.Drawing.Size(225, 20);
			this.textBoxCity.TabIndex = 21;
			// 
			// labelCode
			// 
			this.labelCode.AutoSize = true;
			this.labelCode.Location = new System.Drawing.Point(10, 287);
			this.labelCode.Name = "labelCode";
			this.labelCode.Size = new System.Drawing.Size(34, 13);
			this.labelCode.TabIndex = 22;
			this.labelCode.Text = "Code:";
			// 
			// textBoxCode
			// 
			this.textBoxCode.Location = new System.Drawing.Point(100, 284);
			this.textBoxCode.Name = "textBoxCode";
			this.textBoxCode.Size = new System.Drawing.Size(225, 20);
			this.textBoxCode.TabIndex = 23;
			// 
			// labelCountry
			// 
			this.labelCountry.AutoSize = true;
			this.labelCountry.Location = new System.Drawing.Point(10, 311);
			this.labelCountry.Name = "labelCountry";
			this.labelCountry.Size = new System.Drawing.Size(52, 13);
			this.labelCountry.TabIndex = 24;
			this.labelCountry.Text = "Country:";
			// 
			// textBoxCountry
			// 
			this.textBoxCountry.Location = new System.Drawing.Point(100, 308);
			this.textBoxCountry.Name = "textBoxCountry";
			this.textBoxCountry.Size = new System.Drawing.Size(225, 20);
			this.textBoxCountry.TabIndex = 25;
			// 
			// buttonNew
			// 
			this.buttonNew.Location = new System.Drawing.Point(12, 362);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(75, 23);
			this.buttonNew.TabIndex = 4;
			this.buttonNew.Text = "New";
			this.buttonNew.UseVisualStyleBackColor = true;
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(512, 362);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.buttonCancel.Location = new System.Drawing.Point(593, 362);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// SulSearchContactForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(680, 397);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.groupBoxContact);
			this.Controls.Add(this.listViewContacts);
			this.Controls.Add(this.textBoxFind);
			this.Controls.Add(this.labelFind);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulSearchContactForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Contact";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SulSearchContactForm_FormClosing);
			this.groupBoxContact.ResumeLayout(false);
			this.groupBoxContact.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
