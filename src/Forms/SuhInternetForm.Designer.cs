namespace ElteZo
{
	partial class SuhInternetForm
	{
		private System.Windows.Forms.Label labelWebsite;
		private System.Windows.Forms.TextBox textBoxWebsite;
		private System.Windows.Forms.Label labelPolicy;
		private System.Windows.Forms.TextBox textBoxPolicy;
		private System.Windows.Forms.Label labelRates;
		private System.Windows.Forms.CheckedListBox checkedListBoxRates;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;

		private void InitializeComponent()
		{
			this.labelWebsite = new System.Windows.Forms.Label();
			this.textBoxWebsite = new System.Windows.Forms.TextBox();
			this.labelPolicy = new System.Windows.Forms.Label();
			this.textBoxPolicy = new System.Windows.Forms.TextBox();
			this.labelRates = new System.Windows.Forms.Label();
			this.checkedListBoxRates = new System.Windows.Forms.CheckedListBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelWebsite
			// 
			this.labelWebsite.Location = new System.Drawing.Point(12, 15);
			this.labelWebsite.Name = "labelWebsite";
			this.labelWebsite.Size = new System.Drawing.Size(110, 13);
			this.labelWebsite.Text = "Website :";
			// 
			// textBoxWebsite
			// 
			this.textBoxWebsite.Location = new System.Drawing.Point(128, 12);
			this.textBoxWebsite.MaxLength = 250;
			this.textBoxWebsite.Name = "textBoxWebsite";
			this.textBoxWebsite.Size = new System.Drawing.Size(280, 20);
			this.textBoxWebsite.TabIndex = 0;
			// 
			// labelPolicy
			// 
			this.labelPolicy.Location = new System.Drawing.Point(12, 41);
			this.labelPolicy.Name = "labelPolicy";
			this.labelPolicy.Size = new System.Drawing.Size(110, 13);
			this.labelPolicy.Text = "Cancellation Policy :";
			// 
			// textBoxPolicy
			// 
			this.textBoxPolicy.Location = new System.Drawing.Point(128, 38);
			this.textBoxPolicy.Multiline = true;
			this.textBoxPolicy.Name = "textBoxPolicy";
			this.textBoxPolicy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxPolicy.Size = new System.Drawing.Size(280, 80);
			this.textBoxPolicy.TabIndex = 1;
			// 
			// labelRates
			// 
			this.labelRates.Location = new System.Drawing.Point(12, 130);
			this.labelRates.Name = "labelRates";
			this.labelRates.Size = new System.Drawing.Size(396, 13);
			this.labelRates.Text = "Rates bookable on the internet :";
			// 
			// checkedListBoxRates
			// 
			this.checkedListBoxRates.CheckOnClick = true;
			this.checkedListBoxRates.Location = new System.Drawing.Point(12, 149);
			this.checkedListBoxRates.Name = "checkedListBoxRates";
			this.checkedListBoxRates.Size = new System.Drawing.Size(396, 139);
			this.checkedListBoxRates.TabIndex = 2;
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(242, 303);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(80, 25);
			this.buttonSave.TabIndex = 3;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(328, 303);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 25);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			// 
			// SuhInternetForm
			// 
			this.AcceptButton = this.buttonSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(420, 340);
			this.Controls.Add(this.labelWebsite);
			this.Controls.Add(this.textBoxWebsite);
			this.Controls.Add(this.labelPolicy);
			this.Controls.Add(this.textBoxPolicy);
			this.Controls.Add(this.labelRates);
			this.Controls.Add(this.checkedListBoxRates);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SuhInternetForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Internet Real - Time";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
