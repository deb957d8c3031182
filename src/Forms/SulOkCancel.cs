using System;
using System.Windows.Forms;

namespace ElteZo
{
	/// <summary>
	///     The OK and Cancel buttons of a dialog: each click calls the dialog's function given in mOKFunc or mCancelFunc.
	/// </summary>
	public partial class SulOkCancel : UserControl
	{
		public delegate void SulOkCancelClickFunc();

		public SulOkCancelClickFunc mOKFunc;
		public SulOkCancelClickFunc mCancelFunc;

		/// <summary>Whether the dialog's data was changed.</summary>
		public bool Changed { get; set; }

		public SulOkCancel()
		{
			InitializeComponent();
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			if (mOKFunc != null) mOKFunc();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			if (mCancelFunc != null) mCancelFunc();
		}
	}
}
