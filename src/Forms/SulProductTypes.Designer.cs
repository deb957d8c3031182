namespace ElteZo
{
	partial class SulProductTypes
	{
		private System.Windows.Forms.Label labelTypes;
		private System.Windows.Forms.ListBox listBoxTypes;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.TextBox textBoxType;
		private System.Windows.Forms.CheckBox checkBoxTaxed;
		private System.Windows.Forms.CheckBox checkBoxLevy1;
		private System.Windows.Forms.CheckBox checkBoxLevy2;
		private System.Windows.Forms.Button buttonNewType;
		private System.Windows.Forms.Button buttonSaveType;
		private System.Windows.Forms.Label labelProducts;
		private System.Windows.Forms.ListView listViewProducts;
		private System.Windows.Forms.ColumnHeader columnHeaderCode;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.Label labelCode;
		private System.Windows.Forms.TextBox textBoxCode;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Button buttonNewProduct;
		private System.Windows.Forms.Button buttonSaveProduct;
		private System.Windows.Forms.Button buttonClose;

		private void InitializeComponent()
		{
			this.labelTypes = new System.Windows.Forms.Label();
			this.listBoxTypes = new System.Windows.Forms.ListBox();
			this.labelType = new System.Windows.Forms.Label();
			this.textBoxType = new System.Windows.Forms.TextBox();
			this.checkBoxTaxed = new System.Windows.Forms.CheckBox();
			this.checkBoxLevy1 = new System.Windows.Forms.CheckBox();
			this.checkBoxLevy2 = new System.Windows.Forms.CheckBox();
			this.buttonNewType = new System.Windows.Forms.Button();
			this.buttonSaveType = new System.Windows.Forms.Button();
			this.labelProducts = new System.Windows.Forms.Label();
			this.listViewProducts = new System.Windows.Forms.ListView();
			this.columnHeaderCode = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.labelCode = new System.Windows.Forms.Label();
			this.textBoxCode = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.buttonNewProduct = new System.Windows.Forms.Button();
			this.buttonSaveProduct = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTypes
			// 
			this.labelTypes.Location = new System.Drawing.Point(12, 9);
			this.labelTypes.Name = "labelTypes";
			this.labelTypes.Size = new System.Drawing.Size(200, 13);
			this.labelTypes.Text = "Product Types :";
			// 
			// listBoxTypes
			// 
			this.listBoxTypes.Location = new System.Drawing.Point(12, 28);
			this.listBoxTypes.Name = "listBoxTypes";
			this.listBoxTypes.Size = new System.Drawing.Size(200, 160);
			this.listBoxTypes.TabIndex = 0;
			this.listBoxTypes.SelectedIndexChanged += new System.EventHandler(this.listBoxTypes_SelectedIndexChanged);
			// 
			// labelType
			// 
			this.labelType.Location = new System.Drawing.Point(12, 200);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(54, 13);
			this.labelType.Text = "Type :";
			// 
			// textBoxType
			// 
			this.textBoxType.Location = new System.Drawing.Point(72, 197);
			this.textBoxType.MaxLength = 50;
			this.textBoxType.Name = "textBoxType";
			this.textBoxType.Size = new System.Drawing.Size(140, 20);
			this.textBoxType.TabIndex = 1;
			// 
			// checkBoxTaxed
			// 
			this.checkBoxTaxed.Location = new System.Drawing.Point(12, 222);
			this.checkBoxTaxed.Name = "checkBoxTaxed";
			this.checkBoxTaxed.Size = new System.Drawing.Size(200, 17);
			this.checkBoxTaxed.TabIndex = 2;
			this.checkBoxTaxed.Text = "Taxed";
			// 
			// checkBoxLevy1
			// 
			this.checkBoxLevy1.Location = new System.Drawing.Point(12, 242);
			this.checkBoxLevy1.Name = "checkBoxLevy1";
			this.checkBoxLevy1.Size = new System.Drawing.Size(200, 17);
			this.checkBoxLevy1.TabIndex = 3;
			this.checkBoxLevy1.Text = "Apply Levy 1";
			// 
			// checkBoxLevy2
			// 
			this.checkBoxLevy2.Location = new System.Drawing.Point(12, 262);
			this.checkBoxLevy2.Name = "checkBoxLevy2";
			this.checkBoxLevy2.Size = new System.Drawing.Size(200, 17);
			this.checkBoxLevy2.TabIndex = 4;
			this.checkBoxLevy2.Text = "Apply Levy 2";
			// 
			// buttonNewType
			// 
			this.buttonNewType.Location = new System.Drawing.Point(12, 288);
			this.buttonNewType.Name = "buttonNewType";
			this.buttonNewType.Size = new System.Drawing.Size(80, 25);
			this.buttonNewType.TabIndex = 5;
			this.buttonNewType.Text = "New Type";
			this.buttonNewType.Click += new System.EventHandler(this.buttonNewType_Click);
			// 
			// buttonSaveType
			// 
			this.buttonSaveType.Location = new System.Drawing.Point(98, 288);
			this.buttonSaveType.Name = "buttonSaveType";
			this.buttonSaveType.Size = new System.Drawing.Size(80, 25);
			this.buttonSaveType.TabIndex = 6;
			this.buttonSaveType.Text = "Save Type";
			this.buttonSaveType.Click += new System.EventHandler(this.buttonSaveType_Click);
			// 
			// labelProducts
			// 
			this.labelProducts.Location = new System.Drawing.Point(228, 9);
			this.labelProducts.Name = "labelProducts";
			this.labelProducts.Size = new System.Drawing.Size(200, 13);
			this.labelProducts.Text = "Products :";
			// 
			// listViewProducts
			// 
			this.listViewProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeaderCode, this.columnHeaderDescription });
			this.listViewProducts.FullRowSelect = true;
			this.listViewProducts.GridLines = true;
			this.listViewProducts.HideSelection = false;
			this.listViewProducts.Location = new System.Drawing.Point(228, 28);
			this.listViewProducts.MultiSelect = false;
			this.listViewProducts.Name = "listViewProducts";
			this.listViewProducts.Size = new System.Drawing.Size(400, 160);
			this.listViewProducts.TabIndex = 7;
			this.listViewProducts.View = System.Windows.Forms.View.Details;
			this.listViewProducts.SelectedIndexChanged += new System.EventHandler(this.listViewProducts_SelectedIndexChanged);
			// 
			// columnHeaderCode
			// 
			this.columnHeaderCode.Name = "columnHeaderCode";
			this.columnHeaderCode.Text = "Code";
			this.columnHeaderCode.Width = 150;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Name = "columnHeaderDescription";
			this.columnHeaderDescription.Text = "Description";
			this.columnHeaderDescription.Width = 245;
			// 
			// labelCode
			// 
			this.labelCode.Location = new System.Drawing.Point(228, 200);
			this.labelCode.Name = "labelCode";
			this.labelCode.Size = new System.Drawing.Size(80, 13);
			this.labelCode.Text = "Code :";
			// 
			// textBoxCode
			// 
			this.textBoxCode.Location = new System.Drawing.Point(314, 197);
			this.textBoxCode.MaxLength = 50;
			this.textBoxCode.Name = "textBoxCode";
			this.textBoxCode.Size = new System.Drawing.Size(314, 20);
			this.textBoxCode.TabIndex = 8;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(228, 226);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(80, 13);
			this.labelDescription.Text = "Description :";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(314, 223);
			this.textBoxDescription.MaxLength = 250;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(314, 20);
			this.textBoxDescription.TabIndex = 9;
			// 
			// buttonNewProduct
			// 
			this.buttonNewProduct.Location = new System.Drawing.Point(228, 288);
			this.buttonNewProduct.Name = "buttonNewProduct";
			this.buttonNewProduct.Size = new System.Drawing.Size(90, 25);
			this.buttonNewProduct.TabIndex = 10;
			this.buttonNewProduct.Text = "New Product";
			this.buttonNewProduct.Click += new System.EventHandler(this.buttonNewProduct_Click);
			// 
			// buttonSaveProduct
			// 
			this.buttonSaveProduct.Location = new System.Drawing.Point(324, 288);
			this.buttonSaveProduct.Name = "buttonSaveProduct";
			this.buttonSaveProduct.Size = new System.Drawing.Size(90, 25);
			this.buttonSaveProduct.TabIndex = 11;
			this.buttonSaveProduct.Text = "Save Product";
			this.buttonSaveProduct.Click += new System.EventHandler(this.buttonSaveProduct_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(548, 288);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 25);
			this.buttonClose.TabIndex = 12;
			this.buttonClose.Text = "Close";
			// 
			// SulProductTypes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(640, 325);
			this.Controls.Add(this.labelTypes);
			this.Controls.Add(this.listBoxTypes);
			this.Controls.Add(this.labelType);
			this.Controls.Add(this.textBoxType);
			this.Controls.Add(this.checkBoxTaxed);
			this.Controls.Add(this.checkBoxLevy1);
			this.Controls.Add(this.checkBoxLevy2);
			this.Controls.Add(this.buttonNewType);
			this.Controls.Add(this.buttonSaveType);
			this.Controls.Add(this.labelProducts);
			this.Controls.Add(this.listViewProducts);
			this.Controls.Add(this.labelCode);
			this.Controls.Add(this.textBoxCode);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.buttonNewProduct);
			this.Controls.Add(this.buttonSaveProduct);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulProductTypes";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Extra Products";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
