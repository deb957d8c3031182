/*
 * Offers month names, and years from ten before to ten after the current year, preset to today. On
 * Select it stores month, year and the link-days choice in SelectedDate and marks it valid.
 * Closing any other way leaves mIsValid false.
 */
using System;
using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	///     Asks for the month and year to import rates from; SelectedDate.mIsValid tells whether one was chosen.
	/// </summary>
	public partial class SulMonthYear : Form
	{
		public struct dateStruct
		{
			public int mMonth;
			public int mYear;
			public bool mIsValid;
			public bool mLinkDays;
		}

		private dateStruct mSelectedDate;

		public dateStruct SelectedDate
		{
			get { return mSelectedDate; }
		}

		public SulMonthYear()
		{
			InitializeComponent();
			for (int lYear = DateTime.Today.Year - 10; lYear <= DateTime.Today.Year + 10; lYear++)
				YearCombo.Items.Add(lYear.ToString());
			for (int lMonth = 1; lMonth <= 12; lMonth++)
				MonthCombo.Items.Add(new DateTime(2000, lMonth, 1).ToString("MMMM"));
			MonthCombo.SelectedIndex = DateTime.Today.Month - 1;
			YearCombo.Text = DateTime.Today.Year.ToString();
		}

		private void SelectButton_Click(object sender, EventArgs e)
		{
			// SelectedIndex + 1 turns the list position into a month from 1 to 12.
			mSelectedDate.mMonth = MonthCombo.SelectedIndex + 1;
			mSelectedDate.mYear = Convert.ToInt32(YearCombo.Text);
			mSelectedDate.mLinkDays = LinkDaysCheckBox.Checked;
			mSelectedDate.mIsValid = true;
			Close();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
