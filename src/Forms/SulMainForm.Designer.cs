namespace ElteZo
{
	partial class SulMainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.sulCalndrControl = new ElteZo.SulCalndrControl();
			this.sulRibbon = new ElteZo.SulRibbon();
			this.SuspendLayout();
			// 
			// sulCalndrControl
			// 
			this.sulCalndrControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sulCalndrControl.Location = new System.Drawing.Point(0, 0);
			this.sulCalndrControl.Name = "sulCalndrControl";
			this.sulCalndrControl.Size = new System.Drawing.Size(1024, 700);
			this.sulCalndrControl.TabIndex = 1;
			// 
			// sulRibbon
			// 
			this.sulRibbon.Dock = System.Windows.Forms.DockStyle.Top;
			this.sulRibbon.Location = new System.Drawing.Point(0, 0);
			this.sulRibbon.Name = "sulRibbon";
			this.sulRibbon.Size = new System.Drawing.Size(1024, 151);
			this.sulRibbon.TabIndex = 0;
			// 
			// SulMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 700);
			this.Controls.Add(this.sulCalndrControl);
			this.Controls.Add(this.sulRibbon);
			this.Name = "SulMainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Lordalia";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);
		}

		private ElteZo.SulCalndrControl sulCalndrControl;
		private ElteZo.SulRibbon sulRibbon;
	}
}
