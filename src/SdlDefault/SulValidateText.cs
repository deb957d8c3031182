using System.Drawing;
using System.Windows.Forms;

namespace SdlDefault
{
	/// <summary>
	///     Limits what may be typed into a text box: its length and the characters allowed.
	/// </summary>
	public static class SulValidateText
	{
		public static Color BackcolorUserFields = Color.LightYellow;

		/// <param name="pAllowed">comma separated characters and ranges such as a-z; an empty item is the comma itself</param>
		public static void initialise(this TextBox pBox, int pMaxLength, string pAllowed, bool pAllowEmpty)
		{
			pBox.MaxLength = pMaxLength;
			pBox.KeyPress += delegate(object sender, KeyPressEventArgs e)
			{
				if (!char.IsControl(e.KeyChar) && !isAllowed(e.KeyChar, pAllowed)) e.Handled = true;
			};
			if (!pAllowEmpty)
				pBox.Validating += delegate(object sender, System.ComponentModel.CancelEventArgs e)
				{
					e.Cancel = pBox.Text.Trim().Length == 0;
				};
		}

		public static bool isAllowed(char pChar, string pAllowed)
		{
			foreach (string lItem in pAllowed.Split(','))
			{
				if (lItem.Length == 0 && pChar == ',') return true;
				if (lItem.Length == 3 && lItem[1] == '-' && pChar >= lItem[0] && pChar <= lItem[2]) return true;
				if (lItem.IndexOf(pChar) >= 0) return true;
			}
			return false;
		}
	}
}
