namespace ElteZo
{
	partial class SulUsers
	{
		private System.Windows.Forms.ListView listViewUsers;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderAdmin;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.CheckBox checkBoxAdmin;
		private System.Windows.Forms.Button buttonNew;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonClose;

		private void InitializeComponent()
		{
			this.listViewUsers = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAdmin = new System.Windows.Forms.ColumnHeader();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.checkBoxAdmin = new System.Windows.Forms.CheckBox();
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewUsers
			// 
			this.listViewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeaderName, this.columnHeaderAdmin });
			this.listViewUsers.FullRowSelect = true;
			this.listViewUsers.GridLines = true;
			this.listViewUsers.HideSelection = false;
			this.listViewUsers.Location = new System.Drawing.Point(12, 12);
			this.listViewUsers.MultiSelect = false;
			this.listViewUsers.Name = "listViewUsers";
			this.listViewUsers.Size = new System.Drawing.Size(356, 200);
			this.listViewUsers.TabIndex = 0;
			this.listViewUsers.View = System.Windows.Forms.View.Details;
			this.listViewUsers.SelectedIndexChanged += new System.EventHandler(this.listViewUsers_SelectedIndexChanged);
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Name = "columnHeaderName";
			this.columnHeaderName.Text = "Name";
			this.columnHeaderName.Width = 240;
			// 
			// columnHeaderAdmin
			// 
			this.columnHeaderAdmin.Name = "columnHeaderAdmin";
			this.columnHeaderAdmin.Text = "Admin Rights";
			this.columnHeaderAdmin.Width = 110;
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(12, 223);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(70, 13);
			this.labelName.Text = "Name :";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(88, 220);
			this.textBoxName.MaxLength = 50;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(280, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// checkBoxAdmin
			// 
			this.checkBoxAdmin.Location = new System.Drawing.Point(88, 246);
			this.checkBoxAdmin.Name = "checkBoxAdmin";
			this.checkBoxAdmin.Size = new System.Drawing.Size(200, 17);
			this.checkBoxAdmin.TabIndex = 2;
			this.checkBoxAdmin.Text = "Admin rights";
			// 
			// buttonNew
			// 
			this.buttonNew.Location = new System.Drawing.Point(12, 283);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(80, 25);
			this.buttonNew.TabIndex = 3;
			this.buttonNew.Text = "New";
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(98, 283);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(80, 25);
			this.buttonSave.TabIndex = 4;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(288, 283);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 25);
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "Close";
			// 
			// SulUsers
			// 
			this.AcceptButton = this.buttonSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(380, 320);
			this.Controls.Add(this.listViewUsers);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.checkBoxAdmin);
			this.Controls.Add(this.buttonNew);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulUsers";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Employees";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
