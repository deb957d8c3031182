namespace ElteZo
{
	partial class SulReportGenerate
	{
		private System.Windows.Forms.Label ReportNameLabel;
		private System.Windows.Forms.Label StartDateLabel;
		private System.Windows.Forms.DateTimePicker StartDateTimePicker;
		private System.Windows.Forms.Label EndDateLabel;
		private System.Windows.Forms.DateTimePicker EndDateTimePicker;
		private System.Windows.Forms.Label StatusLabel;
		private System.Windows.Forms.ComboBox StatusComboBox;
		private System.Windows.Forms.Button GenerateButton;
		private System.Windows.Forms.Button CloseButton;

		private void InitializeComponent()
		{
			this.ReportNameLabel = new System.Windows.Forms.Label();
			this.StartDateLabel = new System.Windows.Forms.Label();
			this.StartDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.EndDateLabel = new System.Windows.Forms.Label();
			this.EndDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.StatusLabel = new System.Windows.Forms.Label();
			this.StatusComboBox = new System.Windows.Forms.ComboBox();
			this.GenerateButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ReportNameLabel
			// 
			this.ReportNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.ReportNameLabel.Location = new System.Drawing.Point(12, 9);
			this.ReportNameLabel.Name = "ReportNameLabel";
			this.ReportNameLabel.Size = new System.Drawing.Size(336, 40);
			this.ReportNameLabel.TabIndex = 0;
			this.ReportNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// StartDateLabel
			// 
			this.StartDateLabel.Location = new System.Drawing.Point(12, 58);
			this.StartDateLabel.Name = "StartDateLabel";
			this.StartDateLabel.Size = new System.Drawing.Size(90, 20);
			this.StartDateLabel.TabIndex = 1;
			this.StartDateLabel.Text = "Start Date :";
			this.StartDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// StartDateTimePicker
			// 
			this.StartDateTimePicker.Location = new System.Drawing.Point(108, 58);
			this.StartDateTimePicker.Name = "StartDateTimePicker";
			this.StartDateTimePicker.Size = new System.Drawing.Size(240, 20);
			this.StartDateTimePicker.TabIndex = 2;
			// 
			// EndDateLabel
			// 
			this.EndDateLabel.Location = new System.Drawing.Point(12, 86);
			this.EndDateLabel.Name = "EndDateLabel";
			this.EndDateLabel.Size = new System.Drawing.Size(90, 20);
			this.EndDateLabel.TabIndex = 3;
			this.EndDateLabel.Text = "End Date :";
			this.EndDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EndDateTimePicker
			// 
			this.EndDateTimePicker.Location = new System.Drawing.Point(108, 86);
			this.EndDateTimePicker.Name = "EndDateTimePicker";
			this.EndDateTimePicker.Size = new System.Drawing.Size(240, 20);
			this.EndDateTimePicker.TabIndex = 4;
			// 
			// StatusLabel
			// 
			this.StatusLabel.Location = new System.Drawing.Point(12, 114);
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Size = new System.Drawing.Size(90, 20);
			this.StatusLabel.TabIndex = 5;
			this.StatusLabel.Text = "Status :";
			this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// StatusComboBox
			// 
			this.StatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StatusComboBox.Location = new System.Drawing.Point(108, 114);
			this.StatusComboBox.Name = "StatusComboBox";
			this.StatusComboBox.Size = new System.Drawing.Size(240, 21);
			this.StatusComboBox.TabIndex = 6;
			// 
			// GenerateButton
			// 
			this.GenerateButton.Location = new System.Drawing.Point(182, 150);
			this.GenerateButton.Name = "GenerateButton";
			this.GenerateButton.Size = new System.Drawing.Size(80, 25);
			this.GenerateButton.TabIndex = 7;
			this.GenerateButton.Text = "Generate";
			this.GenerateButton.Click += new System.EventHandler(this.GenerateButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(268, 150);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(80, 25);
			this.CloseButton.TabIndex = 8;
			this.CloseButton.Text = "Close";
			// 
			// SulReportGenerate
			// 
			this.AcceptButton = this.GenerateButton;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(360, 187);
			this.Controls.Add(this.ReportNameLabel);
			this.Controls.Add(this.StartDateLabel);
			this.Controls.Add(this.StartDateTimePicker);
			this.Controls.Add(this.EndDateLabel);
			this.Controls.Add(this.EndDateTimePicker);
			this.Controls.Add(this.StatusLabel);
			this.Controls.Add(this.StatusComboBox);
			this.Controls.Add(this.GenerateButton);
			this.Controls.Add(this.CloseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulReportGenerate";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
