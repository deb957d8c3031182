namespace ElteZo
{
	partial class SulCalndrProperties
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelCellSize;
		private System.Windows.Forms.NumericUpDown numericUpDownCellSize;
		private System.Windows.Forms.CheckBox checkBox3D;
		private System.Windows.Forms.GroupBox groupBoxLabels;
		private System.Windows.Forms.RadioButton radioButtonSurnames;
		private System.Windows.Forms.RadioButton radioButtonNames;
		private System.Windows.Forms.RadioButton radioButtonGroupNames;
		private System.Windows.Forms.CheckBox checkBoxGroupNames;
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
			this.labelCellSize = new System.Windows.Forms.Label();
			this.numericUpDownCellSize = new System.Windows.Forms.NumericUpDown();
			this.checkBox3D = new System.Windows.Forms.CheckBox();
			this.groupBoxLabels = new System.Windows.Forms.GroupBox();
			this.radioButtonSurnames = new System.Windows.Forms.RadioButton();
			this.radioButtonNames = new System.Windows.Forms.RadioButton();
			this.radioButtonGroupNames = new System.Windows.Forms.RadioButton();
			this.checkBoxGroupNames = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxLabels.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelCellSize
			// 
			this.labelCellSize.Location = new System.Drawing.Point(12, 15);
			this.labelCellSize.Name = "labelCellSize";
			this.labelCellSize.Size = new System.Drawing.Size(100, 13);
			this.labelCellSize.TabIndex = 0;
			this.labelCellSize.Text = "Cell size (pixels) :";
			// 
			// numericUpDownCellSize
			// 
			this.numericUpDownCellSize.Maximum = new decimal(new int[] {50, 0, 0, 0});
			this.numericUpDownCellSize.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDownCellSize.Value = new decimal(new int[] {25, 0, 0, 0});
			this.numericUpDownCellSize.Location = new System.Drawing.Point(118, 12);
			this.numericUpDownCellSize.Name = "numericUpDownCellSize";
			this.numericUpDownCellSize.Size = new System.Drawing.Size(60, 20);
			this.numericUpDownCellSize.TabIndex = 1;
			// 
			// checkBox3D
			// 
			this.checkBox3D.Location = new System.Drawing.Point(190, 13);
			this.checkBox3D.Name = "checkBox3D";
			this.checkBox3D.Size = new System.Drawing.Size(98, 17);
			this.checkBox3D.TabIndex = 2;
			this.checkBox3D.Text = "3D look";
			// 
			// groupBoxLabels
			// 
			this.groupBoxLabels.Controls.Add(this.radioButtonSurnames);
			this.groupBoxLabels.Controls.Add(this.radioButtonNames);
			this.groupBoxLabels.Controls.Add(this.radioButtonGroupNames);
			this.groupBoxLabels.Controls.Add(this.checkBoxGroupNames);
			this.groupBoxLabels.Location = new System.Drawing.Point(12, 40);
			this.groupBoxLabels.Name = "groupBoxLabels";
			this.groupBoxLabels.Size = new System.Drawing.Size(276, 136);
			this.groupBoxLabels.TabIndex = 3;
			this.groupBoxLabels.Text = "Label bookings with";
			// 
			// radioButtonSurnames
			// 
			this.radioButtonSurnames.Location = new System.Drawing.Point(12, 20);
			this.radioButtonSurnames.Name = "radioButtonSurnames";
			this.radioButtonSurnames.Size = new System.Drawing.Size(250, 17);
			this.radioButtonSurnames.TabIndex = 4;
			this.radioButtonSurnames.Text = "The guest's surname";
			// 
			// radioButtonNames
			// 
			this.radioButtonNames.Location = new System.Drawing.Point(12, 43);
			this.radioButtonNames.Name = "radioButtonNames";
			this.radioButtonNames.Size = new System.Drawing.Size(250, 17);
			this.radioButtonNames.TabIndex = 5;
			this.radioButtonNames.Text = "The guest's first name";
			// 
			// radioButtonGroupNames
			// 
			this.radioButtonGroupNames.Location = new System.Drawing.Point(12, 66);
			this.radioButtonGroupNames.Name = "radioButtonGroupNames";
			this.radioButtonGroupNames.Size = new System.Drawing.Size(250, 17);
			this.radioButtonGroupNames.TabIndex = 6;
			this.radioButtonGroupNames.Text = "The group name only";
			this.radioButtonGroupNames.CheckedChanged += new System.EventHandler(this.radioButtonGroupNames_CheckedChanged);
			// 
			// checkBoxGroupNames
			// 
			this.checkBoxGroupNames.Location = new System.Drawing.Point(30, 96);
			this.checkBoxGroupNames.Name = "checkBoxGroupNames";
			this.checkBoxGroupNames.Size = new System.Drawing.Size(232, 30);
			this.checkBoxGroupNames.TabIndex = 7;
			this.checkBoxGroupNames.Text = "Group bookings show the group name";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(132, 186);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(213, 186);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// SulCalndrProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 220);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxLabels);
			this.Controls.Add(this.checkBox3D);
			this.Controls.Add(this.numericUpDownCellSize);
			this.Controls.Add(this.labelCellSize);
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Name = "SulCalndrProperties";
			this.Text = "Calendar Properties";
			this.groupBoxLabels.ResumeLayout(false);
			this.groupBoxLabels.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
