namespace ElteZo
{
	partial class EditRate
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelSingle;
		private System.Windows.Forms.TextBox textBoxSingle;
		private System.Windows.Forms.Label labelSharing;
		private System.Windows.Forms.TextBox textBoxSharing;
		private System.Windows.Forms.Label labelExtraAdult;
		private System.Windows.Forms.TextBox textBoxExtraAdult;
		private System.Windows.Forms.Label labelChild1;
		private System.Windows.Forms.TextBox textBoxChild1;
		private System.Windows.Forms.Label labelChild2;
		private System.Windows.Forms.TextBox textBoxChild2;
		private System.Windows.Forms.Label labelChild3;
		private System.Windows.Forms.TextBox textBoxChild3;
		private System.Windows.Forms.Label labelUnit;
		private System.Windows.Forms.TextBox textBoxUnit;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelSingle = new System.Windows.Forms.Label();
			this.textBoxSingle = new System.Windows.Forms.TextBox();
			this.labelSharing = new System.Windows.Forms.Label();
			this.textBoxSharing = new System.Windows.Forms.TextBox();
			this.labelExtraAdult = new System.Windows.Forms.Label();
			this.textBoxExtraAdult = new System.Windows.Forms.TextBox();
			this.labelChild1 = new System.Windows.Forms.Label();
			this.textBoxChild1 = new System.Windows.Forms.TextBox();
			this.labelChild2 = new System.Windows.Forms.Label();
			this.textBoxChild2 = new System.Windows.Forms.TextBox();
			this.labelChild3 = new System.Windows.Forms.Label();
			this.textBoxChild3 = new System.Windows.Forms.TextBox();
			this.labelUnit = new System.Windows.Forms.Label();
			this.textBoxUnit = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelSingle
			// 
			this.labelSingle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelSingle.Location = new System.Drawing.Point(12, 15);
			this.labelSingle.Name = "labelSingle";
			this.labelSingle.Size = new System.Drawing.Size(112, 13);
			this.labelSingle.TabIndex = 0;
			this.labelSingle.Text = "Single :";
			// 
			// textBoxSingle
			// 
			this.textBoxSingle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxSingle.Location = new System.Drawing.Point(130, 12);
			this.textBoxSingle.Name = "textBoxSingle";
			this.textBoxSingle.Size = new System.Drawing.Size(110, 20);
			this.textBoxSingle.TabIndex = 1;
			// 
			// labelSharing
			// 
			this.labelSharing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelSharing.Location = new System.Drawing.Point(12, 41);
			this.labelSharing.Name = "labelSharing";
			this.labelSharing.Size = new System.Drawing.Size(112, 13);
			this.labelSharing.TabIndex = 2;
			this.labelSharing.Text = "Sharing (per person) :";
			// 
			// textBoxSharing
			// 
			this.textBoxSharing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxSharing.Location = new System.Drawing.Point(130, 38);
			this.textBoxSharing.Name = "textBoxSharing";
			this.textBoxSharing.Size = new System.Drawing.Size(110, 20);
			this.textBoxSharing.TabIndex = 3;
			// 
			// labelExtraAdult
			// 
			this.labelExtraAdult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelExtraAdult.Location = new System.Drawing.Point(12, 67);
			this.labelExtraAdult.Name = "labelExtraAdult";
			this.labelExtraAdult.Size = new System.Drawing.Size(112, 13);
			this.labelExtraAdult.TabIndex = 4;
			this.labelExtraAdult.Text = "Extra adult :";
			// 
			// textBoxExtraAdult
			// 
			this.textBoxExtraAdult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxExtraAdult.Location = new System.Drawing.Point(130, 64);
			this.textBoxExtraAdult.Name = "textBoxExtraAdult";
			this.textBoxExtraAdult.Size = new System.Drawing.Size(110, 20);
			this.textBoxExtraAdult.TabIndex = 5;
			// 
			// labelChild1
			// 
			this.labelChild1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelChild1.Location = new System.Drawing.Point(12, 93);
			this.labelChild1.Name = "labelChild1";
			this.labelChild1.Size = new System.Drawing.Size(112, 13);
			this.labelChild1.TabIndex = 6;
			this.labelChild1.Text = "Child 1 :";
			// 
			// textBoxChild1
			// 
			this.textBoxChild1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxChild1.Location = new System.Drawing.Point(130, 90);
			this.textBoxChild1.Name = "textBoxChild1";
			this.textBoxChild1.Size = new System.Drawing.Size(110, 20);
			this.textBoxChild1.TabIndex = 7;
			// 
			// labelChild2
			// 
			this.labelChild2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelChild2.Location = new System.Drawing.Point(12, 119);
			this.labelChild2.Name = "labelChild2";
			this.labelChild2.Size = new System.Drawing.Size(112, 13);
			this.labelChild2.TabIndex = 8;
			this.labelChild2.Text = "Child 2 :";
			// 
			// textBoxChild2
			// 
			this.textBoxChild2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxChild2.Location = new System.Drawing.Point(130, 116);
			this.textBoxChild2.Name = "textBoxChild2";
			this.textBoxChild2.Size = new System.Drawing.Size(110, 20);
			this.textBoxChild2.TabIndex = 9;
			// 
			// labelChild3
			// 
			this.labelChild3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelChild3.Location = new System.Drawing.Point(12, 145);
			this.labelChild3.Name = "labelChild3";
			this.labelChild3.Size = new System.Drawing.Size(112, 13);
			this.labelChild3.TabIndex = 10;
			this.labelChild3.Text = "Child 3 :";
			// 
			// textBoxChild3
			// 
			this.textBoxChild3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxChild3.Location = new System.Drawing.Point(130, 142);
			this.textBoxChild3.Name = "textBoxChild3";
			this.textBoxChild3.Size = new System.Drawing.Size(110, 20);
			this.textBoxChild3.TabIndex = 11;
			// 
			// labelUnit
			// 
			this.labelUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labelUnit.Location = new System.Drawing.Point(12, 171);
			this.labelUnit.Name = "labelUnit";
			this.labelUnit.Size = new System.Drawing.Size(112, 13);
			this.labelUnit.TabIndex = 12;
			this.labelUnit.Text = "Unit (per room) :";
			// 
			// textBoxUnit
			// 
			this.textBoxUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxUnit.Location = new System.Drawing.Point(130, 168);
			this.textBoxUnit.Name = "textBoxUnit";
			this.textBoxUnit.Size = new System.Drawing.Size(110, 20);
			this.textBoxUnit.TabIndex = 13;
			// 
			// buttonOK
			// 
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonOK.Location = new System.Drawing.Point(84, 201);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 14;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			this.buttonCancel.Location = new System.Drawing.Point(165, 201);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 15;
			this.buttonCancel.Text = "Cancel";
			// 
			// EditRate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(254, 236);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxUnit);
			this.Controls.Add(this.labelUnit);
			this.Controls.Add(this.textBoxChild3);
			this.Controls.Add(this.labelChild3);
			this.Controls.Add(this.textBoxChild2);
			this.Controls.Add(this.labelChild2);
			this.Controls.Add(this.textBoxChild1);
			this.Controls.Add(this.labelChild1);
			this.Controls.Add(this.textBoxExtraAdult);
			this.Controls.Add(this.labelExtraAdult);
			this.Controls.Add(this.textBoxSharing);
			this.Controls.Add(this.labelSharing);
			this.Controls.Add(this.textBoxSingle);
			this.Controls.Add(this.labelSingle);
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "EditRate";
			this.Text = "Custom Rate";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
