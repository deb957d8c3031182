namespace ElteZo
{
	partial class SulSurveys
	{
		private System.Windows.Forms.ListView listViewSurveys;
		private System.Windows.Forms.ColumnHeader columnHeaderFolio;
		private System.Windows.Forms.ColumnHeader columnHeaderGuest;
		private System.Windows.Forms.ColumnHeader columnHeaderEMail;
		private System.Windows.Forms.ColumnHeader columnHeaderArrival;
		private System.Windows.Forms.ColumnHeader columnHeaderDeparture;
		private System.Windows.Forms.ColumnHeader columnHeaderSurvey;
		private System.Windows.Forms.ColumnHeader columnHeaderCompletedBy;
		private System.Windows.Forms.Label labelCount;
		private System.Windows.Forms.Button buttonClose;

		private void InitializeComponent()
		{
			this.listViewSurveys = new System.Windows.Forms.ListView();
			this.columnHeaderFolio = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGuest = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderEMail = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderArrival = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDeparture = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSurvey = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCompletedBy = new System.Windows.Forms.ColumnHeader();
			this.labelCount = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewSurveys
			// 
			this.listViewSurveys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderFolio,
			this.columnHeaderGuest,
			this.columnHeaderEMail,
			this.columnHeaderArrival,
			this.columnHeaderDeparture,
			this.columnHeaderSurvey,
			this.columnHeaderCompletedBy});
			this.listViewSurveys.FullRowSelect = true;
			this.listViewSurveys.GridLines = true;
			this.listViewSurveys.Location = new System.Drawing.Point(12, 12);
			this.listViewSurveys.Name = "listViewSurveys";
			this.listViewSurveys.Size = new System.Drawing.Size(720, 300);
			this.listViewSurveys.TabIndex = 0;
			this.listViewSurveys.UseCompatibleStateImageBehavior = false;
			this.listViewSurveys.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderFolio
			// 
			this.columnHeaderFolio.Text = "Folio";
			this.columnHeaderFolio.Width = 50;
			// 
			// columnHeaderGuest
			// 
			this.columnHeaderGuest.Text = "Guest";
			this.columnHeaderGuest.Width = 150;
			// 
			// columnHeaderEMail
			// 
			this.columnHeaderEMail.Text = "E-mail";
			this.columnHeaderEMail.Width = 160;
			// 
			// columnHeaderArrival
			// 
			this.columnHeaderArrival.Text = "Arrival";
			this.columnHeaderArrival.Width = 85;
			// 
			// columnHeaderDeparture
			// 
			this.columnHeaderDeparture.Text = "Departure";
			this.columnHeaderDeparture.Width = 85;
			// 
			// columnHeaderSurvey
			// 
			this.columnHeaderSurvey.Text = "Survey";
			this.columnHeaderSurvey.Width = 70;
			// 
			// columnHeaderCompletedBy
			// 
			this.columnHeaderCompletedBy.Text = "Completed by";
			this.columnHeaderCompletedBy.Width = 90;
			// 
			// labelCount
			// 
			this.labelCount.Location = new System.Drawing.Point(12, 326);
			this.labelCount.Name = "labelCount";
			this.labelCount.Size = new System.Drawing.Size(400, 20);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(642, 322);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(90, 25);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// SulSurveys
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(744, 359);
			this.Controls.Add(this.listViewSurveys);
			this.Controls.Add(this.labelCount);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulSurveys";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Guest Surveys";
			this.ResumeLayout(false);
		}
	}
}
