using System;
using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	///     Asks the reason for a cancellation or reversal; Cancel tells whether the user backed out, ReasonString holds the reason.
	/// </summary>
	public partial class SulReason : Form
	{
		private bool mCancel = true;

		public SulReason(string pTitle)
		{
			InitializeComponent();
			this.labelTitle.Text = pTitle;
		}

		public bool Cancel
		{
			get { return mCancel; }
		}

		public string ReasonString
		{
			get { return textBoxReason.Text.Trim(); }
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (ReasonString == "")
			{
				MessageBox.Show(this, "Please enter a reason !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				textBoxReason.Focus();
				return;
			}
			mCancel = false;
			this.Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
