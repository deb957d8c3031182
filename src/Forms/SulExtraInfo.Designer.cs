namespace ElteZo
{
	partial class SulExtraInfo
	{
		private System.Windows.Forms.Label labelText1;
		private System.Windows.Forms.TextBox textBoxText1;
		private System.Windows.Forms.Label labelText2;
		private System.Windows.Forms.TextBox textBoxText2;
		private System.Windows.Forms.Label labelText3;
		private System.Windows.Forms.TextBox textBoxText3;
		private System.Windows.Forms.Label labelText4;
		private System.Windows.Forms.TextBox textBoxText4;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		private void InitializeComponent()
		{
			this.labelText1 = new System.Windows.Forms.Label();
			this.textBoxText1 = new System.Windows.Forms.TextBox();
			this.labelText2 = new System.Windows.Forms.Label();
			this.textBoxText2 = new System.Windows.Forms.TextBox();
			this.labelText3 = new System.Windows.Forms.Label();
			this.textBoxText3 = new System.Windows.Forms.TextBox();
			this.labelText4 = new System.Windows.Forms.Label();
			this.textBoxText4 = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelText1
			// 
			this.labelText1.Location = new System.Drawing.Point(12, 15);
			this.labelText1.Name = "labelText1";
			this.labelText1.Size = new System.Drawing.Size(130, 20);
			// 
			// textBoxText1
			// 
			this.textBoxText1.Location = new System.Drawing.Point(150, 12);
			this.textBoxText1.MaxLength = 255;
			this.textBoxText1.Name = "textBoxText1";
			this.textBoxText1.Size = new System.Drawing.Size(272, 20);
			this.textBoxText1.TabIndex = 0;
			// 
			// labelText2
			// 
			this.labelText2.Location = new System.Drawing.Point(12, 43);
			this.labelText2.Name = "labelText2";
			this.labelText2.Size = new System.Drawing.Size(130, 20);
			// 
			// textBoxText2
			// 
			this.textBoxText2.Location = new System.Drawing.Point(150, 40);
			this.textBoxText2.MaxLength = 255;
			this.textBoxText2.Name = "textBoxText2";
			this.textBoxText2.Size = new System.Drawing.Size(272, 20);
			this.textBoxText2.TabIndex = 1;
			// 
			// labelText3
			// 
			this.labelText3.Location = new System.Drawing.Point(12, 71);
			this.labelText3.Name = "labelText3";
			this.labelText3.Size = new System.Drawing.Size(130, 20);
			// 
			// textBoxText3
			// 
			this.textBoxText3.Location = new System.Drawing.Point(150, 68);
			this.textBoxText3.MaxLength = 255;
			this.textBoxText3.Name = "textBoxText3";
			this.textBoxText3.Size = new System.Drawing.Size(272, 20);
			this.textBoxText3.TabIndex = 2;
			// 
			// labelText4
			// 
			this.labelText4.Location = new System.Drawing.Point(12, 99);
			this.labelText4.Name = "labelText4";
			this.labelText4.Size = new System.Drawing.Size(130, 20);
			// 
			// textBoxText4
			// 
			this.textBoxText4.Location = new System.Drawing.Point(150, 96);
			this.textBoxText4.MaxLength = 255;
			this.textBoxText4.Name = "textBoxText4";
			this.textBoxText4.Size = new System.Drawing.Size(272, 20);
			this.textBoxText4.TabIndex = 3;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(266, 130);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 25);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(347, 130);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 25);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// SulExtraInfo
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 167);
			this.Controls.Add(this.labelText1);
			this.Controls.Add(this.textBoxText1);
			this.Controls.Add(this.labelText2);
			this.Controls.Add(this.textBoxText2);
			this.Controls.Add(this.labelText3);
			this.Controls.Add(this.textBoxText3);
			this.Controls.Add(this.labelText4);
			this.Controls.Add(this.textBoxText4);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SulExtraInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "More Information";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
