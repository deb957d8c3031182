/*
 * Records a payment on a reservation, made either by its guest or by its account as the
 * constructor is told. The user picks one of four payment types, an effective date, a bank date
 * and an amount. OK checks the amount and builds a transaction holding it as a negative unit price
 * and amount. It sends the transaction with the tax percentage the cache gives for it and closes
 * with OK only if the service accepts it.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using SdlDefault;
using SPMS2CRS;

namespace ElteZo
{
	/// <summary>
	///     Takes a payment on a reservation from its guest or its account and saves it (a negative amount of a payment type).
	/// </summary>
	public partial class SulPayment : Form
	{
		private int mReservationID;
		private bool mOnAccount;

		public SulPayment(int pReservationID, DateTime pDateEffective, bool pOnAccount)
		{
			InitializeComponent();
			mReservationID = pReservationID;
			mOnAccount = pOnAccount;
			dateTimePickerEffective.Value = pDateEffective.Date;
			dateTimePickerBank.Value = DateTime.Today;
			// Payment type IDs 1 to 4 are listed with their texts, and the first is preselected so
			// OK always has a type.
			for (int i = 1; i <= 4; i++)
			{
				AppConfig.ComboBoxItem lItem = new AppConfig.ComboBoxItem();
				lItem.ID = i;
				lItem.DisplayText = SdlTransaction.GetPaymentTypeText(i);
				comboBoxType.Items.Add(lItem);
			}
			comboBoxType.SelectedIndex = 0;
			Text = "Payment by " + (pOnAccount ? "the account" : "the guest");
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			decimal lAmount;
			// Zero, negative and unparsable amounts are refused; parsing follows the current
			// culture.
			if (!decimal.TryParse(textBoxAmount.Text, out lAmount) || lAmount <= 0)
			{
				MessageBox.Show(this, "Please enter the amount paid !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				textBoxAmount.Focus();
				return;
			}
			SdlTransaction lTrans = new SdlTransaction();
			lTrans.Row_ReservationID = mReservationID;
			lTrans.ChannelID = AppConfig.ChannelID;
			lTrans.VenueID = AppConfig.ActiveVenueID;
			lTrans.UserID = SdlCache.ActiveUser.UserID;
			lTrans.OnAccount = mOnAccount;
			lTrans.PaymentTypeID = ((AppConfig.ComboBoxItem)comboBoxType.SelectedItem).ID;
			// The comment is the payment type text, followed by " - " and the reference when one
			// is entered.
			lTrans.Comments = SdlTransaction.GetPaymentTypeText(lTrans.PaymentTypeID) + (textBoxReference.Text.Trim() == "" ? "" : " - " + textBoxReference.Text.Trim());
			lTrans.DateEffective = dateTimePickerEffective.Value.Date;
			lTrans.BankDate = dateTimePickerBank.Value.Date;
			lTrans.Quantity = 1;
			// Both take -lAmount, so a payment of 150 is stored as -150 with quantity 1.
			lTrans.UnitPrice = lTrans.Amount = -lAmount;
			MemoryStream lStream = new MemoryStream();
			new BinaryFormatter().Serialize(lStream, lTrans);
			if (!AppConfig.LITE2WEB.SaveTransaction1(SdlCache.GetTaxPercentage(lTrans), mReservationID, lStream.ToArray()))
			{
				MessageBox.Show(this, "The payment could not be saved !", "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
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
