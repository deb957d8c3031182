namespace ElteZo
{
	partial class SulProduct
	{
		private System.Windows.Forms.Label labelProduct;
		private System.Windows.Forms.ComboBox comboBoxProduct;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerDate;
		private System.Windows.Forms.Label labelQuantity;
		private System.Windows.Forms.TextBox textBoxQuantity;
		private System.Windows.Forms.Label labelPrice;
		private System.Windows.Forms.TextBox textBoxPrice;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		private void InitializeComponent()
		{
			this.labelProduct = new System.Windows.Forms.Label();
			this.comboBoxProduct = new System.Windows.Forms.ComboBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelDate = new System.Windows.Forms.Label();
			this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
			this.labelQuantity = new System.Windows.Forms.Label();
			this.textBoxQuantity = new System.Windows.Forms.TextBox();
			this.labelPrice = new System.Windows.Forms.Label();
			this.textBoxPrice = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelProduct
			// 
			this.labelProduct.Location = new System.Drawing.Point(12, 15);
			this.labelProduct.Name = "labelProduct";
			this.labelProduct.Size = new System.Drawing.Size(80, 20);
			this.labelProduct.Text = "Product:";
			// 
			// comboBoxProduct
			// 
			this.comboBoxProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxProduct.Location = new System.Drawing.Point(100, 12);
			this.comboBoxProduct.Name = "comboBoxProduct";
			this.comboBoxProduct.Size = new System.Drawing.Size(272, 21);
			this.comboBoxProduct.TabIndex = 0;
			this.comboBoxProduct.SelectedIndexChanged += new System.EventHandler(this.comboBoxProduct_SelectedIndexChanged);
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(12, 42);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(80, 20);
			this.labelDescription.Text = "Description:";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(100, 39);
			this.textBoxDescription.MaxLength = 255;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(272, 20);
			this.textBoxDescription.TabIndex = 1;
			// 
			// labelDate
			// 
			this.labelDate.Location = new System.Drawing.Point(12, 68);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(80, 20);
			this.labelDate.Text = "Date:";
			// 
			// dateTimePickerDate
			// 
			this.dateTimePickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerDate.Location = new System.Drawing.Point(100, 65);
			this.dateTimePickerDate.Name = "dateTimePickerDate";
			this.dateTimePickerDate.Size = new System.Drawing.Size(120, 20);
			this.dateTimePickerDate.TabIndex = 2;
			// 
			// labelQuantity
			// 
			this.labelQuantity.Location = new System.Drawing.Point(12, 94);
			this.labelQuantity.Name = "labelQuantity";
			this.labelQuantity.Size = new System.Drawing.Size(80, 20);
			this.labelQuantity.Text = "Quantity:";
			// 
			// textBoxQuantity
			// 
			this.textBoxQuantity.Location = new System.Drawing.Point(100, 91);
			this.textBoxQuantity.MaxLength = 5;
			this.textBoxQuantity.Name = "textBoxQuantity";
			this.textBoxQuantity.Size = new System.Drawing.Size(60, 20);
			this.textBoxQuantity.TabIndex = 3;
			this.textBoxQuantity.Text = "1";
			// 
			// labelPrice
			// 
			this.labelPrice.Location = new System.Drawing.Point(12, 120);
			this.labelPrice.Name = "labelPrice";
			this.labelPrice.Size = new System.Drawing.Size(80, 20);
			this.labelPrice.Text = "Unit Price:";
			// 
			// textBoxPrice
			// 
			this.textBoxPrice.Location = new System.Drawing.Point(100, 117);
			this.textBoxPrice.MaxLength = 12;
			this.textBoxPrice.Name = "textBoxPrice";
			this.textBoxPrice.Size = new System.Drawing.Size(100, 20);
			this.textBoxPrice.TabIndex = 4;
			this.textBoxPrice.Text = "0.00";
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
			// SulProduct
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(384, 187);
			this.Controls.Add(this.labelProduct);
			this.Controls.Add(this.comboBoxProduct);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.labelDate);
			this.Controls.Add(this.dateTimePickerDate);
			this.Controls.Add(this.labelQuantity);
			this.Controls.Add(this.textBoxQuantity);
			this.Controls.Add(this.labelPrice);
			this.Controls.Add(this.textBoxPrice);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulProduct";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Charge";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
