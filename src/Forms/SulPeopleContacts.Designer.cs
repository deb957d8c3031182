namespace ElteZo
{
	partial class SulPeopleContacts
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelFind;
		private System.Windows.Forms.TextBox textBoxFind;
		private System.Windows.Forms.ListView listViewContacts;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderTell;
		private System.Windows.Forms.ColumnHeader columnHeaderCell;
		private System.Windows.Forms.ColumnHeader columnHeaderEmail;
		private System.Windows.Forms.ColumnHeader columnHeaderCity;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.Button buttonClose;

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
			this.columnHeaderCell = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderEmail = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCity = new System.Windows.Forms.ColumnHeader();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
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
			this.textBoxFind.Size = new System.Drawing.Size(538, 20);
			this.textBoxFind.TabIndex = 1;
			this.textBoxFind.TextChanged += new System.EventHandler(this.textBoxFind_TextChanged);
			// 
			// listViewContacts
			// 
			this.listViewContacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderName,
			this.columnHeaderTell,
			this.columnHeaderCell,
			this.columnHeaderEmail,
			this.columnHeaderCity});
			this.listViewContacts.FullRowSelect = true;
			this.listViewContacts.HideSelection = false;
			this.listViewContacts.Location = new System.Drawing.Point(12, 40);
			this.listViewContacts.MultiSelect = false;
			this.listViewContacts.Name = "listViewContacts";
			this.listViewContacts.Size = new System.Drawing.Size(576, 336);
			this.listViewContacts.TabIndex = 2;
			this.listViewContacts.UseCompatibleStateImageBehavior = false;
			this.listViewContacts.View = System.Windows.Forms.View.Details;
			this.listViewContacts.DoubleClick += new System.EventHandler(this.buttonEdit_Click);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 170;
			// 
			// columnHeaderTell
			// 
			this.columnHeaderTell.Text = "Telephone";
			this.columnHeaderTell.Width = 100;
			// 
			// columnHeaderCell
			// 
			this.columnHeaderCell.Text = "Cell";
			this.columnHeaderCell.Width = 100;
			// 
			// columnHeaderEmail
			// 
			this.columnHeaderEmail.Text = "E-mail";
			this.columnHeaderEmail.Width = 130;
			// 
			// columnHeaderCity
			// 
			this.columnHeaderCity.Text = "City";
			this.columnHeaderCity.Width = 70;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(12, 386);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.TabIndex = 3;
			this.buttonAdd.Text = "Add...";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonEdit
			// 
			this.buttonEdit.Location = new System.Drawing.Point(93, 386);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(75, 23);
			this.buttonEdit.TabIndex = 4;
			this.buttonEdit.Text = "Edit...";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(513, 386);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// SulPeopleContacts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(600, 421);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.listViewContacts);
			this.Controls.Add(this.textBoxFind);
			this.Controls.Add(this.labelFind);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulPeopleContacts";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "People Contacts";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
