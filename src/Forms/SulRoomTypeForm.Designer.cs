namespace ElteZo
{
	partial class SulRoomTypeForm
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelMaxPax;
		private System.Windows.Forms.NumericUpDown numericUpDownMaxPax;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;

		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelMaxPax = new System.Windows.Forms.Label();
			this.numericUpDownMaxPax = new System.Windows.Forms.NumericUpDown();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(12, 15);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(90, 13);
			this.labelName.Text = "Type :";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(108, 12);
			this.textBoxName.MaxLength = 50;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(224, 20);
			this.textBoxName.TabIndex = 0;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(12, 41);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(90, 13);
			this.labelDescription.Text = "Description :";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(108, 38);
			this.textBoxDescription.MaxLength = 250;
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(224, 60);
			this.textBoxDescription.TabIndex = 1;
			// 
			// labelMaxPax
			// 
			this.labelMaxPax.Location = new System.Drawing.Point(12, 109);
			this.labelMaxPax.Name = "labelMaxPax";
			this.labelMaxPax.Size = new System.Drawing.Size(90, 13);
			this.labelMaxPax.Text = "Max Pax :";
			// 
			// numericUpDownMaxPax
			// 
			this.numericUpDownMaxPax.Location = new System.Drawing.Point(108, 107);
			this.numericUpDownMaxPax.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
			this.numericUpDownMaxPax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDownMaxPax.Name = "numericUpDownMaxPax";
			this.numericUpDownMaxPax.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownMaxPax.TabIndex = 2;
			this.numericUpDownMaxPax.Value = new decimal(new int[] { 2, 0, 0, 0 });
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(166, 148);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(80, 25);
			this.buttonSave.TabIndex = 3;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(252, 148);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 25);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			// 
			// SulRoomTypeForm
			// 
			this.AcceptButton = this.buttonSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(344, 185);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.labelMaxPax);
			this.Controls.Add(this.numericUpDownMaxPax);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulRoomTypeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Room Type";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
