using System;
using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	///     The calendar's display properties: cell size, 3D look and what a booking is labelled with (surname, first name,
	///     group name); shown as soon as it is made, applied to the calendar on OK.
	/// </summary>
	public partial class SulCalndrProperties : Form
	{
		private SulCalndrControl mCalendar;

		public SulCalndrProperties(SulCalndrControl pCalendar)
		{
			InitializeComponent();
			mCalendar = pCalendar;
			numericUpDownCellSize.Value = Math.Max(numericUpDownCellSize.Minimum, Math.Min(numericUpDownCellSize.Maximum, pCalendar.LMCellSize));
			checkBox3D.Checked = pCalendar.LMdo3D;
			radioButtonSurnames.Checked = pCalendar.LMShowSurnames && !pCalendar.LMShowName;
			radioButtonNames.Checked = pCalendar.LMShowSurnames && pCalendar.LMShowName;
			radioButtonGroupNames.Checked = !pCalendar.LMShowSurnames;
			checkBoxGroupNames.Checked = pCalendar.LMShowGroupNames;
			ShowDialog(pCalendar);
		}

		private void radioButtonGroupNames_CheckedChanged(object sender, EventArgs e)
		{
			checkBoxGroupNames.Enabled = !radioButtonGroupNames.Checked;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			mCalendar.LMCellSize = (byte)numericUpDownCellSize.Value;
			mCalendar.LMdo3D = checkBox3D.Checked;
			mCalendar.LMShowSurnames = !radioButtonGroupNames.Checked;
			mCalendar.LMShowName = radioButtonNames.Checked;
			mCalendar.LMShowGroupNames = checkBoxGroupNames.Checked;
			mCalendar.SulCalndr_PropRedraw(true);
			mCalendar.SulCalndr_UploadBooksDisplay();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
