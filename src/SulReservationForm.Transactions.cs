/*
 * Handles the reservation form's charge, payment, write-off, commission, accommodation and invoice
 * actions, and lays out the remarks box. Each money action builds an SdlTransaction, an SdlInvoice
 * or the reservation itself, serialises it with BinaryFormatter into a byte array and passes it to
 * a LITE2WEB call. When that call succeeds, the handler marks the reservation with SetLastSaved
 * and calls loadTransactions. loadTransactions refills mTransList for the group or for this
 * reservation, writes the guest and company balances back onto mRes, and hands off to
 * packTransactions. packTransactions rebuilds listViewCharges for the bill account selected in
 * listViewAccounts. Each list row keeps its SdlTransaction in Tag, and the edit, remove and
 * selection handlers cast it back from there.
 */
namespace ElteZo
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using SPMS2CRS;

	public partial class SulReservationForm : System.Windows.Forms.Form
	{
        #region Transactions
        /// <summary>
        /// Copies the booking text boxes onto mRes first, so that the last-saved mark, the bill
        /// account reload and the button refresh that follow all see the new values. The referral
        /// buttons call this after changing the operator text.
        /// </summary>
        private void AssignValues()
        {
            mRes.BookedByName = textBoxBookedBy.Text;
            mRes.BookedByContactPerson = textBoxContactPerson.Text;
            mRes.BookedByTell = textBoxTelephoneNR.Text;
            mRes.PayByName = textBoxPayBy.Text;
            mRes.InternationalGroundHandler = textBoxInternationalTouringOperator.Text;

            SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
            loadBillAcounts();
            doButtonsEnable();
        }

        private void listViewCharges_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the reservation is invoiced, inactive, locked by the PMS, flagged by
            // mReserExist or has status id 3, the handler returns early. The edit and remove
            // buttons then keep their current state, which packTransactions leaves as disabled.
            if (mRes.IsInvoiced || !mRes.IsActive || SdlDefault.AppConfig.IsLockedByPMS(mRes) || mReserExist || mRes.ReservationStatusID == 3) return;

            buttonRemoveTran.Enabled = (listViewCharges.SelectedItems.Count > 0);

            // Edit needs exactly one row, while remove accepts any number of rows.
            buttonEditTran.Enabled = (listViewCharges.SelectedItems.Count == 1);

            if (listViewCharges.SelectedItems.Count == 1)
            {
                SdlTransaction trans = (SdlTransaction)listViewCharges.SelectedItems[0].Tag;

                // Accommodation rows cannot be edited here; they are rebuilt through
                // buttonAddAccom_Click instead.
                buttonEditTran.Enabled = !trans.IsAccommodation;
            }
        }

        private void buttonAddCharge_Click(object sender, EventArgs e)
        {
            // The product dialog is seeded with the arrival date, and the transaction takes its
            // effective date from the product that comes back.
            SulProduct diag = new SulProduct(mRes.DateArrival);

            diag.ShowDialog(this);

            if (diag.DialogResult == DialogResult.OK)
            {
                SdlTransaction trans = new SdlTransaction();
                trans.DateEffective = diag.Product.EffectiveDate;
                trans.ChannelID = SdlDefault.AppConfig.ChannelID;
                trans.VenueID = SdlDefault.AppConfig.ActiveVenueID;
                trans.Row_ReservationID = mRes.Row_ReservationID;
                trans.Comments = diag.Product.Description;
                trans.Quantity = (Int16)diag.Product.Quantity;
                trans.ProductID = diag.Product.ProductID;
                trans.UserID = SdlCache.ActiveUser.UserID;
                trans.UnitPrice = diag.Product.Price;
                // The total is quantity times unit price, for example 3 x 25.00 = 75.00. Quantity
                // is also narrowed to Int16 for the stored field.
                trans.Amount = diag.Product.Quantity * diag.Product.Price;
                // The charge goes to the company account only when a bill account row with
                // OnAccount set is selected; with no selection it is a guest charge.
                trans.OnAccount = isAccountSelected();

                // Levies are worked out only for a non-zero amount on a real product, when at
                // least one levy percentage is configured and at least one levy applies to this
                // product. Otherwise both levy totals are left untouched.
                if (trans.Amount != 0)
                {
                    if (trans.ProductID > 0)
                    {
                        if (SdlCache.Levy1Percentage > 0 || SdlCache.Levy2Percentage > 0f)
                        {
                            if (SdlCache.GetLevy1Applied(trans.ProductID) || SdlCache.GetLevy2Applied(trans.ProductID))
                            {
                                float taxPerc = SdlCache.GetTaxPercentage(trans);

                                double lvyPerc = 0;

                                if (SdlCache.Levy1Percentage > 0f && SdlCache.GetLevy1Applied(trans.ProductID))
                                {
                                    if (trans.Amount >= 0)
                                    {
                                        // Levy1Total briefly holds the raw percentage.
                                        // LevyOnRateOnly and AllInclusive turn it into Amount x
                                        // pct / 100, for example 100 x 2 / 100 = 2.00. AllOnRate
                                        // instead adds the percentage to lvyPerc and leaves the
                                        // final figure to the back-out step below. A negative
                                        // amount skips this block.
                                        trans.Levy1Total = (decimal)SdlCache.Levy1Percentage;

                                        switch (SdlCache.Levy1RateType)
                                        {
                                            case (int)SulLevyRateType.LevyOnRateOnly: trans.Levy1Total = trans.Amount * trans.Levy1Total / 100; break;
                                            case (int)SulLevyRateType.AllOnRate: lvyPerc += SdlCache.Levy1Percentage; break;
                                            case (int)SulLevyRateType.AllInclusive: trans.Levy1Total = trans.Amount * trans.Levy1Total / 100; break;
                                        }
                                    }
                                }

                                if (SdlCache.Levy2Percentage > 0f && SdlCache.GetLevy2Applied(trans.ProductID))
                                {
                                    if (trans.Amount >= 0)
                                    {
                                        // Same steps as levy 1 for the second levy, adding into
                                        // the same lvyPerc so that both can be backed out
                                        // together.
                                        trans.Levy2Total = (decimal)SdlCache.Levy2Percentage;

                                        switch (SdlCache.Levy2RateType)
                                        {
                                            case (int)SulLevyRateType.LevyOnRateOnly: trans.Levy2Total = trans.Amount * trans.Levy2Total / 100; break;
                                            case (int)SulLevyRateType.AllOnRate: lvyPerc += SdlCache.Levy2Percentage; break;
                                            case (int)SulLevyRateType.AllInclusive: trans.Levy2Total = trans.Amount * trans.Levy2Total / 100; break;
                                        }
                                    }
                                }

                                // Only Levy1RateType decides the final step, and it is applied to
                                // both levies. For AllOnRate the amount is treated as including
                                // tax and levies: detAmt = Amount x 100 / (100 + p), where p is
                                // the AllOnRate levy percentages plus tax. With Amount 115, tax 14
                                // and levy 1 at 1%, p = 15 and detAmt = 100, so Levy1Total = 1.00.
                                // For AllInclusive the amount is raised by LevyTotal instead, so a
                                // 100 charge with a 2.00 levy is stored as 102.
                                if (SdlCache.Levy1RateType == (int)SulLevyRateType.AllOnRate)
                                {
                                    decimal detAmt = trans.Amount;

                                    lvyPerc += taxPerc;

                                    detAmt = trans.Amount - trans.Amount * Convert.ToDecimal(lvyPerc) / Convert.ToDecimal(lvyPerc + 100);

                                    if (SdlCache.Levy1Percentage > 0f && SdlCache.GetLevy1Applied(trans.ProductID)) trans.Levy1Total = detAmt * (decimal)SdlCache.Levy1Percentage / 100;
                                    if (SdlCache.Levy2Percentage > 0f && SdlCache.GetLevy2Applied(trans.ProductID)) trans.Levy2Total = detAmt * (decimal)SdlCache.Levy2Percentage / 100;
                                }
                                else if (SdlCache.Levy1RateType == (int)SulLevyRateType.AllInclusive)
                                    trans.Amount += trans.LevyTotal;
                            }
                        }
                    }
                }

                // The transaction crosses the LITE2WEB boundary only as BinaryFormatter bytes; the
                // tax percentage and reservation id are passed beside it.
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                formatter.Serialize(stream, trans);

                byte[] result = stream.ToArray();

                stream.Close();

                // The list refreshes only when the save returns true. On failure the dialog's
                // product is dropped with no message.
                if (SdlDefault.AppConfig.LITE2WEB.SaveTransaction2((float)SdlCache.GetTaxPercentage(trans), trans.Row_ReservationID, result))
                {
                    SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
                    loadTransactions();
                }
            }
        }

        private void buttonEditTran_Click(object sender, EventArgs e)
        {
            // Double-clicking a row also reaches this handler through PerformClick.
            if (listViewCharges.SelectedItems.Count != 1) return;

            if (mRes != null)
            {
                SdlTransaction trans = (SdlTransaction)listViewCharges.SelectedItems[0].Tag;

                // An invoiced transaction is blocked before the dialog opens. The button is
                // disabled so the same row cannot trigger the message again.
                if (trans.OnInvoice)
                {
                    buttonEditTran.Enabled = false;
                    MessageBox.Show(this, "Transaction may not be altered.\n\nSelected transaction has already been invoiced !", "Transactions", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                SulEditTrans diag = new SulEditTrans(trans);

                diag.ShowDialog(this);

                // The list reloads only on OK. The deposit recalculation at the end of the method
                // runs on every path past the selection check, including a cancelled dialog.
                if (diag.DialogResult == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
                    loadTransactions();
                    this.Cursor = Cursors.Default;
                }
            }

            //Recalculate the deposit when a transaction is changed.
            buttonCalculateDeposit_Click(null, null);
        }

        private void buttonRemoveTran_Click(object sender, EventArgs e)
        {
            if (listViewCharges.SelectedItems.Count <= 0) return;

            if (mRes != null)
            {
                // A reversal needs a reason; cancelling this dialog stops the method before the
                // wait splash or cursor change.
                SulReason diag = new SulReason("Please enter a reason for reversing the Transaction(s)");

                diag.ShowDialog(this);

                if (diag.Cancel) return;

                splash = new SulWaitDiag("Removing Transactions", "Removing");

                this.Cursor = Cursors.WaitCursor;

                bool hadInvErr = false;

                List<SdlTransaction> list = new List<SdlTransaction>();

                // Invoiced rows are left out of the batch and only flagged, so the other selected
                // rows are still reversed.
                foreach (ListViewItem item in listViewCharges.SelectedItems)
                {
                    SdlTransaction trans = new SdlTransaction();

                    trans = (SdlTransaction)item.Tag;

                    if (trans.OnInvoice)
                    {
                        hadInvErr = true;
                    }
                    else list.Add(trans);
                }

                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                // All the rows that can be reversed go in one serialised List<SdlTransaction> and
                // one CancelTransactions call, together with the reason text and the user id.
                formatter.Serialize(stream, list);

                byte[] result = stream.ToArray();

                stream.Close();

                SdlDefault.AppConfig.LITE2WEB.CancelTransactions(diag.ReasonString, SdlCache.ActiveUser.UserID, result);

                this.Cursor = Cursors.Default;

                // The splash stored in the field is closed before the reload, and the reload runs
                // whatever CancelTransactions did.
                splash.kill();

                SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
                loadTransactions();

                // The warning comes after the reload, so the list already shows which rows were
                // reversed.
                if (hadInvErr)
                {
                    MessageBox.Show(this, "One or more transaction has already been invoiced and could not be reversed !", "Transactions", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        #endregion

        private void listViewCharges_DoubleClick(object sender, EventArgs e)
        {
            // Same lock conditions as the selection handler, so a double-click cannot open the
            // editor on a locked reservation.
            if (mRes.IsInvoiced || !mRes.IsActive || SdlDefault.AppConfig.IsLockedByPMS(mRes) || mReserExist || mRes.ReservationStatusID == 3) return;

            // Button.PerformClick raises Click only when the button can be selected, so a disabled
            // edit button makes this do nothing.
            buttonEditTran.PerformClick();
        }

        private void RemSizeButton_Click(object sender, EventArgs e)
        {
            // Each click toggles between the small and large remarks layouts.
            resizeRemarks(false);

            textBoxReMarks.Focus();
        }
        private void resizeRemarks(bool forceSmall)
        {
            // The box is hidden while its bounds change and shown again at the end.
            textBoxReMarks.Visible = false;

            // The state is flipped first, and forceSmall then overrides it, so a forced call
            // always ends in the small layout whatever the previous state was.
            mRemarksTextSmall = !mRemarksTextSmall;

            if (forceSmall) mRemarksTextSmall = true;

            // Small mode fills the area from labelRemarks' top to buttonClose's bottom, between
            // buttonAddAccom's left and buttonWriteoffBalance's right. Large mode covers
            // GuestGroupBox down to 2 px above buttonClose.
            if (mRemarksTextSmall)
            {
                textBoxReMarks.Top = labelRemarks.Top;
                textBoxReMarks.Left = buttonAddAccom.Left;
                textBoxReMarks.Width = buttonWriteoffBalance.Right - textBoxReMarks.Left;
                textBoxReMarks.Height = buttonClose.Bottom - textBoxReMarks.Top;
            }
            else
            {
                textBoxReMarks.Top = GuestGroupBox.Top;
                textBoxReMarks.Left = GuestGroupBox.Left;
                textBoxReMarks.Width = GuestGroupBox.Width;
                textBoxReMarks.Height = buttonClose.Top - 2 - textBoxReMarks.Top;
            }

            // The size button is pinned 1 px inside the box's top-right corner, and both controls
            // are brought to the front so they sit above whatever they overlap.
            RemSizeButton.Top = textBoxReMarks.Top + 1;
            RemSizeButton.Left = textBoxReMarks.Right - (RemSizeButton.Width + 1);

            textBoxReMarks.BringToFront();
            RemSizeButton.BringToFront();

            textBoxReMarks.Visible = true;
        }

        private void SulReservationForm_Resize(object sender, EventArgs e)
        {
            // Every resize falls back to the small layout, because both layouts are computed from
            // other controls' current positions.
            resizeRemarks(true);
        }

        private void buttonChangeReferral_Click(object sender, EventArgs e)
        {
            // The operator picked here only changes the text box; AssignValues then pushes it onto
            // mRes.InternationalGroundHandler.
            SulAccountsSelectForm diag = new SulAccountsSelectForm(AccountType.IntOperator);

            diag.ShowDialog(this);

            if (diag.DialogResult == DialogResult.OK)
            {
                textBoxInternationalTouringOperator.Text = diag.AccountName;
                AssignValues();
            }
        }
        private void buttonClearReferral_Click(object sender, EventArgs e)
        {
            // Clearing stores an empty operator on the reservation through AssignValues.
            textBoxInternationalTouringOperator.Text = "";
            AssignValues();
        }

        private void comboBoxReferral_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only the in-memory reservation changes here; nothing is saved or reloaded.
            mRes.Referral = comboBoxReferral.Text;
        }

        private void buttonNewOperator_Click(object sender, EventArgs e)
        {
            SulAccountForm diag = new SulAccountForm(AccountType.IntOperator);

            diag.ShowDialog(this);

            // Any result except Abort is accepted, so a Cancel result still copies
            // diag.AccountName into the box.
            if (diag.DialogResult != DialogResult.Abort)
            {
                textBoxInternationalTouringOperator.Text = diag.AccountName;
                AssignValues();
            }
        }

        private void buttonAddAccom_Click(object sender, EventArgs e)
        {
            // A warning is needed when the reservation is a non-master member of a group that is
            // not charged to the master room, or when it already holds an accommodation charge
            // that is not cancelled.
            bool rebook = false;

            if (mRes.CRS_GroupID > 0)
            {
                if (!mRes.ChargeMasterRoom && mRes.Row_ReservationID != mRes.CRS_GroupID)
                    rebook = true;
            }

            if (!rebook)
            {
                if (mTransList != null)
                {
                    foreach (SdlTransaction tran in mTransList)
                    {
                        if (tran.IsAccommodation && !tran.IsCancelled)
                        {
                            rebook = true;
                            break;
                        }
                    }
                }
            }

            // if the reservation has id accommodation charges then display warning that charges will be re-calculated. 
            if (rebook)
            {
                if (MessageBox.Show(this, "This function will reverse and re-charge all room charges.\n\nFor groups all rooms in the group will be re-charged.\n\nContinue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    return;
            }

            // The reservation must save first; the charge calculation works from a serialised copy
            // of mRes.
            if (!save(false, true))
                return;


            doAccomCharges();

            // The deposit is recalculated and the last-saved mark set whatever doAccomCharges
            // returns.
            buttonCalculateDeposit_Click(null, null);

            SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
        }

        private bool checkCustomRate()
        {
            bool zerondl = false;

            // The prompts are shown only when the unit price box is zero.
            if (getAmount(textBoxUnitPrice) == 0)
            {
                try
                {
                    // If any count fails to parse, the exception is swallowed and the method
                    // returns true without asking anything.
                    int adults = int.Parse(textBoxAdults.Text);
                    int children1 = int.Parse(textBoxChild1.Text);
                    int children2 = int.Parse(textBoxChild2.Text);
                    int children3 = int.Parse(textBoxChild3.Text);

                    // The adult rate that is checked depends on the count: 1 uses the single rate,
                    // 2 the sharing rate and 3 or more the extra rate. With 0 adults no adult rate
                    // is checked.
                    if (adults == 1) zerondl = (getAmount(textBoxSingleAdultRate) == 0);
                    else if (adults == 2) zerondl = (getAmount(textBoxSharingAdultRate) == 0);
                    else if (adults > 2) zerondl = (getAmount(textBoxExtraAdultRate) == 0);

                    if (zerondl)
                    {
                        if (MessageBox.Show(this, "Zero rate specified for the number of adults.\n\nDo you want to continue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                        {
                            // Refusing puts focus on the zero rate box that matched the adult
                            // count, so the user can correct it, and returns false.
                            if (adults == 1)
                            {
                                textBoxSingleAdultRate.Focus();
                                textBoxSingleAdultRate.SelectAll();
                            }
                            else if (adults == 2)
                            {
                                textBoxSharingAdultRate.Focus();
                                textBoxSharingAdultRate.SelectAll();
                            }
                            else if (adults > 2)
                            {
                                textBoxExtraAdultRate.Focus();
                                textBoxExtraAdultRate.SelectAll();
                            }

                            return false;
                        }
                    }

                    // Each child category is checked only when its count is above zero. The first
                    // refusal focuses that rate box and returns false, so later categories are not
                    // asked.
                    if (children1 > 0 && getAmount(textBoxChildAge0to7Rate) == 0)
                    {
                        if (MessageBox.Show(this, "Zero rate specified for the child category: " + SdlCache.Child1Label + "\n\nDo you want to continue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                        {
                            textBoxChildAge0to7Rate.Focus();
                            textBoxChildAge0to7Rate.SelectAll();
                            return false;
                        }
                    }
                    if (children2 > 0 && getAmount(textBoxChildAge7to12Rate) == 0)
                    {
                        if (MessageBox.Show(this, "Zero rate specified for the child category: " + SdlCache.Child2Label + "\n\nDo you want to continue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                        {
                            textBoxChildAge7to12Rate.Focus();
                            textBoxChildAge7to12Rate.SelectAll();
                            return false;
                        }
                    }
                    if (children3 > 0 && getAmount(textBoxChildAge13to17) == 0)
                    {
                        if (MessageBox.Show(this, "Zero rate specified for the child category: " + SdlCache.Child3Label + "\n\nDo you want to continue ?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                        {
                            textBoxChildAge13to17.Focus();
                            textBoxChildAge13to17.SelectAll();
                            return false;
                        }
                    }
                }
                catch { }
            }

            return true;
        }

        /// <summary>
        /// Creates all the transactions for the various ways of charging accommodation on reservations and groups.
        /// </summary>
        private bool doAccomCharges()
        {
            // Wraps the reservation and every pricing setting in one ChargeAccommodation1 call.
            // The two flags are whether the booked-by name is a guest and whether the pay-by name
            // is an account.
            this.Cursor = Cursors.WaitCursor;
            string msg = "";

            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            formatter.Serialize(stream, mRes);

            byte[] result = stream.ToArray();

            stream.Close();

            // Returns true only when the call succeeds and msg is empty. A non-empty msg still
            // reloads the list but shows the message and returns false. A failed call returns
            // false without reloading.
            if (SdlDefault.AppConfig.LITE2WEB.ChargeAccommodation1(result, IsGuest(mRes.BookedByName), !IsGuest(mRes.PayByName),
                                                            SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ChannelID,
                                                            SdlCache.ActiveUser.UserID, SdlCache.GetCommissionTaxPercentage(), SdlCache.GetAccommodationTaxPercentage(),
                                                            SdlCache.Levy1Name, SdlCache.Levy2Name, SdlCache.Levy1Percentage, SdlCache.Levy2Percentage, SdlCache.Levy1RateType, SdlCache.Levy2RateType,
                                                            SdlCache.CurrencySymbol, out msg))
            {
                loadTransactions();

                if (!string.IsNullOrEmpty(msg))
                {
                    this.Cursor = Cursors.Default;

                    MessageBox.Show(this, msg, "Lordalia", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    return false;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    return true;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                return false;
            }
        }

        // tells users if current selected account info (booked by or pay by) is a guest or a bill to account
        private bool IsGuest(TextBox pTextBox)
        {
            // Reads the text box and applies the string rule below.
            return IsGuest(pTextBox.Text);
        }

        // this tells from the name whether its a guest account or bill to 
        private bool IsGuest(string pAccount)
        {
            // A guest is a null name, a blank or whitespace-only name, or the exact text
            // "<Guest>"; any other text counts as a bill-to account.
            if (pAccount == null || pAccount.Trim() == "" || pAccount == "<Guest>") return true;
            else return false;
        }

        /// <summary>
        /// Calculates the transactions that make up the deposit
        /// </summary>
        /// <param name="pOnAccount">Booked against a company account</param>
        private decimal getTotalPayments(bool pOnAccount)
        {
            // Sums only payment rows, those with PaymentTypeID above 0, on the requested side.
            // With guest payments of 200 and on-account payments of 300, false gives 200 and true
            // gives 300.
            decimal amt = 0;

            if (mTransList != null)
            {
                foreach (SdlTransaction trans in mTransList)
                {
                    if (pOnAccount && !trans.OnAccount) continue;
                    if (!pOnAccount && trans.OnAccount) continue;

                    if (trans.PaymentTypeID > 0) amt += trans.Amount;
                }
            }

            return amt;
        }

        private void buttonAddPayment_Click(object sender, EventArgs e)
        {
            // The payment dialog is told whether a company account is selected. The deposit is
            // recalculated even when the dialog is cancelled.
            SulPayment diag = new SulPayment(mRes.Row_ReservationID, mRes.DateArrival, isAccountSelected());

            diag.ShowDialog(this);

            if (diag.DialogResult == DialogResult.OK)
            {
                SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);

                loadTransactions();
            }

            //Recalculate the deposit when a transaction is changed.
            buttonCalculateDeposit_Click(null, null);
        }

        private void buttonWriteoffBalance_Click(object sender, EventArgs e)
        {
            // BalanceTotal is checked first, then the balance of the selected side: company when
            // an account row is selected, otherwise guest.
            if (mRes.BalanceTotal == 0) return;

            bool onAcc = isAccountSelected();

            decimal bal = 0;

            if (onAcc) bal = mRes.BalanceCompany;
            else bal = mRes.BalanceGuest;

            if (bal == 0) return;

            if (MessageBox.Show(this, "Are you sure you want to write off the balance?", "Lordalia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            SdlTransaction trans = new SdlTransaction();

            trans.DateEffective = DateTime.Now;
            trans.ChannelID = SdlDefault.AppConfig.ChannelID;
            trans.VenueID = SdlDefault.AppConfig.ActiveVenueID;
            trans.Row_ReservationID = mRes.Row_ReservationID;
            trans.UserID = SdlCache.ActiveUser.UserID;
            // The posting is the balance negated so that it brings the balance to zero. A balance
            // of 50 posts -50 as "Write Off Credit" with type 14; a balance of -20 posts 20 as
            // "Write Off Debit" with type 15.
            trans.Amount = bal * -1;
            trans.OnAccount = onAcc;

            if (bal > 0)
            {
                trans.Comments = "Write Off Credit";
                trans.ExpenseTypeID = 14;
            }
            else
            {
                trans.Comments = "Write Off Debit";
                trans.ExpenseTypeID = 15;
            }

            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            formatter.Serialize(stream, trans);

            byte[] result = stream.ToArray();

            stream.Close();

            if (SdlDefault.AppConfig.LITE2WEB.SaveTransaction1((float)SdlCache.GetTaxPercentage(trans), trans.Row_ReservationID, result))
            {
                SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
                loadTransactions();
            }
        }

        /// <summary>
        /// Load the Transactions
        /// </summary>
        private void loadTransactions()
        {
            this.Cursor = Cursors.WaitCursor;

            // mTransList is cleared first, so a failed load leaves it null and packTransactions
            // shows an empty list.
            mTransList = null;

            byte[] result = null;

            System.IO.MemoryStream stream = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = null;

            // The whole group's transactions load only when the box is ticked and the reservation
            // belongs to a group; otherwise only this reservation's rows load.
            if (checkBoxEntireGroup.Checked && mRes.CRS_GroupID > 0)
            {
                if (SdlDefault.AppConfig.LITE2WEB.LoadGroupResTrans(mRes.CRS_GroupID, out result))
                {
                    stream = new System.IO.MemoryStream(result);
                    formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The service bytes are read back through SdlDefault.SdlDataBinder, which as
                    // the formatter's SerializationBinder maps the serialised type names to local
                    // types.
                    formatter.Binder = new SdlDefault.SdlDataBinder();
                    mTransList = (SdlTransaction[])formatter.Deserialize(stream);
                    stream.Close();
                }
            }
            else
            {
                if (SdlDefault.AppConfig.LITE2WEB.LoadResTrans(mRes.Row_ReservationID, out result))
                {
                    stream = new System.IO.MemoryStream(result);
                    formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    formatter.Binder = new SdlDefault.SdlDataBinder();
                    mTransList = (SdlTransaction[])formatter.Deserialize(stream);
                    stream.Close();
                }
            }

            decimal guestbal = 0;
            decimal compbal = 0;

            // The balances are always worked out for this reservation alone, even in group view,
            // and the total is their sum.
            SdlDefault.AppConfig.LITE2WEB.CalcReservationBalance(mRes.Row_ReservationID, ref guestbal, ref compbal);

            mRes.BalanceGuest = guestbal;
            mRes.BalanceCompany = compbal;
            mRes.BalanceTotal = guestbal + compbal;

            textBoxGuestBalance.Text = mRes.BalanceGuest.ToString("0.00");
            textBoxAccountBalance.Text = mRes.BalanceCompany.ToString("0.00");

            packTransactions();

            this.Cursor = Cursors.Default;
        }

        private bool isAnySelected()
        {
            // A row counts as selected only when it carries a Tag, so rows without a BillAccount
            // are treated as no selection.
            if (listViewAccounts.SelectedItems.Count <= 0) return false;
            else if (listViewAccounts.SelectedItems[0].Tag == null) return false;
            else return true;
        }

        private bool isAccountSelected()
        {
            if (!isAnySelected()) return false;
            else return ((BillAccount)listViewAccounts.SelectedItems[0].Tag).OnAccount;
        }

        private BillAccount getSelectedBillAccount()
        {
            // With nothing selected this returns a guest account with empty text, so the invoice
            // buttons then read "Invoice " and "Proforma ".
            BillAccount acct = new BillAccount();

            acct.DisplayText = "";
            acct.OnAccount = false;

            if (!isAnySelected()) return acct;

            acct = (BillAccount)listViewAccounts.SelectedItems[0].Tag;

            return acct;
        }

        private void packTransactions()
        {
            this.Cursor = Cursors.WaitCursor;

            BillAccount acct = getSelectedBillAccount();

            buttonInvoiceTrans.Text = "Invoice " + acct.DisplayText;
            buttonProFormaTrans.Text = "Proforma " + acct.DisplayText;

            listViewCharges.BeginUpdate();
            listViewCharges.Items.Clear();

            if (mTransList != null)
            {
                foreach (SdlTransaction trans in mTransList)
                {
                    // Rows are filtered to the selected account's side unless group view or
                    // "display all" is ticked.
                    if (!checkBoxEntireGroup.Checked && !checkBoxDisplayAllTrans.Checked)
                    {
                        if (acct.OnAccount && !trans.OnAccount) continue;
                        if (!acct.OnAccount && trans.OnAccount) continue;
                    }

                    ListViewItem item = new ListViewItem(trans.DateEffective.ToString("dd MMMM yyyy"));

                    item.SubItems.Add(trans.PaymentTypeID > 0 ? trans.BankDate.ToString("dd MMMM yyyy") : "");
                    item.SubItems.Add(trans.Comments);

                    // On-account rows show the booked-by name. Every other row shows the first
                    // account row's text, so listViewAccounts must hold at least one item while
                    // transactions are listed.
                    if (trans.OnAccount) item.SubItems.Add(mRes.BookedByName);
                    else item.SubItems.Add(listViewAccounts.Items[0].Text);

                    item.SubItems.Add(trans.InvoiceID <= 0 ? "" : trans.InvoiceID.ToString());

                    // Quantity and unit price appear only for non-accommodation product rows.
                    if (trans.ProductID > 0 && !trans.IsAccommodation)
                    {
                        item.SubItems.Add(trans.Quantity.ToString());
                        item.SubItems.Add(trans.UnitPrice.ToString("0.00"));
                    }
                    else
                    {
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                    }

                    item.SubItems.Add(trans.Amount.ToString("0.00"));

                    // The net column is the amount less tax and levies, for example 115 - (14 + 1)
                    // = 100.
                    item.SubItems.Add((trans.Amount - (trans.Tax + trans.LevyTotal)).ToString("0.00"));
                    item.SubItems.Add((trans.Tax).ToString("0.00"));

                    if (trans.IsProduct)
                    {
                        item.SubItems.Add((trans.Levy1Total).ToString("0.00"));
                        item.SubItems.Add((trans.Levy2Total).ToString("0.00"));
                    }
                    else
                    {
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                    }

                    item.Tag = trans;

                    item.ForeColor = Color.Black; // Accommodation, Money, Commissions.

                    // The colour checks run in order: product first, then payment, then expense,
                    // with black for everything else.
                    if (trans.IsProduct) item.ForeColor = Color.Green; // Products
                    else if (trans.PaymentTypeID > 0) item.ForeColor = Color.Blue; // Payments
                    else if (trans.ExpenseTypeID > 0) item.ForeColor = Color.Orange; // Expenses.

                    listViewCharges.Items.Add(item);
                }
            }

            listViewCharges.EndUpdate();

            // Clearing the list drops any selection, so edit and remove start disabled until a row
            // is picked again.
            buttonEditTran.Enabled = buttonRemoveTran.Enabled = false;

            this.Cursor = Cursors.Default;
        }

        private void listViewAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Accommodation can be charged for a guest payer at any time; for an account payer,
            // only once an on-account row is selected.
            if (IsGuest(textBoxPayBy)) buttonAddAccom.Enabled = true;
            else buttonAddAccom.Enabled = isAccountSelected();

            // The charges list is rebuilt because its filter depends on the selected account.
            packTransactions();
        }

        private void buttonPayComms_Click(object sender, EventArgs e)
        {
            decimal comms = 0;
            decimal paid = 0;

            if (mTransList != null)
            {
                foreach (SdlTransaction trans in mTransList)
                {
                    // Type 6 rows, the type this method stamps on its own postings, are summed
                    // negated as paid; type 2 amounts are summed as comms.
                    if (trans.ExpenseTypeID == 6) paid += trans.Amount * -1;
                    else if (trans.ExpenseTypeID == 2) comms += trans.Amount;
                }
            }

            if (comms == paid) return;

            SdlTransaction payTrans = new SdlTransaction();

            payTrans.DateEffective = DateTime.Now;
            payTrans.ChannelID = SdlDefault.AppConfig.ChannelID;
            payTrans.VenueID = SdlDefault.AppConfig.ActiveVenueID;
            payTrans.Row_ReservationID = mRes.Row_ReservationID;
            payTrans.UserID = SdlCache.ActiveUser.UserID;
            // Only the difference is posted, on account. With comms 150 and paid 100 it posts -50,
            // after which paid equals comms and another click does nothing.
            payTrans.Amount = (comms - paid) * -1;
            payTrans.OnAccount = true;
            payTrans.Comments = "Commissions Paid";
            payTrans.ExpenseTypeID = 6;

            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            formatter.Serialize(stream, payTrans);

            byte[] result = stream.ToArray();

            stream.Close();

            if (SdlDefault.AppConfig.LITE2WEB.SaveTransaction1((float)SdlCache.GetTaxPercentage(payTrans), payTrans.Row_ReservationID, result))
            {
                SdlDefault.AppConfig.LITE2WEB.SetLastSaved(mRes.Row_ReservationID);
                loadTransactions();
            }
        }

        private void buttonInvoiceTrans_Click(object sender, EventArgs e)
        {
            SdlTransaction[] trans = getUninvoicedTransactions();

            // Nothing happens when there are no uninvoiced transactions or the user declines the
            // prompt.
            if (trans == null || trans.Length <= 0) return;

            if (MessageBox.Show(this, "This function will create a final tax invoice.\n\nDo you wish to continue ?", "Create Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;

            BillAccount acct = getSelectedBillAccount();
            doInvoice(acct.OnAccount, trans);
        }

        private void doInvoice(bool pOnAccount, SdlTransaction[] pTrans)
        {
            SdlInvoice invoice = new SdlInvoice();

            invoice.DateCreated = DateTime.Now;
            invoice.Row_ReservationID = mRes.Row_ReservationID;
            invoice.Transactions = pTrans;
            invoice.UserID = SdlCache.ActiveUser.UserID;
            invoice.VenueID = SdlDefault.AppConfig.ActiveVenueID;
            invoice.ChannelID = SdlDefault.AppConfig.ChannelID;

            // An on-account invoice looks up the account id from the booked-by text; any other
            // invoice uses the reservation's main contact.
            if (pOnAccount) invoice.AccountID = SdlDefault.AppConfig.LITE2WEB.GetRow_AccountID(SdlDefault.AppConfig.ActiveChannel.IsLiteChannel, textBoxBookedBy.Text, SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveVenueID);
            else invoice.ContactID = mRes.GetMainContact().Row_ContactID;

            // When the chosen side yields no positive id, the method returns without saving and
            // without any message.
            if (invoice.AccountID <= 0 && invoice.ContactID <= 0) return;

            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            formatter.Serialize(stream, invoice);

            byte[] result = stream.ToArray();

            stream.Close();

            int invoiceID = -1;

            // SaveInvoice returns the new invoice id by ref. That id, with the reservation, is
            // passed to SulPDFApplication before the list reloads to show the invoice numbers.
            if (SdlDefault.AppConfig.LITE2WEB.SaveInvoice(result, ref invoiceID))
            {
                SulPDFApplication doc = new SulPDFApplication(mRes, invoiceID);

                loadTransactions();
            }
        }
	}
}
