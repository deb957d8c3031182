using Microsoft.Office.Interop.Word;

namespace ElteZo
{
	public partial class SulWordApplication
	{
		/// <summary>
		///     Copies the chosen template, merges the reservation (fields, then its bookmarked tables) into the copy,
		///     saves it and shows it in Word, or mails it.
		/// </summary>
		private void doWordAppMerge(bool pShow)
		{
			if (this.mWordApp == null) this.mWordApp = new ApplicationClass();
			this.Open();
			this.createArray();
			// doBookMarks appends the totals to mWordArray, so it must follow createArray and come
			// before FindAndReplace.
			this.doBookMarks();
			this.FindAndReplace();
			this.mOutput.Save();
			if (this.mIsEmail) this.mOutput.SendMail();
			else this.mWordApp.Visible = pShow;
		}
	}
}
