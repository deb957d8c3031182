using System;
using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	///     Books from the calendar's availability view: shows the room type and day clicked and the room of that type the
	///     calendar found free; Book goes on to the new reservation, Cancel (or no free room) aborts.
	/// </summary>
	public partial class SulCalndrBook : Form
	{
		public SulCalndrBook(SuhWhere pWhere)
		{
			InitializeComponent();
			textBoxRoomType.Text = pWhere.mDesc;
			textBoxArrival.Text = pWhere.mDateArr.ToLongDateString();
			if (pWhere.mRmID > 0)
				textBoxRoom.Text = pWhere.mRmName;
			else
			{
				textBoxRoom.Text = "No " + pWhere.mDesc + " room is free on that day.";
				buttonBook.Enabled = false;
			}
		}

		private void buttonBook_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void SulCalndrBook_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK) DialogResult = DialogResult.Abort;
		}
	}
}
