/*
 * Event handlers and helpers in part of the reservation form that manage charges, invoicing,
 * status changes, rates and group billing for the reservation held in mRes. Status and rate
 * changes serialize mRes with BinaryFormatter and send it through SdlDefault.AppConfig.LITE2WEB;
 * the reply is deserialized through SdlDataBinder and replaces mRes. mReservationStatusID holds
 * the status the form treats as committed, and the status combo box is re-synced to it after every
 * attempt. The mayCheck flag stops the status handler from re-running its logic when the handler
 * itself sets SelectedItem. Most paths that change transactions end by calling loadTransactions so
 * the charges list matches the stored data.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using SPMS2CRS;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

namespace ElteZo
{
    public partial class SulReservationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds a pro forma document from the transactions not yet on an invoice whose on-account
        /// flag matches the selected bill account. It is built only when at least one such
        /// transaction exists. Only the SulPDFApplication constructor is called, and the instance
        /// is not kept.
        /// </summary>
        private void buttonProFormaTrans_Click(object sender, System.EventArgs e)
        {
            SdlTransaction[] sdlUnInvoiced = getUninvoicedTransactions();
            if ((sdlUnInvoiced != null) && (sdlUnInvoiced.Length > 0))
            {
                SulPDFApplication app = new SulPDFApplication(mRes, sdlUnInvoiced, getSelectedBillAccount().OnAccount);
            }
        }



        /// <summary>
        /// Shortcut that filters by the on-account flag of the bill account currently selected on
        /// the form.
        /// </summary>
        private SdlTransaction[] getUninvoicedTransactions()
        {
            return getUninvoicedTransactions(getSelectedBillAccount().OnAccount);
        }

        /// <summary>
        /// Returns the transactions in mTransList that are not on an invoice and whose OnAccount
        /// flag equals pOnAccount. With pOnAccount true, only on-account transactions are returned;
        /// with false, only the others. A null mTransList gives an empty array, not null.
        /// </summary>
        private SdlTransaction[] getUninvoicedTransactions(bool pOnAccount)
        {
            List<SdlTransaction> uninvoicedTransList = new List<SdlTransaction>();
            if (mTransList != null)
            {
                foreach (SdlTransaction t in mTransList)
                {
                    if (t.OnInvoice) continue;
                    if (pOnAccount && !t.OnAccount) continue;
                    if (!pOnAccount && t.OnAccount) continue;
                    uninvoicedTransList.Add(t);
                }
            }
            return uninvoicedTransList.ToArray();
        }

        /// <summary>
        /// Opens the invoices dialog modally. Transactions are reloaded only if the dialog reports
        /// that it voided something, because voiding changes which transactions count as invoiced.
        /// </summary>
        private void buttonInvoices_Click(object sender, System.EventArgs e)
        {
            SuhInvoices setInvoice = new SuhInvoices(mRes);
            setInvoice.ShowDialog(this); 
            if (setInvoice.HasVoided) loadTransactions(); 
        }

        /// <summary>
        /// Switches the charges list between a compact layout, which covers the rates group box
        /// area from the add-accommodation button across to the guest box's right edge, and an
        /// expanded layout, which runs from the guest box's top-left corner down to the rates box's
        /// bottom. mTransViewSmall records the current layout.
        /// </summary>
        private void buttonResizeTran_Click(object sender, System.EventArgs e)
        {
            // The list is hidden while its bounds change and is shown again at the end, so it does
            // not paint at positions between the two layouts.
            listViewCharges.Visible = false; 
            mTransViewSmall = !mTransViewSmall;
            if (mTransViewSmall)
            {
                listViewCharges.Top = groupBoxRates.Top;
                listViewCharges.Left = buttonAddAccom.Left;
                listViewCharges.Width = GuestGroupBox.Right - listViewCharges.Left;
                listViewCharges.Height = groupBoxRates.Height;
            }
            else
            {
                listViewCharges.Top = GuestGroupBox.Top;
                listViewCharges.Left = GuestGroupBox.Left;
                listViewCharges.Width = GuestGroupBox.Width;
                listViewCharges.Height = groupBoxRates.Bottom - listViewCharges.Top;
            }
            // Pins the resize button one pixel inside the list's top-right corner in both layouts.
            // BringToFront keeps the button above the list it overlaps.
            buttonResizeTran.Top = listViewCharges.Top + 1;
            buttonResizeTran.Left = listViewCharges.Right - (buttonResizeTran.Width + 1);
            listViewCharges.BringToFront();
            buttonResizeTran.BringToFront();
            listViewCharges.Visible = true;
        }
      
        /// <summary>
        /// Handles a status change chosen in the combo box. The form must be saved first. In-house
        /// and checked-out are refused until today reaches the arrival or departure date. Otherwise
        /// the serialized reservation is sent to the server, and the result code decides how mRes,
        /// mReservationStatusID and the group status list are updated.
        /// </summary>
        private void comboBoxReservationStatus_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // mayCheck is false while this handler sets SelectedItem itself. The nested
            // SelectedIndexChanged then skips straight to doButtonsEnable instead of starting
            // another status change.
            if (mayCheck)
            {
                // A status change is refused when no transactions are loaded, and the combo box is
                // put back to the committed status.
                if (mTransList == null)
                {
                    MessageBox.Show("Room transactions must be present when changing status !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    mayCheck = false;
                    foreach (SdlDefault.AppConfig.ComboBoxItem br in comboBoxReservationStatus.Items)
                    {
                        if (br.ID == mReservationStatusID)
                        {
                            comboBoxReservationStatus.SelectedItem = br;
                            mayCheck = true;
                            break;
                        }
                    }
                    this.Cursor = Cursors.Default;
                    return;
                }

                mayCheck = false;
                int selStatus = ((SdlDefault.AppConfig.ComboBoxItem)comboBoxReservationStatus.SelectedItem).ID;
                // Picking the status that is already committed does nothing beyond restoring
                // mayCheck.
                if (selStatus == mReservationStatusID)
                {
                    mayCheck = true;
                    this.Cursor = Cursors.Default;
                    return;
                }
                bool doIt = false;
                // The reservation must save before its status may change. If the save fails,
                // control falls through to the re-sync loop below, which puts the combo box back
                // to the unchanged mReservationStatusID.
                if (save(true, true))
                {
                    string tmpS;
                    // Status 2, which the message calls Inhouse, is refused while arrival is still
                    // in the future. For example, an arrival dated tomorrow gives this message and
                    // restores the old selection.
                    if ((selStatus == 2) && (mRes.DateArrival > DateTime.Today))
                    {
                        tmpS = "Todays date(" + System.DateTime.Now.ToShortDateString() + ") does not fall on the arrival (" + mRes.DateArrival.ToShortDateString() + ") date\n\nPlease change the arrival date to today's date before changing reservation status to Inhouse";
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(this, tmpS, "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        foreach (SdlDefault.AppConfig.ComboBoxItem br in comboBoxReservationStatus.Items)
                        {
                            if (br.ID == mReservationStatusID)
                            {
                                comboBoxReservationStatus.SelectedItem = br;
                                break;
                            }
                        }
                        mayCheck = true;
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else if ((selStatus == 3) && (mRes.DateDeparture > DateTime.Today))
                    {
                        tmpS = "Todays date(" + System.DateTime.Now.ToShortDateString() + ") does not fall on the departure (" + mRes.DateDeparture.ToShortDateString() + ") date\n\nPlease change the departure date to today's date before changing reservation status to CheckedOut";
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(this, tmpS, "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        foreach (SdlDefault.AppConfig.ComboBoxItem br in comboBoxReservationStatus.Items)
                        {
                            if (br.ID == mReservationStatusID)
                            {
                                comboBoxReservationStatus.SelectedItem = br;
                                break;
                            }
                        }
                        mayCheck = true;
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    this.Cursor = Cursors.Default;
                    // For a reservation in a group (CRS_GroupID > 0) the user chooses whether the
                    // change covers the whole group. doIt is sent to the server and also decides
                    // whether a group status list is read back.
                    if (mRes.CRS_GroupID > 0)
                        doIt =  MessageBox.Show(this, "Change status for the whole group ?", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
                  
                    // The whole reservation is serialized into the dataBuffer field. The server
                    // receives it by ref, and on the paths handled below the updated reservation
                    // is deserialized back from that same buffer.
                    MemoryStream stream = new MemoryStream();
                    BinaryFormatter objSerializer = new BinaryFormatter();

                    objSerializer.Serialize(stream, mRes);
                    dataBuffer = stream.ToArray();
                    stream.Close();
       
                    byte[] dataBufferWarnings = new byte[10000];

                    string warningMsg = string.Empty;

                    SulWaitDiag waitKen = new SulWaitDiag("Changing Status", "Changing");
                    // The return code selects the branch. 1 applies selStatus. 3 reloads the
                    // reservation and takes its status from the reply. 2 offers to make the
                    // reservation Active Out. Any other code only shows the warning, if one came
                    // back.
                    int tmpInt = SdlDefault.AppConfig.LITE2WEB.ChangeReservationStatus(ref dataBuffer, selStatus, doIt, out warningMsg, out dataBufferWarnings);

                    waitKen.kill();

                    // Success: mRes is replaced by the server's copy and selStatus becomes the
                    // committed status. With doIt, dataBufferWarnings carries the serialized list
                    // of group reservation statuses.
                    if (tmpInt == 1)
                    {
                        stream = new MemoryStream(dataBuffer);
                        objSerializer = new BinaryFormatter();
                        objSerializer.Binder = new SdlDefault.SdlDataBinder();
                        mRes = (SdlReservation)objSerializer.Deserialize(stream);
                        stream.Close();
                        mReservationStatusID = selStatus;
                        if (doIt)
                        {
                            stream = new MemoryStream(dataBufferWarnings);
                            objSerializer = new BinaryFormatter();
                            objSerializer.Binder = new SdlDefault.SdlDataBinder();
                            mGroupReservationStatuses = (List<SdlReservation.GroupReserStatus>)objSerializer.Deserialize(stream);
                            stream.Close();
                        }
                    }
                    else if (tmpInt == 3)
                    {
                        stream = new MemoryStream(dataBuffer);
                        objSerializer = new BinaryFormatter();
                        objSerializer.Binder = new SdlDefault.SdlDataBinder();
                        mRes = (SdlReservation)objSerializer.Deserialize(stream);
                        stream.Close();
                        mReservationStatusID = mRes.ReservationStatusID;
                        if (doIt)
                        {
                            stream = new MemoryStream(dataBufferWarnings);
                            objSerializer = new BinaryFormatter();
                            objSerializer.Binder = new SdlDefault.SdlDataBinder();
                            mGroupReservationStatuses = (List<SdlReservation.GroupReserStatus>)objSerializer.Deserialize(stream);
                            stream.Close();
                        }
                        if (!String.IsNullOrEmpty(warningMsg))
                            MessageBox.Show(this, warningMsg, "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        else
                            MessageBox.Show(this, "Some reservations have outstanding balances or transactions not invoiced. They were changed to Active Out.\n\nPlease attend to those reservations.", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // tmpB is the user's consent to fall back to Active Out. Only code 2 asks
                        // for it, using the server's warning as the question when one is present.
                        // Other codes just show the warning and leave the status unchanged.
                        bool tmpB = false;
                        this.Cursor = Cursors.Default;
                        if (!String.IsNullOrEmpty(warningMsg))
                        {
                            if (tmpInt == 2)
                                tmpB = MessageBox.Show(this, warningMsg, "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
                            else
                            {
                                tmpB = false;
                                MessageBox.Show(this, warningMsg, "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                            if (tmpInt == 2)
                                tmpB = MessageBox.Show(this, "Change Status to Active Out ?", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;

                        if (tmpB)
                        {
                            // mRes is serialized again before the fallback call, because the
                            // earlier contents of dataBuffer were sent to and returned by the
                            // first server call.
                            stream = new MemoryStream();
                            objSerializer = new BinaryFormatter();
                            objSerializer.Serialize(stream, mRes);
                            dataBuffer = stream.ToArray();
                            stream.Close();

                            // On success the returned reservation replaces mRes, and status 4 is
                            // recorded as committed. On failure the server's message or a generic
                            // one is shown and the committed status stays as it was.
                            if (!SdlDefault.AppConfig.LITE2WEB.MakeActiveOut(ref dataBuffer, doIt, out warningMsg))
                            {
                                if (!String.IsNullOrEmpty(warningMsg))
                                    MessageBox.Show(this, warningMsg, "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                else
                                    MessageBox.Show(this, "Could not change reservation status !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                stream = new MemoryStream(dataBuffer);
                                objSerializer = new BinaryFormatter();
                                objSerializer.Binder = new SdlDefault.SdlDataBinder();
                                mRes = (SdlReservation)objSerializer.Deserialize(stream);
                                stream.Close();
                                mReservationStatusID = 4;
                                if (doIt)
                                {
                                    stream = new MemoryStream(dataBufferWarnings);
                                    objSerializer = new BinaryFormatter();
                                    objSerializer.Binder = new SdlDefault.SdlDataBinder();
                                    mGroupReservationStatuses = (List<SdlReservation.GroupReserStatus>)objSerializer.Deserialize(stream);
                                    stream.Close();
                                }
                            }
                        }
                    }
                    this.Cursor = Cursors.Default;
                    // Setting TopMost on and then off brings the form back to the front after the
                    // dialogs and wait window, without leaving it topmost.
                    TopMost = true;
                    TopMost = false;
                }
                // Every outcome ends here: the combo box is pointed at whichever status is now
                // committed. mayCheck is still false, so the SelectedIndexChanged this raises does
                // not start another change.
                foreach (SdlDefault.AppConfig.ComboBoxItem br in comboBoxReservationStatus.Items)
                {
                    if (br.ID == mReservationStatusID)
                    {
                        comboBoxReservationStatus.SelectedItem = br;
                        break;
                    }
                }
            
                // After a move to status 3 or 4, when both survey settings in SdlCache are active
                // and no survey has been uploaded, the user chooses how it is completed. Yes
                // (email to guest) sets SurveyManualControl to false, and No sets it to true.
                if (SdlCache.SurveyManualControlActive && SdlCache.GuestRevuActive && !mRes.SurveyUploaded && ((mReservationStatusID == 3) || (mReservationStatusID == 4)))
                {
                    if (MessageBox.Show("This survey can either be completed by the guest or an employee.\n\nWould you like the survey to be emailed to the guest ?", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        mRes.SurveyManualControl = false;
                    else
                        mRes.SurveyManualControl = true;
                }
                mayCheck = true;
            }
            // Button states are refreshed on every call, including the nested calls that skip the
            // status logic.
            doButtonsEnable();
            this.Cursor = Cursors.Default;
        }

        private void checkBoxDisplayAllTrans_CheckedChanged(object sender, System.EventArgs e)
        {
            loadTransactions(); 
        }

        /// <summary>
        /// Fills the rate text boxes for the reservation's arrival date from the month rates
        /// downloaded for the active venue, channel and rate name. Returns true when the downloaded
        /// rate has any rate values, even if none match the product type.
        /// </summary>
        private bool applyRate(bool fromComboBox)   
        {
            bool gotRate = false;
            PopulateRateCombobox(fromComboBox);
            if (mRes.RateNameID > 0)
            {
                // Every box is zeroed first, so boxes that the matching rate type does not fill
                // show 0.00. The same holds for all boxes when the download fails or nothing
                // matches.
                textBoxSingleAdultRate.Text = "0.00";
                textBoxSharingAdultRate.Text = "0.00";
                textBoxExtraAdultRate.Text = "0.00";
                textBoxUnitPrice.Text = "0.00";
                textBoxChildAge0to7Rate.Text = "0.00";
                textBoxChildAge7to12Rate.Text = "0.00";
                textBoxChildAge13to17.Text = "0.00";

                this.Cursor = Cursors.WaitCursor;
                // If the download fails, the newly constructed SdhRate is tested instead of
                // downloaded data.
                SdhRate tmpRate = new SdhRate();
                if (SdlDefault.AppConfig.LITE2WEB.DownloadVenueMonthRates(SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ActiveChannel.ChannelID,
                    mRes.DateArrival.Month, mRes.DateArrival.Year, mRes.RateNameID, ref dataBuffer))
                {
                    MemoryStream stream = new MemoryStream(dataBuffer);
                    BinaryFormatter objSerializer = new BinaryFormatter();
                    objSerializer.Binder = new SdlDefault.SdlDataBinder();
                    tmpRate = (SdhRate)objSerializer.Deserialize(stream);
                    stream.Close();
                }

                if ((tmpRate.mRateVals != null) && (tmpRate.mRateVals.Length > 0))
                {
                    gotRate = true;
                    foreach (SdhRate.RateValues rv in tmpRate.mRateVals)
                    {
                        // Only the first entry whose product type matches is used; the break after
                        // the switch stops the search.
                        if (rv.mProductTypeID == mRes.ProductTypeID)
                        {
                            switch (rv.mRateType)
                            {
                                case SdlDefault.eRateType.rt2Pax:
                                    // The rate arrays are indexed by day of month minus one. An
                                    // arrival on the 15th reads element 14 of the month downloaded
                                    // for the arrival's month and year.
                                    textBoxSingleAdultRate.Text = rv.mSingle[mRes.DateArrival.Day - 1].ToString("0.00");
                                    textBoxSharingAdultRate.Text = rv.mSharing[mRes.DateArrival.Day - 1].ToString("0.00");
                                    textBoxExtraAdultRate.Text = rv.mExtraAdult[mRes.DateArrival.Day - 1].ToString("0.00");
                                    textBoxChildAge0to7Rate.Text = rv.mChild1[mRes.DateArrival.Day - 1].ToString("0.00");
                                    textBoxChildAge7to12Rate.Text = rv.mChild2[mRes.DateArrival.Day - 1].ToString("0.00");
                                    textBoxChildAge13to17.Text = rv.mChild3[mRes.DateArrival.Day - 1].ToString("0.00");
                                    break;
                                case SdlDefault.eRateType.rtPP:
                                    // Per-person rates set the same adult value in the single,
                                    // sharing and extra adult boxes.
                                    textBoxSingleAdultRate.Text =
                                        textBoxSharingAdultRate.Text =
                                        textBoxExtraAdultRate.Text =
                                        rv.mAdultpp[mRes.DateArrival.Day - 1].ToString("0.00");
                                    textBoxChildAge0to7Rate.Text = rv.mChild1pp[mRes.DateArrival.Day - 1].ToString("0.00");
                                    textBoxChildAge7to12Rate.Text = rv.mChild2pp[mRes.DateArrival.Day - 1].ToString("0.00");
                                    textBoxChildAge13to17.Text = rv.mChild3pp[mRes.DateArrival.Day - 1].ToString("0.00");
                                    break;
                                case SdlDefault.eRateType.rtUnit:
                                    textBoxUnitPrice.Text = rv.mUnit[mRes.DateArrival.Day - 1].ToString("0.00");
                                    break;
                            }
                            break;
                        }
                    }
                }
            }
            // Resets the cursor on every path, including when no rate name is set and the wait
            // cursor was never shown.
            this.Cursor = Cursors.Default;
            enableRateBoxes();
            return gotRate;
        }

        /// <summary>
        /// ratePopulated keeps this handler idle while the combo box is being filled. After a real
        /// selection, the new rate name is stored in mRes and applied. If a rate was found, the
        /// user may regenerate accommodation charges, which saves the form first and then replaces
        /// the existing accommodation transactions.
        /// </summary>
        private void comboBoxRate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (ratePopulated)
            {
                mRes.RateNameID =((SdlDefault.AppConfig.ComboBoxItem)comboBoxRate.SelectedItem).ID;
                if (applyRate(true))
                {
                    if (MessageBox.Show(this, "Would you like to generate accommodation transactions for the new rate selected ?\nThis will replace any existing accommodation transactions.", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        save(false, true);
                        doAccomCharges();
                    }
                }
            }
        }

        /// <summary>
        /// Toggles who pays room charges in a group: when the master currently pays, it switches to
        /// members paying, and the reverse. For a saved reservation (Row_ReservationID &gt; 0) the
        /// user must confirm. The move is blocked while affected accommodation is invoiced, and the
        /// stored transactions are moved on the server.
        /// </summary>
        private void buttonChangeGroupAllocation_Click(object sender, EventArgs e)
        {
            bool forMaster = true;
            if (radioButtonMasterPays.Checked)
            {
                if (mRes.Row_ReservationID > 0)
                    if (MessageBox.Show(this, "This will re-allocate only room charges to each room account.\n\nContinue ?", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;
                forMaster = false;
            }
            else
            {
                if (mRes.Row_ReservationID > 0)
                    if (MessageBox.Show(this, "This will re-allocate ALL room charges to the master room. All other transactions will remain as is.\n\nContinue ?", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;
                forMaster = true;
            }
            if (mRes.Row_ReservationID > 0)
            {
                if (forMaster)
                {
                    // Before moving charges to the master, the group is checked with the flag
                    // false. Before moving them back to members, it is checked with the flag true,
                    // which the message ties to invoices on the master reservation.
                    if (SdlDefault.AppConfig.LITE2WEB.AccommInvoiced(mRes.CRS_GroupID, false))
                    {
                        MessageBox.Show(this, "There are transactions that are invoiced on one or more reservations.\nPlease cancel invoice/s first...", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    if (SdlDefault.AppConfig.LITE2WEB.AccommInvoiced(mRes.CRS_GroupID, true))
                    {
                        MessageBox.Show(this, "There are transactions that are invoiced on the group master reservation.\nPlease cancel invoice/s first...", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                // The list is reloaded only when the server reports the transfer succeeded.
                if (SdlDefault.AppConfig.LITE2WEB.TransferGroupTransactions(mRes.CRS_GroupID, SdlCache.ActiveUser.UserID, forMaster))
                    loadTransactions();
            }
            // The radio buttons and ChargeMasterRoom are flipped even for an unsaved reservation,
            // where no server transfer happens.
            radioButtonMasterPays.Checked = forMaster;
            radioButtonMembersPays.Checked = !forMaster;
            mRes.ChargeMasterRoom = radioButtonMasterPays.Checked;
            // While the master pays, accommodation can be added only on the master's own
            // reservation, the one whose Row_ReservationID equals CRS_GroupID.
            if (mRes.ChargeMasterRoom && (mRes.Row_ReservationID != mRes.CRS_GroupID))
                buttonAddAccom.Enabled = false;
            else
                buttonAddAccom.Enabled = true;
        }

        private void checkBoxEntireGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            loadTransactions();
        }

        /// <summary>
        /// Transactions are reloaded after the history dialog closes in every case, since that
        /// dialog receives mRes.
        /// </summary>
        private void buttonHistoryTrans_Click(object sender, System.EventArgs e)
        {
            SulOldTrans hT = new SulOldTrans(mRes);
            hT.ShowDialog(this); 
            loadTransactions();
        }

        /// <summary>
        /// Takes over a reservation created by the venue. It is refused when the reservation is
        /// invoiced or when IsLockedByPMS is true for the arrival date, whose message allows only
        /// future reservations. After confirmation the channel is switched to this application's
        /// channel and saved. Only after a successful save is the form disabled and the whole group
        /// moved to the new channel.
        /// </summary>
        private void buttonUnlock_Click(object sender, System.EventArgs e)
        {
            if (mRes.IsInvoiced)
            {
                MessageBox.Show(this, "This reservation has already been invoiced at the venue.\n\nIf you wish to unlock, the invoice needs to be cancelled at the venue.", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (SdlDefault.AppConfig.IsLockedByPMS(mRes.DateArrival))
            {
                MessageBox.Show(this, "Only future reservations may be unlocked.", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (MessageBox.Show(this, "This is a reservation created by the venue.\n\nIf you unlock it, the reservation will be transferred to your control.\nMake sure you enter a rate and generate the accommodation transactions.\n\nAny accommodation transactions generated by the venue will be deleted and replaced by the ones you create.\nAll other transactions generated by the venue will be left unchanged.\n\nContinue ?", "Semper", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                mRes.ChannelID = SdlDefault.AppConfig.ChannelID;
                if (save(true, true))
                {
                    this.doFormDisable();
                    SdlDefault.AppConfig.LITE2WEB.UpdateGroupChannelID(mRes.ChannelID, mRes.CRS_GroupID, mRes.VenueID);
                }
            }
        }

        /// <summary>
        /// Edits the four extra reservation texts in a modal dialog. The texts are copied back only
        /// when the dialog sets DoSave. Clicking the save button then saves them through the form's
        /// normal save handler.
        /// </summary>
        private void buttonMoreInfo_Click(object sender, System.EventArgs e)
        {
            SulExtraInfo setInfo = new SulExtraInfo();
            setInfo.ReservationText1 = mRes.ReservationText1;
            setInfo.ReservationText2 = mRes.ReservationText2;
            setInfo.ReservationText3 = mRes.ReservationText3;
            setInfo.ReservationText4 = mRes.ReservationText4;
            setInfo.ShowDialog();
            if (setInfo.DoSave)
            {
                mRes.ReservationText1 = setInfo.ReservationText1;
                mRes.ReservationText2 = setInfo.ReservationText2;
                mRes.ReservationText3 = setInfo.ReservationText3;
                mRes.ReservationText4 = setInfo.ReservationText4;
                buttonSave.PerformClick();
            }
        }

        /// <summary>
        /// Works out the deposit still due from a percentage. An unparsable percentage leaves both
        /// boxes unchanged. tmpSubTot is the negated sum of both payment totals, and the percentage
        /// applies to BalanceTotal plus that amount. For example, payments summing to -200 give
        /// tmpSubTot 200; with a balance of 800 the base is 1000, so 30% gives 300 - 200 = 100.00.
        /// At 10%, 100 - 200 is negative and 0.00 is shown.
        /// </summary>
        private void buttonCalculateDeposit_Click(object sender, EventArgs e)
        {
            float tmpF;
            if (!float.TryParse(textBoxDepositPerc.Text, out tmpF)) return;
            decimal tmpSubTot = (getTotalPayments(true) + getTotalPayments(false)) * -1;
            decimal tmpAcc = mRes.BalanceTotal + tmpSubTot;
            // Writes the parsed value back, so the box shows the number as the float parse read
            // it.
            textBoxDepositPerc.Text = Convert.ToString(tmpF);
            if ((Convert.ToDecimal(tmpAcc) * (Convert.ToDecimal(tmpF) / 100)) - tmpSubTot < 0)
                textBoxDepositDue.Text = "0.00";
            else
                textBoxDepositDue.Text = ((Convert.ToDecimal(tmpAcc) * (Convert.ToDecimal(tmpF) / 100)) - tmpSubTot).ToString("0.00");
        }

        private void SurveyButton_Click(object sender, EventArgs e)
        {
            // Opens the survey dialog for the reservation's contact rather than for the
            // reservation itself.
            SulSurveys tmp = new SulSurveys(mRes.CRSContactID);
            tmp.ShowDialog(this); 
        }

        /// <summary>
        /// Standard form disposal: the container of designer components is disposed only on an
        /// explicit dispose and only when it exists, then the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
