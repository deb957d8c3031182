namespace ElteZo
{
	partial class SulPayment
	{
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.Label labelAmount;
		private System.Windows.Forms.TextBox textBoxAmount;
		private System.Windows.Forms.Label labelReference;
		private System.Windows.Forms.TextBox textBoxReference;
		private System.Windows.Forms.Label labelEffective;
		private System.Windows.Forms.DateTimePicker dateTimePickerEffective;
		private System.Windows.Forms.Label labelBank;
		private System.Windows.Forms.DateTimePicker dateTimePickerBank;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		private void InitializeComponent()
		{
			this.labelType = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.labelAmount = new System.Windows.Forms.Label();
			this.textBoxAmount = new System.Windows.Forms.TextBox();
			this.labelReference = new System.Windows.Forms.Label();
			this.textBoxReference = new System.Windows.Forms.TextBox();
			this.labelEffective = new System.Windows.Forms.Label();
			this.dateTimePickerEffective = new System.Windows.Forms.DateTimePicker();
			this.labelBank = new System.Windows.Forms.Label();
			this.dateTimePickerBank = new System.Windows.Forms.DateTimePicker();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelType
			// 
			this.labelType.Location = new System.Drawing.Point(12, 15);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(90, 20);
			this.labelType.Text = "Payment type:";
			// 
			// comboBoxType
			// 
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Location = new System.Drawing.Point(110, 12);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(160, 21);
			this.comboBoxType.TabIndex = 0;
			// 
			// labelAmount
			// 
			this.labelAmount.Location = new System.Drawing.Point(12, 42);
			this.labelAmount.Name = "labelAmount";
			this.labelAmount.Size = new System.Drawing.Size(90, 20);
			this.labelAmount.Text = "Amount:";
			// 
			// textBoxAmount
			// 
			this.textBoxAmount.Location = new System.Drawing.Point(110, 39);
			this.textBoxAmount.MaxLength = 12;
			this.textBoxAmount.Name = "textBoxAmount";
			this.textBoxAmount.Size = new System.Drawing.Size(100, 20);
			this.textBoxAmount.TabIndex = 1;
			// 
			// labelReference
			// 
			this.labelReference.Location = new System.Drawing.Point(12, 68);
			this.labelReference.Name = "labelReference";
			this.labelReference.Size = new System.Drawing.Size(90, 20);
			this.labelReference.Text = "Reference:";
			// 
			// textBoxReference
			// 
			this.textBoxReference.Location = new System.Drawing.Point(110, 65);
			this.textBoxReference.MaxLength = 100;
			this.textBoxReference.Name = "textBoxReference";
			this.textBoxReference.Size = new System.Drawing.Size(262, 20);
			this.textBoxReference.TabIndex = 2;
			// 
			// labelEffective
			// 
			this.labelEffective.Location = new System.Drawing.Point(12, 94);
			this.labelEffective.Name = "labelEffective";
			this.labelEffective.Size = new System.Drawing.Size(90, 20);
			this.labelEffective.Text = "Effective date:";
			// 
			// dateTimePickerEffective
			// 
			this.dateTimePickerEffective.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerEffective.Location = new System.Drawing.Point(110, 91);
			this.dateTimePickerEffective.Name = "dateTimePickerEffective";
			this.dateTimePickerEffective.Size = new System.Drawing.Size(120, 20);
			this.dateTimePickerEffective.TabIndex = 3;
			// 
			// labelBank
			// 
			this.labelBank.Location = new System.Drawing.Point(12, 120);
			this.labelBank.Name = "labelBank";
			this.labelBank.Size = new System.Drawing.Size(90, 20);
			this.labelBank.Text = "Bank date:";
			// 
			// dateTimePickerBank
			// 
			this.dateTimePickerBank.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerBank.Location = new System.Drawing.Point(110, 117);
			this.dateTimePickerBank.Name = "dateTimePickerBank";
			this.dateTimePickerBank.Size = new System.Drawing.Size(120, 20);
			this.dateTimePickerBank.TabIndex = 4;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(216, 150);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 25);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(297, 150);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 25);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// SulPayment
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(384, 187);
			this.Controls.Add(this.labelType);
			this.Controls.Add(this.comboBoxType);
			this.Controls.Add(this.labelAmount);
			this.Controls.Add(this.textBoxAmount);
			this.Controls.Add(this.labelReference);
			this.Controls.Add(this.textBoxReference);
			this.Controls.Add(this.labelEffective);
			this.Controls.Add(this.dateTimePickerEffective);
			this.Controls.Add(this.labelBank);
			this.Controls.Add(this.dateTimePickerBank);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulPayment";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Payment";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
