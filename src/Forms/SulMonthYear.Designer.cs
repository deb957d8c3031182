namespace ElteZo
{
	partial class SulMonthYear
	{
		private System.Windows.Forms.Label MonthLabel;
		private System.Windows.Forms.ComboBox MonthCombo;
		private System.Windows.Forms.ComboBox YearCombo;
		private System.Windows.Forms.CheckBox LinkDaysCheckBox;
		private System.Windows.Forms.Button SelectButton;
		private System.Windows.Forms.Button CloseButton;

		private void InitializeComponent()
		{
			this.MonthLabel = new System.Windows.Forms.Label();
			this.MonthCombo = new System.Windows.Forms.ComboBox();
			this.YearCombo = new System.Windows.Forms.ComboBox();
			this.LinkDaysCheckBox = new System.Windows.Forms.CheckBox();
			this.SelectButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// MonthLabel
			// 
			this.MonthLabel.Location = new System.Drawing.Point(12, 15);
			this.MonthLabel.Name = "MonthLabel";
			this.MonthLabel.Size = new System.Drawing.Size(260, 18);
			this.MonthLabel.Text = "Import the rates of:";
			// 
			// MonthCombo
			// 
			this.MonthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MonthCombo.Location = new System.Drawing.Point(12, 38);
			this.MonthCombo.Name = "MonthCombo";
			this.MonthCombo.Size = new System.Drawing.Size(140, 21);
			this.MonthCombo.TabIndex = 0;
			// 
			// YearCombo
			// 
			this.YearCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.YearCombo.Location = new System.Drawing.Point(160, 38);
			this.YearCombo.Name = "YearCombo";
			this.YearCombo.Size = new System.Drawing.Size(80, 21);
			this.YearCombo.TabIndex = 1;
			// 
			// LinkDaysCheckBox
			// 
			this.LinkDaysCheckBox.Location = new System.Drawing.Point(12, 68);
			this.LinkDaysCheckBox.Name = "LinkDaysCheckBox";
			this.LinkDaysCheckBox.Size = new System.Drawing.Size(228, 20);
			this.LinkDaysCheckBox.TabIndex = 2;
			this.LinkDaysCheckBox.Text = "Link days of the week";
			// 
			// SelectButton
			// 
			this.SelectButton.Location = new System.Drawing.Point(84, 100);
			this.SelectButton.Name = "SelectButton";
			this.SelectButton.Size = new System.Drawing.Size(75, 23);
			this.SelectButton.TabIndex = 3;
			this.SelectButton.Text = "Select";
			this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.Location = new System.Drawing.Point(165, 100);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.TabIndex = 4;
			this.CloseButton.Text = "Close";
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// SulMonthYear
			// 
			this.AcceptButton = this.SelectButton;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(254, 135);
			this.Controls.Add(this.MonthLabel);
			this.Controls.Add(this.MonthCombo);
			this.Controls.Add(this.YearCombo);
			this.Controls.Add(this.LinkDaysCheckBox);
			this.Controls.Add(this.SelectButton);
			this.Controls.Add(this.CloseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulMonthYear";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import Rates";
			this.ResumeLayout(false);
		}
	}
}
