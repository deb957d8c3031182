using System;
using System.Globalization;
using System.Windows.Forms;
using SdlDefault;

namespace ElteZo
{
	/// <summary>
	///     Edits a custom rate for a quick booking: the prices a day for a single, a sharing person, an extra adult, each
	///     child age group, or for the unit; RateVals holds them after OK.
	/// </summary>
	public partial class EditRate : Form
	{
		private QuickBook.RateVals mRateVals;

		public QuickBook.RateVals RateVals
		{
			get { return mRateVals; }
		}

		public EditRate(QuickBook.RateVals pRateVals)
		{
			InitializeComponent();
			mRateVals = pRateVals;
			labelChild1.Text = AppConfig.ActiveVenue.Child1Text + " :";
			labelChild2.Text = AppConfig.ActiveVenue.Child2Text + " :";
			labelChild3.Text = AppConfig.ActiveVenue.Child3Text + " :";
			textBoxSingle.Text = pRateVals.PricePerDaySingle.ToString("0.00");
			textBoxSharing.Text = pRateVals.PricePerdaySharing.ToString("0.00");
			textBoxExtraAdult.Text = pRateVals.PricePerDayExtraAdult.ToString("0.00");
			textBoxChild1.Text = pRateVals.PricePerDayChild1.ToString("0.00");
			textBoxChild2.Text = pRateVals.PricePerDayChild2.ToString("0.00");
			textBoxChild3.Text = pRateVals.PricePerDayChild3.ToString("0.00");
			textBoxUnit.Text = pRateVals.PricePerDayUnit.ToString("0.00");
		}

		/// <summary>The amount typed in the box, or false after telling the user it is not one.</summary>
		private bool amount(TextBox pBox, Label pLabel, out decimal pAmount)
		{
			string lText = pBox.Text.Trim();
			if (lText.Length == 0) lText = "0";
			if (decimal.TryParse(lText, NumberStyles.Number, CultureInfo.CurrentCulture, out pAmount) && pAmount >= 0) return true;
			MessageBox.Show(this, pLabel.Text.TrimEnd(' ', ':') + " must be an amount of 0 or more !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			pBox.Focus();
			return false;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			QuickBook.RateVals lVals = new QuickBook.RateVals();
			if (!amount(textBoxSingle, labelSingle, out lVals.PricePerDaySingle) || !amount(textBoxSharing, labelSharing, out lVals.PricePerdaySharing)
				|| !amount(textBoxExtraAdult, labelExtraAdult, out lVals.PricePerDayExtraAdult) || !amount(textBoxChild1, labelChild1, out lVals.PricePerDayChild1)
				|| !amount(textBoxChild2, labelChild2, out lVals.PricePerDayChild2) || !amount(textBoxChild3, labelChild3, out lVals.PricePerDayChild3)
				|| !amount(textBoxUnit, labelUnit, out lVals.PricePerDayUnit)) return;
			mRateVals = lVals;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
