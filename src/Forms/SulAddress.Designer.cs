namespace ElteZo
{
	partial class SulAddress
	{
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Label labelAddress;
		private System.Windows.Forms.TextBox textBoxAddress;
		private System.Windows.Forms.Label labelCity;
		private System.Windows.Forms.ComboBox comboBoxCity;
		private System.Windows.Forms.Label labelProvince;
		private System.Windows.Forms.ComboBox comboBoxProvince;
		private System.Windows.Forms.Label labelCode;
		private System.Windows.Forms.TextBox textBoxCode;
		private System.Windows.Forms.Label labelCountry;
		private System.Windows.Forms.ComboBox comboBoxCountry;

		private void InitializeComponent()
		{
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.labelAddress = new System.Windows.Forms.Label();
			this.textBoxAddress = new System.Windows.Forms.TextBox();
			this.labelCity = new System.Windows.Forms.Label();
			this.comboBoxCity = new System.Windows.Forms.ComboBox();
			this.labelProvince = new System.Windows.Forms.Label();
			this.comboBoxProvince = new System.Windows.Forms.ComboBox();
			this.labelCode = new System.Windows.Forms.Label();
			this.textBoxCode = new System.Windows.Forms.TextBox();
			this.labelCountry = new System.Windows.Forms.Label();
			this.comboBoxCountry = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 4;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel.Controls.Add(this.labelAddress, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.textBoxAddress, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.labelCity, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.comboBoxCity, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.labelProvince, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.comboBoxProvince, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.labelCode, 2, 2);
			this.tableLayoutPanel.Controls.Add(this.textBoxCode, 3, 2);
			this.tableLayoutPanel.Controls.Add(this.labelCountry, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.comboBoxCountry, 1, 3);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 4;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(330, 122);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// labelAddress
			// 
			this.labelAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAddress.Name = "labelAddress";
			this.labelAddress.Text = "Address :";
			this.labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxAddress
			// 
			this.tableLayoutPanel.SetColumnSpan(this.textBoxAddress, 3);
			this.textBoxAddress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxAddress.Multiline = true;
			this.textBoxAddress.TabIndex = 0;
			this.textBoxAddress.Name = "textBoxAddress";
			// 
			// labelCity
			// 
			this.labelCity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelCity.Name = "labelCity";
			this.labelCity.Text = "City :";
			this.labelCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxCity
			// 
			this.tableLayoutPanel.SetColumnSpan(this.comboBoxCity, 3);
			this.comboBoxCity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxCity.TabIndex = 1;
			this.comboBoxCity.Name = "comboBoxCity";
			// 
			// labelProvince
			// 
			this.labelProvince.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelProvince.Name = "labelProvince";
			this.labelProvince.Text = "Province :";
			this.labelProvince.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxProvince
			// 
			this.comboBoxProvince.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxProvince.TabIndex = 2;
			this.comboBoxProvince.Name = "comboBoxProvince";
			this.comboBoxProvince.TextChanged += new System.EventHandler(this.comboBoxProvince_TextChanged);
			// 
			// labelCode
			// 
			this.labelCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelCode.Name = "labelCode";
			this.labelCode.Text = "Code :";
			this.labelCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxCode
			// 
			this.textBoxCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxCode.MaxLength = 10;
			this.textBoxCode.TabIndex = 3;
			this.textBoxCode.Name = "textBoxCode";
			// 
			// labelCountry
			// 
			this.labelCountry.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelCountry.Name = "labelCountry";
			this.labelCountry.Text = "Country :";
			this.labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxCountry
			// 
			this.tableLayoutPanel.SetColumnSpan(this.comboBoxCountry, 3);
			this.comboBoxCountry.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCountry.TabIndex = 4;
			this.comboBoxCountry.Name = "comboBoxCountry";
			this.comboBoxCountry.SelectedIndexChanged += new System.EventHandler(this.comboBoxCountry_SelectedIndexChanged);
			// 
			// SulAddress
			// 
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "SulAddress";
			this.Size = new System.Drawing.Size(330, 122);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
