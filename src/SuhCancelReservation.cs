/*
 * Dialog that lists a reservation's payment transactions and lets the user split the paid total
 * into a cancellation fee and a refund. It reports the chosen split through MayCancel,
 * CanFeeAmount and RefundAmount after it closes. The constructor filters and totals the payments
 * into PayTotalTextBox and TotalTextBox. Typing a fee or a percentage then recomputes the other
 * box, the refund and the running total. CancelResButton is enabled only while TotalTextBox and
 * PayTotalTextBox hold the same text, and a click parses the boxes again, rechecks that balance
 * and asks for confirmation.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using SPMS2CRS;
using SdlDefault;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
namespace ElteZo
{
	/// <summary>
	/// Summary description for SuhCancelReservation.
	/// </summary>
	public class SuhCancelReservation : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView TranListView;
		private System.Windows.Forms.ColumnHeader EffDatecolumnHeader;
		private System.Windows.Forms.ColumnHeader ResponsibleColumnHeader;
		private System.Windows.Forms.ColumnHeader TaxcolumnHeader;
		private System.Windows.Forms.ColumnHeader AmntcolumnHeader;
		private System.Windows.Forms.Button CancelResButton;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox PayTotalTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox TotalTextBox;
		private System.Windows.Forms.TextBox CancelTextBox;
		private System.Windows.Forms.TextBox RefundTextBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox CancelPercTextBox;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// When true, only transactions flagged OnAccount are listed; when false, only those not on
		/// account.
		/// </summary>
		private bool mIsAccount = false;
		/// <summary>
		/// Set while the percentage handler writes CancelTextBox, so doTotals leaves the percentage
		/// the user is typing untouched.
		/// </summary>
		private bool mIgnorePerc = false; 
		/// <summary>
		/// Set while doTotals runs from a fee edit, so its write to CancelPercTextBox does not feed
		/// back into CancelTextBox.
		/// </summary>
		private bool mIgnorePercAmnt = false;
		private bool mMayCancel = false;
		/// <summary>
		/// Callers should check MayCancel first, because CanFeeAmount and RefundAmount are stored
		/// before the confirmation prompt and keep those values if the user answers No.
		/// </summary>
		public bool MayCancel { get { return mMayCancel; } }
		private decimal mCanFeeAmount = new decimal(0);
		public decimal CanFeeAmount { get { return mCanFeeAmount; } }
		private decimal mRefundAmount = new decimal(0);
		public decimal RefundAmount { get { return mRefundAmount; } }
		private SdlTransaction[] mTrans = null;
		private string mPaymentsBy = "";
		private System.ComponentModel.Container components = null;

		public SuhCancelReservation(SdlTransaction[] pTrans, string pPaymentsBy, bool pIsAccount)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			SulValidateText.initialise(CancelTextBox, 12, "0-9,.", true);
			SulValidateText.initialise(CancelPercTextBox, 3, "0-9", true);
			mTrans = pTrans;
			mIsAccount = pIsAccount;
			mPaymentsBy = pPaymentsBy;
			this.label1.Text = "Payments made by "+ pPaymentsBy +" :";
			// loadPayments writes both total boxes, whose TextChanged handlers run doEnable, so
			// the cancel button starts enabled.
			loadPayments();
			this.CancelTextBox.Focus();
			this.CancelTextBox.SelectAll();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuhCancelReservation));
      this.CloseButton = new System.Windows.Forms.Button();
      this.CancelResButton = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.TranListView = new System.Windows.Forms.ListView();
      this.EffDatecolumnHeader = new System.Windows.Forms.ColumnHeader();
      this.ResponsibleColumnHeader = new System.Windows.Forms.ColumnHeader();
      this.TaxcolumnHeader = new System.Windows.Forms.ColumnHeader();
      this.AmntcolumnHeader = new System.Windows.Forms.ColumnHeader();
      this.label3 = new System.Windows.Forms.Label();
      this.PayTotalTextBox = new System.Windows.Forms.TextBox();
      this.TotalTextBox = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.CancelTextBox = new System.Windows.Forms.TextBox();
      this.RefundTextBox = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.CancelPercTextBox = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      //
      // CloseButton
      //
      resources.ApplyResources(this.CloseButton, "CloseButton");
      this.CloseButton.Name = "CloseButton";
      this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
      //
      // CancelResButton
      //
      resources.ApplyResources(this.CancelResButton, "CancelResButton");
      this.CancelResButton.Name = "CancelResButton";
      this.CancelResButton.Click += new System.EventHandler(this.CancelResButton_Click);
      //
      // label1
      //
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      //
      // label2
      //
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      //
      // TranListView
      //
      this.TranListView.AllowColumnReorder = true;
      this.TranListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.EffDatecolumnHeader,
            this.ResponsibleColumnHeader,
            this.TaxcolumnHeader,
            this.AmntcolumnHeader});
      resources.ApplyResources(this.TranListView, "TranListView");
      this.TranListView.FullRowSelect = true;
      this.TranListView.GridLines = true;
      this.TranListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.TranListView.HideSelection = false;
      this.TranListView.Name = "TranListView";
      this.TranListView.TabStop = false;
      this.TranListView.UseCompatibleStateImageBehavior = false;
      this.TranListView.View = System.Windows.Forms.View.Details;
      //
      // EffDatecolumnHeader
      //
      resources.ApplyResources(this.EffDatecolumnHeader, "EffDatecolumnHeader");
      //
      // ResponsibleColumnHeader
      //
      resources.ApplyResources(this.ResponsibleColumnHeader, "ResponsibleColumnHeader");
      //
      // TaxcolumnHeader
      //
      resources.ApplyResources(this.TaxcolumnHeader, "TaxcolumnHeader");
      //
      // AmntcolumnHeader
      //
      resources.ApplyResources(this.AmntcolumnHeader, "AmntcolumnHeader");
      //
      // label3
      //
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      //
      // PayTotalTextBox
      //
      resources.ApplyResources(this.PayTotalTextBox, "PayTotalTextBox");
      this.PayTotalTextBox.Name = "PayTotalTextBox";
      this.PayTotalTextBox.ReadOnly = true;
      this.PayTotalTextBox.TabStop = false;
      this.PayTotalTextBox.TextChanged += new System.EventHandler(this.PayTotalTextBox_TextChanged);
      //
      // TotalTextBox
      //
      resources.ApplyResources(this.TotalTextBox, "TotalTextBox");
      this.TotalTextBox.Name = "TotalTextBox";
      this.TotalTextBox.ReadOnly = true;
      this.TotalTextBox.TabStop = false;
      this.TotalTextBox.TextChanged += new System.EventHandler(this.PayTotalTextBox_TextChanged);
      //
      // label4
      //
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      //
      // CancelTextBox
      //
      resources.ApplyResources(this.CancelTextBox, "CancelTextBox");
      this.CancelTextBox.Name = "CancelTextBox";
      this.CancelTextBox.TextChanged += new System.EventHandler(this.CancelTextBox_TextChanged);
      //
      // RefundTextBox
      //
      resources.ApplyResources(this.RefundTextBox, "RefundTextBox");
      this.RefundTextBox.Name = "RefundTextBox";
      this.RefundTextBox.ReadOnly = true;
      this.RefundTextBox.TabStop = false;
      //
      // label5
      //
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      //
      // label6
      //
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      //
      // CancelPercTextBox
      //
      resources.ApplyResources(this.CancelPercTextBox, "CancelPercTextBox");
      this.CancelPercTextBox.Name = "CancelPercTextBox";
      this.CancelPercTextBox.TextChanged += new System.EventHandler(this.CancelPercTextBox_TextChanged);
      //
      // label7
      //
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      //
      // SuhCancelReservation
      //
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.label7);
      this.Controls.Add(this.CancelPercTextBox);
      this.Controls.Add(this.RefundTextBox);
      this.Controls.Add(this.CancelTextBox);
      this.Controls.Add(this.TotalTextBox);
      this.Controls.Add(this.PayTotalTextBox);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.TranListView);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.CancelResButton);
      this.Controls.Add(this.CloseButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SuhCancelReservation";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion

		private void loadPayments()
		{
			ListViewItem lvi;
			decimal total = 0, amnt = 0;
			TranListView.BeginUpdate();
			TranListView.Items.Clear();
			if (mTrans != null)
			{
				for (int i = 0; i < mTrans.Length; i++)
				{
          // Entries without a positive payment type are skipped.
          if (mTrans[i].PaymentTypeID <= 0)
            continue;
          if (mIsAccount && (!mTrans[i].OnAccount))
            continue;
          if ((!mIsAccount) && (mTrans[i].OnAccount))
            continue;
					lvi = new ListViewItem(mTrans[i].DateEffective.ToString("dd MMMM yyyy"));
					lvi.SubItems.Add(mPaymentsBy);
					amnt = mTrans[i].Amount;
					lvi.SubItems.Add(mTrans[i].Tax.ToString("0.00"));
					lvi.SubItems.Add(amnt.ToString("0.00"));
					TranListView.Items.Add(lvi);
					total += amnt; 
				}
			}
			TranListView.EndUpdate();
			// With amounts -60 and -40 the total is -100, so RefundTextBox shows 100.00 and both
			// total boxes show -100.00.
			this.RefundTextBox.Text = (total * -1).ToString("0.00");
			this.PayTotalTextBox.Text = this.TotalTextBox.Text = total.ToString("0.00");
		}

		/// <summary>
		/// Returns a struct with ID -1 and empty strings.
		/// </summary>
		private ExpenseTypeStruct initExpenseTypeStruct()
		{
			ExpenseTypeStruct str;
			str.mExpenseTypeID = -1;
			str.mName = String.Empty;
			str.mDescription = String.Empty;
			return str;
		}

		/// <summary>
		/// Private structure to hold Expense Type feild data.
		/// </summary>
		private struct ExpenseTypeStruct
		{
			public string mName;
			public string mDescription;
			public int mExpenseTypeID;

			/// <summary>
			/// Returning the name makes the struct display as its name wherever it is turned into
			/// text.
			/// </summary>
			public override string ToString()
			{
				return mName;
			}
		}

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			// Zeroes the results so the caller sees no cancellation.
			this.mCanFeeAmount = 0;
			this.mRefundAmount = 0;
			this.mMayCancel = false; 
			this.Close();
		}

		private void PayTotalTextBox_TextChanged(object sender, System.EventArgs e)
		{
			doEnable();
		}

		private void doEnable()
		{
			// Compares formatted strings, not numbers, so both boxes must be written with the same
			// "0.00" format for the match to hold.
			CancelResButton.Enabled = (this.TotalTextBox.Text == this.PayTotalTextBox.Text);
		}

		/// <summary>
		/// The refund is the absolute value of PayTotal plus the fee, and TotalTextBox gets minus
		/// (refund plus fee). With PayTotal -100.00 and a fee of 20, refund = |-80| = 80.00 and
		/// total = -(80+20) = -100.00, which matches PayTotal. A fee of 150 gives refund 50.00 and
		/// total -200.00, so the button disables.
		/// </summary>
		private void doTotals()
		{
			decimal total = 0;
			decimal cancFee = 0;
			if ((CancelTextBox.Text != String.Empty) && (CancelTextBox.Text.Length >  0))
			{
				try
				{
					cancFee = Convert.ToDecimal(CancelTextBox.Text);
				}
				catch
				{
					// An unparsable fee counts as zero here; the click handler rejects it instead.
					cancFee = 0;
				}
			}
			try
			{
				decimal refund = Convert.ToDecimal(this.PayTotalTextBox.Text) + cancFee;
				if (refund < 0)
				{
					refund = refund * -1;
				}
				this.RefundTextBox.Text = refund.ToString("0.00"); 
			}
			catch
			{
				this.RefundTextBox.Text = "0.00"; 
			}
			if ((RefundTextBox.Text != String.Empty) && (RefundTextBox.Text.Length >  0))
			{
				try
				{
					total = Convert.ToDecimal(RefundTextBox.Text);
				}
				catch
				{
					total = 0;
				}
			}
			this.TotalTextBox.Text = ((total + cancFee) * -1).ToString("0.00");
			if (!this.mIgnorePerc)
			{
				decimal perc; 
				try
				{
					// The percentage is the fee relative to the paid total with the sign dropped,
					// so a fee of 20 against -100.00 gives 20.0. An empty fee or a zero total
					// throws, and the catch shows 0.
					perc = Convert.ToDecimal(this.CancelTextBox.Text) * (100 / Convert.ToDecimal(this.PayTotalTextBox.Text));
					if (perc < 0)
					{
						perc = perc * -1;
					}
					// Writing this box raises CancelPercTextBox_TextChanged, which returns at once
					// here because mIgnorePercAmnt is set.
					this.CancelPercTextBox.Text = (perc + 0.00001m).ToString("0.0"); 
				}
				catch
				{
					this.CancelPercTextBox.Text = "0"; 
				}
			}
		}

		private void CancelResButton_Click(object sender, System.EventArgs e)
		{
			decimal cancFee = 0;
			decimal refund = 0; 
			// An empty or unparsable fee, like the refund below, stops the click with a message
			// and returns focus to that box.
			if ((CancelTextBox.Text != String.Empty) && (CancelTextBox.Text.Length >  0))
			{
				try
				{
					cancFee = Convert.ToDecimal(CancelTextBox.Text);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show(this, "Enter a valid amount !", "Lordalia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					this.CancelTextBox.Focus(); 
					return; 
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(this, "Enter a valid amount !", "Lordalia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				this.CancelTextBox.Focus(); 
				return; 
			}
			if ((RefundTextBox.Text != String.Empty) && (RefundTextBox.Text.Length >  0))
			{
				try
				{
					refund = Convert.ToDecimal(RefundTextBox.Text);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show(this, "Enter a valid amount !", "Lordalia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					this.RefundTextBox.Focus(); 
					return; 
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(this, "Enter a valid amount !", "Lordalia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				this.RefundTextBox.Focus(); 
				return; 
			}
			// Rechecks the same string balance that doEnable uses for the button.
			if (this.TotalTextBox.Text != this.PayTotalTextBox.Text)
			{
				System.Windows.Forms.MessageBox.Show(this, "The balance must be zero !", "Lordalia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
			else
			{
				// Stored before confirmation; see MayCancel.
				this.mCanFeeAmount = cancFee;
				this.mRefundAmount = refund;
				string msg = ""; 
				if (this.mCanFeeAmount > 0)
				{
					if (this.mRefundAmount > 0)
					{
						// Both percentages are shares of fee plus refund, so a fee of 20 and a
						// refund of 80 give 20.0% and 80.0%.
						decimal cancPerc = (this.mCanFeeAmount * (100 / (this.mRefundAmount + this.mCanFeeAmount))); 
						if (cancPerc < 0)
						{
							cancPerc = cancPerc * -1;
						}
						decimal refundPerc = (this.mRefundAmount * (100 / (this.mRefundAmount + this.mCanFeeAmount))); 
						if (refundPerc < 0)
						{
							refundPerc = refundPerc * -1;
						}
						msg = "Are you sure you want to charge a cancellation fee of\n" + SdlCache.CurrencySymbol + " " + this.mCanFeeAmount.ToString("0.00") + " (" + (cancPerc + 0.00001m).ToString("0.0") + "% of total amount)\n"
							+ "and refund the client \n" + SdlCache.CurrencySymbol + " " + this.mRefundAmount.ToString("0.00") + " (" + (refundPerc + 0.00001m).ToString("0.0") + "% of total amount) ?"; 
					}
					else
					{
						// A positive fee with a zero or negative refund is presented as keeping
						// the full amount.
						msg = "Are you sure you want to charge a cancellation fee for the full amount of " + SdlCache.CurrencySymbol + " " + this.mCanFeeAmount.ToString("0.00") + " to the client ?"; 
					}
				}
				else
				{
					// A fee of zero or less is presented as a full refund.
					msg = "Are you sure you want to refund the full amount of " + SdlCache.CurrencySymbol + " " + this.mRefundAmount.ToString("0.00") + " to the client ?";
				}
				if (System.Windows.Forms.MessageBox.Show(this, msg, "Lordalia", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
					{ 
						// Only this Yes path sets MayCancel.
						this.mMayCancel = true; 
						this.Close(); 
					}
			}
		}

		private void CancelTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// The flag is cleared after doTotals so that later edits typed into the percentage box
			// are handled again.
			mIgnorePercAmnt = true; 
			this.doTotals(); 
			mIgnorePercAmnt = false; 
		}

		private void CancelPercTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (this.mIgnorePercAmnt)
				return; 
			this.mIgnorePerc = true; 
			try
			{
				decimal perc = Convert.ToDecimal(this.CancelPercTextBox.Text); 
				// The fee is the absolute share of the paid total, so 25 percent of -100.00 gives
				// 25.00. Writing CancelTextBox runs doTotals, and mIgnorePerc keeps the percentage
				// text as typed.
				decimal val = Convert.ToDecimal(this.PayTotalTextBox.Text) / 100 * perc; 
				if (val < 0)
				{
					val = val * -1; 
				}
				this.CancelTextBox.Text = val.ToString("0.00"); 
			}
			catch
			{
				// An invalid or empty percentage resets the fee to 0.00.
				this.CancelTextBox.Text = "0.00"; 
			}
			this.mIgnorePerc = false; 
		}
	}
}
