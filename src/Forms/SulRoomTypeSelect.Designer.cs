namespace ElteZo
{
	partial class SulRoomTypeSelect
	{
		private System.Windows.Forms.Label FromLabel;
		private System.Windows.Forms.ListBox ToListBox;
		private System.Windows.Forms.Button SelectButton;
		private System.Windows.Forms.Button CloseButton;

		private void InitializeComponent()
		{
			this.FromLabel = new System.Windows.Forms.Label();
			this.ToListBox = new System.Windows.Forms.ListBox();
			this.SelectButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// FromLabel
			// 
			this.FromLabel.Location = new System.Drawing.Point(12, 12);
			this.FromLabel.Name = "FromLabel";
			this.FromLabel.Size = new System.Drawing.Size(256, 18);
			// 
			// ToListBox
			// 
			this.ToListBox.Location = new System.Drawing.Point(12, 34);
			this.ToListBox.Name = "ToListBox";
			this.ToListBox.Size = new System.Drawing.Size(256, 134);
			this.ToListBox.TabIndex = 0;
			this.ToListBox.DoubleClick += new System.EventHandler(this.SelectButton_Click);
			// 
			// SelectButton
			// 
			this.SelectButton.Location = new System.Drawing.Point(112, 178);
			this.SelectButton.Name = "SelectButton";
			this.SelectButton.Size = new System.Drawing.Size(75, 23);
			this.SelectButton.TabIndex = 1;
			this.SelectButton.Text = "Select";
			this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(193, 178);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.TabIndex = 2;
			this.CloseButton.Text = "Close";
			// 
			// SulRoomTypeSelect
			// 
			this.AcceptButton = this.SelectButton;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(280, 213);
			this.Controls.Add(this.FromLabel);
			this.Controls.Add(this.ToListBox);
			this.Controls.Add(this.SelectButton);
			this.Controls.Add(this.CloseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulRoomTypeSelect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Copy Rates";
			this.ResumeLayout(false);
		}
	}
}
