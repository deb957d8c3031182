namespace ElteZo
{
	partial class SuhInvoices
	{
		private System.Windows.Forms.ListView listViewInvoices;
		private System.Windows.Forms.ColumnHeader columnHeaderNumber;
		private System.Windows.Forms.ColumnHeader columnHeaderDate;
		private System.Windows.Forms.ColumnHeader columnHeaderTo;
		private System.Windows.Forms.ColumnHeader columnHeaderTax;
		private System.Windows.Forms.ColumnHeader columnHeaderTotal;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Button buttonVoid;
		private System.Windows.Forms.Button buttonClose;

		private void InitializeComponent()
		{
			this.listViewInvoices = new System.Windows.Forms.ListView();
			this.columnHeaderNumber = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTo = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTax = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTotal = new System.Windows.Forms.ColumnHeader();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonVoid = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewInvoices
			// 
			this.listViewInvoices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderNumber,
			this.columnHeaderDate,
			this.columnHeaderTo,
			this.columnHeaderTax,
			this.columnHeaderTotal});
			this.listViewInvoices.FullRowSelect = true;
			this.listViewInvoices.GridLines = true;
			this.listViewInvoices.HideSelection = false;
			this.listViewInvoices.Location = new System.Drawing.Point(12, 12);
			this.listViewInvoices.MultiSelect = false;
			this.listViewInvoices.Name = "listViewInvoices";
			this.listViewInvoices.Size = new System.Drawing.Size(520, 200);
			this.listViewInvoices.TabIndex = 0;
			this.listViewInvoices.UseCompatibleStateImageBehavior = false;
			this.listViewInvoices.View = System.Windows.Forms.View.Details;
			this.listViewInvoices.SelectedIndexChanged += new System.EventHandler(this.listViewInvoices_SelectedIndexChanged);
			// 
			// columnHeaderNumber
			// 
			this.columnHeaderNumber.Text = "Invoice";
			this.columnHeaderNumber.Width = 60;
			// 
			// columnHeaderDate
			// 
			this.columnHeaderDate.Text = "Date";
			this.columnHeaderDate.Width = 120;
			// 
			// columnHeaderTo
			// 
			this.columnHeaderTo.Text = "Invoiced To";
			this.columnHeaderTo.Width = 170;
			// 
			// columnHeaderTax
			// 
			this.columnHeaderTax.Text = "Tax";
			this.columnHeaderTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeaderTax.Width = 75;
			// 
			// columnHeaderTotal
			// 
			this.columnHeaderTotal.Text = "Total";
			this.columnHeaderTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeaderTotal.Width = 85;
			// 
			// buttonPrint
			// 
			this.buttonPrint.Location = new System.Drawing.Point(12, 222);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(90, 25);
			this.buttonPrint.TabIndex = 1;
			this.buttonPrint.Text = "Print";
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonVoid
			// 
			this.buttonVoid.Location = new System.Drawing.Point(108, 222);
			this.buttonVoid.Name = "buttonVoid";
			this.buttonVoid.Size = new System.Drawing.Size(90, 25);
			this.buttonVoid.TabIndex = 2;
			this.buttonVoid.Text = "Void";
			this.buttonVoid.Click += new System.EventHandler(this.buttonVoid_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(442, 222);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(90, 25);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// SuhInvoices
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(544, 259);
			this.Controls.Add(this.listViewInvoices);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.buttonVoid);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SuhInvoices";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Invoices";
			this.ResumeLayout(false);
		}
	}
}
