/*
 * Shows a reservation's four extra texts in text boxes whose labels come from the cache, falling
 * back to numbered default labels. The caller sets and reads the texts through the four
 * properties. It then checks DoSave, which becomes true only when OK closed the form.
 */
using System;
using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	///     Edits a reservation's four extra texts under the channel's (CRS) or venue's (Lite) labels; DoSave tells whether to keep them.
	/// </summary>
	public partial class SulExtraInfo : Form
	{
		private bool mDoSave = false;

		public SulExtraInfo()
		{
			InitializeComponent();
			labelText1.Text = label(SdlCache.ReservationText1Label, 1);
			labelText2.Text = label(SdlCache.ReservationText2Label, 2);
			labelText3.Text = label(SdlCache.ReservationText3Label, 3);
			labelText4.Text = label(SdlCache.ReservationText4Label, 4);
		}

		private static string label(string pLabel, int pNumber)
		{
			// A null or empty label gives, for example, "Extra information 3:"; a given label
			// "Flight" gives "Flight:".
			return (String.IsNullOrEmpty(pLabel) ? "Extra information " + pNumber : pLabel) + ":";
		}

		public bool DoSave
		{
			get { return mDoSave; }
		}

		public string ReservationText1
		{
			get { return textBoxText1.Text; }
			set { textBoxText1.Text = value; }
		}

		public string ReservationText2
		{
			get { return textBoxText2.Text; }
			set { textBoxText2.Text = value; }
		}

		public string ReservationText3
		{
			get { return textBoxText3.Text; }
			set { textBoxText3.Text = value; }
		}

		public string ReservationText4
		{
			get { return textBoxText4.Text; }
			set { textBoxText4.Text = value; }
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			mDoSave = true;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
